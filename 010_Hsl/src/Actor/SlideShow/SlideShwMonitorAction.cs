/*
 * MonitorActor turns a selected item index into the slide show device field.
 * PresenterModeShowActor counts monitors through the frame's UI helper before presenter mode
 * starts. With fewer than two monitors it shows a notice instead of running, and its Help button
 * opens the help page followed by the display control panel.
 */
using System;
using System.Text;
using System.Windows;
using Hnc.Controls;
using HslAppModule;

namespace Hsl.Actor.SlideShow
{
    class MonitorActor : HslSelectEditableActor
    {
        #region HslSelectEditableActor重载
        protected override HncParameterSetModule.HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
        {
            HncParameterSetModule.HncParameterSet selectMonitorSet = new HncParameterSetModule.HncParameterSet(SetId);
            // groupIndex is not used; selecting item 1 sets device 1.
            selectMonitorSet.SetUInt((int)ParametersFields.SLIDE_SLIDESHOW_DEVICE, 9, itemIndex);
            return selectMonitorSet;
        }
        #endregion
    }

    class PresenterModeShowActor : HslActor
    {
        protected override bool OnExecute(
            HncParameterSetModule.HncParameterSet set)
        {
            HslFrame currentFrame = HslApp.Instance.Current;
            if (currentFrame == null)
                return false;

            HslUIHelper uiHelper = currentFrame.GetUIHelper();
            if (null == uiHelper)
                return false;

            // The number of monitor descriptions decides the path: for example, one description
            // gives 1, which is below 2 and shows the notice.
            int monitorNumber = uiHelper.GetMonitorInfoDesc().Length;
            if(monitorNumber < 2)
            {
                //当监视器数目小于2个，调出对话框进行提示
                Hnc.Controls.MessageBox.Result res = (Hnc.Controls.MessageBox.Result)Hnc.Controls.MessageBox.Show(HslApp.ControlEngine,
					HslApp.ControlEngine.StringManager.GetString("IDS_PRESENTATOR_MONITOR_COUNT", false),
                    HslApp.ControlEngine.StringManager.AppName,
                    Hnc.Controls.MessageBox.ButtonStyle.Ok_Help, Hnc.Controls.MessageBox.IconStyle.Information);
                if (res == Hnc.Controls.MessageBox.Result.SecondaryButton)
                {
                    //点击了帮助按钮
                    Hnc.Controls.HelpUtil.DoDlgHelp(HslApp.ControlEngine, @"/slide_show/presentor.htm", null, null);

                    // Launches the display control panel applet through RunDll32, right after the
                    // help page.
                    string processFullName = "RunDll32.exe";
                    string processParams = "shell32.dll Control_RunDLL desk.cpl,,3";
                    Hnc.Controls.Native.NativeMethods.ShellExecute(IntPtr.Zero, "open", processFullName, processParams, null,
                        Hnc.Controls.Native.NativeMethods.ShowCommands.SW_SHOWNORMAL);
                }
                // Returns true although base.OnExecute is skipped, so the caller gets success
                // after the notice.
                return true;
                 
            }
            else
            {
                return base.OnExecute(set);
            }
             
            
        }

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public PresenterModeShowActor()
        {
        }

        #endregion
    }
}
