/*
 * Dialog base that can shrink to a single range-entry row so the user can pick cells on the sheet.
 * Init appends a hidden horizontal Linear to the main panel and disables every frame window.
 * OnPick toggles pick mode. On entry it moves the chosen PickRangePanel's row into that Linear,
 * hides the other children and the button and help areas, shrinks the dialog and enables the
 * frames. On exit it moves the row back and restores the saved state. Closing the dialog or
 * pressing Enter while picking leaves pick mode instead of closing.
 */
using Hcl.Widgets;
using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Manager;
using Hnc.Controls.Panels;
using Hnc.Controls.Views;
using static Hnc.Controls.Views.FrameWindow;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace Hcl.Dialog
{
    public class HclRangePickableDlg : HclParameterSetDlg
    {
        /// <summary>
        /// tempLinear holds the moved row during pick mode. tempPanel is the panel the row came
        /// from and gets it back on exit.
        /// </summary>
        private Linear tempLinear;
        private PickRangePanel tempPanel;
        /// <summary>
        /// Set to true only when the dialog really closes, that is, when closing outside pick mode.
        /// </summary>
        public bool m_bClosing;
        /// <summary>
        /// Heights saved on entering pick mode and restored on leaving it.
        /// </summary>
        private double oldDlgHeight;
        private double oldDlgMinHeight;
        /// <summary>
        /// Visibility of each main-panel child by index, captured on entering pick mode.
        /// </summary>
        private List<Visibility> childVisibilties;

        public HclRangePickableDlg(Engine engine, string uxXmlPath)
            : base(engine, uxXmlPath)
        {
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            Panel mainPanel = MainPanel;
            this.tempLinear = new Linear(this.Engine);
            this.tempLinear.Vert = false;
            this.tempLinear.Width = -2.0;
            // Gone, so it takes no room until pick mode shows it.
            this.tempLinear.Visibility = Visibility.Gone;
            mainPanel.Add((Widget)this.tempLinear);
            // Frames stay disabled while the dialog is open. They are enabled only during pick
            // mode and again when the dialog closes.
            this.SetNativeEnabled(false);
            // Both hooks let Close and Enter divert to OnPick while in pick mode.
            this.Closing += new CancelEventHandler(this.OnClosing);
            this.GetNativeImpl().PreviewKeyDown += new KeyEventHandler(this.HclRangePickableDlg_PreviewKeyDown);
        }

        protected override void OnClosed()
        {
            HclDlgApp.FrameManager.Update(-1, UpdatePriority.DONTCARE);
        }

        private void OnClosing(object sender, CancelEventArgs e)
        {
            // Closing while picking only leaves pick mode. e.Cancel keeps the dialog open, so a
            // second close really closes it.
            if (this.IsPickRangeMode)
            {
                this.tempPanel.m_bButtonEvent = false;
                this.OnPick((object)this.tempPanel);
                e.Cancel = true;
            }
            else
            {
                // Re-enables the frames, which would otherwise stay disabled after the dialog is
                // gone.
                this.m_bClosing = true;
                this.SetNativeEnabled(true);
            }
        }

        private void HclRangePickableDlg_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Acts only on Enter, in pick mode, with a stored panel. Other keys pass through
            // untouched.
            if (e.Key != Key.Return || !this.IsPickRangeMode || this.tempPanel == null)
                return;
            this.tempPanel.m_bButtonEvent = false;
            this.OnPick((object)this.tempPanel);
            e.Handled = true;
        }

        public bool IsPickRangeMode { get; set; }

        public void OnPick(object pickRangePanel)
        {
            // Frames are enabled on entering pick mode so the user can select cells on the sheet,
            // and disabled again on leaving it.
            this.SetNativeEnabled(!this.IsPickRangeMode);
            Panel mainPanel = this.MainPanel;
            // The count is the same in both branches, because tempLinear was added once at init
            // and stays among the children.
            int count = mainPanel.Children.Count;
            if (this.childVisibilties == null)
                this.childVisibilties = new List<Visibility>();
            PickRangePanel panel = pickRangePanel as PickRangePanel;
            if (!this.IsPickRangeMode)
            {
                this.IsPickRangeMode = true;
                this.tempPanel = (PickRangePanel)null;
                ((MenuItemBase)panel.GetPickRangeButton()).Image = this.Engine.ImageManager.GetImage("dlg_table_range_pick.png", ImageCategory.PNG);
                // Moves the panel's first widget, the entry row, rather than copying it. It is put
                // back into the panel when pick mode ends.
                Widget widget = panel.MainLinear.DetachAt(0);
                this.tempPanel = panel;
                if (this.childVisibilties != null)
                    this.childVisibilties.Clear();
                // Records each child's visibility by index. Every child except tempLinear is
                // hidden; tempLinear takes the row and the panel's Id and is shown.
                for (int index = 0; index < count; ++index)
                {
                    Widget child = mainPanel.Children[index];
                    this.childVisibilties.Add(child.Visibility);
                    if (child.Equals((object)this.tempLinear))
                    {
                        this.tempLinear.Clear();
                        this.tempLinear.Id = panel.Id;
                        this.tempLinear.Add(widget);
                        this.tempLinear.Visibility = Visibility.Visible;
                    }
                    else
                        child.Visibility = Visibility.Gone;
                }
                this.DialogButtonPanelVisibility = System.Windows.Visibility.Collapsed;
                this.HelpVisibility = false;
                this.oldDlgHeight = this.Height;
                this.oldDlgMinHeight = this.MinHeight;
                // The new height drops the main panel's height and keeps only the row plus the
                // edit's bottom margin. For example, dialog 400, panel 320, row 30 and margin 4
                // give 400-320+30+4 = 114, and Height is set to match.
                this.MinHeight = this.Height - mainPanel.ActualHeight + widget.ActualHeight + panel.GetPickRangeEdit().Margin.Bottom;
                this.Height = this.MinHeight;
                string str = this.Engine.StringManager.GetString("IDS_T_RangePicker", false);
                HclDlgApp.Framework.Toast(str, false);
            }
            else
            {
                Widget widget = this.tempLinear.DetachAt(0);
                panel.MainLinear.Clear();
                panel.MainLinear.Add(widget);
                ((MenuItemBase)panel.GetPickRangeButton()).Image = this.Engine.ImageManager.GetImage("dlg_table_range.png", ImageCategory.PNG);
                this.Height = this.oldDlgHeight;
                this.MinHeight = this.oldDlgMinHeight;
                this.IsPickRangeMode = false;
                // Saved visibilities are reused only when the child count still matches. Otherwise
                // tempLinear is hidden and every other child is shown.
                bool flag = this.childVisibilties != null && count == this.childVisibilties.Count;
                for (int index = 0; index < count; ++index)
                {
                    Widget child = mainPanel.Children[index];
                    if (flag)
                        child.Visibility = this.childVisibilties[index];
                    else if (child.Equals((object)this.tempLinear))
                        child.Visibility = Visibility.Gone;
                    else
                        child.Visibility = Visibility.Visible;
                }
                // Cleared so the next entry into pick mode starts with an empty record.
                if (this.childVisibilties != null)
                    this.childVisibilties.Clear();
                this.DialogButtonPanelVisibility = System.Windows.Visibility.Visible;
                this.HelpVisibility = true;
            }
        }

        [DllImport("user32.dll", EntryPoint = "GetWindowLong")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        /// <summary>
        /// Walks every frame window from the frame manager and sets or clears WS_DISABLED
        /// (0x08000000) in its GWL_STYLE (-16) style, keeping the other style bits. Frames with a
        /// zero handle are skipped, and a null dictionary does nothing.
        /// </summary>
        public void SetNativeEnabled(bool enabled)
        {
            IntPtr handle = IntPtr.Zero;
            System.Collections.Generic.Dictionary<string, Hnc.Controls.Views.FrameWindow> frames = HclDlgApp.FrameManager.GetFrames();
            if (frames != null)
            {
                foreach (Hnc.Controls.Views.FrameWindow fw in frames.Values)
                {
                    handle = fw.GetWindowHandle();
                    if (handle != IntPtr.Zero)
                    {
                        // & binds tighter than |, so this is (style & ~WS_DISABLED) | flag. With
                        // enabled false the bit ends up set; with true it ends up cleared.
                        SetWindowLong(handle, -16, GetWindowLong(handle, -16) & ~0x8000000 | (enabled ? 0 : 0x8000000));
                    }
                }
            }
        }
    }
}
