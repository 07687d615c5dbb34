/*
 * Runs a modal dialog for managing two bibliography lists: a local store and the current
 * document's entries. Both are kept as parameter arrays inside the inherited Set, under the
 * localBibliography and documentBibliography keys. ListSetting turns each entry into a display
 * string whose tag is wrapped in tagStart/tagEnd, and FindItem later recovers the entry by reading
 * that tag back out, so tags must stay unique across both arrays. Add, edit, copy between lists,
 * delete and file load only change those arrays and flag entries through lsPARAM_bibChange; a
 * deleted entry stays in its array and is hidden when the list is rebuilt.
 */
namespace Hwp.Dlg
{
	using System.Collections.Generic;
	using Engine = Hnc.Controls.Engine;
	using HncParameterDialog = Hnc.Office.Dlg.ParameterSetDlg;
	using List = Hnc.Controls.Widgets.List;
	using Combo = Hnc.Controls.Widgets.Combo;
	using Button = Hnc.Controls.Widgets.Button;
	using RichEdit = Hnc.Controls.Widgets.RichEdit;
	using Data = Hnc.Controls.Data;
	using HwpBibliographyCli = HwpEngineWrapper.HwpBibliographyCli;
	using System;

	/// <summary>
	/// 참고문헌 관리 대화 상자
	/// </summary>
	internal sealed class ManageBibliographyDlg : HncParameterDialog
	{
		#region 멤버 변수

		/// <summary>
		/// Control characters that surround the tag inside each list display string.
		/// GetTagNameList, FindItem and Delete_Commanding locate the tag by searching for these two
		/// characters.
		/// </summary>
		const char tagStart = '\x1';
		const char tagEnd = '\x2';
		/// <summary>
		/// Return code of WarningMessageUsingKey that Copy_Commanding treats as the user agreeing
		/// to overwrite an existing record.
		/// </summary>
		const int idYes = 6;

		/// <summary>
		/// LocalList, DocList and Sort are bound to their controls in OnInitDialog and are null
		/// before it runs.
		/// </summary>
		public List LocalList;
		public List DocList;
		public Combo Sort;

		/// <summary>
		/// Separator placed between fields in list items and previews. Before each append, the
		/// builders check whether the string already ends with it, so an empty field never doubles
		/// it.
		/// </summary>
		private string separate = ", ";
		private char[] letter = { '1', '2', '3',
                                  '4', '5', '6', '7', '8', '9',
								  'a', 'b', 'c', 'd', 'e', 'f', 'g', 'h', 'i', 'j', 'k', 'l', 'm', 'n','o','p','q','r','s','x','y','z'};

		/// <summary>
		/// Rich edit that shows the citation and bibliography preview for the selected entry. Only
		/// List_Update and Delete_Commanding write to it.
		/// </summary>
		private RichEdit PreviewBibItem;
		#endregion 멤버 변수

		#region 생성자와 소멸자

		/// <summary>
		/// The XML layout passed to the base class defines the controls; OnInitDialog looks them up
		/// by id later.
		/// </summary>
		public ManageBibliographyDlg(Engine engine)
			: base(engine, "hwp_manage_bibliography_dlg.xml")
		{
		}

		#endregion 생성자와 소멸자

		#region Hnc.Controls.Views.Dialog 가상 메서드, 이벤트 함수들

		/// <summary>
		/// Wires every control by id, then fills both lists from Set. Up, down, edit, delete and
		/// save start disabled and are turned on later by selection (List_Update) or by
		/// ListSetting.
		/// </summary>
		protected override void OnInitDialog()
		{
			base.OnInitDialog();

			this.LocalList = this.Find("IDC_BIB_LIST_LOCAL", true) as List;
			this.LocalList.Commanding += new EventHandler(Local_Commanding);
			this.DocList = this.Find("IDC_BIB_LIST_DOC", true) as List;
			this.DocList.Commanding += new EventHandler(Document_Commanding);
			this.Sort = this.Find("IDC_BIB_SORT", true) as Combo;
			this.Sort.Commanding += new EventHandler(Sort_Commanding);

			// The sort must be chosen before the ListSetting calls below, because complexItem
			// reads Sort.SelectedIndex to decide the field order of each display string.
			this.Sort.SelectedIndex = (int)ManageBibliographyDlg.SortCombo.titleAscend;

			Button upButton = this.Find("IDC_BIB_UP", true) as Button;
			upButton.Commanding += new EventHandler(Copy_Commanding);
			// Up and down share one handler. Copy_Commanding works out the direction from which
			// list has a selection, not from which button was pressed.
			upButton.IsEnabled = false;
			Button downButton = this.Find("IDC_BIB_DOWN", true) as Button;
			downButton.Commanding += new EventHandler(Copy_Commanding);
			downButton.IsEnabled = false;

			Button addButton = this.Find("IDC_BIB_ADD", true) as Button;
			addButton.Commanding += new EventHandler(Add_Commanding);
			Button editButton = this.Find("IDC_BIB_EDIT", true) as Button;
			editButton.Commanding += new EventHandler(Edit_Commanding);
			editButton.IsEnabled = false;
			Button deleteButton = this.Find("IDC_BIB_DELETE", true) as Button;
			deleteButton.Commanding += new EventHandler(Delete_Commanding);
			deleteButton.IsEnabled = false;

			this.PreviewBibItem = this.Find("IDC_BIB_PREVIEW", true) as RichEdit;

			Button openButton = this.Find("IDC_BIB_OPEN", true) as Button;
			openButton.Commanding += new EventHandler(FileOpen);
			Button saveButton = this.Find("IDC_BIB_SAVE", true) as Button;
			saveButton.Commanding += new EventHandler(FileSave);
			saveButton.IsEnabled = false;

			// Rebuilds both list controls from the parameter arrays; each call also enables Save
			// if its list ends up non-empty.
			ListSetting((int)ManageBibliographyDlg.EnumChoice.localBibliography);
			ListSetting((int)ManageBibliographyDlg.EnumChoice.documentBibliography);


			// List 선택하기
			if (this.LocalList.ItemsCount > 0)
			{
				// Selects the first entry, preferring the local list, and calls List_Update
				// directly so the buttons and preview match that selection.
				this.LocalList.SelectedIndex = 0;
				this.List_Update(this.LocalList);
			}
			else if (this.DocList.ItemsCount > 0)
			{
				this.DocList.SelectedIndex = 0;
				this.List_Update(this.DocList);
			}
		}

		#endregion

		#region 멤버 함수

