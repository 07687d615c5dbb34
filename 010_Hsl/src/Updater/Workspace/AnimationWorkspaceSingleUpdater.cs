/*
 * Keeps the animation task pane in step with the slide's animation data. HslUpdater subclasses
 * each handle one widget: a timeline list, a time ruler, and the pane's buttons. The list updater
 * reads every animation item from an HslWSAnimationBase wrapper. It turns each item into
 * TimeLineData and replaces only the rows whose data changed, then re-syncs the selection. The
 * ruler and scale updaters read the same workspace seconds-per-unit property, so list rows and
 * ruler use one scale. Button updaters reuse the list that AnimationWorkspaceButtonBase.OnVisible
 * caches, so that method must run first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

using Hnc.Base;
using Hnc.Base.Type;
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;

using Hsl.Controls.Widget;
using Hsl.Define;
using Hsl.Layout;
using HslAppModule;
namespace Hsl.Updater.Workspace
{
	/// <summary>
	/// 动画任务窗格时间线列表 刷新
	/// </summary>
	class AnimationTimelineListUpdater : HslUpdater
	{
        /// <summary>
        /// 组合的图标
        /// </summary>
        private const string Imglst_AppearName = "sm_animation_appear.png";
        /// <summary>
        /// 进入-组合
        /// </summary>
        private const string Imglst_AppearBothName = "sm_animation_appear_both.png";
        /// <summary>
        /// 强调-SM
        /// </summary>
        private const string Imglst_ImposingName = "sm_animation_imposing.png";
        /// <summary>
        /// 强调-SM 组合
        /// </summary>
        private const string Imglst_ImposingBothName = "sm_animation_imposing_both.png";
        /// <summary>
        /// 强调-SM 文本
        /// </summary>
        private const string Imglst_ImposingTextName = "sm_animation_imposing_text.png";
        /// <summary>
        /// 退出-消失
        /// </summary>
        private const string Imglst_DisappearName = "sm_animation_disappear.png";
        /// <summary>
        /// 退出-消失-组合
        /// </summary>
        private const string Imglst_DisappearBothName = "sm_animation_disappear_both.png";
        /// <summary>
        /// 自定义动画
        /// </summary>
        private const string Imglst_CustomName = "workspace_anim_custom.png";
        /// <summary>
        /// 开始-点击后
        /// </summary>
        private const string Img_StartByClick = "sm_mouse.png";
        /// <summary>
        /// 开始-之前
        /// </summary>
        private const string Img_StartBySerial = "sm_clock.png";
        /// <summary>
        /// 开始-与前一动画同时
        /// </summary>
        private const string Img_StartByConcurrent = "sm_empty.png";
        /// <summary>
        /// 媒体播放
        /// </summary>
        private const string Img_MultimediaPlay = "sm_multimediaplay.png";
        /// <summary>
        /// 媒体暂停
        /// </summary>
        private const string Img_MultimediaPause = "sm_multimediapause.png";
        /// <summary>
        /// 停止
        /// </summary>
        private const string Img_MultimediaStop = "sm_multimediastop.png";

        /// <summary>
        /// The toolbar group values follow the order of the category groups;
        /// AnimationToolbarGroupCount is the number of real groups before it.
        /// </summary>
        private enum AnimationToolBarGroup
        {
            /// <summary>
            /// 组合:没有动画或者没有动画按钮被选择
            /// </summary>
            AnimationToolbarNoneGroup = 0,
            /// <summary>
            /// 组合:进入动画
            /// </summary>
            AnimationToolbarApperGroup,
            /// <summary>
            /// 组合:强调动画
            /// </summary>
            AnimationToolbarEmphasisGroup,
            /// <summary>
            /// 组合:结束动画
            /// </summary>
            AnimationToolbarFinishGroup,
            /// <summary>
            /// 组合:动作路径动画
            /// </summary>
            AnimationToolbarMovePathGroup,
            /// <summary>
            /// 组合数
            /// </summary>
            AnimationToolbarGroupCount,
        };

        /// <summary>
        /// 动画项内置状态
        /// </summary>
        private enum AnimationItemUIState
        {
            /// <summary>
            /// 无
            /// </summary>
            None = 0,
            /// <summary>
            /// 顶部
            /// </summary>
            Top = 1, 
            /// <summary>
            /// 中部
            /// </summary>
            Middle = 2,
            /// <summary>
            /// 底部
            /// </summary>
            ExtendedBottom = 3, 
            /// <summary>
            /// 折叠
            /// </summary>
            FoldedBottom = 4, 
        };

        /// <summary>
        /// 缩略图宽度
        /// </summary>
        private readonly int TypeItemWidth = 16;
        /// <summary>
        /// 缩略图高度
        /// </summary>
        private readonly int TypeItemHeight = 16;
        /// <summary>
        /// 组合首节点Index
        /// </summary>
        public uint Top { get; set; }
        #region Event Handler

        /// <summary>
        /// Enablement gate for the list updater; the same three checks appear in the ruler updater
        /// and the button base.
        /// </summary>
        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled())
            {
                return false;
            }

            // Without a current frame there is no layout manager to ask, so the updater reports
            // disabled rather than touching a null frame.
            HslFrame hslFrame = HslApp.Instance.Current;
            if (hslFrame == null)
            {
                return false;
            }

            // Only the three listed layout type values enable the updater; any other value returns
            // false.
            int activeLayout = hslFrame.LayoutManager.GetActiveLayoutType();
            // 只在任务窗格显示状态时生效
            switch (activeLayout)
            {
                case 1:
                case 4:
                case 8:
                    {
                        return true;
                    }
                default: return false;
            }
        }

        /// <summary>
        /// Rebuilds or partially refreshes the timeline list. Flag 1 only syncs selection from the
        /// shapes selected on the slide. Any other flag runs a full pass: check the scale, rebuild
        /// rows, trim extras, then restore the selection. Rows are compared by position and
        /// replaced only when their data changes.
        /// </summary>
        protected override void OnUpdate(Hnc.Controls.Widgets.Widget widget, int flag)
        {
            if (widget == null)
            {
                return;
            }

            // 显示动画列表
            HslAnimationTimelineList listWidget = widget as HslAnimationTimelineList;
            if (listWidget == null)
            {
                return;
            }
            // The parent is needed to find the ruler and the play button by name, so a detached
            // widget is not updated.
            IView parent = widget.Parent;
            if (parent == null)
            {
                return;
            }
            // 更新时间标尺与时间线的引用
            HslAnimationTimelineRuler ruler = listWidget.GetRuler();
            // The ruler reference is resolved lazily once and then kept on the list; if the named
            // ruler is not found, the list stays without one and the lookup is retried on the next
            // update.
            if (ruler == null)
            {
                ruler = (HslAnimationTimelineRuler)parent.Find("TimeLine_Ruler", true);
                if (ruler != null)
                {
                    listWidget.SetRuler(ruler);
                }
            }

            // Each of these objects is needed later in the pass; any missing one aborts the update
            // before the list is touched.
            HslFrame currentFrame = HslApp.Instance.Current;
            if (currentFrame == null)
            {
                return;
            }
            if (currentFrame.FrameProxy == null)
            {
                return;
            }
            HslWorkspaceManager hslWorkspaceManager = currentFrame.FrameProxy.GetWorkspaceManager();
            if (hslWorkspaceManager == null)
            {
                return;
            }
            HslLayoutManager layoutManager = currentFrame.LayoutManager;
            if (layoutManager == null)
            {
                return;
            }
            int activeLayout = layoutManager.GetActiveLayoutType();
            
            // When the list already has an AnimationTimelineNotifier, its AnimationBase is reused,
            // so the notifier and this updater work on one wrapper. Otherwise a fresh wrapper is
            // built around the workspace manager's animation base.
            ITimeLineNotify notifier = listWidget.GetNotifier();
            HslWSAnimationBase animationBase = null;
            AnimationTimelineNotifier animaNotifier = notifier as AnimationTimelineNotifier;
            if (animaNotifier != null)
            {
                animationBase = animaNotifier.AnimationBase;
            }
            else
            {
                animationBase = new HslWSAnimationBase(hslWorkspaceManager.GetAnimationBase());
            }

            if (animationBase == null)
            {
                return;
            }
            // Clean is called on the wrapper at the start of every pass, before any item info is
            // read from it.
            animationBase.Clean();

            // The notifier is created only once, with the wrapper chosen above. A notifier of
            // another type is kept as is, and only this pass uses the new wrapper.
            if (notifier == null)
            {
                notifier = new AnimationTimelineNotifier(animationBase, listWidget);
                listWidget.SetNotifier(notifier);
            }

            // 更新列表通知器
            if (listWidget.GetUpdateSite() == null)
            {
                // The update site is attached only on the first update and kept afterwards.
                AnimationTimelineCtrlSite site = new AnimationTimelineCtrlSite();
                listWidget.SetUpdateSite(site);
            }

            // The play button is looked up by name and cast to Button; if it is not found or is
            // another type, the list stores null and the lookup repeats next time.
            if (listWidget.GetPlayButton() == null)
            {
                Button playButton = listWidget.Parent.Find("AnimationWorkspacePlay", true) as Button;
                listWidget.SetPlayButton(playButton);
            }
            
            // Shared by the selection-only branch and the final selection restore.
            List<int> selectItems;
            // 全量更新
            if (flag == 1)
            {
                // 如果Item选中状态是代码设置 点击列表无效，只响应用户控制选中
                if (listWidget.IsItemSelected)
                {
                    // IsItemSelected acts as a one-shot flag. One flag-1 update is skipped and the
                    // flag is cleared, so the next flag-1 update syncs selection normally.
                    listWidget.IsItemSelected = false;
                    return;
                }
                // Selection is copied in both directions: the list shows the slide's selected
                // items, and the wrapper records the same indices.
                selectItems = animationBase.GetShapeSelect();
                listWidget.SetSelectedIndex(selectItems);
                animationBase.SetSelectItems(selectItems);
                return;
            }

            // 刷新时间标尺
            double secondsScale = HslApp.Instance.WorkspaceProperty.GetProperty(HslDef.HslWorkspaceProperty.HSL_TIMELINE_SECONDS_UNITSIZE);
            // A scale of 0 on the list is treated as not yet set, so the rebuild goes on. A
            // different non-zero value only applies the new scale and ends this pass, leaving the
            // rows as they are.
            double listWidget_secondsScale = listWidget.GetSecondsScale();
            // For example, list scale 50 and property 100: SetSecondsScale(100) and
            // UpdateSecondsScale run, and no rows are rebuilt in this call.
            if (listWidget_secondsScale != 0 && listWidget_secondsScale != secondsScale)
            {
                listWidget.SetSecondsScale(secondsScale);
                listWidget.UpdateSecondsScale();// 标尺由ListItem的SecondsScaleChanged属性变化回调中刷新
                return;
            }

            // Once the wrapper reports a preview in progress, the list enters preview mode; this
            // method never clears that flag.
            if (animationBase.IsPlayPreviewing() && listWidget.IsAnimationPreviewRun == false)
            {
                listWidget.IsAnimationPreviewRun = true;
            }
            // bItemChanged decides whether selection is restored at the end; bUpdateItemUIState
            // carries the group state from one item to the next.
            bool bItemChanged = false;
            bool bUpdateItemUIState = false;

            // listIndex is the number shown for click-started items. rowIndex is stored as
            // ProgressIndex. skipCount counts items whose info could not be read. AddAnimCount
            // counts extra rows inserted during preview.
            int listIndex = 0; // List中的下标
            int skipCount = 0; // 未取得信息的动画项计数
            int rowIndex = 0; // 围绕list中的有效item计数
            int listItemCount = listWidget.GetCount();
            // Rows past the slide's animation count are dropped first, from the end of the list,
            // so indices below that count still line up with animation indices.
            int scenceAnimCount = animationBase.GetAnimationCount();
            uint AddAnimCount = 0; // 因延时增加的动画
            // 起止更新循环
            for (; listItemCount > scenceAnimCount; listItemCount--)
            {
                // 多查出来的在最后，所以直接从count位置对比删除
                listWidget.RemoveAt(scenceAnimCount);
            }
            // 遍历动画信息
            uint i = 0;
            // Trace for node types 0,1,0 with no link targets. i=0 gives listIndex 1, rowIndex 0,
            // number "1". i=1 gives an empty number, and both counters are unchanged. i=2 gives
            // listIndex 2, rowIndex 1, number "2".
            for (; i < scenceAnimCount; i++)
            {
                // A new info object is filled per item; when GetItemInfo fails, the else branch
                // only advances the counters and no row is written for that index.
                AnimItemDataType pInfo = new AnimItemDataType();
                if (animationBase.GetItemInfo(i, pInfo))
                {
                    // A link-target item starts a new numbering group. Both counters reset, and
                    // during preview the loop stops at the first such item after index 0, so only
                    // the first group is shown.
                    if (pInfo.IsLinkTarget)
                    {
                        //播放时候的分组效果，遇到后面的分组截止
                        //注意预览动画形状组合也将会受到影响
                        if (listWidget.IsAnimationPreviewRun && i > 0)
                        {
                            break;
                        }
                        listIndex = 0;
                        rowIndex = 0;
                    }

                    // Stays empty for with-previous and after-previous items, except where an item
                    // must start a group's numbering.
                    string shape_index = "";
                    // Node type 0 is the click-started kind, matching GetStartByImage and
                    // GetNodeString. rowIndex is not advanced only for the very first click item,
                    // so the first row keeps 0.
                    if (pInfo.NodeType == 0) // 点击开始
                    {
                        // 按点击划分的编号`
                        listIndex++;
                        // 按组划分的编号
                        if (i != 0 || rowIndex != 0)
                        {
                            rowIndex++;
                        }
                        shape_index = System.Convert.ToString(listIndex);
                    }
                    else
                    {
                        // A non-click first item shows the current listIndex. That is 0 unless it
                        // is a link target, in which case it is numbered 1.
                        if (i == 0)
                        {
                            if (pInfo.IsLinkTarget)
                            {
                                rowIndex = 0;
                                listIndex = 1;
                                shape_index = System.Convert.ToString(listIndex);
                            }
                            else
                            {
                                shape_index = System.Convert.ToString(listIndex);
                            }
                        }
                        else if (pInfo.IsLinkTarget && listIndex == 0)
                        {
                            // A non-click link target after index 0 opens its group's numbering at
                            // 1, because the reset above has just set listIndex to 0.
                            rowIndex = 0;
                            listIndex = 1;
                            shape_index = System.Convert.ToString(listIndex);
                        }
                    }

                    // Only Arrow items get a bar length: start plus end time in milliseconds. For
                    // Smile and Element items, endTime stays 0.
                    double endTime = 0;
                    // The PresetID is passed here, while the image and description lookups below
                    // use AnimationID.
                    ButtonIconType btnIconType = ConvertButtonIconType(pInfo.PresetClass, (int)pInfo.PresetID);
                    if (btnIconType == ButtonIconType.Arrow)
                    {
                        endTime = pInfo.StartTime + pInfo.EndTime;
                    }

                    // 基础时间 
                    DateTime dtBase = new DateTime(2016, 1, 1, 0, 0, 0);

                    // All millisecond values are turned into DateTime offsets from one fixed base
                    // value. For example, StartTime 500 becomes base plus 0.5 seconds, so rows can
                    // be compared on a common time axis.
                    TimeLineData timeLineData = new TimeLineData
                    {
                        TimenodeID = pInfo.TimenodeID,
                        Index = i,
                        ListIndex = listIndex,
                        ProgressIndex = rowIndex,
                        PresetClass = pInfo.PresetClass,
                        AnimationID = pInfo.AnimationID,
                        NodeType = pInfo.NodeType,
                        IsIndefiniteTime = pInfo.IsIndefiniteTime,
                        StartTime = dtBase.AddMilliseconds(pInfo.StartTime),
                        EndTime = dtBase.AddMilliseconds(endTime),
                        Name = pInfo.Name,
                        Contents = pInfo.Contents,
                        IsLinkTarget = pInfo.IsLinkTarget,
                        LinkTargetName = pInfo.LinkTargetName,
                        LinkTargetContents = pInfo.LinkTargetContents,
                        IsNextClick = pInfo.IsNextClick,
                        IsNextSlide = pInfo.IsNextSlide,
                        IsIndefiniteRepeatCount = pInfo.IsIndefiniteRepeatCount,
                        RepeatCount = pInfo.RepeatCount,
                        ItemUIState = pInfo.ItemUIState,
                        GroupID = (int)pInfo.GroupID,

                        BtnIconType = btnIconType,
                        NodeString = GetNodeString(pInfo.NodeType), // 开始方式
                        TextDelayType = pInfo.TextDelayType,
                        TextDelay = pInfo.TextDelay,
                        TextIsAbsoluteDelay = pInfo.TextIsAbsoluteDelay,
                        IsShowTimelinebar = listWidget.IsAnimationPreviewRun || listWidget.IsShowTimelinebar,
                        IsTextDelayControl = false,
                        SlideType = pInfo.SlideType,
                        LayoutType = (uint)activeLayout,
                        IsAfterLastGroup = false
                    };
                    // 分组UI 更新数据
                    switch ((AnimationItemUIState)pInfo.ItemUIState)
                    {
                        // After a Top item, following items reported as None are shown as Middle.
                        // An item with any other state ends the run. For example, Top, None, None,
                        // ExtendedBottom, None gives Top, Middle, Middle, ExtendedBottom, None.
                        case AnimationItemUIState.None:
                            // 已是开始后移动位置
                            if (bUpdateItemUIState)
                            {
                                timeLineData.ItemUIState = (uint)AnimationItemUIState.Middle;
                            }
                            break;
                        // The Top item itself keeps its state; only the items after it are
                        // changed.
                        case AnimationItemUIState.Top:
                            bUpdateItemUIState = true;
                            break;
                        // Middle, ExtendedBottom and FoldedBottom from the source all stop the
                        // inheritance, so only None items take it on.
                        default:
                            bUpdateItemUIState = false;
                            break;
                    }
                    //11.0.0.1 动画任务框动画计时轴顶部无限延时问题
                    if (pInfo.MinLinePos > 0)
                    {
                        // A limit of 0 or less is left unset on the data rather than being turned
                        // into a position at the base time.
                        timeLineData.MinLinePos = dtBase.AddMilliseconds(pInfo.MinLinePos);
                    }
                    if (pInfo.MaxLinePos > 0)
                    {
                        timeLineData.MaxLinePos = dtBase.AddMilliseconds(pInfo.MaxLinePos);
                    }

                    // 动画描述
                    string animation_desc = GetAnimationString(pInfo.PresetClass, pInfo.AnimationID);
                    // A non-empty result is a string resource key, looked up here. Class 5 items
                    // with no table entry get the user-defined label instead. Other classes with
                    // no entry keep the data's default AnimationString.
                    if (animation_desc != "")
                    {
                        timeLineData.AnimationString = HslApp.StringManager.GetString(animation_desc);
                    }
                    else if (pInfo.PresetClass == 5)
                    {
                        // Reached only when the class table gave no key; for class 5
                        // GetAnimationString always returns empty, so every class 5 item lands
                        // here.
                        timeLineData.AnimationString = HslApp.StringManager.GetString(@"IDS_AnimationUserDef");
                    }

                    //动画项index，在序列中的位置：预览的时候会增加animination
                    int iIndex = (int)i - skipCount + (int)AddAnimCount;
                    // The list position is the animation index, minus items skipped so far, plus
                    // rows added for preview. For example, i=3 with one skip and one preview row
                    // added gives iIndex 3.
                    TimeLineData pOldData = listWidget.GetItemData(iIndex);

                    // 增加的预览的行
                    if (listWidget.IsAnimationPreviewRun && (timeLineData.TextDelayType != 0)) // 时间闪烁控制显示模式
                    {
                        // 预览时需要加上重复次数
                        double dTmpEndTime = endTime * pInfo.RepeatCount;
                        // 记录原始值
                        uint uTextDelayType = timeLineData.TextDelayType;
                        // The original delay values are saved before being cleared, because the
                        // main row is drawn without a text delay and only the second row uses
                        // them.
                        uint uTextDelay = timeLineData.TextDelay;
                        // 加上时隐藏时间
                        timeLineData.TextDelayType = 0;
                        timeLineData.TextDelay = 0;

                        // The main row's limit is start plus bar length times repeats. For
                        // example, start 500, bar 1500 and 2 repeats give 500 + 3000 = 3500 ms
                        // after the base.
                        timeLineData.MaxLinePos = dtBase.AddMilliseconds(pInfo.StartTime + (dTmpEndTime + 0));
                        // The image is built once and shared by both preview rows.
                        Image animationImage = GetAnimationImage(pInfo.PresetClass, pInfo.AnimationID, pInfo.CommandType);
                        // 动画
                        HslAnimationTimelineListItem itemData = new HslAnimationTimelineListItem(timeLineData, notifier)
                        {
                            Number = shape_index,
                            StartByImage = GetStartByImage((int)pInfo.NodeType),
                            AnimationTypeImage = animationImage,
                            Caption = pInfo.Name,
                        };
                        // Each new row gets the current workspace scale so its bar width matches
                        // the ruler.
                        itemData.SetSecondsScale(secondsScale);
                        // 移除并插入
                        if (listWidget.RemoveAt(iIndex))
                        {
                            // The slot is replaced in place when it exists. When RemoveAt reports
                            // failure, for example past the end, the row is appended.
                            listWidget.InsertItem(iIndex, itemData);
                        }
                        else
                        {
                            listWidget.AddItem(itemData);
                        }// if

                        // The second row takes the next slot, and AddAnimCount below shifts every
                        // later animation down by one row.
                        iIndex++;

                        // 时隐藏动画
                        HslAnimationTimelineListItem itemDataTextHide = new HslAnimationTimelineListItem(
                            new TimeLineData(timeLineData) 
                            {
                                TextDelayType = uTextDelayType, 
                                TextDelay = uTextDelay,
                                MinLinePos = dtBase.AddMilliseconds(pInfo.StartTime + (dTmpEndTime + 0)),
                                MaxLinePos = null,
                                StartTime = dtBase.AddMilliseconds(pInfo.StartTime + (dTmpEndTime + 0)),
                                EndTime = dtBase.AddMilliseconds(pInfo.StartTime + (dTmpEndTime+0) + endTime)
                            }, notifier);
                        // The follow-up row always shows the start-after-previous icon (type 1),
                        // whatever the item's own node type, and its caption is the text contents
                        // rather than the name.
                        itemDataTextHide.StartByImage = GetStartByImage(1);
                        itemDataTextHide.AnimationTypeImage = animationImage;
                        itemDataTextHide.Caption = pInfo.Contents;
                        itemDataTextHide.SetSecondsScale(secondsScale);
                        // 移除并插入
                        if (listWidget.RemoveAt(iIndex))
                        {
                            listWidget.InsertItem(iIndex, itemDataTextHide);
                        }
                        else
                        {
                            listWidget.AddItem(itemDataTextHide);
                        }// if

                        // 增加的动画数
                        AddAnimCount++;

                        // In preview, rows are always rewritten without comparing to the old data,
                        // so every preview item counts as a change.
                        bItemChanged = true;
                    }
                    else
                    {
                        //11.0.0.0.377 动画窗格中“长延时”、“自动恢复”都没开; 多出"无标题"文本
                        bool bNullTitle = (timeLineData.ItemUIState == (uint)AnimationItemUIState.Middle
                                           || timeLineData.ItemUIState == (uint)AnimationItemUIState.ExtendedBottom
                                           || String.IsNullOrEmpty(timeLineData.Name));

                        // A new row is built only when the fresh data is unequal to the stored
                        // data under TimeLineData's != operator. Otherwise only the caption is
                        // refreshed. Captions are "Name: contents" with newlines as spaces, just
                        // the contents for Middle or ExtendedBottom rows or an empty name, and
                        // just the name when there are no contents.
                        if (timeLineData != pOldData)
                        {
                            // 动画
                            HslAnimationTimelineListItem itemData = new HslAnimationTimelineListItem(timeLineData, notifier)
                            {
                                Number = shape_index,
                                StartByImage = GetStartByImage((int)pInfo.NodeType),
                                AnimationTypeImage = GetAnimationImage(pInfo.PresetClass, pInfo.AnimationID, pInfo.CommandType),
                                Caption = String.IsNullOrEmpty(pInfo.Contents)
                                              ? pInfo.Name
                                              : (bNullTitle ? pInfo.Contents.Replace("\n", " ") : (pInfo.Name + ": " + pInfo.Contents.Replace("\n", " "))),
                            };
                            // Same scale rule as the preview rows: every rebuilt row takes the
                            // property value read above.
                            itemData.SetSecondsScale(secondsScale);

                            // 移除并插入
                            if (listWidget.RemoveAt(iIndex))
                            {
                                listWidget.InsertItem(iIndex, itemData);
                            }
                            else
                            {
                                listWidget.AddItem(itemData);
                            }// if

                            bItemChanged = true;
                        }
                        else
                        {
                            // When the data compares equal but the text contents differ, the
                            // existing row object is kept. Its caption and the first time bar's
                            // contents are updated in place, and bItemChanged stays false.
                            if (timeLineData.Contents != pOldData.Contents)
                            {
                                // GetItem may return null for an index with no row; then nothing
                                // is updated.
                                HslAnimationTimelineListItem timelineitem = listWidget.GetItem(iIndex);
                                if (timelineitem != null)
                                {

                                    // Same caption rule as for new rows, but built from the data's
                                    // Name and Contents instead of the raw item info.
                                    timelineitem.Caption = String.IsNullOrEmpty(timeLineData.Contents)
                                                               ? timeLineData.Name
                                                               : (bNullTitle
                                                                      ? timeLineData.Contents.Replace("\n", " ")
                                                                      : (timeLineData.Name + ": " +
                                                                         timeLineData.Contents.Replace("\n", " ")));
                                    // Index 0 assumes the row holds at least one time bar; only
                                    // that first bar's contents are changed.
                                    timelineitem.TimeLineBarDatas[0].Contents = timeLineData.Contents;
                                }
                            }
                        }// if
                    }
                }
                else
                {
                    // 行计数
                    rowIndex++;
                    // A skipped item still uses up a row number, so rowIndex advances. skipCount
                    // pulls later items up one list slot. When the skipped item is click-started,
                    // listIndex still advances, so later click numbers do not shift.
                    skipCount++;
                    // 移除的动画所在节点类型是策略节点时
                    if (animationBase.IsSkipItem(i) && animationBase.GetItemNodeType(i) == 0)
                    {
                        // list下标计数
                        listIndex++;
                    }
                }//if
            }// for

            // 移除多余的项
            i = i - (uint)skipCount + AddAnimCount;
            // i is now the number of rows this pass should leave. It is the loop's stop index,
            // which may be a preview break point, minus skips plus added preview rows. Anything
            // beyond that is removed.
            listItemCount = listWidget.GetCount();
            // For example, 6 rows with a target of 4 removes index 4 twice, because each removal
            // shifts the next row down into that slot.
            while (listItemCount > i)
            {
                listWidget.RemoveAt((int)i);
                listItemCount--;
                bItemChanged = true;
            }
            // 动画预览态动画面板ListItem状态不发送动画窗格通知
            if (listWidget.IsAnimationPreviewRun)
            {
                // During preview the selection is cleared through the event-locked setter and the
                // method ends, so no selection restore or framework update runs.
                listWidget.SetSelectedIndexByEventLock(-1);
                return;
            }

            // 更新选中状态
            if (bItemChanged)
            {
                // 组合动画复制后,设置选中状态
                if (listWidget.AfterDragIndexs.Count>0)
                {
                    // Indices saved after a drag take priority and are used once; clearing them
                    // makes later updates fall back to the wrapper's selection.
                    listWidget.SetSelectedIndex(listWidget.AfterDragIndexs);
                    listWidget.AfterDragIndexs.Clear();
                }
                else
                {
                    // The wrapper's stored selection is applied again after rows were replaced,
                    // since new row objects do not carry the old selection.
                    selectItems = animationBase.GetSelectItems();
                    listWidget.SetSelectedIndex(selectItems);
                    // When a time change is flagged, the list is scrolled to the ruler's current
                    // horizontal offset, and the flag is cleared so this happens only once per
                    // change.
                    if (listWidget.IsChagedTime && listWidget.GetRuler() != null)// 处理时间滚动条向右滚动不了的问题
                    {
                        double timeOffset = listWidget.GetRuler().GetRulerScroll().HorizontalOffset;
                        listWidget.UpdateScrollPosByOffset(timeOffset);
                        listWidget.IsChagedTime = false;
                    }
                }
                // Runs only when some row changed, so updates that change nothing do not cause a
                // framework-wide refresh.
                HslApp.Framework.Update(-1);
            }// if
        }

        #region Get Data

        /// <summary>
        /// 表情定义图片
        /// </summary>
        /// <param name="itemIndex"></param>
        /// <returns></returns>
        private Image GetStartByImage(int itemIndex)
        {
            // Maps node type to its start icon: 0 is click, 1 is after previous, and 2 or any
            // other value is with previous. GetNodeString falls back to the click text instead, so
            // an unknown type can show the concurrent icon with the click label.
            switch (itemIndex)
            {
                case 0:
                    return HslApp.ImageManager.GetImage(Img_StartByClick);
                case 1:
                    return HslApp.ImageManager.GetImage(Img_StartBySerial);
                case 2:
                    return HslApp.ImageManager.GetImage(Img_StartByConcurrent);
                default:
                    return HslApp.ImageManager.GetImage(Img_StartByConcurrent);
            }
        }

        /// <summary>
        /// 转换btn图标类型
        /// </summary>
        /// <param name="presetClass"></param>
        /// <param name="presetId"></param>
        /// <returns></returns>
        private ButtonIconType ConvertButtonIconType(uint presetClass, int presetId)
        {
            // Classes 0 to 4 and any unknown class give Arrow. Class 5 gives Smile for preset 1
            // and Element for preset 2, and other class 5 presets fall back to Arrow.
            switch (presetClass)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                    return ButtonIconType.Arrow;
                // The inner switch has no default, so unmatched presets break out to the Arrow
                // return below.
                case 5:
                    switch (presetId)
                    {
                        case 1:
                            return ButtonIconType.Smile;
                        case 2:
                            return ButtonIconType.Element;
                    }
                    break;
            }
            // Because Arrow is the fallback, a non-zero bar length is computed in OnUpdate for
            // every item except class 5 presets 1 and 2.
            return ButtonIconType.Arrow;
        }

        /// <summary>
        /// 表情定义图片
        /// </summary>
        /// <param name="presetClass"></param>
        /// <param name="AnimationID"></param>
        /// <param name="commandType"></param>
        /// <returns></returns>
        private Image GetAnimationImage(uint presetClass, uint AnimationID, int commandType)
        {
            // nIndex stays 0, so the crop below always takes the leftmost TypeItemWidth by
            // TypeItemHeight tile of the source image.
            int nIndex = 0;

            Image image = null;

            // Entrance and exit IDs 112 to 117 use the combined icons. Emphasis IDs split between
            // text and combined icons. Paths look up a table, Verb uses the custom icon, and media
            // calls pick by command type.
            switch ((HslAnimationDef.HslTimeNodePresetClassType)presetClass)
            {
                case HslAnimationDef.HslTimeNodePresetClassType.eTimeNodePresetClassType_Entr:
                    switch (AnimationID)
                    {
                        case 112:
                        case 113:
                        case 114:
                        case 115:
                        case 116:
                        case 117:
                            image = HslApp.ImageManager.GetImage(Imglst_AppearBothName);
                            break;
                        default:
                            image = HslApp.ImageManager.GetImage(Imglst_AppearName);
                            break;
                    }
                    break;
                case HslAnimationDef.HslTimeNodePresetClassType.eTimeNodePresetClassType_Exit:
                    switch (AnimationID)
                    {
                        case 112:
                        case 113:
                        case 114:
                        case 115:
                        case 116:
                        case 117:
                            image = HslApp.ImageManager.GetImage(Imglst_DisappearBothName);
                            break;
                        default:
                            image = HslApp.ImageManager.GetImage(Imglst_DisappearName);
                            break;
                    }
                    break;
                case HslAnimationDef.HslTimeNodePresetClassType.eTimeNodePresetClassType_Emph:
                    switch (AnimationID)
                    {
                        case 98:
                        case 99:
                        case 101:
                        case 102:
                        case 103:
                        case 104:
                        case 107:
                        case 108:
                            image = HslApp.ImageManager.GetImage(Imglst_ImposingTextName);
                            break;
                        case 105:
                        case 106:
                        case 109:
                        case 110:
                        case 111:
                            image = HslApp.ImageManager.GetImage(Imglst_ImposingBothName);
                            break;
                        default:
                            image = HslApp.ImageManager.GetImage(Imglst_ImposingName);
                            break;
                    }
 
                    break;
                case HslAnimationDef.HslTimeNodePresetClassType.eTimeNodePresetClassType_Path:
                    {
                        // The first table entry with a matching id wins, and its file name gets
                        // the "sm_" prefix. With no match, image stays null and a blank icon is
                        // returned.
                        for (int pathIndex = 0; pathIndex < HslAnimationDef.s_MovePathGroupCount; pathIndex++)
                        {
                            if (HslAnimationDef.s_MovePathGroupMappingTable[pathIndex].AnimationId == AnimationID)
                            {
                                string fileName = "sm_" + HslAnimationDef.s_MovePathGroupMappingTable[pathIndex].ImageFileName;
                                image = HslApp.ImageManager.GetImage(fileName);
                                break;
                            }
                        }
                    }
                    break;
                case HslAnimationDef.HslTimeNodePresetClassType.eTimeNodePresetClassType_Verb:
                    image = HslApp.ImageManager.GetImage(Imglst_CustomName);
                    break;
                case HslAnimationDef.HslTimeNodePresetClassType.eTimeNodePresetClassType_Mediacall:
                    // Media icons are returned as loaded, without the 16x16 crop applied to the
                    // other kinds. Command types other than 1, 2 or 3 leave image null and fall
                    // through to the blank icon.
                    switch (commandType)
                    {
                        case 2:
                            return image = HslApp.ImageManager.GetImage(Img_MultimediaPlay);
                        case 1:
                            return image = HslApp.ImageManager.GetImage(Img_MultimediaPause);
                        case 3:
                            return image = HslApp.ImageManager.GetImage(Img_MultimediaStop);
                    }
                    break;
            }

            // A missing image or a source that is not a BitmapSource gives a blank TypeItemWidth
            // by TypeItemHeight image, so callers always receive an Image.
            if (image == null)
            {
                return Image.CreateNullImage(HslApp.ControlEngine, TypeItemWidth, TypeItemHeight);
            }

            BitmapSource bitmapSource = image.Source as BitmapSource;
            if (bitmapSource == null)
            {
                return Image.CreateNullImage(HslApp.ControlEngine, TypeItemWidth, TypeItemHeight);
            }
            // The bitmap is copied through Pixels into a new BitmapSource of just the cropped
            // rectangle, and wrapped in a new Image for the control engine.
            Pixels pixels = PixelsUtil.BitmapSourceToPixels(bitmapSource, new Int32Rect(nIndex * TypeItemWidth, 0, TypeItemWidth, TypeItemHeight));
            ImageSource imgSource = PixelsUtil.PixelsToBitmapSource(pixels);
            Image img = new Image(HslApp.ControlEngine, imgSource);

            return img;
        }

        private string GetNodeString(uint NodeType)
        {
            string nodeString = "";
            // Text for the start mode: 1 is after previous, 2 is with previous, and every other
            // value, including 0, is click.
            switch (NodeType)
            {
                case 1:
                    nodeString = HslApp.StringManager.GetString("IDS_AnimationStartBySerial");
                    break;
                case 2:
                    nodeString = HslApp.StringManager.GetString("IDS_AnimationStartByConcurrent");
                    break;
                default: // 点击开始
                    nodeString = HslApp.StringManager.GetString("IDS_AnimationStartByClick");
                    break;
            }
            return nodeString;
        }


        /// <summary>
        /// 得到动画描述字符串
        /// </summary>
        /// <param name="presetClass"></param>
        /// <param name="animationID"></param>
        /// <returns></returns>
        private string GetAnimationString(uint presetClass, uint animationID)
        {
            int i;

            // Class 0 searches the appear table, 2 emphasis, 1 finish and 3 path. The first entry
            // whose AnimationId matches gives the string resource key.
            if (presetClass == 0)
            {
                for (i = 0; i < HslAnimationDef.s_ApperGroupCount; i++)
                {
                    if (HslAnimationDef.s_ApperGroupMappingTable[i].AnimationId == animationID)
                    {
                        return HslAnimationDef.s_ApperGroupMappingTable[i].StringRes;
                    }
                }
            }
            else if (presetClass == 2)
            {
                for (i = 0; i < HslAnimationDef.s_EmphasisGroupCount; i++)
                {
                    if (HslAnimationDef.s_EmphasisGroupMappingTable[i].AnimationId == animationID)
                    {
                        return HslAnimationDef.s_EmphasisGroupMappingTable[i].StringRes;
                    }
                }
            }
            else if (presetClass == 1)
            {
                for (i = 0; i < HslAnimationDef.s_FinishGroupCount; i++)
                {
                    if (HslAnimationDef.s_FinishGroupMappingTable[i].AnimationId == animationID)
                    {
                        return HslAnimationDef.s_FinishGroupMappingTable[i].StringRes;
                    }
                }
            }
            else if (presetClass == 3)
            {
                for (i = 0; i < HslAnimationDef.s_MovePathGroupCount; i++)
                {
                    if (HslAnimationDef.s_MovePathGroupMappingTable[i].AnimationId == animationID)
                    {
                        return HslAnimationDef.s_MovePathGroupMappingTable[i].StringRes;
                    }
                }
            }

            // An empty string means no key, either for an unlisted class or for an id missing from
            // its table; OnUpdate relies on this to choose its fallback label.
            return ""; 
        }


        /// <summary>
        /// 生成空白 
        /// </summary>
        /// <param name="itemIndex"></param>
        /// <returns></returns>
        private Image GetThumbImage(int itemIndex)
        {
            // 创建visual
            DrawingVisual drawingVisual = new DrawingVisual();
            // Draws a 15x15 grey square with a 1-pixel black border at the origin. It is rendered
            // into a 400x16 bitmap at 96 dpi, so the rest of the bitmap stays empty.
            RenderTargetBitmap targetBitmap = null;

            using (DrawingContext dc = drawingVisual.RenderOpen())
            {
                Rect rect = new Rect(0, 0, 15, 15);// 缩略图大小 
                DrawRect(dc,Color.FromArgb(255,180,180,180),rect);
                dc.Close();
                // The visual is rendered after the drawing context is closed, since a
                // DrawingVisual's content is only committed on close.
                targetBitmap = new RenderTargetBitmap(400, 16, 96, 96, PixelFormats.Default);
                targetBitmap.Render(drawingVisual);
                return new Image(HslApp.ControlEngine, targetBitmap);
            }
        }

        //画图形
        private void DrawRect(DrawingContext dc, Color brushColor, Rect rect)
        {
            // A new pen and brush are created on every call, with a 1.0 black outline around the
            // given fill colour.
            Pen vpen = new Pen(Brushes.Black, 1.0);
            Brush brush = new SolidColorBrush(brushColor);
            dc.DrawRectangle(brush, vpen, rect);
        }
        #endregion

        #endregion

    }

    /// <summary>
    /// 动画任务窗格时间标尺 刷新
    /// </summary>
    class AnimationTimelineRulerUpdater : HslUpdater
    {
        /// <summary>
        /// Same gate as the list updater: base enablement, a current frame, and one of the three
        /// layout types.
        /// </summary>
        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled())
            {
                return false;
            }

            HslFrame hslFrame = HslApp.Instance.Current;
            if (hslFrame == null)
            {
                return false;
            }

            int activeLayout = hslFrame.LayoutManager.GetActiveLayoutType();
            // 只在任务窗格显示状态时生效
            switch (activeLayout)
            {
                case 1:
                case 4:
                case 8:
                    {
                        return true;
                    }
                default: return false;
            }
        }

        /// <summary>
        /// Links the ruler to its timeline list, makes sure it has an item, and applies the
        /// workspace scale on every update.
        /// </summary>
        protected override void OnUpdate(Hnc.Controls.Widgets.Widget widget, int flag)
        {
            if (widget == null)
            {
                return;
            }

            HslAnimationTimelineRuler timeline = widget as HslAnimationTimelineRuler;
            if (timeline == null)
            {
                return;
            }

            // 更新时间标尺与时间线的引用
            if (timeline.GetTimeline() == null && widget.Parent != null)
            {
                // The list is searched from the ruler's grandparent. The cast throws if the found
                // widget is not an HslAnimationTimelineList, and a null result leaves the ruler
                // unlinked until a later update.
                IView parent = widget.Parent.Parent;
                HslAnimationTimelineList listWidget = (HslAnimationTimelineList)parent.Find("TimeLine_ME", true);
                if (listWidget != null)
                {
                    timeline.SetTimeline(listWidget);
                }
            }
            // 如果个数等于0，手动添加一项
            if (timeline.GetCount() == 0)
            {
                // An empty ruler gets exactly one default item, so it always has something to draw
                // the scale on.
                timeline.Clear();
                HslAnimationTimelineRulerItem ritem = new HslAnimationTimelineRulerItem();
                timeline.AddItem(ritem);
            }

            // Unlike the list, the ruler takes the property value on every update, even when it is
            // unchanged.
            double secondsScale = HslApp.Instance.WorkspaceProperty.GetProperty(HslDef.HslWorkspaceProperty.HSL_TIMELINE_SECONDS_UNITSIZE);
            timeline.SetSecondsScale(secondsScale);
            
        }
    }

	/// <summary>
	/// 动画任务窗格按钮 刷新
	/// </summary>
	class AnimationWorkspaceButtonBase : HslUpdater
	{
        /// <summary>
        /// Cached by OnVisible and read by the derived button updaters' OnIsEnabled; it stays null
        /// until OnVisible finds the list.
        /// </summary>
        protected HslAnimationTimelineList timelineList;
        /// <summary>
        /// The container the cached list was found from. A different container makes OnVisible
        /// search again, so buttons reused in another pane do not keep a stale list.
        /// </summary>
        private Hnc.Controls.Views.View timelineListParent;

        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled())
            {
                return false;
            }

            HslFrame hslFrame = HslApp.Instance.Current;
            if (hslFrame == null)
            {
                return false;
            }

            int activeLayout = hslFrame.LayoutManager.GetActiveLayoutType();
            // 只在任务窗格显示状态时生效
            switch (activeLayout)
            {
                case 1:
                case 4:
                case 8:
                    {
                        return true;
                    }
                default: return false;
            }
        }

        protected override void OnVisible(Widget widget)
        {
            // The cast throws if the parent is not a View. A null parent leaves the cache as it
            // is.
            Hnc.Controls.Views.View parent = (Hnc.Controls.Views.View)widget.Parent;
            if (parent == null)
            {
                return;
            }
            // The search runs from the grandparent for a widget named "TimeLine_ME". A failed
            // lookup keeps any earlier cached list and its parent.
            if (timelineList == null || timelineListParent != parent)
            {
                if (parent.Parent == null)
                {
                    return;
                }
                HslAnimationTimelineList listWidget = (HslAnimationTimelineList)parent.Parent.Find("TimeLine_ME", true);
                if (listWidget != null)
                {
                    timelineList = listWidget;
                    timelineListParent = parent;
                }
            }
        }
	}

    /// <summary>
    /// 动画任务窗格放大时间标度按钮 刷新
    /// </summary>
    class AnimationWorkspaceSecondsIncreaseUpdater : AnimationWorkspaceButtonBase
    {
        /// <summary>
        /// An empty override, so these buttons never look up or cache the list; their state depends
        /// only on the scale property.
        /// </summary>
        protected override void OnVisible(Widget widget)
        {
        }

        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled())
            {
                return false;
            }
            // 标度增加
            double secondsScale = HslApp.Instance.WorkspaceProperty.GetProperty(HslDef.HslWorkspaceProperty.HSL_TIMELINE_SECONDS_UNITSIZE);
            // Enabled only while one doubling stays within the maximum. For example, a unit size
            // of 100 is allowed when 200 does not exceed TimeLineSecondsUnitSizeMax.
            secondsScale *= 2;// 加倍
            // Equal to the maximum after doubling still counts as enabled; only a strictly larger
            // result disables the button.
            if (secondsScale > HslAnimationDef.TimeLineSecondsUnitSizeMax) 
            {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// 动画任务窗格缩小时间标度按钮 刷新
    /// </summary>
    class AnimationWorkspaceSecondsDecreaseUpdater : AnimationWorkspaceButtonBase
    {
        protected override void OnVisible(Widget widget)
        {
        }

        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled())
            {
                return false;
            }
            // 标度减少；
            double secondsScale = HslApp.Instance.WorkspaceProperty.GetProperty(HslDef.HslWorkspaceProperty.HSL_TIMELINE_SECONDS_UNITSIZE);
            // Enabled only while one halving stays at or above the minimum. For example, 100 is
            // allowed when 50 is not below TimeLineSecondsUnitSizeMin.
            secondsScale /= 2;// 折半
            if (secondsScale < HslAnimationDef.TimeLineSecondsUnitSizeMin)
            {
                return false;
            }

            return true;
        }
    }

    /// <summary>
    /// 动画任务窗格播放预览按钮 刷新
    /// </summary>
    class AnimationWorkspaceRunPreviewUpdater : AnimationWorkspaceButtonBase
    {
        /// <summary>
        /// Keeps the base OnVisible, so it depends on the list having been cached; before that it
        /// returns false.
        /// </summary>
        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled())
            {
                return false;
            }

            if (timelineList == null)
            {
                return false;
            }

            // GetCount is checked only for a negative value, so an empty list does not disable the
            // button by itself; the wrapper decides below.
            int itemCount = timelineList.GetCount();
            if (itemCount < 0)
            {
                return false;
            }

            HslFrame currentFrame = HslApp.Instance.Current;
            if (currentFrame == null)
            {
                return false;
            }
            HslWorkspaceManager hslWorkspaceManager = currentFrame.FrameProxy.GetWorkspaceManager();
            if (hslWorkspaceManager == null)
            {
                return false;
            }

            // The wrapper is chosen the same way as in the list updater, reusing the notifier's
            // AnimationBase when there is one, and the wrapper gives the final answer.
            ITimeLineNotify notifier = timelineList.GetNotifier();
            HslWSAnimationBase animationBase = null;
            AnimationTimelineNotifier animaNotifier = notifier as AnimationTimelineNotifier;
            if (animaNotifier != null)
            {
                animationBase = animaNotifier.AnimationBase;
            }
            else
            {
                animationBase = new HslWSAnimationBase(hslWorkspaceManager.GetAnimationBase());
            }

            if (animationBase == null)
            {
                return false;
            }
            // When no AnimationTimelineNotifier is attached, this queries a fresh wrapper built
            // just for this check.
            return animationBase.IsEnablePreviewBtn();
        }
    }

	/// <summary>
	/// 动画任务窗格上移按钮 刷新
	/// </summary>
	class AnimationWorkspaceOrderUpUpdater : AnimationWorkspaceButtonBase
	{
		protected override bool OnIsEnabled()
		{
			if (!base.OnIsEnabled()) 
			{
				return false;
			}

            if (timelineList == null)
            {
                return false;
            }
			
			// Needs at least one selected row and a cached list.
			int selectItemCount = timelineList.GetSelectedItemsCount();
			if (selectItemCount < 1)
			{
				return false;
			}

			// Moving up needs the topmost selected row below index 0. For example, a selection
			// starting at row 0 disables the button, and one starting at row 2 enables it.
			int topItemIndex = timelineList.GetTopSelectIndex();
			if (topItemIndex <= 0)
			{
				return false;
			}

			return true;
		}
	}

	/// <summary>
	/// 动画任务窗格下移按钮 刷新
	/// </summary>
	class AnimationWorkspaceOrderDownUpdater : AnimationWorkspaceButtonBase
	{
		protected override bool OnIsEnabled()
		{
			if (!base.OnIsEnabled()) 
			{
				return false;
			}
            if (timelineList == null)
            {
                return false;
            }
			int selectItemCount = timelineList.GetSelectedItemsCount();
			if (selectItemCount < 1)
			{
				return false;
			}

			// Moving down needs the bottommost selected row above the last index.
			int bottomItemIndex = timelineList.GetBottomSelectIndex();
			int itemCount = timelineList.GetCount();
			// For example, with 5 rows, a bottom selection at index 4 (count minus 1) disables the
			// button, and at index 3 enables it.
			if (bottomItemIndex >= itemCount - 1)
			{
				return false;
			}

			return true;
		}
	}

    /// <summary>
    /// 动画任务窗格删除按钮 刷新
    /// </summary>
    class AnimationWorkspaceRemoveButtonUpdater : AnimationWorkspaceButtonBase
    {
        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled())
            {
                return false;
            }
            if (timelineList == null)
            {
                return false;
            }
            // Enabled whenever the cached list has any selected row, however many are selected.
            int selectItemCount = timelineList.GetSelectedItemsCount();
            if (selectItemCount > 0)
            {
                return true;
            }

            return false;
        }
    }
}
