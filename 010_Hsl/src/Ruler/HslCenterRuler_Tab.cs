/*
 * Tracks the user tab type shown on the ruler. Starting an edit loads it from the proxy, and each
 * left click steps it to the next user type and writes it back.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Hsl.Ruler
{
    // 增加标尺上制表位和缩进的处理
    partial class HslCenterRuler
    {
        /// <summary>
        /// The click handler adds one to the value, so this order matters: UserLeft through
        /// UserPoint are consecutive.
        /// </summary>
        public enum TabType
        {
            No,
            Standard,
            UserLeft,
            UserCenter,
            UserRight,
            UserPoint
        }

        public void UpdateTabEditSpace(int left, int top, int right, int bottom)
        {
        }

        public void SetIndentSpaceStep(int nUsedDepth)
        {
        }

        public void UpdateUserTabStop(int nTabCount)
        {
        }

        // 开始编辑
        public void StartTabSpaceEdit(int style, int left, int top, int right, int bottom, int nTabCount, int nIndentCount, float nNormalTabSize)
        {
            // 设置初始值
            rulerCtrl.ViewModel.UserTabType = rulerProxy.GetCurrentTabType();
            // Only the four user tab types make the ruler visible; No and Standard leave its
            // visibility unchanged.
            if (rulerCtrl.ViewModel.UserTabType == (int)TabType.UserLeft
                || rulerCtrl.ViewModel.UserTabType == (int)TabType.UserCenter
                || rulerCtrl.ViewModel.UserTabType == (int)TabType.UserRight
                || rulerCtrl.ViewModel.UserTabType == (int)TabType.UserPoint)
            {
                rulerCtrl.Visibility = Visibility.Visible;
            }
        }

        // 结束编辑
        public void EndTabSpaceEdit()
        {
            rulerCtrl.Visibility = Visibility.Hidden;
        }

        public void UpdateRulerCursor(int pos, bool isShow)
        {
        }

        public bool CancelEditing()
        {
            return false;
        }

        public void UpdateRevertState(bool isRevert)
        {
        }

        // 切换制表位
        private void rulerCtrl_MouseLeftButtonDownEventHandler(object sender, MouseButtonEventArgs e)
        {
            // Cycles UserLeft, UserCenter, UserRight, UserPoint and then back to UserLeft. A
            // starting value of No steps to Standard, and Standard steps to UserLeft.
            TabType tabType = (TabType)this.rulerCtrl.ViewModel.UserTabType;
            if (tabType == TabType.UserPoint)
            {
                tabType = TabType.UserLeft;
            }
            else
            {
                tabType = tabType + 1;
            }
            this.rulerCtrl.ViewModel.UserTabType = (int)tabType;

            // The new type is sent to the proxy as well as stored in the view model.
            rulerProxy.SetCurrentTabType(rulerCtrl.ViewModel.UserTabType);
        }
    }
}
