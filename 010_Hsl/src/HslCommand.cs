/*
 * Wraps a named command whose enabled state comes from the current frame. HslCommandFactory fills
 * the action id, parameter set id and dialog name from the command table, and IsEnabled asks the
 * frame whether that action may run. IsDRMCheckExecute asks the DRM manager whether the command
 * may execute, by action id or by command name.
 */
#region

using Hsl;
using HncParameterSetModule;
using Hnc.Controls;
using Hnc.Controls.Views;

#endregion

namespace Hsl
{
    internal sealed partial class HslCommand : Command
    {
        public HslCommand(string commandName) : base(commandName)
        {
            IsCheckLayout = true;
            // A command that names no update flags is refreshed on every update pass.
            UpdateFlag = Hsl.Updater.HslUpdaterFlag.All;
        }

        /*** 控制命令ID ***/
        public int ActionId { get; set; }
        public int ParameterSetId { get; set; }

        /*** 对话框名称 ***/
        public string DlgName { get; set; }

        public bool IsCheckLayout { get; set; }

        /// <summary>
        /// The HslUpdaterFlag bits whose update passes refresh this command's widgets.
        /// </summary>
        public int UpdateFlag { get; set; }

        public override bool IsEnabled
        {
            get
            {
                HslFrame frame = HslApp.Instance.Current;
                if (frame == null) return false;
                // An ActionId of -1 is enabled whenever a frame exists, without asking the frame.
                // Values assigned through the setter go to base and are not read by this getter.
                if (ActionId == -1)
                    return true;
                return frame.IsEnabledAction(ActionId, IsCheckLayout);
            }
            set
            {
                base.IsEnabled = value;
            }
        }

        public bool IsFocusToMain { get; set; }


        /// <summary>
        /// 增加DRM命令检测，判断ID命令是否可以被执行
        /// </summary>
        /// <param name="aID">需要检测的ID</param>
        /// <returns>true 表示该命令正确执行，false表示该命令无法被执行</returns>
        public bool IsDRMCheckExecute(int aID = -1)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null) return false;
            if (aID == -1)
            {
                aID = ActionId;
            }
            // Only positive ids are checked by id; 0 or a negative ActionId falls back to a check
            // by Name. For example, a command with no table entry keeps ActionId 0 and is checked
            // by name.
            if (aID > 0)
            {
             return HslAppModule.HslDRMManagerProxy.GetInstance().CheckActionExecute(aID, frame.FrameWindow.GetWindowHandle(true));
            }

             return HslAppModule.HslDRMManagerProxy.GetInstance().CheckActionExecute(Name, frame.FrameWindow.GetWindowHandle(true));
        }

    }

}
