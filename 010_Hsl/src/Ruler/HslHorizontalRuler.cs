/*
 * Connects a WPF ruler control to the document engine's ruler proxy. Drag events from the control
 * for paragraph indents, user tab stops and the standard tab step are snapped, turned from device
 * positions into interval or logical values, and sent to the proxy. Page, scroll, zoom and
 * object-bound updates from the caller are stored as logical values and turned back into
 * view-model data by UpdateRenderData. Each drag runs as a start or click event, then move events,
 * then a commit or cancel event. The fields guidelinePosition, selectedUserTabsImage,
 * originUserTabPos and moveStandardIndex carry state between those events and are reset when the
 * drag ends.
 */
using System;
using System.Windows;
using System.Windows.Input;

using Hsl.Controls.Widget;
using Hsl.Controls.ViewModel;
using Hsl.Util;
using Hnc.Controls;

namespace Hsl.Ruler
{
    /// <summary>
    /// HSL 可视图每个标签中 水平标尺的操作类
    /// </summary>
    public class HslHorizontalRuler : IHslRuler, IDisposable
    {
        #region 成员变量
        private const int userTabMaxCount = 20;
        //标准定位符最小逻辑宽度
        private const double minStandartTapSize = 182880;

        //HSL 水平标尺VIEW
        private HslHorizontalRulerCtrl rulerCtrl = null;

        //HSL RulerProx
        private HslAppModule.HslRulerProxy rulerProxy = null;

        //标尺类型 水平/垂直
        private int type = 0;

        //当前缩放比例
        private double zoom = 1.0;

        //选中的用户定位符索引
        private int selectedUserTabsImage = -1;

        //页面开始位置 LS值
        private int pageStart;

        //页面结束位置 LS值
        private int pageEnd;

        //对象开始开始位置 LS值
        private int objectLeft;

        //对象结束位置 LS值
        private int objectRight;

        //页面滚动偏移 LS值
        private int viewOffset = 0;

        //0位置 LS值
        private int zeroPosition = 0;

        /// <summary>
        /// Device position of the guideline last drawn through DrawTabSpaceGuideline, with the view
        /// offset already added in most handlers; drag-end handlers draw once more at this stored
        /// value and then set it back to 0.
        /// </summary>
        private double guidelinePosition = 0;

        //鼠标拖动定位符起始位置
        private double originUserTabPos = 0;
        //鼠标拖动定位符移动位置
        private double moveUserTabPos = 0;
        /// <summary>
        /// Read and cleared only in rulerCtrl_InsertUserTab; when true, the committed user tab is
        /// sent to ChangeUserTabSpace with position 0 instead of the dragged or original one.
        /// </summary>
        private bool isUserTabStartPos = false;
        //鼠标拖拽标准定位符起始位置
        private double originStandardTabPos = 0;
        //鼠标拖拽标准定位符索引
        private int moveStandardIndex = 0;
        //标准定位符最小宽度
        private double minStandardTapDeviceSize = 0;
        //正文默认宽度 LS值
        private double normalTabSize = 0;


        //标识此对象是否已释放
        private bool disposed = false;

        #endregion



        #region 构造析构
        /// <summary>
        /// HSL水平标尺的构造函数
        /// </summary>
        /// <param name="viewProxy">RulerProxy构造所需的ViewProxy</param>
        /// <param name="type">标尺类型 0为水平 1为垂直</param>
        public HslHorizontalRuler(HslAppModule.HslViewProxy viewProxy, int type)
        {
            // The control must be created before RegisterEvent runs, because RegisterEvent does
            // nothing when rulerCtrl is null.
            this.type = type;
            rulerCtrl = new HslHorizontalRulerCtrl();
            // The proxy is built from the caller's view proxy with the same type value; it is
            // owned here and disposed in Dispose(bool).
            rulerProxy = new HslAppModule.HslRulerProxy(viewProxy, type);
            //注册鼠标拖拽标尺相应事件
            RegisterEvent();
        }

        /// <summary>
        /// Public disposal always passes disposing = true, so handlers are unhooked and the control
        /// and proxy are released together.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        private void Dispose(bool disposing)
        {
            // The disposed flag makes repeat calls do nothing, so Dispose may be called more than
            // once.
            if (disposed)
            {
                return;
            }
            if (disposing)
            {
                // Handlers are removed before the control is disposed and set to null, since
                // UnregisterEvent needs a live rulerCtrl to detach from. After this, public
                // members that use rulerCtrl without a null check will throw.
                UnregisterEvent();
                rulerCtrl.Dispose();
                rulerCtrl = null;
                if (rulerProxy != null)
                {
                    rulerProxy.Dispose();
                    rulerProxy = null;
                }
            }
            disposed = true;
        }
        #endregion

        #region 事件处理
        /// <summary>
        /// StartMoveIndent事件处理
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">事件参数</param>
        private void rulerCtrl_StartMoveIndent(object sender, HslChangeIndentEventArgs e)
        {
            // Start of an indent-marker drag; with no proxy the event is left untouched.
            if (rulerProxy != null)
            {
                //不是在编辑文本
                if (!rulerProxy.IsFocusTextEditor())
                {
                    // When the text editor has no focus the drag is declined: Handled stays false
                    // and tab editing is not switched on.
                    e.Handled = false;
                    return;
                }
                rulerProxy.SetTabEditing(true);
                // The raw position is used here without snapping, so the first preview matches the
                // mouse exactly.
                double position = e.Position;
                SetIndentMovePosition(e.IndentType, position);
                ///因为传给VC的鼠标位置是相对客户区的
                DrawTabSpaceGuideline(position + rulerCtrl.ViewModel.ViewOffset);
                // The event position is relative to the control's client area, so the view offset
                // is added to get the position used for the guideline; the same value is stored so
                // later events can draw at it again.
                this.guidelinePosition = position + rulerCtrl.ViewModel.ViewOffset;
                e.Handled = true;
            }
        }

        /// <summary>
        /// ChangeIndent事件处理
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">事件参数</param>
        private void rulerCtrl_ChangeIndent(object sender, HslChangeIndentEventArgs e)
        {
            // Commits an indent drag: tab editing is switched off, the preview is updated, the
            // guideline is drawn once more at the stored position, and then the new value is
            // written through SetIndentPosition.
            if (rulerProxy != null)
            {
                rulerProxy.SetTabEditing(false);
                double position = e.Position;
                SetIndentMovePosition(e.IndentType, position);
                ///因为传给VC的鼠标位置是相对客户区的
                DrawTabSpaceGuideline(guidelinePosition);
                // Unlike the move handler, the commit uses e.Position without SnapPosition, so the
                // value written is whatever the control reports at release.
                SetIndentPosition(e.IndentType, position);
            }
            // Reset happens even when the proxy is null, so the next drag starts with no stored
            // guideline.
            guidelinePosition = 0;
        }

