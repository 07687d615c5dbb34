/*
 * Base actor for commands whose work is done directly in OnRun rather than through a parameter
 * set. Run validates and initialises the command, checks DRM and enablement, and closes the
 * frame's launcher unless OnIsShowLauncher keeps it open. It then calls OnRun. On success it
 * decides whether focus should return to the workspace and posts that change through the frame's
 * dispatcher.
 */
using System;
using Hnc.Controls;
using Hnc.Controls.Views;
using System.Windows.Threading;
using Hnc.Controls.Native;
using System.Windows;


namespace Hsl.Actor
{
    class HslFrameActor : IActor
    {
        /// <summary>
        /// Set by the first successful OnInit; ActionId and SetId are read from the command only
        /// then.
        /// </summary>
        protected bool IsInit { get; set; }
        protected int ActionId { get; set; }
        protected int SetId { get; set; }

        public HslFrameActor()
        {
            IsInit = false;
            ActionId = -1;
            SetId = -1;
        }

        public bool Run(RunEventArgs args)
        {
            // Commands that are not an HslCommand are rejected before any state is touched.
            if (args.Command == null || !(args.Command is HslCommand))
            {
                return false;
            }
            HslCommand command = args.Command as HslCommand;

            if (!Init(command))
            {
                return false;
            }

            if (!command.IsDRMCheckExecute(GetDRMActionID()))
            {
                return false;
            }

            if (!IsEnabled(command))
            {
                return false;
            }

            //	툴 박스가 표시되면 이벤트를 실행하고도 닫히지 않도록 수정
            if (!OnIsShowLauncher())
            {
                // With the default OnIsShowLauncher, the launcher is closed before every run, even
                // if OnRun later fails.
                if (HslApp.ControlEngine.FrameSite.CurrentFrame.Launcher != null)
                    HslApp.ControlEngine.FrameSite.CurrentFrame.Launcher.Close();
            }

            // The base OnRun returns false, so a subclass that does not override it never reaches
            // the focus logic.
            bool bRun = OnRun(args);

            if (bRun == true)
            {
                OnUpdate();
				bool backWorkspace = false;
				// 위젯이 contenttype 을 가지고 있고 (무조건 위젯으로 cast는 안됨)
				// 위젯이 IsFocusToMain 이 true 인경우 focus를 main으로 옮김 
				if( command.IsFocusToMain && args.Sender != null)
				{
					// Focus returns only when the sender lies inside a workspace panel that lacks
					// keyboard focus.
					var target = Hnc.Controls.Util.FindParent<WorkspacePanelImpl>(args.Sender.GetNativeImpl() as System.Windows.DependencyObject);
					if (target != null)
					{
						bool existsFocus = target.IsKeyboardFocusWithin;
						backWorkspace = !existsFocus;
					}
				}
				// Check형 위젯일 때 focus 이동.
                if (args.Sender is Hnc.Controls.Widgets.Check)
				{
					// Check widgets in strip or gallery containers always send focus back.
					var containerType = (args.Sender as Hnc.Controls.Widgets.Check).ContainerType;
					if (containerType == Hnc.Controls.ContainerType.CheckStrip || containerType == Hnc.Controls.ContainerType.RadioStrip
						|| containerType == Hnc.Controls.ContainerType.CheckGallery || containerType == Hnc.Controls.ContainerType.RadioGallery)
						backWorkspace = true;
				}
                // 마우스 버튼 떼었을 떄 포커스 이동 되도록 수정
                if (args.Sender is Hnc.Controls.Widgets.ColorPicker)
                {
                    var picker = args.Sender as Hnc.Controls.Widgets.ColorPicker;
                    if (picker != null)
                    {
                        // A color picker counts only when one of its ancestors is a ColorButton.
                        var colorBtn = FindColorButton(picker);
                        if(colorBtn != null)
                            backWorkspace = true;
                    }
                }

                if (backWorkspace)
                {
                    // Posted at Send priority rather than called directly, so the focus change
                    // runs from the dispatcher queue instead of inside Run.
                    HslApp.ControlEngine.FrameSite.CurrentFrame.Dispatcher.BeginInvoke(
                        new Action(() => { HslApp.Instance.Current.SetFocusActiveView(); }),
                        DispatcherPriority.Send, null);
                }
            }

            return bRun;
        }

        /// <summary>
        /// Holds no resources, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {

        }


        bool IsEnabled(HslCommand command)
        {
            if (command == null)
            {
                return true;
            }
            if (!OnIsEnabled(command))
            {
                return false;
            }
            return true;
        }

        bool Init(HslCommand command)
        {
            if (command == null)
            {
                return false;
            }

            return OnInit(command);
        }

        protected virtual bool OnInit(HslCommand command)
        {
            if (command == null)
                return false;

            if (IsInit == true)
                return true;

            ActionId = command.ActionId;
            SetId = command.ParameterSetId;

            IsInit = true;
            return true;

        }

        protected virtual bool OnRun(RunEventArgs args)
        {
            return false;
        }

        /// <summary>
        /// Returning true keeps the launcher open while the command runs.
        /// </summary>
        protected virtual bool OnIsShowLauncher() { return false; }
        /// <summary>
        /// Overridable enablement test; the default defers to command.IsEnabled and treats a null
        /// command as enabled.
        /// </summary>
        protected virtual bool OnIsEnabled(HslCommand command)
        {
            if (command == null)
                return true;
            return command.IsEnabled;
        }

        protected virtual void OnUpdate()
        {

        }

        protected virtual FrameWindow.UpdatePriority OnGetUpdatePriority()
        {
            return FrameWindow.UpdatePriority.Default;
        }
        protected virtual int GetDRMActionID()
        {
            return -1;
        }

        /// <summary>
        /// 팔레트 컨트롤로부터 소속된 ColorButton 찾기
        /// </summary>
        Hnc.Controls.Widgets.ColorButton FindColorButton(Hnc.Controls.Widgets.ColorPicker picker)
        {
            if (picker == null)
                return null;
            // Walks the Parent chain upward and returns the first ColorButton, or null when the
            // root is reached without finding one.
            Hnc.Controls.IView parent = picker.Parent;
            while (parent != null)
            {
                if (parent is Hnc.Controls.Widgets.ColorButton)
                    return parent as Hnc.Controls.Widgets.ColorButton;
                parent = parent.Parent;
            }
            return null;
        }
    }
}
