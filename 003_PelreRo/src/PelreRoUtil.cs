using System;
using System.Reflection;
using Microsoft.Win32;

namespace PelreRo
{
    /// <summary>
    /// 사전 프로그램의 유틸리티 함수 모음
    /// </summary>
    public static class PelreRoUtil
    {
        private const string RunKeyName = @"Software\Microsoft\Windows\CurrentVersion\Run";
        private const string RunValueName = "PelreRo";

        /// <summary>
        /// 윈도우 시작시 자동 실행을 등록하거나 해제한다.
        /// </summary>
        /// <param name="isAutoStart">true면 등록, false면 해제</param>
        public static void SetAutoStart(bool isAutoStart)
        {
            using (RegistryKey runKey = Registry.CurrentUser.CreateSubKey(RunKeyName))
            {
                if (runKey == null)
                {
                    return;
                }

                if (isAutoStart)
                {
                    runKey.SetValue(RunValueName, "\"" + Assembly.GetExecutingAssembly().Location + "\"");
                }
                else if (runKey.GetValue(RunValueName) != null)
                {
                    runKey.DeleteValue(RunValueName);
                }
            }
        }
    }
}
