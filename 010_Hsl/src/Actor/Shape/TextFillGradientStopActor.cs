using TalretecParameterSetModule;
using Talretec.Controls;
using Talretec.Controls.Widgets;
using Talretec.Controls.Panels;
using Talretec.Office.Util;
using Hsl.Define.Shape;
using Talretec.Office.UI.Resource;
using Hsl.Define.Properties;

namespace Hsl.Actor.Shape
{
    class TextFillGradientStopActor : GradientStopActor
    {
        /// <summary>
        /// Same stop editing, applied to text fill through the font-fill action.
        /// </summary>
        public TextFillGradientStopActor()
        {
            actionId = (int)SkDef.HSL_ACTION_TXTCURSOR_FONT_FILL;
        }
    }
}
