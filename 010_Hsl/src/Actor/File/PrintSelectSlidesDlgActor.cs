/*
 * Print dialog actor that adds nothing to PrintDlgActor except an empty constructor.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;

namespace Hsl.Actor.File
{
    internal class PrintSelectSlidesDlgActor : PrintDlgActor
    {
        public PrintSelectSlidesDlgActor()
        {
        }
    }
}
