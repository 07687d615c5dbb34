/*
 * Runs the dialog that collects the options for exporting the current presentation as a movie, all
 * held in the shared parameter set `Set`. On open, `InitCtrl` fills the record radios, the
 * duration spin and a list of frame sizes that fit the monitor, and `m_movieSizes` keeps that list
 * in the same order as the combo. `SetupBinder` and `InitCommanding` then link the controls to the
 * set. OK asks for an output path, checks rights and stores the record choice before closing,
 * while the record-show button closes straight away with a flag set.
 */
using System;
using System.Collections.Generic;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;

namespace Hsl.Dlg
{
    internal sealed class CreateMovieDlg : ParameterSetDlg
    {
        public enum ItemId
        {
            None = -1,
            IDC_UseRecord = 0,
            IDC_UnuseRecord = 1,
            IDC_DefaultDuration = 2,
            IDC_QualitySettings = 3,
            IDC_SplitMovie = 4,
            IDC_Ok = 5,
            IDC_RecordShow = 6,
            IDC_IsRecordData = 7,
            IDC_IsRecordShow = 8,
            IDC_SizeWidth = 9,
            IDC_SizeHeight = 10,
            IDC_FilePath = 11,
        }

        public enum SetId
        {
            Main = 0,
        }

        /// <summary>
        /// Each entry matches the combo item at the same index, so `QualityCombo_Commanding` can
        /// look up a size by `SelectedIndex`.
        /// </summary>
        List<System.Windows.Size> m_movieSizes = new List<System.Windows.Size>();

        public CreateMovieDlg(Engine engine)
            : base(engine, "hshow_create_movie_dlg.xml")
        {
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            InitCtrl();            

            SetupBinder();

            InitCommanding();
        }

        protected override void OnOK()
        {
            HslFrame active = HslApp.Instance.Current;
            if (active == null)
                return;

            bool hasSelectedPath = false;

            string docpath = active.GetDocumentPath();
            string title;
            if (docpath != null && docpath != "")
                title = System.IO.Path.GetFileNameWithoutExtension(docpath);
            else
                title = active.GetDocumentTitle();

            HslFileDialogManager.HslFileDialogInfo fileInfo = null;
            // In split mode the suggested name gets a "_slide" suffix and the stored path has no
            // extension, so one path can serve as a base for several output files.
            if (Set.GetUInt((uint)ItemId.IDC_SplitMovie) != 0)
            {
                if (HslFileDialogManager.Instance.OnPopupDialog(HslFileDialogManager.Type.SaveSplitAvi, title.Insert(title.Length, "_slide"), out fileInfo))
                {
                    // A cancelled save dialog leaves `hasSelectedPath` false, so the dialog stays
                    // open and nothing is stored.
                    if (fileInfo == null)
                        return;
                    hasSelectedPath = true;
                    Set.SetString((uint)ItemId.IDC_FilePath, System.IO.Path.ChangeExtension(fileInfo.FileName, null));
                }
            }
            else
            {
                if (HslFileDialogManager.Instance.OnPopupDialog(HslFileDialogManager.Type.SaveFileAvi, title, out fileInfo))
                {
                    if (fileInfo == null)
                        return;
                    hasSelectedPath = true;
                    Set.SetString((uint)ItemId.IDC_FilePath, fileInfo.FileName);
                }
            }
            
          
            if (hasSelectedPath)
            {
                DialogButton ok = Find(ItemId.IDC_Ok.ToString(), true) as DialogButton;
                if (ok == null)
                    return;

                // If the rights check fails, the dialog stays open, even though a path has already
                // been written to the set.
                if (!OnCheckDRMCommand(ok))
                    return;
               
                // The radio state is copied into the set before `base.OnOK` closes the dialog, so
                // the choice is in the set when the dialog returns.
                StoreRecordChoice();
                base.OnOK();
            }
            
            
        }

        protected override void OnSizeChanged()
        {
            base.OnSizeChanged();
        }

