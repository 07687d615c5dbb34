/*
 * Holds the splitter layout state of the normal view: size limits for the outline and thumbnail
 * panes, the restore ratios of the vertical and horizontal splitters, and each splitter's
 * minimized, restored or maximized state. Reset loads fixed defaults. UpdateChangeSize and
 * UpdateThumbnailViewMaxMin recompute the pane maximums from the window width, and the SetRestore
 * methods record dragged ratios. GetViewProperty packs ratios and states into an HncParameterSet,
 * and SetViewProperty reads them back and marks the settings valid. Both choose the vertical ratio
 * field from IsOutlineIcon at the time of the call.
 */
using HncParameterSetModule;

namespace Hsl.Layout
{
    public class HslNormalViewProperty
    {
        /// <summary>
        /// Splitter position states. Their numeric values 0, 1 and 2 are what GetViewProperty
        /// writes and SetViewProperty casts back.
        /// </summary>
        public enum HslSplitterBarState
        {
            /// <summary>
            /// 最小化
            /// </summary>
            eSplitterMinimized = 0,
            /// <summary>
            /// 恢复
            /// </summary>
            eSplitterRestored,
            /// <summary>
            /// 最大化
            /// </summary>
            eSplitterMaximized
        }

        /// <summary>
        /// 转换单位
        /// </summary>
        public double FixedUnit
        {
            get
            {
                // A constant with the same number that Reset gives NoteTextViewMaxRatio, which is
                // the top of the horizontal ratio range.
                return 100000.00;
            }
        }

        /// <summary>
        /// 左侧区域固定宽度
        /// </summary>
        public double SideRegionMinWidth
        {
            get { return 27.0; }
        }

        /// <summary>
        /// 备注视图最大比例
        /// </summary>
        public double NoteTextViewMaxRatio { get; private set; }

        /// <summary>
        /// 备注视图最小比例
        /// </summary>
        public double NoteTextViewMinRatio { get; private set; }

        /// <summary>
        /// 备注视图最大宽度
        /// </summary>
        public double ThumbnailViewMax { get; set; }

        /// <summary>
        /// 备注视图最小宽度
        /// </summary>
        public double ThumbnailViewMin { get; set; }

        /// <summary>
        /// 新备注视图最大宽度
        /// </summary>
        private double ThumbnailViewBaseMax { get; set; }

        /// <summary>
        /// 大纲视图最大宽度
        /// </summary>
        public double OutlineViewMax{ get; private set; }

        /// <summary>
        /// 大纲视图最小宽度
        /// </summary>
        public double OutlineViewMin { get; private set; }

        /// <summary>
        /// 面板视图：备注视图高度比例
        /// </summary>
        public double RestoreVerticalRatio { get; set; }
        
        /// <summary>
        /// 大纲视图：面板视图宽度比例
        /// </summary>
        public double RestoreVerticalOutlineRatio { get; set; }

        /// <summary>
        /// 备注视图：大纲视图宽度比例
        /// </summary>
        public double RestoreHorizontalRatio { get; set; }

        /// <summary>
        /// 面板视图是否收回备注视图
        /// </summary>
        public bool IsSnapVertical { get; set; }

        /// <summary>
        /// 面板视图上面板比例改变
        /// </summary>
        public HslSplitterBarState VerticalBarState { get; set; }

        /// <summary>
        /// 备注视图左侧比例改变
        /// </summary>
        public HslSplitterBarState HorizontalBarState { get; set; }

        /// <summary>
        /// 设置是否有效
        /// 切换、最大化时强制设置有效,（也可通过{VerticalBarState & HorizontalBarState}判断（除拖动之外））
        /// </summary>
        public bool IsValid { get; set; }

        /// <summary>
        /// 大纲图标记
        /// </summary>
        public bool IsOutlineIcon { get; set; }

