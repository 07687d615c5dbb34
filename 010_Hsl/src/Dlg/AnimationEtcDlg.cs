/*
 * Provides a dialog for picking an extra animation effect from four effect lists (base, soft,
 * mild, spectacular), with a preview checkbox and a keep-applying checkbox whose states persist in
 * the app properties. Four sealed subclasses each pass the base class a layout XML and an
 * animation type. The constructor builds per-type maps of list items to grey out, and OnInitDialog
 * restores the checkbox states, wires the handlers, sets the caption and enables controls to match
 * the current selection. Picking an item clears the other lists and may raise
 * ExecutePreviewEffect. Apply raises ExecuteApply with the chosen list and closes the dialog
 * unless keep-applying is ticked.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using Hnc.Controls.Native;
using Hsl.Define;
using TALRETEC = Hnc.Controls;
using HnmCtl = Hnc.Controls.Widgets;
using Office = Hnc.Office.Dlg;

namespace Hsl.Dlg
{
    /// <summary>
    /// Holds all behaviour for the four effect dialogs; subclasses differ only in layout file and
    /// animation type, which selects the disable maps and the caption.
    /// </summary>
    internal class AnimationEtcBaseDlg : Office.ParameterSetDlg
    {
        #region Enum

        public enum SetId
        {
            Main,
        }

        /// <summary>
        /// Each member's ToString() is passed to Find as a control name, so a member name must
        /// match the control name in the layout XML; the cast value is also used as the item index
        /// in Set for the two checkboxes.
        /// </summary>
        public enum ItemId
        {
            None = -1,
            IDC_BaseEffectList,
            IDC_SoftEffectList,
            IDC_MildEffectList,
            IDC_SpectacularEffectList,
            IDC_Preview,
            IDC_KeepApply,
        }

        #endregion

        #region Property

        /// <summary>
        /// Read only by SetCaption during OnInitDialog, and the constructor resets it to false, so
        /// a caller must set it after construction and before the dialog initializes to get the
        /// "Change" captions.
        /// </summary>
        public bool IsModify
        {
            get;
            set;
        }

        /// <summary>
        /// Fixed by the subclass constructor; it decides which indices InitDisableMap records and
        /// which caption SetCaption picks.
        /// </summary>
        private HslAnimationDef.AnimationType Type
        {
            get;
            set;
        }

        /// <summary>
        /// Maps a list control name to item indices that are disabled when the current selection
        /// contains a group shape or a table.
        /// </summary>
        private Dictionary<string, List<int>> GroupDisableMap
        {
            get;
            set;
        }

        /// <summary>
        /// Maps a list control name to item indices that are disabled when the selection has no
        /// text object shape, and only when no group or table is present.
        /// </summary>
        private Dictionary<string, List<int>> NotTextDisableMap
        {
            get;
            set;
        }

        /// <summary>
        /// Cleared during Dispose; nothing else in this class reads it.
        /// </summary>
        public TALRETEC.IActor EventHandlerOwner
        {
            get;
            set;
        }

        #endregion

        #region Event

        /// <summary>
        /// Raised by OnExecutePreviewEffect with the effect list that fired as sender, and only
        /// while the preview checkbox is ticked.
        /// </summary>
        public event EventHandler ExecutePreviewEffect
        {
            add
            {
                _executePreviewEffect += value;
            }
            remove
            {
                _executePreviewEffect -= value;
            }
        }
        private event EventHandler _executePreviewEffect;

        /// <summary>
        /// Raised by OnExecuteApply with the selected effect list as sender and null event args, so
        /// handlers must take the chosen effect from the sender.
        /// </summary>
        public event RoutedEventHandler ExecuteApply
        {
            add
            {
                _executeApply += value;
            }
            remove
            {
                _executeApply -= value;
            }
        }
        private event RoutedEventHandler _executeApply;

        #endregion

        #region Constructor/Destructor

        /// <summary>
        /// The disable maps are built once here, because Type cannot change after construction.
        /// </summary>
        public AnimationEtcBaseDlg(TALRETEC.Engine engine, string uxXmlPath, HslAnimationDef.AnimationType type)
            : base(engine, uxXmlPath)
        {
            Type = type;
            IsModify = false;

            InitDisableMap();
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Guards against a second Dispose call running the cleanup again.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// On an explicit dispose the event cleanup and owner release run first, then the base
        /// dispose, and only then is the flag set; a finalizer-style call (disposing false) skips
        /// straight to the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                UnregisterEvent();

                EventHandlerOwner = null;
            }

            base.Dispose(disposing);
            disposed = true;
        }

        private void UnregisterEvent()
        {
            _executePreviewEffect.Dispose();
            _executeApply.Dispose();
        }
        #endregion

        #region OnInitDialog

        /// <summary>
        /// Order matters: Set values are written before BindCheck so the checkboxes show the stored
        /// state, handlers are attached next, and enabling runs before the first base item is
        /// selected so that a disabled item is never chosen.
        /// </summary>
        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            // GetProperty must return a boxed bool for this key; the unboxing cast fails on null
            // or on any other type.
            bool preview = (bool)HslApp.Instance.AppProperty.GetProperty(HslDef.HslFrameProperty.HSL_PROPERTY_PREVIEW_ANIMATION);
            // Stores 1 for checked and 0 for unchecked; the bound checkbox and OnExecutePreview
            // both read this Set item.
            Set.SetUInt((int)ItemId.IDC_Preview, 6, preview ? 1U : 0U);

            bool continueApply = (bool)HslApp.Instance.AppProperty.GetProperty(HslDef.HslFrameProperty.HSL_PROPERTY_CONTINUEAPPLY_ANIMATION_ETC);
            Set.SetUInt((int)ItemId.IDC_KeepApply, 6, continueApply ? 1U : 0U);

            // A missing control just skips binding and handler wiring; later lookups of the same
            // name tolerate null too.
            HnmCtl.Check previewCheck = Find(ItemId.IDC_Preview.ToString(), true) as HnmCtl.Check;
            if (null != previewCheck)
            {
                // After binding, the checkbox writes its state into Set, and
                // PreviewCheck_Commanding then reads that value back to persist it.
                Office.Binder.BindCheck(previewCheck, Set, (int)ItemId.IDC_Preview, false);
                previewCheck.Commanding += PreviewCheck_Commanding;
            }

            HnmCtl.Check keepApply = Find(ItemId.IDC_KeepApply.ToString(), true) as HnmCtl.Check;
            if (null != keepApply)
            {
                Office.Binder.BindCheck(keepApply, Set, (int)ItemId.IDC_KeepApply, false);
                keepApply.Commanding += KeepApplyCheck_Commanding;
            }

            // All four lists share EffectList_Commanding, which tells them apart by the sender.
            HnmCtl.List baseEffectList = Find(ItemId.IDC_BaseEffectList.ToString(), true) as HnmCtl.List;
            if (null != baseEffectList)
                baseEffectList.Commanding += EffectList_Commanding;

            HnmCtl.List softEffectList = Find(ItemId.IDC_SoftEffectList.ToString(), true) as HnmCtl.List;
            if (null != softEffectList)
                softEffectList.Commanding += EffectList_Commanding;

            HnmCtl.List mildEffectList = Find(ItemId.IDC_MildEffectList.ToString(), true) as HnmCtl.List;
            if (null != mildEffectList)
                mildEffectList.Commanding += EffectList_Commanding;

            HnmCtl.List spectacularEffectList = Find(ItemId.IDC_SpectacularEffectList.ToString(), true) as HnmCtl.List;
            if (null != spectacularEffectList)
                spectacularEffectList.Commanding += EffectList_Commanding;

            // The Apply button is found by a literal name because ItemId has no member for it.
            HnmCtl.Button apply = Find("IDC_Apply", true) as HnmCtl.Button;
            if (null != apply)
                apply.Commanding += Apply_Commanding;

            //设置标题
            SetCaption();

            // EnableCtrl returns false when there is no current frame or nothing is selected;
            // per-item enabling is then skipped.
            if (EnableCtrl())
                EnableAnimationListCtrl();

            // Selects the first enabled item of the base list; for example, with the emphasis type
            // and a group shape selected, items 0 to 3 are disabled, so the loop stops at index 4.
            // If no item is enabled, nothing is selected.
            if (null != baseEffectList)
            {
                baseEffectList.Focus();
                int l_index = 0;
                foreach (TALRETEC.Data l_data in baseEffectList.ItemsSource)
                {
                    if (l_data.IsEnabled)
                    {
                        baseEffectList.SelectedIndex = l_index;
                        break;
                    }
                    ++l_index;
                }
            }
        }

        /// <summary>
        /// Does nothing while the dialog is hidden; otherwise it refreshes enabled states from the
        /// current selection before the base update runs.
        /// </summary>
        public override void Update(int flag)
        {
            if (Visibility != TALRETEC.AttrType.Visibility.Visible)
                return;

            if (EnableCtrl())
                EnableAnimationListCtrl();

            base.Update(flag);
        }

        private void PreviewCheck_Commanding(object sender, EventArgs e)
        {
            OnExecutePreview();
        }

        private void KeepApplyCheck_Commanding(object sender, EventArgs e)
        {
            OnExecuteKeepApply();
        }

        /// <summary>
        /// Clearing the other lists first keeps at most one list selected, which GetSelectList
        /// depends on; the preview is raised afterwards with the list that fired.
        /// </summary>
        private void EffectList_Commanding(object sender, EventArgs e)
        {
            OnChangedSelection(sender, e);

            OnExecutePreviewEffect(sender, e);
        }

        private void Apply_Commanding(object sender, EventArgs e)
        {
            OnExecuteApply();
        }
        #endregion

        #region InitDisable

        /// <summary>
        /// Appear and Disappear record identical indices, and Impose records its own set. Motion
        /// and any other type leave both maps empty, so EnableAnimationListCtrl then disables no
        /// items.
        /// </summary>
        private void InitDisableMap()
        {
            GroupDisableMap = new Dictionary<string, List<int>>();
            NotTextDisableMap = new Dictionary<string, List<int>>();


            switch (Type)
            {
                case HslAnimationDef.AnimationType.AnimationTypeAppear:
                    {
                        // For Appear, each list has the same indices in both maps, so those items
                        // are greyed out whether the cause is a group or table or a selection
                        // without text.
                        List<int> softDisableList = new List<int>();
                        softDisableList.Add(1);
                        GroupDisableMap.Add(ItemId.IDC_SoftEffectList.ToString(), softDisableList);

                        List<int> softTextDisableList = new List<int>();
                        softTextDisableList.Add(1);
                        NotTextDisableMap.Add(ItemId.IDC_SoftEffectList.ToString(), softTextDisableList);

                        List<int> mildDisableList = new List<int>();
                        mildDisableList.Add(8);
                        mildDisableList.Add(9);
                        GroupDisableMap.Add(ItemId.IDC_MildEffectList.ToString(), mildDisableList);

                        List<int> mildTextDisableList = new List<int>();
                        mildTextDisableList.Add(8);
                        mildTextDisableList.Add(9);
                        NotTextDisableMap.Add(ItemId.IDC_MildEffectList.ToString(), mildTextDisableList);


                        List<int> spectacularDisableList = new List<int>();
                        spectacularDisableList.Add(9);
                        spectacularDisableList.Add(13);
                        spectacularDisableList.Add(16);
                        GroupDisableMap.Add(ItemId.IDC_SpectacularEffectList.ToString(), spectacularDisableList);

                        List<int> spectacularTextDisableList = new List<int>();
                        spectacularTextDisableList.Add(9);
                        spectacularTextDisableList.Add(13);
                        spectacularTextDisableList.Add(16);
                        NotTextDisableMap.Add(ItemId.IDC_SpectacularEffectList.ToString(), spectacularTextDisableList);
                    }
                    break;
                case HslAnimationDef.AnimationType.AnimationTypeDisappear:
                    {
                        List<int> softDisableList = new List<int>();
                        softDisableList.Add(1);
                        GroupDisableMap.Add(ItemId.IDC_SoftEffectList.ToString(), softDisableList);

                        List<int> softTextDisableList = new List<int>();
                        softTextDisableList.Add(1);
                        NotTextDisableMap.Add(ItemId.IDC_SoftEffectList.ToString(), softTextDisableList);

                        List<int> mildDisableList = new List<int>();
                        mildDisableList.Add(8);
                        mildDisableList.Add(9);
                        GroupDisableMap.Add(ItemId.IDC_MildEffectList.ToString(), mildDisableList);

                        List<int> mildTextDisableList = new List<int>();
                        mildTextDisableList.Add(8);
                        mildTextDisableList.Add(9);
                        NotTextDisableMap.Add(ItemId.IDC_MildEffectList.ToString(), mildTextDisableList);


                        List<int> spectacularDisableList = new List<int>();
                        spectacularDisableList.Add(9);
                        spectacularDisableList.Add(13);
                        spectacularDisableList.Add(16);
                        GroupDisableMap.Add(ItemId.IDC_SpectacularEffectList.ToString(), spectacularDisableList);

                        List<int> spectacularTextDisableList = new List<int>();
                        spectacularTextDisableList.Add(9);
                        spectacularTextDisableList.Add(13);
                        spectacularTextDisableList.Add(16);
                        NotTextDisableMap.Add(ItemId.IDC_SpectacularEffectList.ToString(), spectacularTextDisableList);
                    }
                    break;
                case HslAnimationDef.AnimationType.AnimationTypeImpose:
                    {
                        // In the base list, a group or table disables items 0, 1, 2, 3, 6 and 7,
                        // but a selection without text disables only 0 to 3.
                        List<int> baseDisableList = new List<int>();
                        baseDisableList.Add(0);
                        baseDisableList.Add(1);
                        baseDisableList.Add(2);
                        baseDisableList.Add(3);
                        baseDisableList.Add(6);
                        baseDisableList.Add(7);
                        GroupDisableMap.Add(ItemId.IDC_BaseEffectList.ToString(), baseDisableList);

                        List<int> baseTextDisableList = new List<int>();
                        baseTextDisableList.Add(0);
                        baseTextDisableList.Add(1);
                        baseTextDisableList.Add(2);
                        baseTextDisableList.Add(3);
                        NotTextDisableMap.Add(ItemId.IDC_BaseEffectList.ToString(), baseTextDisableList);

                        // A group or table disables thirteen soft items, 0 to 10 plus 12 and 13,
                        // leaving 11 enabled; the non-text list below disables only 0, 2, 5 and 7.
                        List<int> softDisableList = new List<int>();
                        softDisableList.Add(0);
                        softDisableList.Add(1);
                        softDisableList.Add(2);
                        softDisableList.Add(3);
                        softDisableList.Add(4);
                        softDisableList.Add(5);
                        softDisableList.Add(6);
                        softDisableList.Add(7);
                        softDisableList.Add(8);
                        softDisableList.Add(9);
                        softDisableList.Add(10);
                        softDisableList.Add(12);
                        softDisableList.Add(13);
                        GroupDisableMap.Add(ItemId.IDC_SoftEffectList.ToString(), softDisableList);

                        List<int> softTextDisableList = new List<int>();
                        softTextDisableList.Add(0);
                        softTextDisableList.Add(2);
                        softTextDisableList.Add(5);
                        softTextDisableList.Add(7);
                        NotTextDisableMap.Add(ItemId.IDC_SoftEffectList.ToString(), softTextDisableList);

                        // Here the group map has index 1 in addition to the non-text indices 4 and
                        // 5.
                        List<int> mildDisableList = new List<int>();
                        mildDisableList.Add(1);
                        mildDisableList.Add(4);
                        mildDisableList.Add(5);
                        GroupDisableMap.Add(ItemId.IDC_MildEffectList.ToString(), mildDisableList);

                        List<int> mildTextDisableList = new List<int>();
                        mildTextDisableList.Add(4);
                        mildTextDisableList.Add(5);
                        NotTextDisableMap.Add(ItemId.IDC_MildEffectList.ToString(), mildTextDisableList);


                        // Index 3 is disabled only for a group or table; a selection without text
                        // disables 0, 2 and 4.
                        List<int> spectacularDisableList = new List<int>();
                        spectacularDisableList.Add(0);
                        spectacularDisableList.Add(2);
                        spectacularDisableList.Add(3);
                        spectacularDisableList.Add(4);
                        GroupDisableMap.Add(ItemId.IDC_SpectacularEffectList.ToString(), spectacularDisableList);

                        List<int> spectacularTextDisableList = new List<int>();
                        spectacularTextDisableList.Add(0);
                        spectacularTextDisableList.Add(2);
                        spectacularTextDisableList.Add(4);
                        NotTextDisableMap.Add(ItemId.IDC_SpectacularEffectList.ToString(), spectacularTextDisableList);
                    }
                    break;
                default:
                    break;

            }
        }

        /// <summary>
        /// Enables all four lists, both checkboxes and Apply when at least one shape or animation
        /// add-on is selected, and disables all of them otherwise. It returns false without
        /// touching any control when there is no current frame.
        /// </summary>
        private bool EnableCtrl()
        {
            HslFrame l_hslFrame = HslApp.Instance.Current;
            if (null == l_hslFrame)
                return false;

            bool isEnabled = true;
            // Both counts must be zero to disable; either kind of selection alone keeps the
            // controls usable.
            if (0 == l_hslFrame.GetSelectShapeCount() && 0 == l_hslFrame.GetSelectAnimationAddOnCount())
            {
                isEnabled = false;
            }

            HnmCtl.List baseEffectList = Find(ItemId.IDC_BaseEffectList.ToString(), true) as HnmCtl.List;
            if (null != baseEffectList)
            {
                baseEffectList.IsEnabled = isEnabled;
            }

            HnmCtl.List softEffectList = Find(ItemId.IDC_SoftEffectList.ToString(), true) as HnmCtl.List;
            if (null != softEffectList)
            {
                softEffectList.IsEnabled = isEnabled;
            }

            HnmCtl.List mildEffectList = Find(ItemId.IDC_MildEffectList.ToString(), true) as HnmCtl.List;
            if (null != mildEffectList)
            {
                mildEffectList.IsEnabled = isEnabled;
            }

            HnmCtl.List spectacularEffectList = Find(ItemId.IDC_SpectacularEffectList.ToString(), true) as HnmCtl.List;
            if (null != spectacularEffectList)
            {
                spectacularEffectList.IsEnabled = isEnabled;
            }

            HnmCtl.Check previewCheck = Find(ItemId.IDC_Preview.ToString(), true) as HnmCtl.Check;
            if (null != previewCheck)
                previewCheck.IsEnabled = isEnabled;

            HnmCtl.Check keepApply = Find(ItemId.IDC_KeepApply.ToString(), true) as HnmCtl.Check;
            if (null != keepApply)
                keepApply.IsEnabled = isEnabled;

            HnmCtl.Button apply = Find("IDC_Apply", true) as HnmCtl.Button;
            if (null != apply)
                apply.IsEnabled = isEnabled;

            return isEnabled;
        }

        /// <summary>
        /// Works in three phases: re-enable every index named in either map, re-enable the four
        /// lists, then disable items according to the selection's content. This reset first is what
        /// lets a change in selection bring items back.
        /// </summary>
        private void EnableAnimationListCtrl()
        {
            HslFrame l_hslFrame = HslApp.Instance.Current;
            if (null == l_hslFrame)
                return;

            // This first pass undoes an earlier group or table disabling, so items return when the
            // selection changes.
            foreach (string listName in GroupDisableMap.Keys)
            {
                HnmCtl.List disableList = Find(listName, true) as HnmCtl.List;
                if (null != disableList)
                {
                    List<int> disableGroup = null;
                    if (GroupDisableMap.TryGetValue(listName, out disableGroup))
                    {
                        foreach (int i in disableGroup)
                        {
                            // Map indices must be valid positions in the list loaded from the
                            // layout XML, since the returned item is used directly.
                            TALRETEC.Data data = disableList.GetItemAt(i);
                            if (!data.IsEnabled)
                            {
                                data.IsEnabled = true;
                            }
                        }
                    }
                }
            }

            // A second pass is needed because the maps can differ; for Impose, base items 6 and 7
            // appear only in the group map, and soft item 0 appears in both.
            foreach (string listName in NotTextDisableMap.Keys)
            {
                HnmCtl.List disableList = Find(listName, true) as HnmCtl.List;
                if (null != disableList)
                {
                    List<int> disableGroup = null;
                    if (NotTextDisableMap.TryGetValue(listName, out disableGroup))
                    {
                        foreach (int i in disableGroup)
                        {
                            TALRETEC.Data data = disableList.GetItemAt(i);
                            if (!data.IsEnabled)
                            {
                                data.IsEnabled = true;
                            }
                        }
                    }
                }
            }


            {
                // The four lists are set enabled again here whatever their earlier state.
                HnmCtl.List baseEffectList = Find(ItemId.IDC_BaseEffectList.ToString(), true) as HnmCtl.List;
                if (null != baseEffectList)
                {
                    baseEffectList.IsEnabled = true;
                }

                HnmCtl.List softEffectList = Find(ItemId.IDC_SoftEffectList.ToString(), true) as HnmCtl.List;
                if (null != softEffectList)
                {
                    softEffectList.IsEnabled = true;
                }

                HnmCtl.List mildEffectList = Find(ItemId.IDC_MildEffectList.ToString(), true) as HnmCtl.List;
                if (null != mildEffectList)
                {
                    mildEffectList.IsEnabled = true;
                }

                HnmCtl.List spectacularEffectList = Find(ItemId.IDC_SpectacularEffectList.ToString(), true) as HnmCtl.List;
                if (null != spectacularEffectList)
                {
                    spectacularEffectList.IsEnabled = true;
                }

                // The three checks are made against the current frame's proxy and decide which
                // map, if any, is applied below.
                bool isText = HslAppModule.HslEnableUtilHelper.ContainsTextObjectShape(l_hslFrame.FrameProxy);
                bool isGroup = HslAppModule.HslEnableUtilHelper.ContainsGroupShape(l_hslFrame.FrameProxy);
                bool isTable = HslAppModule.HslEnableUtilHelper.ContainsTable(l_hslFrame.FrameProxy);

                // Group or table takes precedence: with the emphasis type, a selection holding a
                // table disables soft items 0 to 10, 12 and 13, and the non-text map is then not
                // applied even when no text is present.
                if (isGroup || isTable)
                {
                    foreach (string listName in GroupDisableMap.Keys)
                    {
                        HnmCtl.List disableList = Find(listName, true) as HnmCtl.List;
                        if (null != disableList)
                        {
                            List<int> disableGroup = null;
                            if (GroupDisableMap.TryGetValue(listName, out disableGroup))
                            {
                                foreach (int i in disableGroup)
                                {
                                    TALRETEC.Data data = disableList.GetItemAt(i);
                                    if (data.IsEnabled)
                                    {
                                        data.IsEnabled = false;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (!isText)
                {
                    foreach (string listName in NotTextDisableMap.Keys)
                    {
                        HnmCtl.List disableList = Find(listName, true) as HnmCtl.List;
                        if (null != disableList)
                        {
                            List<int> disableGroup = null;
                            if (NotTextDisableMap.TryGetValue(listName, out disableGroup))
                            {
                                foreach (int i in disableGroup)
                                {
                                    TALRETEC.Data data = disableList.GetItemAt(i);
                                    if (data.IsEnabled)
                                    {
                                        data.IsEnabled = false;
                                    }
                                }
                            }
                        }
                    }
                }

            }
        }

        #endregion

        #region SetCaption

        /// <summary>
        /// Picks a string id from Type and IsModify; for example, Impose with IsModify true gives
        /// "IDS_AnimationEtcChangeImposing". An unlisted type returns early and leaves the caption
        /// unchanged.
        /// </summary>
        private void SetCaption()
        {
            string strCaptionId = null;
            switch (Type)
            {
                case HslAnimationDef.AnimationType.AnimationTypeAppear:
                    {
                        if (IsModify)
                        {
                            strCaptionId = "IDS_AnimationEtcChangeAppear";
                        }
                        else
                        {
                            strCaptionId = "IDS_AnimationEtcAppear";
                        }
                    }
                    break;
                case HslAnimationDef.AnimationType.AnimationTypeImpose:
                    {
                        if (IsModify)
                        {
                            strCaptionId = "IDS_AnimationEtcChangeImposing";
                        }
                        else
                        {
                            strCaptionId = "IDS_AnimationEtcImposing";
                        }
                    }
                    break;
                case HslAnimationDef.AnimationType.AnimationTypeDisappear:
                    {
                        if (IsModify)
                        {
                            strCaptionId = "IDS_AnimationEtcChangeDisappear";
                        }
                        else
                        {
                            strCaptionId = "IDS_AnimationEtcDisappear";
                        }
                    }
                    break;
                case HslAnimationDef.AnimationType.AnimationTypeMotion:
                    {
                        if (IsModify)
                        {
                            strCaptionId = "IDS_AnimationEtcChangeMotionPath";
                        }
                        else
                        {
                            strCaptionId = "IDS_AnimationEtcMotionPath";
                        }
                    }
                    break;
                default:
                    return;
            }

            // Resolves the id through the engine's string manager; the false argument is passed as
            // given.
            string caption = Engine.StringManager.GetString(strCaptionId, false);
            Caption = caption;
        }

        #endregion

        #region OnEvent

        /// <summary>
        /// Reads the value that the bound checkbox wrote into Set and stores it as an app property,
        /// so OnInitDialog restores it the next time the dialog opens; any nonzero value counts as
        /// checked.
        /// </summary>
        private void OnExecutePreview()
        {
            bool preview = true;
            if (0 == Set.GetUInt((int)ItemId.IDC_Preview))
            {
                preview = false;
            }

            HslApp.Instance.AppProperty.SetProperty(HslDef.HslFrameProperty.HSL_PROPERTY_PREVIEW_ANIMATION, preview);
        }

        /// <summary>
        /// Persists the keep-applying state the same way, under its own property key.
        /// </summary>
        private void OnExecuteKeepApply()
        {
            bool continueApply = true;
            if (0 == Set.GetUInt((int)ItemId.IDC_KeepApply))
            {
                continueApply = false;
            }

            HslApp.Instance.AppProperty.SetProperty(HslDef.HslFrameProperty.HSL_PROPERTY_CONTINUEAPPLY_ANIMATION_ETC, continueApply);
        }

        /// <summary>
        /// Reads the checkbox's nullable IsChecked directly rather than Set. A null state, an
        /// unticked box or a missing control all suppress the preview, and so does having no
        /// subscriber.
        /// </summary>
        private void OnExecutePreviewEffect(object sender, EventArgs e)
        {
            //预览效果
            bool? previewCheck = false;
            HnmCtl.Check preview = Find(ItemId.IDC_Preview.ToString(), true) as HnmCtl.Check;
            if (null != preview)
                previewCheck = preview.IsChecked;

            if (null != previewCheck && (bool)previewCheck)
            {
                if (null != _executePreviewEffect)
                    _executePreviewEffect(sender, e);
            }
        }

        /// <summary>
        /// Clears the selection in every list other than the sender. A sender that is not an effect
        /// list changes nothing, and a list that already has no selection (-1) is left alone.
        /// </summary>
        private void OnChangedSelection(object sender, EventArgs e)
        {
            HnmCtl.List list = sender as HnmCtl.List;
            if (null != list)
            {
                HnmCtl.List baseEffectList = Find(ItemId.IDC_BaseEffectList.ToString(), true) as HnmCtl.List;
                if (null != baseEffectList && -1 != baseEffectList.SelectedIndex && !list.Equals(baseEffectList))
                    baseEffectList.SelectedIndex = -1;

                HnmCtl.List softEffectList = Find(ItemId.IDC_SoftEffectList.ToString(), true) as HnmCtl.List;
                if (null != softEffectList && -1 != softEffectList.SelectedIndex && !list.Equals(softEffectList))
                    softEffectList.SelectedIndex = -1;

                HnmCtl.List mildEffectList = Find(ItemId.IDC_MildEffectList.ToString(), true) as HnmCtl.List;
                if (null != mildEffectList && -1 != mildEffectList.SelectedIndex && !list.Equals(mildEffectList))
                    mildEffectList.SelectedIndex = -1;

                HnmCtl.List spectacularEffectList = Find(ItemId.IDC_SpectacularEffectList.ToString(), true) as HnmCtl.List;
                if (null != spectacularEffectList && -1 != spectacularEffectList.SelectedIndex && !list.Equals(spectacularEffectList))
                    spectacularEffectList.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// With no selection in any list the dialog is cancelled. Otherwise ExecuteApply fires with
        /// the chosen list, and the dialog closes with OK unless keep-applying is ticked. A null
        /// check state or a missing checkbox counts as unticked, so the dialog closes.
        /// </summary>
        private void OnExecuteApply()
        {
            //选择动画效果
            HnmCtl.List selectList = GetSelectList();
            if (null == selectList)
            {
                OnCancel();
                return;
            }

            if (null != _executeApply)
                _executeApply(selectList, null);

            //持续应用
            bool? keepApply = false;
            HnmCtl.Check keep = Find(ItemId.IDC_KeepApply.ToString(), true) as HnmCtl.Check;
            if (null != keep)
                keepApply = keep.IsChecked;

            // Keeping the dialog open lets the user apply several effects in a row; handlers on
            // ExecuteApply run before the dialog closes.
            if (null == keepApply || !(bool)keepApply)
                OnOK();
        }

        /// <summary>
        /// Returns the first list with a selection, checked in the fixed order base, soft, mild,
        /// spectacular; that order decides the winner if more than one list has a selection. It
        /// returns null when all four are at -1 or missing.
        /// </summary>
        private HnmCtl.List GetSelectList()
        {
            HnmCtl.List BaseList = Find(ItemId.IDC_BaseEffectList.ToString(), true) as HnmCtl.List;
            if (null != BaseList && -1 != BaseList.SelectedIndex)
                return BaseList;

            HnmCtl.List softList = Find(ItemId.IDC_SoftEffectList.ToString(), true) as HnmCtl.List;
            if (null != softList && -1 != softList.SelectedIndex)
                return softList;

            HnmCtl.List mlidList = Find(ItemId.IDC_MildEffectList.ToString(), true) as HnmCtl.List;
            if (null != mlidList && -1 != mlidList.SelectedIndex)
                return mlidList;

            HnmCtl.List spectacularList = Find(ItemId.IDC_SpectacularEffectList.ToString(), true) as HnmCtl.List;
            if (null != spectacularList && -1 != spectacularList.SelectedIndex)
                return spectacularList;

            return null;
        }
        #endregion
    }

    #region AnimationAppearEtcDlg

    /// <summary>
    /// Uses the appear layout and the Appear type, which gets the Appear disable maps and captions.
    /// </summary>
    internal sealed class AnimationAppearEtcDlg : AnimationEtcBaseDlg
    {
        #region Constructor/Destructor
        public AnimationAppearEtcDlg(TALRETEC.Engine engine)
            : base(engine, "hshow_animation_appear_etc_dlg.xml", HslAnimationDef.AnimationType.AnimationTypeAppear)
        {
        }
        #endregion
    }

    #endregion

    #region AnimationEmphasisEtcDlg

    /// <summary>
    /// The emphasis dialog maps to the Impose type, which has the largest disable lists and the
    /// "Imposing" captions.
    /// </summary>
    internal sealed class AnimationEmphasisEtcDlg : AnimationEtcBaseDlg
    {
        #region Constructor/Destructor
        public AnimationEmphasisEtcDlg(TALRETEC.Engine engine)
            : base(engine, "hshow_animation_emphasis_etc_dlg.xml", HslAnimationDef.AnimationType.AnimationTypeImpose)
        {
        }
        #endregion
    }

    #endregion

    #region AnimationFinishEtcDlg

    /// <summary>
    /// The finish dialog maps to the Disappear type, whose disable indices match the appear
    /// dialog's.
    /// </summary>
    internal sealed class AnimationFinishEtcDlg : AnimationEtcBaseDlg
    {
        #region Constructor/Destructor
        public AnimationFinishEtcDlg(TALRETEC.Engine engine)
            : base(engine, "hshow_animation_finish_etc_dlg.xml", HslAnimationDef.AnimationType.AnimationTypeDisappear)
        {
        }
        #endregion
    }

    #endregion

    #region AnimationMovepathEtcDlg

    /// <summary>
    /// The motion path type adds no entries to either disable map, so no items are ever greyed out
    /// in this dialog.
    /// </summary>
    internal sealed class AnimationMovepathEtcDlg : AnimationEtcBaseDlg
    {
        #region Constructor/Destructor
        public AnimationMovepathEtcDlg(TALRETEC.Engine engine)
            : base(engine, "hshow_animation_movepath_etc_dlg.xml", HslAnimationDef.AnimationType.AnimationTypeMotion)
        {
        }
        #endregion
    }

    #endregion
}
