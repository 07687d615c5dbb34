using HslAppModule;
using HwpControls;
using TalretecParameterSetModule;
using Talretec.Official.UIControl.CustomControls;
using Talretec.Official.HOfficeSystem;
using Talretec.Controls;
using Talretec.Controls.Menu;
using Talretec.Controls.Framework;
using System.Windows;
using Talretec.Controls.Commands.Actor;
using HOfficeResources;
using Talretec.Office.UI.Core;

namespace Hsl.Actor.Tool
{
    /// <summary>
    /// The same settings dialog as its base class, with kinsoku turned on, so the dialog gets caret
    /// move mode 2.
    /// </summary>
    class InputRuleDlgActor : ConfigDlgActor
    {

        public InputRuleDlgActor()
        {
            this.IsKinsoku = true;
        }
    }
}
