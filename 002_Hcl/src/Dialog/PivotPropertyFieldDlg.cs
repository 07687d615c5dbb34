///////////////////////////////////////////////////////////////////////////////
//
// 속성 필드 다이얼로그를 처리하기 위한 클래스의 정의 파일.
//

using System;
using System.Collections.Generic;

using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Controls;

using HncParameterSetModule;
using HclAppModule;

namespace Hcl.Dialog
{
    /// <summary>
    /// <para>속성 필드 다이얼로그를 처리하기 위한 클래스이다.</para>
    /// <para>Class that defines property field dialog.</para>
    /// </summary>
    internal class PivotPropertyFieldDlg : HclParameterSetDlg
    {
        #region Private Member Variables
        /// <summary>
        /// Level picker. Index 0 is the "All items" entry added in OnInitDialog, and in
        /// ChangeLevels any index k of 1 or more reads slot k of propertyMembersInfo.
        /// </summary>
        private Combo cmbLevels = null;

        // 속성 멤버 리스트
        private List            propMbrs = null;

        /// <summary>
        /// One inner list per slot, each pair being &lt;descriptor, isAllowMultipleValues&gt;; the
        /// bool is flipped by SetStatePropMembers and only entries whose value is false appear in
        /// the left list.
        /// </summary>
        private List<System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, bool>>> propertyMembersInfo = new List<System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, bool>>>(); // <descriptor, isAllowMultipleValues>

        // 우측 속성 멤버 리스트
        private List         usedPropMbrs = null;
        #endregion

        #region Constructors & Destructor Sector
        /// <summary>
        /// The layout comes from the named XML resource. Controls are looked up by id only in
        /// OnInitDialog, so every control field stays null until then.
        /// </summary>
        public PivotPropertyFieldDlg(Engine engine)
            : base(engine, "hcell_pivot_property_field_dlg.xml")
        {
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Called after OnInitDialog has been called.<BR/>
        /// OnInitDialog64 호출이 끝난 후에 호출 된다.
        /// </summary>
        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            // Each control is looked up by id and hooked only if found. ChangeLevels, OnOK and the
            // move handlers use cmbLevels, propMbrs and usedPropMbrs without null checks, so the
            // layout must provide all three.
            cmbLevels = this.Find("IDC_CmbLevels", true) as Combo;
            if (cmbLevels != null)
                cmbLevels.Commanding += OnChangeLevels;

            propMbrs = this.Find("IDC_ListPropMbrs", true) as List;
            if (propMbrs != null)
                propMbrs.Commanding += OnChangePropMBRS;

            usedPropMbrs = this.Find("IDC_ListUsedPropMbrs", true) as List;
            if (usedPropMbrs != null)
                usedPropMbrs.Commanding += OnChangeUsedPropMBRS;

            // One variable serves all six buttons, because each is needed only long enough to
            // attach its handler.
            ISelectEditable isEdit = null;

            isEdit = this.Find("IDC_OneRight", true) as ISelectEditable;
            if (isEdit != null)
                isEdit.Commanding += OnOneRight;

            isEdit = this.Find("IDC_AllRight", true) as ISelectEditable;
            if (isEdit != null)
                isEdit.Commanding += OnAllRight;

            isEdit = this.Find("IDC_OneLeft", true) as ISelectEditable;
            if (isEdit != null)
                isEdit.Commanding += OnOneLeft;

            isEdit = this.Find("IDC_AllLeft", true) as ISelectEditable;
            if (isEdit != null)
                isEdit.Commanding += OnAllLeft;

            isEdit = this.Find("IDC_Up", true) as ISelectEditable;
            if (isEdit != null)
                isEdit.Commanding += OnUp;

            isEdit = this.Find("IDC_Down", true) as ISelectEditable;
            if (isEdit != null)
                isEdit.Commanding += OnDown;


            // The pivot object is found by the allocation id and serial number stored in the
            // nested ID_PivotObject set. Both values are passed together to GetPivotObj.
            HncParameterSet set = Set.GetItemSet((uint)ItemId.ID_PivotObject);

            uint id = set.GetUInt((uint)HclParameterSetModule.HclParameterIds.AllocID);
            uint serialNo = set.GetUInt((uint)HclParameterSetModule.HclParameterIds.AllocSerialNo);

            CHclPivotObjProxy pivotObj = DocProxy.GetPivotManager().GetPivotObj(id, serialNo);

            // ID_FieldIndex picks which field of the pivot the levels and property members are
            // read for.
            uint fieldIndex = Set.GetUInt((uint)ItemId.ID_FieldIndex);

            List<string> levels = new List<string>();
            List<string> usedMembers = new List<string>();


            // GetLevelsInfo fills the level names for the combo. GetPropertyMembersInfo fills the
            // per-slot descriptor lists behind the left list, plus the members already in use for
            // the right list.
            pivotObj.GetLevelsInfo(fieldIndex, ref levels);
            pivotObj.GetPropertyMembersInfo(fieldIndex, ref this.propertyMembersInfo, ref usedMembers);

            {
                string itemImg = String.Empty;
                int itemCount = 0;

                // The hierarchy label is updated only when GetFieldInfo succeeds; otherwise it
                // keeps its layout text. itemCount is filled but not shown.
                if (pivotObj.GetFieldInfo(fieldIndex, ref itemImg, ref itemCount))
                {
                    ITextable txt = this.Find("IDS_Hierarchy", true) as ITextable;
                    if (txt != null)
                        txt.Text = itemImg;
                }
            }

            // 레벨 표시
            string strAllItems = Engine.Framework.GetString("IDS_AllItems");
            // "All items" is added first, so combo index 0 means every slot and the real levels
            // start at index 1.
            cmbLevels.AddItem(new Hnc.Controls.Data(strAllItems));

            foreach (string level in levels)
            {
                cmbLevels.AddItem(new Hnc.Controls.Data(level));
            }

            // Selects the first real level rather than "All items". The left list itself is built
            // by ChangeLevels, which the combo's Commanding handler calls.
            cmbLevels.SelectedIndex = 1;

            // 우측 필드 표시

            foreach (string usedMemeber in usedMembers)
            {
                // The right list starts with the members the pivot object reports as already used,
                // in the order they were returned.
                usedPropMbrs.AddItem(new Hnc.Controls.Data(usedMemeber));
            }

            // Only the nested set taken from Set is disposed here; Set itself is left as it is.
            set.Dispose();
        }

