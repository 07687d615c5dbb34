/*
 * Declares the actors behind the background removal tool. Most of the mark, view, close and color
 * commands add nothing to their base classes. Only BackgroundRemovalActor and
 * BackgroundRemovalMarkThicknessActor override behavior: the first asks before running the removal
 * and the second builds the set that carries the mark thickness. The two color actors only pass
 * HSL_PROPERTY_NONE to the color picker base.
 */
using System.Text;
using Hsl;
using Hsl.Actor;
using HslDef = Hsl.Define.HslDef;
using Hsl.Define;
using HslAppModule;
using Hnc.Controls.Widgets;
using Hnc.Controls;
using Hnc.Controls.Views;

namespace Hsl.Actor.Picture
{
    class BackgroundRemovalActor : HslActor
    {
        /// <summary>
        /// Needs a current HslFrame with a UI helper; without either it returns false and nothing
        /// runs. When the helper reports that the image must be resized, a Yes/No question is
        /// shown. The base execute runs only on Yes, or when no resize is needed.
        /// </summary>
        protected override bool OnExecute(HncParameterSetModule.HncParameterSet set)
        {
            HslFrame frame = HslApp.Instance.Current as HslFrame;
            if (null == frame) return false;
            HslUIHelper uiHelper = frame.GetUIHelper();
            if (null == uiHelper) return false;

            if(uiHelper.IsBackgroundRemovalNeedToResizeImage() )
            {
                var rst = (Hnc.Controls.MessageBox.Result)Hnc.Controls.MessageBox.Show(HslApp.ControlEngine,
                    HslApp.ControlEngine.StringManager.GetString("IDS_BackgroundRemovalQuestionResizeImage", false),
                    HslApp.ControlEngine.StringManager.AppName,
                                    Hnc.Controls.MessageBox.ButtonStyle.YesNo,
                                    Hnc.Controls.MessageBox.IconStyle.Question);
                // Closing the box or answering No cancels without touching the image.
                if( rst != Hnc.Controls.MessageBox.Result.Yes )
                {
                    return false;
                }
            }
            return base.OnExecute(set);
        }
    }
    class BackgroundRemovalMarkAreasToKeepActor : HslActor
    {
    }
    class BackgroundRemovalMarkAreasToRemoveActor : HslActor
    {
    }
    class BackgroundRemovalDeleteMarkActor : HslActor
    {
    }
    class BackgroundRemovalMarkViewActor : HslActor
    {
    }
    class BackgroundRemovalSourceViewActor : HslActor
    {
    }
    class BackgroundRemovalEditViewActor : HslActor
    {
    }
    class BackgroundRemovalResultViewActor : HslActor
    {
    }
    class BackgroundRemovalCloseAndDiscardChangesActor : HslActor
    {
    }
    class BackgroundRemovalCloseAndKeepChangesActor : HslActor
    {
    }

    class BackgroundRemovalMarkForegroundColorActor : HslColorPickerActor
    {
        public BackgroundRemovalMarkForegroundColorActor() : base(HslDef.HslFrameProperty.HSL_PROPERTY_NONE)
        {
        }
    }
    class BackgroundRemovalMarkBackgroundColorActor : HslColorPickerActor
    {
        public BackgroundRemovalMarkBackgroundColorActor() : base(HslDef.HslFrameProperty.HSL_PROPERTY_NONE)
        {
        }
    }
    class BackgroundRemovalMarkThicknessActor : HslNumberEditableActor
    {
        /// <summary>
        /// Builds a new set under this actor's SetId and stores the thickness narrowed from double
        /// to float. No range check is made here.
        /// </summary>
        protected override HncParameterSetModule.HncParameterSet OnGetParameterSet(double value)
        {
            var set = new HncParameterSetModule.HncParameterSet(SetId);
            set.SetFloat((int)ParameterId.BGRM_MARK_THICKNESS, ParameterType.FLOAT, (float)value);
            return set;
        }
    }
}
