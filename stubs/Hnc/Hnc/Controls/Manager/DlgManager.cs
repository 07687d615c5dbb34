// Stand-in for the vendor framework's DlgManager.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Manager
{
    public class DlgManager
    {
        /// <summary>Closes every modeless dialog added and forgets it.</summary>
        public void ClearModeless()
        {
            foreach (Hnc.Controls.Views.Dialog dialog in new List<Hnc.Controls.Views.Dialog>(modeless.Values))
                dialog.Close();
            modeless.Clear();
        }
        private readonly Dictionary<string, Hnc.Controls.Views.Dialog> modeless = new Dictionary<string, Hnc.Controls.Views.Dialog>();
        public void AddModeless(string name, Hnc.Controls.Views.Dialog dialog) { modeless[name] = dialog; }
        public Hnc.Controls.Views.Dialog GetModeless(string name) { Hnc.Controls.Views.Dialog dialog; return modeless.TryGetValue(name, out dialog) ? dialog : null; }
        public List<Hnc.Controls.Views.Dialog> Modals { get; } = new List<Hnc.Controls.Views.Dialog>();
        public void ClearModal() { Modals.Clear(); }
        // A modeless dialog is kept here while it is open, under its class name (the dialog name the app's commands look it up by).
        public Hnc.Controls.Views.Dialog RegisterModeless(Hnc.Controls.Views.Dialog dialog)
        {
            if (dialog == null)
                return null;
            string name = dialog.GetType().Name;
            AddModeless(name, dialog);
            dialog.Closing += (sender, e) => { if (!e.Cancel && GetModeless(name) == dialog) modeless.Remove(name); };
            return dialog;
        }
    }
}
