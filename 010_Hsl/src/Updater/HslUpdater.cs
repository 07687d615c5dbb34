/*
 * Decides whether a widget is enabled and lets derived updaters add their own changes. Update
 * reads the action id and update flag from the widget's HslCommand and filters by the flag. It
 * then checks, in order, the active layout, the DRM manager for the current frame's window, the
 * derived OnIsEnabled and the command's own IsEnabled. A disabled widget is greyed out and, if it
 * is a list, unselected; it reaches OnUpdate only when IsDisableUpdate allows it. An enabled
 * widget always gets OnVisible and then OnUpdate.
 */
using System.Collections.Generic;
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;

namespace Hsl.Updater
{
    #region DocCount upda
    internal class HslUpdater : IUpdater
    {
        #region fields
        #endregion

        #region Properties

        /// <summary>
        /// Copied from the widget's HslCommand on each Update and left unchanged for widgets
        /// without one, so it can still hold the id from an earlier widget.
        /// </summary>
        protected int ActionId
        {
            get;
            private set;
        }

        /// <summary>
        /// The application, whose current frame the derived checks read.
        /// </summary>
        protected HslApp Instance
        {
            get { return HslApp.Instance; }
        }
        #endregion

        #region Methods

        public virtual void Update(Widget widget, int flag)
        {
            if (widget == null)
            {
                return;
            }

            HslCommand command = null;
            if (widget.CommandRef is HslCommand)
            {
                command =  widget.CommandRef as HslCommand;
                ActionId = command.ActionId;
                // A flag of -1 forces the update; otherwise it runs only if the flag contains the
                // command's UpdateFlag. Widgets without a HslCommand skip this filter.
                if (!IsUpdaterRun(flag, command.UpdateFlag)) {
                    return;
                }
            }
            // command stays null for widgets without a HslCommand, and IsEnabled then skips every
            // command-specific check.
            if (!IsEnabled(command))
            {
                // if not enable to execute, set Widget Disable
                widget.IsEnabled = false;
                OnVisible(widget);
                UnselectWidget(widget);
                // derived special operation
                if (IsDisableUpdate())
                {
                    OnUpdate(widget, flag);
                }
                return;
            }

            // enable to execute, set Widget Enable
            widget.IsEnabled = true;
            OnVisible(widget);
            OnUpdate(widget, flag);
        }

        protected virtual bool OnIsEnabled()
        {
            return true;
        }

        protected virtual void OnVisible(Widget widget)
        { }

        protected virtual void OnUpdate(Widget widget, int flag)
        { }

        protected virtual bool IsDisableUpdate()
        {
            return false;
        }

        protected virtual bool OnIsCheckLayout()
        {
            return true;
        }

        #region DRM 相关
        /// <summary>
        /// With no current frame this returns false, which disables the widget. A positive ActionId
        /// is checked by id; otherwise the check uses the command name.
        /// </summary>
        protected virtual bool OnIsDRMEnabled(string drmCommandName)
        {
            HslFrame frame = HslApp.Instance.Current;

            if (frame == null)
            {
                return false;
            }
            if (ActionId > 0)
            {
                return HslAppModule.HslDRMManagerProxy.GetInstance().CheckActionEnable(ActionId, frame.FrameWindow.GetWindowHandle(true));
            }
            return HslAppModule.HslDRMManagerProxy.GetInstance().CheckActionEnable(drmCommandName, frame.FrameWindow.GetWindowHandle(true));
        }

        protected virtual string GetDRMCommandName()
        {
            return string.Empty;
        }
        #endregion

        /// <summary>
        /// The layout check is skipped when OnIsCheckLayout or the command's IsCheckLayout is
        /// false. The command's Name replaces GetDRMCommandName. A widget without a command counts
        /// as enabled once the earlier checks pass.
        /// </summary>
        private bool IsEnabled(HslCommand command)
        {
            // check current layout
            bool isCheckLayout = OnIsCheckLayout();
            if (isCheckLayout)
            {
                if (command != null)
                {
                    isCheckLayout = command.IsCheckLayout;
                }
                if (isCheckLayout && IsNullLayout())
                {
                    return false;
                }
            }

            // check DRM
            string drmCommandName = GetDRMCommandName();
            if (command != null)
            {
                drmCommandName = command.Name;
            }

            if (!OnIsDRMEnabled(drmCommandName))
            {
                return false;
            }

            // derived check operation
            if (!OnIsEnabled())
            {
                return false;
            }

            return (command == null) ? true : command.IsEnabled;
        }

        /// <summary>
        /// Counts as no layout when there is no current frame, the frame has not loaded, it has no
        /// layout manager, or the active layout type is 0.
        /// </summary>
        private bool IsNullLayout()
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return true;
            }
            if (!frame.IsLoaded)
            {
                return true;
            }
            if (frame.LayoutManager == null)
            {
                return true;
            }
            // page layout
            if (frame.LayoutManager.GetActiveLayoutType() == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only List widgets change: their selection is cleared by setting SelectedIndex to -1.
        /// Buttons, checked or not, and all other widget types are left as they are.
        /// </summary>
        private void UnselectWidget(Widget widget)
        {
            if (widget == null)
            {
                return;
            }
            if (widget is Hnc.Controls.Widgets.Button)
            {
                var button = widget as Hnc.Controls.Widgets.Button;
                if (button.IsChecked == true)
                {
                    return;
                }
            }
            else if (widget is Hnc.Controls.Widgets.List)
            {
                var list = widget as Hnc.Controls.Widgets.List;
                list.SelectedIndex = -1;
            }
        }

        private bool IsUpdaterRun(int flag, int checkFlag) {
            if (HslUpdaterFlag.IsEqual(flag, -1))
            {
                return true;
            }
            if (HslUpdaterFlag.IsContain(flag, checkFlag))
            {
                return true;
            }
            return false;
        }
        #endregion
    }
    #endregion
}
