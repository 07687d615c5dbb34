/*
 * Base actor for commands backed by a parameterised action. Run resets some frame state, validates
 * the command and creates the action lazily in OnInit. It can fill a parameter set with defaults
 * and lets OnModify adjust the set or cancel the run. It then executes and, when the sender calls
 * for it, moves focus back to the active view. Subclasses customise these steps through the On*
 * virtuals. GetDefault, Modify and Execute refuse to work until initialisation has succeeded.
 */
using System;
using Hnc.Controls;
using Hnc.Controls.Views;
using System.Windows.Threading;
using Hnc.Controls.Native;
using System.Windows;
using System.Windows.Controls;


namespace Hsl.Actor
{
    class HslActor : IHslActor
    {
        /// <summary>
        /// Set once OnInit succeeds; while it is false, GetDefault and Execute return false and
        /// Modify returns 0.
        /// </summary>
        protected bool IsInit { get; set; }
        protected int ActionId { get; set; }
        protected int SetId { get; set; }
        /// <summary>
        /// Created from ActionId by the current frame in OnInit and owned by this actor until
        /// Dispose or ReleaseAction disposes it.
        /// </summary>
        protected HncParameterSetModule.HncAction Action { get; set; }

        private bool disposed;

        public HslActor()
        {
            IsInit = false;
            ActionId = -1;
            SetId = -1;
            Action = null;
        }

        // IDispose Members		
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// The disposed flag turns repeated calls into no-ops; only the managed path releases
        /// Action.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }
            if (disposing)
            {
                if (Action != null)
                {
                    Action.Dispose();
                    Action = null;
                }
            }
            disposed = true;
        }

