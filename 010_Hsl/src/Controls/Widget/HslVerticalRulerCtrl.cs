using System;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Hsl.Controls.Widget
{
    /// <summary> Vertical ruler control: indents and tab stops are moved on it (ViewModel). </summary>
    public class HslVerticalRulerCtrl : System.Windows.Controls.UserControl, IDisposable
    {
        public bool CancelEditing() { return default(bool); }
        public event HslVerticalRulerCtrl.ChangeIndentHandler CancelMoveIndent;
        public event HslVerticalRulerCtrl.ChangeStandartTabHandler CancelMoveStandardTab;
        public event HslVerticalRulerCtrl.ChangeUserTabHandler CancelMoveUserTab;
        public event HslVerticalRulerCtrl.ChangeIndentHandler ChangeIndent;
        public event HslVerticalRulerCtrl.ChangeStandartTabHandler ChangeStandardTab;
        public event HslVerticalRulerCtrl.ChangeUserTabHandler ClickUserTab;
        public event HslVerticalRulerCtrl.ChangeUserTabHandler ClickUserTabImage;
        public void HideUserTab(int selectedUserTabsImage, bool arg1) { }
        public event HslVerticalRulerCtrl.ChangeUserTabHandler InsertUserTab;
        public event HslVerticalRulerCtrl.ChangeIndentHandler MouseMoveIndent;
        public event HslVerticalRulerCtrl.ChangeStandartTabHandler MoveStandardTab;
        public event HslVerticalRulerCtrl.ChangeUserTabHandler MoveUserTab;
        public event HslVerticalRulerCtrl.ChangeIndentHandler StartMoveIndent;
        public event HslVerticalRulerCtrl.ChangeStandartTabHandler StartStandardTab;
        public void UpdateInner() { }
        public void UpdateModifyUserTab(int selectedUserTabsImage) { }
        public void UpdateStandardMoveTab() { }
        public void UpdateStandardTab() { }
        public void UpdateUserTab() { }
        public Hsl.Controls.ViewModel.HslRulerCtrlViewModel ViewModel { get; } = new Hsl.Controls.ViewModel.HslRulerCtrlViewModel();
        public delegate void ChangeIndentHandler(object sender, HslChangeIndentEventArgs e);
        public delegate void ChangeStandartTabHandler(object sender, HslChangeStandardTabEventArgs e);
        public delegate void ChangeUserTabHandler(object sender, HslChangeUserTabEventArgs e);
        public void Dispose()
        {
            Content = null;
        }
    }
}
