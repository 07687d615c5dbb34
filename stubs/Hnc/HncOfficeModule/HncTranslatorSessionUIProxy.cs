// Stand-in for the vendor office module's HncTranslatorSessionUIProxy (the translation service sign-in; no session here).
using System;
using System.Collections.Generic;

namespace HncOfficeModule
{
    public class HncTranslatorSessionUIProxy
    {
        public void UpdateSession() { }
        public bool IsLogined() { return false; }
        public bool CheckValidSession() { return false; }
        public string GetUserPaymentUrl() { return default(string); }
        public void Login() { }
        public void Logout() { }
        public string GetLoginUserId() { return null; }
        // No translation service answers here, so it names no pages.
        public string GetUserInfoUrl() { return string.Empty; }
        public string GetExpertTranslationUrl() { return string.Empty; }
        public void Login(string sessionData) { Login(); }
    }
}