        /// <summary>
        /// Returns true when the action ran, and also when OnPreExecute short-circuits the run;
        /// every failed step returns false.
        /// </summary>
        public bool Run(RunEventArgs args)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }

            #region Result 그림 제거 처리
            //Result 그림 처리
            frame.HimResult();
            #endregion Result 그림 제거 처리

            #region 번역 그림 처리
            // This frame cleanup runs before the command is validated, so it happens even for runs
            // that return false right after.
            if (frame.IsBusyTranslateWorker())
                frame.TranslateWorker.StopWorker();
            // Every command except CloseDocument sets the frame's force-close flag.
            if (args.Command != null && args.Command.Name != "CloseDocument")
            {
                frame.isForceCloseLastWorkingPopup = true;
            }
            #endregion 번역 그림 처리

            if (args.Command == null || !(args.Command is HslCommand))
            {
                return false;
            }

            // A true OnPreExecute ends the run as handled, skipping init, the checks and
            // execution.
            if (OnPreExecute())
                return true;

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

			HncParameterSetModule.HncParameterSet set = null;
			// A parameter set is built only when an action exists and the action manager reports
			// parameters for ActionId; otherwise null is passed on to Modify and Execute.
			if (Action != null && HslAppModule.HslActionManager.GetInstance().HasParam(ActionId))
			{
				set = new HncParameterSetModule.HncParameterSet(Action.GetSetId());
				// OnPreGetDefault and GetDefault take the set by ref and may replace it; whatever
				// the variable holds afterwards is what gets disposed.
				OnPreGetDefault(ref set, args);
				bool bDefault = GetDefault(ref set);

				if (!bDefault)
				{
					if (set != null)
						set.Dispose();
					return false;
				}
			}


            // Any nonzero state proceeds, not only ActorState.CLOSE.
            int state = Modify(ref set);

            if (state == 0)
            {
                if (set != null)
                    set.Dispose();
                return false;
            }

            bool bExecute = Execute(set);
            // Run owns the set and disposes it on every path once it has been created.
            if (set != null)
                set.Dispose();

            if (bExecute == true)
            {
                OnUpdate();
                bool backWorkspace = false;
                // 위젯이 contenttype 을 가지고 있고 (무조건 위젯으로 cast는 안됨)
                // 위젯이 IsFocusToMain 이 true 인경우 focus를 main으로 옮김 
                if (command.IsFocusToMain && args.Sender != null)
                {
                    // Focus goes back only when the sender sits inside a workspace panel that does
                    // not already hold keyboard focus.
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
                    // Checks hosted in strip or gallery containers always send focus back,
                    // regardless of IsFocusToMain.
                    var containerType = (args.Sender as Hnc.Controls.Widgets.Check).ContainerType;
                    if (containerType == Hnc.Controls.ContainerType.CheckStrip || containerType == Hnc.Controls.ContainerType.RadioStrip
                        || containerType == Hnc.Controls.ContainerType.CheckGallery || containerType == Hnc.Controls.ContainerType.RadioGallery)
                        backWorkspace = true;
                }
                // Unlike HslFrameActor, this moves focus synchronously.
                if (backWorkspace)
                    HslApp.Instance.Current.SetFocusActiveView();
            }
            return bExecute;
        }

        public bool Init(HslCommand command)
        {
            if (command == null)
            {
                return false;
            }
            return OnInit(command);
        }

        public bool GetDefault(ref HncParameterSetModule.HncParameterSet set)
        {
            if (IsInit == false)
            {
                return false;
            }
            return OnGetDefault(ref set);
        }

        public int Modify(ref HncParameterSetModule.HncParameterSet set)
        {
            if (IsInit == false)
            {
                return 0;
            }
            return OnModify(ref set);
        }

        public bool Execute(HncParameterSetModule.HncParameterSet set)
        {
            if (IsInit == false)
            {
                return false;
            }
            bool bExecute = OnExecute(set);
            return bExecute;
        }

        /// <summary>
        /// IsInit is left true, so a later OnInit returns early and does not create a new action.
        /// </summary>
        public void ReleaseAction()
        {
            if (Action != null)
            {
                Action.Dispose();
                Action = null;
            }
        }

        protected virtual bool OnPreExecute()
        {
            return false;
        }

        /// <summary>
        /// Takes effect once per actor: after the first success it returns true without rereading
        /// the command.
        /// </summary>
        protected virtual bool OnInit(HslCommand command)
        {
            if (command == null)
                return false;

            if (IsInit == true)
                return true;

            ActionId = command.ActionId;
            SetId = command.ParameterSetId;
            // An ActionId of -1 skips action creation, leaving Action null while IsInit still
            // becomes true.
            if (ActionId != -1)
            {
                HslFrame frame = HslApp.Instance.Current;
                if (frame == null)
                    return false;

                // A null action from the frame fails the init and leaves IsInit false, so the next
                // run tries again.
                HncParameterSetModule.HncAction action = frame.CreateAction(ActionId);
                if (action == null)
                    return false;

                Action = action;
            }
            IsInit = true;
            return true;
        }

        protected virtual bool OnGetDefault(ref HncParameterSetModule.HncParameterSet set)
        {
            return Action.GetDefault(set);
        }

        protected virtual int OnModify(ref HncParameterSetModule.HncParameterSet set)
        {
            return 1;
        }

        protected virtual bool OnExecute(HncParameterSetModule.HncParameterSet set)
        {
            return Action.Execute(set);
        }

        /// <summary>
        /// A null command counts as enabled; otherwise the command's own IsEnabled decides.
        /// </summary>
        bool IsEnabled(HslCommand command)
        {
            if (command == null)
            {
                return true;
            }
			if (!command.IsEnabled)
			{
				return false;
			}
			return true;
        }

		protected virtual void OnPreGetDefault(ref HncParameterSetModule.HncParameterSet set, RunEventArgs args)
		{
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
        /// What a dialog step returns from OnModify: NONE (0) cancels the run, CLOSE goes on to execute.
        /// </summary>
        public enum ActorState
        {
            NONE = 0,
            CLOSE = 1,
        }
    }
}