        void QualityCombo_Commanding(object sender, EventArgs e)
        {
            Combo theCombo = sender as Combo;
            if (theCombo == null)
                return;

            if (theCombo.SelectedIndex >= 0)
            {
                // The selected size replaces the width and height in the set, which held the
                // document's own size when the combo list was built.
                Set.SetFloat((uint)ItemId.IDC_SizeWidth, 10, (float)m_movieSizes[theCombo.SelectedIndex].Width);
                Set.SetFloat((uint)ItemId.IDC_SizeHeight, 10, (float)m_movieSizes[theCombo.SelectedIndex].Height);
            }
        }

        void RecordShowButton_Commanding(object sender, EventArgs e)
        {
            // Closes the dialog without the file dialog, leaving only the record-show flag and the
            // record choice in the set.
            Set.SetUInt((uint)ItemId.IDC_RecordShow, 6, 1);
            StoreRecordChoice();
            base.OnOK();
        }

        private void StoreRecordChoice()
        {
            Radio useRecordWidget = Find(ItemId.IDC_UseRecord.ToString(), true) as Radio;
            if (useRecordWidget == null)
                return;

            // Writes 1 when the use radio is checked and 0 otherwise, including when `IsChecked`
            // is null.
            Set.SetUInt((uint)ItemId.IDC_UseRecord, 6, useRecordWidget.IsChecked == true ? 1u : 0u);
        }

        private void InitCtrl()
        {
            InitRadioCtrl();
            InitSpinCtrl();
            InitComboCtrl();
        }

        private void InitRadioCtrl()
        {
            Radio useRecordWidget = Find(ItemId.IDC_UseRecord.ToString(), true) as Radio;
            if (useRecordWidget == null)
                return;

            Radio unuseRecordWidget = Find(ItemId.IDC_UnuseRecord.ToString(), true) as Radio;
            if (unuseRecordWidget == null)
                return;

            // Without recorded data, the use radio is disabled later on, so only the unuse option
            // can be picked.
            bool isRecordData = Set.GetUInt((uint)ItemId.IDC_IsRecordData) == 0 ? false : true;
            // The choice is kept in the use flag, the item the actor hands to the engine.
            bool recordNone = Set.GetUInt((uint)ItemId.IDC_UseRecord) == 0 ? true : false;

            /*由于IsRecordData,IsRecordShow为互斥项,X版只能选择
             * 纯播放的录制选项，录制项不能被选中
            */
            bool isRecordShowOnly = false;
            if (Set.ItemExist((uint)ItemId.IDC_IsRecordShow) && Set.GetUInt((uint)ItemId.IDC_IsRecordShow) != 0)
            {
                isRecordShowOnly = true;
                // The record-show request is read once and then cleared in the set, so it does not
                // carry over to a later open.
                Set.SetUInt((uint)ItemId.IDC_IsRecordShow, 6, 0);
            }

            if (isRecordShowOnly == true)
            {
                // A record-show request forces the use radio on, but only when recorded data
                // exists.
                if (isRecordData == true)
                    recordNone = false;
            }

            useRecordWidget.IsChecked = !recordNone;
            unuseRecordWidget.IsChecked = recordNone;
            useRecordWidget.IsEnabled = isRecordData;
        }

        private void InitSpinCtrl()
        {
            Spin duration = Find(ItemId.IDC_DefaultDuration.ToString(), true) as Spin;
            if (duration == null)
                return;

            duration.Value = Set.GetFloat((uint)ItemId.IDC_DefaultDuration);
        }

