// Stand-in for the vendor framework's SplashScreen.
using System;
using System.Collections.Generic;

namespace Hnc.SplashScreen
{
    public class SplashScreen
    {
        public SplashScreen(string appName, string uxXmlName, string defaultUxXmlName, string cultureName, bool isRtl, string exeDir, System.Windows.Rect workingRect) { AppName = appName; UxXmlName = uxXmlName; CultureName = cultureName; WorkingRect = workingRect; }
        public string AppName { get; private set; }
        public string UxXmlName { get; private set; }
        public string CultureName { get; private set; }
        public System.Windows.Rect WorkingRect { get; private set; }
        public double Progress { get; set; }
        public bool IsShown { get; private set; }
        public bool IsClosed { get; private set; }
        public int ImageIndex { get; private set; }
        public void Show(double progress) { Progress = progress; IsShown = true; }
        public void Hide() { IsShown = false; }
        public void Close() { IsShown = false; IsClosed = true; }
        public void ChangeSplashImage() { ImageIndex++; }
        // The picture file beside the program.
        public static string GetImageUri(string appName, string uxXmlName, string defaultUxXmlName, string cultureName, bool isRtl, string exeDir, string fileName) { return System.IO.Path.Combine(exeDir, fileName); }
    }
}
