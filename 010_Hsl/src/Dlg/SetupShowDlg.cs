/*
 * Runs the slide-show setup dialog. It loads show options from the parameter Set inherited from
 * ParameterSetDlg into controls, keeps dependent controls enabled or disabled as choices change,
 * and writes the final values back into the Set on OK. Controls are found by id strings: each
 * ItemId name, turned into text with ToString, serves as a control id, while its number is the key
 * of the matching Set item. OnInitDialog fills lists and ranges, binds controls to Set items and
 * hooks change handlers, then runs each Enable and stamp routine once so the first view matches
 * the stored values. The stamp combo handler, SetStampCtrl and the size handler share the cached
 * stamp indexes, the cached image paths and the cancel flag.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using Hnc.Office.Util;
using Hsl.Controls.Widget;
using System;
using HncParameterSetModule;
using Hnc.Controls.Native;

namespace Hsl.Dlg
{
    /// <summary>
    /// 播放设置窗口控件。
    /// </summary>
    internal sealed class SetupShowDlg : ParameterSetDlg
    {
        #region ItemId

        /// <summary>
        /// 控件ID声明。
        /// 目的：
        /// 1、代码规规范；
        /// 2、消除硬编码数字。
        /// </summary>
        public enum ItemId
        {
            /// <summary>
            /// none.
            /// </summary>
            None = -1,
            
            /// <summary>
            /// 全局选项卡.
            /// </summary>
            IDC_Config = 0,
            /// <summary>
            /// 循环放映，直到按[ESC]键.
            /// </summary>
            IDC_RepeatUntilClickEsc = 1,
            /// <summary>
            /// 显示放映工具栏。
            /// </summary>
            IDC_ShowHiddenMenu = 2,
            /// <summary>
            /// 默认笔颜色与颜色选择控件.
            /// </summary>
            IDC_PenColor = 3,
            /// <summary>
            /// 手动换片.
            /// </summary>
            IDC_ManualUpdate = 4,
            /// <summary>
            /// 全部连续播放幻灯片.
            /// </summary>
            IDC_SymmetryAll = 5,
            /// <summary>
            /// 设置放映范围:起始值.
            /// </summary>
            IDC_StartRadio = 6,
            /// <summary>
            /// 放映范围起始页.
            /// </summary>
            IDC_StartSpin = 7,
            /// <summary>
            /// 设置放映范围:终止值.
            /// </summary>
            IDC_EndRadio = 8,
            /// <summary>
            /// 放映范围结束页.
            /// </summary>
            IDC_EndSpin = 9,
            /// <summary>
            /// 自定义放映.
            /// </summary>
            IDC_CustomShow = 10,
            /// <summary>
            /// 自定义放映列表.
            /// </summary>
            IDC_CustomShowList = 11,
            /// <summary>
            /// 显示监视器.
            /// </summary>
            IDC_DisplayShowMonitorList = 12,
            /// <summary>
            /// 显示演讲者注释.
            /// </summary>
            IDC_DisplayPresentator = 13,
            /// <summary>
            /// 演讲者放映 类型,0:演讲者放映.1：在展台浏览。
            /// </summary>
            IDC_ShowTypeSpeaker = 14,
            /// <summary>
            /// 印章1路径。
            /// </summary>
            IDC_Stamp1Path = 15,
            /// <summary>
            /// 印章1。
            /// </summary>
            IDC_Stamp1List = 16,
            /// <summary>
            /// 印章高度大小。
            /// </summary>
            IDC_StampHeight = 17,
            /// <summary>
            /// 印章宽度大小。
            /// </summary>
            IDC_StampWidth = 18,
            /// <summary>
            /// 印章锁定比例。
            /// </summary>
            IDC_LockAspectRatio = 19,
            /// <summary>
            /// 印章2路径。
            /// </summary>
            IDC_Stamp2Path = 20,
            /// <summary>
            /// 印章2。
            /// </summary>
            IDC_Stamp2List = 21,
            /// <summary>
            /// 印章2高度大小。
            /// </summary>
            IDC_StampHeight2 = 22,
            /// <summary>
            /// 印章2宽度大小。
            /// </summary>
            IDC_StampWidth2 = 23,
            /// <summary>
            /// 印章2锁定比例。
            /// </summary>
            IDC_LockAspectRatio2 = 24,
            /// <summary>
            /// 显示强调效果。
            /// </summary>
            IDC_ShowEmpasisEffect = 25,
            /// <summary>
            /// 强调效果颜色。
            /// </summary>
            IDC_EmphasisColor = 26,
            /// <summary>
            /// 指定缩略图窗格中显示。
            /// </summary>
            IDC_ShowPreviewSliderMode = 27,
            /// <summary>
            /// 自定义列表数据获取.
            /// </summary>
            IDC_CustomShowListData = 28,
            /// <summary>
            /// 可放映的显示屏列表获取.
            /// </summary>
            IDC_DisplayShowMonitorListData = 29,
            /// <summary>
            /// 放映范围第一页.
            /// </summary>
            IDC_StartNumber = 30,
            /// <summary>
            /// 配色方案.
            /// </summary>
            IDC_ColorScheme = 31,
            /// <summary>
            /// 幻灯片页数.
            /// </summary>
            IDC_PageCount = 32,
            /// <summary>
            /// 撤销图章库时判断状态值.
            /// </summary>
            IDC_StampFolderPath = 33
        }

        /// <summary>
        /// 控件SET声明。
        /// 目的：
        /// 1、代码规规范；
        /// 2、消除硬编码数字。
        /// </summary>
        public enum SetId
        {
            /// <summary>
            /// 控件-主SET，用来保存TAB标识。
            /// </summary>
            Main = 0
        }

        /// <summary>
        /// 演讲者放映类型.
        /// </summary>
        private enum ShowType
        {
            /// <summary>
            /// 演讲者放映.
            /// </summary>
            ShowTypePresentedBySpeaker = 0,
            /// <summary>
            /// 展台浏览.
            /// </summary>
            ShowTypeBrowsedByIndividual = 1,
            /// <summary>
            /// Kiosk模式（放映过程中不会被打断）.
            /// </summary>
            ShowTypeBrowsedKiosk = 2,
        }
        #endregion

        /// <summary>
        /// 是否撤消了图章库.
        /// </summary>
        private bool m_IsCancelUserStamp;

        /// <summary>
        /// 印章1图片路径.
        /// </summary>
        private string m_Stamp1Path;

        /// <summary>
        /// 印章2图片路径.
        /// </summary>
        private string m_Stamp2Path;

        /// <summary>
        /// 印章1选择索引.
        /// </summary>
        private int m_Stamp1Index;

        /// <summary>
        /// 印章2选择索引.
        /// </summary>
        private int m_Stamp2Index;

        /// <summary>
        /// 是否已释放.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// 演讲者放映类型.
        /// </summary>
        private Radio radioShowTypeSpeaker;

        /// <summary>
        /// 播放范围.
        /// </summary>
        private Radio symmetryAllRadio;

        /// <summary>
        /// 显示强调效果.
        /// </summary>
        private Check showEmpasisEffectCheck;

        /// <summary>
        /// 演讲者注释.
        /// </summary>
        private Check displayPresentatorCheck;

        /// <summary>
        /// 笔颜色选择.
        /// </summary>
        private ColorPicker penColorPicker;

        /// <summary>
        /// 强调效果颜色选择.
        /// </summary>
        private ColorPicker emphasisColorPicker;

        /// <summary>
        /// 印章1列表.
        /// </summary>
        private Combo stampList1;

        /// <summary>
        /// 印章2列表.
        /// </summary>
        private Combo stampList2;

        /// <summary>
        /// 印章1宽度.
        /// </summary>
        private Spin widthSpin;

        /// <summary>
        /// 印章2宽度.
        /// </summary>
        private Spin widthSpin2;

        /// <summary>
        /// 印章1高度.
        /// </summary>
        private Spin heightSpin;

        /// <summary>
        /// 印章2高度.
        /// </summary>
        private Spin heightSpin2;

        /// <summary>
        /// SetupShowDlg事件委托.
        /// </summary>
        public ISetupShowDlgSite Site { get; set; }

        /// <summary>
        /// 用户自定义印章类型.
        /// </summary>
        private static int StampUserType = 10;

        /// <summary>
        ///	构造函数,初始化含有指定专用引擎并且可以应用多种颜色方案的ParameterSetDlg类的新实例.
        /// </summary>
        /// <param name="engine">应用程序专用引擎</param>
        public SetupShowDlg(Engine engine)
            : base(engine, "hshow_setup_show_dlg.xml")
        {
            // Site starts out null. Until the owner assigns it, GetStampImagePath cannot ask it
            // for built-in stamp paths and falls back to the path string stored in the Set.
            this.Site = null;
        }

        /// <summary>
        /// 释放非托管资源、彻底释放资源、暂时释放资源。
        /// </summary>
        /// <param name="disposing">表示释放非托管资源，同时还释放托管资源</param>
        /// <remarks>
        /// 调用Commanding进行后置事件的反注册,设置默认为null值.
        /// </remarks>
        protected override void Dispose(bool disposing)
        {
            // The disposed flag makes any later Dispose call return at once, so the handlers are
            // not detached twice and base.Dispose runs only once.
            if (this.disposed)
            {
                return;
            }
            // Handlers are detached only on the managed path. Each one removed here was attached
            // in InitCommanding, and removing a new delegate for the same method on the same
            // target removes that earlier subscription.
            if (disposing)
            {
                //反注册事件
                //事件1：演讲者放映类型的选择事件。
                this.radioShowTypeSpeaker.Commanding -= new EventHandler(ShowTypeSpeakerRadio_Commanding);
                //事件2：所选部分连续播放事件.
                this.symmetryAllRadio.Commanding -= new EventHandler(DisplayShowRadio_Commanding);
                
                //事件3:显示强调效果.
                this.showEmpasisEffectCheck.Commanding -= new EventHandler(ShowEmpasisEffectCheck_Commanding);

                //事件4:笔颜色选择.
                this.penColorPicker.CurrentColorChanged -= new EventHandler(ColorPicker_CurrentColorChanged);

                //事件5:强调效果颜色.
                this.emphasisColorPicker.CurrentColorChanged -= new EventHandler(ColorPicker_CurrentColorChanged);

                //事件6:印章选择.
                this.stampList1.Commanding -= new EventHandler(StampList_Commanding);

                //事件7:印章2选择.
                this.stampList2.Commanding -= new EventHandler(StampList_Commanding);

                //事件8:印章宽度调节.
                this.widthSpin.Commanding -= new EventHandler(StampSize_Commanding);

                //事件9:印章高度调节.
                this.heightSpin.Commanding -= new EventHandler(StampSize_Commanding);
                
                //事件10:印章2宽度调节.
                this.widthSpin2.Commanding -= new EventHandler(StampSize_Commanding);

                //事件11:印章2高度调节.
                this.heightSpin2.Commanding -= new EventHandler(StampSize_Commanding);

                // The control and Site references are cleared only after their handlers are gone,
                // so no handler of this dialog stays attached to a control whose field is null.
                this.Site = null;
                this.radioShowTypeSpeaker = null;
                this.symmetryAllRadio = null;
                this.showEmpasisEffectCheck = null;
                this.penColorPicker = null;
                this.emphasisColorPicker = null;
                this.stampList1 = null;
                this.stampList2 = null;
                this.widthSpin = null;
                this.heightSpin = null;
                this.widthSpin2 = null;
                this.heightSpin2 = null;
            }
            // base.Dispose runs on both the managed and the unmanaged path, and the flag is set
            // only after it returns.
            base.Dispose(disposing);
            this.disposed = true;
        }

        /// <summary>
        /// 初始化.
        /// </summary>
        protected override void OnInitDialog()
        {
            // The order of these calls matters. InitCtrl fills combo items, palettes and spin
            // ranges before SetupBinder ties the controls to Set items, and InitCommanding
            // attaches the change handlers last. The Enable and stamp calls after that do the
            // first state pass, because the handlers only run on later commands.
            base.OnInitDialog();
            this.InitCtrl();
            this.SetupBinder();
            this.InitCommanding();
            // Passing false keeps the stored loop and toolbar choices when the speaker type is
            // active. Only a click on the type radio resets them.
            this.EnableShowType(false);
            // The order of these two calls decides the result. EnableCustomShowCtrl may enable the
            // custom-show list whenever custom shows exist, and EnableDisplayShowCtrl then
            // disables it again unless IDC_SymmetryAll is 2. The custom-show radio stays enabled
            // while the list follows the range choice.
            this.EnableCustomShowCtrl();
            this.EnableDisplayShowCtrl();
            this.EnableEmphasisColorButton();
            // With isUseDefaultSize false, a stamp size already stored in the Set is kept. Only a
            // stored width or height of -1 is replaced by the image size, clamped to the spin
            // range.
            this.SetStampCtrl(ItemId.IDC_Stamp1List.ToString(), false, false);
            this.SetStampCtrl(ItemId.IDC_Stamp2List.ToString(), false, false);
            // SetStampCtrl has already given both previews their image paths, so these calls only
            // ask the previews to redraw.
            this.DrawPreviewStamp(ItemId.IDC_Stamp1List.ToString());
            this.DrawPreviewStamp(ItemId.IDC_Stamp2List.ToString());

            //设置选项卡
            if (this.Set.ItemExist((int)SetupShowDlg.ItemId.IDC_Config))
            {
                // IDC_Config holds the index of the tab to open, stored unsigned and cast to int.
                // When the item is missing or no Tab control is found, the tab selection is left
                // unchanged.
                int selectedIndex = (int)this.Set.GetUInt((int)SetupShowDlg.ItemId.IDC_Config);
                Tab tab = this.Find(ItemId.IDC_Config.ToString(), true) as Tab;
                if (tab != null)
                {
                    tab.SelectedIndex = selectedIndex;
                }
            }

        }

        /// <summary>
        /// 验证起始值比设置终止值大的情况.
        /// </summary>
        /// <returns>是否正确.</returns>
        protected override bool OnCheckValidateValue()
        {
            // The start/end check only applies when IDC_SymmetryAll is 1, the mode in which
            // EnableDisplayShowCtrl enables both page spins.
            if (this.Set.GetInt((int)ItemId.IDC_SymmetryAll) == 1)
            {
                Spin spinStart = this.Find(ItemId.IDC_StartSpin.ToString(), true) as Spin;
                Spin spinEnd = this.Find(ItemId.IDC_EndSpin.ToString(), true) as Spin;
                // Take start 8 and end 5: the end spin moves up to 8, the Set item for the end is
                // written to match, and false is returned so OnOK stops. A start equal to the end
                // passes.
                if (spinStart != null && spinEnd != null && spinStart.Cur > spinEnd.Cur)
                {
                    spinEnd.Cur = spinStart.Cur;
                    this.Set.SetInt((int)ItemId.IDC_EndSpin, (int)NumberType.TypeInt32, (int)spinEnd.Cur);
                    return false;
                }
            }
            // When the range is consistent, or range mode 1 is not selected, the decision is left
            // to the base class check.
            return base.OnCheckValidateValue();
        }

        /// <summary>
        /// 单击[确定]按钮.
        /// </summary>
        protected override void OnOK()
        {
            //先判断大小是否有效
            if (!this.OnCheckValidateValue())
            {
	            // A rejected range returns before base.OnOK, so no color or page offset is
	            // written.
	            return;
            }

            // The OK button itself is handed to the DRM check. If no OK button is found, the
            // method returns and nothing is saved.
            DialogButton okButton = this.Find("IDC_Ok", true) as DialogButton;
            if (okButton == null)
            {
                return;
            }

            // 这里是对敏感操作进行控制
            if (!this.OnCheckDRMCommand(okButton))
            {
                return;
            }

            // Everything below runs after base.OnOK has returned, so the color items and the page
            // offsets are written into the Set after the base class has handled the OK.
            base.OnOK();

            // 保存笔颜色
            ColorButton PenColorButton = this.Find(ItemId.IDC_PenColor.ToString(), true) as ColorButton;
            // The pen color is saved as a whole parameter set converted from the button's
            // ColorInfo, not as a plain number. GetColorInfo reads it back the same way through
            // ParameterSetUtil.
            if (PenColorButton != null)
            {
                HncParameterSetModule.HncParameterSet colorpenSet = ParameterSetUtil.ToColorParameterSet(PenColorButton.ColorInfo);
                this.Set.SetItemSet((int)SetupShowDlg.ItemId.IDC_PenColor, colorpenSet);
            }

            // 保存强调颜色
            ColorButton EmphasisColorButton = this.Find(ItemId.IDC_EmphasisColor.ToString(), true) as ColorButton;
            if (EmphasisColorButton != null)
            {
                // The emphasis color keeps only red, green and blue. The bytes R, G, B, 0 are
                // packed with BitConverter, so on a little-endian machine R=0x12, G=0x34, B=0x56
                // becomes 0x00563412. GetColorInfo unpacks it with BitConverter.GetBytes in the
                // same byte order, and the top byte is always written as zero.
                uint color = BitConverter.ToUInt32(new byte[] { EmphasisColorButton.ColorInfo.Argb.R, EmphasisColorButton.ColorInfo.Argb.G, EmphasisColorButton.ColorInfo.Argb.B, 0 }, 0);
                this.Set.SetInt((int)ItemId.IDC_EmphasisColor, (int)NumberType.TypeUint32, (int)color);
            }

            // 用户选择放映区域与幻灯片号，后台是从0开始的所以相应的值减去起始编号。
            // 保存起始值
            if (this.Set.GetInt((int)SetupShowDlg.ItemId.IDC_SymmetryAll) == 1)
            {
                // With IDC_StartNumber 1 and the spins on pages 3 and 7, the Set ends up holding 2
                // and 6. The subtraction happens on every accepted OK while range mode 1 is
                // selected, and it rewrites the same Set items the spins are bound to.
                int startValue = this.Set.GetInt((int)SetupShowDlg.ItemId.IDC_StartSpin);
                startValue -= this.Set.GetInt((int)SetupShowDlg.ItemId.IDC_StartNumber);
                this.Set.SetInt((int)SetupShowDlg.ItemId.IDC_StartSpin, (int)NumberType.TypeInt32, startValue);

                // 保存结束值
                int endValue = this.Set.GetInt((int)SetupShowDlg.ItemId.IDC_EndSpin);
                endValue -= this.Set.GetInt((int)SetupShowDlg.ItemId.IDC_StartNumber);
                this.Set.SetInt((int)SetupShowDlg.ItemId.IDC_EndSpin, (int)NumberType.TypeInt32, endValue);
            }
        }

        #region 事件

        /// <summary>
        /// 在[演讲者放映].
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">state.</param>
        private void ShowTypeSpeakerRadio_Commanding(object sender, EventArgs e)
        {
            // 使用放映类型设置可枚举位置状态
            this.EnableShowType(true);
        }

        /// <summary>
        /// 在[显示全部幻灯片]和[指定幻灯片开始结束播放]触发.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">state.</param>
        private void DisplayShowRadio_Commanding(object sender, EventArgs e)
        {
            // EnableDisplayShowCtrl reads the current range mode from the Set item IDC_SymmetryAll
            // rather than from the sender. It then enables the page spins or the custom-show list
            // to match.
            this.EnableDisplayShowCtrl();
        }

        /// <summary>
        /// 显示强调效果点击事件.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">state.</param>
        private void ShowEmpasisEffectCheck_Commanding(object sender, EventArgs e)
        {
            // The emphasis color button follows the IDC_ShowEmpasisEffect item in the Set, and any
            // non-zero value enables it.
            this.EnableEmphasisColorButton();
        }

        /// <summary>
        /// 在[演讲者注释]触发.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">state.</param>
        private void DisplayPresentatorCheck_Commanding(object sender, EventArgs e)
        {
            // The handler works on the sender, so it only acts when a Check raised the command.
            Check check = sender as Check;
            if ( check == null )
            {
                return;
            }

            // 检测是否有多个显示器.
            if (this.Set.ItemExist((int)ItemId.IDC_DisplayShowMonitorListData))
            {
                // IDC_DisplayShowMonitorListData holds the monitor names that also fill the
                // monitor combo. When the item is missing, no count is made and the box keeps the
                // user's choice.
                HncParameterArray array = this.Set.GetItemArray((int)ItemId.IDC_DisplayShowMonitorListData);
                int count = array.GetCount();
                // Zero or one listed monitor triggers the prompt. The handler does not look at
                // whether the box was just checked or unchecked, and in either case the box ends
                // up unchecked.
                if (count < 2)
                {
                    // 显示消息对话框.
                    MessageBox.Result result = MessageBox.Show(this.Engine,
                            this.Engine.StringManager.GetString("IDS_PRESENTATOR_MONITOR_COUNT", false), this.Caption,
                            MessageBox.ButtonStyle.OkCancel, MessageBox.IconStyle.Question,
                            null);

                    // Only OK leads to the help topic and the display settings panel. Any other
                    // result skips both, and the box is still unchecked afterwards.
                    if (result == MessageBox.Result.Ok) // 确认的时候，跳转到Help文档
                    {
                        // The help page opens first. ShellExecute then starts RunDll32 with the
                        // desk.cpl control panel argument, which opens the Windows display
                        // settings.
                        HelpUtil.DoDlgHelp(this.Engine, "/slide_show/presentor.htm", null, null);
                        string fileName = "RunDll32.exe";
                        string argument = "shell32.dll Control_RunDLL desk.cpl,,3";
                        NativeMethods.ShellExecute(
                            new IntPtr(0),
                            "open",
                            fileName,
                            argument,
                            null,
                            NativeMethods.ShowCommands.SW_SHOWNORMAL);
                    }

                    // 取消演讲者注释显示.
                    check.IsChecked = false;
                }
            }
        }

        /// <summary>
        /// 颜色改变时触发.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">state.</param>
        private void ColorPicker_CurrentColorChanged(object sender, EventArgs e)
        {
            // Both color pickers share this handler. The picker's id selects the matching button
            // through GetButtonID, and a picker with any other id gets an empty id and changes
            // nothing.
            ColorPicker picker = sender as ColorPicker;
            if (picker == null)
            {
                return;
            }

            string buttonId = this.GetButtonID(picker.Id);
            if (!string.IsNullOrEmpty(buttonId))
            {
                // Only the button's ColorInfo changes here. The Set items for both colors are
                // written from these buttons in OnOK.
                this.SetButtonColorInfo(buttonId, picker.CurrentColor);
            }
        }

        /// <summary>
        /// 在印章选择触发.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">state.</param>
        private void StampList_Commanding(object sender, EventArgs e)
        {
            // Both stamp combos share this handler. The sender's id decides which path item,
            // cached index and cached path are used, and any id other than IDC_Stamp2List is
            // treated as stamp 1.
            Combo combo = sender as Combo;
            if (combo == null)
            {
                return;
            }

            int pathID = (int)ItemId.IDC_Stamp1Path;
            if (combo.Id == ItemId.IDC_Stamp2List.ToString())
            {
                pathID = (int)ItemId.IDC_Stamp2Path;
            }

            // The cancel flag is cleared for every selection. It is set again only when the file
            // dialog for a user stamp returns no path, and SetStampCtrl reads this field to choose
            // between a freshly resolved image path and the cached one.
            this.m_IsCancelUserStamp = false;

            // 选择的印章为用户印章.
            if (combo.SelectedIndex == SetupShowDlg.StampUserType)
            {
                // 获取自定义印章路径.
                string stampPath = this.GetUserStampPath();

                // 撤消图章库返回.
                if (String.IsNullOrEmpty(stampPath))
                {
                    // Canceling the file dialog puts the combo back on the index remembered for
                    // that stamp, for example from 10 back to 3. The flag then makes SetStampCtrl
                    // reuse the cached image path instead of resolving one from the Set.
                    this.m_IsCancelUserStamp = true;
                    if (combo.Id == ItemId.IDC_Stamp1List.ToString())
                    {
                        combo.SelectedIndex = this.m_Stamp1Index;
                    }
                    else
                    {
                        combo.SelectedIndex = this.m_Stamp2Index;
                    }
                }
                else
                {
                    // A chosen file path is stored in the stamp's path item. GetStampImagePath
                    // returns this stored string for index 10, because only indexes 0 to 9 are
                    // looked up through Site.
                    this.Set.SetString(pathID, stampPath);
                }
            }
            else
            {
                if (combo.Id == ItemId.IDC_Stamp1List.ToString())
                {
                    // This branch remembers only choices other than the user entry, so a later
                    // canceled user-stamp pick returns to the last such choice.
                    this.m_Stamp1Index = combo.SelectedIndex;
                }
                else
                {
                    this.m_Stamp2Index = combo.SelectedIndex;
                }

                // A choice other than the user entry empties the path item. For indexes 0 to 9 the
                // image path then comes from Site.
                this.Set.SetString(pathID, "");
            }

            // 设置印章大小控件状态.
            this.SetStampCtrl(combo.Id, this.m_IsCancelUserStamp, true);
            // Passing true for isUseDefaultSize resizes both spins to the new image's width and
            // height within their ranges, so every stamp change replaces any size the user typed.
            // The preview is redrawn afterwards.
            this.DrawPreviewStamp(combo.Id);
        }

        /// <summary>
        /// 改变印章大小.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">state.</param>
        private void StampSize_Commanding(object sender, EventArgs e)
        {
            // widthCheck is the stamp 1 lock box and heightCheck the stamp 2 lock box. If either
            // box or the sender is missing, the method returns and no partner spin is adjusted for
            // either stamp.
            Spin spin = sender as Spin;
            Check widthCheck = this.Find(ItemId.IDC_LockAspectRatio.ToString(), true) as Check;
            Check heightCheck = this.Find(ItemId.IDC_LockAspectRatio2.ToString(), true) as Check;
            Spin spinTemp = null;
            int itemID = 0;
            // The image of the stamp whose size changed. Its proportion is the one the lock keeps.
            string imagePath = null;

            if (spin == null || widthCheck == null || heightCheck == null)
            {
                return;
            }

            // With aspect lock on, changing one side sets the other side in the stamp image's
            // proportion.
            if ((bool)widthCheck.IsChecked)
            {
                // The partner spin, its Set key and the stamp's cached image path are chosen by
                // which side was changed. itemID names the side being recalculated and later picks
                // the direction of the ratio.
                if (spin.Id == ItemId.IDC_StampWidth.ToString())
                {
                    spinTemp = this.Find(ItemId.IDC_StampHeight.ToString(), true) as Spin;
                    itemID = (int)ItemId.IDC_StampHeight;
                    imagePath = this.m_Stamp1Path;
                }
                else if (spin.Id == ItemId.IDC_StampHeight.ToString())
                {
                    spinTemp = this.Find(ItemId.IDC_StampWidth.ToString(), true) as Spin;
                    itemID = (int)ItemId.IDC_StampWidth;
                    imagePath = this.m_Stamp1Path;
                }

            }

            // When both locks are on, only one block can match, because the sender's id names a
            // spin of exactly one stamp. A sender whose stamp has its lock off leaves spinTemp
            // null.
            if ((bool)heightCheck.IsChecked)
            {
                if (spin.Id == ItemId.IDC_StampWidth2.ToString())
                {
                    spinTemp = this.Find(ItemId.IDC_StampHeight2.ToString(), true) as Spin;
                    itemID = (int)ItemId.IDC_StampHeight2;
                    imagePath = this.m_Stamp2Path;
                }
                else if (spin.Id == ItemId.IDC_StampHeight2.ToString())
                {
                    spinTemp = this.Find(ItemId.IDC_StampWidth2.ToString(), true) as Spin;
                    itemID = (int)ItemId.IDC_StampWidth2;
                    imagePath = this.m_Stamp2Path;
                }
            }

            // spinTemp stays null when the changed stamp's lock is off or the sender is not one of
            // the four size spins, so the other side is left alone.
            if (spinTemp != null)
            {
                // For a 200 by 100 stamp, a width of 120 makes the height 60. An image without a
                // size keeps the two sides equal.
                Image imageStamp = new Image(this.Engine, imagePath);
                double ratio = 1;
                if (imageStamp.Width > 0 && imageStamp.Height > 0)
                {
                    // Recalculating a height uses height over width, and recalculating a width
                    // uses width over height, so the changed side times the ratio gives the other
                    // side.
                    ratio = (itemID == (int)ItemId.IDC_StampHeight || itemID == (int)ItemId.IDC_StampHeight2)
                        ? imageStamp.Height / imageStamp.Width : imageStamp.Width / imageStamp.Height;
                }
                // The partner spin is rounded to a whole value and its Set item is written
                // directly, so the stored size equals what the spin shows.
                spinTemp.Value = Math.Round(spin.Value * ratio);
                this.Set.SetInt(itemID, (int)NumberType.TypeInt32,
                    (int)Math.Round(spinTemp.Value));
            }
        }
        #endregion

        /// <summary>
        /// 初始化控件.
        /// </summary>
        private void InitCtrl()
        {
            // 初始化笔颜色控件.
            this.InitColorPicker("IDC_PenColorPicker");

            // 初始化强调颜色控件.
            this.InitColorPicker("IDC_EmphasisColorPicker");

            // 初始化起始值控件.
            this.InitSpinCtrl(ItemId.IDC_StartSpin.ToString());

            // 初始化终止值控件.
            this.InitSpinCtrl(ItemId.IDC_EndSpin.ToString());

            // 初始化自定义放映.
            this.InitCustomShowCtrl();

            // 初始化显示监视器.
            this.InitDisplayShowMonitorCombo();
        }

        /// <summary>
        /// 初始化帮定.
        /// </summary>
        private void SetupBinder()
        {
            // [演讲者放映]/[在展台浏览（全屏幕）]/[Kiosk模式（放映过程中不会被打断)]

            // 放映类型控件
            ISelectEditable currentShowTypeSelect = this.Find(ItemId.IDC_ShowTypeSpeaker.ToString(), true) as ISelectEditable;
            // Each control here is bound only if Find returns it with the expected interface. A
            // layout without a given control skips that setting and leaves its Set item untouched.
            if ( currentShowTypeSelect != null )
            {
                // The show type radio group is bound to IDC_ShowTypeSpeaker as a 32-bit int. Its
                // values 0, 1 and 2 are the ShowType cases that EnableShowType handles.
                Binder.BindSelect( currentShowTypeSelect, this.Set, (int)ItemId.IDC_ShowTypeSpeaker,
                    (int)NumberType.TypeInt32);
            }

            // 循环放映，直到按[ESC]键
            ICheckable repeatUtilEscCheck = this.Find(ItemId.IDC_RepeatUntilClickEsc.ToString(), true) as ICheckable;
            if (repeatUtilEscCheck != null)
            {
                Binder.BindCheck(repeatUtilEscCheck, this.Set, (int)ItemId.IDC_RepeatUntilClickEsc, false);
            }

            // 显示菜单及快捷工具
            ICheckable showHidenMenu = this.Find(ItemId.IDC_ShowHiddenMenu.ToString(), true) as ICheckable;
            if ( showHidenMenu != null )
            {
                Binder.BindCheck(showHidenMenu, this.Set, (int)ItemId.IDC_ShowHiddenMenu, false);
            }

            // 笔：参看InitColorPicker中的Color，这里不进行信息绑定

            // [手动]/[自动]
            ISelectEditable manunalUpdateSelect = this.Find(ItemId.IDC_ManualUpdate.ToString(), true) as ISelectEditable;
            if ( manunalUpdateSelect != null )
            {
                // IDC_ManualUpdate holds the index of the manual versus timed advance radio pair.
                // EnableShowType only enables or disables both radios and leaves the choice to
                // this binding.
                Binder.BindSelect( manunalUpdateSelect, this.Set, (int)ItemId.IDC_ManualUpdate, (int)NumberType.TypeInt32);
            }

            // 表示播放类型标识状态.
            ISelectEditable symmetryAll = this.Find(ItemId.IDC_SymmetryAll.ToString(), true) as ISelectEditable;
            if (symmetryAll != null)
            {
                // IDC_SymmetryAll holds the range mode. EnableDisplayShowCtrl leaves all range
                // controls disabled for 0, enables the start and end spins for 1 and the
                // custom-show list for 2, and OnOK and OnCheckValidateValue act only on 1.
                Binder.BindSelect(symmetryAll, this.Set, (int)ItemId.IDC_SymmetryAll, (int)NumberType.TypeInt32);
            }

            // 显示监视器列表选择.
            ISelectEditable dispalyMonitorSelect = this.Find(ItemId.IDC_DisplayShowMonitorList.ToString(), true) as ISelectEditable;
            if ( dispalyMonitorSelect != null )
            {
                // The monitor combo is bound after InitDisplayShowMonitorCombo has added the
                // monitor names, so the stored index refers to those entries.
                Binder.BindSelect( dispalyMonitorSelect, this.Set, (int)ItemId.IDC_DisplayShowMonitorList,
                    (int)NumberType.TypeInt32);
            }

            //演讲者注释显示.
            ICheckable displayPresentator = this.Find(ItemId.IDC_DisplayPresentator.ToString(), true) as ICheckable;
            if (displayPresentator != null)
            {
                Binder.BindCheck(displayPresentator, this.Set, (int)ItemId.IDC_DisplayPresentator, false);
            }

            // 显示强调效果
            ICheckable showEmpasisEffect = this.Find(ItemId.IDC_ShowEmpasisEffect.ToString(), true) as ICheckable;
            if (showEmpasisEffect != null)
            {
                Binder.BindCheck(showEmpasisEffect, this.Set, (int)ItemId.IDC_ShowEmpasisEffect, false);
            }
            
            // 缩略图指定放映状态
            ISelectEditable ShowPreviewSliderMode = this.Find(ItemId.IDC_ShowPreviewSliderMode.ToString(), true) as ISelectEditable;
            if (ShowPreviewSliderMode != null)
            {
                // Unlike the other selections, the thumbnail-pane mode is stored as an unsigned
                // 8-bit value.
                Binder.BindSelect(ShowPreviewSliderMode, this.Set, (int)ItemId.IDC_ShowPreviewSliderMode,
                    (int)NumberType.TypeUint8);
            }

            // 起始
            INumberEditable Start = this.Find(ItemId.IDC_StartSpin.ToString(), true) as INumberEditable;
            if (Start != null)
            {
                // The start and end spins already got their ranges and defaults in InitSpinCtrl.
                // Their Set items are the values that OnOCheckValidateValue compares and OnOK
                // turns into offsets from IDC_StartNumber.
                Binder.BindNumberEdit(Start, this.Set, (int)ItemId.IDC_StartSpin, (int)NumberType.TypeInt32);
            }
            // 结束
            INumberEditable End = this.Find(ItemId.IDC_EndSpin.ToString(), true) as INumberEditable;
            if (End != null)
            {
                Binder.BindNumberEdit(End, this.Set, (int)ItemId.IDC_EndSpin, (int)NumberType.TypeInt32);
            }

            // 自定义放映
            ISelectEditable CustomShowList = this.Find(ItemId.IDC_CustomShowList.ToString(), true) as ISelectEditable;
            if (CustomShowList != null)
            {
                Binder.BindSelect(CustomShowList, this.Set, (int)ItemId.IDC_CustomShowList,
                        (int)NumberType.TypeInt32);
                // A custom-show index of -1, meaning no selection, is replaced by the first entry.
                if (CustomShowList.SelectedIndex == -1)
                {
                    CustomShowList.SelectedIndex = 0;
                }
            }

            // 印章名称.
            ISelectEditable Stamp1ListBox = this.Find(ItemId.IDC_Stamp1List.ToString(), true) as ISelectEditable;
            if (Stamp1ListBox != null)
            {
                // The stamp combo index is bound as an int. Indexes 0 to 9 are resolved through
                // Site, and 10 (StampUserType) is the user stamp picked from a file.
                Binder.BindSelect(Stamp1ListBox, this.Set, (int)ItemId.IDC_Stamp1List,
                        (int)NumberType.TypeInt32);
            }
            // 印章大小-高
            INumberEditable Stamp1HeightSelect = this.Find(ItemId.IDC_StampHeight.ToString(), true) as INumberEditable;
            if (Stamp1HeightSelect != null)
            {
                // Stamp sizes are bound as ints. SetStampCtrl treats a stored -1 as no size yet
                // and replaces it with the image size.
                Binder.BindNumberEdit(Stamp1HeightSelect, this.Set, (int)ItemId.IDC_StampHeight,
                        (int)NumberType.TypeInt32);
            }

            // 印章大小-宽
            INumberEditable Stamp1WidthSelect = this.Find(ItemId.IDC_StampWidth.ToString(), true) as INumberEditable;
            if (Stamp1WidthSelect != null)
            {
                Binder.BindNumberEdit(Stamp1WidthSelect, this.Set, (int)ItemId.IDC_StampWidth,
                        (int)NumberType.TypeInt32);
            }
            // 印章比例
            ICheckable LockAspectRatioCheck = this.Find(ItemId.IDC_LockAspectRatio.ToString(), true) as ICheckable;
            if (LockAspectRatioCheck != null)
            {
                // This lock box is the one StampSize_Commanding reads as widthCheck for stamp 1.
                Binder.BindCheck(LockAspectRatioCheck, this.Set, (int)ItemId.IDC_LockAspectRatio, false);
            }

            // 印章名称.
            ISelectEditable Stamp2Select = this.Find(ItemId.IDC_Stamp2List.ToString(), true) as ISelectEditable;
            if (Stamp2Select != null)
            {
                Binder.BindSelect(Stamp2Select, this.Set, (int)ItemId.IDC_Stamp2List,
                        (int)NumberType.TypeInt32);
            }

            // 印章大小-高
            INumberEditable Stamp2HeightSelect = this.Find(ItemId.IDC_StampHeight2.ToString(), true) as INumberEditable;
            if (Stamp2HeightSelect != null)
            {
                Binder.BindNumberEdit(Stamp2HeightSelect, this.Set, (int)ItemId.IDC_StampHeight2,
                        (int)NumberType.TypeInt32);
            }

            // 印章大小-宽
            INumberEditable Stamp2WidthSelect = this.Find(ItemId.IDC_StampWidth2.ToString(), true) as INumberEditable;

            if (Stamp2WidthSelect != null)
            {
                Binder.BindNumberEdit(Stamp2WidthSelect, this.Set, (int)ItemId.IDC_StampWidth2,
                        (int)NumberType.TypeInt32);
            }

            // 印章比例
            ICheckable Stamp2ProportionCheck = this.Find(ItemId.IDC_LockAspectRatio2.ToString(), true) as ICheckable;
            if (Stamp2ProportionCheck != null)
            {
                // This lock box is the one StampSize_Commanding reads as heightCheck for stamp 2.
                Binder.BindCheck(Stamp2ProportionCheck, this.Set, (int)ItemId.IDC_LockAspectRatio2, false);
            }
        }

        /// <summary>
        /// 初始化执行后置命令事件.
        /// </summary>
        private void InitCommanding()
        {
            // 方便起见, 把所有控件都在当前类型里注册掉, 用的时候取出来
            this.radioShowTypeSpeaker = this.Find(ItemId.IDC_ShowTypeSpeaker.ToString(), true) as Radio;
            // Each control found here is kept in a field, so Dispose can later detach the same
            // handler. A control missing from the layout leaves its field null and gets no
            // handler.
            if (this.radioShowTypeSpeaker != null)
            {
                this.radioShowTypeSpeaker.Commanding += new EventHandler(this.ShowTypeSpeakerRadio_Commanding);
            }

            this.symmetryAllRadio = this.Find(ItemId.IDC_SymmetryAll.ToString(), true) as Radio;
            if (this.symmetryAllRadio != null)
            {
                this.symmetryAllRadio.Commanding += new EventHandler(this.DisplayShowRadio_Commanding);
            }
            this.showEmpasisEffectCheck = this.Find(ItemId.IDC_ShowEmpasisEffect.ToString(), true) as Check;
            if (this.showEmpasisEffectCheck != null)
            {
                this.showEmpasisEffectCheck.Commanding += new EventHandler(this.ShowEmpasisEffectCheck_Commanding);
            }

            // 演讲者注释图片显示.
            this.displayPresentatorCheck = this.Find(ItemId.IDC_DisplayPresentator.ToString(), true) as Check;
            if (this.displayPresentatorCheck != null)
            {
                // The presenter-notes check gets the monitor-count prompt in
                // DisplayPresentatorCheck_Commanding.
                this.displayPresentatorCheck.Commanding += DisplayPresentatorCheck_Commanding;
            }

            // 笔颜色选择.
            this.penColorPicker = this.Find("IDC_PenColorPicker", true) as ColorPicker;
            if (this.penColorPicker != null)
            {
                // Both pickers are wired to one handler, which tells them apart by id.
                this.penColorPicker.CurrentColorChanged += this.ColorPicker_CurrentColorChanged;
            }

            // 强调颜色选择.
            this.emphasisColorPicker = this.Find("IDC_EmphasisColorPicker", true) as ColorPicker;
            if (this.emphasisColorPicker != null)
            {
                this.emphasisColorPicker.CurrentColorChanged += this.ColorPicker_CurrentColorChanged;
            }

            // 印章选择.
            this.stampList1 = this.Find(ItemId.IDC_Stamp1List.ToString(), true) as Combo;
            if (this.stampList1 != null)
            {
                // Both stamp combos share StampList_Commanding, and all four size spins share
                // StampSize_Commanding. Each handler compares the sender's id to find out which
                // stamp changed.
                this.stampList1.Commanding += this.StampList_Commanding;
            }

            // 印章选择.
            this.stampList2 = this.Find(ItemId.IDC_Stamp2List.ToString(), true) as Combo;
            if (this.stampList2 != null)
            {
                this.stampList2.Commanding += this.StampList_Commanding;
            }

            // 印章宽度调节.
            this.widthSpin = this.Find(ItemId.IDC_StampWidth.ToString(), true) as Spin;
            if (this.widthSpin != null)
            {
                this.widthSpin.Commanding += this.StampSize_Commanding;
            }

            // 印章高度调节.
            this.heightSpin = this.Find(ItemId.IDC_StampHeight.ToString(), true) as Spin;
            if (this.heightSpin != null)
            {
                this.heightSpin.Commanding += this.StampSize_Commanding;
            }

            // 印章宽度调节.
            this.widthSpin2 = this.Find(ItemId.IDC_StampWidth2.ToString(), true) as Spin;
            if (this.widthSpin2 != null)
            {
                this.widthSpin2.Commanding += this.StampSize_Commanding;
            }

            // 印章高度调节.
            this.heightSpin2 = this.Find(ItemId.IDC_StampHeight2.ToString(), true) as Spin;
            if (this.heightSpin2 != null)
            {
                this.heightSpin2.Commanding += this.StampSize_Commanding;
            }
        }

        /// <summary>
        /// 设置放映类型相关控件显示类型.
        /// </summary>
        /// <param name="isEvent">是否是事件触发点击演讲者放映类型. true表示触发 false表示不触发.</param>
        private void EnableShowType(bool isEvent)
        {
            // A missing IDC_ShowTypeSpeaker item counts as 0, the speaker-presented type, which
            // takes the default branch.
            int type = 0;

            if (this.Set.ItemExist((int)ItemId.IDC_ShowTypeSpeaker))
            {
                type = this.Set.GetInt((int)ItemId.IDC_ShowTypeSpeaker);
            }

            // All controls are looked up on every call, so the method serves both start-up and the
            // type radio handler. Any control that is not found is skipped in every branch.
            ICheckable loopAndCheck = this.Find(ItemId.IDC_RepeatUntilClickEsc.ToString(), true) as ICheckable;
            ICheckable menuCheck = this.Find(ItemId.IDC_ShowHiddenMenu.ToString(), true) as ICheckable;
            Label penLabel = this.Find("IDS_PenColor", true) as Label;
            ColorButton penColorButton = this.Find(ItemId.IDC_PenColor.ToString(), true) as ColorButton;
            Radio manualUpdateRadio = this.Find(ItemId.IDC_ManualUpdate.ToString(), true) as Radio;
            Radio setTimeUpdateRadio = this.Find("IDC_UseSetTime", true) as Radio;
            ICheckable displayPresentator = this.Find(ItemId.IDC_DisplayPresentator.ToString(), true) as ICheckable;
            Combo previewSliderModeCombo = this.Find(ItemId.IDC_ShowPreviewSliderMode.ToString(), true) as Combo;

            switch (type)
            {
                // Kiosk mode (2) forces looping on and the toolbar off, unchecks presenter notes,
                // and disables all eight controls looked up above.
                case (int)ShowType.ShowTypeBrowsedKiosk:
                    if (loopAndCheck != null)
                    {
                        loopAndCheck.IsChecked = true;
                        loopAndCheck.IsEnabled = false;
                    }

                    if (menuCheck != null)
                    {
                        menuCheck.IsChecked = false;
                        menuCheck.IsEnabled = false;
                    }

                    if (penLabel != null)
                    {
                        penLabel.IsEnabled = false;
                    }

                    if (penColorButton != null)
                    {
                        penColorButton.IsEnabled = false;
                    }

                    if (manualUpdateRadio != null)
                    {
                        manualUpdateRadio.IsEnabled = false;
                    }

                    if (setTimeUpdateRadio != null)
                    {
                        setTimeUpdateRadio.IsEnabled = false;
                    }

                    if (displayPresentator != null)
                    {
                        displayPresentator.IsChecked = false;
                        displayPresentator.IsEnabled = false;
                    }

                    if (previewSliderModeCombo != null)
                    {
                        previewSliderModeCombo.IsEnabled = false;
                    }

                    break;
                // Browsed-by-individual (1) re-enables looping, the toolbar, the pen color and the
                // advance radios. Presenter notes stay unchecked and disabled, the thumbnail mode
                // combo stays disabled, and the loop and toolbar check marks keep whatever state
                // they had.
                case (int)ShowType.ShowTypeBrowsedByIndividual:
                    if (loopAndCheck != null)
                    {
                        loopAndCheck.IsEnabled = true;
                    }

                    if (menuCheck != null)
                    {
                        menuCheck.IsEnabled = true;
                    }

                    if (penLabel != null)
                    {
                        penLabel.IsEnabled = true;
                    }

                    if (penColorButton != null)
                    {
                        penColorButton.IsEnabled = true;
                    }

                    if (manualUpdateRadio != null)
                    {
                        manualUpdateRadio.IsEnabled = true;
                    }

                    if (setTimeUpdateRadio != null)
                    {
                        setTimeUpdateRadio.IsEnabled = true;
                    }

                    if (displayPresentator != null)
                    {
                        displayPresentator.IsChecked = false;
                        displayPresentator.IsEnabled = false;
                    }

                    if (previewSliderModeCombo != null)
                    {
                        previewSliderModeCombo.IsEnabled = false;
                    }

                    break;
                // Any other value, including 0, enables all eight controls. Presenter notes and
                // the thumbnail combo keep their check and selection.
                default:
                    if (loopAndCheck != null)
                    {
                        // Only a click on the type radio resets looping to off and the toolbar to
                        // on. At start-up (isEvent false) the stored values stay, so reopening the
                        // dialog does not overwrite them.
                        if (isEvent)
                        {
                            loopAndCheck.IsChecked = false;
                        }
                        loopAndCheck.IsEnabled = true;
                    }

                    if (menuCheck != null)
                    {
                        if (isEvent)
                        {
                            menuCheck.IsChecked = true;
                        }
                        menuCheck.IsEnabled = true;
                    }

                    if (penLabel != null)
                    {
                        penLabel.IsEnabled = true;
                    }

                    if (penColorButton != null)
                    {
                        penColorButton.IsEnabled = true;
                    }

                    if (manualUpdateRadio != null)
                    {
                        manualUpdateRadio.IsEnabled = true;
                    }

                    if (setTimeUpdateRadio != null)
                    {
                        setTimeUpdateRadio.IsEnabled = true;
                    }

                    if (displayPresentator != null)
                    {
                        displayPresentator.IsEnabled = true;
                    }

                    if (previewSliderModeCombo != null)
                    {
                        previewSliderModeCombo.IsEnabled = true;
                    }

                    break;
            }
        }

        /// <summary>
        /// 设置显示控制控件显示类型.
        /// </summary>
        private void EnableDisplayShowCtrl()
        {
            // A missing IDC_SymmetryAll item counts as 0.
            int symmetryAll = 0;
            if (this.Set.ItemExist((int)ItemId.IDC_SymmetryAll))
            {
                symmetryAll = this.Set.GetInt((int)ItemId.IDC_SymmetryAll);
            }

            Spin startSpin = this.Find(ItemId.IDC_StartSpin.ToString(), true) as Spin;
            Spin endSpin = this.Find(ItemId.IDC_EndSpin.ToString(), true) as Spin;
            Combo customShowCombo = this.Find(ItemId.IDC_CustomShowList.ToString(), true) as Combo;

            // All three range controls are disabled first. Each mode then only enables its own
            // controls, and any value other than 1 or 2 leaves all three disabled.
            if (startSpin != null)
            {
                startSpin.IsEnabled = false;
            }

            if (endSpin != null)
            {
                endSpin.IsEnabled = false;
            }

            if (customShowCombo != null)
            {
                customShowCombo.IsEnabled = false;
            }

            switch (symmetryAll)
            {
                case 0:
                    break;
                case 1:
                    {
                        // 按钮响应方式改变启动spin和end
                        if (startSpin != null)
                        {
                            startSpin.IsEnabled = true;
                        }

                        if (endSpin != null)
                        {
                            endSpin.IsEnabled = true;
                        }

                        break;
                    }

                case 2:
                    {
                        // 启用自定义放映列表
                        if (customShowCombo != null)
                        {
                            customShowCombo.IsEnabled = true;
                        }

                        break;
                    }
                default:
                    break;

            }
        }

        /// <summary>
        /// 设置自定义控件显示类型.
        /// </summary>
        private void EnableCustomShowCtrl()
        {
            bool enable = false;

            // The custom-show radio and its list are enabled only when at least one custom show
            // name exists. A missing or empty array disables both, so the custom option cannot be
            // picked.
            HncParameterArray customNameArray = this.Set.GetItemArray(
                    (int)ItemId.IDC_CustomShowListData);
            if (customNameArray != null && customNameArray.GetCount() > 0)
            {
                enable = true;
            }

            Combo customShowCombo = this.Find(ItemId.IDC_CustomShowList.ToString(), true) as Combo;
            if ( customShowCombo != null )
            {
                customShowCombo.IsEnabled = enable;
            }

            Radio customShowButton = this.Find(ItemId.IDC_CustomShow.ToString(), true) as Radio;
            if ( customShowButton != null )
            {
                customShowButton.IsEnabled = enable;
            }
        }

        /// <summary>
        /// 显示强调效果时，强调颜色控件改变显示类型.
        /// </summary>
        private void EnableEmphasisColorButton()
        {
            ColorButton emphasisColorButton = this.Find(ItemId.IDC_EmphasisColor.ToString(), true) as ColorButton;
            if (emphasisColorButton == null)
            {
                return;
            }

            // A missing IDC_ShowEmpasisEffect item leaves the button disabled. A value of 0 also
            // disables it, and any other value, such as 1, enables it.
            bool enable = false;
            if (this.Set.ItemExist((int)ItemId.IDC_ShowEmpasisEffect))
            {
                enable = (this.Set.GetInt((int)ItemId.IDC_ShowEmpasisEffect) == 0 ? false : true);
            }
            emphasisColorButton.IsEnabled = enable;
        }

        /// <summary>
        /// 初始化颜色选择控件.
        /// </summary>
        /// <param name="id">控件ID.</param>
        private void InitColorPicker(string id)
        {
            ColorPicker colorPicker = this.Find(id, true) as ColorPicker;
            if (colorPicker == null)
            {
                return;
            }

            // 设置配色方案
            HncParameterSetModule.HncParameterSet schemeSet = this.Set.GetItemSet((int)ItemId.IDC_ColorScheme);
            ColorScheme colorSchemeStyle = ParameterSetUtil.ToColorScheme(schemeSet);
            this.SetColorSchemeColorPicker(colorPicker, colorSchemeStyle);

            // 设置默认颜色
            ColorInfo colorInfo = this.GetColorInfo(colorPicker.Id);
            // GetColorInfo returns null for any id other than the two known pickers, and then
            // neither the current color nor the button is set.
            if (colorInfo == null)
            {
                return;
            }

            colorInfo.ColorSchemeRef = colorSchemeStyle;
            colorPicker.CurrentColor = colorInfo;

            // 设置Button颜色
            string buttonId = this.GetButtonID(colorPicker.Id);
            if (string.IsNullOrEmpty(buttonId))
            {
                return;
            }

            // The matching button shows the same ColorInfo as the picker. OnOK later reads the
            // color from this button.
            this.SetButtonColorInfo(buttonId, colorPicker.CurrentColor);
        }

        /// <summary>
        /// 初始化SpinCtrl.
        /// </summary>
        /// <param name="id">控件ID.</param>
        private void InitSpinCtrl(string id)
        {
            Spin spin = this.Find(id, true) as Spin;
            if (spin == null)
            {
                return;
            }

            // The range runs from StartNumber to StartNumber + PageCount - 1, so StartNumber 1
            // with 20 slides gives 1 to 20. When either item is missing, the spin keeps its
            // existing Min or Max.
            if (this.Set.ItemExist((int)ItemId.IDC_StartNumber))
            {
                spin.Min = (double)this.Set.GetUInt((int)ItemId.IDC_StartNumber);
            }

            if (this.Set.ItemExist((int)ItemId.IDC_PageCount))
            {
                spin.Max = spin.Min + this.Set.GetInt((int)ItemId.IDC_PageCount) - 1;
            }

            // The start spin begins at the first page and the end spin at the last, so the default
            // range covers every slide.
            if (id == ItemId.IDC_StartSpin.ToString())
            {
                spin.Cur = spin.Min;
            }
            else if (id == ItemId.IDC_EndSpin.ToString())
            {
                spin.Cur = spin.Max;
            }
        }

        /// <summary>
        /// 设置自定义放映CombBox下拉列表.
        /// </summary>
        private void InitCustomShowCtrl()
        {
            Combo customShowCombo = this.Find(ItemId.IDC_CustomShowList.ToString(), true) as Combo;
            if (customShowCombo == null)
            {
                return;
            }

            HncParameterArray customeNameArray = this.Set.GetItemArray(
                    (int)ItemId.IDC_CustomShowListData);
            // A missing array leaves the combo empty and its selection untouched.
            if (customeNameArray == null)
            {
                return;
            }

            // 处理CombBox下拉列表项
            int count = customeNameArray.GetCount();
            for (int i = 0; i < count; ++i)
            {
                // Each name becomes a Data item holding only its text. The item's position is the
                // index bound to IDC_CustomShowList.
                Data data = new Data(customeNameArray.GetString(i), null, null);
                customShowCombo.AddItem(data);
            }

            // The first custom show is preselected after filling.
            customShowCombo.SelectedIndex = 0;
        }

        /// <summary>
        /// 初始化显示监视器下拉列表.
        /// </summary>
        private void InitDisplayShowMonitorCombo()
        {
            Combo dispalyShowMonitorCombo = this.Find(ItemId.IDC_DisplayShowMonitorList.ToString(), true) as Combo;
            if (dispalyShowMonitorCombo == null)
            {
                return;
            }

            // The names come from the same array that DisplayPresentatorCheck_Commanding counts,
            // so the combo lists exactly the monitors that decide whether presenter notes may stay
            // checked.
            HncParameterArray monitorNameArray = this.Set.GetItemArray((int)ItemId.IDC_DisplayShowMonitorListData);

            // 处理CombBox下拉列表项
            int count = monitorNameArray.GetCount();
            for (int i = 0; i < count; ++i)
            {
                Data data = new Data(monitorNameArray.GetString(i), null, null);
                dispalyShowMonitorCombo.AddItem(data);
            }
        }

        /// <summary>
        /// 根据颜色选择控件，获取该颜色信息.
        /// </summary>
        /// <param name="pickerID">颜色选择器控件ID.</param>
        /// <returns>颜色信息.</returns>
        private ColorInfo GetColorInfo(string pickerID)
        {
            HncParameterSetModule.HncParameterSet selectedColor;
            int value;
            byte[] bytes;
            System.Windows.Media.Color color;
            // Only the two picker ids produce a color, and any other id returns null.
            switch (pickerID)
            {
                case "IDC_PenColorPicker":
                    // 设置用户对笔颜色的设置值.
                    selectedColor = this.Set.GetItemSet(3);
                    // Key 3 is the value of ItemId.IDC_PenColor, the item OnOK writes the pen
                    // color set to.
                    return ParameterSetUtil.ToColorInfo(selectedColor);
                case "IDC_EmphasisColorPicker":
                    // 这里的代码，应该和其地方的逻辑一样，从颜色值获取颜色信息的时候，应该通过这个方法，
                    // 不能分成color.R/color.G/color.B的方式来设置颜色信息.
                    // 设置默颜色认值.
                    value = (int)this.Set.GetUInt((int)ItemId.IDC_EmphasisColor);
                    // GetBytes splits the stored value in machine byte order, so bytes 0, 1 and 2
                    // are the red, green and blue packed in OnOK. The fourth byte is ignored, and
                    // FromRgb gives a fully opaque color.
                    bytes = BitConverter.GetBytes(value);
                    color = System.Windows.Media.Color.FromRgb(bytes[0], bytes[1], bytes[2]);
                    // The emphasis ColorInfo is built from a plain color with no scheme, and
                    // InitColorPicker attaches the scheme afterwards.
                    return new ColorInfo(color, null, null, null);
                default:
                    break;
            }

            return null;
        }

        /// <summary>
        /// 根据颜色选择控件ID设置按钮ID.
        /// </summary>
        /// <param name="pickerID">颜色选择控件ID.</param>
        /// <returns>按钮ID.</returns>
        private string GetButtonID(string pickerID)
        {
            string id;
            // Maps each picker id to its color button id for InitColorPicker and
            // ColorPicker_CurrentColorChanged. The empty string returned for an unknown picker
            // makes both callers skip the button.
            switch (pickerID)
            {
                case "IDC_PenColorPicker":
                    // 设置用户对笔颜色的设置值.
                    id = "IDC_PenColor";
                    return id;
                case "IDC_EmphasisColorPicker":
                    // 设置默颜色认值.
                    id = "IDC_EmphasisColor";
                    return id;
                default:
                    break;
            }

            return "";
        }

        /// <summary>
        /// 设置Buttton控件显示颜色.
        /// </summary>
        /// <param name="buttonID">button ID.</param>
        /// <param name="colorInfo">颜色信息.</param>
        private void SetButtonColorInfo(string buttonID, ColorInfo colorInfo)
        {
            // A missing button is ignored.
            ColorButton btn = this.Find(buttonID, true) as ColorButton;
            if (btn == null)
            {
                return;
            }

            btn.ColorInfo = colorInfo;
        }
        /// <summary>
        /// 设置ColorPicker的默认Colors.
        /// </summary>
        /// <param name="colorPicker">colorPicker.</param>
        /// <param name="colorScheme">配色方案.</param>
        private void SetColorSchemeColorPicker(ColorPicker colorPicker, ColorScheme colorScheme)
        {
            if (colorPicker == null)
            {
                return;
            }

            // The picker gets the scheme itself and a default palette of ten scheme-relative
            // entries, in this order: Background1, Text1, Background2, Text2, then Accent1 to
            // Accent6.
            colorPicker.ColorScheme = colorScheme;

            ColorInfo[] schemeColors = new ColorInfo[]
                {
                    new ColorInfo(ColorSchemeStyle.Background1, null, null, null),
                    new ColorInfo(ColorSchemeStyle.Text1, null, null, null),
                    new ColorInfo(ColorSchemeStyle.Background2, null, null, null),
                    new ColorInfo(ColorSchemeStyle.Text2, null, null, null),
                    new ColorInfo(ColorSchemeStyle.Accent1, null, null, null),
                    new ColorInfo(ColorSchemeStyle.Accent2, null, null, null),
                    new ColorInfo(ColorSchemeStyle.Accent3, null, null, null),
                    new ColorInfo(ColorSchemeStyle.Accent4, null, null, null),
                    new ColorInfo(ColorSchemeStyle.Accent5, null, null, null),
                    new ColorInfo(ColorSchemeStyle.Accent6, null, null, null)
                };
            colorPicker.SetDefaultPaletteColors(schemeColors, null);
        }

        /// <summary>
        /// 设置印章控件.
        /// </summary>
        /// <param name="id">选择的id.</param>
        /// <param name="isCancelUserStamp">是否撤消图章库.</param>
        /// <param name="isUseDefaultSize">是否使用自身默认大小.</param>
        private void SetStampCtrl(string id, bool isCancelUserStamp, bool isUseDefaultSize)
        {
            // Defaults are the stamp 1 keys. The id selects the stamp 1 or stamp 2 controls and
            // keys, and any other id finds no spins and returns below.
            Spin spinWidth = null;
            Spin spinHeight = null;
            HslPreviewStampImage previewImage = null;
            int pathID = (int)ItemId.IDC_Stamp1Path;
            int stampTypeID = (int)ItemId.IDC_Stamp1List;
            int scaleWidthID = (int)ItemId.IDC_StampWidth;
            int scaleHeightID = (int)ItemId.IDC_StampHeight;

            if (id == ItemId.IDC_Stamp1List.ToString())
            {
                spinWidth = this.Find(ItemId.IDC_StampWidth.ToString(), true) as Spin;
                spinHeight = this.Find(ItemId.IDC_StampHeight.ToString(), true) as Spin;
                previewImage = this.Find("IDC_PreviewStamp1", true) as HslPreviewStampImage;

                // Reading the combo index from the Set refreshes the index that
                // StampList_Commanding restores after a canceled user-stamp pick.
                this.m_Stamp1Index = this.Set.GetInt(stampTypeID);
            }
            else if (id == ItemId.IDC_Stamp2List.ToString())
            {
                spinWidth = this.Find(ItemId.IDC_StampWidth2.ToString(), true) as Spin;
                spinHeight = this.Find(ItemId.IDC_StampHeight2.ToString(), true) as Spin;
                previewImage = this.Find("IDC_PreviewStamp2", true) as HslPreviewStampImage;

                pathID = (int)ItemId.IDC_Stamp2Path;
                stampTypeID = (int)ItemId.IDC_Stamp2List;
                scaleWidthID = (int)ItemId.IDC_StampWidth2;
                scaleHeightID = (int)ItemId.IDC_StampHeight2;

                this.m_Stamp2Index = this.Set.GetInt(stampTypeID);
            }
            

            // Without both size spins nothing else happens, not even the preview path update.
            if (spinWidth == null || spinHeight == null)
            {
                return;
            }

            string imagePath = null;
            // Normally the path is resolved afresh and cached for this stamp. After a canceled
            // user pick, the cached path of the previous selection is reused, so the sizes and the
            // preview stay on the old image.
            if (!this.m_IsCancelUserStamp)
            {
                imagePath = this.GetStampImagePath(pathID, stampTypeID);

                if (id == ItemId.IDC_Stamp1List.ToString())
                {
                    this.m_Stamp1Path = imagePath;
                }
                else if (id == ItemId.IDC_Stamp2List.ToString())
                {
                    this.m_Stamp2Path = imagePath;
                }
            }
            else
            {
                if (id == ItemId.IDC_Stamp1List.ToString())
                {
                    imagePath = this.m_Stamp1Path;
                }
                else if (id == ItemId.IDC_Stamp2List.ToString())
                {
                    imagePath = this.m_Stamp2Path;
                }
            }

            // 创建图片对象指定印章大小
            Image imageStamp = new Image(this.Engine, imagePath);
            if (imageStamp == null)
            {
                return;
            }

            // A stored width of -1, or a forced default size, sets the spin from the image. With a
            // spin range of 10 to 500, an image 120 wide gives 120, one 800 wide gives 500 and one
            // 4 wide gives 10. Otherwise the stored width is left as it is.
            if (this.Set.GetInt(scaleWidthID) == -1 || isUseDefaultSize)
            {
                if (spinWidth.Min <= imageStamp.Width && imageStamp.Width <= spinWidth.Max)
                {
                    spinWidth.Cur = imageStamp.Width;
                }
                else
                {
                    if (imageStamp.Width < spinWidth.Min)
                    {
                        spinWidth.Cur = spinWidth.Min;
                    }

                    if (imageStamp.Width > spinWidth.Max)
                    {
                        spinWidth.Cur = spinWidth.Max;
                    }
                }
            }

            // The height follows the same rule on its own, so one side can come from the image
            // while the other keeps its stored value.
            if (this.Set.GetInt(scaleHeightID) == -1 || isUseDefaultSize)
            {
                if (spinHeight.Min <= imageStamp.Height && imageStamp.Height <= spinHeight.Max)
                {
                    spinHeight.Cur = imageStamp.Height;
                }
                else
                {
                    if (imageStamp.Height < spinHeight.Min)
                    {
                        spinHeight.Cur = spinHeight.Min;
                    }

                    if (imageStamp.Height > spinHeight.Max)
                    {
                        spinHeight.Cur = spinHeight.Max;
                    }
                }
            }
            
            // The preview gets the same imagePath used for sizing. After a cancel, that is the
            // cached path of the previous stamp.
            if (previewImage != null)
            {
                // 设置图片预览控件的图片路径.
                previewImage.ImageFilePath = imagePath;  
            }
        }

        /// <summary>
        /// 获取印章图片路径名称.
        /// </summary>
        /// <param name="pathID">需要获取的印章路径id.</param>
        /// <param name="typeID">印章显示类型ID.(10为自定义印章) </param>
        /// <returns>路径.</returns>
        private string GetStampImagePath(int pathID, int typeID)
        {
            // The stored path string is the fallback. Indexes 0 to 9 are replaced by the path Site
            // returns, while index 10, a negative index or a null Site keep the stored string: the
            // chosen file for 10, or empty after StampList_Commanding handled a non-user choice.
            int selectIndex = this.Set.GetInt(typeID);
            string stampImagePath = this.Set.GetString(pathID);
            if (this.Site != null && selectIndex >= 0 && selectIndex <= 9)
            {
                stampImagePath = this.Site.GetStampPath(selectIndex);
            }

            return stampImagePath;
        }

        /// <summary>
        /// 是否是用户自定义印章.
        /// </summary>
        /// <param name="id">选择印章类型id.</param>
        /// <returns>是否为用户定义印章.True:是; False:不是.</returns>
        private bool IsStampUserType(int id)
        {
            // True only when the combo index stored under id equals StampUserType, which is 10.
            int index = this.Set.GetInt(id);
            if (index != StampUserType)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 获取自定义印章路径.
        /// </summary>
        /// <returns>路径字符串.</returns>
        private string GetUserStampPath()
        {
            HslFileDialogManager.HslFileDialogInfo fileInfo = null;
            
            // Opens the image-stamp file dialog, passing this window's handle from GetHandle. A
            // canceled dialog or a missing result returns null, and StampList_Commanding treats
            // null or an empty name as a cancel.
            if (HslFileDialogManager.Instance.OnPopupDialog(HslFileDialogManager.Type.ImageStamp,
                "", out fileInfo, true, false, GetHandle()))
            {
                if (fileInfo != null)
                {
                    return fileInfo.FileName;
                }
                
            }

            return null;
        }
        
        /// <summary>
        /// 绘印章图片.
        /// </summary>
        /// <param name="id">印章类型ID.</param>
        private void DrawPreviewStamp(string id)
        {
            HslPreviewStampImage previewImage = null;

            // Only the two stamp combo ids have a preview, and any other id does nothing.
            if (id == ItemId.IDC_Stamp1List.ToString())
            {
                previewImage = this.Find("IDC_PreviewStamp1", true) as HslPreviewStampImage;
            }
            else if (id == ItemId.IDC_Stamp2List.ToString())
            {
                previewImage = this.Find("IDC_PreviewStamp2", true) as HslPreviewStampImage;
            }

            if (previewImage != null)
            {
                // InvalidateVisual only asks the preview to render again, using the image path
                // that SetStampCtrl assigned.
                previewImage.InvalidateVisual();
            }
        }
    }
}
