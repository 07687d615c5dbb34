/*
 * Prepares the macro recording dialog and answers its naming questions. OnInit can refuse to open
 * the dialog, depending on the script manager state that DocProxy reports. Otherwise it hooks two
 * events: one proposes the first free default name number, the other warns when a typed name
 * already exists. Dispose removes both hooks.
 */
namespace Hcl.Actor.Tool
{
    using System;

    using HclDialog = Hcl.Dialog;
    using Hnc.Office.Dlg;
    using System.Windows;
    using Hnc.Controls;

    /// <summary>
    /// 매크로 기록 대화 상자의 Actor
    /// </summary>
    internal class MacroRecorderDlgActor : HclDlgActor
    {
        /// <summary>
        /// Prefix that GetMacroCount joins to a number to form candidate names such as Macro1.
        /// </summary>
        private const string MACRO_NAME = "Macro";      // 기본 매크로 명
        /// <summary>
        /// Upper bound of the GetMacroCount search; the loop stops before reaching it.
        /// </summary>
        private const int MAX_MACRO_COUNT = 100;        // 최대 매크로 갯수
        private const int MAX_MACRO_TEXT_LENGTH = 64;   // 매크로 명 최대 글자 수

        private bool disposed;

        #region Overridden Methods.
        /// <summary>
        /// 초기화시에 필요한 기능들을 제공합니다.
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        protected override bool OnInit(HclCommand command)
        {
            bool bInitialized = base.OnInit(command);

            // These checks run only when a script manager exists; otherwise init goes straight to
            // the hooks.
            if (DocProxy.ExistedScriptManager() == true)
            {
                // Init fails when script recording is off and RemoveVBA also returns false.
                // Because of short-circuit evaluation, RemoveVBA is called only when recording is
                // off.
                if ((!DocProxy.IsEnableScriptRecord()) && (!DocProxy.RemoveVBA()))
                {
                    return false;
                }
                // Any script type other than 4 also stops init, returning false before any handler
                // is attached.
                if (DocProxy.GetScriptType() != 4)
                {
                    return false;
                }
            }

            (this.Dlg as HclDialog.MacroRecorderDlg).GetMacroCount += new Func<int>(this.GetMacroCount);
            (this.Dlg as HclDialog.MacroRecorderDlg).MacroExists += new Func<string, int>(this.MacroExists);

            return bInitialized;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            if (disposing == true)
            {
                this.UnregisterEvent();
            }

            base.Dispose(disposing);

            disposed = true;
        }


        /// <summary>
        /// 이벤트의 등록을 해제합니디.
        /// </summary>
        protected void UnregisterEvent()
        {
            (this.Dlg as HclDialog.MacroRecorderDlg).GetMacroCount -= new Func<int>(this.GetMacroCount);
            (this.Dlg as HclDialog.MacroRecorderDlg).MacroExists -= new Func<string, int>(this.MacroExists);
        }
        #endregion


        #region Event Handler

        /// <summary>
        /// 등록된 매크로의 기록 가능한 이름으로 바꾸어 준다.
        /// </summary>
        /// <returns></returns>
        public int GetMacroCount()
        {
            int macroCount;

            // Tries Macro1, Macro2 and so on, and stops at the first name that is not found. If
            // Macro1 and Macro2 exist, it returns 3. If Macro1 to Macro99 all exist, the loop ends
            // at 100, which is returned without checking Macro100.
            for (macroCount = 1; macroCount < MAX_MACRO_COUNT; macroCount++)
            {
                if (DocProxy.MacroExists(MACRO_NAME + macroCount) == false)
                {
                    break;
                }
            }
            return macroCount;
        }

        public int MacroExists(string macroName)
        {
            // Returns 1 when the name is free. Otherwise it shows a message made of the quoted
            // name plus the localized same-name text, and returns the value InfoMessage gives
            // back.
            int iRet = 1;
            if (DocProxy.MacroExists(macroName)) 
            {
                string strTmp = HclDlgApp.StringManager.GetString("IDS_Macro_Same_Name", false);
                string strTmp2 = "'" + macroName + "' " + strTmp + "";
                iRet = ((Framework)HclDlgApp.Framework).InfoMessage(strTmp2, "", 3, null, 0, "");
            }

            return iRet;
        }
        private bool CheckName(string strMacroName)
        {
            // True only when the name neither starts nor ends with a space. An empty string throws
            // IndexOutOfRangeException on the first index.
            if ( ((strMacroName[0] != ' ') && (strMacroName[strMacroName.Length -1] != ' ')) )
                return true;
            else
                return false;
        }

        #endregion
    }
}
