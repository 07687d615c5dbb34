/*
 * Declares an album dialog actor that uses HslDlgActor's behavior unchanged.
 */
using Hnc.Office.Dlg;
using HncParameterSetModule;
using Hsl.Define;
using Hnc.Controls.Widgets;
using Hnc.Controls.Native;
using Hnc.Controls.Views;
using Hnc.Controls;

namespace Hsl.Actor.Insert
{
    class MakeAlbumDlgActor : HslDlgActor
    {

    }
}
