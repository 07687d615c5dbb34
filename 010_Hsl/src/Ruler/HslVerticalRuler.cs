/*
 * Connects a vertical ruler control to the document editor. The control raises drag events for
 * indents, user tab stops and standard tab spacing; the handlers here snap the mouse position to
 * ruler intervals, draw a guideline through the proxy, and commit the result to the editor through
 * HslRulerProxy. In the other direction, the editor pushes zoom, page bounds, scroll offset,
 * edited object bounds and cursor position through the public Update and Start/End methods. Those
 * methods store logical values in fields and call UpdateRenderData, which converts them to DIPs in
 * the control's view model. Drag state (guideline position, selected user tab, origin positions,
 * standard tab index) lives in fields that a start event sets, move events read, and end or cancel
 * events reset. When IsRevertState is set, distances along the object run from its bottom edge and
 * several formulas are mirrored.
 */
using System;
using System.Windows;
using System.Windows.Input;

using Hsl.Controls.Widget;
using HslAppModule;
using Hsl.Controls.ViewModel;
using Hsl.Util;
using Hnc.Controls;

namespace Hsl.Ruler
{
    /// <summary>
    /// Owns the control and the proxy it creates. Dispose releases both and leaves rulerCtrl null,
    /// so members that dereference rulerCtrl without a check must not be called afterwards.
    /// </summary>
    public class HslVerticalRuler : IHslRuler, IDisposable
    {
        #region Constructor
        public HslVerticalRuler(HslViewProxy viewProxy, int type)
        {
            this.type = type;
            this.rulerCtrl = new HslVerticalRulerCtrl();
            this.rulerProxy = new HslRulerProxy(viewProxy, type);
            // Subscription must come after the control is created, because RegisterEvent does
            // nothing while rulerCtrl is null.
            RegisterEvent();
        }

        public void Dispose() { Dispose(true); }

        private void Dispose(bool disposing)
        {
            // Repeated Dispose calls return here, so the control and proxy are released only once.
            if (this.disposed) return;

            if (disposing)
            {
                // Handlers are detached while rulerCtrl is still set, because UnregisterEvent
                // skips everything once it is null.
                UnregisterEvent();
                this.rulerCtrl.Dispose();
                this.rulerCtrl = null;
                if (null != this.rulerProxy)
                {
                    this.rulerProxy.Dispose();
                    this.rulerProxy = null;
                }
            }

            this.disposed = true;
        }
        #endregion

