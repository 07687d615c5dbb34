/*
 * Enables the theme-download command only while the theme folder holds at most seven files, and
 * always disables it when the framework runs with the "TFOffice" option.
 */
using System.IO;
using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Native;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using static Hsl.Define.HslDef;
using HslAppModule;
using Hsl.Updater;

namespace Hsl.Updater.Format
{
    class DownloadThemesUpdater : HslUpdater
    {  
        private int themeCount;
        /// <summary>
        /// Upper file count for which the command stays visible: 7 files gives Visible, 8 gives
        /// Disable.
        /// </summary>
        private int defaultThemeCount = 7;
        private DirectoryInfo dirInfo;
        private string folderPath = string.Empty;

        public DownloadThemesUpdater()
        {
            // The folder is resolved once here; its top-level files are counted again on every
            // OnVisible call.
            folderPath = HslBasePath.GetFilePath((int)ScriptResType.theme);
            dirInfo = new DirectoryInfo(folderPath);          
        }

        protected override void OnVisible(Hnc.Controls.Widgets.Widget widget)
        {
            if (widget != null && widget.Engine.Framework.IsOption("TFOffice"))
            {
                widget.Visibility = Visibility.Disable;
                return;
            }

            FileInfo[] files = dirInfo.GetFiles();
            themeCount = files.GetLength(0);
            if (themeCount > defaultThemeCount)
            {
                widget.Visibility = Visibility.Disable;
            }
            else 
            {
                widget.Visibility = Visibility.Visible;
            }       
        }
    }
}