        /// <summary>
        /// MouseMoveIndent事件处理
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">事件参数</param>
        private void rulerCtrl_MouseMoveIndent(object sender, HslChangeIndentEventArgs e)
        {
            // Called for each mouse move while an indent marker is dragged; the position is
            // snapped to whole ruler intervals unless Ctrl is held.
            if (rulerProxy != null)
            {
                rulerProxy.SetTabEditing(true);
                double position = SnapPosition(e.Position);
                SetIndentMovePosition(e.IndentType, position);
                // The guideline is redrawn only when the position changed: first at the old stored
                // position, then at the new one plus the view offset, keeping each drawn position
                // paired with a later draw at the same value.
                if (guidelinePosition != position)
                {
                    ///因为传给VC的鼠标位置是相对客户区的              
                    DrawTabSpaceGuideline(guidelinePosition);
                    DrawTabSpaceGuideline(position + rulerCtrl.ViewModel.ViewOffset);
                    this.guidelinePosition = position + rulerCtrl.ViewModel.ViewOffset;
                }
            }
        }

        /// <summary>
        /// CancelMoveIndent事件处理
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">事件参数</param>
        private void rulerCtrl_CancelMoveIndent(object sender, HslChangeIndentEventArgs e)
        {
            // Cancels an indent drag by drawing at the stored guideline position again, without
            // writing any value to the proxy.
            if (rulerProxy != null)
            {
                DrawTabSpaceGuideline(guidelinePosition);
            }
            // UpdateRenderData recomputes the indent marker positions from the proxy's current
            // line start, and UpdateStandardTab refreshes the standard tabs from that data.
            UpdateRenderData();
            rulerCtrl.UpdateStandardTab();
            guidelinePosition = 0;
        }


        /// <summary>
        /// ClickUserTab事件处理
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">事件参数</param>
        private void rulerCtrl_ClickUserTab(object sender, HslChangeUserTabEventArgs e)
        {
            // Click on an empty part of the ruler that adds a new user tab; as with indents,
            // nothing happens unless the text editor has focus.
            if (rulerProxy != null)
            {
                //不是在编辑文本
                if (!rulerProxy.IsFocusTextEditor())
                {
                    e.Handled = false;
                    return;
                }
                rulerProxy.SetTabEditing(true);

            }

            double position = SnapPosition(e.Position);
            // Turns the snapped control position into an offset from the object start in scrolled
            // coordinates. Example: position 150, ObjectStart 100, ViewOffset 30 gives pos 80; in
            // revert state 20 more is taken off, giving 60.
            double pos = position - rulerCtrl.ViewModel.ObjectStart + rulerCtrl.ViewModel.ViewOffset;

            if (rulerCtrl.ViewModel.IsRevertState)
            {
                pos -= 20;
            }

            DrawTabSpaceGuideline(position + rulerCtrl.ViewModel.ViewOffset);
            this.guidelinePosition = position + rulerCtrl.ViewModel.ViewOffset;
            // The interval value is what AddUserTab takes; originUserTabPos keeps the device value
            // so a later insert can fall back to it.
            double intervalPos = HslRulerUtil.DeviceToInterval(pos, zoom);
            originUserTabPos = pos;
            // AddUserTab returns the index of the new tab, which becomes the selected tab for the
            // following MoveUserTab and InsertUserTab events.
            selectedUserTabsImage = rulerProxy.AddUserTab((float)intervalPos);
            // GetUserTabType is called without an index here, and its result selects the inactive
            // image and the ModifyUserTabType shown while dragging.
            SetUserTabInactiveImage((UserTabType)rulerProxy.GetUserTabType());
            // The list is rebuilt from the proxy before UpdateRenderData, so UserTabCount copied
            // there already includes the new tab.
            UpdateUserTabList();
            UpdateRenderData();
            rulerCtrl.UpdateUserTab();
            rulerCtrl.UpdateStandardTab();
            e.Handled = true;
        }

        /// <summary>
        /// InsertUserTab事件处理
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">事件参数</param>
        private void rulerCtrl_InsertUserTab(object sender, HslChangeUserTabEventArgs e)
        {
            // Ends a user-tab drag and writes the final position; tab editing is switched off and
            // the guideline drawn again at its stored position before anything else.
            if (rulerProxy != null)
            {
                rulerProxy.SetTabEditing(false);
            }
            DrawTabSpaceGuideline(guidelinePosition);

            // With no tab selected there is nothing to commit, and the method returns before the
            // reset at its end.
            if (selectedUserTabsImage == -1)
            {
                return;
            }
            // Clearing ModifyUserTabType ends the drag preview of the tab image.
            rulerCtrl.ViewModel.ModifyUserTabType = UserTabType.NoTab;
            double position = SnapPosition(e.Position);
            // Same conversion as in ClickUserTab: snapped position relative to ObjectStart plus
            // the view offset, minus 20 in revert state.
            moveUserTabPos = position - rulerCtrl.ViewModel.ObjectStart + rulerCtrl.ViewModel.ViewOffset;

            if (rulerCtrl.ViewModel.IsRevertState)
            {
                moveUserTabPos -= 20;
            }

            // Both the moved and the original positions are turned into intervals so the proxy
            // call below can choose between them.
            double moveIntervalPos = HslRulerUtil.DeviceToInterval(moveUserTabPos, zoom);
            double originIntervalPos = HslRulerUtil.DeviceToInterval(originUserTabPos, zoom);
            // The logical position is converted from interval to logical units and then passed
            // through DipToPixel before SetUserTabPos receives it.
            double logicalPos = CoordinateUtil.DipToPixel(HslRulerUtil.IntervalToLogical(moveIntervalPos), true);

            if (rulerProxy != null)
            {
                //如果不在editor边界上添加则设置pos 然后在修改tab位置 否则只刷新CS
                if (rulerCtrl.ViewModel.IsAddUserTab)
                {
                    // When IsAddUserTab is true, the tab position is set first and
                    // ChangeUserTabSpace is called afterwards, so the spacing change applies to
                    // the already moved tab.
                    rulerProxy.SetUserTabPos(selectedUserTabsImage, (float)logicalPos);
                    if (this.isUserTabStartPos)
                    {
                        rulerProxy.ChangeUserTabSpace((float)0, selectedUserTabsImage, 2 /* HVGC_CENTER */, rulerCtrl.ViewModel.NormalTabSize);
                        isUserTabStartPos = false;
                    }
                    else if (moveUserTabPos > 0)
                    {
                        // A moved position greater than 0 is used as is; a position at or left of
                        // the object start (0 or less) falls back to the position recorded when
                        // the drag began.
                        rulerProxy.ChangeUserTabSpace((float)moveIntervalPos, selectedUserTabsImage, 2 /* HVGC_CENTER */, rulerCtrl.ViewModel.NormalTabSize);
                    }
                    else
                    {
                        // Fallback to the interval value of originUserTabPos, the position the
                        // drag started from.
                        rulerProxy.ChangeUserTabSpace((float)originIntervalPos, selectedUserTabsImage, 2 /* HVGC_CENTER */, rulerCtrl.ViewModel.NormalTabSize);
                    }
                }
                else
                    rulerProxy.ChangeUserTabSpace(selectedUserTabsImage, 2 /* HVGC_CENTER */, true, rulerCtrl.ViewModel.NormalTabSize);
                // After the proxy call the list is rebuilt from the proxy, so the view shows what
                // the proxy kept rather than the preview values written during the drag.
                UpdateUserTabList();
                rulerCtrl.UpdateUserTab();
                rulerCtrl.UpdateStandardTab();
            }
            // Clearing all drag state, with selectedUserTabsImage back to -1, makes later
            // MoveUserTab events return at once until a new tab is clicked.
            originUserTabPos = 0;
            selectedUserTabsImage = -1;
            moveUserTabPos = 0;
            guidelinePosition = 0;
        }


