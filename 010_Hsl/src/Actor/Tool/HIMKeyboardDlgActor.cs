using TalretecParameterSetModule;
using DrataBex.HOffice.Packet;
using Talretec.Office.Dlg;
using Talretec.Net;
using Talretec.Officet;
using Talretec.Office.LicenseManagerAgent;
using TalretecOfficeModule;
using Talretec.Office.Manager;
using Talretec.Controls.Framework;
using Talretec.Controls.Misc;
using Talretec.Controls.Misc.Win32;
using System.Windows.Forms;

namespace Hsl.Actor.Tool
{
    /// <summary>
    /// Adds no behaviour of its own. All handling comes from HslActor.
    /// </summary>
    class HIMKeyboardDlgActor : HslActor
    {
        #region -- 생성자 ----
        /// <summary>
        /// 생성자
        /// </summary>
        public HIMKeyboardDlgActor()
        {
        }
        #endregion
    }
}
