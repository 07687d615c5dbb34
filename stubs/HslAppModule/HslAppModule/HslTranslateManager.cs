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
        // No translation service answers here: no target language for any document language.
        public string[] GetTranslateLanguage(int docCode) { return new string[0]; }
        public bool IsErrorState() { return default(bool); }
        public void OnTranslateLanguageStart() { }
        public void RefreshPaidRemainAmount() { }
        public void SetDocumentLanguageCode(int docCode) { }
        public void SetErrorState(bool arg0) { }
        public void SetTranslateLanguageCode(int transCode) { }

        public bool GetLogin() { return IsLogin; }
        public bool GetValidSession() { return IsValidSession; }
        public string GetPreviousTempPath() { return default(string); }
        public int GetTranslateRemainChargedAmount() { return default(int); }
        public int GetTranslateTotalAmount() { return default(int); }
        public int GetTranslateRemainAmount() { return default(int); }
        public object GetTranslateList(ref List<TranslateData> p0) { return default(object); }
        public bool IsUpdateResult() { return default(bool); }
        public void ResetUpdateResult() {  }
        public int GetStartPositionByParaIndex(object p0) { return default(int); }
        public int GetEndPositionByParaIndex(object p0) { return default(int); }
        public string GetSlideId() { return SlideId; }
        public void OnTranslateReset() {  }
        public enum Type { DocumentTranslate, SlideTranslate }
        // No translation service answers here: no language pair is ready, no history is kept.
        public bool CheckSelectedLanguagePair() { return false; }
        public bool OnTranslatePreviousHistory() { return false; }
        public void OnTranslateHelp() { }
        public bool IsReady { get; private set; }
        public void OnTranslateReady() { IsReady = true; }
        public bool IsStarted { get; private set; }
        public void OnTranslateStart() { IsStarted = IsReady; }
        private int translateType;
        public void OnTranslateType(int type) { translateType = type; }
        public int GetTranslateType() { return translateType; }
        public string SlideId { get; private set; }
        public void SetSlideId(string slideId) { SlideId = slideId; }
    }
}
