/*
 * Switches the slide orientation to portrait or landscape. SlideDirectionVertActor reads the
 * current slide size through the marker and refuses when the slide already has the requested
 * orientation. Otherwise it hands the unchanged size type, width and height to SlideSizeBaseActor.
 * The horizontal subclass only flips IsVert.
 */
using Hnc;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office;
using Hnc.Office.Dlg;
using Hnc.Office.Util;

using HncParameterSetModule;
using Hsl;
using Hsl.Define;
using HslAppModule;

namespace Hsl.Actor.Format
{
	class SlideDirectionVertActor : SlideSizeBaseActor
	{
        protected bool IsVert
        {
            get;
            set;
        }

        public SlideDirectionVertActor()
        {
            IsVert = true;
        }

        protected override bool OnGetDefault(ref HncParameterSet set)
        {
            HslFrame hslFrame = HslApp.Instance.Current;
            if(hslFrame == null)
                return false;

            HslMarker marker = hslFrame.GetMarker();
            if(marker == null)
                return false;

            HncParameterSet sizeSet = new HncParameterSet((int)Hnc.Office.Cmd.SlideCommandID.SizeSetId);
            if(marker.GetSlideSize(sizeSet) == false)
                return false;

            int size = (int)sizeSet.GetUInt((int)hncShapeDef.SlideDirectionData.SlideSizeType);
            int h = (int)sizeSet.GetUInt((int)hncShapeDef.SlideDirectionData.SlideHeight);
            int w = (int)sizeSet.GetUInt((int)hncShapeDef.SlideDirectionData.SlideWidth);

            sizeSet.Dispose();

            // A square slide counts as landscape: with width and height both 100, the vertical
            // actor proceeds and the horizontal one returns false.
            if(IsVert)
            {
                if(h > w) return false;
            }
            else
            {
                if(h <= w) return false;
            }
            // These are set before base.OnGetDefault runs, so the base sees this slide's values.
            SizeType = size;
            SizeWidth = w;
            SizeHeight = h;

            if(base.OnGetDefault(ref set) == false)
                return false;

            return true;
        }
    }

    class SlideDirectionHorizActor : SlideDirectionVertActor
    {
        public SlideDirectionHorizActor()
        {
            IsVert = false;
        }
    }
}
