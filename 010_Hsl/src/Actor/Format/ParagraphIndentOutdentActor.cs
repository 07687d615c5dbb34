/*
 * Holds the line spacing combo actor and four actors with no members of their own.
 * LineSpaceComboActor reads the combo's current value, builds a ratio-type line gap control set,
 * and runs its own action id with that set.
 */
using System;
using Hnc;
using Hnc.Controls;
using Hnc.Controls.Widgets;

using HncParameterSetModule;
using Hsl;
using Hsl.Define;
using HslAppModule;

namespace Hsl.Actor.Format
{
    /// <summary>
    /// Action ID : 33844
    /// </summary>
    class LineSpaceComboActor : HslFrameActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            SpinCombo comboView = args.Sender as SpinCombo;
            if(comboView == null)
                return false;
            HslFrame frame = HslApp.Instance.Current;
            if(frame == null)
                return false;
            double db = System.Convert.ToDouble(comboView.Cur);

            HncParameterSet set = new HncParameterSet(SetId);
            HncParameterSet gapSet = new HncParameterSet((int)PARAMETERSET_TYPE_ID._HTEXTEDIT_ControlParam_);

            gapSet.SetUInt((int)HTEXTEDIT_PARA_ID.UPARA_EXLINE_TYPE, 9,
                           (int)HTEXT_DEF.EX_LINE_TYPE.EX_LINE_RATIO);

            // The maximum gap is the combo value times 100 plus HTEXTEDIT_MINLINEGAP, so 1.5 gives
            // 150 plus that minimum.
            gapSet.SetFloat((int)HTEXTEDIT_PARA_ID.UPARA_MAXLOGUNITGAP, 10,
                           (float)(db * 100 + HslDef.HTEXTEDIT_MINLINEGAP));

            set.SetItemSet((int)HTEXTEDIT_PARA_ID.UPARA_LINEGAP_CONTROL, gapSet);


            bool bRet = frame.ExecuteSetAction(ActionId, set);

            // The outer set is disposed after the action runs, and the action's result is returned
            // either way.
            set.Dispose();
            set = null;



            return bRet;
        }
    }

    /// <summary>
    /// Action ID : 33846
    /// </summary>
    class IndentActor : HslActor
    {
    }

    /// <summary>
    /// Action ID : 33847
    /// </summary>
    class OutdentActor : HslActor
    {
    }

    /// <summary>
    /// Action ID : 33935
    /// </summary>
    class ToggleBulletActor : HslActor
    {
    }

    /// <summary>
    /// Action ID : 33936
    /// </summary>
    class ToggleParaNumberActor : HslActor
    {
    }
}
