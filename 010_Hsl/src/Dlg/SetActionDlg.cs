/*
 * Edits the dialog's parameter set (Set) so that it describes one action: no action, a hyperlink
 * target chosen from a combo, or running a program, together with an optional sound and a
 * highlight flag. OnInitDialog first reads Set into the hyperlink, program and sound combos. It
 * then binds the radio group and check boxes to Set, hooks the change handlers, and finally calls
 * ResetControl to enable or disable controls. Each handler writes the user's choice back into Set
 * at once, and most then call ResetControl again. Targets that need more input open a sub-dialog
 * or file picker, and a cancelled pick restores the previous combo selection, while OK and Cancel
 * clear a program action that has no program path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using HncParameterSetModule;
using Hnc.Office.Dlg;
using Hsl.Define;
using Hsl.Util;
using HslAppModule;

namespace Hsl.Dlg
{
    /// <summary>
    /// Keeps two kinds of state beside Set. The first is the hyperlink combo's optional tenth
    /// entry, which holds a user-defined target and is remembered in the m_HyperlinkLast fields.
    /// The second is the sound selection, held in m_IsSound and the cached user and template sound
    /// name arrays. The radio group's index (0 none, 1 hyperlink, 2 run program) is stored in Set
    /// under IDC_None, and IDC_HyperlinkType holds the HslDef.HyperlinkType that the other items
    /// refine.
    /// </summary>
    internal sealed class SetActionDlg : ParameterSetDlg
    {
        #region Public Enum

        /// <summary>
        /// Single-member set identifier.
        /// </summary>
        public enum SetId
        {
            Main
        }

        /// <summary>
        /// Most values serve as integer keys of Set items. Several, such as IDC_None,
        /// IDC_HyperlinkList and IDC_PlaySound, also match the control names passed to Find as
        /// strings, so one name can refer to both a control and the item it edits.
        /// </summary>
        public enum ItemId
        {
            None = -1,
            IDC_None = 0,
            IDC_Hyperlink,
            IDC_HyperlinkList,
            IDC_RunProgram,
            IDC_RunProgramList,
            IDC_BrowserButton,
            IDC_PlaySound,
            IDC_PlaySoundList,
            IDC_HighlightOnClick,
            IDC_DisplayText,
            IDC_InsertOk,
            IDC_HyperlinkType,
            IDC_HyperlinkType_Pres_Name,
            IDC_HyperlinkType_File_Name,
            IDC_HyperlinkType_SlideJump_PageID,
            IDC_HyperlinkType_ShowJump_Type,
            IDC_HyperlinkType_CustomShow_Index,
            IDC_HyperlinkType_Email_Target,
            IDC_HyperlinkType_Program_Target,
            IDC_HyperlinkType_AudioFile_Name,
            IDC_HyperlinkType_AudioFile_BuiltIn,
            IDC_HyperlinkType_AudioFile_IsEndSound,
            IDC_Check_ReturnPage,
        }

        /// <summary>
        /// The names the action actor gives the items of this dialog's set.
        /// </summary>
        public enum SetActionDlgSetItem
        {
            /// <summary>
            /// Members take their values from ItemId, so casting either enum to int yields the same
            /// Set key; item_select_hyperlink_type, for instance, is the radio index stored under
            /// IDC_None.
            /// </summary>
            item_select_hyperlink_type = ItemId.IDC_None,
            item_hyperlink_type = ItemId.IDC_HyperlinkType,
            item_document_path = ItemId.IDC_HyperlinkType_Pres_Name,
            item_file_path = ItemId.IDC_HyperlinkType_File_Name,
            item_dump_slide = ItemId.IDC_HyperlinkType_SlideJump_PageID,
            item_ppt_nuber = ItemId.IDC_HyperlinkType_ShowJump_Type,
            item_set_slide_show = ItemId.IDC_HyperlinkType_CustomShow_Index,
            item_return_to_show = ItemId.IDC_Check_ReturnPage,
            item_web_address = ItemId.IDC_HyperlinkType_Email_Target,
            item_appliction_path = ItemId.IDC_HyperlinkType_Program_Target,
            item_sound_music = ItemId.IDC_HyperlinkType_AudioFile_IsEndSound,
            item_audio_path = ItemId.IDC_HyperlinkType_AudioFile_Name,
            item_audio_playback_options = ItemId.IDC_HyperlinkType_AudioFile_BuiltIn,
            item_open_new_window = ItemId.IDC_HighlightOnClick,
            item_set_slide_encore = ItemId.IDC_DisplayText,
        }

        #endregion
        #region Private Property/Field

        /// <summary>
        /// Position of the user-defined entry in the hyperlink combo. The nine fixed captions added
        /// by InitHyperlinkDefaultData fill indices 0 to 8, so a custom slide, custom show, URL or
        /// file target is placed at index 9.
        /// </summary>
        private static int HyperlinkComboUserDataIndex = 9;
        /// <summary>
        /// Item count when the user-defined entry is present (nine fixed plus one); SaveLastItem
        /// remembers the entry only at exactly this count.
        /// </summary>
        private static int HyperlinkComboMaxCount = 10;

        /// <summary>
        /// Value passed as the second SetUInt argument whenever the radio index, hyperlink type,
        /// jump kind or custom show index is written.
        /// </summary>
        private const int HyperlinkItemKind = 8;
        /// <summary>
        /// Value passed as the second SetUInt argument for the option items: highlight, play sound,
        /// end-sound, built-in sound and return-page flags.
        /// </summary>
        private const int OptionItemKind = 6;
        /// <summary>
        /// String container handed to StringManager.GetString for the hyperlink combo captions; the
        /// sound combo captions are looked up without it.
        /// </summary>
        private const ContainerType DlgStringContainer = (ContainerType)13;

        /// <summary>
        /// Type of the user-defined combo entry, written by SaveLastItem and replayed into Set by
        /// SetupHyperlinkLastItem when index 9 is chosen again. NoAction, together with an empty
        /// caption and index -1, means nothing is remembered.
        /// </summary>
        private HslDef.HyperlinkType m_HyperlinkLastItemType { get; set; }

        /// <summary>
        /// Caption of the tenth combo entry, used as the file, document or URL target when that
        /// entry is replayed.
        /// </summary>
        private string m_HyperlinkLastItemCaption { get; set; }

        /// <summary>
        /// Page index for a slide jump, custom show index for a custom show, and -1 for the other
        /// types.
        /// </summary>
        private int m_HyperlinkLastItemIndex { get; set; }

        /// <summary>
        /// Combo index from before the current change; SelectHyperlinkComboPrevious restores it
        /// when a sub-dialog or file picker returns false.
        /// </summary>
        private int m_HyperlinkComboSelectIndex { get; set; }

        /// <summary>
        /// Whether a sound is chosen; ResetControl copies it to the PlaySound check and to the
        /// sound combo's enabled state.
        /// </summary>
        private bool m_IsSound { get; set; }

        /// <summary>
        /// User sound names filled by InitUserSound; they occupy sound combo indices 2 onward,
        /// right after None and Stop.
        /// </summary>
        private string[] UserSoundNames { get; set; }

        /// <summary>
        /// Template sound names filled by InitTemplateSound; they follow the user sounds and
        /// precede the final Other entry.
        /// </summary>
        private string[] SoundNames { get; set; }

        /// <summary>
        /// Set when the dialog opens on a program action whose stored target is empty, so that
        /// OnCancel converts that action to no action.
        /// </summary>
        private bool m_IsNeedCheckType { get; set; }

        #endregion

        #region Constructor/Destructor

        /// <summary>
        /// Loads the layout from hshow_set_action_dlg.xml through the base class. The last-item
        /// type starts at NoAction, so nothing is remembered until SaveLastItem runs.
        /// </summary>
        public SetActionDlg(Engine engine)
            : base(engine, "hshow_set_action_dlg.xml")
        {
            m_HyperlinkLastItemType = HslDef.HyperlinkType.HyperlinkType_NoAction;
            m_IsSound = false;
            m_IsNeedCheckType = false;
        }

        #endregion

        #region Private Method

        /// <summary>
        /// Order matters here. InitControl fills the combos and selects entries from Set values
        /// before InitBinder ties the radio group and checks to Set, and the handlers are hooked
        /// only after that. ResetControl runs last so that the enabled states reflect the loaded
        /// radio index and sound flag.
        /// </summary>
        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            InitControl();

            InitBinder();

            InitCommanding();

            ResetControl();
        }

        /// <summary>
        /// A program action with no stored program path is turned into no action before the base
        /// class accepts the dialog; every other action passes through unchanged.
        /// </summary>
        protected override void OnOK()
        {
            CheckValidProgramHyperlinkType(false);
            base.OnOK();
        }

        /// <summary>
        /// Suppose the dialog opened on a program action with an empty target and that type is
        /// still selected. CheckValidProgramHyperlinkType then rewrites it to no action, and the
        /// dialog closes through base.OnOK rather than base.OnCancel. Otherwise the normal cancel
        /// runs.
        /// </summary>
        protected override void OnCancel()
        {
            // Because of the short-circuit, the check and its rewrite of Set run only when
            // m_IsNeedCheckType is true.
            if (m_IsNeedCheckType && CheckValidProgramHyperlinkType(true))
            {
                base.OnOK();
            }
            else
            {
                base.OnCancel();
            }
        }

        /// <summary>
        /// Acts only when the radio becomes checked; an unchecked or indeterminate (null) state is
        /// ignored.
        /// </summary>
        private void NoneRadio_Commanding(object sender, EventArgs e)
        {
            if (sender is Radio)
            {
                Radio radio = sender as Radio;
                if (radio.IsChecked != null)
                {
                    if (radio.IsChecked.Value == true)
                    {
                        OnSelectRadioNone();
                    }
                }
            }
        }

        /// <summary>
        /// Same guard as the none radio; only a checked hyperlink radio writes the hyperlink
        /// choice.
        /// </summary>
        private void HyperlinkRadio_Commanding(object sender, EventArgs e)
        {
            if (sender is Radio)
            {
                Radio radio = sender as Radio;
                if (radio.IsChecked != null)
                {
                    if (radio.IsChecked.Value == true)
                    {
                        OnSelectRadioHyperlink();
                    }
                }
            }
        }

        /// <summary>
        /// OnSelectComboHyperlink runs before the index is stored. If a chooser is cancelled, it
        /// resets the combo to m_HyperlinkComboSelectIndex, so reading SelectedIndex afterwards
        /// stores that restored value rather than the abandoned one.
        /// </summary>
        private void HyperlinkCombo_Commanding(object sender, EventArgs e)
        {
            if (sender is Combo)
            {
                Combo combo = sender as Combo;
                OnSelectComboHyperlink(combo.SelectedIndex);
                m_HyperlinkComboSelectIndex = combo.SelectedIndex;
            }
        }

        /// <summary>
        /// Switches the action to run program once this radio is checked.
        /// </summary>
        private void RunProgramRadio_Commanding(object sender, EventArgs e)
        {
            if (sender is Radio)
            {
                Radio radio = sender as Radio;
                if (radio.IsChecked != null)
                {
                    if (radio.IsChecked.Value == true)
                    {
                        OnSelectRadioRunProgram(Set);
                    }
                }
            }
        }

        /// <summary>
        /// Copies the selected program caption into Set as the program target.
        /// </summary>
        private void RunProgramCombo_Commanding(object sender, EventArgs e)
        {
            if (sender is Combo)
            {
                Combo combo = sender as Combo;
                OnSelectComboProgram(combo);
            }
        }

        /// <summary>
        /// Opens a program file picker; on success the path is selected and the action switches to
        /// run program.
        /// </summary>
        private void findProgramButton_Commanding(object sender, EventArgs e)
        {
            OnSelectFindProgramButton(Set);
        }

        /// <summary>
        /// Hands the selected index to OnSelectComboSound, which decodes it against the sound combo
        /// layout.
        /// </summary>
        private void SoundCombo_Commanding(object sender, System.EventArgs e)
        {
            if (sender is Combo)
            {
                Combo combo = sender as Combo;
                if (combo == null)
                {
                    return;
                }
                OnSelectComboSound(combo.SelectedIndex);
            }
        }

        /// <summary>
        /// Apart from the binding of this check to IDC_PlaySound, the handler only gates the sound
        /// combo and m_IsSound. The audio items in Set keep whatever the last combo pick wrote.
        /// </summary>
        private void SoundCheck_Commanding(object sender, System.EventArgs e)
        {
            if (sender is Check)
            {
                Check check = sender as Check;
                Combo combo = (Combo)Find("IDC_PlaySoundList", true);
                if (combo == null)
                {
                    return;
                }
                if (check.IsChecked != null && check.IsChecked.Value == true)
                {
                    combo.IsEnabled = true;
                    m_IsSound = true;
                }
                else
                {
                    combo.IsEnabled = false;
                    m_IsSound = false;
                }
            }
        }

        /// <summary>
        /// Writes 1 or 0 under IDC_HighlightOnClick as soon as the check changes.
        /// </summary>
        private void HighlightCheck_Commanding(object sender, EventArgs e)
        {
            if (sender is Check)
            {
                Check check = sender as Check;
                Set.SetUInt((int)ItemId.IDC_HighlightOnClick, OptionItemKind, check.IsChecked.Value ? 1 : 0);
            }
        }

        #endregion

        #region Init

        /// <summary>
        /// Sound combo items must be added before InitSoundControlData runs, because that method
        /// picks an index in the filled combo and reads UserSoundNames cached by InitUserSound.
        /// When IDC_DisplayText holds 1, the highlight check is disabled.
        /// </summary>
        private void InitControl()
        {
            InitHyperlinkComboCtrl();
            InitProgramComboCtrl();
            InitSoundComboCtrl();
            InitSoundControlData();
            if (Set.GetUInt((int)ItemId.IDC_DisplayText) == 1)
            {
                Check check = Find("IDC_HighlightOnClick", true) as Check;
                if (check != null)
                {
                    check.IsEnabled = false;
                }
            }
        }

        /// <summary>
        /// The radio group's selected index is bound to IDC_None, so radio position 0, 1 or 2 and
        /// the stored action mode stay in step; the two checks are bound to their option items.
        /// </summary>
        private void InitBinder()
        {
            Binder.BindSelect((ISelectEditable)Find("IDC_None", true), Set, (int)ItemId.IDC_None, HyperlinkItemKind);
            Binder.BindCheck((ICheckable)Find("IDC_PlaySound", true), Set, (int)ItemId.IDC_PlaySound, false);
            Binder.BindCheck((ICheckable)Find("IDC_HighlightOnClick", true), Set, (int)ItemId.IDC_HighlightOnClick, false);
        }

        /// <summary>
        /// Each lookup is checked for null, so a layout without a given control simply gets no
        /// handler for it.
        /// </summary>
        private void InitCommanding()
        {
            Radio radioNone = (Radio)Find("IDC_None", true);
            if (radioNone != null)
            {
                radioNone.Commanding += new EventHandler(NoneRadio_Commanding);
            }

            Radio radioHyperlink = (Radio)Find("IDC_Hyperlink", true);
            if (radioHyperlink != null)
            {
                radioHyperlink.Commanding += new EventHandler(HyperlinkRadio_Commanding);
            }

            Combo hyperlinkCombo = (Combo)Find("IDC_HyperlinkList", true);
            if (hyperlinkCombo != null)
            {
                hyperlinkCombo.Commanding += new EventHandler(HyperlinkCombo_Commanding);
            }

            Radio radioRunProgram = (Radio)Find("IDC_RunProgram", true);
            if (radioRunProgram != null)
            {
                radioRunProgram.Commanding += new EventHandler(RunProgramRadio_Commanding);
            }

            Combo programCombo = (Combo)Find("IDC_RunProgramList", true);
            if (programCombo != null)
            {
                programCombo.Commanding += new EventHandler(RunProgramCombo_Commanding);
            }

            var findProgramButton = (Button)Find("IDC_BrowserButton", true);
            if (findProgramButton != null)
            {
                findProgramButton.Commanding += new EventHandler(findProgramButton_Commanding);
            }

            Combo soundCombo = (Combo)Find("IDC_PlaySoundList", true);
            if (soundCombo != null)
            {
                soundCombo.Commanding += new EventHandler(SoundCombo_Commanding);
            }

            Check check = (Check)Find("IDC_PlaySound", true);
            if (check != null)
            {
                check.Commanding += new EventHandler(SoundCheck_Commanding);
            }

            Check highlightcheck = (Check)Find("IDC_HighlightOnClick", true);
            if (highlightcheck != null)
            {
                highlightcheck.Commanding += new EventHandler(HighlightCheck_Commanding);
            }
        }

        /// <summary>
        /// Starts at index 0 (next slide) and lets the type-specific initializer move the
        /// selection. Types without a case, including program, keep index 0. The index is stored
        /// again at the end so that a later cancelled chooser returns to the loaded entry.
        /// </summary>
        private void InitHyperlinkComboCtrl()
        {
            Combo hyperlinkCombo = (Combo)Find("IDC_HyperlinkList", true);
            if (hyperlinkCombo == null)
            {
                return;
            }

            InitHyperlinkDefaultData(hyperlinkCombo);
            hyperlinkCombo.SelectedIndex = 0;
            m_HyperlinkComboSelectIndex = hyperlinkCombo.SelectedIndex;
            HslDef.HyperlinkType hyperlinkType = (HslDef.HyperlinkType)Set.GetUInt((int)ItemId.IDC_HyperlinkType);
            switch (hyperlinkType)
            {
                case HslDef.HyperlinkType.HyperlinkType_Pres:
                    InitPresControlData(hyperlinkCombo);
                    break;
                case HslDef.HyperlinkType.HyperlinkType_File:
                    InitFileControlData(hyperlinkCombo);
                    break;
                case HslDef.HyperlinkType.HyperlinkType_SlideJump:
                    InitSlideJumpControlData(hyperlinkCombo);
                    break;
                case HslDef.HyperlinkType.HyperlinkType_ShowJump:
                    InitShowJumpControlData(hyperlinkCombo);
                    break;
                case HslDef.HyperlinkType.HyperlinkType_CustomShow:
                    InitCustomShowControlData(hyperlinkCombo);
                    break;
                case HslDef.HyperlinkType.HyperlinkType_UrlOrEmail:
                    InitUrlControlData(hyperlinkCombo);
                    break;
                case HslDef.HyperlinkType.HyperlinkType_NoAction:
                default:
                    break;
            }

            m_HyperlinkComboSelectIndex = hyperlinkCombo.SelectedIndex;
        }

        /// <summary>
        /// This order defines the meaning of indices 0 to 8 used by OnSelectComboHyperlink and
        /// OnSelectRadioHyperlink. Indices 0 to 4 are fixed show jumps, and 5 to 8 open a slide,
        /// custom show, URL or file chooser.
        /// </summary>
        private void InitHyperlinkDefaultData(Combo hyperlinkCombo)
        {
            Data data0 = new Data(Engine.StringManager.GetString("IDS_NextSlide", DlgStringContainer, false), null);
            hyperlinkCombo.AddItem(data0);

            Data data1 = new Data(Engine.StringManager.GetString("IDS_HptType", DlgStringContainer, false), null);
            hyperlinkCombo.AddItem(data1);

            Data data2 = new Data(Engine.StringManager.GetString("IDS_FirstSlide", DlgStringContainer, false), null);
            hyperlinkCombo.AddItem(data2);

            Data data3 = new Data(Engine.StringManager.GetString("IDS_LastSlide", DlgStringContainer, false), null);
            hyperlinkCombo.AddItem(data3);

            Data data4 = new Data(Engine.StringManager.GetString("IDS_ShowEnd", DlgStringContainer, false), null);
            hyperlinkCombo.AddItem(data4);

            Data data5 = new Data(Engine.StringManager.GetString("IDS_Slide...", DlgStringContainer, false), null);
            hyperlinkCombo.AddItem(data5);

            Data data6 = new Data(Engine.StringManager.GetString("IDS_ReconstructureShow", DlgStringContainer, false), null);
            hyperlinkCombo.AddItem(data6);

            Data data7 = new Data(Engine.StringManager.GetString("IDS_URL...", DlgStringContainer, false), null);
            hyperlinkCombo.AddItem(data7);

            Data data8 = new Data(Engine.StringManager.GetString("IDS_AnotherFile", DlgStringContainer, false), null);
            hyperlinkCombo.AddItem(data8);
        }

        /// <summary>
        /// Fills the program combo only for a program action. An empty combo is first loaded from
        /// the recent program list kept in the app properties, and the stored target is then
        /// selected. For example, with recent entries a.exe and b.exe, target b.exe selects index
        /// 1, while c.exe is appended and selected at index 2.
        /// </summary>
        private void InitProgramComboCtrl()
        {
            Combo combo = (Combo)Find("IDC_RunProgramList", true);
            if (combo == null)
            {
                return;
            }

            HslDef.HyperlinkType type = (HslDef.HyperlinkType)Set.GetUInt((int)ItemId.IDC_HyperlinkType);
            if (type != HslDef.HyperlinkType.HyperlinkType_Program)
            {
                return;
            }

            combo.SelectedIndex = 0;
            if (combo.ItemsSource.Count == 0)
            {
                object getProperty = HslApp.Instance.AppProperty.GetProperty(HslDef.HslFrameProperty.HSL_PROPERTY_RECENT_PROGRAM_LIST);
                List<string> recentProgramList = getProperty as List<string>;
                if (recentProgramList != null)
                {
                    foreach (var target in recentProgramList)
                    {
                        combo.AddItem(new Data(target, null));
                    }
                }
            }

            if (Set.ItemExist((int)ItemId.IDC_HyperlinkType_Program_Target))
            {
                string target = Set.GetString((int)ItemId.IDC_HyperlinkType_Program_Target);
                // An empty stored target marks the dialog so that OnCancel can clear the program
                // action.
                if(string.IsNullOrEmpty(target))
                {
                    m_IsNeedCheckType = true;
                }

                int itemCount = 0;
                bool isExist = false;
                // Linear search by caption; itemCount ends as the match position, or as the item
                // count when nothing matches.
                foreach (Data data in combo.ItemsSource)
                {
                    if (data.Caption == target)
                    {
                        isExist = true;
                        break;
                    }
                    ++itemCount;
                }

                if (isExist)
                {
                    combo.SelectedIndex = itemCount;
                    return;
                }

                Data addData = new Data(target, null);
                combo.AddItem(addData);
                combo.SelectedIndex = combo.ItemsSource.Count - 1;

            }
        }

        #endregion

        #region Action

        /// <summary>
        /// Sets the type to NoAction and the radio index to 0; any other hyperlink items already in
        /// Set are left as they are.
        /// </summary>
        private void OnSelectRadioNone()
        {
            Set.SetUInt((int)ItemId.IDC_HyperlinkType, HyperlinkItemKind, (int)HslDef.HyperlinkType.HyperlinkType_NoAction);
            Set.SetUInt((int)ItemId.IDC_None, HyperlinkItemKind, 0);
            ResetControl();
        }

        /// <summary>
        /// Indices 0 to 3 get a show jump type, and index 9 gets the remembered type, before
        /// OnSelectComboHyperlink runs. That call writes the concrete values, gives index 4 its
        /// type, and for indices 5 to 8 opens the matching chooser again. If that chooser is
        /// cancelled, the previous index is restored.
        /// </summary>
        private void OnSelectRadioHyperlink()
        {
            Combo combo = (Combo)Find("IDC_HyperlinkList", true);
            if (combo == null)
            {
                return;
            }

            switch (combo.SelectedIndex)
            {
                case 0: //IDS_NextSlide
                case 1: //IDS_HptType
                case 2: //IDS_FirstSlide
                case 3: //IDS_LastSlide
                    Set.SetUInt((int)ItemId.IDC_HyperlinkType, HyperlinkItemKind, (int)HslDef.HyperlinkType.HyperlinkType_ShowJump);
                    break;
                case 9: //User Define
                    Set.SetUInt((int)ItemId.IDC_HyperlinkType, HyperlinkItemKind, (int)m_HyperlinkLastItemType);
                    break;
            }

            // Radio index 1 is stored before ResetControl so that the hyperlink combo becomes
            // enabled.
            Set.SetUInt((int)ItemId.IDC_None, HyperlinkItemKind, 1);
            OnSelectComboHyperlink(combo.SelectedIndex);
            m_HyperlinkComboSelectIndex = combo.SelectedIndex;
            ResetControl();
        }

        /// <summary>
        /// Stores the program type and radio index 2. The program target item is not touched, so
        /// whatever the program combo last wrote stays in Set.
        /// </summary>
        private void OnSelectRadioRunProgram(HncParameterSet dlgSet)
        {
            Set.SetUInt((int)ItemId.IDC_HyperlinkType, HyperlinkItemKind, (int)HslDef.HyperlinkType.HyperlinkType_Program);
            Set.SetUInt((int)ItemId.IDC_None, HyperlinkItemKind, 2);
            ResetControl();
        }

        private void OnSelectFindProgramButton(HncParameterSet dlgSet)
        {
            Combo combo = (Combo)Find("IDC_RunProgramList", true);
            if (combo == null)
            {
                return;
            }

            HslFileDialogManager.HslFileDialogInfo dialogInfo = null;
            // A picked path is looked up by caption. A new one is appended, and the whole combo
            // list is saved as the recent program list, which InitProgramComboCtrl reads to fill
            // an empty combo.
            if (HslFileDialogManager.Instance.OnPopupDialog(HslFileDialogManager.Type.OpenProgram, "", out dialogInfo, true, false, GetHandle()))
            {
                int findIndex = 0;
                bool isExist = false;

                foreach (Data data in combo.ItemsSource)
                {
                    if (data.Caption == dialogInfo.FileName)
                    {
                        isExist = true;
                        break;
                    }
                    ++findIndex;
                }

                if (!isExist)
                {
                    combo.AddItem(new Data(dialogInfo.FileName, null));
                    findIndex = combo.ItemsSource.Count - 1;

                    List<string> listRecent = new List<string>();
                    foreach (Data data in combo.ItemsSource)
                    {
                        listRecent.Add(data.Caption);
                    }
                    HslApp.Instance.AppProperty.SetProperty(HslDef.HslFrameProperty.HSL_PROPERTY_RECENT_PROGRAM_LIST, listRecent);
                }

                combo.SelectedIndex = findIndex;

                // Setting index 2 on the radio group, together with the program type and target
                // written below, makes the picked path the current action.
                ISelectEditable item0 = Find("IDC_None", true) as ISelectEditable;
                if (item0 != null)
                {
                    item0.SelectedIndex = 2;
                }

                Set.SetUInt((int)ItemId.IDC_HyperlinkType, HyperlinkItemKind, (int)HslDef.HyperlinkType.HyperlinkType_Program);
                Set.SetString((int)ItemId.IDC_HyperlinkType_Program_Target, dialogInfo.FileName);
            }

            // Runs even when the picker is cancelled, refreshing the OK button from the program
            // combo's item count.
            ResetControl();
        }

        /// <summary>
        /// Indices 0 to 4 write a show jump and its kind directly. Indices 5 to 8 open a chooser,
        /// and a false result (cancel, or a missing control or frame) puts the combo back to the
        /// stored previous index. Index 9 replays the remembered user-defined entry, and any other
        /// index changes nothing.
        /// </summary>
        private void OnSelectComboHyperlink(int index)
        {
            switch (index)
            {
                case 0:
                    Set.SetUInt((int)ItemId.IDC_HyperlinkType, HyperlinkItemKind, (int)HslDef.HyperlinkType.HyperlinkType_ShowJump);
                    Set.SetUInt((int)ItemId.IDC_HyperlinkType_ShowJump_Type, HyperlinkItemKind, (int)HslDef.ShowJumpType.ShowJumpType_NextSlide);
                    break;
                case 1:
                    Set.SetUInt((int)ItemId.IDC_HyperlinkType, HyperlinkItemKind, (int)HslDef.HyperlinkType.HyperlinkType_ShowJump);
                    Set.SetUInt((int)ItemId.IDC_HyperlinkType_ShowJump_Type, HyperlinkItemKind, (int)HslDef.ShowJumpType.ShowJumpType_HistoryBack);
                    break;
                case 2:
                    Set.SetUInt((int)ItemId.IDC_HyperlinkType, HyperlinkItemKind, (int)HslDef.HyperlinkType.HyperlinkType_ShowJump);
                    Set.SetUInt((int)ItemId.IDC_HyperlinkType_ShowJump_Type, HyperlinkItemKind, (int)HslDef.ShowJumpType.ShowJumpType_FirstSlide);
                    break;
                case 3:
                    Set.SetUInt((int)ItemId.IDC_HyperlinkType, HyperlinkItemKind, (int)HslDef.HyperlinkType.HyperlinkType_ShowJump);
                    Set.SetUInt((int)ItemId.IDC_HyperlinkType_ShowJump_Type, HyperlinkItemKind, (int)HslDef.ShowJumpType.ShowJumpType_LastSlide);
                    break;
                case 4:
                    Set.SetUInt((int)ItemId.IDC_HyperlinkType, HyperlinkItemKind, (int)HslDef.HyperlinkType.HyperlinkType_ShowJump);
                    Set.SetUInt((int)ItemId.IDC_HyperlinkType_ShowJump_Type, HyperlinkItemKind, (int)HslDef.ShowJumpType.ShowJumpType_EndShow);
                    break;
                case 5:
                    if (!SetupGotoPage())
                    {
                        SelectHyperlinkComboPrevious();
                    }
                    break;
                case 6:
                    if (!SetupCustomShow())
                    {
                        SelectHyperlinkComboPrevious();
                    }
                    break;
                case 7:
                    if (!SetupURL())
                    {
                        SelectHyperlinkComboPrevious();
                    }
                    break;
                case 8:
                    if (!SetupOtherFile())
                    {
                        SelectHyperlinkComboPrevious();
                    }
                    break;
                case 9:
                    SetupHyperlinkLastItem();
                    break;
                default:
                    break;
            }
        }

        private void OnSelectComboProgram(Combo combo)
        {
            Set.SetUInt((int)ItemId.IDC_HyperlinkType, HyperlinkItemKind, (int)HslDef.HyperlinkType.HyperlinkType_Program);
            string programText = combo.ItemsSource.GetAt(combo.SelectedIndex).Caption;
            Set.SetString((int)ItemId.IDC_HyperlinkType_Program_Target, programText);
        }

        /// <summary>
        /// The sound combo holds 0 none, 1 stop, then U user sounds, then T template sounds, then
        /// Other. All three audio items are removed first, so index 0 leaves none set. Take U = 2
        /// and T = 3, with T from GetSoundListCount, so soundIDAddCount = 3 + 3 + 2 = 8. Indices 2
        /// and 3 are user sounds stored as the item's ToString text, 4 to 6 are template sounds 0
        /// to 2 stored by file name, and 7 opens the Other picker.
        /// </summary>
        private void OnSelectComboSound(int index)
        {
            HslFrame frame = HslApp.Instance.Current as HslFrame;
            if (frame == null)
            {
                return;
            }
            HslSoundList soundList = frame.GetSoundList();
            if (soundList == null)
            {
                return;
            }

            Set.RemoveItem((int)ItemId.IDC_HyperlinkType_AudioFile_Name);
            Set.RemoveItem((int)ItemId.IDC_HyperlinkType_AudioFile_BuiltIn);
            Set.RemoveItem((int)ItemId.IDC_HyperlinkType_AudioFile_IsEndSound);

            if (index == 1)
            {
                Set.SetUInt((int)ItemId.IDC_HyperlinkType_AudioFile_IsEndSound, OptionItemKind, 1);
            }
            else if (index > 1)
            {
                Set.SetUInt((int)ItemId.IDC_HyperlinkType_AudioFile_IsEndSound, OptionItemKind, 0);
                int soundIDAddCount = 3;
                soundIDAddCount += soundList.GetSoundListCount();
                int userCount = 0;
                userCount = soundList.GetUserSoundCount();
                soundIDAddCount += userCount;

                if (index < userCount + 2)
                {
                    Set.SetUInt((int)ItemId.IDC_HyperlinkType_AudioFile_BuiltIn, OptionItemKind, 0);
                    Combo combo = (Combo)Find("IDC_PlaySoundList", true);
                    if (combo != null)
                    {
                        Set.SetString((int)ItemId.IDC_HyperlinkType_AudioFile_Name, combo.ItemsSource.GetAt(combo.SelectedIndex).ToString());
                    }
                }
                else if (index < soundIDAddCount - 1)
                {
                    Set.SetUInt((int)ItemId.IDC_HyperlinkType_AudioFile_BuiltIn, OptionItemKind, 1);
                    String fileName = soundList.GetSoundFileName(index - userCount - 2);
                    Set.SetString((int)ItemId.IDC_HyperlinkType_AudioFile_Name, fileName);
                }
                else if (index == soundIDAddCount - 1)
                {
                    SelectOtherSound();
                }
            }
            ResetControl();
        }

        /// <summary>
        /// Restores the index saved before the current change; used after a chooser returns false.
        /// </summary>
        private void SelectHyperlinkComboPrevious()
        {
            Combo combo = (Combo)Find("IDC_HyperlinkList", true);
            if (combo == null)
            {
                return;
            }
            combo.SelectedIndex = m_HyperlinkComboSelectIndex;
        }

        /// <summary>
        /// Returns without changes if any of the hyperlink combo, program combo, program radio or
        /// OK button is missing. Radio index 0 disables both combos, 1 enables only the hyperlink
        /// combo, and 2 enables only the program combo; other values leave them as they are. OK is
        /// disabled only when the program radio is checked and the program combo is empty.
        /// </summary>
        private void ResetControl()
        {
            Combo hyperlinkCombo = (Combo)Find("IDC_HyperlinkList", true);
            if (hyperlinkCombo == null)
            {
                return;
            }

            Combo programCombo = (Combo)Find("IDC_RunProgramList", true);
            if (programCombo == null)
            {
                return;
            }

            Radio programRadio = (Radio)Find("IDC_RunProgram", true);
            if (programRadio == null)
            {
                return;
            }

            DialogButton ok = (DialogButton)Find("IDC_Ok", true);
            if (ok == null)
            {
                return;
            }

            switch (GetHyperlinkType())
            {
                case 0:
                    {   //第一个成员
                        hyperlinkCombo.IsEnabled = false;
                        programCombo.IsEnabled = false;
                        break;
                    }
                case 1:
                    {
                        hyperlinkCombo.IsEnabled = true;
                        programCombo.IsEnabled = false;
                        break;
                    }
                case 2:
                    {//第三个成员可用，其余成员灰显
                        programCombo.IsEnabled = true;
                        hyperlinkCombo.IsEnabled = false;
                        break;
                    }
            }


            // The sound controls follow m_IsSound rather than Set, so code that changes the flag
            // must reach ResetControl or update the controls itself.
            Combo soundCombo = (Combo)Find("IDC_PlaySoundList", true);
            if (soundCombo != null)
            {
                soundCombo.IsEnabled = m_IsSound;
            }

            Check check = (Check)Find("IDC_PlaySound", true);
            if (check != null)
            {
                check.IsChecked = m_IsSound;
            }

 
            if (programRadio.IsChecked != null)
            {
                if (programRadio.IsChecked.Value == true && programCombo.ItemsSource.Count == 0)
                {
                    ok.IsEnabled = false;
                    return;
                }
            }
            ok.IsEnabled = true;
        }

        /// <summary>
        /// Reads the radio index from IDC_None and falls back to 0, meaning no action, when the
        /// item is absent.
        /// </summary>
        private int GetHyperlinkType()
        {
            if (Set.ItemExist((int)ItemId.IDC_None))
            {
                return (int)Set.GetUInt((int)ItemId.IDC_None);
            }
            return 0;
        }

        #endregion
        #region Init UserData

        /// <summary>
        /// The stored document path becomes the tenth combo entry and is selected; SaveLastItem
        /// then sees ten items and remembers it.
        /// </summary>
        private void InitPresControlData(Combo hyperlinkCombo)
        {
            if (Set.ItemExist((int)ItemId.IDC_HyperlinkType_Pres_Name))
            {
                Data data = new Data(Set.GetString((int)ItemId.IDC_HyperlinkType_Pres_Name), null);
                hyperlinkCombo.AddItem(data);
                hyperlinkCombo.SelectedIndex = HyperlinkComboUserDataIndex;
                SaveLastItem(HslDef.HyperlinkType.HyperlinkType_Pres, -1);
            }
        }

        /// <summary>
        /// Same as the document case, but for a plain file path.
        /// </summary>
        private void InitFileControlData(Combo hyperlinkCombo)
        {
            if (Set.ItemExist((int)ItemId.IDC_HyperlinkType_File_Name))
            {
                Data data = new Data(Set.GetString((int)ItemId.IDC_HyperlinkType_File_Name), null);
                hyperlinkCombo.AddItem(data);
                hyperlinkCombo.SelectedIndex = HyperlinkComboUserDataIndex;
                SaveLastItem(HslDef.HyperlinkType.HyperlinkType_File, -1);
            }
        }

        /// <summary>
        /// Resolves the stored page ID to an index, and an unknown ID (-1) leaves the combo at
        /// index 0. Otherwise the caption is the one-based number followed by the title, so page
        /// index 2 titled Intro shows as "3. Intro".
        /// </summary>
        private void InitSlideJumpControlData(Combo hyperlinkCombo)
        {
            if (Set.ItemExist((int)ItemId.IDC_HyperlinkType_SlideJump_PageID))
            {
                HslFrame frame = HslApp.Instance.Current as HslFrame;
                if (frame != null)
                {
                    int pageIndex = frame.GetSlidePageIndex(Set.GetString((int)ItemId.IDC_HyperlinkType_SlideJump_PageID));
                    if (pageIndex == -1)
                    {
                        return;
                    }
                    string pageTitle = frame.GetSlidePageTitle(pageIndex, false);
                    StringBuilder compsStr = new StringBuilder();
                    compsStr.AppendFormat("{0}. {1}", pageIndex + 1, pageTitle);
                    Data data = new Data(compsStr.ToString(), null);
                    hyperlinkCombo.AddItem(data);
                    hyperlinkCombo.SelectedIndex = HyperlinkComboUserDataIndex;
                    SaveLastItem(HslDef.HyperlinkType.HyperlinkType_SlideJump, pageIndex);
                }

            }
        }

        /// <summary>
        /// Selects fixed index 0 to 4 for the stored jump kind, and an unknown kind keeps index 0.
        /// No tenth entry is added, so SaveLastItem finds nine items and clears the remembered
        /// entry.
        /// </summary>
        private void InitShowJumpControlData(Combo hyperlinkCombo)
        {
            if (Set.ItemExist((int)ItemId.IDC_HyperlinkType_ShowJump_Type))
            {
                int type = (int)Set.GetUInt((int)ItemId.IDC_HyperlinkType_ShowJump_Type);
                switch (type)
                {
                    case (int)HslDef.ShowJumpType.ShowJumpType_NextSlide:
                        hyperlinkCombo.SelectedIndex = 0;
                        break;
                    case (int)HslDef.ShowJumpType.ShowJumpType_HistoryBack:
                        hyperlinkCombo.SelectedIndex = 1;
                        break;
                    case (int)HslDef.ShowJumpType.ShowJumpType_FirstSlide:
                        hyperlinkCombo.SelectedIndex = 2;
                        break;
                    case (int)HslDef.ShowJumpType.ShowJumpType_LastSlide:
                        hyperlinkCombo.SelectedIndex = 3;
                        break;
                    case (int)HslDef.ShowJumpType.ShowJumpType_EndShow:
                        hyperlinkCombo.SelectedIndex = 4;
                        break;
                    default:
                        break;
                }
                SaveLastItem(HslDef.HyperlinkType.HyperlinkType_ShowJump, -1);
            }
        }

        /// <summary>
        /// Shows the custom show name for the stored index as the tenth entry and remembers the
        /// index for SetupHyperlinkLastItem.
        /// </summary>
        private void InitCustomShowControlData(Combo hyperlinkCombo)
        {
            if (Set.ItemExist((int)ItemId.IDC_HyperlinkType_CustomShow_Index))
            {
                int index = (int)Set.GetUInt((int)ItemId.IDC_HyperlinkType_CustomShow_Index);
                HslFrame frame = HslApp.Instance.Current as HslFrame;

                if (frame != null)
                {
                    Data data = new Data(frame.GetCustomShowsName(index), null);
                    hyperlinkCombo.AddItem(data);
                    hyperlinkCombo.SelectedIndex = HyperlinkComboUserDataIndex;
                    SaveLastItem(HslDef.HyperlinkType.HyperlinkType_CustomShow, index);
                }
            }
        }

        /// <summary>
        /// The stored URL or mail target becomes the tenth entry and is remembered by caption.
        /// </summary>
        private void InitUrlControlData(Combo hyperlinkCombo)
        {
            if (Set.ItemExist((int)ItemId.IDC_HyperlinkType_Email_Target))
            {
                Data data = new Data(Set.GetString((int)ItemId.IDC_HyperlinkType_Email_Target), null);
                hyperlinkCombo.AddItem(data);
                hyperlinkCombo.SelectedIndex = HyperlinkComboUserDataIndex;
                SaveLastItem(HslDef.HyperlinkType.HyperlinkType_UrlOrEmail, -1);
            }
        }

        /// <summary>
        /// Builds the layout that OnSelectComboSound and InitSoundControlData rely on: None, Stop,
        /// user sounds, template sounds, Other. It does not clear the combo, so SelectOtherSound
        /// calls RemoveAll before calling it again.
        /// </summary>
        private void InitSoundComboCtrl()
        {
            Combo combo = (Combo)Find("IDC_PlaySoundList", true);
            if (combo == null)
            {
                return;
            }

            combo.AddItem(new Data(Engine.StringManager.GetString("IDS_SoundNone", false), null));
            combo.AddItem(new Data(Engine.StringManager.GetString("IDS_SoundStop", false), null));
            InitUserSound();
            InitTemplateSound();
            combo.AddItem(new Data(Engine.StringManager.GetString("IDS_SoundOther", false), null));
        }

        /// <summary>
        /// With no current frame, the combo gets no user sounds and UserSoundNames is not assigned.
        /// InitSoundControlData also returns early without a frame, before it reads the array.
        /// </summary>
        private void InitUserSound()
        {
            Combo combo = (Combo)Find("IDC_PlaySoundList", true);
            if (combo == null)
            {
                return;
            }

            HslFrame frame = HslApp.Instance.Current as HslFrame;
            if (frame != null)
            {
                // A missing sound list yields an empty array, so the index arithmetic treats it as
                // zero user sounds.
                HslSoundList list = frame.GetSoundList() as HslSoundList;
                if (list != null)
                {
                    UserSoundNames = list.GetUserSoundNames();
                }
                else
                {
                    UserSoundNames = new string[0];
                }

                foreach (string str in UserSoundNames)
                {
                    combo.AddItem(new Data(str, null));
                }
            }
        }

        /// <summary>
        /// Template names are appended after the user names; a missing sound list yields an empty
        /// array.
        /// </summary>
        private void InitTemplateSound()
        {
            Combo combo = (Combo)Find("IDC_PlaySoundList", true);
            if (combo == null)
            {
                return;
            }

            HslFrame frame = HslApp.Instance.Current as HslFrame;
            if (frame != null)
            {
                HslSoundList list = frame.GetSoundList() as HslSoundList;
                if (list != null)
                {
                    SoundNames = list.GetSoundNames();
                }
                else
                {
                    SoundNames = new string[0];
                }
                foreach (string str in SoundNames)
                {
                    combo.AddItem(new Data(str, null));
                }
            }
        }

        /// <summary>
        /// Chooses the sound combo index from Set. Without a frame, PlaySound is forced to 0 and
        /// the check is rebound. The end-sound flag selects index 1. A built-in name maps to its
        /// sound list position plus the user count plus 2, so with two user sounds, position 1
        /// selects index 5. A user name maps to its position plus 2, and an unmatched name falls
        /// back to index 0 while m_IsSound stays true.
        /// </summary>
        private void InitSoundControlData()
        {
            Combo combo = (Combo)Find("IDC_PlaySoundList", true);
            if (combo == null)
            {
                return;
            }

            HslFrame frame = HslApp.Instance.Current as HslFrame;
            if (frame == null)
            {
                Set.SetUInt((int)ItemId.IDC_PlaySound, OptionItemKind, 0);
                Binder.BindCheck((ICheckable)Find("IDC_PlaySound", true), Set, (int)ItemId.IDC_PlaySound, false);
                return;
            }

            m_IsSound = false;
            combo.SelectedIndex = 0;
            if (Set.ItemExist((int)ItemId.IDC_HyperlinkType_AudioFile_IsEndSound) && Set.GetUInt((int)ItemId.IDC_HyperlinkType_AudioFile_IsEndSound) == 1)
            {
                combo.SelectedIndex = 1;
                m_IsSound = true;
                return;
            }

            if (Set.ItemExist((int)ItemId.IDC_HyperlinkType_AudioFile_Name))
            {
                m_IsSound = true;
                string soundFileName = Set.GetString((int)ItemId.IDC_HyperlinkType_AudioFile_Name);

                bool isBuildIn = Set.GetUInt((int)ItemId.IDC_HyperlinkType_AudioFile_BuiltIn) == 0 ? false : true;
                int addedCount = UserSoundNames.Length;

                if (isBuildIn)
                {
                    int findIndex = -1;
                    HslSoundList soundList = frame.GetSoundList() as HslSoundList;

                    if (soundList != null)
                    {
                        findIndex = soundList.GetItemIndexSoundList(soundFileName);
                    }

                    if (findIndex == -1)
                    {
                        combo.SelectedIndex = 0;
                        return;
                    }

                    combo.SelectedIndex = findIndex + addedCount + 2;
                }
                else
                {
                    bool isExist = false;
                    int findUserIndex = 0;
                    foreach (string str in UserSoundNames)
                    {
                        // String.Compare without options is culture-sensitive and case-sensitive;
                        // equal names give 0.
                        if (String.Compare(soundFileName, str) == 0)
                        {
                            isExist = true;
                            break;
                        }
                        ++findUserIndex;
                    }

                    if (isExist)
                    {
                        combo.SelectedIndex = findUserIndex + 2;
                    }
                    else
                    {
                        combo.SelectedIndex = 0;
                    }
                }
            }
            else
            {
                combo.SelectedIndex = 0;
            }
        }

        #endregion
        #region User Data

        /// <summary>
        /// Opens the slide chooser with a fresh set whose item 0 carries the current page ID, if
        /// there is one. On accept, the returned ID is stored as a slide jump, and the tenth entry
        /// is added or recaptioned as "number. title". The chooser's result is returned so that
        /// OnSelectComboHyperlink knows whether to restore the previous index.
        /// </summary>
        private bool SetupGotoPage()
        {
            Combo combo = (Combo)Find("IDC_HyperlinkList", true);
            if (combo == null)
            {
                return false;
            }

            HslFrame frame = HslApp.Instance.Current as HslFrame;
            if (frame == null)
            {
                return false;
            }

            SlideHyperlinkDlg dlg = new SlideHyperlinkDlg(Engine);
            dlg.Set = new HncParameterSet(0);

            string curID = null;
            if (Set.ItemExist((int)ItemId.IDC_HyperlinkType_SlideJump_PageID))
            {
                curID = Set.GetString((int)ItemId.IDC_HyperlinkType_SlideJump_PageID);
            }

            if (!string.IsNullOrEmpty(curID))
            {
                dlg.Set.SetString(0, curID);
            }

            bool? isPosBtn = dlg.ShowDialog();
            if (isPosBtn.Value)
            {
                string id = dlg.Set.GetString(0);
                
                int pageIndex = frame.GetSlidePageIndex(id);
                Set.SetUInt((int)ItemId.IDC_HyperlinkType, HyperlinkItemKind, (int)HslDef.HyperlinkType.HyperlinkType_SlideJump);
                m_HyperlinkLastItemType = HslDef.HyperlinkType.HyperlinkType_SlideJump;
                if (frame != null)
                {
                    Set.SetString((int)ItemId.IDC_HyperlinkType_SlideJump_PageID, id);
                    string pageName = frame.GetSlidePageTitle(pageIndex, false);
                    StringBuilder compsStr = new StringBuilder();
                    compsStr.AppendFormat("{0}. {1}", pageIndex + 1, pageName);

                    // Nine items means the tenth entry does not exist yet; otherwise the existing
                    // index-9 entry is recaptioned, so repeated picks reuse one entry.
                    if (combo.ItemsSource.Count == HyperlinkComboUserDataIndex)
                    {
                        Data data = new Data(compsStr.ToString(), null);
                        combo.AddItem(data);
                    }
                    else
                    {
                        Data data = combo.ItemsSource.GetAt(HyperlinkComboUserDataIndex);
                        data.Caption = compsStr.ToString();
                    }
                    combo.SelectedIndex = HyperlinkComboUserDataIndex;
                    SaveLastItem(HslDef.HyperlinkType.HyperlinkType_SlideJump, pageIndex);
                }
            }
            // The chooser is disposed whether it was accepted or cancelled.
            dlg.Dispose();
            return isPosBtn.Value;
        }

        /// <summary>
        /// The custom show chooser returns a selected index and a return-page value, and the
        /// return-page value is copied to IDC_Check_ReturnPage. When no index comes back, the type
        /// is still set to custom show, but the combo and the remembered entry are left unchanged.
        /// </summary>
        private bool SetupCustomShow()
        {
            Combo combo = (Combo)Find("IDC_HyperlinkList", true);
            if (combo == null)
            {
                return false;
            }

            CustomShowHyperlinkDlg dlg = new CustomShowHyperlinkDlg(Engine);
            dlg.Set = new HncParameterSet(0);

            bool? isPosBtn = dlg.ShowDialog();
            if (isPosBtn.Value)
            {
                Set.SetUInt((int)ItemId.IDC_HyperlinkType, HyperlinkItemKind, (int)HslDef.HyperlinkType.HyperlinkType_CustomShow);
                int customShowIndex = -1;
                if (dlg.Set.ItemExist((int)CustomShowHyperlinkDlg.ItemId.SelectIndex))
                {
                    customShowIndex = (int)dlg.Set.GetUInt((int)CustomShowHyperlinkDlg.ItemId.SelectIndex);
                }

                if (dlg.Set.ItemExist((int)CustomShowHyperlinkDlg.ItemId.ReturnPageHotKeyNone))
                {
                    Set.SetUInt((int)ItemId.IDC_Check_ReturnPage, OptionItemKind, dlg.Set.GetUInt((int)CustomShowHyperlinkDlg.ItemId.ReturnPageHotKeyNone));
                }

                if (customShowIndex != -1)
                {
                    Set.SetUInt((int)ItemId.IDC_HyperlinkType_CustomShow_Index, HyperlinkItemKind, customShowIndex);
                    string customShowName = "";
                    HslFrame frame = HslApp.Instance.Current as HslFrame;
                    if (frame != null)
                    {
                        customShowName = frame.GetCustomShowsName(customShowIndex);
                    }

                    if (combo.ItemsSource.Count == HyperlinkComboUserDataIndex)
                    {
                        Data data = new Data(customShowName, null);
                        combo.AddItem(data);
                    }
                    else
                    {
                        Data data = combo.ItemsSource.GetAt(HyperlinkComboUserDataIndex);
                        data.Caption = customShowName;
                    }

                    combo.SelectedIndex = HyperlinkComboUserDataIndex;
                    SaveLastItem(HslDef.HyperlinkType.HyperlinkType_CustomShow, customShowIndex);
                }
            }

            dlg.Dispose();

            return isPosBtn.Value;
        }

        /// <summary>
        /// On accept, a target that neither CheckWebURL nor IsMail accepts gets the http scheme
        /// prepended. The result is then stored and shown as the tenth entry.
        /// </summary>
        private bool SetupURL()
        {
            Combo combo = (Combo)Find("IDC_HyperlinkList", true);
            if (combo == null)
            {
                return false;
            }

            HslFrame frame = HslApp.Instance.Current as HslFrame;
            if (frame == null)
            {
                return false;
            }

            URLHyperlinkDlg dlg = new URLHyperlinkDlg(Engine);
            dlg.Set = new HncParameterSet(0);

            bool? isPosBtn = dlg.ShowDialog();
            if (isPosBtn.Value)
            {
                Set.SetUInt((int)ItemId.IDC_HyperlinkType, HyperlinkItemKind, (int)HslDef.HyperlinkType.HyperlinkType_UrlOrEmail);
                string targetText = dlg.Set.GetString((int)URLHyperlinkDlg.ItemId.TargetText);
                if (!frame.CheckWebURL(targetText) && !frame.IsMail(targetText))
                {
                    StringBuilder sb = new StringBuilder("http://");
                    sb.Append(targetText);
                    targetText = sb.ToString();
                }
                Set.SetString((int)ItemId.IDC_HyperlinkType_Email_Target, targetText);

                if (combo.ItemsSource.Count == HyperlinkComboUserDataIndex)
                {
                    Data data = new Data(targetText, null);
                    combo.AddItem(data);
                }
                else
                {
                    Data data = combo.ItemsSource.GetAt(HyperlinkComboUserDataIndex);
                    data.Caption = targetText;
                }

                combo.SelectedIndex = HyperlinkComboUserDataIndex;
                SaveLastItem(HslDef.HyperlinkType.HyperlinkType_UrlOrEmail, -1);

            }
            dlg.Dispose();
            return isPosBtn.Value;
        }

        /// <summary>
        /// A picked file that HslPathUtil.IsDocumentFileFormat recognizes becomes a document link
        /// under Pres_Name, and any other file becomes a file link under File_Name. Both are shown
        /// as the tenth entry. A cancelled picker returns false, so the previous index is restored.
        /// </summary>
        private bool SetupOtherFile()
        {
            Combo combo = (Combo)Find("IDC_HyperlinkList", true);
            if (combo == null)
            {
                return false;
            }

            HslFileDialogManager.HslFileDialogInfo dialogInfo = null;
            if (HslFileDialogManager.Instance.OnPopupDialog(HslFileDialogManager.Type.OpenHyperlink, "", out dialogInfo, true, false, GetHandle()))
            {
                HslDef.HyperlinkType linkType = HslDef.HyperlinkType.HyperlinkType_File;

                string fileName = dialogInfo.FileName;
                if (HslPathUtil.IsDocumentFileFormat(fileName))
                {
                    linkType = HslDef.HyperlinkType.HyperlinkType_Pres;
                    Set.SetUInt((int)ItemId.IDC_HyperlinkType, HyperlinkItemKind, (int)linkType);
                    Set.SetString((int)ItemId.IDC_HyperlinkType_Pres_Name, fileName);
                }
                else
                {
                    Set.SetUInt((int)ItemId.IDC_HyperlinkType, HyperlinkItemKind, (int)linkType);
                    Set.SetString((int)ItemId.IDC_HyperlinkType_File_Name, fileName);
                }

                if (combo.ItemsSource.Count == HyperlinkComboUserDataIndex)
                {
                    Data data = new Data(fileName, null);
                    combo.AddItem(data);
                }
                else
                {
                    Data data = combo.ItemsSource.GetAt(HyperlinkComboUserDataIndex);
                    data.Caption = fileName;
                }

                combo.SelectedIndex = HyperlinkComboUserDataIndex;
                SaveLastItem(linkType, -1);
                return true;
            }

            return false;
        }

        /// <summary>
        /// For a valid sound file, inserts it into the frame's sound list and rebuilds the whole
        /// combo. It then stores the first refreshed user sound name as the audio file name and
        /// reruns InitSoundControlData to pick the matching index. A rejected file type shows a
        /// warning and, like a cancel, resets the combo to index 0.
        /// </summary>
        private void SelectOtherSound()
        {
            Combo combo = (Combo)Find("IDC_PlaySoundList", true);
            if (combo == null)
            {
                return;
            }

            HslFrame frame = HslApp.Instance.Current as HslFrame;
            if (frame == null)
            {
                return;
            }

            HslSoundList soundList = frame.GetSoundList();
            if (soundList == null)
            {
                return;
            }

            HslFileDialogManager.HslFileDialogInfo dialogInfo = null;
            if (HslFileDialogManager.Instance.OnPopupDialog(HslFileDialogManager.Type.OpenWaveSound, "", out dialogInfo, true, false, GetHandle()))
            {
                string fileName = dialogInfo.FileName;
                if (!HslPathUtil.IsSoundFileType(fileName))
                {
                    Engine.Framework.WarningMessageUsingKey("IDS_FileReadError");
                    combo.SelectedIndex = 0;
                    return;
                }
                soundList.InsertExternalSoundItem(fileName, true);
                combo.RemoveAll();
                string playInfo = soundList.GetSoundFileName(0);
                InitSoundComboCtrl();
                Set.SetString((int)ItemId.IDC_HyperlinkType_AudioFile_Name, UserSoundNames[0]);
                InitSoundControlData();
            }
            else
            {
                combo.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Replays the remembered entry into Set. File, document and URL targets come from the
        /// saved caption, a slide jump re-resolves the page GUID from the saved page index, and a
        /// custom show restores its index. A program type writes only the type.
        /// </summary>
        private void SetupHyperlinkLastItem()
        {
            Set.SetUInt((int)ItemId.IDC_HyperlinkType, HyperlinkItemKind, (int)m_HyperlinkLastItemType);
            switch (m_HyperlinkLastItemType)
            {
                case HslDef.HyperlinkType.HyperlinkType_File:
                    Set.SetString((int)ItemId.IDC_HyperlinkType_File_Name, m_HyperlinkLastItemCaption);
                    break;
                case HslDef.HyperlinkType.HyperlinkType_Pres:
                    Set.SetString((int)ItemId.IDC_HyperlinkType_Pres_Name, m_HyperlinkLastItemCaption);
                    break;
                case HslDef.HyperlinkType.HyperlinkType_UrlOrEmail:
                    Set.SetString((int)ItemId.IDC_HyperlinkType_Email_Target, m_HyperlinkLastItemCaption);
                    break;
                case HslDef.HyperlinkType.HyperlinkType_SlideJump:
                    HslFrame frame = HslApp.Instance.Current as HslFrame;
                    if (frame != null)
                    {
                        string pageID = frame.GetSlidePageGUID(m_HyperlinkLastItemIndex);
                        Set.SetString((int)ItemId.IDC_HyperlinkType_SlideJump_PageID, pageID);
                    }
                    break;
                case HslDef.HyperlinkType.HyperlinkType_CustomShow:
                    Set.SetUInt((int)ItemId.IDC_HyperlinkType_CustomShow_Index, HyperlinkItemKind, m_HyperlinkLastItemIndex);
                    break;
                case HslDef.HyperlinkType.HyperlinkType_Program:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Remembers the tenth entry only when the combo holds exactly ten items. With any other
        /// count, it resets to NoAction, an empty caption and -1.
        /// </summary>
        private void SaveLastItem(HslDef.HyperlinkType type, int itemIndex)
        {
            Combo combo = (Combo)Find("IDC_HyperlinkList", true);
            if (combo == null)
            {
                return;
            }

            if (combo.ItemsSource.Count != HyperlinkComboMaxCount)
            {
                m_HyperlinkLastItemType = HslDef.HyperlinkType.HyperlinkType_NoAction;
                m_HyperlinkLastItemCaption = "";
                m_HyperlinkLastItemIndex = -1;
                return;
            }

            m_HyperlinkLastItemType = type;
            m_HyperlinkLastItemCaption = combo.ItemsSource.GetAt(HyperlinkComboUserDataIndex).Caption;
            m_HyperlinkLastItemIndex = itemIndex;
        }

        /// <summary>
        /// Applies only to a program type. On cancel, or when the target is missing or empty, the
        /// type becomes NoAction, the radio index becomes 0, and true is returned; otherwise Set is
        /// unchanged and false is returned.
        /// </summary>
        private bool CheckValidProgramHyperlinkType(bool isCancel)
        {
            HslDef.HyperlinkType type = (HslDef.HyperlinkType)Set.GetUInt((int)ItemId.IDC_HyperlinkType);
            if (type == HslDef.HyperlinkType.HyperlinkType_Program)
            {
                string program = null;
                if (Set.ItemExist((int)ItemId.IDC_HyperlinkType_Program_Target))
                {
                    program = Set.GetString((int)ItemId.IDC_HyperlinkType_Program_Target);
                }

                if (isCancel || string.IsNullOrEmpty(program))
                {
                    Set.SetUInt((int)ItemId.IDC_HyperlinkType, HyperlinkItemKind, (int)HslDef.HyperlinkType.HyperlinkType_NoAction);
                    Set.SetUInt((int)ItemId.IDC_None, HyperlinkItemKind, 0);
                    return true;
                }
            }
            return false;
        }
        #endregion
    }
}