        private void InitComboCtrl()
        {
            Combo qualitySettings = Find(ItemId.IDC_QualitySettings.ToString(), true) as Combo;
            if (qualitySettings == null)
                return;

            HslFrame active = HslApp.Instance.Current;
            if (active == null)
                return;

            // The candidate sizes are limited by the monitor that the show is set to use, and by
            // the working area when that rectangle is empty.
            System.Windows.Rect monitorRect = (System.Windows.Rect)active.GetUIHelper().GetMonitorSelectInfoRect();
            System.Windows.Size windowSize = monitorRect.Size;
            if (windowSize.IsEmpty)
            {
                System.Drawing.Rectangle workingArea = System.Windows.Forms.SystemInformation.WorkingArea;
                windowSize.Width = workingArea.Width;
                windowSize.Height = System.Windows.Forms.SystemInformation.WorkingArea.Height; /* 避开底部任务栏 */
            }
            int[] suggestWidth = new int[]{
                1920,
                1280,
                1024,
                800,
                640
              
            };

            int sizeCount = suggestWidth.Length;

            // 100 pixels are kept free on each axis, e.g. a 1920x1080 monitor allows at most
            // 1820x980.
            int maxDocWidth = (int)(windowSize.Width - 100);
            int maxDocHeight = (int)(windowSize.Height - 100);
            float width = Set.GetFloat((uint)ItemId.IDC_SizeWidth);
            float height = Set.GetFloat((uint)ItemId.IDC_SizeHeight);
            // The document's aspect ratio sets each candidate height: with a 960x720 document the
            // rate is 0.75, so width 1280 gives (int)(960+0.5)=960.
            float rate = height / width; /* docHeight / docWidth */
            //添加相关列表项.
            for (int i = 0; i < sizeCount; ++i)
            {
                // Trace for 1820x980 and rate 0.75: 1920 is skipped as too wide, and 1280x960,
                // 1024x768, 800x600 and 640x480 are added in that order.
                if (suggestWidth[i] <= maxDocWidth)
                {
                    int suggestHeight = (int)(suggestWidth[i] * rate + 0.5f);
                    if (suggestHeight <= maxDocHeight)
                    {
                        string movieSizeStr = string.Format("{0} x {1}", suggestWidth[i], suggestHeight);
                        qualitySettings.AddItem(new Data(movieSizeStr, null, null));
                        m_movieSizes.Add(new System.Windows.Size(suggestWidth[i], suggestHeight));
                    }
                }                
            }
            if (qualitySettings.ItemsCount > 0)
                qualitySettings.SelectedIndex = 0;
            else
            {
                // When no preset fits, one size is built from the limiting edge: for a 400x300
                // limit and rate 0.75, the else branch gives 400 x (int)(300+0.5)=300, and a tall
                // page uses the height limit instead.
                if (rate > (float)1)
                {
                    int suggestWidth_0 = (int)(maxDocHeight / rate + 0.5f);
                    string movieSizeStr = string.Format("{0} x {1}", suggestWidth_0, maxDocHeight);
                    qualitySettings.AddItem(new Data(movieSizeStr, null, null));
                    m_movieSizes.Add(new System.Windows.Size(suggestWidth_0, maxDocHeight));
                }
                else
                {
                    int suggestHeight_0 = (int)(maxDocWidth * rate + 0.5f);
                    string movieSizeStr = string.Format("{0} x {1}", maxDocWidth, suggestHeight_0);
                    qualitySettings.AddItem(new Data(movieSizeStr, null, null));
                    m_movieSizes.Add(new System.Windows.Size(maxDocWidth, suggestHeight_0));
                }
                qualitySettings.SelectedIndex = 0;
            }

            //默认第一个
            Set.SetFloat((uint)ItemId.IDC_SizeWidth, 10, (float)m_movieSizes[0].Width);
            Set.SetFloat((uint)ItemId.IDC_SizeHeight, 10, (float)m_movieSizes[0].Height);
        }

        private void SetupBinder()
        {
            // The spin value set in `InitSpinCtrl` is bound after the fact, so later edits go back
            // into the set.
            INumberEditable spinCtrl = Find(ItemId.IDC_DefaultDuration.ToString(), true) as INumberEditable;
            if ( spinCtrl != null )
                Binder.BindNumberEdit(spinCtrl, Set, (uint)ItemId.IDC_DefaultDuration, 10);

            ICheckable checkCtrl = Find(ItemId.IDC_SplitMovie.ToString(), true) as ICheckable;
            if ( checkCtrl != null )
                Binder.BindCheck(checkCtrl, Set, (uint)ItemId.IDC_SplitMovie, false);       
        }

        private void InitCommanding()
        {
            Combo qualitySettings = Find(ItemId.IDC_QualitySettings.ToString(), true) as Combo;
            if (qualitySettings != null)
                qualitySettings.Commanding += new EventHandler(QualityCombo_Commanding);

            // This button has its own commit path, separate from `OnOK`.
            Button recordShow = Find(ItemId.IDC_RecordShow.ToString(), true) as Button;
            if (recordShow != null)
                recordShow.Commanding += new EventHandler(RecordShowButton_Commanding);
        }

    }
}
