using Hnc.Controls;
using Hsl.Define;
using HslAppModule;
using HslAppModule.HslFrame;
using HncParameterSetModule;
using HncShapeModule;
using HncDocModule;
using HslEffectModule;
using HslShapeModule;
using HslShapeFormatModule;
using HnPresModule;
using HpptModule;
using HnAnimModule;
using HnRecManager;
using HslAppModule.Animation;
using Hnc.Office.UI;
using Hsl.Layout;
using Hnc.Office.Util;
using HncTextModule;
using HnShellIF;
using HncParagraphFormatModule;
using Hnc.Office.Dlg;
using Hnc.Office;
using Hnc.Office.Navigation;
using Hnc.Controls.Native;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using System.Windows.Forms;
using HncMediaModule;
using HslDrawing;
using HslHatModule;
using HncBaseModule;

namespace Hsl.Actor.Insert
{
    /// <summary>
    /// Has no behavior of its own beyond HslActor. The constructor does nothing.
    /// </summary>
    class VideoEditorActor : HslActor
    {
        public VideoEditorActor()
        {
        }

    }
}