        /// <summary>
        /// ret = this.DoModal();  의 OK 버튼을 누리면 이 함수의 결과를 리턴하므로 결과처리를 여기에서 하면 된다.<BR/>
        /// 기본적으로 Set(HncParameterSet)을 이용하기 때문에 각 키워드별로 Set안의 Value를 설정하면 결과 처리 된 값을 얻을수 있다.<BR/>
        /// this.DoModal() 의 OK버튼을 누르면 이 함수가 수행된다.
        /// </summary>
        protected override void OnOK()
        {
            // The right list is written in display order as a string array under
            // ID_UsedPropertyMembers, one entry per item. For example, items A, B give a
            // two-element array A, B.
            int size = this.usedPropMbrs.ItemsCount;

            // With an empty right list nothing is written, so the item keeps whatever value Set
            // already held.
            if(0 < size)
            {
                HncParameterArray pArray = new HncParameterArray(size);
                Set.SetItemArray((uint)ItemId.ID_UsedPropertyMembers, pArray);

                for (int i = 0; i < size; ++i)
                {
                    pArray.SetString(i, this.usedPropMbrs.GetItemAt(i).Caption);
                }
                pArray.Dispose();
            }

            // The base handler runs last, after the array has been placed in Set.
            base.OnOK();
        }

        private void OnChangeLevels(object sender, EventArgs e)
        {
            this.ChangeLevels();
        }

