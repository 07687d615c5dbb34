/*
 * Asks for a password and lets the host decide through the CheckPassword event whether it is
 * right. On a correct password it writes one value to the parameter set and closes. On a wrong one
 * it shows a message and stays open so the user can try again.
 */
namespace Hcl.Dialog
{
    using System;

    using Hnc.Controls;
    using Hnc.Controls.Native;
    using Hnc.Controls.Views;
    using Hnc.Controls.Widgets;

    using Hnc.Office;
    using Hnc.Office.Dlg;

    /// <summary>
    /// AllowEditRangesPasswordDlg dlg
    /// </summary>
    public class AllowEditRangesPasswordDlg : HclParameterSetDlg
    {
        #region [Definition] [WordProcessor4 ItemId] Allow edit ranges... <이부분은 C++버전과 맞아야 됨
        /// <summary>
        /// AllowEditRangesPasswordDlg
        /// </summary>
        public enum ItemId
        {
            None = -1,
            ID_Locked = 0,
            ID_Password = 1,
            ID_AlgorithmName = 2,
            ID_SpinCount = 3,
            ID_SaltValue = 4,
            ID_HashValue = 5,
        }
        #endregion

        #region [Definition] [WordProcessor4 SetId]
        /// <summary>
        /// AllowEditRangesPasswordDlg
        /// </summary>
        public enum SetId
        {
            Main = 0,
        }
        #endregion

        #region [Event] CheckPassword
        /// <summary>
        /// The handler receives the typed text and returns whether it is accepted; the dialog holds
        /// no password itself.
        /// </summary>
        public event Func<string, bool> CheckPassword;
        #endregion

        /// <summary>
        /// AllowEditRangesPasswordDlg
        /// </summary>
        public AllowEditRangesPasswordDlg(Engine engine)
            : base(engine, "hcell_allow_edit_ranges_password_dlg.xml")
        {
        }

        /// <summary>
        /// AllowEditRangesPasswordDlg Dispose 여부
        /// </summary>
        private bool disposed = false;

        #region [Dispose]
        /// <summary>
        /// disposing flag에 상관없이 자원을 반환한다.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Repeated Dispose calls return here, so the handler is cleared and the base is
            // disposed only once.
            if (this.disposed)
            {
                return;
            }

            if (disposing)
            {
                this.UnregisterEvent();
            }

            base.Dispose(disposing);

            this.disposed = true;
        }

        /// <summary>
        /// 등록해제 이벤트 핸들러
        /// </summary>
        private void UnregisterEvent()
        {
            this.CheckPassword = null;
        }
        #endregion

        /// <summary>
        /// AllowEditRangesPasswordDlg
        /// </summary>
        protected override void OnOK()
        {
            // Reads the field through ITextEditable, the text interface the found control is cast
            // to.
            string code = ((ITextEditable)this.Find("IDC_Password", true)).Text;
            if (CheckPassword(code))
            {
                // This item is written only on success; a failed check writes nothing and does not
                // close.
                Set.SetInt(0, 5, 0);
            }
            else
            {
                Engine.Framework.InfoMessageUsingKey("IDS_Protect_Not_Valid");
                return;
            }
            base.OnOK();
        }
    }
}
