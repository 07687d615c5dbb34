// Stand-in for the vendor office framework's Binder: ties a dialog widget to a parameter-set item both ways.
using HncParameterSetModule;
using Hnc.Controls.Widgets;
namespace Hnc.Office.Dlg
{
    public static class Binder
    {
        // Shows the set's item in the check box and writes the box's state back to the item when it changes (reversed when reverse).
        public static void BindCheck(ICheckable check, HncParameterSet set, int id, bool reverse = false) { if (check == null) return; if (set.ItemExist(id)) check.IsChecked = (set.GetInt(id) != 0) != reverse; check.Commanding += (sender, e) => set.SetInt(id, 4, ((check.IsChecked == true) != reverse) ? 1 : 0); }
        public static void BindCheck(ICheckable check, HncParameterSet set, uint id, bool reverse = false) { BindCheck(check, set, (int)id, reverse); }
        public static void BindSelect(ISelectEditable select, HncParameterSet set, int id, int type = 5) { if (select == null) return; if (set.ItemExist(id)) select.SelectedIndex = set.GetInt(id); select.Commanding += (sender, e) => set.SetInt(id, type, select.SelectedIndex); }
        public static void BindSelect(ISelectEditable select, HncParameterSet set, uint id, int type = 5) { BindSelect(select, set, (int)id, type); }
        // Shows the item's text in the widget; the widget's text event (TextChanged, or Commanding for a password box) writes it back.
        public static void BindEdit(ITextEditable edit, HncParameterSet set, int id, bool isNumber = false) { BindText(edit, set, id); }
        public static void BindEdit(ITextEditable edit, HncParameterSet set, uint id, bool isNumber = false) { BindEdit(edit, set, (int)id, isNumber); }
        // Shows the item's number in the widget and writes the number back when the widget shows a new one (a spin's Commanding,
        // a spin combo's TextChanged): a float item (type 10 or 11) as it is, others whole.
        public static void BindNumberEdit(INumberEditable edit, HncParameterSet set, int id, int type) { if (edit == null) return; if (set.ItemExist(id)) edit.Value = set.GetDouble(id); System.Reflection.EventInfo changed = edit.GetType().GetEvent("TextChanged") ?? edit.GetType().GetEvent("Commanding"); System.Action<object, System.EventArgs> write = (sender, e) => { if (type == 10 || type == 11) set.SetDouble(id, type, edit.Value); else set.SetInt(id, type, (int)edit.Value); }; if (changed != null) changed.AddEventHandler(edit, System.Delegate.CreateDelegate(changed.EventHandlerType, write.Target, write.Method)); }
        public static void BindNumberEdit(INumberEditable edit, HncParameterSet set, uint id, int type) { BindNumberEdit(edit, set, (int)id, type); }
        // A text widget (a path box) is bound as an edit is.
        public static void BindText(ITextable edit, HncParameterSet set, int id) { if (edit == null) return; if (set.ItemExist(id)) edit.Text = set.GetString(id); System.Reflection.EventInfo changed = edit.GetType().GetEvent("TextChanged") ?? edit.GetType().GetEvent("Commanding"); System.Action<object, System.EventArgs> write = (sender, e) => set.SetString(id, edit.Text); if (changed != null) changed.AddEventHandler(edit, System.Delegate.CreateDelegate(changed.EventHandlerType, write.Target, write.Method)); }
    }
}
