/*
 * Edits the list of bibliography names for one name type and writes it back into a shared
 * parameter array. SettingArray must run before OnInitDialog, because OnInitDialog reads the
 * stored array and name type to fill the list. Each list entry is one display string: last name,
 * ", ", a char 1 separator, first name, char 1, then middle name. The edit boxes and the Enter key
 * add entries, the up, down and delete buttons reorder or remove them, and EnableBtn keeps the
 * button states in step with the selection. When the dialog closes with a true result, OnClosing
 * clears the name items from matching sets and appends one new set per list entry.
 */
namespace Hwp.Dlg
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Input;
    using System.ComponentModel;
    using System.Data;
    using System.Resources;
    using Hnc.Controls;
    using Hnc.Controls.Widgets;
    using Hnc.Office.Dlg;
    // Parameters
    using HncParameterSetModule;
    using HwpDialogModule;

    sealed class AddBibliographyNameDlg : ParameterSetDlg
    {
        Hnc.Controls.Widgets.List NameList;
        Button upBtn;
        Button downBtn;
        Button deleteBtn;

        Edit lastName;
        Edit firstName;
        Edit middleName;

        /// <summary>
        /// Put between the name parts of a list string and split on in OnClosing; if a typed name
        /// contained this char, Split would yield extra pieces and the parts would shift.
        /// </summary>
        char separator = (char)1;
        /// <summary>
        /// Follows the last name in every list string; OnClosing strips it back out of the first
        /// split part.
        /// </summary>
        string separator_familyName = ", ";

        /// <summary>
        /// Only array items whose name-type string equals this value are loaded, cleared and
        /// written by this dialog.
        /// </summary>
        string NameType = "";

        /// <summary>
        /// Holds the caller's array object, so the sets OnClosing removes and adds are seen by the
        /// caller after the dialog closes.
        /// </summary>
        HncParameterArray array;

        public AddBibliographyNameDlg(Engine engine)
            : base(engine, "hwp_add_bibliography_name_dlg.xml")
        {
            // Subscribed here and unsubscribed in Dispose, so the handler does not outlive the
            // dialog.
            Closing += OnClosing;
        }

        protected override void Dispose(bool disposing)
        {
            Closing -= OnClosing;
            base.Dispose(disposing);
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            // The Add button is looked up by id here and again in each handler that toggles it,
            // rather than kept in a field.
            Button btn = this.Find("IDC_ADD_NAME_BTN", true) as Button;
            if (btn != null)
            {
                btn.Commanding += AddNameToList_Commanding;
            }

            // These three edits and the three buttons below are used without null checks, so the
            // dialog XML must define all of these ids.
            lastName = this.Find("IDC_LAST_NAME_EDIT", true) as Edit;
            firstName = this.Find("IDC_FIRST_NAME_EDIT", true) as Edit;
            middleName = this.Find("IDC_MIDDLE_NAME_EDIT", true) as Edit;

            lastName.TextChanged += new System.Windows.Controls.TextChangedEventHandler(Name_TextChanged);
            firstName.TextChanged += new System.Windows.Controls.TextChangedEventHandler(Name_TextChanged);
            middleName.TextChanged += new System.Windows.Controls.TextChangedEventHandler(Name_TextChanged);

            lastName.KeyDown += new KeyEventHandler(lastName_KeyDown);
            firstName.KeyDown += new KeyEventHandler(firstName_KeyDown);
            middleName.KeyDown += new KeyEventHandler(middleName_KeyDown);

            NameList = this.Find("IDC_NAME_LIST", true) as Hnc.Controls.Widgets.List;
            if (NameList != null)
            {
                NameList.Commanding += NameList_Commanding;
            }

            upBtn = this.Find("IDC_BIB_NAME_UP", true) as Button;
            downBtn = this.Find("IDC_BIB_NAME_DOWN", true) as Button;
            deleteBtn = this.Find("IDC_BIB_NAME_DELETE", true) as Button;

            upBtn.Commanding += UpBtn_Commanding;
            downBtn.Commanding += DownBtn_Commanding;
            deleteBtn.Commanding += DeleteBtn_Commanding;

            if (array != null && array.GetCount() > 0)
            {
                int arrayCount = array.GetCount();
                HncParameterSet paramSet = null;
                string value = "";
                string str = "";
                string str_F = "";
                string str_PN = "";
                for (int i = 0; i < arrayCount; ++i)
                {
                    paramSet = array.GetItemSet(i);
                    // Sets without a name type, or with a different one, are skipped and stay out
                    // of the list.
                    if (paramSet != null && paramSet.ItemExist((int)BibliographyParaItemId.BIBLIOGRAPHY_NAME_TYPE) == true)
                    {
                        if (paramSet.GetString((int)BibliographyParaItemId.BIBLIOGRAPHY_NAME_TYPE).Equals(NameType))
                        {
                            if (paramSet.ItemExist((int)BibliographyParaItemId.BIBLIOGRAPHY_LIST_NAME_PARA_ITEM_LAST_NAME) == true)
                            {
                                str_F = paramSet.GetString((int)BibliographyParaItemId.BIBLIOGRAPHY_LIST_NAME_PARA_ITEM_LAST_NAME);
                            }
                            if (paramSet.ItemExist((int)BibliographyParaItemId.BIBLIOGRAPHY_LIST_NAME_PARA_ITEM_MIDDLE_NAME) == true)
                            {
                                str_PN = paramSet.GetString((int)BibliographyParaItemId.BIBLIOGRAPHY_LIST_NAME_PARA_ITEM_MIDDLE_NAME);
                            }
                            if (paramSet.ItemExist((int)BibliographyParaItemId.BIBLIOGRAPHY_LIST_NAME_PARA_ITEM_FIRST_NAME) == true)
                            {
                                str = paramSet.GetString((int)BibliographyParaItemId.BIBLIOGRAPHY_LIST_NAME_PARA_ITEM_FIRST_NAME);
                            }
                            // Example: last "Smith", first "Ann", no middle gives "Smith, " + sep
                            // + "Ann" + sep, which OnClosing splits back into three parts.
                            value = str_F + separator_familyName + separator + str + separator + str_PN;
                            if (value.Length > 2)
                            {
                                NameList.AddItem(new Data(value, (Image)null, null));
                            }
                            // Reset after each match, so a later set that lacks a part does not
                            // inherit the previous set's value.
                            str_F = "";
                            str_PN = "";
                            str = "";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Enter in any of the three edits acts as a click on Add; when a system key such as Alt is
        /// involved, the real key is read from SystemKey.
        /// </summary>
        void firstName_KeyDown(object sender, KeyEventArgs e)
        {
            Key kkk = (e.Key == Key.System ? e.SystemKey : e.Key);
            if (kkk.ToString().CompareTo("Return") == 0)
            {
                AddNameToList_Commanding(sender, e);
            }
        }

        void lastName_KeyDown(object sender, KeyEventArgs e)
        {
            Key kkk = (e.Key == Key.System ? e.SystemKey : e.Key);

            if (kkk.ToString().CompareTo("Return") == 0)
            {
                AddNameToList_Commanding(sender, e);
            }
        }

        void middleName_KeyDown(object sender, KeyEventArgs e)
        {
            Key kkk = (e.Key == Key.System ? e.SystemKey : e.Key);
            if (kkk.ToString().CompareTo("Return") == 0)
            {
                AddNameToList_Commanding(sender, e);
            }
        }

        /// <summary>
        /// Both values must be set before OnInitDialog runs; the second assignment keeps the
        /// caller's own array rather than the newly allocated one.
        /// </summary>
        public void SettingArray(HncParameterArray arr, string nameType)
        {
            array = new HncParameterArray(arr.GetCount());
            array = arr;
            NameType = nameType;
        }

        private void OnClosing(object sender, CancelEventArgs e)
        {
            // Returns for a canceled or unset result, so the array is changed only when the dialog
            // is accepted.
            if (!DialogResult.GetValueOrDefault() || !DialogResult.HasValue)
            {
                return;
            }
            int listCount = NameList.ItemsCount;
            int arrayCount = array.GetCount();
            if (arrayCount < 0)
            {
                return;
            }

            HncParameterSet paramSet = null;
            // Strips the name item sets from every set of this name type; the sets themselves stay
            // in the array.
            for (int i = 0; i < arrayCount; ++i)
            {
                paramSet = array.GetItemSet(i);
                if (paramSet != null && paramSet.ItemExist((int)BibliographyParaItemId.BIBLIOGRAPHY_NAME_TYPE) == true)
                {
                    if (paramSet.GetString((int)BibliographyParaItemId.BIBLIOGRAPHY_NAME_TYPE).Equals(NameType))
                    {
                        paramSet.RemoveAll((int)BibliographyParaItemId.BIBLIOGRAPHY_LIST_NAME_PARA_ITEM_SET);
                    }
                }
            }
            // Each list entry becomes a new set at index arrayCount + i, after all existing items,
            // keeping the list order.
            for (int i = 0; i < listCount; ++i)
            {
                string name = NameList.GetItemAt(i).ToString();
                // Yields three parts: [0] last name still carrying ", ", [1] first name and [2]
                // middle name.
                string[] nameArray = name.Split(separator);
                if (name.Length > 2)
                {
                    paramSet = new HncParameterSet(arrayCount + i);
                    paramSet.SetString((int)BibliographyParaItemId.BIBLIOGRAPHY_NAME_TYPE, NameType);
                    // Empty parts are not written, so the set has no item for them. Example:
                    // ["Smith, ", "Ann", ""] sets last "Smith" and first "Ann" only.
                    if (nameArray[0].Length > 0)
                    {
                        paramSet.SetString((int)BibliographyParaItemId.BIBLIOGRAPHY_LIST_NAME_PARA_ITEM_LAST_NAME
                            , nameArray[0].Replace(separator_familyName, ""));
                    }
                    if (nameArray[1].Length > 0)
                    {
                        paramSet.SetString((int)BibliographyParaItemId.BIBLIOGRAPHY_LIST_NAME_PARA_ITEM_FIRST_NAME, nameArray[1]);
                    }
                    if (nameArray[2].Length > 0)
                    {
                        paramSet.SetString((int)BibliographyParaItemId.BIBLIOGRAPHY_LIST_NAME_PARA_ITEM_MIDDLE_NAME, nameArray[2]);
                    }
                    array.SetItemSet(arrayCount + i, paramSet);
                }
            }
        }

        /// <summary>
        /// With nothing selected, Add is enabled once any edit holds text; this handler never
        /// disables it. With a selection, typing only clears the selection, and the Add state is
        /// settled on the next change.
        /// </summary>
        private void Name_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            Button btn = this.Find("IDC_ADD_NAME_BTN", true) as Button;

            if (NameList.SelectedIndex < 0)
            {
                string str = sender.ToString();

                int length = lastName.Text.Length + firstName.Text.Length + middleName.Text.Length;
                if (length > 0)
                {
                    btn.IsEnabled = true;
                    return;
                }

            }
            else
            {
                NameList.SelectedIndex = -1;
            }
        }

        private void AddNameToList_Commanding(object sender, EventArgs e)
        {
            // Adds only when no list item is selected; a selected item is never overwritten from
            // the edits.
            if (NameList.SelectedIndex < 0)
            {
                string name = lastName.Text + separator_familyName + separator + firstName.Text + separator + middleName.Text;
                // The threshold is 2 + 2 = 4, the length of the string built from three empty
                // edits, so at least one character must be typed. Example: last name "A" alone
                // gives 5 characters and is added.
                if (name.Length > separator_familyName.Length + 2)
                {
                    NameList.AddItem(new Data(name, (Image)null, null));
                    // Clears the edits, disables Add and returns focus to the last name, ready for
                    // the next name.
                    lastName.Text = "";
                    firstName.Text = "";
                    middleName.Text = "";
                    Button btn = this.Find("IDC_ADD_NAME_BTN", true) as Button;
                    btn.IsEnabled = false;
                    lastName.Focus();
                }
            }
        }

        private void NameList_Commanding(object sender, EventArgs e)
        {
            EnableBtn();
        }

        /// <summary>
        /// Moves the selected entry up by one. The entry is re-created from its display string, so
        /// only its text moves.
        /// </summary>
        private void UpBtn_Commanding(object sender, EventArgs e)
        {
            if (NameList.SelectedItem != null)
            {
                if (NameList.SelectedIndex > 0 && NameList.SelectedIndex < NameList.ItemsCount)
                {
                    int i = NameList.SelectedIndex;
                    NameList.InsertItem(i - 1, new Data(NameList.SelectedItem.ToString(), (Image)null, null));
                    NameList.RemoveItemAt(NameList.SelectedIndex);
                    NameList.SelectedIndex = (i == 0) ? i : i - 1;
                    EnableBtn();
                }
            }
        }

        /// <summary>
        /// Removes the entry and reinserts it one place lower. Example: [A,B,C] with A selected
        /// becomes [B,A,C] with index 1 selected.
        /// </summary>
        private void DownBtn_Commanding(object sender, EventArgs e)
        {
            if (NameList.SelectedItem != null)
            {
                if (NameList.SelectedIndex > -1 && NameList.SelectedIndex + 1 < NameList.ItemsCount)
                {
                    int i = NameList.SelectedIndex;
                    Data tmpData = new Data(NameList.SelectedItem.ToString(), (Image)null, null);
                    NameList.RemoveItemAt(i);
                    NameList.InsertItem(i + 1, tmpData);
                    NameList.SelectedIndex = i + 1;
                    EnableBtn();
                }
            }
        }

        /// <summary>
        /// Removes the selected entry; if the list becomes empty, the edits are cleared and focus
        /// goes to the last name.
        /// </summary>
        private void DeleteBtn_Commanding(object sender, EventArgs e)
        {
            if (NameList.SelectedItem != null)
            {
                int i = NameList.SelectedIndex;
                if (i > -1 && i < NameList.ItemsCount)
                {
                    NameList.RemoveItemAt(i);
                    if (NameList.ItemsCount == 0)
                    {
                        lastName.Text = "";
                        firstName.Text = "";
                        middleName.Text = "";
                        lastName.Focus();
                    }
                    EnableBtn();
                }
            }
        }

        /// <summary>
        /// Only calls the base; the write-back to the array happens in OnClosing.
        /// </summary>
        protected override void OnOK()
        {
            base.OnOK();
        }

        /// <summary>
        /// With no selection, up, down and delete are disabled and Add is left as it is. With a
        /// single item selected, only delete is on. Otherwise delete is on, up is on unless the
        /// first item is selected, and down is on unless the last item is selected. Example: with 3
        /// items and index 2 selected, up is on and down is off, since 3 &lt; 3 fails. Add is
        /// turned off whenever an item is selected.
        /// </summary>
        private void EnableBtn()
        {
            int selIndex = NameList.SelectedIndex;

            Button btn = this.Find("IDC_ADD_NAME_BTN", true) as Button;

            if (selIndex < 0)
            {
                upBtn.IsEnabled = downBtn.IsEnabled = deleteBtn.IsEnabled = false;
                return;
            }
            else
            {
                if (NameList.ItemsCount == 1 && selIndex == 0)
                {
                    upBtn.IsEnabled = downBtn.IsEnabled = false;
                    deleteBtn.IsEnabled = true;
                    btn.IsEnabled = false;
                    return;
                }
            }
            // мАЄмЬД, мХДлЮШ, мВ≠м†Ь
            deleteBtn.IsEnabled = true;

            if (selIndex > 0)
            {
                upBtn.IsEnabled = true;
            }
            else
            {
                upBtn.IsEnabled = false;
            }

            if ((selIndex + 1) < NameList.ItemsCount)
            {
                downBtn.IsEnabled = true;
            }
            else
            {
                downBtn.IsEnabled = false;
            }

            btn.IsEnabled = false;
        }
    }
}
