/*
 * Applies a bullet or numbering style picked from a list control to the current frame.
 * BulletListBaseActor asks the frame's UI helper for the parameter set of its stored ParameterType
 * at the list's selected index, then runs the paragraph bullet action with that set. Both
 * subclasses only choose the type, and BulletListActor trims the list first.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Hnc;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using HncParameterSetModule;
using Hsl;
using Hsl.Define;
using HslAppModule;

namespace Hsl.Actor.Format
{
    class BulletListBaseActor : HslFrameActor
    {
        private ParameterType m_Type;
        public BulletListBaseActor(ParameterType type)
        {
            m_Type = type;
        }
        protected override bool OnRun(RunEventArgs args)
        {
            List sliderList = args.Sender as List;
            if (sliderList == null)
                return false;

            HslFrame hslFrame = HslApp.Instance.Current;
            if (hslFrame == null)
                return false;

            HslUIHelper hslUIHelper = hslFrame.GetUIHelper();
            if (hslUIHelper == null)
                return false;

            // Passes -1 and the selected index. The set is disposed after the action runs,
            // whatever the action returns.
            HncParameterSet setIndex = hslUIHelper.GetParameterSet(m_Type, -1, sliderList.SelectedIndex);
            if (setIndex == null)
                return false;

            bool bRet = hslFrame.ExecuteSetAction((int)ACTION_IDS.ParagraphBulletAction, setIndex);

            setIndex.Dispose();

            return bRet;
        }
    }

    /// <summary>
    /// Action ID : 33811
    /// </summary>
    class BulletListActor : BulletListBaseActor
    {
        public BulletListActor()
            :base((ParameterType)44)
        { }
        protected override bool OnRun(RunEventArgs args)
        {
            if(args.Sender is List == false)
                return false;

            List sliderList = args.Sender as List;
            if(sliderList.SelectedIndex == -1)
                return false;
            
            // When the list has more than eight items and any item other than item 8 is picked,
            // item 8 is removed from the data source before the base runs.
            if(sliderList.ItemsCount > 8 && sliderList.SelectedIndex != 8)
            {
                DataSource source = sliderList.ItemsSource;
                source.RemoveAt(8);
            }

            return base.OnRun(args);
        }
    }

    /// <summary>
    /// Action ID : 33812
    /// </summary>
    class ParaNumberListActor : BulletListBaseActor
    {
        public ParaNumberListActor()
            : base((ParameterType)45)
        { }
    }

}