        /// <summary>
        /// Rebuilds the left list from propertyMembersInfo for the selected level, showing only
        /// members whose flag is false.
        /// </summary>
        private void ChangeLevels()
        {
            // The list is cleared first because it is rebuilt from scratch on every call,
            // including after OnOneLeft and OnAllLeft.
            propMbrs.RemoveAll();
            int selectedLevel = cmbLevels.SelectedIndex;
            int levelCount = 0;
            
            // Index 0 ("All items") walks every slot from 0 to Count - 1.
            if (selectedLevel == 0) // MsoSliceItemAllItems
            {
                levelCount = (int)propertyMembersInfo.Count;
            }
            else // MsoSliceItemCustom + 1
            {
                // Any other index k gives the range k..k, so only slot k is shown. For example,
                // index 2 sets levelCount to 3, and the loop runs once with i = 2.
                levelCount = (int)selectedLevel + 1;
            }

            for (int i = selectedLevel; i < levelCount; i++)
            {
                List<KeyValuePair<string, bool>> propertyMembers = propertyMembersInfo[i];

                foreach (KeyValuePair<string, bool> pair in propertyMembers)
                {
                    // Members moved to the right list have their flag set to true by
                    // SetStatePropMembers and are skipped here. A rebuild therefore never lists an
                    // item that is already in use.
                    if (!pair.Value)
                        propMbrs.AddItem(new Hnc.Controls.Data(pair.Key));
                }
            }
        }

        private void OnChangePropMBRS(object sender, EventArgs e)
        {
            // Enables the move-one-right button only while the left list has a selection;
            // SelectedIndex is negative when nothing is selected.
            ISelectEditable btn = this.Find("IDC_OneRight", true) as ISelectEditable;
            if (btn == null) return;

            int selPropMBRS = propMbrs.SelectedIndex;
            if (selPropMBRS < 0)
                btn.IsEnabled = false;
            else
                btn.IsEnabled = true;
        }

        private void OnChangeUsedPropMBRS(object sender, EventArgs e)
        {
            // Same rule, applied to the move-one-left button and the right list.
            ISelectEditable btn = this.Find("IDC_OneLeft", true) as ISelectEditable;
            if (btn == null) return;

            int selUsedPropMBRS = usedPropMbrs.SelectedIndex;
            if (selUsedPropMBRS < 0)
                btn.IsEnabled = false;
            else
                btn.IsEnabled = true;
        }

        private void OnOneRight(object sender, EventArgs e)
        {
            int selectedIdx = propMbrs.SelectedIndex;
            if (selectedIdx < 0) return;

            // The caption is both the shown text and the key that SetStatePropMembers searches
            // for.
            string caption = propMbrs.GetItemAt(selectedIdx).Caption;

            // Marking the member as used first keeps propertyMembersInfo in step, so a later
            // ChangeLevels does not bring it back to the left list.
            SetStatePropMembers(caption, true);
            
            usedPropMbrs.AddItem(new Hnc.Controls.Data(caption));
            // The moved item is appended to the right list and selected there.
            usedPropMbrs.SelectedIndex = usedPropMbrs.ItemsCount - 1;

            propMbrs.RemoveItemAt(selectedIdx);

            // After the removal the item above is selected. For example, moving index 3 selects
            // index 2, while moving index 0 sets no new selection.
            if (0 < selectedIdx)
                propMbrs.SelectedIndex = selectedIdx - 1;
        }

        /// <summary>
        /// Items are copied to the right list and the left list is then cleared with RemoveAll.
        /// </summary>
        private void OnAllRight(object sender, EventArgs e)
        {
            // Count is read once before the loop. Nothing is removed inside the loop, so every
            // index stays valid.
            int count = propMbrs.ItemsCount;
            for (int i = 0; i < count; i++)
            {
                string caption = propMbrs.GetItemAt(i).Caption;

                SetStatePropMembers(caption, true);

                usedPropMbrs.AddItem(new Hnc.Controls.Data(caption));
            }

            // Only the items shown in the left list move. Members of other levels that are not on
            // display keep their false flag.
            propMbrs.RemoveAll();
        }

        private void OnOneLeft(object sender, EventArgs e)
        {
            int selectedIdx = usedPropMbrs.SelectedIndex;
            if ( selectedIdx < 0 )  return;

            string caption = usedPropMbrs.GetItemAt(selectedIdx).Caption;

            // Clearing the flag lets ChangeLevels show the member again at its place within its
            // slot, not at the end of the list.
            SetStatePropMembers(caption, false);

            usedPropMbrs.RemoveItemAt(selectedIdx);

            if (0 < selectedIdx)
                usedPropMbrs.SelectedIndex = selectedIdx - 1;

            // The left list is rebuilt instead of inserting one item. The order then follows
            // propertyMembersInfo, and the member appears only if it belongs to the selected
            // level.
            this.ChangeLevels();
        }

