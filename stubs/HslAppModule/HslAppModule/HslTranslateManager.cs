// Stand-in for the native engine module's HslTranslateManager.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public class HslTranslateManager
    {
        public enum HSL_TRANSLATE_STATE { TRANSLATE_STATE_NONE, TRANSLATE_STATE_WAIT, TRANSLATE_STATE_PROCEEDING, TRANSLATE_STATE_ERROR }
        public HSL_TRANSLATE_STATE GetTranslateState() { return HSL_TRANSLATE_STATE.TRANSLATE_STATE_NONE; }
        public void OnTranslateStop() { }
        public void UpdateData(int shapeID) { }
        public bool IsLogin { get; private set; }
        public bool IsValidSession { get; private set; }
        private bool isCheckValidSession;
        public bool IsCheckValidSession() { return isCheckValidSession; }
        private bool isCancelSessionCheck;
        public void SetLogin(bool isLogin) { IsLogin = isLogin; }
        public void SetValidSession(bool isValid) { IsValidSession = isValid; }
        public void SetCheckValidSession(bool isCheck) { isCheckValidSession = isCheck; }
        public void SetCancelSessionCheck(bool isCancel) { isCancelSessionCheck = isCancel; }
        public bool IsCancelSessionCheck() { return isCancelSessionCheck; }
        public bool CheckTranslateNetworkState() { return default(bool); }
        public string[] GetDocumentLanguage() { return default(string[]); }
        public bool GetIsPaymentFlag(int arg0) { return default(bool); }
        public int GetLastErrorCode() { return default(int); }
        public string GetLastErrorMessage() { return default(string); }
        public double GetProgressValue() { return default(double); }
        public string[] GetTranslateLanguage(int docCode) { return default(string[]); }
        public bool IsErrorState() { return default(bool); }
        public void OnTranslateLanguageStart() { }
        public void RefreshPaidRemainAmount() { }
        public void SetDocumentLanguageCode(int docCode) { }
        public void SetErrorState(bool arg0) { }
        public void SetTranslateLanguageCode(int transCode) { }
    }
}
