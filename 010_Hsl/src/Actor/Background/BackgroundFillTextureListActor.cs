/*
 * Applies a texture chosen from the container-background texture list. The inherited selection
 * flow passes the list indices to OnGetParameterSet, and group 0 always comes from the base. The
 * texture set is nested at key 40966 of a 32788 set, then at key 40962 of a 32804 set, then at key
 * 28672 of the SetId set. The base then executes and disposes that set.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using HncParameterSetModule;
using HslAppModule;
using Hnc.Office.Util;
using Hsl.Define;

namespace Hsl.Actor.Background
{
    class BackgroundFillTextureListActor : HslSelectEditableActor
    {
        public BackgroundFillTextureListActor()
        {
            ParameterType = ParameterType.CONTAINER_BACKGROUND_TEXTURE;
        }

        /// <summary>
        /// Returns null if the frame, UI helper or texture lookup is missing. The base then runs
        /// the action bare, unless the action manager reports that the action takes parameters.
        /// </summary>
        protected override HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return null;
            }

            HslUIHelper helper = frame.GetUIHelper();
            if (helper == null)
            {
                return null;
            }

            HncParameterSet pagramSet = helper.GetParameterSet(ParameterType, groupIndex, itemIndex);
            if ( pagramSet == null)
            {
                return null;
            }

            HncParameterSet paramSetContainerBg = new HncParameterSet(SetId);
            if (paramSetContainerBg == null)
            {
                return null;
            }

            HncParameterSet paramSetBackground = new HncParameterSet(32788);
            if (paramSetBackground == null)
            {
                return null;
            }

            HncParameterSet paramSetBgType = new HncParameterSet(32804);
            if (paramSetBgType == null)
            {
                return null;
            }

            paramSetBackground.SetItemSet(40966, pagramSet);

            paramSetBgType.SetItemSet(40962, paramSetBackground);

            paramSetContainerBg.SetItemSet(28672, paramSetBgType);
            return paramSetContainerBg;
        }
    }
}