        /// <summary>
        /// MoveUserTab事件处理
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">事件参数</param>
        private void rulerCtrl_MoveUserTab(object sender, HslChangeUserTabEventArgs e)
        {
            // Live preview of a user-tab drag; only the view model changes here, the proxy is
            // updated on InsertUserTab.
            if (rulerProxy != null)
            {
                rulerProxy.SetTabEditing(true);
            }

            // -1 means no tab was selected by ClickUserTab or ClickUserTabImage.
            if (selectedUserTabsImage == -1)
            {
                return;
            }
            double position = SnapPosition(e.Position);
            moveUserTabPos = position - rulerCtrl.ViewModel.ObjectStart + rulerCtrl.ViewModel.ViewOffset;

            if (rulerCtrl.ViewModel.IsRevertState)
            {
                moveUserTabPos -= 20;
            }

            // HideUserTab is called with true when IsAddUserTab is false and with false otherwise.
            if (!rulerCtrl.ViewModel.IsAddUserTab)
            {
                rulerCtrl.HideUserTab(selectedUserTabsImage, true);
            }
            else
            {
                rulerCtrl.HideUserTab(selectedUserTabsImage, false);
            }
            // The guideline follows the mouse only while IsAddUserTab is true; the old stored
            // position is drawn first, then the new one.
            if (this.guidelinePosition != position && rulerCtrl.ViewModel.IsAddUserTab)
            {
                DrawTabSpaceGuideline(guidelinePosition);
                DrawTabSpaceGuideline(position + rulerCtrl.ViewModel.ViewOffset);
                this.guidelinePosition = position + rulerCtrl.ViewModel.ViewOffset;
            }

            // The index check keeps the preview from writing past the list, which
            // UpdateUserTabList may have rebuilt with fewer entries.
            if (rulerCtrl.ViewModel.UserTabs.Count > selectedUserTabsImage)
            {
                // The entry is read, changed and assigned back, which is needed for the change to
                // reach the list if HslUserTab is a value type; UpdateModifyUserTab then redraws
                // only that tab.
                HslUserTab modifyUserTabs = rulerCtrl.ViewModel.UserTabs[selectedUserTabsImage];
                modifyUserTabs.Position = moveUserTabPos;
                rulerCtrl.ViewModel.UserTabs[selectedUserTabsImage] = modifyUserTabs;
                rulerCtrl.UpdateModifyUserTab(selectedUserTabsImage);
            }
        }



        /// <summary>
        /// ClickUserTabImage事件处理
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">事件参数</param>
        private void rulerCtrl_ClickUserTabImage(object sender, HslChangeUserTabEventArgs e)
        {
            // Click on an existing tab image; this selects that tab for the following move and
            // insert events.
            if (rulerProxy != null)
            {
                rulerProxy.SetTabEditing(true);
            }
            selectedUserTabsImage = e.UserTabIndex;
            // The unsnapped event position is kept as the drag origin, which InsertUserTab uses as
            // the fallback position.
            originUserTabPos = e.Position;
            double position = SnapPosition(e.Position);
            // Here the guideline position is built by adding ObjectStart to the snapped position,
            // not the view offset as in the indent handlers.
            double devicePos = position + rulerCtrl.ViewModel.ObjectStart;

            DrawTabSpaceGuideline(devicePos);
            this.guidelinePosition = devicePos;

            // Shows the inactive image for the clicked tab's type and marks that type as being
            // modified; UpdateRenderData also copies originUserTabPos into UserTabPos.
            SetUserTabInactiveImage(e.UserTabType);
            UpdateRenderData();
        }

        /// <summary>
        /// CancelMoveUserTab事件处理
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">事件参数</param>
        private void rulerCtrl_CancelMoveUserTab(object sender, HslChangeUserTabEventArgs e)
        {
            // Cancels a user-tab drag; tab editing is switched on here rather than off.
            if (rulerProxy != null)
            {
                rulerProxy.SetTabEditing(true);
            }

            DrawTabSpaceGuideline(guidelinePosition);

            // Rebuilding the list from the proxy throws away the preview position written into the
            // list by MoveUserTab.
            UpdateUserTabList();

            if (rulerCtrl != null)
            {
                rulerCtrl.UpdateUserTab();
                rulerCtrl.UpdateStandardTab();
            }

            // Clears the same drag state as InsertUserTab so the next drag starts fresh.
            originUserTabPos = 0;
            selectedUserTabsImage = -1;
            moveUserTabPos = 0;
            guidelinePosition = 0;
        }

        #region 标准定位符
        /// <summary>
        /// StartStandardTab事件处理
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">事件参数</param>
        private void rulerCtrl_StartStandardTab(object sender, HslChangeStandardTabEventArgs e)
        {
            //由最小逻辑宽度 计算该标准定位符的最小相对宽度
            minStandardTapDeviceSize = CoordinateUtil.PixelToDip(HslRenderConverter.LogicalToDevice((int)minStandartTapSize, HslApp.Instance.AppUnit.Dpi, zoom));

            // minStandardTapDeviceSize is worked out first from the minimum logical size at the
            // current zoom, and it limits every following move and commit of this drag.
            if (rulerProxy != null)
            {
                rulerProxy.SetTabEditing(true);
                //文本框边界不能拖动
                if (e.Index < 0)
                {
                    // A negative index marks the text box edge, which cannot be dragged, so no
                    // drag state is stored.
                    return;
                }
                // The index is kept because MoveStandardTab and ChangeStandardTab divide the drag
                // distance by it.
                moveStandardIndex = e.Index;
                double position = SnapPosition(e.Position);
                // positionTo is in scrolled object coordinates; the guideline value is it minus
                // the view offset, i.e. the snapped position plus ObjectStart.
                double positionTo = position + (rulerCtrl.ViewModel.ObjectStart + rulerCtrl.ViewModel.ViewOffset);
                DrawTabSpaceGuideline(positionTo - rulerCtrl.ViewModel.ViewOffset);
                guidelinePosition = positionTo - rulerCtrl.ViewModel.ViewOffset;
                // originStandardTabPos is the reference that later positions are subtracted from.
                originStandardTabPos = positionTo;
                // The preview step width starts at the current normal tab size, so the drag begins
                // with no change.
                rulerCtrl.ViewModel.TabStandardMovePos = rulerCtrl.ViewModel.NormalTabSize;
            }
        }