        /// <summary>
        /// How the normal view's screen is split (none, horizontal, vertical).
        /// </summary>
        public Hsl.Define.HslDef.HslSplitScreenType SplitScreenType { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public HslNormalViewProperty() 
        {
            // Reset(true) loads all defaults and leaves IsValid false until a restore or a caller
            // sets it.
            Reset(true);
        }

        /// <summary>
        /// 重置，显示比例处已设置，此处不用再设置，保留扩展
        /// </summary>
        public void Reset(bool isInit)
        {
            // Every value here is a fixed default. SplitScreenType is not touched, and IsValid
            // changes only when isInit is true, so Reset(false) keeps the current validity.
            NoteTextViewMaxRatio = 100000.00;
            NoteTextViewMinRatio = 28333.00;
            ThumbnailViewMax = 517.00;
            ThumbnailViewMin = 68.00;
            OutlineViewMax = 1000.00;
            OutlineViewMin = 110.00;

            RestoreVerticalRatio = 12579.00;
            RestoreVerticalOutlineRatio = 27578.00;
            RestoreHorizontalRatio = 90000.00;

            IsSnapVertical = true;
            VerticalBarState = HslSplitterBarState.eSplitterRestored;
            HorizontalBarState = HslSplitterBarState.eSplitterRestored;

            IsOutlineIcon = true;

            // The width cap used by UpdateChangeSize. UpdateThumbnailViewMaxMin replaces it when
            // the window is wide enough.
            ThumbnailViewBaseMax = 539.00;

            if (isInit)
            {
                IsValid = false;
            }
        }

        /// <summary>
        /// 设置备份点
        /// </summary>
        public HncParameterSet GetViewProperty()
        {
            // Each value goes under a numeric id that SetViewProperty reads back with the same id,
            // so the ids in both methods must stay in step.
            HncParameterSet parameter = new HncParameterSet(646);
            parameter.SetUInt(16384, 6, (IsOutlineIcon == true) ? 1U : 0);
            // Only one vertical ratio is saved. The same id holds RestoreVerticalRatio when
            // IsOutlineIcon is true and RestoreVerticalOutlineRatio otherwise.
            if (IsOutlineIcon == true)
            {
                parameter.SetFloat(16389, 10, (float)RestoreVerticalRatio);
            }
            else
            {
                parameter.SetFloat(16389, 10, (float)RestoreVerticalOutlineRatio);
            }
            parameter.SetUInt(16387, 6, (uint)VerticalBarState);
            parameter.SetUInt(16385, 6, (IsSnapVertical == true) ? 1U : 0);
            // The int cast drops the fraction before the float conversion, so 90000.7 is saved as
            // 90000. The vertical ratio above keeps its fraction within float precision.
            parameter.SetFloat(16391, 10, (float)(int)RestoreHorizontalRatio);
            parameter.SetUInt(16388, 6, (uint)HorizontalBarState);

            return parameter;
        }

        /// <summary>
        /// 恢复备份点
        /// </summary>
        public void SetViewProperty(HncParameterSet set)
        {
            // IsOutlineIcon is not read from the set, so the current flag decides which vertical
            // field receives the saved ratio. The value returns to its original field only if the
            // flag equals the one GetViewProperty used.
            if (IsOutlineIcon == true)
            {
                RestoreVerticalRatio = set.GetFloat(16389);
            }
            else
            {
                RestoreVerticalOutlineRatio = set.GetFloat(16389);
            }

            // States are cast straight from the stored number: 0 is minimized, 1 is restored and 2
            // is maximized.
            VerticalBarState = (HslSplitterBarState)set.GetUInt(16387);
            IsSnapVertical = (set.GetUInt(16385) == 0) ? false : true;
            // Assigned directly rather than through SetRestoreHorizontalRatio, so
            // HorizontalBarState comes from the saved value and is not recomputed from the ratio.
            RestoreHorizontalRatio = set.GetFloat(16391);
            HorizontalBarState = (HslSplitterBarState)set.GetUInt(16388);

            // Marks the layout settings as valid once a backup point has been applied.
            IsValid = true;
        }

        /// <summary>
        /// 设置拖拽值，恢复
        /// </summary>
        public void SetRestoreVerticalRatio(bool isOutline, double ratio, bool isSetState)
        {
            // isOutline picks the field the same way IsOutlineIcon does in GetViewProperty and
            // SetViewProperty.
            if (isOutline == true)
            {
                RestoreVerticalRatio = ratio;
            }
            else
            {
                RestoreVerticalOutlineRatio = ratio;
            }
            // With isSetState false the vertical bar keeps its current state, for example
            // minimized, and only the ratio is recorded.
            if (isSetState)
            {
                VerticalBarState = HslSplitterBarState.eSplitterRestored;
            }
        }

        /// <summary>
        /// 备注视图左侧比例改变
        /// </summary>
        public void SetRestoreHorizontalRatio(double ratio)
        {
            // Derives the state from the ratio with inclusive bounds. With the defaults, 100000 or
            // more gives maximized, 28333 or less gives minimized, and 50000 gives restored.
            RestoreHorizontalRatio = ratio;
            if (RestoreHorizontalRatio >= NoteTextViewMaxRatio)
            {
                HorizontalBarState = HslSplitterBarState.eSplitterMaximized;
            }
            else if (RestoreHorizontalRatio <= NoteTextViewMinRatio)
            {
                HorizontalBarState = HslSplitterBarState.eSplitterMinimized;
            }
            else
            {
                HorizontalBarState = HslSplitterBarState.eSplitterRestored;
            }
        }

        /// <summary>
        /// 是否复原视图
        /// </summary>
        public bool IsRestoreVerticalSplitter()
        {
            // True only for a minimized vertical bar; restored and maximized both return false.
            if (VerticalBarState != HslSplitterBarState.eSplitterMinimized)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 主应用窗体大小发生改变
        /// </summary>
        public void UpdateChangeSize(System.Windows.Size newSize)
        {
            //左侧区域固定时，大纲区域宽度
            double size = newSize.Width * 0.85;
            // Above 740 the outline maximum becomes the width minus 220 instead of 85 percent.
            // Width 1000 gives 850, which exceeds 740, so the max is 780; width 800 gives 680,
            // which is used directly.
            if (size > 740.00)
            {
                OutlineViewMax = newSize.Width - 220.00;
            }
            else
            {
                OutlineViewMax = size;
            }

            //右侧左侧区域增大
            if (newSize.Width < ThumbnailViewBaseMax)
            {
                // Below the base cap the thumbnail maximum is 85 percent of the width, so width
                // 500 gives 425 with the default 539 cap. At width 600 the maximum is the cap
                // itself.
                ThumbnailViewMax = newSize.Width * 0.85;
            }
            else
            {
                ThumbnailViewMax = ThumbnailViewBaseMax;
            }
        }

        /// <summary>
        /// Applies caller-supplied thumbnail limits against the current window width.
        /// ThumbnailViewMin is always replaced, but ThumbnailViewBaseMax changes only when the
        /// window is at least as wide as max.
        /// </summary>
        public void UpdateThumbnailViewMaxMin(System.Windows.Size newSize, double max, double min)
        {
            // Skips only when both limits are zero; a single zero is still applied.
            if (max == 0.00 && min == 0.0)
            {
                return;
            }

            

            if (newSize.Width < max)
            {
                // In a narrow window, max is not stored as the new base. Width 400 with max 600
                // gives 340, and the base keeps its prior value for later UpdateChangeSize calls.
                ThumbnailViewMax = newSize.Width * 0.85;
            }
            else
            {
                ThumbnailViewBaseMax = max;
                ThumbnailViewMax = ThumbnailViewBaseMax;
            }

            ThumbnailViewMin = min;
        }
    }
}