		/// <summary>
		/// Clears the list control chosen by choiceID and refills it with one display string per
		/// visible entry of the matching array in Set. Entries flagged as removed or without a tag
		/// are skipped. The strings are sorted before insertion, so list positions do not match
		/// array indices, and every later lookup goes through the tag.
		/// </summary>
		private void ListSetting(int choiceID)
		{
			if ((int)ManageBibliographyDlg.EnumChoice.localBibliography == choiceID)
				this.LocalList.RemoveAll();
			else
				this.DocList.RemoveAll();

			// With no array under this key the control is left empty, and Save keeps whatever
			// state it had.
			if (!this.Set.ItemExist(choiceID))
				return;

			HncParameterSetModule.HncParameterArray array = this.Set.GetItemArray(choiceID);
			int length = array.GetCount();

			List<string> result = new List<string>();
			for (int i = 0; i < length; ++i)
			{
				HncParameterSetModule.HncParameterSet paramSet = array.GetItemSet(i);
				string firstName = "";
				string secondName = "";
				string authorName = "";
				string titleName = "";

				if (paramSet != null)
                {
					// A bibChange value of 3 equals ChangeValue.remove, which Delete_Commanding
					// sets. Such entries stay in the array but are never listed.
					if (paramSet.ItemExist((int)lsPARAM.lsPARAM_bibChange) &&
						paramSet.GetUInt((int)lsPARAM.lsPARAM_bibChange) == 3)
                    {
						continue;
					}
					if (paramSet.ItemExist((int)lsPARAM.lsPARAM_title))
						firstName = paramSet.GetString((int)lsPARAM.lsPARAM_title);
					if (paramSet.ItemExist((int)lsPARAM.lsPARAM_year))
                        secondName = paramSet.GetString((int)lsPARAM.lsPARAM_year);
					if (paramSet.ItemExist((int)lsPARAM.lsPARAM_tag))
						titleName = paramSet.GetString((int)lsPARAM.lsPARAM_tag);
					// Entries without a tag are left out. Every listed string therefore contains a
					// tag between the delimiters, which FindItem and GetTagNameList depend on.
					if (titleName.Length <= 0)
						continue;
					if (paramSet.ItemExist((int)lsPARAM.lsPARAM_contrib))
					{
						HncParameterSetModule.HncParameterArray contribArray = paramSet.GetItemArray((int)lsPARAM.lsPARAM_contrib);
						bool localeZeroOne = false;
						if (paramSet.ItemExist((int)lsPARAM.lsPARAM_lang))
						{
							string Loc = paramSet.GetString((int)lsPARAM.lsPARAM_lang);
							// When the language value is null, is exactly "1042", or is one
							// character long, each contributor is written last name then first
							// name with no space. Otherwise the order is first then last.
							if (null == Loc || Loc.Equals("1042") || 1 == Loc.Length)
								localeZeroOne = true;
						}
						if (contribArray != null)
						{
							int names = contribArray.GetCount();
							// n1 counts only contributors that produced a non-empty name, so at
							// most three names are joined. Empty or null contributor sets do not
							// use up a slot.
							for (int n1 = 0, j = 0; j < names && n1 < 3; j++)
							{
								HncParameterSetModule.HncParameterSet contrib = contribArray.GetItemSet(j);
								if (contrib != null)
								{
									string name1 = "";
									if (localeZeroOne)
									{
										if (contrib.ItemExist((int)lsPARAM.lsPARAM_last))
											name1 += contrib.GetString((int)lsPARAM.lsPARAM_last);
										if (contrib.ItemExist((int)lsPARAM.lsPARAM_first))
											name1 += contrib.GetString((int)lsPARAM.lsPARAM_first);
									}
									else
									{
										if (contrib.ItemExist((int)lsPARAM.lsPARAM_first))
											name1 += contrib.GetString((int)lsPARAM.lsPARAM_first);
										if (contrib.ItemExist((int)lsPARAM.lsPARAM_last))
											name1 += contrib.GetString((int)lsPARAM.lsPARAM_last);
									}
									if (name1.Length > 0)
									{
										// The separator is added only if authorName is at least
										// two characters long and does not already end with ", ".
										// For names "A" and "B", the first is appended alone and
										// the second gives "A, B".
										if (authorName.Length >= 2 && 0 > authorName.IndexOf(separate, authorName.Length >= 2 ? authorName.Length - 2 : authorName.Length))
											authorName += separate;
										authorName += name1;
										n1++;
									}
								}
							}
						}
                    }
					// Only the title, year, author and tag are shown. The field order depends on
					// the current sort mode.
					result.Add(complexItem(firstName, secondName, authorName, titleName));
				}
			}

			// The list order comes from sorting the whole display string, so the field that
			// complexItem puts first decides the order. That is why each sort mode puts a
			// different field at the front.
			result.Sort();
			if ((int)ManageBibliographyDlg.EnumChoice.localBibliography == choiceID)
			{
				for (int ii = 0; ii < result.Count; ii++)
				{
					Hnc.Controls.Image icon = null;
					Data d = new Data(result[ii], icon);
					this.LocalList.AddItem(d);
				}

			}
			else
			{
				for (int ii = 0; ii < result.Count; ii++)
				{
					Hnc.Controls.Image icon = null;
					Data d = new Data(result[ii], icon);
					this.DocList.AddItem(d);
				}
			}
			// Save is enabled here when any entry is listed but never disabled here.
			// Delete_Commanding handles disabling.
			if (result.Count > 0)
			{
				Button btn = this.Find("IDC_BIB_SAVE", true) as Button;
				btn.IsEnabled = true;
			}
		}

		//@ 로컬 리스트에 이미 존재하는지.
		private bool SearchUniqueItem(HncParameterSetModule.HncParameterSet sourceSet, int maxExistItemCount)
		{
			// Returns false only when an entry among the first maxExistItemCount local entries has
			// the same non-empty guid as sourceSet. If only the tag clashes, sourceSet's tag is
			// rewritten through ChangeTagName and true is returned. Without a local array, or when
			// sourceSet has no guid, it returns true at once.
			if (!this.Set.ItemExist((int)ManageBibliographyDlg.EnumChoice.localBibliography))
				return true;

			HncParameterSetModule.HncParameterArray array = this.Set.GetItemArray((int)ManageBibliographyDlg.EnumChoice.localBibliography);
			int length = array.GetCount();

			string title = "";
			string tag = "";
			bool haveSameTag = false;

			// Despite its name, title holds the guid, and the match below compares guids. The tag
			// is read only for the clash check.
			title = sourceSet.GetString((int)lsPARAM.lsPARAM_guid);
			tag = sourceSet.GetString((int)lsPARAM.lsPARAM_tag);

			if (title == null || title.Length == 0)
			{
				return true;
			}

			// Limiting the scan to maxExistItemCount lets FileOpen compare only against entries
			// that existed before the import began.
			for (int i = 0; i < length && i < maxExistItemCount; ++i)
			{
				HncParameterSetModule.HncParameterSet paramSet = array.GetItemSet(i);
				string firstName = "";
				string tagName = "";
				if (paramSet != null)
				{
					if (paramSet.ItemExist((int)lsPARAM.lsPARAM_tag))
					{
						tagName = paramSet.GetString((int)lsPARAM.lsPARAM_tag);
						if (tagName.Length > 0 && tag.CompareTo(tagName) == 0)
						{
							haveSameTag = true;
						}
					}
					if (paramSet.ItemExist((int)lsPARAM.lsPARAM_guid))
					{
						firstName = paramSet.GetString((int)lsPARAM.lsPARAM_guid);
						if (firstName.Length > 0 && title.CompareTo(firstName) == 0)
							return false;
					}
				}
			}

			// The rename happens only after the loop, so a guid match later in the array still
			// rejects the item without changing its tag.
			if (haveSameTag)
				this.ChangeTagName(sourceSet);

			return true;
		}