        #region HslVerticalRulerCtrl Event
        /// <summary>
        /// Begins an indent drag. If the text editor lacks focus, the event is left unhandled and
        /// no state changes. Otherwise tab editing is flagged, the moving marker goes to the
        /// unsnapped position, and a guideline is drawn at that position shifted by ViewOffset;
        /// guidelinePosition keeps that value so later events can draw at the same spot again.
        /// </summary>
        void rulerCtrl_StartMoveIndent(object sender, HslChangeIndentEventArgs e)
        {
            if (null != this.rulerProxy)
            {
                if (!rulerProxy.IsFocusTextEditor())
                {
                    e.Handled = false;
                    return;
                }
                this.rulerProxy.SetTabEditing(true);
                double position = e.Position;
                SetIndentMovePosition(e.IndentType, position);
                DrawTabSpaceGuideline(position + rulerCtrl.ViewModel.ViewOffset);
                guidelinePosition = position + rulerCtrl.ViewModel.ViewOffset;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Ends an indent drag. It clears the editing flag, places the moving marker, draws once
        /// more at the stored guideline position to pair the earlier draw, and then commits through
        /// SetIndentPosition. guidelinePosition is reset even when there is no proxy.
        /// </summary>
        void rulerCtrl_ChangeIndent(object sender, HslChangeIndentEventArgs e)
        {
            if (null != rulerProxy)
            {
                rulerProxy.SetTabEditing(false);
                double position = e.Position;
                SetIndentMovePosition(e.IndentType, position);
                DrawTabSpaceGuideline(guidelinePosition);
                SetIndentPosition(e.IndentType, position);
            }
            guidelinePosition = 0;
        }

        /// <summary>
        /// Runs while an indent is dragged; the position is snapped unless Ctrl is held. When it
        /// differs from the stored guideline, the old guideline is drawn again and a new one is
        /// drawn at the snapped position plus ViewOffset.
        /// </summary>
        void rulerCtrl_MouseMoveIndent(object sender, HslChangeIndentEventArgs e)
        {
            if (null != rulerProxy)
            {
                rulerProxy.SetTabEditing(true);
                //绘制参考线
                double position = SnapPosition(e.Position);
                SetIndentMovePosition(e.IndentType, position);
                if (guidelinePosition != position)
                {
                    DrawTabSpaceGuideline(guidelinePosition);
                    DrawTabSpaceGuideline(position + rulerCtrl.ViewModel.ViewOffset);
                    guidelinePosition = position + rulerCtrl.ViewModel.ViewOffset;
                }
            }
        }

        /// <summary>
        /// Aborts an indent drag without committing anything. It draws at the outstanding guideline
        /// position, then rebuilds the render data and standard tab marks from the proxy's current
        /// state.
        /// </summary>
        void rulerCtrl_CancelMoveIndent(object sender, HslChangeIndentEventArgs e)
        {
            if (null != rulerProxy)
            {
                rulerProxy.SetTabEditing(false);
                DrawTabSpaceGuideline(guidelinePosition);
            }

            UpdateRenderData();
            rulerCtrl.UpdateStandardTab();

            guidelinePosition = 0;
        }

        /// <summary>
        /// Creates a user tab where the ruler was clicked, but only if the text editor has focus.
        /// The returned index becomes the selected tab that MoveUserTab and InsertUserTab then work
        /// on.
        /// </summary>
        void rulerCtrl_ClickUserTab(object sender, HslChangeUserTabEventArgs e)
        {
            if (null != rulerProxy)
            {
                if (!rulerProxy.IsFocusTextEditor())
                {
                    e.Handled = false;
                    return;
                }
                this.rulerProxy.SetTabEditing(true);
            }
            //绘制参考线
            double position = SnapPosition(e.Position);
            // The snapped click becomes a distance from the object's top edge. For example, with
            // that edge at 100 DIP, ViewOffset 0 and a click snapped to 160, the tab goes 60 DIP
            // into the object.
            double userTabPos = position - GetObjectStart() + rulerCtrl.ViewModel.ViewOffset;
            DrawTabSpaceGuideline(position + rulerCtrl.ViewModel.ViewOffset);
            guidelinePosition = position + rulerCtrl.ViewModel.ViewOffset;

            // Stores the distance before the revert-state mirroring below; InsertUserTab falls
            // back to it when the release distance is not positive.
            originUserTabPos = userTabPos;
            if (rulerCtrl.ViewModel.IsRevertState)
                userTabPos = rulerCtrl.ViewModel.ObjectStart + rulerCtrl.ViewModel.ViewOffset - position;
            // AddUserTab takes the distance in interval units, converted from device units at the
            // current zoom.
            double pos = HslRulerUtil.DeviceToInterval(userTabPos, zoom, false);
            selectedUserTabsImage = rulerProxy.AddUserTab((float)pos);

            // The inactive image follows the tab type the proxy reports after the add.
            SetUserTabInactiveImage((UserTabType)rulerProxy.GetUserTabType());

            // The list is rebuilt from the proxy so the new tab is in the view model before the
            // control redraws.
            UpdateUserTabList();
            UpdateRenderData();
            rulerCtrl.UpdateUserTab();
            rulerCtrl.UpdateStandardTab();
            e.Handled = true;
        }

        /// <summary>
        /// Commits a user tab drag on release. With no selected tab (-1), only the editing flag is
        /// cleared.
        /// </summary>
        void rulerCtrl_InsertUserTab(object sender, HslChangeUserTabEventArgs e)
        {
            if (null != rulerProxy)
            {
                rulerProxy.SetTabEditing(false);
            }

            if (selectedUserTabsImage == -1)
            {
                return;
            }
            // Draws at the outstanding guideline position, pairing the draw made when it was
            // stored.
            DrawTabSpaceGuideline(guidelinePosition);
            rulerCtrl.ViewModel.ModifyUserTabType = UserTabType.None;
            // The snapped release point becomes a distance from ObjectStart; in revert state it is
            // measured back from ObjectStart instead.
            moveUserTabPos = SnapPosition(e.Position) - rulerCtrl.ViewModel.ObjectStart + rulerCtrl.ViewModel.ViewOffset;
            if (rulerCtrl.ViewModel.IsRevertState)
                moveUserTabPos = rulerCtrl.ViewModel.ObjectStart - rulerCtrl.ViewModel.ViewOffset - SnapPosition(e.Position);

            double moveUserTabPosLogical = HslRulerUtil.DeviceToInterval(moveUserTabPos, zoom, false);
            double originUserTabPosLogical = HslRulerUtil.DeviceToInterval(originUserTabPos, zoom, false);

            // The distance goes device → interval → logical → pixel for SetUserTabPos, while
            // ChangeUserTabSpace receives the interval value.
            double pixelPos = Hnc.Controls.CoordinateUtil.DipToPixel(HslRulerUtil.IntervalToLogical(moveUserTabPosLogical, true), true);

            if (null != rulerProxy)
            {
                // When adding, the tab is placed at the release point, and a non-positive release
                // distance reuses the click-time distance instead. Otherwise the overload that
                // takes a bool is called with no position.
                if (rulerCtrl.ViewModel.IsAddUserTab)
                {
                    rulerProxy.SetUserTabPos(selectedUserTabsImage, (float)pixelPos);
                    if (isUserTabStartPos)
                    {
                        rulerProxy.ChangeUserTabSpace(0, selectedUserTabsImage, 2, rulerCtrl.ViewModel.NormalTabSize);
                        isUserTabStartPos = false;
                    }
                    else if (moveUserTabPos > 0)
                        rulerProxy.ChangeUserTabSpace((float)moveUserTabPosLogical, selectedUserTabsImage, 2, rulerCtrl.ViewModel.NormalTabSize);
                    else
                        rulerProxy.ChangeUserTabSpace((float)originUserTabPosLogical, selectedUserTabsImage, 2, rulerCtrl.ViewModel.NormalTabSize);
                }
                else
                {
                    rulerProxy.ChangeUserTabSpace(selectedUserTabsImage, 2, true, rulerCtrl.ViewModel.NormalTabSize);
                }
                UpdateUserTabList();
                rulerCtrl.UpdateUserTab();
                rulerCtrl.UpdateStandardTab();
            }
            // Drag state returns to its idle values: no selected tab, no origin or move distance,
            // and no guideline.
            originUserTabPos = 0;
            selectedUserTabsImage = -1;
            moveUserTabPos = 0;
            guidelinePosition = 0;
        }

        /// <summary>
        /// Tracks a user tab drag. The selected tab is hidden in the control when not adding one,
        /// and the guideline follows the snapped position only while adding.
        /// </summary>
        void rulerCtrl_MoveUserTab(object sender, HslChangeUserTabEventArgs e)
        {
            if (null != rulerProxy)
            {
                rulerProxy.SetTabEditing(true);
            }

            if (selectedUserTabsImage == -1)
            {
                return;
            }

            if (!rulerCtrl.ViewModel.IsAddUserTab)
                rulerCtrl.HideUserTab(selectedUserTabsImage, true);
            else
                rulerCtrl.HideUserTab(selectedUserTabsImage, false);
            //绘制参考线
            double position = SnapPosition(e.Position);
            // The drag distance is measured from the object's top edge plus ViewOffset, the same
            // way ClickUserTab measures it.
            moveUserTabPos = position - GetObjectStart() + rulerCtrl.ViewModel.ViewOffset;
            if (guidelinePosition != position && rulerCtrl.ViewModel.IsAddUserTab)
            {
                DrawTabSpaceGuideline(guidelinePosition);
                DrawTabSpaceGuideline(position + rulerCtrl.ViewModel.ViewOffset);
                guidelinePosition = position + rulerCtrl.ViewModel.ViewOffset;
            }

            // The count check makes a selected index past the end of the list do nothing. The
            // entry is written back after its Position is changed, and only that marker is
            // refreshed.
            if (rulerCtrl.ViewModel.UserTabs.Count > selectedUserTabsImage)
            {
                HslUserTab userTab = rulerCtrl.ViewModel.UserTabs[selectedUserTabsImage];
                userTab.Position = moveUserTabPos;
                rulerCtrl.ViewModel.UserTabs[selectedUserTabsImage] = userTab;

                rulerCtrl.UpdateModifyUserTab(selectedUserTabsImage);
            }
        }

        /// <summary>
        /// Selects an existing tab marker for dragging. Its click position becomes
        /// originUserTabPos; in revert state it is mirrored as ObjectSize minus the position, e.g.
        /// size 300 and position 80 give 220.
        /// </summary>
        void rulerCtrl_ClickUserTabImage(object sender, HslChangeUserTabEventArgs e)
        {
            if (null != rulerProxy)
            {
                rulerProxy.SetTabEditing(true);
            }
            selectedUserTabsImage = e.UserTabIndex;
            originUserTabPos = e.Position;
            if (rulerCtrl.ViewModel.IsRevertState)
                originUserTabPos = rulerCtrl.ViewModel.ObjectSize - originUserTabPos;

            double position = SnapPosition(e.Position);
            // The guideline goes at the snapped position offset by ObjectStart and ViewOffset, or
            // in revert state at ObjectStart minus the position.
            double mousepoint = position + rulerCtrl.ViewModel.ObjectStart + rulerCtrl.ViewModel.ViewOffset;
            if (rulerCtrl.ViewModel.IsRevertState)
                mousepoint = rulerCtrl.ViewModel.ObjectStart - position;
            DrawTabSpaceGuideline(mousepoint);
            guidelinePosition = mousepoint;
            SetUserTabInactiveImage(e.UserTabType);

            UpdateRenderData();
        }

        /// <summary>
        /// Aborts a user tab drag. It draws at the outstanding guideline position, rebuilds the tab
        /// list from the proxy so any position written by MoveUserTab is replaced, and resets the
        /// drag fields.
        /// </summary>
        void rulerCtrl_CancelMoveUserTab(object sender, HslChangeUserTabEventArgs e)
        {
            if (null != rulerProxy)
            {
                rulerProxy.SetTabEditing(false);
            }
            DrawTabSpaceGuideline(guidelinePosition);
            UpdateUserTabList();
            if (null != rulerCtrl)
            {
                rulerCtrl.UpdateUserTab();
                rulerCtrl.UpdateStandardTab();
            }
            originUserTabPos = 0;
            selectedUserTabsImage = -1;
            moveUserTabPos = 0;
            guidelinePosition = 0;
        }

        void rulerCtrl_StartStandardTab(object sender, HslChangeStandardTabEventArgs e)
        {
            // The minimum spacing is converted from logical units to DIPs at the current DPI and
            // zoom on every drag start, so zoom changes made between drags are picked up.
            this.minStandardTapDeviceSize =
            Hnc.Controls.CoordinateUtil.PixelToDip(
            HslRenderConverter.LogicalToDevice((int)minStandartTapSize, HslApp.Instance.AppUnit.Dpi, zoom), true);

            if (null != rulerProxy)
            {
                rulerProxy.SetTabEditing(true);
                // A negative index leaves tab editing flagged but records nothing, so
                // moveStandardIndex stays 0.
                if (e.Index < 0)
                    return;
                moveStandardIndex = e.Index;

                double position = SnapPosition(e.Position);

                // originStandardTabPos is the pressed point including the object's top edge and
                // the view offset; the guideline is drawn without the view offset.
                double mousepoint = position + GetObjectStart() + rulerCtrl.ViewModel.ViewOffset;
                DrawTabSpaceGuideline(mousepoint - rulerCtrl.ViewModel.ViewOffset);
                guidelinePosition = mousepoint - rulerCtrl.ViewModel.ViewOffset;

                originStandardTabPos = mousepoint;
                // The moving spacing starts out equal to the current spacing.
                rulerCtrl.ViewModel.TabStandardMovePos = rulerCtrl.ViewModel.NormalTabSize;
            }
        }

        void rulerCtrl_MoveStandardTab(object sender, HslChangeStandardTabEventArgs e)
        {
            if (null != rulerProxy)
            {
                rulerProxy.SetTabEditing(true);
                double position = SnapPosition(e.Position);

                // Dragging the mark at index n by d changes every standard spacing by d / n,
                // spreading the distance over n spacings. For example, dragging the third mark 30
                // DIP further makes each spacing 10 DIP larger.
                double pos = (position - originStandardTabPos) / moveStandardIndex;

                rulerCtrl.ViewModel.TabStandardMovePos = rulerCtrl.ViewModel.NormalTabSize + pos;

                // The spacing being dragged never drops below the DIP minimum set in
                // StartStandardTab.
                if (minStandardTapDeviceSize > rulerCtrl.ViewModel.TabStandardMovePos)
                    rulerCtrl.ViewModel.TabStandardMovePos = minStandardTapDeviceSize;

                //绘制参考线
                if (guidelinePosition != position)
                {
                    DrawTabSpaceGuideline(guidelinePosition);
                    DrawTabSpaceGuideline(position + rulerCtrl.ViewModel.ViewOffset);
                    guidelinePosition = position + rulerCtrl.ViewModel.ViewOffset;
                }
            }
            if (null != rulerCtrl)
            {
                rulerCtrl.UpdateStandardMoveTab();
            }
        }

        /// <summary>
        /// Commits a standard tab drag using the same d / n rule. Guarding n = 0 makes a drag that
        /// never recorded an index give no change.
        /// </summary>
        void rulerCtrl_ChangeStandardTab(object sender, HslChangeStandardTabEventArgs e)
        {
            if (null != rulerProxy)
            {
                rulerProxy.SetTabEditing(false);
                double position = SnapPosition(e.Position);

                double pos = moveStandardIndex != 0 ? (position - originStandardTabPos) / moveStandardIndex : 0;

                rulerCtrl.ViewModel.TabStandardMovePos = rulerCtrl.ViewModel.NormalTabSize + pos;

                if (minStandardTapDeviceSize > rulerCtrl.ViewModel.TabStandardMovePos)
                    rulerCtrl.ViewModel.TabStandardMovePos = minStandardTapDeviceSize;

                DrawTabSpaceGuideline(guidelinePosition);

                // The clamped DIP spacing is converted to pixels and then to logical units at the
                // current DPI and zoom before it goes to the proxy.
                int dipPos = HslRenderConverter.DeviceToLogical((int)Hnc.Controls.CoordinateUtil.DipToPixel(rulerCtrl.ViewModel.TabStandardMovePos, false),
                    HslApp.Instance.AppUnit.Dpi, zoom);

                if (moveStandardIndex != 0)
                    rulerProxy.ChangeIndentSpaceStep(3, dipPos);

            }
            // These resets also run without a proxy, so the next drag starts from index 0.
            guidelinePosition = 0;
            moveStandardIndex = 0;

            if (null != rulerCtrl)
            {
                rulerCtrl.UpdateStandardMoveTab();
            }
        }

        /// <summary>
        /// Aborts a standard tab drag without calling ChangeIndentSpaceStep; UpdateStandardTab
        /// redraws the marks from the unchanged spacing.
        /// </summary>
        void rulerCtrl_CancelMoveStandardTab(object sender, HslChangeStandardTabEventArgs e)
        {
            if (null != rulerProxy)
            {
                rulerProxy.SetTabEditing(false);
            }
            DrawTabSpaceGuideline(guidelinePosition);

            guidelinePosition = 0;
            moveStandardIndex = 0;

            if (null != rulerCtrl)
            {
                rulerCtrl.UpdateStandardTab();
            }
        }
        #endregion

        #region Property
        /// <summary>
        /// 获取标尺的类型
        /// </summary>
        public int Type { get { return type; } }

        /// <summary>
        /// 获取标尺视图
        /// </summary>
        public FrameworkElement View { get { return rulerCtrl; } }
        #endregion

        #region Public Method
        /// <summary>
        /// 更新标尺的缩放比例和页面位置
        /// </summary>
        /// <param name="zoom">文档编辑器缩放比例</param>
        public void UpdateRuler(int zoom, int start, int end, int zeroPoint, int dimen, double pageSize, int valueposi)
        {
            // Returns without effect once Dispose has cleared rulerCtrl.
            if (null == rulerCtrl) return;
            //更新页面尺寸
            rulerCtrl.ViewModel.PageSizeY = Hnc.Controls.CoordinateUtil.PixelToDip(
              HslRenderConverter.LogicalToDevice((int)pageSize, HslApp.Instance.AppUnit.Dpi, 1.0), true);
            // zoom arrives as a percentage, e.g. 150 becomes 1.5. PageSizeY above is converted at
            // 1.0 and does not scale; every later conversion uses this factor.
            double pixelZoom = zoom / 100.0;
            this.zoom = pixelZoom;
            // Page bounds and the zero point are kept in logical units; UpdateRenderData converts
            // them.
            pageTop = start;
            pageBottom = end;
            zeroPosition = zeroPoint;
            UpdateRenderData();
            rulerCtrl.UpdateInner();

            // Tab positions depend on zoom, so the user tab list is rebuilt as well.
            UpdateUserTabList();
            rulerCtrl.UpdateUserTab();
            rulerCtrl.UpdateStandardTab();
        }

        /// <summary>
        /// 更新标尺全局位置(运行时使用，包括pasepos,totalsize)，不作参数检查
        /// </summary>
        /// <param name="scrollPos">文档编辑器滚动的位置</param>
        /// <param name="pageStart">文档页面的开始</param>
        public void UpdateRulerPos(int scrollPos, int pageStart)
        {
            // pageTop is replaced only when the converted start differs from the view model's
            // PageStart. The render data is refreshed either way by the call below.
            double pageStartDipY = Hnc.Controls.CoordinateUtil.PixelToDip(
                HslRenderConverter.LogicalToDevice(pageStart, HslApp.Instance.AppUnit.Dpi, zoom), true);
            if (pageStartDipY != rulerCtrl.ViewModel.PageStart)
                pageTop = pageStart;
            UpdateRulerPos(scrollPos);
        }

        /// <summary>
        /// 更新标尺位置,不包括页面的更新(运行时使用，不包括pasepos, totalsize)，不作参数检查
        /// </summary>
        /// <param name="scrollPos">文档编辑器滚动的位置</param>
        public void UpdateRulerPos(int scrollPos)
        {
            // scrollPos is already in device pixels, so only the pixel-to-DIP step applies; the
            // raw value is what viewOffset keeps.
            double scrollPosDipY = Hnc.Controls.CoordinateUtil.PixelToDip(scrollPos, true);
            if (scrollPosDipY != rulerCtrl.ViewModel.ViewOffset)
                viewOffset = scrollPos;
            UpdateRenderData();
            rulerCtrl.UpdateInner();
        }

        /// <summary>
        /// 启动制表位
        /// </summary>
        /// <param name="style">启用的标尺风格</param>
        public void StartTabSpaceEdit(int style, int left, int top, int right, int bottom, int nTabCount, int nIndentCount, float nNormalTabSize)
        {
            // A zero indent count or a zero tab size turns the ruler style off instead of using
            // style.
            if (nIndentCount != 0 && nNormalTabSize != 0)
                rulerCtrl.ViewModel.RulerStyle = (RulerStyle)style;
            else
                rulerCtrl.ViewModel.RulerStyle = RulerStyle.None;

            rulerCtrl.ViewModel.EditIndentSpace = true;
            // UpdateRenderData below overwrites IsShowUserTab. It shows tabs only when the proxy
            // reports the text editable and supplies a line start.
            rulerCtrl.ViewModel.IsShowUserTab = true;
            // The tab size is raised to minStandartTapSize logical units before it is stored.
            if (nNormalTabSize < minStandartTapSize)
                nNormalTabSize = (float)minStandartTapSize;

            this.normalTabSize = nNormalTabSize;
            this.objectTop = top;
            this.objectBottom = bottom;
            UpdateRenderData();
            UpdateUserTabList();
            rulerCtrl.UpdateInner();
            rulerCtrl.UpdateUserTab();
            rulerCtrl.UpdateStandardTab();
        }

        /// <summary>
        /// 结束制表位
        /// </summary>
        public void EndTabSpaceEdit()
        {
            // Calling this when no edit is active changes nothing.
            if (!rulerCtrl.ViewModel.EditIndentSpace)
                return;

            rulerCtrl.ViewModel.EditIndentSpace = false;
            rulerCtrl.ViewModel.IsShowUserTab = false;
            UpdateRenderData();
            rulerCtrl.UpdateInner();
        }

        /// <summary>
        /// 更新制表位中对象的位置
        /// </summary>
        /// <param name="top">对象的顶部位置</param>
        /// <param name="bottom">对象的底部位置</param>
        /// <param name="left">对象的左边位置</param>
        /// <param name="right">对象的右边位置</param>
        public void UpdateTabEditSpace(int left, int top, int right, int bottom)
        {
            // Only the top and bottom bounds are stored; left and right are not used.
            this.objectTop = top;
            this.objectBottom = bottom;
            UpdateRenderData();
            rulerCtrl.UpdateInner();
        }

        /// <summary>
        /// 启动标尺中的光标
        /// </summary>
        /// <param name="pos">光标的位置</param>
        /// <param name="isShow">光标是否显示</param>
        public void UpdateRulerCursor(int pos, bool isShow)
        {
            // pos is in device pixels. The cursor is hidden while indents are being edited or when
            // it falls outside the page, and CursorPos is stored relative to the scrolled view.
            double position = Hnc.Controls.CoordinateUtil.PixelToDip(pos, true);
            if (rulerCtrl.ViewModel.EditIndentSpace)
                isShow = false;
            else if (position < rulerCtrl.ViewModel.PageStart || position > rulerCtrl.ViewModel.PageEnd)
                isShow = false;
            rulerCtrl.ViewModel.CursorPos = position - rulerCtrl.ViewModel.ViewOffset;
            rulerCtrl.ViewModel.IsShowCursor = isShow;
        }

		public void SetIndentSpaceStep(int nUsedDepth)
		{
			// nUsedDepth is not read; this only refreshes the render data and standard tab marks
			// from current state.
			UpdateRenderData();
			if (null != rulerCtrl)
                rulerCtrl.UpdateStandardTab();
		}

        public void UpdateUserTabStop(int nTabCount)
        {
            // nTabCount is not read; UpdateUserTabList takes the count from the proxy.
            UpdateUserTabList();
            rulerCtrl.UpdateUserTab();
            rulerCtrl.UpdateStandardTab();
        }

        public void UpdateUserTabList()
        {
			// The list is cleared and refilled, so it matches the proxy's tab count with no
			// duplicates. Each stored position goes logical → interval → device at the current
			// zoom.
			int nTabCount = rulerProxy.GetTabCount();
            rulerCtrl.ViewModel.UserTabs.Clear();
            for (int i = 0; i < nTabCount; i++)
            {
				UserTabType userTabType = (UserTabType)rulerProxy.GetUserTabType(i);
				double logicalPoint = HslRulerUtil.LogicalToInterval(rulerProxy.GetUserTabPos(i));
				double devicePoint = HslRulerUtil.IntervalToDevice(logicalPoint, zoom, false);
				rulerCtrl.ViewModel.AddUserTab(userTabType, devicePoint);
            }
        }

        public bool CancelEditing()
        {
            return rulerCtrl.CancelEditing();
        }

        public void UpdateRevertState(bool isRevert)
        {
            // Only the flag changes here; mirrored positions are computed at the next
            // UpdateRenderData.
            rulerCtrl.ViewModel.IsRevertState = isRevert;
        }
        #endregion

        #region Private Method
        /// <summary>
        /// Routes thirteen control events to the handlers above: four for indents, five for user
        /// tabs and four for standard tabs.
        /// </summary>
        private void RegisterEvent()
        {
            if (null != this.rulerCtrl)
            {
                this.rulerCtrl.StartMoveIndent += new HslVerticalRulerCtrl.ChangeIndentHandler(rulerCtrl_StartMoveIndent);
                this.rulerCtrl.ChangeIndent += new HslVerticalRulerCtrl.ChangeIndentHandler(rulerCtrl_ChangeIndent);
                this.rulerCtrl.MouseMoveIndent += new HslVerticalRulerCtrl.ChangeIndentHandler(rulerCtrl_MouseMoveIndent);
                this.rulerCtrl.CancelMoveIndent += new HslVerticalRulerCtrl.ChangeIndentHandler(rulerCtrl_CancelMoveIndent);
                this.rulerCtrl.InsertUserTab += new HslVerticalRulerCtrl.ChangeUserTabHandler(rulerCtrl_InsertUserTab);
                this.rulerCtrl.ClickUserTab += new HslVerticalRulerCtrl.ChangeUserTabHandler(rulerCtrl_ClickUserTab);
                this.rulerCtrl.MoveUserTab += new HslVerticalRulerCtrl.ChangeUserTabHandler(rulerCtrl_MoveUserTab);
                this.rulerCtrl.ClickUserTabImage += new HslVerticalRulerCtrl.ChangeUserTabHandler(rulerCtrl_ClickUserTabImage);
                this.rulerCtrl.CancelMoveUserTab += new HslVerticalRulerCtrl.ChangeUserTabHandler(rulerCtrl_CancelMoveUserTab);

                this.rulerCtrl.StartStandardTab += new HslVerticalRulerCtrl.ChangeStandartTabHandler(rulerCtrl_StartStandardTab);
                this.rulerCtrl.ChangeStandardTab += new HslVerticalRulerCtrl.ChangeStandartTabHandler(rulerCtrl_ChangeStandardTab);
                this.rulerCtrl.MoveStandardTab += new HslVerticalRulerCtrl.ChangeStandartTabHandler(rulerCtrl_MoveStandardTab);
                this.rulerCtrl.CancelMoveStandardTab += new HslVerticalRulerCtrl.ChangeStandartTabHandler(rulerCtrl_CancelMoveStandardTab);
            }
        }

        /// <summary>
        /// Removing with fresh delegate instances works because delegates built from the same
        /// target and method compare equal.
        /// </summary>
        private void UnregisterEvent()
        {
            if (null != this.rulerCtrl)
            {
                this.rulerCtrl.StartMoveIndent -= new HslVerticalRulerCtrl.ChangeIndentHandler(rulerCtrl_StartMoveIndent);
                this.rulerCtrl.ChangeIndent -= new HslVerticalRulerCtrl.ChangeIndentHandler(rulerCtrl_ChangeIndent);
                this.rulerCtrl.MouseMoveIndent -= new HslVerticalRulerCtrl.ChangeIndentHandler(rulerCtrl_MouseMoveIndent);
                this.rulerCtrl.CancelMoveIndent -= new HslVerticalRulerCtrl.ChangeIndentHandler(rulerCtrl_CancelMoveIndent);
                this.rulerCtrl.InsertUserTab -= new HslVerticalRulerCtrl.ChangeUserTabHandler(rulerCtrl_InsertUserTab);
                this.rulerCtrl.ClickUserTab -= new HslVerticalRulerCtrl.ChangeUserTabHandler(rulerCtrl_ClickUserTab);
                this.rulerCtrl.MoveUserTab -= new HslVerticalRulerCtrl.ChangeUserTabHandler(rulerCtrl_MoveUserTab);
                this.rulerCtrl.ClickUserTabImage -= new HslVerticalRulerCtrl.ChangeUserTabHandler(rulerCtrl_ClickUserTabImage);
                this.rulerCtrl.CancelMoveUserTab -= new HslVerticalRulerCtrl.ChangeUserTabHandler(rulerCtrl_CancelMoveUserTab);

                this.rulerCtrl.StartStandardTab -= new HslVerticalRulerCtrl.ChangeStandartTabHandler(rulerCtrl_StartStandardTab);
                this.rulerCtrl.ChangeStandardTab -= new HslVerticalRulerCtrl.ChangeStandartTabHandler(rulerCtrl_ChangeStandardTab);
                this.rulerCtrl.MoveStandardTab -= new HslVerticalRulerCtrl.ChangeStandartTabHandler(rulerCtrl_MoveStandardTab);
                this.rulerCtrl.CancelMoveStandardTab -= new HslVerticalRulerCtrl.ChangeStandartTabHandler(rulerCtrl_CancelMoveStandardTab);
            }
        }

        /// <summary>
        /// Converts each stored logical value to device pixels at the current DPI and zoom, then to
        /// whole DIPs, and writes the results into the view model. When an indent edit is active,
        /// it also places the indent markers from the proxy's line start data. zoom must already be
        /// set by UpdateRuler for the results to match the editor.
        /// </summary>
        private void UpdateRenderData()
        {
            rulerCtrl.ViewModel.UserTabCount = rulerCtrl.ViewModel.UserTabs.Count;

            // The ruler line stays one device pixel thick at any DPI.
            rulerCtrl.ViewModel.RulerThickness = Hnc.Controls.CoordinateUtil.PixelToDip(1, false);

            int objectTopDip = (int)Hnc.Controls.CoordinateUtil.PixelToDip(
                HslRenderConverter.LogicalToDevice(objectTop, HslApp.Instance.AppUnit.Dpi, zoom), true);

            int objectBottomDip = (int)Hnc.Controls.CoordinateUtil.PixelToDip(
                HslRenderConverter.LogicalToDevice(objectBottom, HslApp.Instance.AppUnit.Dpi, zoom), true);

            int pageStartDip = (int)Hnc.Controls.CoordinateUtil.PixelToDip(
                HslRenderConverter.LogicalToDevice(pageTop, HslApp.Instance.AppUnit.Dpi, zoom), true);

            int pageEndDip = (int)Hnc.Controls.CoordinateUtil.PixelToDip(
                HslRenderConverter.LogicalToDevice(pageBottom, HslApp.Instance.AppUnit.Dpi, zoom), true);

            int pageZeroPointDip = (int)Hnc.Controls.CoordinateUtil.PixelToDip(
                HslRenderConverter.LogicalToDevice(zeroPosition, HslApp.Instance.AppUnit.Dpi, zoom), true);

            // viewOffset is already in device pixels, so it skips the logical conversion.
            int viewOffsetDip = (int)Hnc.Controls.CoordinateUtil.PixelToDip(viewOffset, true);

            int normalTabSizeDip = (int)Hnc.Controls.CoordinateUtil.PixelToDip(
                HslRenderConverter.LogicalToDevice((int)normalTabSize, HslApp.Instance.AppUnit.Dpi, zoom), true);

            rulerCtrl.ViewModel.ViewOffset = viewOffsetDip;

            // With a positive scroll offset, the zero point is measured from the page start alone.
            // Otherwise the offset is subtracted as well, e.g. zero point 100, page start 20 and
            // offset -30 give 110.
            if (viewOffsetDip > 0)
                rulerCtrl.ViewModel.ZeroPosition = pageZeroPointDip - pageStartDip;
            else
                rulerCtrl.ViewModel.ZeroPosition = pageZeroPointDip - pageStartDip - viewOffsetDip;

            rulerCtrl.ViewModel.PageStart = pageStartDip;
            rulerCtrl.ViewModel.PageEnd = pageEndDip;
            rulerCtrl.ViewModel.PageSize = pageEndDip - pageStartDip;
            rulerCtrl.ViewModel.ObjectSize = objectBottomDip - objectTopDip;
            // In revert state ObjectStart is the bottom edge and ObjectEnd the top edge.
            // GetObjectStart and DrawTabSpaceGuideline pick ObjectEnd in that state, so both still
            // measure from the top edge.
            if (rulerCtrl.ViewModel.IsRevertState)
            {
                rulerCtrl.ViewModel.IsVerticalTextBox = true;
                rulerCtrl.ViewModel.ObjectZeroPosition = objectBottomDip;
                rulerCtrl.ViewModel.ObjectStart = pageStartDip + objectBottomDip;
                rulerCtrl.ViewModel.ObjectEnd = pageStartDip + objectTopDip;
            }
            else
            {
                rulerCtrl.ViewModel.IsVerticalTextBox = false;
                rulerCtrl.ViewModel.ObjectZeroPosition = objectTopDip;
                rulerCtrl.ViewModel.ObjectStart = pageStartDip + objectTopDip;
                rulerCtrl.ViewModel.ObjectEnd = pageStartDip + objectBottomDip;
            }

            rulerCtrl.ViewModel.NormalTabSize = normalTabSizeDip;

            bool isEditTabSpaceState = false;
            // Indent markers and user tabs are shown only while indent editing is on, the proxy
            // reports the text editable and it returns a line start; in every other case both
            // flags end up false.
            if (rulerCtrl.ViewModel.EditIndentSpace && rulerProxy.IsEditable())
            {
                HslRulerLineStartPos lineStart = rulerProxy.GetLineStartPos();
                if (null != lineStart)
                {
                    isEditTabSpaceState = true;
                    int firstLineIndent = HslRulerUtil.IntervalToLogical(lineStart.FirstLine, false);
                    int otherLineIndent = HslRulerUtil.IntervalToLogical(lineStart.OtherLine, false);
                    // Marker positions are relative to the scrolled view. In revert state the
                    // indents are subtracted because distances run from the bottom edge.
                    double objectStart = rulerCtrl.ViewModel.ObjectStart - viewOffsetDip;
                    if (rulerCtrl.ViewModel.IsRevertState)
                    {
                        rulerCtrl.ViewModel.SpaceIndentPos = objectStart - HslRenderConverter.LogicalToDevice(
                            firstLineIndent, HslApp.Instance.AppUnit.Dpi, zoom);

                        rulerCtrl.ViewModel.TabIndentPos = objectStart - HslRenderConverter.LogicalToDevice(
                            otherLineIndent, HslApp.Instance.AppUnit.Dpi, zoom);
                    }
                    else
                    {
                        rulerCtrl.ViewModel.SpaceIndentPos = objectStart + HslRenderConverter.LogicalToDevice(
                            firstLineIndent, HslApp.Instance.AppUnit.Dpi, zoom);
                        rulerCtrl.ViewModel.TabIndentPos = objectStart + HslRenderConverter.LogicalToDevice(
                            otherLineIndent, HslApp.Instance.AppUnit.Dpi, zoom);
                    }
                    // Carries the click-time user tab distance, which is 0 when no tab drag is
                    // active.
                    rulerCtrl.ViewModel.UserTabPos = originUserTabPos;
                }
            }
            rulerCtrl.ViewModel.IsShowIndent = isEditTabSpaceState;
            rulerCtrl.ViewModel.IsShowUserTab = isEditTabSpaceState;
        }

        /// <summary>
        /// Asks the proxy to draw a guideline at newTabSpace (in DIPs) and also passes that point's
        /// distance from the object's top edge; both values are converted to pixels. The handlers
        /// draw at a stored guidelinePosition and later draw at the same position again before
        /// moving it or ending the drag.
        /// </summary>
        private void DrawTabSpaceGuideline(double newTabSpace)
        {
            if (null != rulerProxy)
            {
                double objectPoint = rulerCtrl.ViewModel.ObjectStart;
                if (rulerCtrl.ViewModel.IsRevertState)
                    objectPoint = rulerCtrl.ViewModel.ObjectEnd;
                double lastPoint = newTabSpace - objectPoint;
                rulerProxy.DrawTabSpaceGuide((float)Hnc.Controls.CoordinateUtil.DipToPixel(newTabSpace, false),
                (float)Hnc.Controls.CoordinateUtil.DipToPixel(lastPoint, false));
            }
        }

        /// <summary>
        /// 自动吸附在标尺的整数格子里
        /// </summary>
        /// <param name="position"></param>
        /// <returns>收附后的pos值</returns>
        private double SnapPosition(double position)
        {
            //按下ctrl建禁用这个吸附
            if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
            {
                // Holding either Ctrl key returns the raw position with no snapping.
                return position;
            }
            // The size of one ruler interval in logical units; the position is truncated to int
            // and converted to logical units at the current zoom.
            int intervalSize = HslRulerUtil.IntervalToLogical((double)1, false);
            int snapPos = HslRenderConverter.DeviceToLogical((int)position, HslApp.Instance.AppUnit.Dpi, zoom);
            // Rounds to the nearest interval, with exact halves rounding down. With an interval of
            // 100 logical units, 260 gives 2 remainder 60 and becomes 3, while 250 stays 2.
            // Negative values never round up, because C# integer division truncates toward zero
            // and the remainder keeps the sign.
            int intervalPos = snapPos / intervalSize;
            double mod = snapPos % intervalSize;
            if (mod > intervalSize / 2.0)
                intervalPos++;

            // The interval count is converted back to device units at the current zoom.
            return HslRulerUtil.IntervalToDevice(intervalPos, zoom, true);
        }

		private void SetIndentPosition(IndentType type, double position)
        {
            // The position becomes a distance from ObjectStart plus ViewOffset, measured the
            // opposite way in revert state, and is then converted to interval units.
            double indentPos = 0;
            if (rulerCtrl.ViewModel.IsRevertState)
                indentPos = rulerCtrl.ViewModel.ObjectStart + rulerCtrl.ViewModel.ViewOffset - position;
            else
                indentPos = position - rulerCtrl.ViewModel.ObjectStart + rulerCtrl.ViewModel.ViewOffset;
            double pixelPos = HslRulerUtil.DeviceToInterval(indentPos, zoom, true);

            // First-line and other-line indents receive the distance directly. Moving both passes
            // the offset from the current TabIndentPos instead, so both indents shift by the same
            // amount.
            switch (type)
            {
                 case IndentType.FirstLine:
                 case IndentType.OtherLine:
                    if (!rulerProxy.SetGridPoint((int)type, (float)pixelPos))
                        return;
                    break;
                case IndentType.Both:
                    {
                        double diffPos = GetDiffPosition(type, position);
                        double diff = HslRulerUtil.DeviceToInterval(diffPos, zoom, true);
                        rulerProxy.SetGridPoint((int)type, (float)diff);
                    }
                    break;
            }
        }

        /// <summary>
        /// Gives the offset of position from the current marker: the first-line case compares
        /// against SpaceIndentPos, the other two against TabIndentPos, and any other type gives 0.
        /// </summary>
        private double GetDiffPosition(IndentType type, double position)
        {
            switch (type)
            {
                case IndentType.FirstLine:
					return position - rulerCtrl.ViewModel.SpaceIndentPos;
                case IndentType.OtherLine:
					return position - rulerCtrl.ViewModel.TabIndentPos;
                case IndentType.Both:
					return position - rulerCtrl.ViewModel.TabIndentPos;
            }

            return 0;
        }

        /// <summary>
        /// Moves the markers shown during a drag. When both indents move together, the first-line
        /// marker keeps its gap to the other-line marker. For example, TabIndentPos 40,
        /// SpaceIndentPos 60 and a drag to 50 give an offset of 10, so the markers show at 70 and
        /// 50.
        /// </summary>
        private void SetIndentMovePosition(IndentType type, double position)
        {
            switch (type)
            {
                case IndentType.FirstLine:
					rulerCtrl.ViewModel.SpaceIndentMovePos = position;
                    break;
                case IndentType.OtherLine:
					rulerCtrl.ViewModel.TabIndentMovePos = position;
                    break;
                case IndentType.Both:
                    {
						double diffPos = position - rulerCtrl.ViewModel.TabIndentPos;
						rulerCtrl.ViewModel.SpaceIndentMovePos = rulerCtrl.ViewModel.SpaceIndentPos + diffPos;
						rulerCtrl.ViewModel.TabIndentMovePos = position;
                    }
                    break;
            }
        }

        /// <summary>
        /// Types other than the four listed keep the current inactive image but are still stored as
        /// ModifyUserTabType.
        /// </summary>
        private void SetUserTabInactiveImage(UserTabType userType)
        {
            switch (userType)
            {
                case UserTabType.Left:
                    rulerCtrl.ViewModel.UserTabInactiveImage = rulerCtrl.ViewModel.LeftUserTabInactiveImage;
                    break;
                case UserTabType.Right:
                    rulerCtrl.ViewModel.UserTabInactiveImage = rulerCtrl.ViewModel.RightUserTabInactiveImage;
                    break;
                case UserTabType.Center:
                    rulerCtrl.ViewModel.UserTabInactiveImage = rulerCtrl.ViewModel.CenterUserTabInactiveImage;
                    break;
                case UserTabType.Decimal:
                    rulerCtrl.ViewModel.UserTabInactiveImage = rulerCtrl.ViewModel.DecimalUserTabInactiveImage;
                    break;
            }
            rulerCtrl.ViewModel.ModifyUserTabType = userType;
        }

        /// <summary>
        /// As UpdateRenderData fills these values, both branches return the page start plus the
        /// object's top edge.
        /// </summary>
        private double GetObjectStart()
        {
            if (rulerCtrl.ViewModel.IsRevertState)
                return rulerCtrl.ViewModel.ObjectEnd;
            else
                return rulerCtrl.ViewModel.ObjectStart;
        }

        /// <summary>
        /// As UpdateRenderData fills these values, both branches return the page start plus the
        /// object's bottom edge.
        /// </summary>
        private double GetObjectEnd()
        {
            if (rulerCtrl.ViewModel.IsRevertState)
                return rulerCtrl.ViewModel.ObjectStart;
            else
                return rulerCtrl.ViewModel.ObjectEnd;
        }
        #endregion

        #region Field
        const int userTabMaxCount = 20;
        /// <summary>
        /// The lowest normal tab size in logical units. StartTabSpaceEdit raises smaller sizes to
        /// it, and StartStandardTab converts it into the DIP minimum.
        /// </summary>
        const double minStandartTapSize = 182880;
        private HslVerticalRulerCtrl rulerCtrl;
        private HslRulerProxy rulerProxy;
        /// <summary>
        /// Zoom as a factor (1.0 means 100%), set by UpdateRuler and used by every
        /// logical-to-device conversion.
        /// </summary>
        double zoom = 1.0;
        private int type;
        /// <summary>
        /// pageTop, pageBottom, objectTop, objectBottom and zeroPosition are in logical units;
        /// viewOffset is the scroll position in device pixels.
        /// </summary>
        private int pageTop;
        private int pageBottom;
        private int objectTop;
        private int objectBottom;
        private int viewOffset;
        private int zeroPosition;
        /// <summary>
        /// DIP position of the guideline drawn last during a drag, 0 when none is outstanding.
        /// </summary>
        private double guidelinePosition;
        /// <summary>
        /// Click-time and current user tab distances along the object, in DIPs.
        /// </summary>
        double originUserTabPos;
        double moveUserTabPos;
        private bool isUserTabStartPos  = false;
        /// <summary>
        /// Index of the user tab being dragged. -1 means none, and MoveUserTab and InsertUserTab
        /// then return early.
        /// </summary>
        private int selectedUserTabsImage = -1;
        /// <summary>
        /// Pressed position of a standard tab drag and the index of the dragged mark. Index 0 means
        /// no drag, which ChangeStandardTab treats as no change.
        /// </summary>
        double originStandardTabPos;
        int moveStandardIndex = 0;
        /// <summary>
        /// The minimum standard spacing in DIPs, recomputed at each StartStandardTab.
        /// </summary>
        double minStandardTapDeviceSize;
        /// <summary>
        /// The normal tab size in logical units, already raised to at least minStandartTapSize.
        /// </summary>
        double normalTabSize;
        private bool disposed = false;
        #endregion
    }
}