        /// <summary>
        /// MoveStandardTab事件处理
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">事件参数</param>
        private void rulerCtrl_MoveStandardTab(object sender, HslChangeStandardTabEventArgs e)
        {
            // Live preview of a standard tab drag; only the view model and the guideline change
            // here.
            if (rulerProxy != null)
            {
                rulerProxy.SetTabEditing(true);
                double position = SnapPosition(e.Position);
                // The drag distance is split over the tab's index because every tab before it
                // moves too. Example: dragging the third tab (index 3) by 30 DIP changes each step
                // by 10.
                double diffPosition = (position - originStandardTabPos) / moveStandardIndex;

                // New step = NormalTabSize + per-step change; with NormalTabSize 40 and the 10
                // above, the preview step is 50.
                rulerCtrl.ViewModel.TabStandardMovePos = rulerCtrl.ViewModel.NormalTabSize + diffPosition;
                //标准定位符不小于最小宽度
                if (minStandardTapDeviceSize > rulerCtrl.ViewModel.TabStandardMovePos)
                {
                    // The step never goes below the minimum worked out at drag start; e.g. with a
                    // minimum of 12 a computed step of 5 becomes 12.
                    rulerCtrl.ViewModel.TabStandardMovePos = minStandardTapDeviceSize;
                }

                // Same redraw pairing as the other move handlers: draw at the old stored position,
                // then at the new position plus the view offset.
                if (guidelinePosition != position)
                {
                    DrawTabSpaceGuideline(guidelinePosition);
                    DrawTabSpaceGuideline(position + rulerCtrl.ViewModel.ViewOffset);
                    guidelinePosition = position + rulerCtrl.ViewModel.ViewOffset;
                }
            }
            if (rulerCtrl != null)
            {
                // The control is refreshed even without a proxy, using whatever TabStandardMovePos
                // holds.
                rulerCtrl.UpdateStandardMoveTab();
            }
        }

        /// <summary>
        /// ChangeStandardTab事件处理
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">事件参数</param>
        private void rulerCtrl_ChangeStandardTab(object sender, HslChangeStandardTabEventArgs e)
        {
            // Commits the standard tab step: the same computation as MoveStandardTab, then the
            // clamped device width goes back to logical units and to the proxy.
            if (rulerProxy != null)
            {
                rulerProxy.SetTabEditing(false);
                double position = SnapPosition(e.Position);
                // Here a zero index gives no change instead of dividing by zero.
                double diffPosition = moveStandardIndex != 0 ? (position - originStandardTabPos) / moveStandardIndex : 0;

                rulerCtrl.ViewModel.TabStandardMovePos = rulerCtrl.ViewModel.NormalTabSize + diffPosition;
                //标准定位符不小于最小宽度
                if (minStandardTapDeviceSize > rulerCtrl.ViewModel.TabStandardMovePos)
                {
                    rulerCtrl.ViewModel.TabStandardMovePos = minStandardTapDeviceSize;
                }
                DrawTabSpaceGuideline(guidelinePosition);

                // The device width in DIP is converted to pixels, truncated to int, and then
                // turned into logical units at the current zoom.
                int logicalPosition = HslRenderConverter.DeviceToLogical((int)CoordinateUtil.DipToPixel(rulerCtrl.ViewModel.TabStandardMovePos), HslApp.Instance.AppUnit.Dpi, zoom);
                // Index 0 means no valid drag was started, and nothing is sent to the proxy.
                if (moveStandardIndex != 0)
                {
                    rulerProxy.ChangeIndentSpaceStep(3/* HMSRGC_TABLE*/, (float)logicalPosition);
                }
            }

            // Reset runs whether or not the proxy exists, and UpdateStandardMoveTab then redraws
            // from the final TabStandardMovePos.
            guidelinePosition = 0;
            moveStandardIndex = 0;
            if (rulerCtrl != null)
            {
                rulerCtrl.UpdateStandardMoveTab();
            }
        }