		//@ 리스트에 보여주기 위한 스트링 스타일의 item 만들기
		private string complexItem(string title, string year, string author, string tag)
		{
			// Builds the one-line list text in the order set by the sort combo: year, title,
			// author, tag for year sort; author, year, title, tag for author sort; tag, author,
			// year, title for tag sort; and title, author, year, tag otherwise. Null or empty
			// fields are skipped along with their separator.
			string strItem = "";
			if (Sort.SelectedIndex == (int)ManageBibliographyDlg.SortCombo.yearAscend)
			{
				if (year != null && year.Length > 0)
					strItem = year;
				if (title != null && title.Length > 0)
				{
					if (strItem.Length > 0)
					{
						// IndexOf starts two characters before the end, so it finds ", " only as a
						// suffix. For strings shorter than two characters the start index equals
						// the length and the search fails, so the separator is appended. "2020"
						// then becomes "2020, " before the title is added.
						if (0 > strItem.IndexOf(separate, strItem.Length >= 2 ? strItem.Length - 2 : strItem.Length))
							strItem += separate;
					}

					strItem += title;
				}
				if (author != null && author.Length > 0)
				{
					if (strItem.Length > 0)
					{
						if (0 > strItem.IndexOf(separate, strItem.Length >= 2 ? strItem.Length - 2 : strItem.Length))
							strItem += separate;
					}
					strItem += author;
				}
				if (tag != null && tag.Length > 0)
				{
					if (strItem.Length > 0)
					{
						if (0 > strItem.IndexOf(separate, strItem.Length >= 2 ? strItem.Length - 2 : strItem.Length))
							strItem += separate;
					}

					// The tag is wrapped in the delimiters so it can be cut back out of the
					// display string, even when other fields contain commas.
					strItem += tagStart.ToString() + tag + tagEnd.ToString();
				}
			}
			else if (Sort.SelectedIndex == (int)ManageBibliographyDlg.SortCombo.authorAscend)
			{
				if (author != null && author.Length > 0)
					strItem = author;
				if (year != null && year.Length > 0)
				{
					if (strItem.Length > 0)
					{
						if (0 > strItem.IndexOf(separate, strItem.Length >= 2 ? strItem.Length - 2 : strItem.Length))
							strItem += separate;
					}
					strItem += year;
				}
				if (title != null && title.Length > 0)
				{
					if (strItem.Length > 0)
					{
						if (0 > strItem.IndexOf(separate, strItem.Length >= 2 ? strItem.Length - 2 : strItem.Length))
							strItem += separate;
					}
					strItem += title;
				}
				if (tag != null && tag.Length > 0)
				{
					if (strItem.Length > 0)
					{
						if (0 > strItem.IndexOf(separate, strItem.Length >= 2 ? strItem.Length - 2 : strItem.Length))
							strItem += separate;
					}


					strItem += tagStart.ToString() + tag + tagEnd.ToString();
				}
			}
			else if (Sort.SelectedIndex == (int)ManageBibliographyDlg.SortCombo.tagAscend)
			{
				// In tag sort the string begins with tagStart, so all items share that first
				// character and ordering is decided by the tag text that follows.
				if (tag != null && tag.Length > 0)
					strItem = tagStart.ToString() + tag + tagEnd.ToString();
				if (author != null && author.Length > 0)
				{
					if (strItem.Length > 0)
					{
						if (0 > strItem.IndexOf(separate, strItem.Length >= 2 ? strItem.Length - 2 : strItem.Length))
							strItem += separate;
					}
					strItem += author;
				}
				if (year != null && year.Length > 0)
				{
					if (strItem.Length > 0)
					{
						if (0 > strItem.IndexOf(separate, strItem.Length >= 2 ? strItem.Length - 2 : strItem.Length))
							strItem += separate;
					}
					strItem += year;
				}
				if (title != null && title.Length > 0)
				{
					if (strItem.Length > 0)
					{
						if (0 > strItem.IndexOf(separate, strItem.Length >= 2 ? strItem.Length - 2 : strItem.Length))
							strItem += separate;
					}
					strItem += title;
				}
			}
			else
			{
				// This branch handles titleAscend and also any index the other branches do not
				// match.
				if (title != null && title.Length > 0)
					strItem = title;
				if (author != null && author.Length > 0)
				{
					if (strItem.Length > 0)
					{
						if (0 > strItem.IndexOf(separate, strItem.Length >= 2 ? strItem.Length - 2 : strItem.Length))
							strItem += separate;
					}
					strItem += author;
				}
				if (year != null && year.Length > 0)
				{
					if (strItem.Length > 0)
					{
						if (0 > strItem.IndexOf(separate, strItem.Length >= 2 ? strItem.Length - 2 : strItem.Length))
							strItem += separate;
					}
					strItem += year;
				}
				if (tag != null && tag.Length > 0)
				{
					if (strItem.Length > 0)
					{
						if (0 > strItem.IndexOf(separate, strItem.Length >= 2 ? strItem.Length - 2 : strItem.Length))
							strItem += separate;
					}
					strItem += tagStart.ToString() + tag + tagEnd.ToString();
				}
			}

			return strItem;
		}

		/// <summary>
		/// Gathers the tags of every entry in both arrays, including entries flagged as removed. It
		/// returns null only when neither array exists.
		/// </summary>
		private string[] CollectTagName()
		{
			if (!this.Set.ItemExist((int)ManageBibliographyDlg.EnumChoice.localBibliography) && !this.Set.ItemExist((int)ManageBibliographyDlg.EnumChoice.documentBibliography))
				return null;

			HncParameterSetModule.HncParameterArray localArray = null;
			HncParameterSetModule.HncParameterArray docArray = null;
			int localItemCount = 0;
			int docItemCount = 0;

			if (this.Set.ItemExist((int)ManageBibliographyDlg.EnumChoice.localBibliography))
			{
				localArray = this.Set.GetItemArray((int)ManageBibliographyDlg.EnumChoice.localBibliography);
				localItemCount = localArray.GetCount();
			}
			if (this.Set.ItemExist((int)ManageBibliographyDlg.EnumChoice.documentBibliography))
			{
				docArray = this.Set.GetItemArray((int)ManageBibliographyDlg.EnumChoice.documentBibliography);
				docItemCount = docArray.GetCount();
			}

			int index = 0;
			// The array is sized for every entry, but only entries with a tag are filled in from
			// the front. The trailing slots stay null, and FindName passes over them because
			// Equals with null is false.
			string[] pretags = new string[localItemCount + docItemCount];
			for (int i = 0; i < localItemCount; ++i)
			{
				HncParameterSetModule.HncParameterSet local = localArray.GetItemSet(i);
				if (local != null && local.ItemExist((int)lsPARAM.lsPARAM_tag))
				{
					pretags[index] = local.GetString((int)lsPARAM.lsPARAM_tag);
					index++;
				}
			}
			for (int i = 0; i < docItemCount; ++i)
			{
				HncParameterSetModule.HncParameterSet doc = docArray.GetItemSet(i);
				if (doc != null && doc.ItemExist((int)lsPARAM.lsPARAM_tag))
				{
					pretags[index] = doc.GetString((int)lsPARAM.lsPARAM_tag);
					index++;
				}
			}

			return pretags;
		}

