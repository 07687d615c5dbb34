/*
 * Runs the view shows dialog. It converts the engine's monitor list to the dialog and back, and
 * sends the chosen view mode to the engine. The DRM check handler is attached on first init and
 * answers each dialog command with the DRM manager's verdict for the widget and the frame window.
 */
using System.Text;
using HncParameterSetModule;
using HslAppModule;
using System.Windows.Forms;
using Hnc.Controls;
using Hnc.Controls.Widgets;

namespace Hsl.Actor.SlideShow
{
    class ViewShowsDlgActor : HslDlgActor
    {
        #region 构造
        /// <summary>
        /// 构造函数
        /// </summary>
        public ViewShowsDlgActor()
        { 
        }
        #endregion


        #region HSlDlgActor重载

        /// <summary>
        /// 创建参数集转换器
        /// </summary>
        /// <returns>参数集转换器</returns>
        protected override Hnc.Office.Dlg.IParameterSetConverter OnCreateParameterSetConverter()
        {
            // The dialog side of the converter uses set id 0; the engine side uses the actor's
            // SetId.
            return new ViewShowsDlgParameterSetConvert(0, SetId);
        }

        protected override bool OnInit(HslCommand command)
        {
            // IsInit is read before base.OnInit runs, so the DRM handler is attached only when the
            // actor was not yet initialized on entry, never stacked on later calls.
            bool bIsInit = IsInit;

            if (false == base.OnInit(command))
            {
                return false;
            }

            if (!bIsInit)
            {
                Dlg.CheckDRMCommand += new Hnc.Controls.Views.Dialog.DRMEventHandler(Dlg_CheckDRMCommand);
            }

            return true;
        }

        /// <summary>
        /// Sets e.Handled to the DRM manager's answer for the sending widget's id and the frame
        /// window handle. With no current frame, or a sender that is not a Widget, Handled is set
        /// to false.
        /// </summary>
        void Dlg_CheckDRMCommand(object sender, Hnc.Controls.Views.DRMEventArgs e)
        {
            HslFrame currentFrame = HslApp.Instance.Current;
            if (currentFrame == null)
            {
                e.Handled = false;
                return;
            }

            Widget widget = sender as Widget;
            if(widget == null)
            {
                e.Handled = false;
                return;
            }

            bool bExcute = HslAppModule.HslDRMManagerProxy.GetInstance().CheckActionExecute(widget.Id, currentFrame.FrameWindow.GetWindowHandle(true));           
            e.Handled = bExcute;
        }


        /// <summary>
        /// 参数集转换器
        /// </summary>
        private class ViewShowsDlgParameterSetConvert : Hnc.Office.Dlg.IParameterSetConverter
        {
            private int dlgSetId;
            private int engineSetId;

            public ViewShowsDlgParameterSetConvert(int dlgSetId, int engineSetId)
            {
                this.dlgSetId = dlgSetId;
                this.engineSetId = engineSetId;
            }

            /// <summary>
            /// Lists the monitors for the dialog, each with the engine's main flag; null entries
            /// leave an empty slot at their index.
            /// </summary>
            public HncParameterSetModule.HncParameterSet ToDlgSet(HncParameterSetModule.HncParameterSet engineSet)
            {
                HncParameterSetModule.HncParameterSet dlgSet = new HncParameterSetModule.HncParameterSet(dlgSetId);

                HncParameterSetModule.HncParameterArray fieldArray = engineSet.GetItemArray((int)ParametersFields.SLIDE_VIEWSHOW_MONITOR_ARRAY);
                if (null != fieldArray)
                {
                    int count = fieldArray.GetCount();
                    // The dialog array is sized to the engine count, so index i refers to the same
                    // monitor on both sides.
                    HncParameterSetModule.HncParameterArray monitorArray = new HncParameterSetModule.HncParameterArray(count);
                    for (int i = 0; i < count; ++i)
                    {
                        HncParameterSetModule.HncParameterSet monitorSet = fieldArray.GetItemSet(i);
                        if (monitorSet != null)
                        {
                            HncParameterSetModule.HncParameterSet itemMode = new HncParameterSetModule.HncParameterSet((int)SetViewShowsDlgMonitorInfo.MonitorInfo);

                            itemMode.SetString((int)SetViewShowsDlgMonitorInfo.MonitorName, monitorSet.GetString((int)ParametersFields.SLIDE_VIEWSHOW_MONITOR_INFO));
                            // Each monitor starts with the engine's main flag.
                            itemMode.SetUInt(((int)SetViewShowsDlgMonitorInfo.MonitorIsMain), 6, monitorSet.GetUInt((int)ParametersFields.SLIDE_VIEWSHOW_MONITOR_IS_MAIN));
                            monitorArray.SetItemSet(i, itemMode);
                        }
                        // Runs inside the loop and stores the same array object once per monitor.
                        // For an empty engine array the loop never runs, so the dialog set gets no
                        // monitor array at all.
                        dlgSet.SetItemArray((int)SetViewShowsDlgFields.MonitorInfoArray, monitorArray);
                    }
                }

                return dlgSet;
            }

            /// <summary>
            /// Sends the dialog's view mode and rebuilds the monitor array in engine fields,
            /// mirroring ToDlgSet.
            /// </summary>
            public HncParameterSetModule.HncParameterSet ToEngineSet(HncParameterSetModule.HncParameterSet dlgSet)
            {
                HncParameterSetModule.HncParameterSet engineSet = new HncParameterSetModule.HncParameterSet(engineSetId);
                // The view mode is written even when the dialog set has no monitor array.
                engineSet.SetUInt((int)ParametersFields.SLIDE_VIEWSHOW_MODE, 6, dlgSet.GetUInt((int)SetViewShowsDlgFields.EView));

                HncParameterSetModule.HncParameterArray array = dlgSet.GetItemArray((int)SetViewShowsDlgFields.MonitorInfoArray);
                if (null != array)
                {
                    int count = array.GetCount();
                    HncParameterSetModule.HncParameterArray fieldArray = new HncParameterSetModule.HncParameterArray(count);
                    for (int i = 0; i < count; ++i)
                    {
                        HncParameterSetModule.HncParameterSet monitorSet = array.GetItemSet(i);

                        // A null dialog entry leaves the engine slot at the same index unset, so
                        // the indexes stay aligned.
                        if (monitorSet != null)
                        {
                            HncParameterSetModule.HncParameterSet itemMode = new HncParameterSetModule.HncParameterSet((int)ParametersSets.SLIDE_VIEWSHOW_MONITOR_SET);
                            itemMode.SetString((int)ParametersFields.SLIDE_VIEWSHOW_MONITOR_INFO, monitorSet.GetString((int)SetViewShowsDlgMonitorInfo.MonitorName));
                            itemMode.SetUInt(((int)ParametersFields.SLIDE_VIEWSHOW_MONITOR_IS_MAIN), 6, monitorSet.GetUInt((int)SetViewShowsDlgMonitorInfo.MonitorIsMain));

                            fieldArray.SetItemSet(i, itemMode);
                        }
                        // As in ToDlgSet, an empty dialog array leaves the engine set with no
                        // monitor array.
                        engineSet.SetItemArray((int)ParametersFields.SLIDE_VIEWSHOW_MONITOR_ARRAY, fieldArray);
                    }
                }

                return engineSet;
            }
        }

        #endregion
    }
}
