using System;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Hsl.Controls.Widget
{
    /// <summary> Horizontal ruler control: indents and tab stops are moved on it (ViewModel). </summary>
    public class HslHorizontalRulerCtrl : System.Windows.Controls.UserControl, IDisposable
    {
        public bool CancelEditing() { return default(bool); }
        public event HslHorizontalRulerCtrl.ChangeIndentHandler CancelMoveIndent;
        public event HslHorizontalRulerCtrl.ChangeStandartTabHandler CancelMoveStandardTab;
        public event HslHorizontalRulerCtrl.ChangeUserTabHandler CancelMoveUserTab;
        public event HslHorizontalRulerCtrl.ChangeIndentHandler ChangeIndent;
        public event HslHorizontalRulerCtrl.ChangeStandartTabHandler ChangeStandardTab;
        public event HslHorizontalRulerCtrl.ChangeUserTabHandler ClickUserTab;
        public event HslHorizontalRulerCtrl.ChangeUserTabHandler ClickUserTabImage;
        public void HideUserTab(int selectedUserTabsImage, bool arg1) { }
        public event HslHorizontalRulerCtrl.ChangeUserTabHandler InsertUserTab;
        public event HslHorizontalRulerCtrl.ChangeIndentHandler MouseMoveIndent;
        public event HslHorizontalRulerCtrl.ChangeStandartTabHandler MoveStandardTab;
        public event HslHorizontalRulerCtrl.ChangeUserTabHandler MoveUserTab;
        public event HslHorizontalRulerCtrl.ChangeIndentHandler StartMoveIndent;
        public event HslHorizontalRulerCtrl.ChangeStandartTabHandler StartStandardTab;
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
