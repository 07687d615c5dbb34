// Stand-in for the vendor office framework's RemoveSearchHistoryDlg: the search words kept, of which the user removes some.
using System.Collections.Generic;
using HncParameterSetModule;
using Hnc.Controls.Widgets;

namespace Hnc.Office.Dlg
{
    public class RemoveSearchHistoryDlg : ParameterSetDlg
    {
        // The items of its set, numbered as the app's dialog module (HslDlgModule.SPARM) numbers them.
        public enum DlgSet
        {
            Count = 2,
            SearchHistoryArray = 10,
            SearchWord = 11,
            SelectSearchDirection = 12,
        }

        private readonly List<HncParameterSet> entries = new List<HncParameterSet>();

        public RemoveSearchHistoryDlg(Hnc.Controls.Engine engine) : base(engine, "common_remove_search_history_dlg.xml") { }

        // The list shows each entry's word; Remove drops the chosen one; the direction group shows and takes the chosen direction.
        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            List list = Find("IDC_SearchHistoryList", true) as List;
            HncParameterArray array = Set.GetItemArray((int)DlgSet.SearchHistoryArray);
            for (int i = 0; list != null && array != null && i < array.GetCount(); i++)
            {
                entries.Add(array.GetItemSet(i));
                list.AddItem(new Hnc.Controls.Data(array.GetItemSet(i).GetString((int)DlgSet.SearchWord)));
            }
            Button remove = Find("IDC_Remove", true) as Button;
            if (list != null && remove != null)
                remove.Commanding += (sender, e) => { int index = list.SelectedIndex; if (index < 0 || index >= entries.Count) return; entries.RemoveAt(index); list.RemoveItemAt(index); };
            Binder.BindSelect(Find("IDC_SelectSearchDirection", true) as ISelectEditable, Set, (int)DlgSet.SelectSearchDirection);
        }

        // The entries left go back to the set with their count.
        protected override void OnOK()
        {
            if (Set.GetItemArray((int)DlgSet.SearchHistoryArray) != null)
            {
                HncParameterArray array = new HncParameterArray(entries.Count);
                for (int i = 0; i < entries.Count; i++)
                    array.SetItemSet(i, entries[i]);
                Set.SetItemArray((int)DlgSet.SearchHistoryArray, array);
            }
            Set.SetInt((int)DlgSet.Count, 5, entries.Count);
            base.OnOK();
        }
    }
}