        private void OnAllLeft(object sender, EventArgs e)
        {
            int count = usedPropMbrs.ItemsCount;

            for (int i = 0; i < count; i++)
            {
                string caption = usedPropMbrs.GetItemAt(i).Caption;

                // Every right-list member is flagged as unused before the list is cleared, because
                // the captions are read from the list itself.
                SetStatePropMembers(caption, false);
            }

            usedPropMbrs.RemoveAll();

            this.ChangeLevels();

            // After the rebuild, the first left item is selected when there is one.
            if (0 < propMbrs.ItemsCount)
                propMbrs.SelectedIndex = 0;
        }

        private void OnUp(object sender, EventArgs e)
        {
            int selectedIdx = usedPropMbrs.SelectedIndex;
            // Index 0 cannot move up, and a negative index means nothing is selected.
            if (selectedIdx <= 0) return;

            string caption = usedPropMbrs.GetItemAt(selectedIdx).Caption;

            usedPropMbrs.RemoveItemAt(selectedIdx);
            // A move is a removal followed by an insert one place higher. For example, index 2
            // selected in A, B, C gives A, C, B.
            usedPropMbrs.InsertItem(selectedIdx - 1, new Hnc.Controls.Data(caption));

            // The moved item is looked up again by caption so the selection is restored on it.
            int selInx = usedPropMbrs.ItemsSource.GetIndex(caption);

            usedPropMbrs.SelectedIndex = selInx;
        }

        private void OnDown(object sender, EventArgs e)
        {
            int selectedIdx = usedPropMbrs.SelectedIndex;
            if (selectedIdx < 0)
                return;

            // The last item cannot move down. For example, with four items, index 3 returns here.
            if((usedPropMbrs.ItemsCount <= 0) || (selectedIdx >= (usedPropMbrs.ItemsCount - 1)))
                return;

            string caption = usedPropMbrs.GetItemAt(selectedIdx).Caption;

            usedPropMbrs.RemoveItemAt(selectedIdx);
            // A removal followed by an insert one place lower. For example, index 0 selected in A,
            // B, C gives B, A, C.
            usedPropMbrs.InsertItem(selectedIdx + 1, new Hnc.Controls.Data(caption));

            int selInx = usedPropMbrs.ItemsSource.GetIndex(caption);
            usedPropMbrs.SelectedIndex = selInx;
        }

        /// <summary>
        /// Property Members의 State를 바꾼다.
        /// </summary>
        /// <param name="propMember">descriptor</param>
        /// <param name="state">true : Enable, false : Disable</param>
        private void SetStatePropMembers(string propMember, bool state)
        {
            // Every slot is searched, so a descriptor found in several levels is updated in all of
            // them. Within one slot, only the first matching entry changes.
            foreach (List<KeyValuePair<string, bool>> keyValueList in this.propertyMembersInfo)
            {
                // Matching uses string.CompareTo returning 0, which is a culture-aware comparison.
                int iIndex = keyValueList.FindIndex(s => { if (s.Key.CompareTo(propMember) != 0) return false; return true; });
                if (iIndex < 0)
                    continue;
                // KeyValuePair is immutable, so the entry is replaced at the same index to keep
                // the member's place in its slot.
                keyValueList.RemoveAt(iIndex);
                keyValueList.Insert(iIndex, new KeyValuePair<string, bool>(propMember, state));
            }
        }
        #endregion

        #region Predefined Static Member Variables
        /// <summary>
        /// Members are cast to the uint item keys read from and written to Set, numbered from 0 in
        /// declaration order. Reordering them changes which items are accessed.
        /// </summary>
        public enum ItemId : int
        {
            ID_PivotObject,
            ID_FieldIndex,
            ID_UsedPropertyMembers,
        }

        public enum SetId : int
        {
            Main,
        }
        #endregion
    }
}
