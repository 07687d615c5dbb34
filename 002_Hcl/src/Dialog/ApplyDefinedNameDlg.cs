/*
 * Lets the user pick defined names and options for applying names, reading both from the parameter
 * set. The list is filled from the name array, sorted by caption, and each entry is tagged with
 * its position in that array. OK stays disabled until something is selected. On OK, GetNameList
 * turns each selected entry, through its tag and the index array, into the position
 * DocProxy.FindName reports, and the comma-joined positions are stored in item 0.
 */
namespace Hcl.Dialog
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using Hnc.Controls;
    using Hnc.Controls.Native;
    using Hnc.Controls.Views;
    using Hnc.Controls.Panels;
    using Hnc.Controls.Widgets;
    using Hnc.Office;
    using Hnc.Office.Dlg;


    /// <summary>
    /// ApplyDefinedNameDlg
    /// </summary>
    public class ApplyDefinedNameDlg : HclParameterSetDlg
    {
        #region [Definition] ID_를 HnPConfig에서 카피함....
        /// <summary>
        /// ApplyDefinedNameDlg
        /// </summary>
        public enum ItemId
        {
            None = -1,

            ID_ApplyList = 0,
            IDC_IgnoreReference = 1,
            IDC_UseName = 2,
            IDC_OmitColName = 3,
            IDC_OmitRowName = 4,
            IDC_NameOrder = 5,

            ID_NameArray = 6,
            ID_NameIndexes = 7,
        }
        #endregion

        #region [Definition] ID_를 HnPConfig에서 카피함....
        /// <summary>
        /// ApplyDefinedNameDlg
        /// </summary>
        public enum SetId
        {
            Main = 0
        }
        #endregion

        /// <summary>
        /// ApplyDefinedNameDlg
        /// </summary>
        public ApplyDefinedNameDlg(Engine engine)
            : base(engine, "hcell_apply_defined_name_dlg.xml")
        {
        }

        #region [Initialize]
        /// <summary>
        /// ApplyDefinedNameDlg 대화상자의 컨트롤 초기화가 끝난 후에 실행되는 protected virtual 함수
        /// </summary>
        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            // The data is built before the control is looked up; if the control is missing,
            // nothing else is set up.
            var namedata = CreateNameList();
            var namelistctl = Find("IDC_List", true) as Hnc.Controls.Widgets.List;
            if (null == namelistctl)
                return;

            namelistctl.ItemsSource = namedata;
            namelistctl.Commanding += nameList_Commanding; // ~!.. Button의 상태설정을 부르기 위함.

            // OK starts disabled, and nameList_Commanding enables it while at least one entry is
            // selected.
            var okButton = Find("IDC_Ok", true);
            if (null != okButton)
                okButton.IsEnabled = false;// List에서 1개 이상 선택시 활성화..

            // Check boxes and the selector are bound directly to set items 1 to 5, so OnOK does
            // not need to copy their values.
            Binder.BindCheck(Find("IDC_IgnoreReference", true) as Hnc.Controls.Widgets.ICheckable, this.Set, 1);
            Binder.BindCheck(Find("IDC_UseName", true) as Hnc.Controls.Widgets.ICheckable, this.Set, 2);
            Binder.BindCheck(Find("IDC_OmitColName", true) as Hnc.Controls.Widgets.ICheckable, this.Set, 3);
            Binder.BindCheck(Find("IDC_OmitRowName", true) as Hnc.Controls.Widgets.ICheckable, this.Set, 4);
            Binder.BindSelect(Find("IDC_NameOrder", true) as Hnc.Controls.Widgets.ISelectEditable, this.Set, 5, 5);

            var useNameCheckCtrl = Find("IDC_UseName", true) as Hnc.Controls.Widgets.ICheckable;
            // Toggling Use name enables or disables the controls that depend on it.
            useNameCheckCtrl.Commanding += CheckUseName;
        }


        private void nameList_Commanding(object sender, EventArgs e)
        {
            var namelistctl = Find("IDC_List", true) as Hnc.Controls.Widgets.List;
            if (null == namelistctl)
                return;

            var okButton = Find("IDC_Ok", true);
            if (null == okButton)
                return;

            IList<int> selectItems = namelistctl.SelectedIndexes;
            // OK follows the selection count each time the list raises Commanding.
            if(selectItems.Count() == 0)
            {
                okButton.IsEnabled = false;
                return;
            }

            okButton.IsEnabled = true;
        }

        /**
        \brief     
        \param     
        \return    리스트에서 선택된 이름의 인덱스를 파라메터셋에서 실제 인덱스로 변환해서 확산기능의 
        인덱스 배열로 만들어 반환 한다.
        \no warning
        */
        protected string GetNameList()
        {
            // Scratch set that DocProxy.GetName fills with one name's data; it is disposed before
            // returning.
            const int SetID = 1072;
            var set = new HncParameterSetModule.HncParameterSet(SetID);
            string list = string.Empty;

            // 리스트 선택된 인덱스 값이 Data의 Tag 값에 저장된 파라미터셋 인덱스 값으로 변경 시켜 리스의 인덱스만들 만든다... 

            Hnc.Controls.Widgets.List named = Find("IDC_List", true) as Hnc.Controls.Widgets.List;
            IList<int> selectItems = named.SelectedIndexes;
            // Maps a name's position in the name array to the value that GetName is given.
            HncParameterSetModule.HncParameterArray array = this.Set.GetItemArray((int)ItemId.ID_NameIndexes);
            int size = array.GetCount();
            if (set != null && array != null)
            {
                foreach (int index in selectItems)
                {
                    // Stops at the first selected list index that is not below the index array's
                    // size, so any later selections are left out.
                    if (size <= index)
                    {
                        break;
                    }

                    // Sorting moved the entries, so the tag, not the list index, gives the
                    // position in the name array.
                    var nametable = named.GetItemAt(index); // 파라메터셋 인덱스를 Data의 Tag에 넣어둬서 그걸 꺼낸다.. 
                    if (null != nametable)
                    {
                        int data_table = array.GetInt((int)nametable.Tag);
                        if (DocProxy.GetName(data_table, set, true))
                        {
                            // Items 16385 and 16386 of the filled set are passed to FindName; a
                            // result of -1 leaves the name out.
                            int find_index = DocProxy.FindName(set.GetString(16385), set.GetUInt(16386));
                            if (find_index != -1)
                            {
                                // Positions are joined with commas, so two names found at 4 and 9
                                // give "4,9".
                                if (list.Length != 0)
                                {
                                    list += ",";
                                }
                                list += find_index.ToString(); // 원본 정의된 값이 아닌 실제 위치값...
                            }
                        }

                    }
                }

                set.Dispose();
                set = null;
            }

            return list;
        }

        protected override void OnOK()
        {
            string text = GetNameList();
            // When no selected name was resolved, nothing is stored and the dialog stays open
            // without a message.
            if (text.Length != 0)
            {
                Set.SetString(0, text);
                base.OnOK();
            }
        }

        #endregion

        #region [Event Executor]2

        /**
        \brief     
        \param     
        \return    사용할 이름을 체크했을 경우의 컨트롤의 활성화를 처리한다....
        \no warning
        */
        private void CheckUseName(object sender, EventArgs e)
        {
            // IsChecked is nullable; its Value switches all five dependent controls together.
            var value = (sender as Hnc.Controls.Widgets.Check).IsChecked;
            Find("IDC_OmitColName", true).IsEnabled = value.Value;
            Find("IDC_OmitRowName", true).IsEnabled = value.Value;
            Find("IDC_OrderLabel", true).IsEnabled = value.Value;
            Find("IDC_NameOrder", true).IsEnabled = value.Value;
            Find("IDC_ColToRow", true).IsEnabled = value.Value; // 아직 기능이 없지만 일단 이것도 처리해 둔다..
        }

        #endregion

        #region [Data]

        /**
        \brief     
        \param     
        \return    전달받은 파라메터셋에서 이름 배열을 얻어서 탑재할 리스트를 만든다....
        \no warning
        */
        private Hnc.Controls.DataSource CreateNameList()
        {
            var warray = this.Set.GetItemArray((int)ItemId.ID_NameArray);
            var namedata_source = new Hnc.Controls.DataSource(this.Engine);

            int size = warray.GetCount();
            for (int i = 0; i < size; i++)
            {
                namedata_source.Add(new Hnc.Controls.Data(warray.GetString(i), (Hnc.Controls.Image)null, i));
            }

            // Sorting by caption reorders the entries, and each one keeps its array position in
            // the tag passed as i.
            namedata_source.SortByCaption(true);

            return namedata_source;
        }

        #endregion
    }

}
