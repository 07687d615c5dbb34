using Hnc.Controls;
using Hnc.Office.Dlg;
using HncParameterSetModule;
using HclAppModule;

namespace Hcl.Actor
{
    /// <summary>
    /// Actor of an engine action with a parameter set: fills the defaults, lets the subclass
    /// modify them, then executes the action.
    /// </summary>
    public class HclParamActor : HclActor, IHclParamActor
    {
        /// <summary>
        /// The direction the converters copy an item in: both ways, so the dialog shows the
        /// engine value and gives the edited value back.
        /// </summary>
        protected const ParameterSetConverter.ConvertDir IVALUERIGHT = ParameterSetConverter.ConvertDir.Both;

        private bool disposed;

        protected bool IsInit { get; set; }
        protected int ActionId { get; set; } = -1;
        protected int SetId { get; set; } = -1;
        protected HncAction Action { get; set; }

        public bool Init(HclCommand command)
        {
            if (command == null)
            {
                return false;
            }
            return OnInit(command);
        }

        public bool GetDefault(HncParameterSet set)
        {
            return IsInit && OnGetDefault(set);
        }

        public int Modify(HncParameterSet set)
        {
            return IsInit ? OnModify(set) : 0;
        }

        public bool Execute(HncParameterSet set)
        {
            return IsInit && OnExecute(set);
        }

        /// <summary>
        /// Runs the whole action: a set is made only when the action takes parameters, and a
        /// Modify result of 0 cancels the run.
        /// </summary>
        protected override bool OnRun(RunEventArgs args)
        {
            if (!Init(args.Command as HclCommand))
            {
                return false;
            }

            HncParameterSet set = null;
            if (Action != null && HclActionManager.GetInstance().HasParam(ActionId))
            {
                set = new HncParameterSet(Action.GetSetId());
                if (!GetDefault(set))
                {
                    set.Dispose();
                    return false;
                }
            }

            bool isOK = Modify(set) != 0 && Execute(set);
            if (set != null)
            {
                set.Dispose();
            }
            return isOK;
        }

        protected virtual bool OnInit(HclCommand command)
        {
            if (IsInit)
            {
                return true;
            }
            ActionId = command.ActionId;
            SetId = command.ParameterSetId;
            if (ActionId != -1)
            {
                Action = new HncAction(ActionId, SetId);
            }
            IsInit = true;
            return true;
        }

        protected virtual bool OnGetDefault(HncParameterSet set)
        {
            return Action == null || HclActionManager.GetInstance().GetDefault(Marker, ActionId, set);
        }

        protected virtual int OnModify(HncParameterSet set)
        {
            return 1;
        }

        protected virtual bool OnExecute(HncParameterSet set)
        {
            if (Action == null)
            {
                return false;
            }
            object result = HclActionManager.GetInstance().ExecuteAction(Marker, ActionId, set);
            return result is bool && (bool)result;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }
            if (disposing && Action != null)
            {
                Action.Dispose();
                Action = null;
            }
            disposed = true;
            base.Dispose(disposing);
        }
    }
}
