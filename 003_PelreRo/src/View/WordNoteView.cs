/*
 * Drives a word-note screen with two parts: a tree of main categories and their user folders, and
 * a document control that lists the saved words of the selected folder. Each listed word gets a
 * check box and a memory toggle. Init finds the widgets by id, fills the tree from CategoryManager
 * (leaving out main category 4) and hooks the handlers; Dispose and UnregisterEvent undo this.
 * When the tree raises Commanding, the per-word Checks are disposed, the document is rebuilt by
 * DisplaySelectedWordNote, and UpdateWordNoteButtons then sets the toolbar from the selection
 * level and the new Checks count. Folder and word edits go through CategoryManager, are saved at
 * once, and are followed by a rebuild and refreshed tree captions.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Input;

using Hnc.Controls;
using Hnc.Controls.Manager;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;


using System.Windows.Documents;
using Hnc.Office.Controls.Widgets;
using Hnc.Office.Controls;

namespace PelreRo.View 
{
    /// <summary>
    /// Built on DicView, whose constructor supplies ViewWidget and whose IsInit flag guards Init.
    /// Category data, dictionary access and persistence all go through PelreRoManager.Instance, and
    /// images, strings and menus through static members of PelreRoApp.
    /// </summary>
    public class WordNoteView : DicView
    {
        #region Private Enum
        /// <summary>
        /// Chooses how much of each entry DisplaySelectedWordNote shows. The mode becomes the line
        /// count passed to DicManager.SetLineCount: 0 for OnlyEntry, 3 for Part and -1 for All.
        /// </summary>
        private enum WordNoteViewType
        {
            OnlyEntry = 0,	//뜻없이 표제어만
            Part = 1,	//일부만
            All = 2		//단어장 전체 내용
        };
        #endregion Private Enum

        #region Private Member Variable
        /// <summary>
        /// Widgets found by id in Init. If Init stops at a missing id, that field and every one
        /// after it in Init's order stay null.
        /// </summary>
        private Button AddFolderButton = null;
        private Button EditFolderButton = null;
        private Button DelFolderButton = null;
        private Button MoveUpFolderButton = null;
        private Button MoveDownFolderButton = null;
        /// <summary>
        /// Its handler sets every entry check at once; an indeterminate state changes nothing.
        /// </summary>
        private Check WordCheck = null;     // 전체선택/선택취소 체크박스
        private Button DelWordButton = null;
        private Button MoveWordButton = null;
        private Button CopyWordButton = null;
        private Button SortByMemoryButton = null;
        private Button OnlyEntryButton = null;      // 뜻없이 표제어만
        private Button PartContentsButton = null;   // 일부
        private Button AllContentsButton = null;    // 전체
        
        /// <summary>
        /// One check box per entry shown, keyed by the entry's position in the folder as a string
        /// such as "0" or "1". Move, copy and delete parse the key back into a keyword index, so it
        /// must stay the position used when the document was built.
        /// </summary>
        public Dictionary<string, Check> Checks = null;
        
        /// <summary>
        /// Top level holds the main categories in CategoryManager order, without index 4; the
        /// second level holds the user folders of each.
        /// </summary>
        private TreeView wordTreeView = null;

        /// <summary>
        /// Static, so every WordNoteView shares one reference: each Init overwrites it, and each
        /// Dispose disposes it and sets it to null for all instances.
        /// </summary>
        private static DicCtrl wordNoteCtrl = null; 
        public TreeView WordTreeView
        {
            get { return wordTreeView; }
        }
        public DicCtrl WordNoteCtrl
        {
            get { return wordNoteCtrl; }
        }

        /// <summary>
        /// Found in the current frame rather than in this view's widget; it only receives focus,
        /// after a folder is added.
        /// </summary>
        private Combo searchWordCombo = null;

        /// <summary>
        /// Sort direction passed to SortByMemoryFlag; it also decides which caption the sort button
        /// shows. It is one setting for the whole view, not one per folder.
        /// </summary>
        private bool isSortByMemory;

        private bool disposed;

        /// <summary>
        /// Read for every entry in DisplaySelectedWordNote; the three display-mode buttons set it,
        /// and the constructor starts it at Part.
        /// </summary>
        private WordNoteViewType WordNoteType
        {
            get;
            set;
        }
        #endregion Private Member Variable

        #region Public Constructor
        /// <summary>
        /// Init runs only while the base reports the view as not initialised. The sort flag,
        /// display mode and Checks are set in the same branch, after Init, which does not use them.
        /// </summary>
        public WordNoteView(Hnc.Controls.Views.View v, ViewType viewType)
            : base(v, viewType)
        {
            if (!IsInit)
            {
                IsInit = Init();
                isSortByMemory = false;
                WordNoteType = WordNoteViewType.Part;
                Checks = new Dictionary<string, Check>();
            }
        }
        #endregion Public Constructor

        #region Private Method
        /// <summary>
        /// Handlers are detached before the widgets are disposed, so no event reaches a view that
        /// is half torn down. The disposed flag is set after base.Dispose, so a second call does
        /// nothing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!this.disposed)
            {
                if (disposing)
                {
                    // Runs while the fields still hold the widgets, because UnregisterEvent skips
                    // any field that is already null.
                    UnregisterEvent();

                    if (AddFolderButton != null)
                    {
                        AddFolderButton.Dispose();
                        AddFolderButton = null;
                    }
                    if (EditFolderButton != null)
                    {
                        EditFolderButton.Dispose();
                        EditFolderButton = null;
                    }
                    if (DelFolderButton != null)
                    {
                        DelFolderButton.Dispose();
                        DelFolderButton = null;
                    }
                    if (MoveUpFolderButton != null)
                    {
                        MoveUpFolderButton.Dispose();
                        MoveUpFolderButton = null;
                    }
                    if (MoveDownFolderButton != null)
                    {
                        MoveDownFolderButton.Dispose();
                        MoveDownFolderButton = null;
                    }
                    if (WordCheck != null)
                    {
                        WordCheck.Dispose();
                        WordCheck = null;
                    }
                    if (DelWordButton != null)
                    {
                        DelWordButton.Dispose();
                        DelWordButton = null;
                    }
                    if (MoveWordButton != null)
                    {
                        MoveWordButton.Dispose();
                        MoveWordButton = null;
                    }
                    if (CopyWordButton != null)
                    {
                        CopyWordButton.Dispose();
                        CopyWordButton = null;
                    }
                    if (SortByMemoryButton != null)
                    {
                        SortByMemoryButton.Dispose();
                        SortByMemoryButton = null;
                    }
                    if (OnlyEntryButton != null)
                    {
                        OnlyEntryButton.Dispose();
                        OnlyEntryButton = null;
                    }
                    if (PartContentsButton != null)
                    {
                        PartContentsButton.Dispose();
                        PartContentsButton = null;
                    }
                    if (AllContentsButton != null)
                    {
                        AllContentsButton.Dispose();
                        AllContentsButton = null;
                    }
                    if (Checks != null)
                    {
                        // Each entry check was hooked in DisplaySelectedWordNote, so its handler
                        // is detached one by one before the check is disposed.
                        foreach (KeyValuePair<string, Check> c in Checks)
                        {
                            c.Value.Commanding -= new EventHandler(this.check_Commanding);
                            c.Value.Dispose();
                        }
                        if (0 < Checks.Count)
                        {
                            Checks.Clear();
                        }
                        Checks = null;
                    }
                    if (wordTreeView != null)
                    {
                        wordTreeView.RemoveAllItem();
                        wordTreeView.Dispose();
                        wordTreeView = null;
                    }
                    // Because the field is static, this disposes the control for any other live
                    // instance as well, after emptying its document.
                    if (wordNoteCtrl != null)
                    {
                        wordNoteCtrl.Document.Blocks.Clear();
                        wordNoteCtrl.Dispose();
                        wordNoteCtrl = null;
                    }
                    if (searchWordCombo != null)
                    {
                        searchWordCombo.Dispose();
                        searchWordCombo = null;
                    }
                }
                base.Dispose(disposing);
                disposed = true;
            }
        }

        /// <summary>
        /// Mirrors the subscriptions made in Init. Removing with a new delegate instance works
        /// because delegates compare equal when target and method match. CopyWordButton shares
        /// MoveWordButton_Commanding, and both folder move buttons share
        /// MoveFolderButton_Commanding.
        /// </summary>
        private void UnregisterEvent()
        {
            if (AddFolderButton != null)
            {
                AddFolderButton.Commanding -= new EventHandler(this.AddFolderButton_Commanding);
            }
            if (EditFolderButton != null)
            {
                EditFolderButton.Commanding -= new EventHandler(this.EditFolderButton_Commanding);
            }
            if (DelFolderButton != null)
            {
                DelFolderButton.Commanding -= new EventHandler(this.DelFolderButton_Commanding);
            }
            if (MoveUpFolderButton != null)
            {
                MoveUpFolderButton.Commanding -= new EventHandler(MoveFolderButton_Commanding);
            }
            if (MoveDownFolderButton != null)
            {
                MoveDownFolderButton.Commanding -= new EventHandler(MoveFolderButton_Commanding);
            }
            if (WordCheck != null)
            {
                WordCheck.Commanding -= new EventHandler(WordCheck_Commanding);
            }
            if (DelWordButton != null)
            {
                DelWordButton.Commanding -= new EventHandler(DelWordButton_Commanding);
            }
            if (MoveWordButton != null)
            {
                MoveWordButton.Commanding -= new EventHandler(MoveWordButton_Commanding);
            }
            if (CopyWordButton != null)
            {
                CopyWordButton.Commanding -= new EventHandler(MoveWordButton_Commanding);
            }
            if (wordTreeView != null)
            {
                wordTreeView.Commanding -= new EventHandler(this.wordTreeView_Commanding);
                wordTreeView.MouseRightButtonUp -= new MouseButtonEventHandler(wordTreeView_MouseRightButtonUp);
            }
            if (SortByMemoryButton != null)
            {
                SortByMemoryButton.Commanding -= new EventHandler(this.SortByMemoryButton_Commanding);
            }
            if (OnlyEntryButton != null)
            {
                OnlyEntryButton.Commanding -= new EventHandler(this.OnlyEntryButton_Commanding);
            }
            if (PartContentsButton != null)
            {
                PartContentsButton.Commanding -= new EventHandler(this.PartContentsButton_Commanding);
            }
            if (AllContentsButton != null)
            {
                AllContentsButton.Commanding -= new EventHandler(this.AllContentsButton_Commanding);
            }
            if (wordNoteCtrl != null)
            {
                wordNoteCtrl.ExecuteContextMenu -= new EventHandler(wordNoteCtrl_ExecuteContextMenu);
                wordNoteCtrl.DoubleClicked -= new MouseButtonEventHandler(wordNoteCtrl_DoubleClicked);
                wordNoteCtrl.SelectionChanged -= new System.Windows.RoutedEventHandler(wordNoteCtrl_SelectionChanged);
                wordNoteCtrl.SizeChanged -= new System.Windows.RoutedEventHandler(wordNoteCtrl_SizeChanged);
            }
        }
        #endregion Private Method

        #region Protected Method
        /// <summary>
        /// Returns false at the first widget id that is not found, leaving that field and all later
        /// ones null and hooking no handlers. When ViewWidget is null it returns true without
        /// finding, building or hooking anything.
        /// </summary>
        protected override bool Init()
        {
            if (this.ViewWidget != null)
            {
                AddFolderButton = this.ViewWidget.Find("IDC_AddFolderButton", true) as Button;
                if (AddFolderButton == null)
                {
                    return false;
                }
                EditFolderButton = this.ViewWidget.Find("IDC_EditFolderButton", true) as Button;
                if (EditFolderButton == null)
                {
                    return false;
                }
                DelFolderButton = this.ViewWidget.Find("IDC_DelFolderButton", true) as Button;
                if (DelFolderButton == null)
                {
                    return false;
                }
                MoveUpFolderButton = this.ViewWidget.Find("IDC_MoveUpFolderButton", true) as Button;
                if (MoveUpFolderButton == null)
                {
                    return false;
                }
                MoveDownFolderButton = this.ViewWidget.Find("IDC_MoveDownFolderButton", true) as Button;
                if (MoveDownFolderButton == null)
                {
                    return false;
                }
                WordCheck = this.ViewWidget.Find("IDC_WordCheck", true) as Check;
                if (WordCheck == null)
                {
                    return false;
                }
                DelWordButton = this.ViewWidget.Find("IDC_DelWordButton", true) as Button;
                if (DelWordButton == null)
                {
                    return false;
                }
                MoveWordButton = this.ViewWidget.Find("IDC_MoveWordButton", true) as Button;
                if (MoveWordButton == null)
                {
                    return false;
                }
                CopyWordButton = this.ViewWidget.Find("IDC_CopyWordButton", true) as Button;
                if (CopyWordButton == null)
                {
                    return false;
                }
                SortByMemoryButton = this.ViewWidget.Find("IDC_SortByMemoryButton", true) as Button;
                if (SortByMemoryButton == null)
                {
                    return false;
                }
                OnlyEntryButton = this.ViewWidget.Find("IDC_OnlyEntryButton", true) as Button;
                if (OnlyEntryButton == null)
                {
                    return false;
                }
                PartContentsButton = this.ViewWidget.Find("IDC_PartContentsButton", true) as Button;
                if (PartContentsButton == null)
                {
                    return false;
                }
                AllContentsButton = this.ViewWidget.Find("IDC_AllContentsButton", true) as Button;
                if (AllContentsButton == null)
                {
                    return false;
                }
                wordTreeView = this.ViewWidget.Find("IDC_WordTreeView", true) as TreeView;
                if (wordTreeView == null)
                {
                    return false;
                }
                wordNoteCtrl = this.ViewWidget.Find("IDC_WordNoteCtrl", true) as DicCtrl;
                if (wordNoteCtrl == null)
                {
                    return false;
                }
                // Looked up in the frame, not in ViewWidget, so this view finishes Init only if
                // the frame has that combo.
                searchWordCombo = PelreRoApp.FrameManager.CurrentFrame.Find("IDC_SearchWord_Combo", true) as Combo;
                if (searchWordCombo == null)
                {
                    return false;
                }
                // Start state with only the root selected: adding a folder is the only action.
                // UpdateWordNoteButtons recomputes these states whenever the tree raises
                // Commanding or a folder is added, moved or deleted.
                AddFolderButton.IsEnabled = true;
                EditFolderButton.IsEnabled = false;
                DelFolderButton.IsEnabled = false;
                MoveUpFolderButton.IsEnabled = false;
                MoveDownFolderButton.IsEnabled = false;
                WordCheck.IsEnabled = false;
                DelWordButton.IsEnabled = false;
                MoveWordButton.IsEnabled = false;
                CopyWordButton.IsEnabled = false;
                SortByMemoryButton.IsEnabled = false;
                OnlyEntryButton.IsEnabled = false;
                PartContentsButton.IsEnabled = false;
                AllContentsButton.IsEnabled = false;

                // Category data is loaded before the tree is built, because every caption and
                // count below comes from it.
                PelreRoManager.Instance.CategoryManager.Load();
                TreeViewItem rootItem = null;

                for (int i = 0; i < PelreRoManager.Instance.CategoryManager.GetMainCategoryItemCount(); i++)
                {
                    // Main category 4 gets no tree item, so from there on a tree position is one
                    // less than the category index. GetItemIndex and AddUserFolder make up for
                    // this when turning a tree item back into a category.
                    if (i == 4)
                    {
                        // 해당 카테고리는 추가하지 않음
                        continue;
                    }
                    TreeViewItem item = new TreeViewItem(PelreRoApp.ControlEngine);
                    // j = -1 asks for the main category's own caption. Other methods take the text
                    // before the first space of a caption as the folder name.
                    item.Caption = PelreRoManager.Instance.CategoryManager.GetCategoryNameWithCount(i, -1);
                    item.Style = TreeViewItemStyle.Text;
                    item.Image = PelreRoApp.ImageManager.GetImage("dlg_url_folder_close.png", ImageCategory.Default);
                    item.SelectedImage = PelreRoApp.ImageManager.GetImage("dlg_url_folder_open.png", ImageCategory.Default);

                    // The first top-level item is remembered so it can be selected once the tree
                    // is filled.
                    if (i == 0)
                    {
                        rootItem = item;
                    }

                    // Each folder of category i becomes a child item whose caption comes from its
                    // (i, j) pair.
                    for (int j = 0; j < PelreRoManager.Instance.CategoryManager.GetMainCategoryItemDataCount(i); j++)
                    {
                        TreeViewItem data = new TreeViewItem(PelreRoApp.ControlEngine);
                        data.Caption = PelreRoManager.Instance.CategoryManager.GetCategoryNameWithCount(i, j);
                        data.Style = TreeViewItemStyle.Text;
                        data.Image = PelreRoApp.ImageManager.GetImage("dlg_url_file.png", ImageCategory.Default);

                        item.AddItem(data, false, false, false);
                    }
                    wordTreeView.AddItem(item);
                }

                // The root is selected and the tree expanded before any handler is hooked, so
                // wordTreeView_Commanding is not run for this selection.
                wordTreeView.SelectedItem = rootItem;
                wordTreeView.ExpandAll(true);

                AddFolderButton.Commanding += new EventHandler(this.AddFolderButton_Commanding);
                EditFolderButton.Commanding += new EventHandler(this.EditFolderButton_Commanding);
                DelFolderButton.Commanding += new EventHandler(this.DelFolderButton_Commanding);
                MoveUpFolderButton.Commanding += new EventHandler(this.MoveFolderButton_Commanding);
                MoveDownFolderButton.Commanding += new EventHandler(this.MoveFolderButton_Commanding);
                
                WordCheck.Commanding += new EventHandler(this.WordCheck_Commanding);
                DelWordButton.Commanding += new EventHandler(this.DelWordButton_Commanding);
                MoveWordButton.Commanding += new EventHandler(this.MoveWordButton_Commanding);
                // Copy reuses the move handler, which tells the two buttons apart by their Id.
                CopyWordButton.Commanding += new EventHandler(this.MoveWordButton_Commanding);

                wordTreeView.Commanding += new EventHandler(this.wordTreeView_Commanding);
                wordTreeView.MouseRightButtonUp += new MouseButtonEventHandler(wordTreeView_MouseRightButtonUp);
                
                SortByMemoryButton.Commanding += new EventHandler(this.SortByMemoryButton_Commanding);
                OnlyEntryButton.Commanding += new EventHandler(this.OnlyEntryButton_Commanding);
                PartContentsButton.Commanding += new EventHandler(this.PartContentsButton_Commanding);
                AllContentsButton.Commanding += new EventHandler(this.AllContentsButton_Commanding);

                wordNoteCtrl.ExecuteContextMenu += new EventHandler(wordNoteCtrl_ExecuteContextMenu);
                wordNoteCtrl.DoubleClicked += new MouseButtonEventHandler(wordNoteCtrl_DoubleClicked);
                wordNoteCtrl.SelectionChanged += new System.Windows.RoutedEventHandler(wordNoteCtrl_SelectionChanged);
                wordNoteCtrl.SizeChanged += new System.Windows.RoutedEventHandler(wordNoteCtrl_SizeChanged);
            }
            return true;
        }
        #endregion Protected Method

        #region Private Method Event
        /// <summary>
        /// Separators take the control's ActualWidth when the document is built, so a resize
        /// rebuilds the whole document for the current selection.
        /// </summary>
        private void wordNoteCtrl_SizeChanged(object sender, System.Windows.RoutedEventArgs e)
        {
            DisplaySelectedWordNote(wordTreeView, wordTreeView.SelectedItem);
        }

        /// <summary>
        /// The text-copy button lives in the frame window and is looked up on every change. It is
        /// enabled exactly while the control has a non-empty selection.
        /// </summary>
        private void wordNoteCtrl_SelectionChanged(object sender, System.Windows.RoutedEventArgs e)
        {
            DicCtrl ctrl = sender as DicCtrl;
            if (ctrl == null)
            {
                return;
            }
            Button WordNoteTextCopy = PelreRoApp.Instance.FrameWindow.Find("IDC_TextCopy_Button", true) as Button;
            if (WordNoteTextCopy == null)
            {
                return;
            }
            if (ctrl.Selection.IsEmpty == false)
            {
                WordNoteTextCopy.IsEnabled = true;
            }
            else
            {
                WordNoteTextCopy.IsEnabled = false;
            }
        }

        /// <summary>
        /// The word at the double-click (the shared control's WordBreak) is handed to the manager's
        /// keyword search.
        /// </summary>
        private void wordNoteCtrl_DoubleClicked(object sender, MouseButtonEventArgs e)
        {
            PelreRoManager.Instance.SearchDoubleClickedKeyword(wordNoteCtrl.WordBreak);
        }

        /// <summary>
        /// The menu is anchored to the widget that raised the event. Nothing opens if the sender is
        /// not a Widget or the menu fails to load.
        /// </summary>
        private void wordNoteCtrl_ExecuteContextMenu(object sender, EventArgs e)
        {
            Widget widget = sender as Widget;
            if (widget == null)
            {
                return;
            }

            ContextMenu ctxMenu = PelreRoApp.ContextMenuManager.Load("IDC_WordNoteDicCtrlMenu", true);
            if (ctxMenu == null)
            {
                return;
            }

            PelreRoApp.ContextMenuManager.Open(ctxMenu, widget, widget);
        }

        /// <summary>
        /// Each display-mode button only stores its mode and rebuilds the current folder; the line
        /// count is applied per entry during the rebuild.
        /// </summary>
        private void AllContentsButton_Commanding(object sender, EventArgs e)
        {
            this.WordNoteType = WordNoteViewType.All;

            this.DisplaySelectedWordNote(wordTreeView, wordTreeView.SelectedItem);
        }

        private void PartContentsButton_Commanding(object sender, EventArgs e)
        {
            this.WordNoteType = WordNoteViewType.Part;

            this.DisplaySelectedWordNote(this.wordTreeView, wordTreeView.SelectedItem);
        }

        private void OnlyEntryButton_Commanding(object sender, EventArgs e)
        {
            this.WordNoteType = WordNoteViewType.OnlyEntry;

            this.DisplaySelectedWordNote(wordTreeView, wordTreeView.SelectedItem);
        }

        /// <summary>
        /// The flag is flipped before SortByMemoryFlag is called and stays flipped if that call
        /// returns false. In that case the caption and the document are left as they were.
        /// </summary>
        private void SortByMemoryButton_Commanding(object sender, EventArgs e)
        {
            int mainIndex = wordTreeView.GetItemIndex(wordTreeView.SelectedItem);
            int subIndex = -1;
            this.GetItemIndex(wordTreeView.SelectedItem, ref mainIndex, ref subIndex);

            isSortByMemory = !isSortByMemory;
            if (PelreRoManager.Instance.CategoryManager.SortByMemoryFlag(mainIndex, subIndex, isSortByMemory) == false)
            {
                return;
            }

            // The caption names the other order: while sorted by memory it offers
            // IDS_SortByNoMemory, otherwise IDS_SortByMemory.
            if (isSortByMemory) 
            {
                this.SortByMemoryButton.Caption = PelreRoApp.StringManager.GetString("IDS_SortByNoMemory");
            }
            else
            {
                this.SortByMemoryButton.Caption = PelreRoApp.StringManager.GetString("IDS_SortByMemory");
            }
            DisplaySelectedWordNote(wordTreeView, wordTreeView.SelectedItem);
        }
        #endregion Private Method Event

        #region Public Method Event
        /// <summary>
        /// Rebuilds the document for one tree item. The old blocks are cleared first, then a new
        /// FlowDocument is filled with one section per entry found in a dictionary and assigned to
        /// the control. When the folder has no entries, the cleared document stays and nothing new
        /// is assigned. Checks gains a check per found entry, but older checks are not removed
        /// here; callers that switch folders empty it first.
        /// </summary>
        public void DisplaySelectedWordNote(TreeView treeView, TreeViewItem selectedItem)
        {
            int mainIndex = treeView.GetItemIndex(selectedItem);
            int subIndex = -1;
            this.GetItemIndex(selectedItem, ref mainIndex, ref subIndex);

            if (wordNoteCtrl != null && wordNoteCtrl.Document != null)
            {
                wordNoteCtrl.Document.Blocks.Clear();
            }
            // GetKeywordBlock gives the number of entries in the folder. GetDicTitle and
            // GetKeyword below take only the position i, not the category indices.
            int keywordBlock = PelreRoManager.Instance.CategoryManager.GetKeywordBlock(mainIndex, subIndex);
            if (keywordBlock == 0)
            {
                return;
            }
            FlowDocument document = new FlowDocument();

            for (int i = 0; i < keywordBlock; i++)
            {
                string CurDic = PelreRoManager.Instance.CategoryManager.GetDicTitle(i);
                string CurrentKeyword = PelreRoManager.Instance.CategoryManager.GetKeyword(i);
                // Each entry opens its own dictionary by title and closes it at the end of the
                // iteration, so one folder can hold words from several dictionaries.
                PelreRoManager.Instance.DicManager.OpenDIC(PelreRoManager.Instance.DicManager.GetDicPath(CurDic));

                if (this.WordNoteType == WordNoteViewType.OnlyEntry)
                {
                    PelreRoManager.Instance.DicManager.SetLineCount(0);
                }
                else if (this.WordNoteType == WordNoteViewType.Part)
                {
                    PelreRoManager.Instance.DicManager.SetLineCount(3);
                }
                else if (this.WordNoteType == WordNoteViewType.All)
                {
                    PelreRoManager.Instance.DicManager.SetLineCount(-1);
                }

                // At most two tries per entry: an exact search, then a search with nearly-search
                // turned on. If a try fails while the flag is already on, the loop ends without a
                // hit.
                bool isFound = false;
                while (true)
                {
                    if (PelreRoManager.Instance.DicManager.SearchKeyword(CurrentKeyword))
                    {
                        // The check's Id is the entry position i. An older check under the same
                        // key is dropped from the dictionary, so the new one is the check that
                        // move, copy and delete read.
                        Check check = new Check(PelreRoApp.ControlEngine);
                        check.Id = i.ToString();
                        check.Commanding += new EventHandler(this.check_Commanding);
                        if (Checks.ContainsKey(check.Id))
                        {
                            Checks.Remove(check.Id);
                        }
                        Checks.Add(check.Id, check);

                        Button memoryButton = new Button(PelreRoApp.ControlEngine);
                        // The memory button shows the stored flag for entry i and carries i as its
                        // Id, which memoryButton_Commanding parses back.
                        if (PelreRoManager.Instance.CategoryManager.GetMemoryFlag(mainIndex, subIndex, i) == true)
                        {
                            memoryButton.Image = PelreRoApp.ImageManager.GetImage("dlg_add_sm.png", ImageCategory.Default);
                            memoryButton.Caption = PelreRoApp.StringManager.GetString("IDS_Memory");
                        }
                        else
                        {
                            memoryButton.Image = PelreRoApp.ImageManager.GetImage("dlg_offset_default.png", ImageCategory.Default);
                            memoryButton.Caption = PelreRoApp.StringManager.GetString("IDS_NoMemory");
                        }
                        memoryButton.FontSize = 11;
                        memoryButton.ContainerType = ContainerType.StatusBar;
                        memoryButton.Id = i.ToString();
                        memoryButton.Commanding += new EventHandler(this.memoryButton_Commanding);

                        Separator separator = new Separator(PelreRoApp.ControlEngine);
                        // Width is fixed here from ActualWidth; wordNoteCtrl_SizeChanged rebuilds
                        // the document to follow later resizes.
                        separator.Width = wordNoteCtrl.ActualWidth;

                        // Position 0 passes null instead of a separator, so separators only sit
                        // between entries.
                        if (0 < i) // 첫번째 뜻이 아닌 경우
                        {
                            PelreRoManager.Instance.DicManager.PutFlowDocument(document,
                                                                                new InlineUIContainer(check.GetNativeImpl() as System.Windows.UIElement),
                                                                                new InlineUIContainer(memoryButton.GetNativeImpl() as System.Windows.UIElement),
                                                                                new InlineUIContainer(separator.GetNativeImpl() as System.Windows.UIElement),
                                                                                true);
                        }
                        else
                        {
                            PelreRoManager.Instance.DicManager.PutFlowDocument(document, 
                                                                                new InlineUIContainer(check.GetNativeImpl() as System.Windows.UIElement), 
                                                                                new InlineUIContainer(memoryButton.GetNativeImpl() as System.Windows.UIElement),
                                                                                null,
                                                                                true);
                        }
                        isFound = true;
                        break;
                    }
                    else
                    {
                        // After a miss with nearly-search already on, the attempts end; otherwise
                        // the flag is turned on and the same keyword is searched again.
                        if (PelreRoManager.Instance.DicManager.GetNearlySearch() == true)
                        {
                            break;
                        }
                        PelreRoManager.Instance.DicManager.SetNearlySearch(true);
                    }
                }
                // The flag is reset only when nothing was found. After a hit on the second try it
                // stays on, so the next entry's first search also runs with it.
                if (isFound == false)
                {
                    PelreRoManager.Instance.DicManager.SetNearlySearch(false);
                }

                PelreRoManager.Instance.DicManager.CloseDIC();
            }
            // The new document replaces the one whose blocks were cleared at the start.
            wordNoteCtrl.Document = document;
        }

        /// <summary>
        /// Stores the sender under its Id again, then sets the three word-action buttons. They are
        /// enabled if this check is now on; otherwise they stay enabled only if some other entry
        /// check is still on. Example: with checks 0 and 2 on, turning off 2 keeps them enabled
        /// because the scan finds 0.
        /// </summary>
        private void check_Commanding(object sender, EventArgs e)
        {
            Check check = sender as Check;
            if (check == null)
            {
                return;
            }
            if (Checks.ContainsKey(check.Id))
            {
                Checks.Remove(check.Id);
            }
            Checks.Add(check.Id, check);

            bool? ischecked = check.IsChecked;
            if (ischecked == true && ischecked != null)
            {
                DelWordButton.IsEnabled = true;
                MoveWordButton.IsEnabled = true;
                CopyWordButton.IsEnabled = true;
            }
            else
            {
                foreach (KeyValuePair<string, Check> c in Checks)
                {
                    bool? ic = c.Value.IsChecked;
                    if (ic == true && ic != null)
                    {
                        DelWordButton.IsEnabled = true;
                        MoveWordButton.IsEnabled = true;
                        CopyWordButton.IsEnabled = true;
                        return;
                    }
                }
                DelWordButton.IsEnabled = false;
                MoveWordButton.IsEnabled = false;
                CopyWordButton.IsEnabled = false;
            }
        }

        /// <summary>
        /// The handler is detached from the clicked button first; the rebuild at the end creates
        /// new buttons with their own handlers. The flag is toggled and saved before the sort is
        /// applied again with the current isSortByMemory, so a word can change place when sorting
        /// by memory is on.
        /// </summary>
        private void memoryButton_Commanding(object sender, EventArgs e)
        {
            Button memoryButton = sender as Button;
            if (memoryButton == null)
            {
                return;
            }

            memoryButton.Commanding -= new EventHandler(this.memoryButton_Commanding);

            int mainIndex = wordTreeView.GetItemIndex(wordTreeView.SelectedItem);
            int subIndex = -1;
            this.GetItemIndex(wordTreeView.SelectedItem, ref mainIndex, ref subIndex);

            // The Id was set to the entry position when the document was built.
            int keywordIndex = int.Parse(memoryButton.Id);
            bool res = PelreRoManager.Instance.CategoryManager.GetMemoryFlag(mainIndex, subIndex, keywordIndex);
            res = !res;
            PelreRoManager.Instance.CategoryManager.SetMemoryFlag(mainIndex, subIndex, keywordIndex, res);
            PelreRoManager.Instance.CategoryManager.Save();

            if (res == true)
            {
                memoryButton.Image = PelreRoApp.ImageManager.GetImage("dlg_add_sm.png", ImageCategory.Default);
                memoryButton.Caption = PelreRoApp.StringManager.GetString("IDS_Memory");
            }
            else
            {
                memoryButton.Image = PelreRoApp.ImageManager.GetImage("dlg_offset_default.png", ImageCategory.Default);
                memoryButton.Caption = PelreRoApp.StringManager.GetString("IDS_NoMemory");
            }

            // If SortByMemoryFlag returns false, the button keeps its new image and caption, but
            // the document is not rebuilt.
            if (PelreRoManager.Instance.CategoryManager.SortByMemoryFlag(mainIndex, subIndex, isSortByMemory) == false)
            {
                return;
            }

            DisplaySelectedWordNote(wordTreeView, wordTreeView.SelectedItem);
        }

        /// <summary>
        /// Recomputes the toolbar from the selected item's level and the current Checks count, so
        /// it must run after the document and Checks have been rebuilt for that item. It always
        /// ends with the select-all box cleared and delete, move and copy disabled, so a word
        /// action needs a check to be turned on first.
        /// </summary>
        private void UpdateWordNoteButtons()
        {
            // Level 0 is a main category, which holds folders rather than words, so only adding a
            // folder is allowed.
            if (wordTreeView.GetItemLevel(wordTreeView.SelectedItem) == 0)
            {
                AddFolderButton.IsEnabled = true;
                EditFolderButton.IsEnabled = false;
                DelFolderButton.IsEnabled = false;
                MoveUpFolderButton.IsEnabled = false;
                MoveDownFolderButton.IsEnabled = false;
                WordCheck.IsEnabled = false;
                SortByMemoryButton.IsEnabled = false;
                OnlyEntryButton.IsEnabled = false;
                PartContentsButton.IsEnabled = false;
                AllContentsButton.IsEnabled = false;
            }
            else
            {
                AddFolderButton.IsEnabled = true;
                EditFolderButton.IsEnabled = true;
                DelFolderButton.IsEnabled = true;
                // The move buttons follow the folder's place among its siblings: the first folder
                // can only move down, the last only up, and a sole folder neither.
                TreeViewItem prevItem = wordTreeView.GetPrevSiblingItem(wordTreeView.SelectedItem);
                TreeViewItem nextItem = wordTreeView.GetNextSiblingItem(wordTreeView.SelectedItem);
                if (prevItem == null && wordTreeView.GetNextSiblingItem(wordTreeView.SelectedItem) == null)
                {
                    MoveUpFolderButton.IsEnabled = false;
                    MoveDownFolderButton.IsEnabled = false;
                }
                else if (prevItem == null)
                {
                    MoveUpFolderButton.IsEnabled = false;
                    MoveDownFolderButton.IsEnabled = true;
                }
                else if (nextItem == null)
                {
                    MoveUpFolderButton.IsEnabled = true;
                    MoveDownFolderButton.IsEnabled = false;
                }
                else
                {
                    MoveUpFolderButton.IsEnabled = true;
                    MoveDownFolderButton.IsEnabled = true;
                }
                // Word-level buttons need at least one shown entry; a folder whose words were not
                // found or that has none leaves Checks empty and disables them.
                if (0 < Checks.Count)
                {
                    WordCheck.IsEnabled = true;
                    SortByMemoryButton.IsEnabled = true;
                    OnlyEntryButton.IsEnabled = true;
                    PartContentsButton.IsEnabled = true;
                    AllContentsButton.IsEnabled = true;
                }
                else
                {
                    WordCheck.IsEnabled = false;
                    SortByMemoryButton.IsEnabled = false;
                    OnlyEntryButton.IsEnabled = false;
                    PartContentsButton.IsEnabled = false;
                    AllContentsButton.IsEnabled = false;
                }
            }

            WordCheck.IsChecked = false;
            DelWordButton.IsEnabled = false;
            MoveWordButton.IsEnabled = false;
            CopyWordButton.IsEnabled = false;
        }

        /// <summary>
        /// The menu depends on the level of the selected item: IDC_WordNotePartMenu for a main
        /// category, IDC_WordNoteAllMenu for a folder. It uses the current selection, not the item
        /// under the pointer.
        /// </summary>
        private void wordTreeView_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            ContextMenu ctxMenu = null;
            if (wordTreeView.GetItemLevel(wordTreeView.SelectedItem) == 0)
            {
                ctxMenu = PelreRoApp.ContextMenuManager.Load("IDC_WordNotePartMenu", true);
                if (ctxMenu == null)
                {
                    return;
                }
            }
            else
            {
                ctxMenu = PelreRoApp.ContextMenuManager.Load("IDC_WordNoteAllMenu", true);
                if (ctxMenu == null)
                {
                    return;
                }
            }
            if (ctxMenu != null)
            {
                PelreRoApp.ContextMenuManager.Open(ctxMenu);
            }
        }

        /// <summary>
        /// Order matters here. Old checks are detached and disposed and Checks is emptied before
        /// the rebuild, so the count that UpdateWordNoteButtons reads afterwards covers only the
        /// new folder's entries.
        /// </summary>
        private void wordTreeView_Commanding(object sender, EventArgs e)
        {
            TreeView treeView = sender as TreeView;
            if (treeView == null)
            {
                return;
            }

            foreach (KeyValuePair<string, Check> c in Checks)
            {
                c.Value.Commanding -= new EventHandler(this.check_Commanding);
                c.Value.Dispose(); // 체크 버튼을 삭제할 때 바로 dispose(123759)
            }
            if (0 < Checks.Count)
            {
                Checks.Clear();
            }

            DisplaySelectedWordNote(treeView, treeView.SelectedItem);

            UpdateWordNoteButtons();
        }

        /// <summary>
        /// Counts entry checks that are on. The count is used in the delete message and as the word
        /// count given to WordNoteDlg and MoveKeyword.
        /// </summary>
        private int SelectedCheckCount()
        {
            int selectedCount = 0;
            foreach (KeyValuePair<string, Check> c in Checks)
            {
                bool? ic = c.Value.IsChecked;
                if (ic == true && ic != null)
                {
                    selectedCount++;
                }
            }
            return selectedCount;
        }

        /// <summary>
        /// Handles both move and copy; copy is chosen when the sender's Id is IDC_CopyWordButton.
        /// The checked words go to a folder of the same main category picked in WordNoteDlg. Then
        /// the document is rebuilt and the captions of the source and target folders are refreshed
        /// with their new counts.
        /// </summary>
        private void MoveWordButton_Commanding(object sender, EventArgs e)
        {
            Button button = sender as Button;
            if (button == null)
            {
                return;
            }

            bool isCopy = false;
            Dlg.WordNoteDlg.DialogType dlgType = Dlg.WordNoteDlg.DialogType.Move;
            if (button.Id == "IDC_CopyWordButton")
            {
                isCopy = true;
                dlgType = Dlg.WordNoteDlg.DialogType.Copy;
            }

            int mainIndex = wordTreeView.GetItemIndex(wordTreeView.SelectedItem);
            int subIndex = -1;
            this.GetItemIndex(wordTreeView.SelectedItem, ref mainIndex, ref subIndex);

            // With one folder or none in the main category there is no other folder to move or
            // copy to, so the user is first offered to create one.
            uint folderCount = PelreRoManager.Instance.CategoryManager.GetMainCategoryItemDataCount(mainIndex);

            if (folderCount <= 1)
            {
                string messageString = null;
                if (dlgType == Dlg.WordNoteDlg.DialogType.Move)
                {
                    messageString = PelreRoApp.ControlEngine.StringManager.GetString("IDS_MoveFolderMsg");
                }
                else if (dlgType == Dlg.WordNoteDlg.DialogType.Copy)
                {
                    messageString = PelreRoApp.ControlEngine.StringManager.GetString("IDS_CopyFolderMsg");
                }

                MessageBox.Result res = MessageBox.Show(PelreRoApp.ControlEngine, messageString, "", MessageBox.ButtonStyle.YesNo, MessageBox.IconStyle.Warning, new string[] { PelreRoApp.ControlEngine.StringManager.GetString("IDS_CreateFolder"), PelreRoApp.ControlEngine.StringManager.GetString("IDS_Cancel") });
                // On Button2 a folder is added under the current main category. AddUserFolder
                // changes the selection, so the selection is saved and restored to keep the source
                // folder selected. A cancelled add, or any other result, ends the handler here.
                if (res == MessageBox.Result.Button2)
                {
                    TreeViewItem selectedItem = wordTreeView.SelectedItem;
                    bool isUserFolderAdd = AddUserFolder(mainIndex);
                    wordTreeView.SelectedItem = selectedItem;
                    if (isUserFolderAdd == false)
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }
            }

            PelreRo.Dlg.WordNoteDlg dlg = new PelreRo.Dlg.WordNoteDlg(PelreRoApp.ControlEngine, dlgType, wordTreeView, ViewType.None);
            dlg.SelectedWordCount = SelectedCheckCount();

            if (dlg.ShowDialog() == true)
            {
                // A move takes an entry out of the source folder, so each later index shifts down
                // by the number already moved; a copy leaves the source unchanged and uses the Id
                // as is. Example: with checks 2 and 5 on, a move uses 2 and then 5 - 1 = 4, and a
                // copy uses 2 and then 5. This relies on Checks yielding entries in ascending
                // position order.
                int count = 0;
                foreach (KeyValuePair<string, Check> c in Checks)
                {
                    bool? ic = c.Value.IsChecked;
                    if (ic == true && ic != null)
                    {
                        c.Value.IsChecked = false;
                        int keywordIndex = -1;
                        if (isCopy == true)
                        {
                            keywordIndex = int.Parse(c.Value.Id);
                        }
                        else
                        {
                            keywordIndex = int.Parse(c.Value.Id) - count;
                        }
                        // The first refusal from MoveKeyword stops the loop; entries handled
                        // before it stay moved and saved.
                        if (PelreRoManager.Instance.CategoryManager.MoveKeyword(mainIndex, subIndex, dlg.SelectedWordNoteText, keywordIndex, dlg.SelectedWordCount, isCopy) == false)
                        {
                            break;
                        }
                        PelreRoManager.Instance.CategoryManager.Save();
                        count++;
                    }
                }
                if (wordNoteCtrl != null && wordNoteCtrl.Document != null)
                {
                    wordNoteCtrl.Document.Blocks.Clear();
                }
                DisplaySelectedWordNote(wordTreeView, wordTreeView.SelectedItem);

                // Captions are refreshed through the parent; a selected main category has no
                // parent, so the handler returns here.
                TreeViewItem parentItem = wordTreeView.SelectedItem.GetParent();
                if (parentItem == null)
                {
                    return;
                }
                // The target folder is found by comparing the caption text before the first space
                // with the name chosen in the dialog.
                TreeViewItem nextItem = parentItem.GetChildItem();
                while (nextItem != null)
                {
                    string categoryNameWithCount = nextItem.Caption;
                    if (categoryNameWithCount.Split(' ')[0] == dlg.SelectedWordNoteText)
                    {
                        break;
                    }
                    nextItem = wordTreeView.GetNextSiblingItem(nextItem);
                }
                wordTreeView.SelectedItem.Caption = PelreRoManager.Instance.CategoryManager.GetCategoryNameWithCount(mainIndex, subIndex);
                if (nextItem != null)
                {
                    // The target's sub index is looked up by name, so its caption shows the new
                    // count.
                    subIndex = PelreRoManager.Instance.CategoryManager.GetSubCategoryIndex(mainIndex, dlg.SelectedWordNoteText);
                    nextItem.Caption = PelreRoManager.Instance.CategoryManager.GetCategoryNameWithCount(mainIndex, subIndex);
                }
            }
            dlg.Dispose();

            WordCheck.IsChecked = false;
        }

        /// <summary>
        /// Deletes each checked entry after confirmation and saves after every successful delete.
        /// The index is shifted by the number deleted so far, and count grows only when
        /// DeleteKeyword succeeds, so a failed delete does not shift later indices. Example: checks
        /// 1, 3 and 4 on, all deleted: indices 1, 2 and 2.
        /// </summary>
        private void DelWordButton_Commanding(object sender, EventArgs e)
        {
            int mainIndex = wordTreeView.GetItemIndex(wordTreeView.SelectedItem);
            int subIndex = -1;
            this.GetItemIndex(wordTreeView.SelectedItem, ref mainIndex, ref subIndex);

            // The message is formatted with the number of checked entries; Button2 goes on to
            // delete, any other result only clears the select-all box.
            MessageBox.Result res = MessageBox.Show(PelreRoApp.ControlEngine, string.Format(PelreRoApp.ControlEngine.StringManager.GetFormatString("IDS_DelWordMsg"), SelectedCheckCount()), "", MessageBox.ButtonStyle.YesNo, MessageBox.IconStyle.Warning, new string[] { PelreRoApp.ControlEngine.StringManager.GetString("IDS_Del"), PelreRoApp.ControlEngine.StringManager.GetString("IDS_Cancel") });
            if (res == MessageBox.Result.Button2)
            {
                int count = 0;
                foreach (KeyValuePair<string, Check> c in Checks)
                {
                    bool? ic = c.Value.IsChecked;
                    if (ic == true && ic != null)
                    {
                        if (PelreRoManager.Instance.CategoryManager.DeleteKeyword(mainIndex, subIndex, int.Parse(c.Value.Id) - count) == true)
                        {
                            PelreRoManager.Instance.CategoryManager.Save();
                            count++;
                        }
                    }
                }
                // The rebuild does not empty Checks first; the folder caption is refreshed so it
                // shows the reduced count.
                DisplaySelectedWordNote(wordTreeView, wordTreeView.SelectedItem);
                wordTreeView.SelectedItem.Caption = PelreRoManager.Instance.CategoryManager.GetCategoryNameWithCount(mainIndex, subIndex);
            }
            WordCheck.IsChecked = false;
        }

        /// <summary>
        /// The local WordCheck is the sender and hides the field of the same name. When it is on,
        /// every entry check is set, and the word buttons are enabled if there is at least one
        /// entry. When it is off, all checks are cleared and the buttons disabled. An indeterminate
        /// (null) state matches neither branch and changes nothing.
        /// </summary>
        private void WordCheck_Commanding(object sender, EventArgs e)
        {
            Check WordCheck = sender as Check;
            if (WordCheck == null)
            {
                return;
            }
            bool? ischecked = WordCheck.IsChecked;
            if (ischecked == true && ischecked != null)
            {
                foreach (KeyValuePair<string, Check> c in Checks)
                {
                    c.Value.IsChecked = true;
                }
                if (0 < Checks.Count)
                {
                    DelWordButton.IsEnabled = true;
                    MoveWordButton.IsEnabled = true;
                    CopyWordButton.IsEnabled = true;
                }
            }
            else
            {
                bool? ic = WordCheck.IsChecked;
                if (ic == false && ic != null)
                {
                    foreach (KeyValuePair<string, Check> c in Checks)
                    {
                        c.Value.IsChecked = false;
                    }
                    DelWordButton.IsEnabled = false;
                    MoveWordButton.IsEnabled = false;
                    CopyWordButton.IsEnabled = false;
                }
            }
        }

        /// <summary>
        /// Shared by both folder move buttons, which are told apart by Id. The stored categories
        /// are swapped first. Only when SwapAdjacentCategory reports success are they saved and the
        /// tree item moved, which keeps tree order and stored order the same. Any other Id returns
        /// before the rebuild.
        /// </summary>
        private void MoveFolderButton_Commanding(object sender, EventArgs e)
        {
            Button button = sender as Button;
            if (button == null)
            {
                return;
            }
            if (wordTreeView.SelectedItem == null)
            {
                return;
            }
            if (button.Id == "IDC_MoveUpFolderButton")
            {
                TreeViewItem prevItem = wordTreeView.GetPrevSiblingItem(wordTreeView.SelectedItem);
                if (prevItem != null)
                {
                    int selectedMainCategory = wordTreeView.GetItemIndex(wordTreeView.SelectedItem);
                    int selectedSubCategory = -1;
                    this.GetItemIndex(wordTreeView.SelectedItem, ref selectedMainCategory, ref selectedSubCategory);
                    int preMainCategory = wordTreeView.GetItemIndex(prevItem);
                    int preSubCategory = -1;
                    this.GetItemIndex(prevItem, ref preMainCategory, ref preSubCategory);

                    if (PelreRoManager.Instance.CategoryManager.SwapAdjacentCategory(selectedMainCategory, selectedSubCategory, preMainCategory, preSubCategory) == true)
                    {
                        PelreRoManager.Instance.CategoryManager.Save();
                        wordTreeView.MovePrevious(wordTreeView.SelectedItem);
                    }
                }
            }
            else if (button.Id == "IDC_MoveDownFolderButton")
            {
                TreeViewItem nextItem = wordTreeView.GetNextSiblingItem(wordTreeView.SelectedItem);
                if (nextItem != null)
                {
                    int selectedMainCategory = wordTreeView.GetItemIndex(wordTreeView.SelectedItem);
                    int selectedSubCategory = -1;
                    this.GetItemIndex(wordTreeView.SelectedItem, ref selectedMainCategory, ref selectedSubCategory);
                    int nextMainCategory = wordTreeView.GetItemIndex(nextItem);
                    int nextSubCategory = -1;
                    this.GetItemIndex(nextItem, ref nextMainCategory, ref nextSubCategory);

                    if (PelreRoManager.Instance.CategoryManager.SwapAdjacentCategory(selectedMainCategory, selectedSubCategory, nextMainCategory, nextSubCategory))
                    {
                        PelreRoManager.Instance.CategoryManager.Save();
                        wordTreeView.MoveNext(wordTreeView.SelectedItem);
                    }
                }
            }
            else
            {
                return;
            }
            // The rebuild and button update run even when no swap took place. The buttons must be
            // recomputed because the folder may now be first or last.
            DisplaySelectedWordNote(wordTreeView, wordTreeView.SelectedItem);

            UpdateWordNoteButtons();
        }

        /// <summary>
        /// Asks with a different message when the folder still holds words, then deletes the
        /// category and saves. The next sibling becomes the new selection, or the parent when the
        /// deleted folder was the last. The parent caption is refreshed with its new total, the
        /// tree item removed, the document cleared and all entry checks disposed.
        /// </summary>
        public void DelUserFolder()
        {
            if (wordTreeView.SelectedItem == null)
            {
                return;
            }

            int mainIndex = wordTreeView.GetItemIndex(wordTreeView.SelectedItem);
            int subIndex = -1;
            this.GetItemIndex(wordTreeView.SelectedItem, ref mainIndex, ref subIndex);

            string mesg = null;
            int keywordBlock = PelreRoManager.Instance.CategoryManager.GetKeywordBlock(mainIndex, subIndex);
            if (keywordBlock <= 0)
            {
                mesg = PelreRoApp.ControlEngine.StringManager.GetString("IDS_DelUserFolderMsg");
            }
            else
            {
                mesg = PelreRoApp.ControlEngine.StringManager.GetString("IDS_DelUserFolderWithWordMsg");
            }

            MessageBox.Result res = MessageBox.Show(PelreRoApp.ControlEngine, mesg, PelreRoApp.ControlEngine.StringManager.GetString("IDS_DelUserFolder"), MessageBox.ButtonStyle.YesNo, MessageBox.IconStyle.Warning, new string[] { PelreRoApp.ControlEngine.StringManager.GetString("IDS_Del"), PelreRoApp.ControlEngine.StringManager.GetString("IDS_Cancel") });
            if (res == MessageBox.Result.Button2)
            {
                if (PelreRoManager.Instance.CategoryManager.DelCategory(mainIndex, subIndex) == true)
                {
                    PelreRoManager.Instance.CategoryManager.Save();

                    TreeViewItem selectItem = wordTreeView.GetNextSiblingItem(wordTreeView.SelectedItem);
                    TreeViewItem parentItem = wordTreeView.SelectedItem.GetParent();
                    // With no next sibling and no parent, the method ends here, before the tree is
                    // changed and before the buttons are updated.
                    if (selectItem == null)
                    {
                        selectItem = parentItem;
                        if (selectItem == null)
                        {
                            return;
                        }
                    }

                    // Index -1 gives the main category's caption with its updated total.
                    parentItem.Caption = PelreRoManager.Instance.CategoryManager.GetCategoryNameWithCount(mainIndex, -1);

                    wordTreeView.RemoveItem(wordTreeView.SelectedItem, true);
                    wordTreeView.SelectedItem = selectItem;
                    selectItem.Focus();
                    wordNoteCtrl.Document.Blocks.Clear();
                    foreach (KeyValuePair<string, Check> c in Checks)
                    {
                        c.Value.Commanding -= new EventHandler(this.check_Commanding);
                        c.Value.Dispose();
                    }
                    Checks.Clear();
                }
            }

            UpdateWordNoteButtons();
        }

        private void DelFolderButton_Commanding(object sender, EventArgs e)
        {
            DelUserFolder();
        }

        /// <summary>
        /// The dialog is prefilled with the caption text before the first space, i.e. the name
        /// without its count. A cancel or an empty name disposes the dialog and changes nothing.
        /// Otherwise EditCategory renames the folder, and on success the change is saved and the
        /// caption rebuilt from the stored data.
        /// </summary>
        public void EditUserFolder()
        {
            if (wordTreeView.SelectedItem == null)
            {
                return;
            }

            string folderName = null;
            PelreRo.Dlg.UserFolderDlg dlg = new PelreRo.Dlg.UserFolderDlg(PelreRoApp.ControlEngine, PelreRo.Dlg.UserFolderDlg.DialogType.Edit);
            string[] folderStrings = wordTreeView.SelectedItem.Caption.Split(' ');
            dlg.FolderName = folderStrings[0];
            if (dlg.ShowDialog() == true && string.IsNullOrEmpty(dlg.FolderName) == false)
            {
                folderName = dlg.FolderName;
                dlg.Dispose();
            }
            else
            {
                dlg.Dispose();
                return;
            }

            int mainIndex = wordTreeView.GetItemIndex(wordTreeView.SelectedItem);
            int subIndex = -1;
            this.GetItemIndex(wordTreeView.SelectedItem, ref mainIndex, ref subIndex);
            if (PelreRoManager.Instance.CategoryManager.EditCategory(mainIndex, subIndex, folderName) == true)
            {
                PelreRoManager.Instance.CategoryManager.Save();
                wordTreeView.SelectedItem.Caption = PelreRoManager.Instance.CategoryManager.GetCategoryNameWithCount(mainIndex, subIndex);
            }
        }

        private void EditFolderButton_Commanding(object sender, EventArgs e)
        {
            EditUserFolder();
        }

        /// <summary>
        /// Turns a tree item into category indices. mainIndex comes in as the tree's index for the
        /// item; a non-negative value is kept and subIndex stays at the caller's -1. A negative
        /// value makes the method take the parent's index and count children until one has the same
        /// caption. Example: folders A, B, C and item B give subIndex 0 at A and 1 at B, so 1. The
        /// match is by caption, so the first folder with an equal caption wins.
        /// </summary>
        private void GetItemIndex(TreeViewItem item, ref int mainIndex, ref int subIndex)
        {
            TreeViewItem parentItem = null;
            TreeViewItem parent = item.GetParent();
            if (parent != null)
            {
                parentItem = parent;
            }
            else
            {
                parentItem = item;
            }
            if (mainIndex < 0 && parentItem != null)
            {
                mainIndex = wordTreeView.GetItemIndex(parentItem);
                TreeViewItem childItem = parentItem.GetChildItem();
                while (childItem != null)
                {
                    subIndex++;
                    if (childItem.Caption == item.Caption)
                    {
                        break;
                    }
                    childItem = wordTreeView.GetNextSiblingItem(childItem);
                }
            }
            // Only the exact value 4 is raised to 5; it is the first tree position after the
            // category left out of the tree.
            if (mainIndex == 4)
            {
                mainIndex++; // 해당 카테고리는 추가하지 않고 건너 뜀
            }
        }

        /// <summary>
        /// Picks the main category in one of two ways: a non-negative mainCategoryIndex (a category
        /// index, not a tree position), or, with the default -1, the selected item or its parent.
        /// Either way the main category item ends up selected, so SelectedItem.ItemsCount below is
        /// its folder count before the add. Returns false when there is no root or selection, or
        /// the dialog is cancelled or left empty. After a confirmed name it returns true even if
        /// AddCategory refuses.
        /// </summary>
        public bool AddUserFolder(int mainCategoryIndex = -1)
        {
            int mainIndex = -1;
            if (0 <= mainCategoryIndex)
            {
                TreeViewItem rootItem = wordTreeView.GetRootItem();
                if (rootItem == null)
                {
                    return false;
                }
                if (0 <= mainCategoryIndex)
                {
                    mainIndex = mainCategoryIndex;
                }
                else
                {
                    mainIndex = wordTreeView.GetItemIndex(wordTreeView.SelectedItem);
                    if (mainIndex == 4)
                    {
                        mainIndex++;// 해당 카테고리는 추가하지 않고 건너 뜀
                    }
                }
                // Walks the top-level items while counting category indices. At 4 the counter
                // steps to 5 without advancing the item, because category 4 has no tree item.
                // Example: mainIndex 5 matches the fifth top-level item (tree position 4).
                TreeViewItem item = rootItem;
                int index = 0;
                while (item != null)
                {
                    if (index == 4)
                    {
                        index++; // 해당 카테고리는 추가하지 않고 건너 뜀
                        continue;
                    }
                    else if (index == mainIndex)
                    {
                        wordTreeView.SelectedItem = item; // Main 카테고리를 선택하게 함
                        break;
                    }
                    index++;
                    item = wordTreeView.GetNextSiblingItem(item);
                }
            }
            else
            {
                if (wordTreeView.SelectedItem == null)
                {
                    return false;
                }
                // A folder selection is replaced by its main category, so the new folder is added
                // beside it, not inside it.
                TreeViewItem parent = wordTreeView.SelectedItem.GetParent();
                if (parent == null)
                {
                    parent = wordTreeView.SelectedItem;
                }
                mainIndex = mainCategoryIndex;
                if (mainIndex < 0 && parent != null)
                {
                    mainIndex = wordTreeView.GetItemIndex(parent);
                    wordTreeView.SelectedItem = parent;
                }
                if (mainIndex == 4)
                {
                    mainIndex++;// 해당 카테고리는 추가하지 않고 건너 뜀
                }
            }

            string folderName = null;
            PelreRo.Dlg.UserFolderDlg dlg = new PelreRo.Dlg.UserFolderDlg(PelreRoApp.ControlEngine, PelreRo.Dlg.UserFolderDlg.DialogType.Add);

            if (dlg.ShowDialog() == true && string.IsNullOrEmpty(dlg.FolderName) == false)
            {
                folderName = dlg.FolderName;
                dlg.Dispose();
            }
            else
            {
                dlg.Dispose();
                return false;
            }

            if (PelreRoManager.Instance.CategoryManager.AddCategory(mainIndex, folderName) == true)
            {
                PelreRoManager.Instance.CategoryManager.Save();

                TreeViewItem item = new TreeViewItem(PelreRoApp.ControlEngine);
                // ItemsCount of the selected main category is the new folder's sub index: with 3
                // folders before the add, the new one is index 3.
                item.Caption = PelreRoManager.Instance.CategoryManager.GetCategoryNameWithCount(mainIndex, wordTreeView.SelectedItem.ItemsCount);
                item.Style = TreeViewItemStyle.Text;
                item.Image = PelreRoApp.ImageManager.GetImage("dlg_url_file.png", ImageCategory.Default);

                TreeViewItem parentItem = wordTreeView.SelectedItem.GetParent();
                if (parentItem == null)
                {
                    parentItem = wordTreeView.SelectedItem;
                }
                // The parent caption is refreshed so its total includes the new folder.
                parentItem.AddItem(item, false, false, false);
                parentItem.Caption = PelreRoManager.Instance.CategoryManager.GetCategoryNameWithCount(mainIndex, -1);

                wordTreeView.SelectedItem = item;
                // Focus goes to the search combo once the new folder is selected. The document is
                // cleared because the new folder has no words yet.
                searchWordCombo.Focus();

                wordTreeView.ScrollToSelectedItem();

                wordNoteCtrl.Document.Blocks.Clear();
            }

            UpdateWordNoteButtons();
            return true;
        }

        private void AddFolderButton_Commanding(object sender, EventArgs e)
        {
            AddUserFolder();
        }

        /// <summary>
        /// Searches the folders of the selected main category, or of the selected folder's parent,
        /// for one whose name equals caption. The name is the caption text before the first space.
        /// Returns false when no folder matches or there are no folders.
        /// </summary>
        public bool IsContainItem(string caption)
        {
            TreeViewItem parentItem = wordTreeView.SelectedItem;
            TreeViewItem parent = parentItem.GetParent();
            if (parent != null)
            {
                parentItem = parent;
            }
            TreeViewItem item = parentItem.GetChildItem();
            while (item != null)
            {
                string categoryNameWithCount = item.Caption;
                if (categoryNameWithCount.Split(' ')[0] == caption)
                {
                    return true;
                }
                item = wordTreeView.GetNextSiblingItem(item);
            }
            return false;
        }
        #endregion Public Method Event
    }
}
