/*
 * Base for actors that apply a color taken from a widget. OnRun creates the frame action for
 * ActionId, asks a hook for the sender's color, turns it into a parameter set through a second
 * hook, and executes the action. A successful run that is not a preview also saves a copy of the
 * set through OnSaveColorSet and adds the color to the recent colors. When no color is found, it
 * runs the command named by emptyCommandName, if one is set.
 */
using Hnc.Office.Util;
using Hnc.Controls;
using Wdg = Hnc.Controls.Widgets;
using Hsl.Define;
using HslAppModule;

namespace Hsl.Actor
{
    /// <summary>
    /// 文字背景和文字颜色按钮的公用view
    /// </summary>
    abstract class HslColorButtonActor : HslFrameActor
    {
        /// <summary>
        /// Application property key that OnSaveColorSet writes the last applied color set to.
        /// </summary>
        protected HslDef.HslFrameProperty globalColorKey = HslDef.HslFrameProperty.HSL_PROPERTY_NONE;
        /// <summary>
        /// Command run when the sender yields no color; an empty name makes such a run return
        /// false.
        /// </summary>
        private string emptyCommandName = "";

        public HslColorButtonActor(HslDef.HslFrameProperty globalColorKey, string emptyCommandName)
        {
            this.globalColorKey = globalColorKey;
            this.emptyCommandName = emptyCommandName;
        }

        protected override bool OnRun(RunEventArgs args)
        {
            var frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }

            var action = frame.CreateAction(ActionId);
            if(action == null)
            {
                return false;
            }

            var focusColor = OnGetColorInfo(args.Sender);
            if (focusColor == null)
            {
                // The created action is disposed before every early return that follows its
                // creation.
                action.Dispose();
                return (!string.IsNullOrEmpty(emptyCommandName) && HslApp.ActorManager.Run(emptyCommandName, null));
            }

            var set = OnToParameterSet(focusColor);
            if (set == null)
            {
                action.Dispose();
                return false;
            }

            bool ret = action.Execute(set);
            // Saving is skipped when PreviewDatas is set, so a preview run changes neither the
            // stored color nor the recent list.
            if (ret && args.PreviewDatas == null)
            {
                //保存新颜色，保存到该action的默认属性中(这样删除行、删除列、单元格颜色能保持一致)
                var setNew = new HncParameterSetModule.HncParameterSet(SetId);
                // A clone is saved because set is disposed below.
                set.Clone(setNew);
                OnSaveColorSet(setNew);

                HslApp.RecentManager.AddColor(HslApp.PathManager.AppName, focusColor, 10, null);
            }

            set.Dispose();
            action.Dispose();
            return ret;
        }

        /// <summary>
        /// 根据参数的变化，获取ColorInfo
        /// </summary>
        /// <param name="sender">触发参数，可以为ColorButton、ColorPicker、Menu等</param>
        /// <returns></returns>
        protected virtual Wdg.ColorInfo OnGetColorInfo(object sender)
        {
            // Only a ColorButton sender yields a color here; other senders return null, which
            // leads OnRun to the fallback command.
            Wdg.ColorButton widget = null;
            if (sender is Wdg.ColorButton)
            {
                widget = sender as Wdg.ColorButton;
            }
            if (widget == null)
            {
                return null;
            }

            return widget.ColorInfo;
        }

        protected virtual HncParameterSetModule.HncParameterSet OnToParameterSet(Hnc.Controls.Widgets.ColorInfo colorInfo)
        {
            return ParameterSetUtil.ToColorParameterSet(colorInfo);
        }

        protected virtual void OnSaveColorSet(HncParameterSetModule.HncParameterSet set)
        {
            HslApp.Instance.AppProperty.SetProperty(globalColorKey, set);
        }
    }
}
