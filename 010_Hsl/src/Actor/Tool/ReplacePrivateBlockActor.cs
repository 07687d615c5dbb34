using Hsl.Constants;
using Talretec.Controls.Commands.Actor;
using Talretec.Controls.Framework;
using HOfficeResources;
using Talretec.Controls;
using HVy;
using HwpControls;
using Hwp.UI;
using TalretecMathEditorModule;
using System.Windows;
using System.Net.NetworkInformation;
using Talretec.Net;
using System.Windows.Controls;
using Talretec.Controls.Menu;
using Hwp.UI.ViewModel;
using Hwp.UI.View;
using Talretec.Controls.Framework.Dock;
using HMagic;
using TalretecOfficeModule;
using Hwp.UI.ViewModel.View;
using Talretec.Office.Manager;
using Talretec.Controls.Framework.Command;
using Talretec.Controls.Command.View;
using HslDocViewModule;

namespace Hsl.Actor.Tool
{
    /// <summary>
    /// 개인정보보호자료 차단
    /// </summary>
    class ReplacePrivateBlockActor : HslActor
    {
        /// <summary>
        /// Adds no behaviour of its own. All handling comes from HslActor.
        /// </summary>
        public ReplacePrivateBlockActor()
        {
        }
    }
}
