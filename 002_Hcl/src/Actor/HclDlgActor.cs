using Hnc.Office.Dlg;
using HncParameterSetModule;

namespace Hcl.Actor
{
    /// <summary>
    /// Actor that shows the command's dialog on the parameter set: the engine set is turned into
    /// the dialog set, and after OK the dialog set is written back to the engine set.
    /// </summary>
    public class HclDlgActor : HclParamActor
    {
        private bool disposed;
        private bool isModeless;

        /// <summary>
        /// Kept as object so the actor type loads where the WPF dialog types are absent (its
        /// converters run there too).
        /// </summary>
        private object dlg;

        protected ParameterSetDlg Dlg
        {
            get { return (ParameterSetDlg)dlg; }
            set { dlg = value; }
        }

        private IParameterSetConverter converter;

        /// <summary>
        /// The converter when it is the framework's ParameterSetConverter (null for a hand-written
        /// one), so subclasses can both convert with it and name ParameterSetConverter.ConvertDir.
        /// </summary>
        protected ParameterSetConverter ParameterSetConverter
        {
            get { return converter as ParameterSetConverter; }
        }

        protected bool IsModeless
        {
            get { return isModeless; }
            set
            {
                isModeless = value;
                if (value && Dlg != null)
                {
                    Dlg = HclDlgApp.ControlEngine.DlgManager.RegisterModeless(Dlg) as ParameterSetDlg;
                }
            }
        }

        protected override bool OnInit(HclCommand command)
        {
            if (IsInit)
            {
                return true;
            }
            if (!base.OnInit(command))
            {
                return false;
            }
            if (Dlg == null && !string.IsNullOrEmpty(command.DlgName))
            {
                Dlg = HclDlgApp.CreateDlg(command.DlgName, Marker);
            }
            converter = OnCreateParameterSetConverter();
            return true;
        }

        protected override int OnModify(HncParameterSet set)
        {
            return OnPopup(set);
        }

        /// <summary>
        /// Returns 1 when the dialog was closed with OK (or shown modeless), otherwise 0.
        /// </summary>
        protected virtual int OnPopup(HncParameterSet engineSet)
        {
            if (Dlg == null)
            {
                return 0;
            }

            HncParameterSet dlgSet;
            if (engineSet == null)
            {
                dlgSet = new HncParameterSet(0);
            }
            else if (converter != null)
            {
                dlgSet = converter.ToDlgSet(engineSet);
            }
            else
            {
                dlgSet = new HncParameterSet(engineSet.GetSetID());
                dlgSet.Clone(engineSet);
            }
            Dlg.Set = dlgSet;
            OnUpdateDlgSet(Dlg.Set);

            if (IsModeless)
            {
                Dlg.Show();
                return 1;
            }

            int ret = 0;
            if (Dlg.ShowDialog() == true)
            {
                ret = 1;
                if (engineSet != null)
                {
                    OnDlgSetToEngineSet(ref engineSet, Dlg.Set);
                    OnDlgSetSettingCompleted(ref engineSet);
                }
            }
            return ret;
        }

        protected virtual IParameterSetConverter OnCreateParameterSetConverter()
        {
            return null;
        }

        protected virtual void OnUpdateDlgSet(HncParameterSet dlgSet)
        {
        }

        protected virtual void OnUpdateEngineSet(HncParameterSet engineSet)
        {
        }

        /// <summary>
        /// Writes the dialog's items into the engine set, through the converter when there is one.
        /// </summary>
        protected virtual void OnDlgSetToEngineSet(ref HncParameterSet engineSet, HncParameterSet dlgSet)
        {
            HncParameterSet set = converter != null ? converter.ToEngineSet(dlgSet) : dlgSet;
            foreach (int id in new System.Collections.Generic.List<int>(set.ItemIds))
            {
                engineSet.SetItem(id, set.GetItemType(id), set.GetItem(id));
            }
        }

        protected virtual void OnDlgSetSettingCompleted(ref HncParameterSet engineSet)
        {
            OnUpdateEngineSet(engineSet);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }
            if (disposing && Dlg != null && !IsModeless)
            {
                Dlg.Dispose();
                Dlg = null;
            }
            disposed = true;
            base.Dispose(disposing);
        }
    }
}
