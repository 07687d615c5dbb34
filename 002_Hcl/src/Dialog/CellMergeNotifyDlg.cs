/*
 * Shows a confirmation dialog, laid out from an XML resource, that asks how far a cell merge
 * should be undone and hands the answer back through the shared parameter set. On init it reads
 * item 16385 of the set as a flag. The flag picks which message label is shown and whether the
 * all-tables button can be used, and then the three buttons are wired. Each button handler
 * overwrites that same item with 5 and a ReturnID value before closing, so the caller must read it
 * only after the dialog returns.
 */
using System;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using Hnc.Controls.AttrType;
using System.Windows.Interop;
using System.Windows.Media.Imaging;

namespace Hcl.Dialog
{
    /// <summary>
    /// 确认表格解除合并对话框
    /// </summary>
    internal class CellMergeNotifyDlg : HclParameterSetDlg
    {
        /// <summary>
        /// These values are what gets stored into item 16385 when the dialog closes, and callers
        /// compare against these numbers, so changing a value changes what the caller sees.
        /// </summary>
        public enum ReturnID
        {
            /// <summary>
            /// 取消
            /// </summary>
            IDCANCEL = 2,
            /// <summary>
            /// 仅解除当前表格的合并
            /// </summary>
            IDOK = 6,
            /// <summary>
            /// 解除同合并表格组
            /// </summary>
            IDNO = 7,
        };

        #region control
        private Button basicMergeBtn;
        private Button allMergeBtn;
        private Button cancelBtn;

        private Label stringLabel;
        private Label noStringLabel;
        private Label iconLabel;
        #endregion

        public CellMergeNotifyDlg(Engine engine)
            : base(engine, "hcell_cell_merge_notify_dlg.xml")
        {
        }

        /// <summary>
        /// Chains to the layout-loading constructor first, so the marker is set on an already
        /// constructed dialog.
        /// </summary>
        public CellMergeNotifyDlg(Engine engine, HclAppModule.HclMarker marker)
            : this(engine)
        {
            Marker = marker;
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            // Icon 
            BitmapSource bitmap = System.Windows.Interop.Imaging.CreateBitmapSourceFromHIcon(
            System.Drawing.SystemIcons.Exclamation.Handle, //Icon
            System.Windows.Int32Rect.Empty,
            System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
            // The icon is optional in the layout: if no Label with this id exists, the bitmap is
            // built but never shown.
            iconLabel = this.Find( "IDC_Icon", true ) as Label;
            if( iconLabel != null )
                iconLabel.Image = new Image( this.Engine, bitmap );
             
            //判断是否 解除多表格(为字符串)组合
            bool isMultiVal = ( this.Set.GetInt( 16385 ) != 0 );
            stringLabel = this.Find("IDC_IfStringLabel", true) as Label;
            noStringLabel = this.Find("IDC_IfNoStringLabel", true) as Label;

            // Both labels must exist, and if either is missing neither is touched. Only the
            // matching label is made visible here, so the other keeps whatever visibility the
            // layout gives it.
            if (stringLabel != null && noStringLabel != null)
            {
                if (isMultiVal)
                {
                    stringLabel.Visibility = Visibility.Visible;
                }
                else
                {
                    noStringLabel.Visibility = Visibility.Visible;
                }
            }

            basicMergeBtn = this.Find("IDC_Basic", true) as Button;
            if (basicMergeBtn != null)
            {
                basicMergeBtn.Commanding += new EventHandler(this.BasicMerge_Commanding);
            }

            allMergeBtn = this.Find("IDC_All", true) as Button;
            if (allMergeBtn != null)
            {
                allMergeBtn.Commanding += new EventHandler(this.AllMerge_Commanding);

                // When the flag is 0 the button stays wired but is disabled, so
                // AllMerge_Commanding cannot be reached through it.
                if (!isMultiVal)
                {
                    // 非 组合 时 解除所有 由 多表格 组成 不能用
                    allMergeBtn.IsEnabled = false;
                }
            }

            cancelBtn = this.Find("IDC_Cancel", true) as Button;
            if (cancelBtn != null)
            {
                cancelBtn.Commanding += new EventHandler(this.Cancel_Commanding);
            }
        }

        #region etc

        /// <summary>
        /// 解除当前表格合并
        /// </summary>
        void BasicMerge_Commanding(object sender, EventArgs e)
        {
            Set.SetInt(16385,
            5, (int)ReturnID.IDOK);
            OnOK();
        }

        /// <summary>
        /// 解除由多个表格组成的全部合并
        /// </summary>
        void AllMerge_Commanding(object sender, EventArgs e)
        {
            Set.SetInt(16385,
            5, (int)ReturnID.IDNO);
            OnOK();
        }

        /// <summary>
        /// 取消解除合并
        /// </summary>
        void Cancel_Commanding(object sender, EventArgs e)
        {
            // Cancel also writes its ReturnID before closing, so leaving through any of the three
            // buttons replaces the entry flag in item 16385.
            Set.SetInt(16385,
            5, (int)ReturnID.IDCANCEL);
            OnCancel();
        }

        # endregion
    }
}
