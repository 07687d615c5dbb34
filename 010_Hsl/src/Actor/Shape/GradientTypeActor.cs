/*
 * Applies a default gradient of the type chosen by a clicked widget. OnRun maps the widget id to a
 * GradationType through OnGetGradationType and widgetMap, and asks the UI helper for that type's
 * default gradient set. It passes the set to OnExecute and disposes it afterwards. OnExecute runs
 * the action with the brush set directly, or for a pen wraps it at key 40971 of a 32789 set.
 * Subclasses change the target by overriding OnExecute and OnGetGradationType and by setting isPen
 * and parameterType.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using HncParameterSetModule;
using HslAppModule;
using System.Collections.Generic;
using Hnc.Office.Util;
using Hsl.Define;

namespace Hsl.Actor.Shape
{
    class GradientTypeActor : HslFrameActor
    {
        /// <summary>
        /// 渐变类型
        /// </summary>
        protected enum GradationType
        {
            /// <summary>
            /// None is -1 and the other values count up from 0, so Linear is 0 and Title is 4. That
            /// number is what OnRun passes to GetDefaultGradientSet. Title has no widgetMap entry,
            /// so the base lookup never returns it.
            /// </summary>
            None = -1,
            /// <summary>
            /// 线性
            /// </summary>
            Linear,
            /// <summary>
            /// 射线
            /// </summary>
            Radar,
            /// <summary>
            /// 方形
            /// </summary>
            Square,
            /// <summary>
            /// 路径
            /// </summary>
            Path,
            /// <summary>
            /// 标题
            /// </summary>
            Title,
        }

        /// <summary>
        /// ID与渐变类型的转换
        /// 方便其它类扩展
        /// </summary>
        protected Dictionary<string, GradationType> widgetMap = new Dictionary<string, GradationType>() 
        { 
            {"IDC_Gradient_Linear",GradationType.Linear},
            {"IDC_Gradient_Radar",GradationType.Radar},
            {"IDC_Gradient_Square",GradationType.Square}, 
            {"IDC_Gradient_Path",GradationType.Path}
        };

        /// <summary>
        /// 背包/画笔参数集类型
        /// </summary>
        protected ParameterType parameterType { get; set; }
        /// <summary>
        /// 是否画笔
        /// </summary>
        protected bool isPen { get; set; }

        /// <summary>
        /// Returns false at the first missing piece: args or sender, frame, UI helper, a known
        /// gradient type, or a default set. Otherwise it returns OnExecute's result.
        /// </summary>
        protected override bool OnRun(RunEventArgs args)
        {
            if (args == null || args.Sender == null)
            {
                return false;
            }

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }
            Widget widget = args.Sender;
            if (widget == null)
            {
                return false;
            }
            HslUIHelper helper = frame.GetUIHelper();
            if (helper == null)
            {
                return false;
            }
            GradationType gradationType = OnGetGradationType(widget.Id);
            if (gradationType == GradationType.None)
            {
                return false;
            }
            HncParameterSet set = helper.GetDefaultGradientSet((int)gradationType);
            if (set == null)
            {
                return false;
            }

            // The default set is disposed once OnExecute returns, so overrides must not keep a
            // reference to it.
            bool bRet = OnExecute(set, isPen, widget.Id);
            if (set != null)
            {
                set.Dispose();
                set = null;
            }
            return bRet;
        }

        /// <summary>
        /// 传入渐变画刷参数集，ack
        /// 方便其它类扩展
        /// </summary>
        protected virtual bool OnExecute(HncParameterSet brushSet, bool isPen, string widgetID)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }

            bool bRet = false;
            // The pen wrapper is disposed right after execution. In the brush branch the set is
            // passed straight through, and OnRun disposes it.
            if (isPen)
            {
                HncParameterSet set = new HncParameterSet(32789);
                set.SetItemSet(40971, brushSet);
                bRet = frame.ExecuteSetAction(ActionId, set);
                set.Dispose();
                set = null;
            }
            else
            {
                bRet = frame.ExecuteSetAction(ActionId, brushSet);
            }
            return bRet;
        }

        /// <summary>
        /// 获取渐变类型
        /// 方便其它类扩展
        /// </summary>
        protected virtual GradationType OnGetGradationType(string id)
        {
            // A null, empty or unmapped id gives None, which makes OnRun stop before fetching a
            // set.
            if (string.IsNullOrEmpty(id) || !widgetMap.ContainsKey(id))
            {
                return GradationType.None;
            }
            return widgetMap[id];
        }
    }
}
