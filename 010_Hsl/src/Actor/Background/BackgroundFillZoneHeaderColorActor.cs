/*
 * Applies a color from a color button to the background fill. It creates the action for ActionId,
 * requires the action manager to hold parameters for that id and loads the action's defaults. It
 * then converts the sender's color info into a parameter set and nests the color inside the
 * default set's brush. Finally it executes the action with the whole default set and returns its
 * result. A failure at any step returns false.
 */
using HslAppModule;
using Hsl.Define;
using Hnc.Controls.Widgets;
using Hnc.Controls;
using HncParameterSetModule;

namespace Hsl.Actor.Background
{
    /// <summary>
    /// 背景填充应用颜色Actor
    /// </summary>
    class BackgroundFillZoneHeaderColorActor : HslColorButtonActor
    {
        public BackgroundFillZoneHeaderColorActor() : 
            base(HslDef.HslFrameProperty.HSL_PROPERTY_NONE, "")
        {
        }
        protected override bool OnRun(RunEventArgs args)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }

            HncAction actionObj = frame.CreateAction(ActionId);
            if (actionObj == null)
            {
                return false;
            }
            HslActionManager actionManager = HslActionManager.GetInstance();
            if (!actionManager.HasParam(ActionId))
            {
                return false;
            }
            HncParameterSet actionSet = new HncParameterSet(actionObj.GetSetId());
            if (!actionObj.GetDefault(actionSet))
            {
                if (actionSet != null)
                {
                    actionSet.Dispose();
                }
                return false;
            }

            // OnGetColorInfo and OnToParameterSet come from HslColorButtonActor. A null from
            // either ends the run with false.
            ColorInfo info = OnGetColorInfo(args.Sender);
            if (info == null)
            {
                actionObj.Dispose();
                return false;
            }
            HncParameterSet colorSet = OnToParameterSet(info);
            if (colorSet == null)
            {
                if (actionSet != null)
                {
                    actionSet.Dispose();
                }
                actionObj.Dispose();
                return false;
            }
   
            // Uses the brush set found under item 28672 of the defaults. When the defaults have
            // none, a new brush set is created and attached to actionSet before it is filled.
            HncParameterSet brushSet = null;
            if (actionSet.ItemExist(28672)) 
                brushSet =actionSet.GetItemSet(28672);
            else
            {
                brushSet = new HncParameterSet( Hslcom.Define.HslOfficeComDef.ATTR_PARAM_SHAPE_BACKGROUND_BRUSH);
                actionSet.SetItemSet(28672,brushSet);
            }
            // The nesting is built from the inside out: colorSet goes under 40962 of gradientSet,
            // gradientSet under 40963 of pattenSet, and pattenSet under the background brush item.
            // pattenSet also gets 40962 set to 1.
            HncParameterSet pattenSet = new HncParameterSet(32788);
            HncParameterSet gradientSet = new HncParameterSet(32783);
            gradientSet.SetItemSet(40962, colorSet);
            pattenSet.SetItemSet(40963, gradientSet);
            pattenSet.SetUInt(40962, 6,1);
            brushSet.SetItemSet(Hslcom.Define.HslOfficeComDef.HSL_PARAM_SHAPE_BACKGROUND_BRUSH, pattenSet);
            // The full default set is executed, so defaults not touched here are sent as loaded.
            // Both actionSet and actionObj are disposed afterwards.
            bool result = actionObj.Execute(actionSet);
            actionSet.Dispose();
            actionObj.Dispose();
            return result;
        }
    }
}
