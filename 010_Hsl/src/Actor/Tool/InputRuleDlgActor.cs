/*
 * Reuses the settings dialog actor with IsKinsoku set to true, so its dialog set gets caret move
 * mode 2.
 */
using HslAppModule;
using HncParameterSetModule;
using Hnc.Controls;
using System.Windows;

namespace Hsl.Actor.Tool
{
    class InputRuleDlgActor : ConfigDlgActor
    {

        public InputRuleDlgActor()
        {
            this.IsKinsoku = true;
        }
    }
}