        /// <summary>
        /// CancelMoveStandardTab事件处理
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">事件参数</param>
        private void rulerCtrl_CancelMoveStandardTab(object sender, HslChangeStandardTabEventArgs e)
        {
            // Cancels the standard tab drag without writing to the proxy; UpdateStandardTab
            // redraws the tabs from the existing view-model data.
            if (rulerProxy != null)
            {
                rulerProxy.SetTabEditing(false);
            }
            DrawTabSpaceGuideline(guidelinePosition);
            guidelinePosition = 0;
            moveStandardIndex = 0;
            if (rulerCtrl != null)
            {
                rulerCtrl.UpdateStandardTab();
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// HSL水平标尺的类型 水平或垂直
        /// </summary>
        public int Type
        {
            // 0 for horizontal and 1 for vertical, as passed to the constructor.
            get { return type; }
        }

        /// <summary>
        /// 水平标尺View
        /// </summary>
        public FrameworkElement View
        {
            // The control returned here is null after Dispose.
            get { return rulerCtrl; }
        }

        /// <summary>
        /// 更新标尺属性
        /// </summary>
        /// <param name="zoom">当前文档缩放比例</param>
        /// <param name="start">对象开始位置</param>
        /// <param name="end">对象结束位置</param>
        /// <param name="zeroPoint">0刻度开始位置</param>
        /// <param name="dimen">标尺分辨率</param>
        /// <param name="pageSize">页面尺寸</param>
        /// <param name="valueposi">当前光标位置</param>
        public void UpdateRuler(int zoom, int start, int end, int zeroPoint, int dimen, double pageSize, int valueposi)
        {
            // Unlike most public methods this one checks rulerCtrl, so it does nothing after
            // Dispose.
            if (rulerCtrl == null)
            {
                return;
            }

            // zoom arrives as a percentage and is kept as a factor: 150 becomes 1.5. Every later
            // device/logical conversion uses this value.
            this.zoom = (double)zoom / 100.0;
            // PageSizeX is converted at zoom 1.0, so unlike the other sizes it does not change
            // with the document zoom.
            rulerCtrl.ViewModel.PageSizeX = CoordinateUtil.PixelToDip(HslRenderConverter.LogicalToDevice((int)pageSize, HslApp.Instance.AppUnit.Dpi, 1.0));
            // Page and zero positions are kept in logical units; UpdateRenderData converts them to
            // DIP at the current zoom.
            this.pageStart = start;
            this.pageEnd = end;
            this.zeroPosition = zeroPoint;

            // Render data goes to the view model before UpdateInner redraws. The user tab list is
            // rebuilt at the new zoom before UpdateUserTab draws it.
            UpdateRenderData();
            rulerCtrl.UpdateInner();
            UpdateUserTabList();
            rulerCtrl.UpdateUserTab();
            rulerCtrl.UpdateStandardTab();

        }

        /// <summary>
        /// 更新标尺属性
        /// </summary>
        /// <param name="scrollPos">页面卷滚轴刻度 方案选择卡增加pageStart参数 主要解决滚动方向和定位符换算问题</param>
        public void UpdateRulerPos(int scrollPos, int pageStart)
        {
            // The given page start is converted at the current zoom and compared with the value in
            // the view model.
            double worksheetPageStart = CoordinateUtil.PixelToDip(HslRenderConverter.LogicalToDevice(pageStart, HslApp.Instance.AppUnit.Dpi, this.zoom));
            // The logical page start is replaced only when its converted value differs from the
            // view model's PageStart; the render update below runs either way.
            if (worksheetPageStart != rulerCtrl.ViewModel.PageStart)
            {
                this.pageStart = pageStart;
            }
            // Falls through to the one-parameter overload, which updates the scroll offset and
            // recomputes render data.
            UpdateRulerPos(scrollPos);
        }

        /// <summary>
        /// 更新标尺属性
        /// </summary>
        /// <param name="scrollPos">页面卷滚轴刻度</param>
        public void UpdateRulerPos(int scrollPos)
        {
            // The scroll position is compared in DIP with the current ViewOffset.
            double diviceScrollPos = CoordinateUtil.PixelToDip(scrollPos);
            if (diviceScrollPos != rulerCtrl.ViewModel.ViewOffset)
            {
                // viewOffset keeps the raw scroll value; UpdateRenderData converts it to DIP.
                this.viewOffset = scrollPos;
            }
            // Render data and the inner ruler are refreshed whether or not the offset changed.
            UpdateRenderData();
            rulerCtrl.UpdateInner();

        }


        /// <summary>
        /// 开始编辑段落缩进
        /// </summary>
        /// <param name="left">对象左边界</param>
        /// <param name="top">对象上边界</param>
        /// <param name="right">对象右边界</param>
        /// <param name="bottom">对象下边界</param>
        /// <param name="style">当前段落对齐方式</param>
        public void StartTabSpaceEdit(int style, int left, int top, int right, int bottom, int nTabCount, int nIndentCount, float nNormalTabSize)
        {
            // A ruler style is shown only when both the indent count and the normal tab size are
            // non-zero; otherwise the style is None.
            if (nIndentCount != 0 && nNormalTabSize != 0)
            {
                rulerCtrl.ViewModel.RulerStyle = (RulerStyle)style;
            }
            else
                rulerCtrl.ViewModel.RulerStyle = RulerStyle.None;
            // EditIndentSpace must be set before UpdateRenderData, which shows indent markers only
            // in this state.
            rulerCtrl.ViewModel.EditIndentSpace = true;
            ///因为文本框对话框编辑pIndentSpace时候页面标识会强制显示
            rulerCtrl.ViewModel.IsShowUserTab = true;

            //对于NPP导入.doc中的非标准文件 可能存在正文宽度为0的情况
            if (nNormalTabSize < minStandartTapSize)
            {
                // A normal tab size below the minimum is raised to that minimum, so standard tab
                // steps never work from a zero width.
                nNormalTabSize = (int)minStandartTapSize;
            }
            // Kept in logical units; UpdateRenderData converts it to NormalTabSize in DIP.
            this.normalTabSize = nNormalTabSize;

            // Only the horizontal bounds are kept; top and bottom are not used by this ruler.
            objectLeft = left;
            objectRight = right;
            // Render data is computed before the list is rebuilt, so UserTabCount here still
            // counts the list as it was before this call.
            UpdateRenderData();
            UpdateUserTabList();
            rulerCtrl.UpdateInner();
            rulerCtrl.UpdateUserTab();
            rulerCtrl.UpdateStandardTab();
        }

        /// <summary>
        /// 结束编辑段落缩进
        /// </summary>
        public void EndTabSpaceEdit()
        {
            ///不是对象类型缩进编辑态结束时
            if (rulerCtrl.ViewModel.EditIndentSpace == false)
            {
                // Returns early when no indent edit is active, so a second call changes nothing.
                return;
            }

            // Both flags are cleared before UpdateRenderData, which sets IsShowIndent and
            // IsShowUserTab to false while EditIndentSpace is false.
            rulerCtrl.ViewModel.EditIndentSpace = false;
            rulerCtrl.ViewModel.IsShowUserTab = false;
            ///UpdateRenderData最后使用了editIndentSpace进行缩进游标的显示
            UpdateRenderData();
            rulerCtrl.UpdateInner();
        }

        /// <summary>
        ///更新光标位置
        /// </summary>
        /// <param name="pos">光标位置（LOGIC SPACE）</param>
        /// <param name="isShow">是否可见</param>	
        public void UpdateRulerCursor(int pos, bool isShow)
        {
            // The cursor position is converted from pixels to DIP before the range check.
            double viewPos = CoordinateUtil.PixelToDip(pos);
            // The cursor is hidden during indent editing, and outside the page range from
            // PageStart to PageEnd, even when the caller asks to show it.
            if (rulerCtrl.ViewModel.EditIndentSpace)
            {
                isShow = false;
            }
            else if (viewPos < rulerCtrl.ViewModel.PageStart || viewPos > rulerCtrl.ViewModel.PageEnd)
            {
                isShow = false;
            }

            // The stored cursor position is relative to the scrolled view, e.g. 300 DIP with
            // ViewOffset 50 is drawn at 250.
            rulerCtrl.ViewModel.CursorPos = (viewPos - rulerCtrl.ViewModel.ViewOffset);
            rulerCtrl.ViewModel.IsShowCursor = isShow;
        }

        /// <summary>
        /// 更新段落间隔编辑的对象边界
        /// </summary>
        /// <param name="left">对象左边界</param>
        /// <param name="top">对象上边界</param>
        /// <param name="right">对象右边界</param>
        /// <param name="bottom">对象下边界</param>
        public void UpdateTabEditSpace(int left, int top, int right, int bottom)
        {
            // Only left and right bounds are stored, then render data and the inner ruler are
            // refreshed.
            objectLeft = left;
            objectRight = right;
            UpdateRenderData();
            rulerCtrl.UpdateInner();
        }

        /// <summary>
        /// 调整缩进时会影响到标准定位符的缩进
        /// </summary>
        public void SetIndentSpaceStep(int nUsedDepth)
        {
            // Recomputes render data, including NormalTabSize, then redraws the standard tabs.
            UpdateRenderData();
            if (rulerCtrl != null)
            {
                rulerCtrl.UpdateStandardTab();
            }
        }

        /// <summary>
        /// 更新自定义制表符
        /// </summary>
        /// <param name="nTabCount">制表符的个数</param>
        public void UpdateUserTabStop(int nTabCount)
        {
            // Rebuilds the list from the proxy before the two redraws, which read that list.
            UpdateUserTabList();
            rulerCtrl.UpdateUserTab();
            rulerCtrl.UpdateStandardTab();
        }

        /// <summary>
        /// 更新用户定位符列表
        /// </summary>
        public void UpdateUserTabList()
        {
            // The list is cleared and rebuilt on every call, so it always matches the proxy's tab
            // count and order.
            int Count = rulerProxy.GetTabCount();
            rulerCtrl.ViewModel.UserTabs.Clear();
            for (int i = 0; i < Count; i++)
            {
                UserTabType type = (UserTabType)rulerProxy.GetUserTabType(i);
                // Each position goes from the proxy's logical units to intervals, then to device
                // units at the current zoom; after a zoom change this must run again for the tabs
                // to line up.
                double originPos = HslRulerUtil.LogicalToInterval(rulerProxy.GetUserTabPos(i));
                double pos = HslRulerUtil.IntervalToDevice(originPos, zoom);
                // Tabs are added in the proxy's index order, so list indexes match the indexes
                // passed to SetUserTabPos and ChangeUserTabSpace.
                rulerCtrl.ViewModel.AddUserTab(type, pos);
            }
        }

        /// <summary>
        /// 停止编辑，退出编辑态
        /// </summary>
        /// <returns>返回值false表示不允许退出编辑态</returns>
        public bool CancelEditing()
        {
            // The control's result is passed on; false means leaving the edit state is not
            // allowed.
            return rulerCtrl.CancelEditing();
        }

        /// <summary>
        /// 设置标尺转向状态
        /// </summary>
        /// <param name="isRevert">是否为转向状态</param>
        public void UpdateRevertState(bool isRevert)
        {
            // Only the flag is set; FlowDirection and the 20-unit offsets used in revert state
            // take effect on the next UpdateRenderData or drag event.
            rulerCtrl.ViewModel.IsRevertState = isRevert;
        }

        #region 辅助方法
        /// <summary>
        /// 注册鼠标拖拽标尺相应事件
        /// </summary>
        private void RegisterEvent()
        {
            // Hooks all thirteen control events: four for indents, five for user tabs and four for
            // the standard tab.
            if (rulerCtrl != null)
            {
                rulerCtrl.StartMoveIndent += new HslHorizontalRulerCtrl.ChangeIndentHandler(rulerCtrl_StartMoveIndent);
                rulerCtrl.ChangeIndent += new HslHorizontalRulerCtrl.ChangeIndentHandler(rulerCtrl_ChangeIndent);
                rulerCtrl.MouseMoveIndent += new HslHorizontalRulerCtrl.ChangeIndentHandler(rulerCtrl_MouseMoveIndent);

                rulerCtrl.CancelMoveIndent += new HslHorizontalRulerCtrl.ChangeIndentHandler(rulerCtrl_CancelMoveIndent);
                rulerCtrl.InsertUserTab += new HslHorizontalRulerCtrl.ChangeUserTabHandler(rulerCtrl_InsertUserTab);
                rulerCtrl.ClickUserTab += new HslHorizontalRulerCtrl.ChangeUserTabHandler(rulerCtrl_ClickUserTab);
                rulerCtrl.MoveUserTab += new HslHorizontalRulerCtrl.ChangeUserTabHandler(rulerCtrl_MoveUserTab);
                rulerCtrl.ClickUserTabImage += new HslHorizontalRulerCtrl.ChangeUserTabHandler(rulerCtrl_ClickUserTabImage);
                rulerCtrl.CancelMoveUserTab += new HslHorizontalRulerCtrl.ChangeUserTabHandler(rulerCtrl_CancelMoveUserTab);
                //标准定位符相关操作
                rulerCtrl.StartStandardTab += new HslHorizontalRulerCtrl.ChangeStandartTabHandler(rulerCtrl_StartStandardTab);
                rulerCtrl.ChangeStandardTab += new HslHorizontalRulerCtrl.ChangeStandartTabHandler(rulerCtrl_ChangeStandardTab);
                rulerCtrl.MoveStandardTab += new HslHorizontalRulerCtrl.ChangeStandartTabHandler(rulerCtrl_MoveStandardTab);
                rulerCtrl.CancelMoveStandardTab += new HslHorizontalRulerCtrl.ChangeStandartTabHandler(rulerCtrl_CancelMoveStandardTab);
            }
        }


        /// <summary>
        /// 反注册鼠标拖拽标尺相应事件
        /// </summary>
        private void UnregisterEvent()
        {
            // Removing a newly created delegate detaches the earlier one, because delegates for
            // the same target and method compare equal.
            if (rulerCtrl != null)
            {
                rulerCtrl.StartMoveIndent -= new HslHorizontalRulerCtrl.ChangeIndentHandler(rulerCtrl_StartMoveIndent);
                rulerCtrl.ChangeIndent -= new HslHorizontalRulerCtrl.ChangeIndentHandler(rulerCtrl_ChangeIndent);
                rulerCtrl.MouseMoveIndent -= new HslHorizontalRulerCtrl.ChangeIndentHandler(rulerCtrl_MouseMoveIndent);

                rulerCtrl.CancelMoveIndent -= new HslHorizontalRulerCtrl.ChangeIndentHandler(rulerCtrl_CancelMoveIndent);
                rulerCtrl.InsertUserTab -= new HslHorizontalRulerCtrl.ChangeUserTabHandler(rulerCtrl_InsertUserTab);
                rulerCtrl.ClickUserTab -= new HslHorizontalRulerCtrl.ChangeUserTabHandler(rulerCtrl_ClickUserTab);
                rulerCtrl.MoveUserTab -= new HslHorizontalRulerCtrl.ChangeUserTabHandler(rulerCtrl_MoveUserTab);
                rulerCtrl.ClickUserTabImage -= new HslHorizontalRulerCtrl.ChangeUserTabHandler(rulerCtrl_ClickUserTabImage);
                rulerCtrl.CancelMoveUserTab -= new HslHorizontalRulerCtrl.ChangeUserTabHandler(rulerCtrl_CancelMoveUserTab);

                //标准定位符相关操作
                rulerCtrl.StartStandardTab -= new HslHorizontalRulerCtrl.ChangeStandartTabHandler(rulerCtrl_StartStandardTab);
                rulerCtrl.ChangeStandardTab -= new HslHorizontalRulerCtrl.ChangeStandartTabHandler(rulerCtrl_ChangeStandardTab);
                rulerCtrl.MoveStandardTab -= new HslHorizontalRulerCtrl.ChangeStandartTabHandler(rulerCtrl_MoveStandardTab);
                rulerCtrl.CancelMoveStandardTab -= new HslHorizontalRulerCtrl.ChangeStandartTabHandler(rulerCtrl_CancelMoveStandardTab);

            }
        }

        /// <summary>
        /// 更新水平标尺绘制数据
        /// </summary>
        private void UpdateRenderData()
        {
            // UserTabCount copies the list count at the time of the call, so callers that rebuild
            // the list first see the new count.
            rulerCtrl.ViewModel.UserTabCount = rulerCtrl.ViewModel.UserTabs.Count;
            rulerCtrl.ViewModel.RulerThickness = CoordinateUtil.PixelToDip(1, true);
            // Every logical value is converted with the app DPI and current zoom and then
            // truncated to whole DIP.
            int deviceObjectLeft = (int)CoordinateUtil.PixelToDip(HslRenderConverter.LogicalToDevice(objectLeft, HslApp.Instance.AppUnit.Dpi, zoom), true);
            int deviceObjectRight = (int)CoordinateUtil.PixelToDip(HslRenderConverter.LogicalToDevice(objectRight, HslApp.Instance.AppUnit.Dpi, zoom), true);
            int devicePageStart = (int)CoordinateUtil.PixelToDip(HslRenderConverter.LogicalToDevice(pageStart, HslApp.Instance.AppUnit.Dpi, zoom), true);
            int devicePageEnd = (int)CoordinateUtil.PixelToDip(HslRenderConverter.LogicalToDevice(pageEnd, HslApp.Instance.AppUnit.Dpi, zoom), true);
            int deviceZeroPosition = (int)CoordinateUtil.PixelToDip(HslRenderConverter.LogicalToDevice(zeroPosition, HslApp.Instance.AppUnit.Dpi, zoom), true);
            // The scroll offset is a raw pixel value and is converted to DIP with no zoom.
            int deviceViewOffset = (int)CoordinateUtil.PixelToDip(viewOffset);
            int deviceNormalTabSize = (int)CoordinateUtil.PixelToDip(HslRenderConverter.LogicalToDevice((int)normalTabSize, HslApp.Instance.AppUnit.Dpi, zoom), true);

            // ViewOffset is set first because the handlers add it to control positions to get
            // scrolled coordinates.
            rulerCtrl.ViewModel.ViewOffset = deviceViewOffset;
            // With a positive offset the zero mark is measured from the page start; otherwise the
            // offset is also subtracted. Example: zero 100, page start 40, offset -10 gives 100 -
            // 40 + 10 = 70.
            if (deviceViewOffset > 0)
            {
                rulerCtrl.ViewModel.ZeroPosition = deviceZeroPosition - devicePageStart;
            }
            else
            {
                rulerCtrl.ViewModel.ZeroPosition = deviceZeroPosition - devicePageStart - deviceViewOffset;
            }
            rulerCtrl.ViewModel.PageStart = devicePageStart;
            rulerCtrl.ViewModel.PageEnd = devicePageEnd;
            // Page and object sizes are differences of values that were each truncated already.
            rulerCtrl.ViewModel.PageSize = devicePageEnd - devicePageStart;
            rulerCtrl.ViewModel.ObjectSize = deviceObjectRight - deviceObjectLeft;
            // Object bounds are stored as page start plus the object's left and right values.
            rulerCtrl.ViewModel.ObjectStart = devicePageStart + deviceObjectLeft;
            rulerCtrl.ViewModel.ObjectEnd = devicePageStart + deviceObjectRight;
            /// 转向状态下 显示在右边
            if (rulerCtrl.ViewModel.IsRevertState)
            {
                // In revert state the ruler counts from the object's right edge, and the control
                // flows right to left.
                rulerCtrl.ViewModel.IsVerticalTextBox = true;
                rulerCtrl.ViewModel.ObjectZeroPosition = deviceObjectRight;
                rulerCtrl.FlowDirection = FlowDirection.RightToLeft;
            }
            else
            {
                rulerCtrl.ViewModel.IsVerticalTextBox = false;
                rulerCtrl.ViewModel.ObjectZeroPosition = deviceObjectLeft;
                rulerCtrl.FlowDirection = FlowDirection.LeftToRight;
            }
            // NormalTabSize is the DIP form of the stored logical normal tab size; the standard
            // tab handlers start their drags from it.
            rulerCtrl.ViewModel.NormalTabSize = deviceNormalTabSize;

            // Indent markers and user tabs are shown only when indent editing is on, the proxy
            // reports editable, and a line start is available; any other case hides both,
            // replacing a value set by the caller.
            bool visible = false;
            if (rulerCtrl.ViewModel.EditIndentSpace && rulerProxy.IsEditable())
            {
                // FirstLine gives the first-line indent and OtherLine the indent of the other
                // lines, both in intervals.
                HslAppModule.HslRulerLineStartPos startPos = rulerProxy.GetLineStartPos();
                if (startPos != null)
                {
                    visible = true;
                    int logicalEntryIndent = HslRulerUtil.IntervalToLogical(startPos.FirstLine);
                    int logicalLeftIndent = HslRulerUtil.IntervalToLogical(startPos.OtherLine);
                    // Indent positions are measured from the object start minus the scroll offset.
                    double spaceZero = rulerCtrl.ViewModel.ObjectStart - deviceViewOffset;
                    double writingArrangeOffset = 0;
                    if (rulerCtrl.ViewModel.IsRevertState)
                    {
                        // In revert state 20 is added to both indent markers, the same amount the
                        // handlers subtract.
                        writingArrangeOffset = 20;
                    }
                    // Logical indents are converted to device units at the current zoom and placed
                    // relative to spaceZero.
                    rulerCtrl.ViewModel.SpaceIndentPos = HslRenderConverter.LogicalToDevice(logicalEntryIndent, HslApp.Instance.AppUnit.Dpi, zoom) + writingArrangeOffset + spaceZero;
                    rulerCtrl.ViewModel.TabIndentPos = HslRenderConverter.LogicalToDevice(logicalLeftIndent, HslApp.Instance.AppUnit.Dpi, zoom) + writingArrangeOffset + spaceZero;
                    // The user tab position in the view model is the stored drag origin, 0 when no
                    // drag is active.
                    rulerCtrl.ViewModel.UserTabPos = originUserTabPos;
                }
            }
            // Both flags take the same value, so indents and user tabs are shown or hidden
            // together.
            rulerCtrl.ViewModel.IsShowIndent = visible;
            rulerCtrl.ViewModel.IsShowUserTab = visible;
        }

        /// <summary>
        /// 绘制缩进参考线
        /// </summary>
        /// <param name="newTabSpace">OnMouseDown消息时参数</param>
        private void DrawTabSpaceGuideline(double newTabSpace)
        {
            // Does nothing without a proxy; the handlers still update guidelinePosition in that
            // case.
            if (rulerProxy != null)
            {
                // The guideline width is measured from the object start.
                double leftTab = rulerCtrl.ViewModel.ObjectStart;

                // 转向状态下坐标从右侧计算
                if (rulerCtrl.ViewModel.IsRevertState)
                {
                    // In revert state the position is mirrored within the page and 20 is added.
                    // Example: PageStart 100, PageEnd 700, position 300 gives 700 - 300 + 100 + 20
                    // = 520.
                    newTabSpace = rulerCtrl.ViewModel.PageEnd - newTabSpace + rulerCtrl.ViewModel.PageStart + 20;
                }

                // Example: position 520 with ObjectStart 150 gives a width of 370.
                double spaceWidth = newTabSpace - leftTab;
                // Both position and width are converted from DIP to pixels before being sent to
                // the proxy.
                rulerProxy.DrawTabSpaceGuide((float)CoordinateUtil.DipToPixel(newTabSpace), (float)CoordinateUtil.DipToPixel(spaceWidth));
            }
        }

        /// <summary>
        /// 由拖拽鼠标坐标 返回对齐后坐标
        /// </summary>
        /// <param name="position">鼠标移动相对滚动视图坐标</param>
        /// <returns> 对齐后坐标 </returns>
        private double SnapPosition(double position)
        {
            // Holding either Ctrl key turns snapping off and returns the raw position.
            if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
            {
                return position;
            }

            // intervalSapce is the logical size of one ruler interval; the position is converted
            // to logical units at the current zoom and truncated to int.
            int intervalSapce = HslRulerUtil.IntervalToLogical(1.0);
            int curCoordinate = HslRenderConverter.DeviceToLogical((int)position, HslApp.Instance.AppUnit.Dpi, zoom);

            // The position is rounded to the nearest whole interval. Example: with an interval of
            // 100, 260 gives 2 remainder 60, which is more than 50, so 3; 250 stays at 2, since
            // exactly half rounds down.
            int intervalNum = curCoordinate / intervalSapce;//整数部分
            double residue = curCoordinate % intervalSapce;//余数
            // For negative positions C# division truncates toward zero and the remainder is
            // negative, so it is never more than half an interval and the result rounds toward
            // zero.
            if (residue > intervalSapce / 2.0)
            {
                intervalNum = intervalNum + 1;
            }
            // The result is a whole number of intervals turned back into device units at the same
            // zoom.
            return HslRulerUtil.IntervalToDevice(intervalNum, zoom);
        }

        /// <summary>
        /// 设置区域缩进或段落缩进位置
        /// </summary>
        /// <param name="type">缩进类型 可以是空间缩进或段落缩进</param>
        /// <param name="posotion">鼠标拖拽标尺缩进的DIP值</param>
        private void SetIndentPosition(IndentType type, double position)
        {
            //转向状态标尺0刻度在右侧
            if (rulerCtrl.ViewModel.IsRevertState)
            {
                // In revert state the zero mark is on the right, so 20 is subtracted before the
                // position is made relative to the object.
                position -= 20;
            }

            // Example: position 180, ObjectStart 100, ViewOffset 20 gives 100 device units from
            // the object start, then converted to intervals.
            double inputPos = position - rulerCtrl.ViewModel.ObjectStart + rulerCtrl.ViewModel.ViewOffset;
            double intervalPos = HslRulerUtil.DeviceToInterval(inputPos, zoom);
            // Space and paragraph indents send the absolute interval position; the tab indent
            // sends only the distance from the current tab indent marker.
            switch (type)
            {
                case IndentType.SpaceIndent:
                    {
                        // A false result from SetGridPoint ends the method; since nothing follows
                        // the switch, this works the same as break.
                        if (!rulerProxy.SetGridPoint((int)type, (float)intervalPos))
                        {
                            return;
                        }
                    }
                    break;
                case IndentType.ParagraphIndent:
                    {
                        if (!rulerProxy.SetGridPoint((int)type, (float)intervalPos))
                        {
                            return;
                        }
                    }
                    break;
                case IndentType.TabIndent:
                    {
                        // The distance uses position after the revert adjustment, measured from
                        // TabIndentPos, and is converted to intervals without the object-start
                        // offset.
                        double diffPosition = GetDiffPosition(type, position);
                        double intervalDiffPosition = HslRulerUtil.DeviceToInterval(diffPosition, zoom);
                        rulerProxy.SetGridPoint((int)type, (float)intervalDiffPosition);
                    }
                    break;
            }
        }

        /// <summary>
        /// 获取当前缩进的偏移值 主要用于移动TAB缩进 计算TAB缩进和段首缩进 段落缩进的偏移
        /// </summary>
        /// <param name="type">标尺缩进的类型 空间缩进 段落缩进 区域缩进</param>
        /// <param name="position">鼠标拖拽缩进起始位置的DIP值</param>
        /// <returns>缩进的DIP偏移结果</returns>
        private double GetDiffPosition(IndentType type, double position)
        {
            // Returns how far the position is from the marker's current place; paragraph and tab
            // indents are both measured from TabIndentPos.
            switch (type)
            {
                case IndentType.SpaceIndent:
                    {
                        return position - rulerCtrl.ViewModel.SpaceIndentPos;
                    }
                case IndentType.ParagraphIndent:
                    {
                        return position - rulerCtrl.ViewModel.TabIndentPos;
                    }
                case IndentType.TabIndent:
                    {
                        return position - rulerCtrl.ViewModel.TabIndentPos;
                    }
            }
            // Any other indent type gives no offset.
            return 0;
        }

        /// <summary>
        /// 设置标尺缩进绘制位置
        /// </summary>
        /// <param name="type">缩进类型 可以是空间缩进或段落缩进</param>
        /// <param name="posotion">鼠标拖拽标尺缩进的DIP值</param>
        private void SetIndentMovePosition(IndentType type, double position)
        {
            // Sets only the preview positions in the view model; nothing goes to the proxy here.
            switch (type)
            {
                case IndentType.SpaceIndent:
                    rulerCtrl.ViewModel.SpaceIndentMovePos = position;
                    break;
                case IndentType.ParagraphIndent:
                    rulerCtrl.ViewModel.TabIndentMovePos = position;
                    break;
                case IndentType.TabIndent:
                    // Dragging the tab indent moves both markers by the same amount. Example:
                    // TabIndentPos 50, SpaceIndentPos 30, position 70 gives a change of 20, so the
                    // space marker previews at 50 and the tab marker at 70.
                    double diffPos = position - rulerCtrl.ViewModel.TabIndentPos;
                    rulerCtrl.ViewModel.SpaceIndentMovePos = rulerCtrl.ViewModel.SpaceIndentPos + diffPos;
                    rulerCtrl.ViewModel.TabIndentMovePos = position;
                    break;
            }
        }

        /// <summary>
        /// 设置标尺定位符非活动图片信息
        /// </summary>
        /// <param name="userType">标尺定位符类型</param>
        private void SetUserTabInactiveImage(UserTabType userType)
        {
            // Chooses the inactive image from the four tab types; for any other value the previous
            // image stays.
            switch (userType)
            {
                case UserTabType.LeftTab:
                    {
                        rulerCtrl.ViewModel.UserTabInactiveImage = rulerCtrl.ViewModel.LeftUserTabInactiveImage;
                    }
                    break;
                case UserTabType.RightTab:
                    {
                        rulerCtrl.ViewModel.UserTabInactiveImage = rulerCtrl.ViewModel.RightUserTabInactiveImage;
                    }
                    break;
                case UserTabType.CenterTab:
                    {
                        rulerCtrl.ViewModel.UserTabInactiveImage = rulerCtrl.ViewModel.CenterUserTabInactiveImage;
                    }
                    break;
                case UserTabType.DecimalTab:
                    {
                        rulerCtrl.ViewModel.UserTabInactiveImage = rulerCtrl.ViewModel.DecimalUserTabInactiveImage;
                    }
                    break;
            }
            // The modify type is set for every input, including types that have no image case.
            rulerCtrl.ViewModel.ModifyUserTabType = userType;
        }
        #endregion
    }
}