		/// <summary>
		/// Linear, case-sensitive search of check in names. A null array means no match.
		/// </summary>
		private bool FindName(string[] names, string check)
		{
			if (null != names)
			{
				foreach (string name in names)
				{
					if (check.Equals(name))
						return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Gives newSet a tag not used by any entry in either array. It appends one random
		/// character to the current tag and retries until the result is free, so even a tag that
		/// was already unique gets a character added, for example "ab" may become "ab7".
		/// </summary>
		private void ChangeTagName(HncParameterSetModule.HncParameterSet newSet)
		{
			string preTagName = "";
			if (newSet.ItemExist((int)lsPARAM.lsPARAM_tag))
				preTagName = newSet.GetString((int)lsPARAM.lsPARAM_tag);

			string[] allPreNames = this.CollectTagName();
			//기존 문자열보다는 중복되지 않는 문자 조합을 찾는게 빠를 것 같았음
			System.Random ran = new System.Random();
			int randomCount = 0;
			while (null != ran) //무한 반복을 유도.
			{
				//두번 이상 같으면 스트링을 늘려간다.
				char ch = '0';
				// Next(1, 35) yields 1 to 34. Values 1 to 9 map to '1' to '9' by adding 48, and 10
				// to 34 map to 'a' to 'y' by adding 87; for example 10 becomes 'a'.
				int ranN = ran.Next(1, 35);
				if (ranN < 10)
					ch = (char)(ranN + 48);
				else if (10 <= ranN)
					ch = (char)(ranN + 87);


				// Each candidate is checked against the tag list taken once at the start, so names
				// assigned during this call are not seen.
				if (!FindName(allPreNames, preTagName + ch))
				{
					newSet.SetString((int)lsPARAM.lsPARAM_tag, preTagName + ch);
					break;
				}

				randomCount++;
				// On attempts 5, 15, 25 and so on, the rejected character is kept as part of the
				// base. This lengthens the tag and gives more free combinations when many short
				// variants are taken.
				if (randomCount % 10 == 5)
					preTagName += ch;
			}
		}

		/**
		 * @breif : 같은 record를 찾는다.
		 * @param : sourceSet : 최신에 넣고자하는 값.
		 */
		private HncParameterSetModule.HncParameterSet FindSet(int paramID, HncParameterSetModule.HncParameterSet sourceSet)
		{
			// Looks in the array under paramID for an entry whose guid equals sourceSet's guid. It
			// returns null for a null or empty sourceSet, a missing array, or no match.
			if (null == sourceSet)
				return null;

			string guid = "";
			if(0 < sourceSet.GetItemCount())
            {
				if (sourceSet.ItemExist((int)lsPARAM.lsPARAM_guid))
					guid = sourceSet.GetString((int)lsPARAM.lsPARAM_guid);
			}else
            {
				return null;
            }


			// The guid is read before this check, so an absent array simply means no match rather
			// than an error.
			if(!this.Set.ItemExist(paramID))
				return null;

			HncParameterSetModule.HncParameterArray array = this.Set.GetItemArray(paramID);
			int length = array.GetCount();
			for(int j = 0; j < length; j++)
            {
				HncParameterSetModule.HncParameterSet paramSet = array.GetItemSet(j);
				if (null != paramSet)
                {
					if (paramSet.ItemExist((int)lsPARAM.lsPARAM_guid) &&
						paramSet.GetString((int)lsPARAM.lsPARAM_guid).Equals(guid))
						return paramSet;
				}
			}
			return null;
		}
		/// <summary>
		/// Returns the text between the first tagStart and the following tagEnd of a display string
		/// built by complexItem.
		/// </summary>
		private string GetTagNameList(string from)
		{
			int start = from.IndexOf(tagStart) + 1;
			int end = from.IndexOf(tagEnd, start);

			return from.Substring(start, end - start);
		}

		#endregion

		#region 이벤트 함수들

		/// <summary>
		/// Copies the selected entry to the other list: local to document when the local list has a
		/// selection, otherwise document to local. If the target already holds the same record, the
		/// user is asked, and on agreement the existing record is overwritten in place. Otherwise a
		/// copy with a fresh tag is appended.
		/// </summary>
		private void Copy_Commanding(object sender, EventArgs e)
		{
			Data selectedItem = null;
			List selectedList = null;
			HncParameterSetModule.HncParameterSet item = FindItem();
			HncParameterSetModule.HncParameterArray add = null;
			HncParameterSetModule.HncParameterSet newSet;
			int addId = (int)ManageBibliographyDlg.EnumChoice.documentBibliography;


			// List_Update clears the other list's selection whenever one is picked, so normally
			// only one of these branches applies. The local list is checked first.
			if (this.LocalList.SelectedIndex > -1)
			{
				selectedItem = this.LocalList.SelectedItem;
				selectedList = this.DocList;
			}
			else if (this.DocList.SelectedIndex > -1)
			{
				selectedItem = this.DocList.SelectedItem;
				selectedList = this.LocalList;
				addId = (int)ManageBibliographyDlg.EnumChoice.localBibliography;
			}

			// item comes from FindItem, which uses the same selection order, so it is the
			// parameter set behind selectedItem.
			if (null == selectedItem || null == selectedList || null == item)
				return;
			string teg = selectedItem.ToString();
			string selectedTegName = GetTagNameList(teg);

			bool useSameTegName = false;
			int beforeAddItemCount = 0;
			// The target counts as already holding the record if any of its display strings equals
			// the selected one, or if FindSet finds a guid match in the target array. An empty
			// target list skips the loop and always takes the append path.
			HncParameterSetModule.HncParameterSet sameRecord = null;

			//선택한 리스트의 최대치까지 돌면서 같은 teg가 있는지 확인
			//확인하는 이유는 merge할때 하나의 값으로 들어갈 수 있도록 하기 위해
			for (int j = 0; j < selectedList.ItemsCount; j++)
			{
				string other = selectedList.GetItemAt(j).ToString();
				if (other.Equals(teg))
				{
					useSameTegName = true;
					break;
				}
				// FindSet does not depend on j, so it gives the same answer on every pass. The
				// check is repeated only until the first string comparison or guid lookup
				// succeeds.
				sameRecord = FindSet(addId, item);
				if (null != sameRecord)
				{
					useSameTegName = true;
					break;
				}
			}
			if (useSameTegName)
			{
				// Nothing changes unless the warning prompt returns idYes. Declining leaves both
				// arrays untouched.
				if (idYes == this.Engine.Framework.WarningMessageUsingKey("IDS_SyncronizedBibliography", "IDS_APP_TITLE"))
				{
					if (null == sameRecord)
						sameRecord = FindSet(addId, item);

					// Merge copies the source values into the existing record, which keeps its
					// place in the array. Its tag may then be overwritten by the source tag.
					sameRecord.Merge(item);	//덮어쓰기, 값은 변하지만 자리는 이동X
					this.ListSetting(addId);
				}
			}
			else // 다르면 추가
			{
				// The new entry is written at index beforeAddItemCount, just past the last
				// existing entry. A missing target array is created empty and stored in Set first.
				if (this.Set.ItemExist(addId))
				{
					add = this.Set.GetItemArray(addId);
					beforeAddItemCount = add.GetCount();
				}
				else
				{
					add = new HncParameterSetModule.HncParameterArray(0);
					this.Set.SetItemArray(addId, add);
				}

				newSet = new HncParameterSetModule.HncParameterSet((int)ManageBibliographyDlg.EnumChoice.bibliography);
				newSet.Merge(item);
				// The flag marks this entry as newly inserted for whatever reads Set after the
				// dialog.
				newSet.SetUInt((int)lsPARAM.lsPARAM_bibChange, 8, (int)ManageBibliographyDlg.ChangeValue.insert);	//insert or remove or edit
				// Always renames the copied tag, because the source entry still holds the original
				// tag and FindItem needs every tag to be unique across both lists.
				this.ChangeTagName(newSet);
				add.SetItemSet(beforeAddItemCount, newSet);

				this.ListSetting(addId);
			}
		}

		//@ ListBox에 Item을 넣는 과정.
		private void Add_Commanding(object sender, EventArgs e)
		{
			// Opens AddBibliographyDlg on a fresh parameter set. On OK the entry is appended to
			// the local array and a renamed copy is appended to the document array, so one Add
			// fills both lists.
			AddBibliographyDlg newBibliography = new AddBibliographyDlg(this.Engine);

			if (null == newBibliography)
				return;

			//모달이다보니까.. 별도의 셋을 만들어서 넣어준다.
			HncParameterSetModule.HncParameterSet newSet = new HncParameterSetModule.HncParameterSet((int)ManageBibliographyDlg.EnumChoice.bibliography);

			//@ 네모안에 입력할 실제 Item(newSet)을 넣어 newBibliography에 보낸다.
			newBibliography.Set = newSet;
			//init에 newset 설정이 들어간다.
			newBibliography.InitMode(false);

			// Existing tags are passed to the child dialog before it is shown. What it does with
			// them is decided inside that dialog.
			string[] preTagNames = this.CollectTagName();
			if (null != preTagNames)
				newBibliography.SetPreTagName(preTagNames);
		
			// The two arrays are updated only when ShowDialog returns true. A cancelled dialog
			// leaves Set unchanged.
			if (true == newBibliography.ShowDialog())
			{
				// 리스트 박스에 추가한다.
				HncParameterSetModule.HncParameterArray localArray = null;
				int localItemCount = 0;
				if (this.Set.ItemExist((int)ManageBibliographyDlg.EnumChoice.localBibliography))
				{
					localArray = this.Set.GetItemArray((int)ManageBibliographyDlg.EnumChoice.localBibliography);
					localItemCount = localArray.GetCount();
				}
				else
				{
					localArray = new HncParameterSetModule.HncParameterArray(0);
					this.Set.SetItemArray((int)ManageBibliographyDlg.EnumChoice.localBibliography, localArray);
				}
				// The local entry is the set the child dialog edited, stored as is with the insert
				// flag.
				newSet.SetUInt((int)lsPARAM.lsPARAM_bibChange, 8, (int)ManageBibliographyDlg.ChangeValue.insert);
				localArray.SetItemSet(localItemCount, newSet);

				this.ListSetting((int)ManageBibliographyDlg.EnumChoice.localBibliography);


				HncParameterSetModule.HncParameterArray docArray = null;
				int docItemCount = 0;
				if (this.Set.ItemExist((int)ManageBibliographyDlg.EnumChoice.documentBibliography))
				{
					docArray = this.Set.GetItemArray((int)ManageBibliographyDlg.EnumChoice.documentBibliography);
					docItemCount = docArray.GetCount();
				}
				else
				{
					docArray = new HncParameterSetModule.HncParameterArray(0);
					this.Set.SetItemArray((int)ManageBibliographyDlg.EnumChoice.documentBibliography, docArray);
				}
				// adder starts as a copy of newSet, including its insert flag, and then gets a new
				// tag so it does not clash with the local entry just added.
				HncParameterSetModule.HncParameterSet adder = new HncParameterSetModule.HncParameterSet((int)ManageBibliographyDlg.EnumChoice.bibliography);
				adder.Merge(newSet);
				ChangeTagName(adder);
				docArray.SetItemSet(docItemCount, adder);
				this.ListSetting((int)ManageBibliographyDlg.EnumChoice.documentBibliography);
			}
		}

		/// <summary>
		/// Edits the selected entry through AddBibliographyDlg working on a copy. On OK the copy,
		/// flagged as edit, is merged back into the original so the entry keeps its place in its
		/// array. Cancelling leaves the original untouched.
		/// </summary>
		private void Edit_Commanding(object sender, EventArgs e)
		{
			AddBibliographyDlg edit = new AddBibliographyDlg(this.Engine);
			if (null == edit)
				return;
			HncParameterSetModule.HncParameterSet original = FindItem();
			HncParameterSetModule.HncParameterSet newSet = new HncParameterSetModule.HncParameterSet((int)ManageBibliographyDlg.EnumChoice.bibliography);
			if (null == newSet || null == original)
				return;
			// The child dialog works on this copy, never on the stored set, so a cancelled edit
			// cannot leave partial changes.
			newSet.Merge(original);
			edit.Set = newSet;
			edit.InitMode(true);

			if (null != this.CollectTagName())
				edit.SetPreTagName(this.CollectTagName());
			// Only the list that holds the selection is rebuilt. The same record in the other list
			// is not updated by an edit.
			if (true == edit.ShowDialog())
			{
				//바뀐 스트링에 변경을 알리는 값을 이 값으로 바꿀 수 있도록 하고
				newSet.SetUInt((int)lsPARAM.lsPARAM_bibChange, 8, (int)ManageBibliographyDlg.ChangeValue.edit);
				//기존 ListBSet에 merge시켜버린다. edit와 add는 이 부분에서 갈림.
				original.Merge(newSet);
				//List에 있는 부분을 바꿔주도록 하자.
				this.ListSetting(((this.LocalList.SelectedIndex >= 0) ? (int)ManageBibliographyDlg.EnumChoice.localBibliography : (int)ManageBibliographyDlg.EnumChoice.documentBibliography));
			}

			// newSet is disposed on both the OK and cancel paths. After the merge, original no
			// longer depends on it.
			if (null != newSet)
				newSet.Dispose();
		}

		/// <summary>
		/// Removes the selected item from its list control, moves the selection to a neighbouring
		/// item, then marks the matching array entry with the remove flag instead of taking it out
		/// of the array. ListSetting later hides flagged entries, and CollectTagName still counts
		/// their tags.
		/// </summary>
		private void Delete_Commanding(object sender, EventArgs e)
		{
			string str = "";
			int setID = (int)ManageBibliographyDlg.EnumChoice.documentBibliography;
			// Example: deleting index 2 from three items leaves two. 2 is not below 2, so the new
			// selection is index 1, the new last item.
			int previousIndex = (LocalList.SelectedIndex >= 0) ? LocalList.SelectedIndex : DocList.SelectedIndex;

			if(this.LocalList.SelectedIndex >= 0)
            {
				str = this.LocalList.SelectedItem.ToString();
				this.LocalList.RemoveItemAt(this.LocalList.SelectedIndex);
				setID = (int)ManageBibliographyDlg.EnumChoice.localBibliography;
				if (LocalList.ItemsCount <= 0)
				{
					PreviewBibItem.Text = "";
					Button tmpButton = sender as Button;
					tmpButton.IsEnabled = false;
					Button downButton = this.Find("IDC_BIB_DOWN", true) as Button;
					downButton.IsEnabled = false;
					Button editButton = this.Find("IDC_BIB_EDIT", true) as Button;
					editButton.IsEnabled = false;
					Button saveButton = this.Find("IDC_BIB_SAVE", true) as Button;
					saveButton.IsEnabled = false;
				}
				else if (previousIndex < LocalList.ItemsCount)
					LocalList.SelectedIndex = previousIndex;
				else
					LocalList.SelectedIndex = LocalList.ItemsCount - 1;
				// Called directly so the button states and preview follow the new selection, or
				// the emptied list.
				Local_Commanding(LocalList, e);
			}
			else if (this.DocList.SelectedIndex >= 0)
            {
				Data selectedItem = this.DocList.SelectedItem;
				str = selectedItem.ToString();
				this.DocList.RemoveItemAt(this.DocList.SelectedIndex);
				//@ 문서 리스트에서 마지막 Item을 지웠을시,
				if (DocList.ItemsCount <= 0)
                {
					PreviewBibItem.Text = "";

					Button tmpButton = sender as Button;
					tmpButton.IsEnabled = false;
					Button upButton = this.Find("IDC_BIB_UP", true) as Button;
					upButton.IsEnabled = false;
					Button editButton = this.Find("IDC_BIB_EDIT", true) as Button;
					editButton.IsEnabled = false;
					//@ LocalList에 하나도 없어도 LocalList에 추가할 수 있도록
					//@ 하나도 없으면 끄고(disenabled) 하나라도 있으면 버튼을 On해준다.
					if(this.LocalList.ItemsCount <= 0)
                    {
						Button saveButton = this.Find("IDC_BIB_SAVE", true) as Button;
						saveButton.IsEnabled = false;
					}
				}
				else if (previousIndex < DocList.ItemsCount)        // 원래 지우기 전의 인덱스가 
					DocList.SelectedIndex = previousIndex;
				else
					DocList.SelectedIndex = DocList.ItemsCount - 1;
				Document_Commanding(DocList, e);
			}

			if (!this.Set.ItemExist(setID))
				return;

			// The tag is cut from the saved display string, because the list item has already been
			// removed. The first array entry with that tag is flagged.
			if (str.Length > 0)
			{
				int start = str.IndexOf(tagStart) + 1;
				int end = str.IndexOf(tagEnd, start);
				string selectedtag = str.Substring(start, end - start);

				HncParameterSetModule.HncParameterArray Setarray = this.Set.GetItemArray(setID);
				int length = Setarray.GetCount();
				for (int i = 0; i < length; ++i)
				{
					var Itemset = Setarray.GetItemSet(i);
					if (null != Itemset && Itemset.ItemExist((int)lsPARAM.lsPARAM_tag) &&
                        selectedtag.Equals(Itemset.GetString((int)lsPARAM.lsPARAM_tag)))
					{
						//그대로 이 값만 바꿔준다.
						Itemset.SetUInt((int)lsPARAM.lsPARAM_bibChange, 8, (int)ManageBibliographyDlg.ChangeValue.remove);
						break;
					}
				}
			}
		}

		//@ FileOpen(File open 버튼 callback 함수)
		private void FileOpen(object sender, EventArgs e)
        {
			// Opens the file picker in the user's application data folder and asks
			// HwpBibliographyCli to load the chosen file into a temporary set. Each loaded entry
			// that does not duplicate an existing local guid is appended to the local array with
			// the insert flag, and the local list is rebuilt.
			string title = this.Engine.StringManager.GetString("IDS_BibOpenButton");
			string filter = this.Engine.StringManager.GetString("IDS_OPEN_XML_FILTERS");
			if (null != title && null != filter)
            {
				string filePath = this.Engine.PathManager.AppDataUserAppDir;
				FileDlg fileDlg = new FileDlg(this.Engine, HncBaseModule.ExplorerStyleFileDlg.DIALOG_TYPE.FILE_OPEN, title, filter);
				fileDlg.SetFolder(filePath);
				var res = fileDlg.ShowDialog(this.GetHandle());
				if (true == res)
                {
					var loadSet = new HncParameterSetModule.HncParameterSet((int)ManageBibliographyDlg.EnumChoice.InOutFile);
					// An empty array is placed under lsPARAM_biblist before loading. The loaded
					// entries are then read back from that same key.
					var array = new HncParameterSetModule.HncParameterArray(0);	//이값을 이용해 오픈한다.
					loadSet.SetItemArray((int)lsPARAM.lsPARAM_biblist, array);
					filePath = fileDlg.GetPathName();
					HwpBibliographyCli.Instance.LoadBibliography(filePath, loadSet);

					if(loadSet.ItemExist((int)lsPARAM.lsPARAM_biblist))
                    {
						HncParameterSetModule.HncParameterArray loadArray = loadSet.GetItemArray((int)lsPARAM.lsPARAM_biblist);
						int loadArrayCount = loadArray.GetCount();

						//@ 입력이 된 경우
						if(loadArrayCount > 0)
                        {
							HncParameterSetModule.HncParameterArray myArray = null;
							int myId = (int)ManageBibliographyDlg.EnumChoice.localBibliography;
							int myArrayCount = 0;

							// myArrayCount is the local count before the import. SearchUniqueItem
							// scans only that many entries, so loaded entries are not checked
							// against each other.
							if (this.Set.ItemExist(myId))
                            {
								myArray = Set.GetItemArray(myId);
								myArrayCount = myArray.GetCount();
							}else
                            {
								myArray = new HncParameterSetModule.HncParameterArray(0);
								Set.SetItemArray(myId, myArray);
								myArrayCount = 0;
							}

							for(int i = 0; i < loadArrayCount; i++)
                            {
								HncParameterSetModule.HncParameterSet loadSingleSet = new HncParameterSetModule.HncParameterSet((int)ManageBibliographyDlg.EnumChoice.bibliography);
								loadSingleSet.Merge(loadArray.GetItemSet(i));

								// SearchUniqueItem can rename loadSingleSet's tag when it clashes
								// with an existing one, before the entry is stored.
								if(this.SearchUniqueItem(loadSingleSet, myArrayCount))
                                {
									loadSingleSet.SetUInt((int)lsPARAM.lsPARAM_bibChange, 8, (int)ManageBibliographyDlg.ChangeValue.insert);
									// Each kept entry is stored at myArrayCount + i, its position
									// in the loaded file offset past the existing entries.
									myArray.SetItemSet(myArrayCount + i, loadSingleSet);
								}
							}
							//@ 풀 리스트 등록이 끝났다면 List 갱신
							this.ListSetting(myId);
						}
					}
					if (null != loadSet)
						loadSet.Dispose();
				}
				fileDlg.Dispose();
			}

        }

		/// <summary>
		/// Lets the user pick a target file, starting in the user's application data folder, and
		/// passes the path with the dialog's whole Set to HwpBibliographyCli.SaveBibliography.
		/// </summary>
		private void FileSave(object sender, EventArgs e)
        {
			string title = this.Engine.StringManager.GetString("IDS_BibSaveButton");
			string filter = this.Engine.StringManager.GetString("IDS_OPEN_XML_FILTERS");
			if (null != title && null != filter)
			{
				string filePath = this.Engine.PathManager.AppDataUserAppDir;
				FileDlg fileDlg = new FileDlg(this.Engine, HncBaseModule.ExplorerStyleFileDlg.DIALOG_TYPE.FILE_SAVE, title, filter);
				fileDlg.SetFolder(filePath);
				var res = fileDlg.ShowDialog(this.GetHandle());
				if(true == res)
                {
					filePath = fileDlg.GetPathName();
					HwpBibliographyCli.Instance.SaveBibliography(filePath, Set);
				}
				fileDlg.Dispose();
			}
		}


		/// <summary>
		/// Returns the parameter set behind the current selection, preferring the local list. It
		/// cuts the tag from the selected display string and returns the first entry in the
		/// matching array with that tag. It returns null when nothing is selected, the array is
		/// missing, or no tag matches.
		/// </summary>
		private HncParameterSetModule.HncParameterSet FindItem()
        {
			string selectedTeg = "";
			HncParameterSetModule.HncParameterArray array = null;
            if (this.LocalList.SelectedIndex >= 0)
            {
				selectedTeg = this.LocalList.SelectedItem.ToString();
				if (!this.Set.ItemExist((int)ManageBibliographyDlg.EnumChoice.localBibliography))
					return null;

				array = this.Set.GetItemArray((int)ManageBibliographyDlg.EnumChoice.localBibliography);
			}
            else if (this.DocList.SelectedIndex >= 0)
            {
				selectedTeg = this.DocList.SelectedItem.ToString();
				if (!this.Set.ItemExist((int)ManageBibliographyDlg.EnumChoice.documentBibliography))
					return null;

				array = this.Set.GetItemArray((int)ManageBibliographyDlg.EnumChoice.documentBibliography);
			}

			if(null != array)
            {
				int arrayCount = array.GetCount();

				// The selected string always comes from complexItem with a non-empty tag, so both
				// delimiters are present and start..end spans just the tag text.
				int start = selectedTeg.IndexOf(tagStart) + 1;
				int end = selectedTeg.IndexOf(tagEnd, start);
				string selectedtag = selectedTeg.Substring(start, end - start);

				for(int i = 0; i < arrayCount; i++)
                {
					HncParameterSetModule.HncParameterSet teg = array.GetItemSet(i);
					if (null != teg && teg.ItemExist((int)lsPARAM.lsPARAM_tag) &&
						selectedtag.Equals(teg.GetString((int)lsPARAM.lsPARAM_tag)))
						return teg;
                }
            }
			return null;
        }

		/// <summary>
		/// Builds the two-part preview. The citation is up to three contributor names followed by
		/// the year. The bibliography line is title, citation, tag, institution, published, pages,
		/// publisher and website, with the two parts joined under labels from the string table.
		/// </summary>
		private string MakePreviewText(HncParameterSetModule.HncParameterSet item)
        {
			string previewText = "";

			if (null == item)
				return previewText;

			// Citation 부분 복잡성 형성
			string citation = "";
			if (item.ItemExist((int)lsPARAM.lsPARAM_contrib))
			{
				HncParameterSetModule.HncParameterArray contribArray = item.GetItemArray((int)lsPARAM.lsPARAM_contrib);
				bool localeZeroOne = false;
				if (item.ItemExist((int)lsPARAM.lsPARAM_lang))
				{
					string Loc = item.GetString((int)lsPARAM.lsPARAM_lang);
					if (null == Loc || Loc.Equals("1042") || 1 == Loc.Length)
						localeZeroOne = true;
				}
				if (contribArray != null)
				{
					int names = contribArray.GetCount();
					for (int n1 = 0, j = 0; j < names && n1 < 3; j++)
					{
						HncParameterSetModule.HncParameterSet contrib = contribArray.GetItemSet(j);
						if (contrib != null)
						{
							string name1 = "";
							if (localeZeroOne)
							{
								if (contrib.ItemExist((int)lsPARAM.lsPARAM_last))
									name1 += contrib.GetString((int)lsPARAM.lsPARAM_last);
								if (contrib.ItemExist((int)lsPARAM.lsPARAM_first))
									name1 += contrib.GetString((int)lsPARAM.lsPARAM_first);
							}
							else
							{
								if (contrib.ItemExist((int)lsPARAM.lsPARAM_first))
									name1 += contrib.GetString((int)lsPARAM.lsPARAM_first);
								if (contrib.ItemExist((int)lsPARAM.lsPARAM_last))
									name1 += contrib.GetString((int)lsPARAM.lsPARAM_last);
							}
							if (name1.Length > 0)
							{
								if (citation.Length > 0)
								{
									if (0 > citation.IndexOf(separate, citation.Length >= 2 ? citation.Length - 2 : citation.Length))
										citation += separate;
								}
								citation += name1;
								n1++;
							}
						}
					}
				}
			}
			// Example: contributors "A" and "B" with year "2020" give the citation "A, B, 2020".
			// With no contributors it is just "2020".
			if (item.ItemExist((int)lsPARAM.lsPARAM_year))
			{
				if (citation.Length > 0)
				{
					if (0 > citation.IndexOf(separate, citation.Length >= 2 ? citation.Length - 2 : citation.Length))
						citation += separate;
				}
				citation += item.GetString((int)lsPARAM.lsPARAM_year);
			}
			// Bibligrohpy 부분 복잡성 형성
			string nameTitle = "";
			// With title "T" and citation "A, 2020" the line becomes "T, A, 2020". When the title
			// is missing, the line starts directly with the citation.
			if (item.ItemExist((int)lsPARAM.lsPARAM_title))
				nameTitle = item.GetString((int)lsPARAM.lsPARAM_title);
			if (nameTitle.Length > 0)
			{
				if (0 > nameTitle.IndexOf(separate, nameTitle.Length >= 2 ? nameTitle.Length - 2 : nameTitle.Length))
					nameTitle += separate;
			}
			nameTitle += citation;
			if (item.ItemExist((int)lsPARAM.lsPARAM_tag))
			{
				if (0 > nameTitle.IndexOf(separate, nameTitle.Length >= 2 ? nameTitle.Length - 2 : nameTitle.Length))
					nameTitle += separate;
				nameTitle += item.GetString((int)lsPARAM.lsPARAM_tag);
			}
			if (item.ItemExist((int)lsPARAM.lsPARAM_institution))
			{
				if (0 > nameTitle.IndexOf(separate, nameTitle.Length >= 2 ? nameTitle.Length - 2 : nameTitle.Length))
					nameTitle += separate;
				nameTitle += item.GetString((int)lsPARAM.lsPARAM_institution);
			}
			if (item.ItemExist((int)lsPARAM.lsPARAM_published))
			{
				if (0 > nameTitle.IndexOf(separate, nameTitle.Length >= 2 ? nameTitle.Length - 2 : nameTitle.Length))
					nameTitle += separate;
				nameTitle += item.GetString((int)lsPARAM.lsPARAM_published);
			}
			if (item.ItemExist((int)lsPARAM.lsPARAM_pages))
			{
				if (0 > nameTitle.IndexOf(separate, nameTitle.Length >= 2 ? nameTitle.Length - 2 : nameTitle.Length))
					nameTitle += separate;
				nameTitle += item.GetString((int)lsPARAM.lsPARAM_pages);
			}
			if (item.ItemExist((int)lsPARAM.lsPARAM_publisher))
			{
				if (0 > nameTitle.IndexOf(separate, nameTitle.Length >= 2 ? nameTitle.Length - 2 : nameTitle.Length))
					nameTitle += separate;
				nameTitle += item.GetString((int)lsPARAM.lsPARAM_publisher);
			}
			if (item.ItemExist((int)lsPARAM.lsPARAM_website))
			{
				if (0 > nameTitle.IndexOf(separate, nameTitle.Length >= 2 ? nameTitle.Length - 2 : nameTitle.Length))
					nameTitle += separate;
				nameTitle += item.GetString((int)lsPARAM.lsPARAM_website);
			}
			char[] comma = { ',', ' ' };
			// Later fields are added with a separator even when they are empty, so trailing commas
			// and spaces are trimmed here. Separators left between empty middle fields are not
			// removed.
			nameTitle = nameTitle.TrimEnd(comma);
			
			// Preview Text
			previewText = this.Engine.StringManager.GetString("IDS_BibPreviewCitation");
			previewText += citation;
			previewText += "\n\n";
			previewText += this.Engine.StringManager.GetString("IDS_BibPreviewBibliography");
			// The citation is shown a second time on its own line, right after the citation label,
			// which is fetched from the string table without an added colon.
			previewText += " : \n" + nameTitle;
	
			return previewText;
		}
		/// <summary>
		/// Both list handlers pass their list to List_Update, which tells them apart by comparing
		/// the sender with LocalList.
		/// </summary>
		private void Local_Commanding(object sender, EventArgs e)
		{
			List_Update(sender);
		}
		private void Document_Commanding(object sender, EventArgs e)
		{
			List_Update(sender);
		}
		/// <summary>
		/// Keeps the buttons and preview in step with the clicked list. With a selection, edit and
		/// delete are enabled, only the copy button toward the other list is enabled, and the other
		/// list's selection is cleared. Without a selection, both copy buttons are disabled.
		/// </summary>
		private void List_Update(object sender)
        {
			Button up = this.Find("IDC_BIB_UP", true) as Button;
			Button dn = this.Find("IDC_BIB_DOWN", true) as Button;
			Button ed = this.Find("IDC_BIB_EDIT", true) as Button;
			Button del = this.Find("IDC_BIB_DELETE", true) as Button;
			List temp = sender as List;

			if (temp.SelectedIndex >= 0)
			{
				ed.IsEnabled = true;
				del.IsEnabled = true;

				//@ 지역 리스트가 클릭된 경우
				//@ 지역 리스트가 클릭되면 Copy함수와 달리
				//@ 지역 리스트의 up 버튼은 없도록 만들어져 있다.
				if (sender.Equals(this.LocalList))
				{
					// The local list has no up action. Down copies to the document list and up
					// copies back, which matches the direction Copy_Commanding derives from the
					// selection.
					up.IsEnabled = false;
					dn.IsEnabled = true;
					this.DocList.SelectedIndex = -1;
				}
				//@ 문서 리스트가 클릭된 경우
				else
				{
					up.IsEnabled = true;
					dn.IsEnabled = false;
					this.LocalList.SelectedIndex = -1;
				}
			}
			else
			{
				if (sender.Equals(this.LocalList))
				{

					up.IsEnabled = false;
					dn.IsEnabled = false;
				}
				else
				{
					up.IsEnabled = false;
					dn.IsEnabled = false;
				}
			}

			// The preview is rewritten only when an entry is found. Otherwise the previous text
			// stays.
			HncParameterSetModule.HncParameterSet item = FindItem();
			if(null != item)
            {
				PreviewBibItem.Text = MakePreviewText(item);
			}
		}

		/// <summary>
		/// Rebuilding both lists is enough to re-sort them, because complexItem reorders the fields
		/// for the new mode and ListSetting sorts the resulting strings.
		/// </summary>
		private void Sort_Commanding(object sender, EventArgs e)
        {
			//@ 기존 리스트에 있는 것 전부 삭제.
			ListSetting((int)ManageBibliographyDlg.EnumChoice.localBibliography);
			ListSetting((int)ManageBibliographyDlg.EnumChoice.documentBibliography);
        }
		#endregion

		#region Combo Item

		/// <summary>
		/// Values written to lsPARAM_bibChange. ListSetting hides entries holding remove (3).
		/// </summary>
		private enum ChangeValue
		{
			insert = 1,
			edit = 2,
			remove = 3
		}

		/// <summary>
		/// Compared against Sort.SelectedIndex in complexItem, so the order must match the combo
		/// items. OnInitDialog starts on titleAscend.
		/// </summary>
		private enum SortCombo
		{
			titleAscend = 0,
			authorAscend = 1,
			yearAscend = 2,
			tagAscend = 3
		}
		#endregion

		#region Parameter ID

		/// <summary>
		/// Keys into the dialog's Set and ids for new parameter sets. The two list arrays live
		/// under localBibliography and documentBibliography.
		/// </summary>
		private enum EnumChoice
		{
			bibliography = 775,
			InOutFile = 777,
			localBibliography = 16384,
			documentBibliography = 16391
		}

		/// <summary>
		/// Item keys read from and written to each bibliography entry and its contributor sets.
		/// </summary>
		private enum lsPARAM
		{
			lsPARAM_contrib = 16388,
			lsPARAM_guid = 16389,
			lsPARAM_bibChange = 16390,
			lsPARAM_tag = 16393,
			lsPARAM_year = 16394,
			lsPARAM_title = 16395,
			lsPARAM_website = 16398,
			lsPARAM_pages = 16399,
			lsPARAM_institution = 16400,
			lsPARAM_publisher = 16417,
			lsPARAM_published = 16422,
			lsPARAM_biblist = 16441,
			lsPARAM_first = 16446,
			lsPARAM_last = 16447,
			lsPARAM_lang = 16450
		}
		#endregion
	}
}
