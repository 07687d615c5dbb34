/*
 * Detects a pending restart through a value under the machine-wide RunOnce key. It then tells the
 * user in Korean or English, depending on the current culture, and offers to restart now.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using Microsoft.Win32;
using System.Windows;

namespace Talretec.Static
{
    public class CommonUtil
    {
        public static bool IsRequiredReboot()
        {
            // The registry view follows the OS bitness, so a 32-bit process still reads the 64-bit
            // hive on a 64-bit system.
            RegistryKey regKeyLocalMachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32);
            if (regKeyLocalMachine != null)
            {
                RegistryKey regRunOnce = regKeyLocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\RunOnce");
                if (regRunOnce != null && regRunOnce.GetValue("rraReboot110") != null)
                {
                    String msg = null;
                    if (CultureInfo.CurrentCulture.Name == "ko-KR")
                    {
                        msg = "한컴오피스가 정상적으로 업데이트되지 않았습니다. 컴퓨터를 다시 시작하지 않으면 한컴오피스를 실행할 수 없습니다. 지금 다시 시작하시겠습니까?";
                    }
                    else
                    {
                        msg = "Drameza Office was not updated correctly. Drameza Office cannot be run until you restart your computer. Do you want to restart it now?";
                    }
                    if (MessageBox.Show(msg, Process.GetCurrentProcess().ProcessName, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                    {
                        // Restarts immediately: -r with a zero timeout.
                        Process.Start("shutdown.exe", "-r -t 0");
                    }
                    // Returns true whenever the value exists, whatever the user answered.
                    return true;
                }
            }
            return false;
        }
    }
}
