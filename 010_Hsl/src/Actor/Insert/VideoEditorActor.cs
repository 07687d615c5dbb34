/*
 * Declares an actor whose only member is an empty public constructor. Everything it does at run
 * time therefore comes from HslActor, the base class.
 */
using Hnc.Controls;
using Hsl.Define;
using HslAppModule;
using HncParameterSetModule;
using Hsl.Layout;
using Hnc.Office.Util;
using Hnc.Office.Dlg;
using Hnc.Office;
using Hnc.Controls.Native;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using System.Windows.Forms;
using HncBaseModule;

namespace Hsl.Actor.Insert
{
    class VideoEditorActor : HslActor
    {
        public VideoEditorActor()
        {
        }

    }
}
