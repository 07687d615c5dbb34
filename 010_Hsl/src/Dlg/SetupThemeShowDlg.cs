/*
 * Lets the user configure a theme show: a preset from the media, season or other lists, or a
 * custom setup built from a skin, a transition effect with its attribute (direction, color or
 * number), timing, speed and sound. Every choice is kept in the inherited parameter set Set, keyed
 * by ItemId. OnInitDialog fills and selects the controls from Set before hooking the change
 * handlers. Each handler writes Set, and most also mark the setup as custom. StartPreview then
 * turns Set into an engine set with ToEngineSet and has ThemeShowHelper play it in a native child
 * window. On resize, the live preview gives way to a bitmap drawn through GetImage, and the strip
 * images it uses are cached with ref counts until Dispose releases them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Media.Imaging;

using Hnc.Base.Type;
using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Manager;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;

using Hnc.Office.Dlg;
using Hnc.Office.Util;

using Hsl.Controls.Widget;

namespace Hsl.Dlg
{
    /// <summary>
    /// Implements IHslDrawPreviewThemeShow, whose GetImage member is public here. DrawPreview
    /// registers this dialog with the bitmap preview control through DrawPreviewIntf.
    /// </summary>
    internal sealed class SetupThemeShowDlg : ParameterSetDlg, IHslDrawPreviewThemeShow
    {
        /// <summary>
        /// Keys of the items in Set; handlers cast them to int for Set calls. Many member names
        /// also appear as the control id strings passed to Find, but only the casts tie a member to
        /// a Set item.
        /// </summary>
        public enum ItemId
        {
            /// <summary>
            /// None takes -1 so that IDS_ThemeShowSelect gets 0 and the rest follow in declaration
            /// order.
            /// </summary>
            None = -1,
            IDS_ThemeShowSelect,
            IDC_SelectSkin,
            IDC_TransitionEffect,
            IDC_UseTransitionSetDocument,
            IDC_ByClick,
            IDC_TransitionAfterTime,
            IDC_TransitionAfterTimeSpin,
            IDC_TransitionTypeLabel,
            IDC_TransitionType,
            IDC_TransitionColor,
            IDC_TransitionColorPicker,
            IDC_TransitionNum,
            IDC_TransitionSpeed,
            IDC_TransitionSound,
            IDC_TransitionSoundLoop,
            /// <summary>
            /// No Find call in this class uses the ids from here down; they hold state only: the
            /// theme, skin, transition and attribute ids, the user sound path and the custom skin
            /// path.
            /// </summary>
            IDC_ThemeShowID,
            IDC_SkinID,
            IDC_TransitionID,
            IDC_AttributeID,
            IDC_SoundFilePath,
            IDC_CustomSkinPath
        }

        // The names the theme-show actor gives the items of this dialog's set, in the order of
        // the engine set that ToEngineSet builds.
        public const ItemId EType = ItemId.IDC_ThemeShowID;
        public const ItemId ESkin = ItemId.IDC_SkinID;
        public const ItemId ETransition = ItemId.IDC_TransitionID;
        public const ItemId AutoPlay = ItemId.IDC_UseTransitionSetDocument;
        public const ItemId Loop = ItemId.IDC_ByClick;
        public const ItemId Narration = ItemId.IDC_TransitionAfterTime;
        public const ItemId DelayTime = ItemId.IDC_TransitionAfterTimeSpin;
        public const ItemId EPlayMode = ItemId.IDC_AttributeID;
        public const ItemId DurationTime = ItemId.IDC_TransitionSpeed;
        public const ItemId ESoundIndex = ItemId.IDC_TransitionSound;
        public const ItemId WarMark = ItemId.IDC_TransitionSoundLoop;
        public const ItemId Tempsoundpath = ItemId.IDC_SoundFilePath;
        public const ItemId UserSoundPath = ItemId.IDC_CustomSkinPath;

        /// <summary>
        /// The only set this dialog declares.
        /// </summary>
        public enum SetId
        {
            Main,
        }

        /// <summary>
        /// Size of one cell in the warning strip image. GetWarningImage cuts cell 1, which spans x
        /// 13 to 26.
        /// </summary>
        private readonly int WaringItemWidth    = 13;
        private readonly int WaringItemHeight   = 13;

        /// <summary>
        /// Size of one cell in each theme-type strip. Row i of a list is cut from x = i * 63, so
        /// row 2 starts at x 126.
        /// </summary>
        private readonly int TypeItemWidth      = 63;
        private readonly int TypeItemHeight     = 52;

        /// <summary>
        /// Preview size in device-independent units. It is converted to pixels with DipToPixel both
        /// when the native window is built and when a preview starts.
        /// </summary>
        private readonly int previewWidth       = 200;
        private readonly int previewHeight      = 150;
   
        /// <summary>
        /// Image names passed to Engine.ImageManager.GetImage. Each is loaded at most once into its
        /// Cached property, unless the load fails.
        /// </summary>
        private readonly string WaringImageSourcePath = "dlg_transition_h24.png";
	    private readonly string TypeMediaImageSourcePath    = "dlg_themeshowimglistmedia.png";
        private readonly string TypeSeasonImageSourcePath   = "dlg_themeshowimglistseason.png";
        private readonly string TypeOtherImageSourcePath    = "dlg_themeshowimglistothers.png";
        private readonly string TypeCustomImageSourcePath   = "dlg_themeshowimglistcustom.png";

        /// <summary>
        /// GetTransitionControlType picks one of these values, and SetAttributeCtrl uses it to
        /// decide which attribute editor to show. None: an empty, disabled combo. Direction: a
        /// filled combo. Color: the color button. Edit: the number spin.
        /// </summary>
        private enum TransitionControlType
        {
            None,
            Direction,
            Color,
            Edit
        }

        /// <summary>
        /// Native preview window created by the helper in preview_BuildWindowCore and passed to
        /// every StartPreview. It stays IntPtr.Zero until the host widget builds its window.
        /// </summary>
        private IntPtr m_PreviewHandle = IntPtr.Zero;
        
        /// <summary>
        /// Created in the constructor, then stopped, disposed and set to null in Dispose. It holds
        /// the skin id, plays previews and sounds, and answers all theme, transition and attribute
        /// lookups.
        /// </summary>
        private HslAppModule.HslThemeShowHelper ThemeShowHelper
        {
            get;
            set;
        }

        #region Cached

        /// <summary>
        /// Backing fields for the lazily loaded images. Assign them only through the matching
        /// Cached properties, which dispose the old image and count references to the new one.
        /// </summary>
        private Image cachedWarningImage = null;
        private Image cachedTypeMediaImage = null;
        private Image cachedTypeSeasonImage = null;
        private Image cachedTypeOtherImage = null;
        private Image cachedTypeCustomImage = null;
        /// <summary>
        /// The setter acts only when the value changes. It disposes the old image and increments
        /// RefCount on a new non-null one. Dispose clears the cache by assigning null, which only
        /// releases the old image.
        /// </summary>
        private Image CachedWarningImage
        {
            get
            {
                return cachedWarningImage;
            }
            set
            {
                if (cachedWarningImage != value)
                {
                    if (cachedWarningImage != null)
                    {
                        cachedWarningImage.Dispose();
                    }
                    cachedWarningImage = value;
                    if (cachedWarningImage != null)
                    {
                        cachedWarningImage.RefCount++;
                    }
                }
            }
        }
        /// <summary>
        /// Same dispose-then-RefCount rule as CachedWarningImage, for the media list strip.
        /// </summary>
        private Image CachedTypeMediaImage
        {
            get
            {
                return cachedTypeMediaImage;
            }
            set
            {
                if (cachedTypeMediaImage != value)
                {
                    if (cachedTypeMediaImage != null)
                    {
                        cachedTypeMediaImage.Dispose();
                    }
                    cachedTypeMediaImage = value;
                    if (cachedTypeMediaImage != null)
                    {
                        cachedTypeMediaImage.RefCount++;
                    }
                }
            }
        }
        /// <summary>
        /// Same rule, for the season list strip.
        /// </summary>
        private Image CachedTypeSeasonImage
        {
            get
            {
                return cachedTypeSeasonImage;
            }
            set
            {
                if (cachedTypeSeasonImage != value)
                {
                    if (cachedTypeSeasonImage != null)
                    {
                        cachedTypeSeasonImage.Dispose();
                    }
                    cachedTypeSeasonImage = value;
                    if (cachedTypeSeasonImage != null)
                    {
                        cachedTypeSeasonImage.RefCount++;
                    }
                }
            }
        }
        /// <summary>
        /// Same rule, for the other-themes list strip.
        /// </summary>
        private Image CachedTypeOtherImage
        {
            get
            {
                return cachedTypeOtherImage;
            }
            set
            {
                if (cachedTypeOtherImage != value)
                {
                    if (cachedTypeOtherImage != null)
                    {
                        cachedTypeOtherImage.Dispose();
                    }
                    cachedTypeOtherImage = value;
                    if (cachedTypeOtherImage != null)
                    {
                        cachedTypeOtherImage.RefCount++;
                    }
                }
            }
        }
        /// <summary>
        /// Same rule, for the custom list strip.
        /// </summary>
        private Image CachedTypeCustomImage
        {
            get
            {
                return cachedTypeCustomImage;
            }
            set
            {
                if (cachedTypeCustomImage != value)
                {
                    if (cachedTypeCustomImage != null)
                    {
                        cachedTypeCustomImage.Dispose();
                    }
                    cachedTypeCustomImage = value;
                    if (cachedTypeCustomImage != null)
                    {
                        cachedTypeCustomImage.RefCount++;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// True only while Dispose runs. ThemeShowTypeList_Commanding returns at once while it is
        /// set, so list events fired during teardown neither write Set nor start a preview.
        /// </summary>
        private bool IsDisposing
        {
            get;
            set;
        }

        /// <summary>
        /// Found by InitCtrlMember and found again by UnSelectThemeShowList. A list stays null if
        /// the layout has no control with that id, which is why most uses check for null first.
        /// </summary>
        private List ThemeShowMediaList
        {
            get;
            set;
        }

        private List ThemeShowSeasonList
        {
            get;
            set;
        }

        private List ThemeShowOtherList
        {
            get;
            set;
        }

        private List ThemeShowCustomList
        {
            get;
            set;
        }

        /// <summary>
        /// Set by InitUserSound only when a current frame exists; an empty array if the frame has
        /// no sound list. InitSoundControlData matches the stored path against these names, and
        /// SelectOtherSound reads its first entry.
        /// </summary>
        private string[] UserSoundNames
        {
            get;
            set;
        }

        /// <summary>
        /// Template sound names, added to the sound combo right after the user sounds.
        /// </summary>
        private string[] SoundNames
        {
            get;
            set;
        }

        /// <summary>
        /// The base class loads the layout from the named XML. The lists are only looked up in
        /// OnInitDialog, so they start as null here.
        /// </summary>
        public SetupThemeShowDlg(Engine engine)
            : base(engine, "hshow_setup_theme_show_dlg.xml")
        {
            ThemeShowHelper = new HslAppModule.HslThemeShowHelper();
            IsDisposing = false;

            ThemeShowMediaList = null;
            ThemeShowSeasonList = null;
            ThemeShowOtherList = null;
            ThemeShowCustomList = null;
        }

        /// <summary>
        /// Sound is stopped before the helper is disposed. Each cached image is then released
        /// through its Cached setter, and the list references are dropped before the base dispose.
        /// IsDisposing brackets the whole sequence.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            IsDisposing = true;

            if (ThemeShowHelper != null)
            {
                ThemeShowHelper.StopSound();
                ThemeShowHelper.Dispose();
                ThemeShowHelper = null;
            }

            CachedWarningImage = null;
            CachedTypeMediaImage = null;
            CachedTypeSeasonImage = null;
            CachedTypeOtherImage = null;
            CachedTypeCustomImage = null;

            ThemeShowMediaList = null;
            ThemeShowSeasonList = null;
            ThemeShowOtherList = null;
            ThemeShowCustomList = null;
            base.Dispose(disposing);

            IsDisposing = false;
        }

        /// <summary>
        /// The helper gets the stored skin id before any control is built, or 0 when Set has no
        /// IDC_SkinID item.
        /// </summary>
        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            if (Set.ItemExist((int)ItemId.IDC_SkinID))
            {
                ThemeShowHelper.SetSkinID(Set.GetUInt((int)ItemId.IDC_SkinID));
            }
            else
            {
                ThemeShowHelper.SetSkinID(0);
            }

            // Order matters here. Lists must be found before SetCtrlData selects in them and
            // InitCommanding hooks them. Combos must be filled before SetCtrlData sets their
            // indices. The handlers are attached only after the initial selections are made.
            InitCtrlMember();
            InitCtrl();
            SetupBinder();
            SetCtrlData();
            InitCommanding();
            EnableCtrl();

            // Runs last so the attribute controls match the stored transition. For a direction
            // transition it may also rewrite IDC_AttributeID.
            int tansitionId = (int)Set.GetUInt((int)ItemId.IDC_TransitionID);
            SetAttributeCtrl(tansitionId);
        }

        /// <summary>
        /// Sound and the live preview stop first. The base OnOK, which closes the dialog, runs only
        /// if the IDC_Ok button is found and OnCheckDRMCommand returns true. Otherwise the dialog
        /// stays open with playback already stopped.
        /// </summary>
        protected override void OnOK()
        {
            ThemeShowHelper.StopSound();

            ThemeShowHelper.StopPreview();

            DialogButton ok = this.Find("IDC_Ok", true) as DialogButton;
            if (ok == null)
            { 
                return;
            }

            if (OnCheckDRMCommand(ok) == false)
            {
                return;
            }
            
            base.OnOK();
        }

        /// <summary>
        /// During a resize the native preview host is hidden, the bitmap preview is shown and
        /// redrawn, and live playback stops. StartPreview swaps them back the next time a setting
        /// changes.
        /// </summary>
        protected override void OnSizeChanged()
        {
            HwndHostWidget preview = this.Find("IDC_ThemeShowPreview", true) as HwndHostWidget;
            if (preview != null)
            {
                preview.Visibility = Visibility.Hidden;
            }

            HslPreviewThemeShow previewBitmap = this.Find("IDC_ThemeShowPreviewBitmap", true) as HslPreviewThemeShow;
            if (previewBitmap != null)
            {
                if (previewBitmap.Visibility != Visibility.Visible)
                {
                    previewBitmap.Visibility = Visibility.Visible;
                }

                DrawPreview();
            }

            ThemeShowHelper.StopPreview();
            base.OnSizeChanged();	
        }

        /// <summary>
        /// One handler serves all four type lists. GetThemeShowID turns the sending list's id and
        /// selected row into a theme id, which is 0 for the custom list.
        /// </summary>
        private void ThemeShowTypeList_Commanding(object sender, EventArgs e)
        {
            if (IsDisposing == true)
            {
                return;
            }

            List list = sender as List;
            if (list == null)
            {
                return;
            }

            // Clears the selection in the other three lists so that only one list shows a selected
            // row.
            UnSelectThemeShowList(list);

            bool visibleCustomImage = true;

            int themeShowId = GetThemeShowID(list.Id, list.SelectedIndex);
            // For a preset, the helper supplies the skin, transition, attribute and sound index.
            // These overwrite Set and are mirrored into the skin combo, the transition combo, the
            // attribute editor and the sound combo. The sound path is emptied so that the template
            // index applies. Example: season row 1 gives theme id 5.
            if (themeShowId != 0)
            {
                int skinId          = ThemeShowHelper.GetThemeSkinID(themeShowId);
                int transitionId    = ThemeShowHelper.GetThemeTransitionID(themeShowId);

                Set.SetUInt((int)ItemId.IDC_SkinID,         (byte)PrefTag.PrefTagType.UInt, skinId);
                Set.SetUInt((int)ItemId.IDC_TransitionID,   (byte)PrefTag.PrefTagType.UInt, transitionId);
                Set.SetUInt((int)ItemId.IDC_AttributeID,    (byte)PrefTag.PrefTagType.UInt, ThemeShowHelper.GetThemeAttributeID(themeShowId));
                Set.SetUInt((int)ItemId.IDC_TransitionSound,(byte)PrefTag.PrefTagType.UInt, ThemeShowHelper.GetThemeSoundIndex(themeShowId));
                Set.SetString((int)ItemId.IDC_SoundFilePath, "");

                SelectItemSkinCombo(skinId);
                SelectItemTransitionEffectCombo(transitionId);
                SetAttributeCtrl(transitionId);
                SetSoundCtrl(themeShowId);
                visibleCustomImage = false;
            }

            // The theme id is written even when it is 0. Choosing the custom list therefore leaves
            // the skin, transition and sound values in Set as they were.
            Set.SetUInt((int)ItemId.IDC_ThemeShowID, (byte)PrefTag.PrefTagType.UInt, themeShowId);
            // The type button shows the chosen row's strip cell and caption. The custom expander
            // is visible only when no preset was applied.
            ApplyTypeButtonImage(list.Id, list.SelectedIndex, list.SelectedItem.Caption);
            VisibleCustomThemeImage(visibleCustomImage);

            StartPreview();
        }

        /// <summary>
        /// This handler writes nothing to Set. It only decides again which transition, timing and
        /// sound controls are enabled, and stops any sound.
        /// </summary>
        private void UseTransitionCheck_Commanding(object sender, EventArgs e)
        {
            Check check = sender as Check;
            if (check == null)
            {
                return;
            }

            EnableCtrlUseTransition();

            ThemeShowHelper.StopSound();
        }

        /// <summary>
        /// The combo index itself is stored as the skin id, so combo order must match the ids that
        /// the helper, GetImage and ToEngineSet expect.
        /// </summary>
        private void SkinCombo_Commanding(object sender, EventArgs e)
        {
            Combo combo = sender as Combo;
            if (combo == null)
            {
                return;
            }

            Set.SetUInt((int)ItemId.IDC_SkinID, (byte)PrefTag.PrefTagType.UInt, combo.SelectedIndex);

            // 사용자 지정인 경우
            if (combo.SelectedIndex == combo.ItemsCount - 1)
            {
                OnCustomSkin();
            }
           
            // Any skin change turns the setup into a custom one: theme id 0, the custom list's
            // first row selected, its image on the type button, and the custom expander shown.
            Set.SetUInt((int)ItemId.IDC_ThemeShowID, (byte)PrefTag.PrefTagType.UInt, 0);
            UnSelectThemeShowList(ThemeShowCustomList);
            ThemeShowCustomList.SelectedIndex = 0;
            ApplyTypeButtonImage(ThemeShowCustomList.Id, ThemeShowCustomList.SelectedIndex, ThemeShowCustomList.SelectedItem.Caption);
            VisibleCustomThemeImage(true);

            StartPreview();
        }

        /// <summary>
        /// Stores the row's Tag rather than its index, because transition ids are not combo indices
        /// (see InitTransitionEffectCombo). The attribute is reset to 0. For direction transitions,
        /// SetAttributeCtrl then replaces that 0 with the transition's first attribute.
        /// </summary>
        private void TransitionEffectCombo_Commanding(object sender, EventArgs e)
        {
            Combo combo = sender as Combo;
            if (combo == null)
            {
                return;
            }

            Data data = combo.GetItemAt(combo.SelectedIndex);
            if (data == null)
            {
                return;
            }

            Set.SetUInt((int)ItemId.IDC_TransitionID, (byte)PrefTag.PrefTagType.UInt, (int)data.Tag);
            Set.SetUInt((int)ItemId.IDC_AttributeID, (byte)PrefTag.PrefTagType.UInt, 0);

            // Like the other attribute handlers, this marks the setup as custom before the preview
            // restarts.
            Set.SetUInt((int)ItemId.IDC_ThemeShowID, (byte)PrefTag.PrefTagType.UInt, 0);

            if (ThemeShowCustomList != null)
            {
                UnSelectThemeShowList(ThemeShowCustomList);
                ThemeShowCustomList.SelectedIndex = 0;
                ApplyTypeButtonImage(ThemeShowCustomList.Id, ThemeShowCustomList.SelectedIndex, ThemeShowCustomList.SelectedItem.Caption);
            }
            VisibleCustomThemeImage(true);

            SetAttributeCtrl((int)data.Tag);
            StartPreview();
        }

        /// <summary>
        /// Toggles only the delay spin, which is reset to 0 when it becomes disabled, and stops any
        /// sound.
        /// </summary>
        private void TransitionAfterTimeCheck_Commanding(object sender, EventArgs e)
        {
            Check check = sender as Check;
            if (check == null)
            {
                return;
            }

            EnableTransitionAfterTimeSpin(check);

            ThemeShowHelper.StopSound();
        }

        /// <summary>
        /// The row is turned into an attribute id through the helper for the stored transition.
        /// SetAttributeCtrl added the rows in GetAttributeID(transition, index) order, so row n
        /// stands for index n.
        /// </summary>
        private void TransitionTypeCombo_Commanding(object sender, EventArgs e)
        {
            Combo combo = sender as Combo;
            if (combo == null)
            {
                return;
            }

            int transitionId = (int)Set.GetUInt((int)ItemId.IDC_TransitionID);
            Set.SetUInt((int)ItemId.IDC_AttributeID,    (byte)PrefTag.PrefTagType.UInt, ThemeShowHelper.GetAttributeID(transitionId, combo.SelectedIndex));
            Set.SetUInt((int)ItemId.IDC_ThemeShowID,    (byte)PrefTag.PrefTagType.UInt, 0);

            if (ThemeShowCustomList != null)
            {
                UnSelectThemeShowList(ThemeShowCustomList);
                ThemeShowCustomList.SelectedIndex = 0;
                ApplyTypeButtonImage(ThemeShowCustomList.Id, ThemeShowCustomList.SelectedIndex, ThemeShowCustomList.SelectedItem.Caption);
            }
            VisibleCustomThemeImage(true);

            StartPreview();
        }

        /// <summary>
        /// Number-type transitions store the spin value directly as the attribute id. Unlike the
        /// other attribute handlers, this one leaves the theme id and the list selection untouched.
        /// </summary>
        private void TransitionNumCombo_Commanding(object sender, EventArgs e)
        {
            Spin spin = sender as Spin;
            if (spin == null)
            {
                return;
            }

            Set.SetUInt((int)ItemId.IDC_AttributeID, (byte)PrefTag.PrefTagType.UInt, (int)spin.Cur);

            StartPreview();
        }

        /// <summary>
        /// Copies the picked color onto the color button and packs it into the attribute id.
        /// </summary>
        private void ColorPicker_CurrentColorChanged(object sender, EventArgs e)
        {
            ColorPicker colorPicker = sender as ColorPicker;
            if (colorPicker == null)
            {
                return;
            }

            ColorInfo colorInfo     = colorPicker.CurrentColor;
            ColorButton colorButton = this.Find("IDC_TransitionColor", true) as ColorButton;
            if (colorButton != null)
            {
                colorButton.ColorInfo = colorInfo;
            }

            // The bytes R, G, B, 0 are read in the machine's byte order. On a little-endian
            // machine, R 0x11, G 0x22, B 0x33 give 0x00332211. SetAttributeCtrl uses the same
            // packing.
            uint result = BitConverter.ToUInt32(new byte[] { colorInfo.Argb.R, colorInfo.Argb.G, colorInfo.Argb.B, 0 }, 0);
            Set.SetInt((int)ItemId.IDC_AttributeID, (byte)PrefTag.PrefTagType.UInt, (int)result);

            StartPreview();
        }

        /// <summary>
        /// Maps a sound row to Set using the layout from InitSoundCombo: 0 none, 1 stop, then the
        /// user sounds, then the template sounds, and "other" last.
        /// </summary>
        private void SoundCombo_Commanding(object sender, EventArgs e)
        {
            Combo combo = sender as Combo;
            if (combo == null)
            {
                return;
            }

            var frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }
            var soundList = frame.GetSoundList();
            if (soundList == null)
            {
                return;
            }

            int selIndex = combo.SelectedIndex;
            // Rows 0 and 1 are stored as sound index 0 and 1 with no path.
            if (selIndex == 0)
            {
                Set.SetUInt((int)ItemId.IDC_TransitionSound, (byte)PrefTag.PrefTagType.UChar, 0);
                Set.SetString((int)ItemId.IDC_SoundFilePath, "");
            }
            else if (selIndex == 1)
            {
                Set.SetUInt((int)ItemId.IDC_TransitionSound, (byte)PrefTag.PrefTagType.UChar, 1);
                Set.SetString((int)ItemId.IDC_SoundFilePath, "");
            }
            else if (selIndex > 1)
            {
                // soundListCount is the total row count: three fixed rows plus the template and
                // user sounds. With 2 user and 5 template sounds it is 10. Rows 2–3 are user
                // sounds, rows 4–8 template sounds with sound ids 2–6, and row 9 is "other".
                int soundListCount = 3;
                soundListCount += soundList.GetSoundListCount();
                
                int soundListUserSoundCount = 0;
                soundListUserSoundCount = soundList.GetUserSoundCount();
                soundListCount += soundListUserSoundCount;
                
                // user

                if (selIndex < soundListUserSoundCount + 2)
                {
                    Set.SetUInt((int)ItemId.IDC_TransitionSound, (byte)PrefTag.PrefTagType.UChar, 0);
                    // A user sound is stored as index 0 plus the selected item's ToString value.
                    // InitSoundControlData compares that value with UserSoundNames, and
                    // ToEngineSet resolves it to a path.
                    Set.SetString((int)ItemId.IDC_SoundFilePath, combo.ItemsSource.GetAt(combo.SelectedIndex).ToString());
                }
                // media
                else if (selIndex < soundListCount - 1)
                {
                    // Template sound id = row minus the user sound count. With 2 user sounds, row
                    // 5 gives id 3, the inverse of InitSoundControlData.
                    Set.SetUInt((int)ItemId.IDC_TransitionSound, (byte)PrefTag.PrefTagType.UChar, selIndex - soundListUserSoundCount);
                    Set.SetString((int)ItemId.IDC_SoundFilePath, "");
                }
                // other
                else if (selIndex == soundListCount - 1)
                {
                   SelectOtherSound();
                }
            }

          
            // Any sound choice, including the "other" row, marks the setup as custom and restarts
            // the preview.
            Set.SetUInt((int)ItemId.IDC_ThemeShowID, (byte)PrefTag.PrefTagType.UInt, 0);
            if (ThemeShowCustomList != null)
            {
                UnSelectThemeShowList(ThemeShowCustomList);
                ThemeShowCustomList.SelectedIndex = 0;
                ApplyTypeButtonImage(ThemeShowCustomList.Id, ThemeShowCustomList.SelectedIndex, ThemeShowCustomList.SelectedItem.Caption);
            }
            VisibleCustomThemeImage(true);

            StartPreview();
        }

        /// <summary>
        /// Runs when the host widget needs its native child. The helper creates the preview window
        /// under the given parent at the pixel size, and the handle is kept for later StartPreview
        /// calls.
        /// </summary>
        private void preview_BuildWindowCore(object sender, BuildWindowCoreEventArgs e)
        {
            int width = unchecked((int)CoordinateUtil.DipToPixel(previewWidth, true));
            int height = unchecked((int)CoordinateUtil.DipToPixel(previewHeight, false));

            m_PreviewHandle = ThemeShowHelper.GetPreviewHandle(e.HwndParent.Handle, width, height);

            e.NativeHandle = m_PreviewHandle;
        }

        /// <summary>
        /// Renders the current preview into a GDI+ bitmap of the requested size, casting width and
        /// height to int. The helper's DrawPreview paints on the bitmap's HDC. The result goes out
        /// as a frozen WPF BitmapSource wrapped in an Image.
        /// </summary>
        public Hnc.Controls.Image GetImage(double width, double height)
        {
            var bmp = new System.Drawing.Bitmap((int)width, (int)height);
            var graphics = System.Drawing.Graphics.FromImage(bmp);

            string resourcePath = "";
            // Only for skin id 14 is the stored custom skin path passed to the helper; every other
            // skin gets an empty path. ToEngineSet uses the same test.
            if (Set.GetUInt((int)ItemId.IDC_SkinID) == 14)
            {
                resourcePath = Set.GetString((int)ItemId.IDC_CustomSkinPath);
            }
            ThemeShowHelper.DrawPreview(graphics.GetHdc(), (int)width, (int)height, resourcePath);
            // The HDC is released before the bitmap is read, so the GDI drawing is in place when
            // GetHbitmap runs.
            graphics.ReleaseHdc();
            graphics.Flush();

            // GetHbitmap creates a GDI object that the garbage collector does not free, hence the
            // explicit DeleteObject once the BitmapSource is built.
            IntPtr hBitmap = bmp.GetHbitmap();
            var bmpSource = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(hBitmap, IntPtr.Zero, System.Windows.Int32Rect.Empty, System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());

            Hnc.Controls.Native.NativeMethods.DeleteObject(hBitmap);

            // Freezing makes the source immutable and lets it be used from other threads.
            bmpSource.Freeze();

            var resultImage = new Image(Engine, bmpSource);


            
            bmp.Dispose();
            bmp = null;

            graphics.Dispose();
            graphics = null;

            return resultImage;
        }

        /// <summary>
        /// Looks up the four type lists by control id; a list the layout lacks stays null.
        /// </summary>
        private void InitCtrlMember()
        {
            ThemeShowMediaList = this.Find("IDC_ThemeShowMedia", true) as List;
            ThemeShowSeasonList = this.Find("IDC_ThemeShowSeason", true) as List;
            ThemeShowOtherList = this.Find("IDC_ThemeShowOthers", true) as List;
            ThemeShowCustomList = this.Find("IDC_ThemeShowCustom", true) as List;
        }

        /// <summary>
        /// Fills the skin, transition and sound combos, then hooks the preview host's window
        /// creation.
        /// </summary>
        private void InitCtrl()
        {
            InitSelectSkinCombo();
            InitTransitionEffectCombo();

            InitSoundCombo();

            InitPreviewCtrl();
        }

        /// <summary>
        /// The native preview window is created only when the host raises BuildWindowCore, so
        /// m_PreviewHandle stays zero until then.
        /// </summary>
        private void InitPreviewCtrl()
        {
            HwndHostWidget preview = this.Find("IDC_ThemeShowPreview", true) as HwndHostWidget;
            if (preview != null)
            {
                preview.BuildWindowCore += preview_BuildWindowCore;
            }
        }

        /// <summary>
        /// Builds the row order that SoundCombo_Commanding and InitSoundControlData index into:
        /// none, stop, user sounds, template sounds, other. SelectOtherSound clears the combo and
        /// calls this again.
        /// </summary>
        private void InitSoundCombo()
        {
            Combo soundCombo = this.Find("IDC_TransitionSound", true) as Combo;
            if (soundCombo == null)
            {
                return;
            }

            soundCombo.AddItem(new Data(Engine.StringManager.GetString("IDS_SoundNone" ), null, null));
            soundCombo.AddItem(new Data(Engine.StringManager.GetString("IDS_SoundStop" ), null, null));

            // User sounds must come before template sounds; all the row arithmetic elsewhere
            // depends on this order.
            InitUserSound();
            InitTemplateSound();

            soundCombo.AddItem(new Data(Engine.StringManager.GetString("IDS_SoundOther"), null, null));
        }

        /// <summary>
        /// With no current frame, nothing is added and UserSoundNames keeps its earlier value. With
        /// no sound list, it becomes an empty array and no rows are added.
        /// </summary>
        private void InitUserSound()
        {
            Combo soundCombo = this.Find("IDC_TransitionSound", true) as Combo;
            if (soundCombo == null)
            {
                return;
            }

            var frame = HslApp.Instance.Current;
            if (frame != null)
            {
                var soundList = frame.GetSoundList();
                if (soundList != null)
                {
                    UserSoundNames = soundList.GetUserSoundNames();
                }
                else
                {
                    UserSoundNames = new string[0];
                }

                foreach (string name in UserSoundNames)
                {
                    soundCombo.AddItem(new Data(name, null, null));
                }
            }
        }

        /// <summary>
        /// Same pattern as InitUserSound, for template sounds stored in SoundNames.
        /// </summary>
        private void InitTemplateSound()
        {
            Combo soundCombo = this.Find("IDC_TransitionSound", true) as Combo;
            if (soundCombo == null)
            {
                return;
            }

            var frame = HslApp.Instance.Current;
            if (frame != null)
            {
                var soundList = frame.GetSoundList();
                if (soundList != null)
                {
                    SoundNames = soundList.GetSoundNames();
                }
                else
                {
                    SoundNames = new string[0];
                }

                foreach (string name in SoundNames)
                {
                    soundCombo.AddItem(new Data(name, null, null));
                }
            }
        }

        /// <summary>
        /// Inverse of SoundCombo_Commanding: picks the combo row from the stored sound index and
        /// path. It starts at row 0, so every case that finds no match ends on "none".
        /// </summary>
        private void InitSoundControlData()
        {
            Combo soundCombo = this.Find("IDC_TransitionSound", true) as Combo;
            if (soundCombo == null)
            {
                return;
            }

            var frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }

            soundCombo.SelectedIndex = 0;

            int soundId = (int)Set.GetUInt((int)ItemId.IDC_TransitionSound);

            // userFile
            if (soundId == 0)
            {
                string selectedSoundPath = Set.GetString((int)ItemId.IDC_SoundFilePath);
                if (string.IsNullOrEmpty(selectedSoundPath) == false)
                {
                    bool isFindUserSoundPath = false;

                    int selIndex = 0;
                    foreach (string userSoundName in UserSoundNames)
                    {
                        // string.Compare here is case-sensitive and culture-sensitive. A name
                        // matched at position p selects row p + 2, after the none and stop rows.
                        if (string.Compare(selectedSoundPath, userSoundName) == 0)
                        {
                            isFindUserSoundPath = true;
                            break;
                        }
                        selIndex++;
                    }
                    if (isFindUserSoundPath == true)
                    {
                        // "음향 없음", "음향 중지" + userfile
                        soundCombo.SelectedIndex = selIndex + 2;
                    }
                    else
                    {
                        soundCombo.SelectedIndex = 0;
                    }

                    return;
                }
            }
            // stop all
            else if (soundId == 1)
            {
                soundCombo.SelectedIndex = 1;
                return;
            }
            // template file
            else
            {
                // Template ids start at 2, so id s sits at row s plus the user sound count. For
                // example, id 3 with two user sounds selects row 5. Without a sound list the count
                // is taken as 0.
                int userSoundCount = 0;
                var soundList = frame.GetSoundList();
                if (soundList != null)
                {
                    userSoundCount = soundList.GetUserSoundCount();
                }
                soundCombo.SelectedIndex = soundId + userSoundCount;
            }
        }

        /// <summary>
        /// Attaches every change handler. The four type lists share one handler that tells them
        /// apart by list.Id, and the color picker uses CurrentColorChanged rather than Commanding.
        /// </summary>
        private void InitCommanding()
        {
            if (ThemeShowMediaList != null)
            {
                ThemeShowMediaList.Commanding   += ThemeShowTypeList_Commanding;
            }

            if (ThemeShowSeasonList != null)
            {
                ThemeShowSeasonList.Commanding  += ThemeShowTypeList_Commanding;
            }

            if (ThemeShowOtherList != null)
            {
                ThemeShowOtherList.Commanding   += ThemeShowTypeList_Commanding;
            }

            if (ThemeShowCustomList != null)
            {
                ThemeShowCustomList.Commanding  += ThemeShowTypeList_Commanding;
            }

            Combo selectSkinCombo = this.Find("IDC_SelectSkin", true) as Combo;
            if (selectSkinCombo != null)
            {
                selectSkinCombo.Commanding += SkinCombo_Commanding;
            }

            Combo transitionEffectCombo = this.Find("IDC_TransitionEffect", true) as Combo;
            if (transitionEffectCombo != null)
            {
                transitionEffectCombo.Commanding += TransitionEffectCombo_Commanding;
            }

            Check useTransitionCheck = this.Find("IDC_UseTransitionSetDocument", true) as Check;
            if (useTransitionCheck != null) 
            {
                useTransitionCheck.Commanding += UseTransitionCheck_Commanding;
            }

            Check transitionAfterTimeCheck = this.Find("IDC_TransitionAfterTime", true) as Check;
            if (transitionAfterTimeCheck != null) 
            {
                transitionAfterTimeCheck.Commanding += TransitionAfterTimeCheck_Commanding;
            }

            Combo transitionTypeCombo = this.Find("IDC_TransitionType", true) as Combo;
            if (transitionTypeCombo != null)
            {
                transitionTypeCombo.Commanding += TransitionTypeCombo_Commanding;
            }

            Spin transitionNumCombo = this.Find("IDC_TransitionNum", true) as Spin;
            if (transitionNumCombo != null)
            {
                transitionNumCombo.Commanding += TransitionNumCombo_Commanding;
            }

            ColorPicker colorPicker = this.Find("IDC_TransitionColorPicker", true) as ColorPicker;
            if (colorPicker != null)
            {
                colorPicker.CurrentColorChanged += ColorPicker_CurrentColorChanged;
            }

            Combo soundCombo = this.Find("IDC_TransitionSound", true) as Combo;
            if (soundCombo != null)
            {
                soundCombo.Commanding += SoundCombo_Commanding;
            }
        }

        /// <summary>
        /// These checks and spins get no handler in this class. ToEngineSet reads their values from
        /// the same Set items, so they depend on this binding to stay current.
        /// </summary>
        private void SetupBinder()
        {
            ICheckable useTransitionCheck = this.Find("IDC_UseTransitionSetDocument", true) as ICheckable;
            if (useTransitionCheck != null)
            {
                Binder.BindCheck(useTransitionCheck, Set, (int)ItemId.IDC_UseTransitionSetDocument, false);
            }

            ICheckable byClickCheck = this.Find("IDC_ByClick", true) as ICheckable;
            if (byClickCheck != null)
            {
                Binder.BindCheck(byClickCheck, Set, (int)ItemId.IDC_ByClick, false);
            }

            ICheckable transitionAfterTimeCheck = this.Find("IDC_TransitionAfterTime", true) as ICheckable;
            if (transitionAfterTimeCheck != null)
            {
                Binder.BindCheck(transitionAfterTimeCheck, Set, (int)ItemId.IDC_TransitionAfterTime, false);
            }

            ICheckable transitionSoundLoopCheck = this.Find("IDC_TransitionSoundLoop", true) as ICheckable;
            if (transitionSoundLoopCheck != null)
            {
                Binder.BindCheck(transitionSoundLoopCheck, Set, (int)ItemId.IDC_TransitionSoundLoop, false);
            }

            INumberEditable transitionAfterTimeSpin = this.Find("IDC_TransitionAfterTimeSpin", true) as INumberEditable;
            if (transitionAfterTimeSpin != null)
            {
                Binder.BindNumberEdit(transitionAfterTimeSpin, Set, (int)ItemId.IDC_TransitionAfterTimeSpin, 10);
            }

            INumberEditable transitionSpeedSpin = this.Find("IDC_TransitionSpeed", true) as INumberEditable;
            if (transitionSpeedSpin != null)
            {
                Binder.BindNumberEdit(transitionSpeedSpin, Set, (int)ItemId.IDC_TransitionSpeed, 10);
            }
        }

        /// <summary>
        /// EnableTransitionAfterTimeSpin gets null so that it looks up the IDC_TransitionAfterTime
        /// check itself.
        /// </summary>
        private void EnableCtrl()
        {
            EnableCtrlUseTransition();
            EnableTransitionAfterTimeSpin(null);
        }

        /// <summary>
        /// Selects the type list row, the skin and the transition from Set, then the sound row. The
        /// combos must already be filled by InitCtrl.
        /// </summary>
        private void SetCtrlData()
        {
            SelectTypeList((int)Set.GetUInt((int)ItemId.IDC_ThemeShowID));
            SelectItemSkinCombo((int)Set.GetUInt((int)ItemId.IDC_SkinID));
            SelectItemTransitionEffectCombo((int)Set.GetUInt((int)ItemId.IDC_TransitionID));

            InitSoundControlData();
        }

        /// <summary>
        /// Skin names are added in array order, so a combo index equals a skin id.
        /// SkinCombo_Commanding and SelectItemSkinCombo rely on this, and SkinCombo_Commanding
        /// treats the last row as the custom skin.
        /// </summary>
        private void InitSelectSkinCombo()
        {
            Combo selectSkinCombo = this.Find("IDC_SelectSkin", true) as Combo;
            if (selectSkinCombo == null)
            {
                return;
            }

            string[] skinNames = Hsl.Util.HslTransitionUtil.GetThemeSkinNames();
            foreach (string skinName in skinNames)
            {
                selectSkinCombo.AddItem(new Data(skinName, null, null));
            }
        }

        /// <summary>
        /// The first row is "none" with Tag 0. Base transitions follow with ids 1 to extCount −
        /// addCount − 1. Additional transitions are appended under their own ids, and JS types are
        /// skipped. Example: extCount 40 and addCount 5 give base ids 1–34 and then up to five
        /// additional ids, so rows must be found by Tag.
        /// </summary>
        private void InitTransitionEffectCombo()
        {
            Combo transitionEffectCombo = this.Find("IDC_TransitionEffect", true) as Combo;
            if (transitionEffectCombo == null)
            {
                return;
            }

            int extTransitionCount = ThemeShowHelper.GetExtTransitionTypeCount();
            int addExtTransitionCount = ThemeShowHelper.GetAdditionalExtTransitionTypeCount();

            Data data = new Data(Engine.StringManager.GetString("IDS_TransitionNone"), null, null);
            data.Tag = 0;
            // The none row gets a blank 13×13 image so that its text lines up with the rows that
            // show a warning icon.
            data.Image = GetWarningImage(false);
            transitionEffectCombo.AddItem(data);

            for (int index = 1; index < extTransitionCount - addExtTransitionCount; index++)
            {
                Data data2 = new Data(Util.HslTransitionUtil.GetExtTransitionTypeName(index), null, null);
                data2.Tag = index;
                data2.Image = GetWarningImage(ThemeShowHelper.IsWarning(index));
                transitionEffectCombo.AddItem(data2);
            }

            for (int index = 0; index < addExtTransitionCount; index++)
            {
                int ID = ThemeShowHelper.GetAdditionalExtTransitionTypeID(index);
                if (ThemeShowHelper.IsJsType(ID) == false)
                {
                    Data data2 = new Data(Util.HslTransitionUtil.GetExtTransitionTypeName(ID), null, null);
                    data2.Tag = ID;
                    data2.Image = GetWarningImage(ThemeShowHelper.IsWarning(ID));
                    transitionEffectCombo.AddItem(data2);
                }
            }
        }

        /// <summary>
        /// Warning rows get cell 1 of the warning strip; all other rows get a blank image of the
        /// same size. The strip is loaded once into CachedWarningImage. If it cannot be loaded,
        /// null is returned and the row has no image.
        /// </summary>
        private Image GetWarningImage(bool isWarning)
        {
            if (isWarning == true)
            {
                if (CachedWarningImage == null)
                {
                    CachedWarningImage = Engine.ImageManager.GetImage(WaringImageSourcePath, ImageCategory.Normal);
                }

                if ((CachedWarningImage == null) || (CachedWarningImage.Source == null))
                {
                    return null;
                }

                int index = 1;

                // Each call copies the cell's pixels into a new BitmapSource and Image, so rows do
                // not share one image object.
                var pixels = PixelsUtil.BitmapSourceToPixels(CachedWarningImage.Source, new System.Windows.Int32Rect(index * WaringItemWidth, 0, WaringItemWidth, WaringItemHeight));
                var resultBitmapSource = PixelsUtil.PixelsToBitmapSource(pixels);
                return new Image(Engine, resultBitmapSource);
            }
            else
            {
                return Image.CreateNullImage(Engine, WaringItemWidth, WaringItemHeight);
            }
        }

        /// <summary>
        /// Cuts row itemIndex out of the strip that belongs to the list id. An unknown id or a
        /// failed load yields a blank 63×52 image instead.
        /// </summary>
        private Image GetTypeImage(string id, int itemIndex)
        {
            var source = GetTypeImageSource(id);

            if (source == null)
            {
                return Image.CreateNullImage(Engine, TypeItemWidth, TypeItemHeight);
            }

            var pixels = PixelsUtil.BitmapSourceToPixels(source, new System.Windows.Int32Rect(itemIndex * TypeItemWidth, 0, TypeItemWidth, TypeItemHeight));
            var resultBitmapSource = PixelsUtil.PixelsToBitmapSource(pixels);
            return new Image(Engine, resultBitmapSource);
        }
        /// <summary>
        /// Each of the four known list ids loads its own strip once through its Cached property;
        /// any other id returns null.
        /// </summary>
        private BitmapSource GetTypeImageSource(string id)
        {
            switch (id)
            {
                case "IDC_ThemeShowMedia":
                    {
                        if (CachedTypeMediaImage == null)
                        {
                            CachedTypeMediaImage = Engine.ImageManager.GetImage(TypeMediaImageSourcePath, ImageCategory.Normal);
                            if (CachedTypeMediaImage == null)
                            {
                                return null;
                            }
                        }
                        return CachedTypeMediaImage.Source;
                    }

                case "IDC_ThemeShowSeason":
                    {
                        if (CachedTypeSeasonImage == null)
                        {
                            CachedTypeSeasonImage = Engine.ImageManager.GetImage(TypeSeasonImageSourcePath, ImageCategory.Normal);
                            if (CachedTypeSeasonImage == null)
                            {
                                return null;
                            }
                        }
                        return CachedTypeSeasonImage.Source;
                    }

                case "IDC_ThemeShowOthers":
                    {
                        if (CachedTypeOtherImage == null)
                        {
                            CachedTypeOtherImage = Engine.ImageManager.GetImage(TypeOtherImageSourcePath, ImageCategory.Normal);
                            if (CachedTypeOtherImage == null)
                            {
                                return null;
                            }
                        }
                        return CachedTypeOtherImage.Source;
                    }

                case "IDC_ThemeShowCustom":
                    {
                        if (CachedTypeCustomImage == null)
                        {
                            CachedTypeCustomImage = Engine.ImageManager.GetImage(TypeCustomImageSourcePath, ImageCategory.Normal);
                            if (CachedTypeCustomImage == null)
                            {
                                return null;
                            }
                        }
                        return CachedTypeCustomImage.Source;
                    }
            }

            return null;
        }

        /// <summary>
        /// Offsets the row by list: media +1, season +4, others +8, while custom is always 0.
        /// Example: row 2 of the others list gives 10. An unknown list id returns the row
        /// unchanged.
        /// </summary>
        private int GetThemeShowID(string id, int index)
        {
            int themeShowID = index;
            switch(id)
            {
                case "IDC_ThemeShowMedia":
                {
                    themeShowID = themeShowID + 1;
                    break;
                }

                case "IDC_ThemeShowSeason":
                {
                    themeShowID = themeShowID + 4;
                    break;
                }

                case "IDC_ThemeShowOthers":
                {
                    themeShowID = themeShowID + 8;
                    break;
                }

                case "IDC_ThemeShowCustom":
                {
                    themeShowID = 0;
                    break;
                }
            }

            return themeShowID;
        }

        /// <summary>
        /// Inverse of GetThemeShowID. 0 selects custom row 0 and shows the custom expander; 1–3
        /// select media, 4–7 season and 8–13 others. Example: 6 selects season row 2. An id outside
        /// 0–13, or a missing list, changes nothing.
        /// </summary>
        private void SelectTypeList(int themeShowID)
        {
            List selectedList = null;

            bool visibleCustomImage = false;
            int index = -1;
            if (themeShowID == 0)
            {
                selectedList = ThemeShowCustomList;
                index = 0;
                visibleCustomImage = true;
            }
            else if (themeShowID > 0 && themeShowID <= 3)
            {
                selectedList = ThemeShowMediaList;
                index = themeShowID - 1;
            }
            else if (themeShowID > 3 && themeShowID <= 7)
            {
                selectedList = ThemeShowSeasonList;
                index = themeShowID - 4;
            }
            else if (themeShowID > 7 && themeShowID <= 13)
            {
                selectedList = ThemeShowOtherList;
                index = themeShowID - 8;
            }
            else
            {
                return;
            }

            if (selectedList == null)
            {
                return;
            }

            // Selection is set directly without clearing the other lists; this runs only from
            // SetCtrlData during initialization.
            selectedList.SelectedIndex = index;
            ApplyTypeButtonImage(selectedList.Id, index, selectedList.SelectedItem.Caption);
            VisibleCustomThemeImage(visibleCustomImage);
        }

        /// <summary>
        /// The skin id is used directly as the combo index, matching the fill order of
        /// InitSelectSkinCombo.
        /// </summary>
        private void SelectItemSkinCombo(int skinID)
        {
            Combo skinCombo = this.Find("IDC_SelectSkin", true) as Combo;
            if (skinCombo == null)
            {
                return;
            }

            skinCombo.SelectedIndex = skinID;
        }

        /// <summary>
        /// Searches rows by Tag, since transition ids are not combo indices. An id with no matching
        /// row leaves the current selection in place.
        /// </summary>
        private void SelectItemTransitionEffectCombo(int transitionID)
        {
            Combo transitionEffectCombo = this.Find("IDC_TransitionEffect", true) as Combo;
            if (transitionEffectCombo == null)
            {
                return;
            }

            for(int index = 0; index < transitionEffectCombo.ItemsCount; ++index)
            {
                Data data = transitionEffectCombo.GetItemAt(index);
                if (data != null)
                {
                    if ((int)data.Tag == transitionID)
                    {
                        transitionEffectCombo.SelectedIndex = index;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Shows the chosen theme on the type button as its strip cell, with the row caption as
        /// tooltip.
        /// </summary>
        private void ApplyTypeButtonImage(string id, int index, string caption)
        {
            Button typeButton = this.Find("IDC_ThemeShowSelect", true) as Button;
            if (typeButton != null)
            {
                typeButton.Image    = GetTypeImage(id, index);
                typeButton.ToolTip  = caption;
            }
        }

        /// <summary>
        /// Collapsed, unlike Hidden, also frees the expander's layout space.
        /// </summary>
        private void VisibleCustomThemeImage(bool isVisible)
        {
            Expander customExpander = this.Find("IDC_ThemeShowCustomExpander", true) as Expander;
            if (customExpander != null)
            {
                if (isVisible)
                {
                    customExpander.Visibility = Visibility.Visible;
                }
                else
                {
                   customExpander.Visibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Shows exactly one attribute editor for the transition's kind and keeps IDC_AttributeID
        /// in step with it. The shared label caption switches between the type, color and number
        /// strings.
        /// </summary>
        private void SetAttributeCtrl(int transitionID)
        {
            Combo attributeCombo = this.Find("IDC_TransitionType", true) as Combo;
            ColorButton colorButton = this.Find("IDC_TransitionColor", true) as ColorButton;
            Spin numSpin = this.Find("IDC_TransitionNum", true) as Spin;
            Label typeLabel = this.Find("IDC_TransitionTypeLabel", true) as Label;

            TransitionControlType transitionType = GetTransitionControlType(transitionID);
            switch (transitionType)
            {
                // For transitions with no attribute, the combo stays visible but empty and
                // disabled, while the color button and spin are collapsed.
                case TransitionControlType.None:
                    {
                        if (attributeCombo != null)
                        {
                            attributeCombo.Visibility = Visibility.Visible;
                            attributeCombo.RemoveAll();
                            attributeCombo.IsEnabled = false;
                        }

                        if (colorButton != null)
                        {
                            colorButton.Visibility = Visibility.Collapsed;
                        }

                        if (numSpin != null)
                        {
                            numSpin.Visibility = Visibility.Collapsed;
                        }

                        if (typeLabel != null)
                        {
                            typeLabel.Caption = Engine.StringManager.GetString("IDS_DocType");
                        }

                        break;
                    }

                case TransitionControlType.Direction:
                    {
                        if (attributeCombo != null)
                        {
                            attributeCombo.Visibility = Visibility.Visible;
                            attributeCombo.IsEnabled = true;
                            attributeCombo.RemoveAll();

                            // Rows are added in helper index order, so a row maps back to an
                            // attribute id through GetAttributeID(transition, row).
                            int attributeCount = ThemeShowHelper.GetAttributeCount(transitionID);
                            for (int index = 0; index < attributeCount; ++index)
                            {
                                attributeCombo.AddItem(new Data(Util.HslTransitionUtil.GetAttributeName(transitionID, ThemeShowHelper.GetAttributeID(transitionID, index)), null, null));
                            }

                            // A preset theme supplies its own attribute. For a custom setup, an
                            // attribute of 0 is replaced by the transition's first attribute and
                            // other values are kept. The result is written back and turned into a
                            // row with GetIndexbyAttributeID.
                            int attributeID = (int)Set.GetUInt((int)ItemId.IDC_AttributeID);
                            int themeShowID = (int)Set.GetUInt((int)ItemId.IDC_ThemeShowID);
                            if (themeShowID != 0)
                            {
                                attributeID = ThemeShowHelper.GetThemeAttributeID(themeShowID);
                            }
                            else
                            {
                                if (attributeID == 0)
                                {
                                    attributeID = ThemeShowHelper.GetAttributeID(transitionID, attributeID);
                                }
                            }
                            Set.SetUInt((int)ItemId.IDC_AttributeID, (byte)PrefTag.PrefTagType.UInt, attributeID);
                            attributeCombo.SelectedIndex = ThemeShowHelper.GetIndexbyAttributeID(transitionID, attributeID);
                        }

                        if (colorButton != null)
                        {
                            colorButton.Visibility = Visibility.Collapsed;
                        }

                        if (numSpin != null)
                        {
                            numSpin.Visibility = Visibility.Collapsed;
                        }

                        if (typeLabel != null)
                        {
                            typeLabel.Caption = Engine.StringManager.GetString("IDS_DocType");
                        }

                        break;
                    }

                case TransitionControlType.Color:
                    {
                        if (attributeCombo != null)
                        {
                            attributeCombo.Visibility = Visibility.Collapsed;
                            attributeCombo.IsEnabled = false;
                        }

                        if (colorButton != null)
                        {
                            colorButton.Visibility = Visibility.Visible;
                            // InitColorPicker resets the picker and button to the theme's ACCENT1
                            // when it finds a theme set. The button's color is then packed into
                            // the attribute id exactly as in ColorPicker_CurrentColorChanged.
                            InitColorPicker("IDC_TransitionColor", "IDC_TransitionColorPicker");
                            
                            ColorInfo colorInfo     = colorButton.ColorInfo;
                            uint result = BitConverter.ToUInt32(new byte[] { colorInfo.Argb.R, colorInfo.Argb.G, colorInfo.Argb.B, 0 }, 0);
                            Set.SetInt((int)ItemId.IDC_AttributeID, (byte)PrefTag.PrefTagType.UInt, (int)result); 
                        }

                        if (numSpin != null)
                        {
                            numSpin.Visibility = Visibility.Collapsed;
                        }

                        if (typeLabel != null)
                        {
                            typeLabel.Caption = Engine.StringManager.GetString("IDS_ThemeShowAttributeColor");
                        }

                        break;
                    }

                case TransitionControlType.Edit:
                    {
                        if (attributeCombo != null)
                        {
                            attributeCombo.Visibility = Visibility.Collapsed;
                            attributeCombo.IsEnabled = false;
                        }

                        if (colorButton != null)
                        {
                            colorButton.Visibility = Visibility.Collapsed;
                        }

                        if (numSpin != null)
                        {
                            numSpin.Visibility = Visibility.Visible;
                            // Number transitions show the stored attribute id as the spin's
                            // current value.
                            numSpin.Cur = Set.GetUInt((int)ItemId.IDC_AttributeID);
                        }
                        
                        if (typeLabel != null)
                        {
                            typeLabel.Caption = Engine.StringManager.GetString("IDS_ThemeShowAttributeNumber");
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Builds the picker palette from the current frame's theme parameter set: ten scheme
        /// colors as defaults and ACCENT1 as the current color, mirrored onto the button. With no
        /// frame, UI helper or theme set it returns with nothing changed. The theme set is disposed
        /// after use.
        /// </summary>
        private void InitColorPicker(string buttonID, string pickerId)
        {
            ColorPicker colorPicker = this.Find(pickerId, true) as ColorPicker ;
            if (colorPicker != null)
            {
                var frame = HslApp.Instance.Current;
                if (frame == null)
                {
                    return;
                }

                var hslUIHelper = frame.GetUIHelper();
                if (hslUIHelper == null)
                {
                    return;
                }

                var themeParameter = hslUIHelper.GetParameterSet(HslAppModule.ParameterType.THEME);
                if (themeParameter == null)
                {
                    return;
                }
                
                ColorScheme scheme = themeParameter.ToColorScheme();

                colorPicker.ColorScheme = scheme;

                ColorInfo[] colors = new ColorInfo[]
                    { 
                        new ColorInfo(ColorSchemeStyle.BACK1, null, null),
                        new ColorInfo(ColorSchemeStyle.LT1, null, null),
                        new ColorInfo(ColorSchemeStyle.TX1, null, null),
                        new ColorInfo(ColorSchemeStyle.LT2, null, null),
                        new ColorInfo(ColorSchemeStyle.ACCENT1, null, null),
                        new ColorInfo(ColorSchemeStyle.ACCENT2, null, null),
                        new ColorInfo(ColorSchemeStyle.ACCENT3, null, null),
                        new ColorInfo(ColorSchemeStyle.ACCENT4, null, null),
                        new ColorInfo(ColorSchemeStyle.ACCENT5, null, null),
                        new ColorInfo(ColorSchemeStyle.ACCENT6, null, null)
                    };
                colorPicker.SetDefaultPaletteColors(colors);
                
                ColorInfo currentColor = new ColorInfo(ColorSchemeStyle.ACCENT1, scheme, null);
                colorPicker.CurrentColor = currentColor;

                ColorButton colorButton = this.Find(buttonID, true) as ColorButton;
                if (colorButton != null)
                {
                    colorButton.ColorInfo = currentColor;
                }

                themeParameter.Dispose();
            }
        }

        /// <summary>
        /// Applies a preset's sound index with an empty user path, then reselects the sound combo
        /// from those values.
        /// </summary>
        private void SetSoundCtrl(int themeShowID)
        {
            int soundID = ThemeShowHelper.GetThemeSoundIndex(themeShowID);
            Set.SetUInt((int)ItemId.IDC_TransitionSound,  (byte)PrefTag.PrefTagType.UChar, soundID);
            Set.SetString((int)ItemId.IDC_SoundFilePath, "");

            InitSoundControlData();
        }

        /// <summary>
        /// Clears the selection (index -1) in every list except the one passed. A null list returns
        /// at once; an unknown id still refreshes the list properties but clears nothing.
        /// </summary>
        private void UnSelectThemeShowList(List list)
        {
            if (list == null)
            {
                return;
            }

            // Looks the lists up again, so the properties track the current layout even if the
            // lists were not found before.
            ThemeShowMediaList = this.Find("IDC_ThemeShowMedia", true) as List;
            ThemeShowSeasonList = this.Find("IDC_ThemeShowSeason", true) as List;
            ThemeShowOtherList = this.Find("IDC_ThemeShowOthers", true) as List;
            ThemeShowCustomList = this.Find("IDC_ThemeShowCustom", true) as List;

            switch (list.Id)
            {
                case "IDC_ThemeShowMedia":
                    {
                        if (ThemeShowSeasonList != null)
                        {
                            ThemeShowSeasonList.SelectedIndex = -1;
                        }

                        if (ThemeShowOtherList != null)
                        {
                            ThemeShowOtherList.SelectedIndex = -1;
                        }

                        if (ThemeShowCustomList != null)
                        {
                            ThemeShowCustomList.SelectedIndex = -1;
                        }
                        break;
                    }

                case "IDC_ThemeShowSeason":
                    {
                        if (ThemeShowMediaList != null)
                        {
                            ThemeShowMediaList.SelectedIndex = -1;
                        }

                        if (ThemeShowOtherList != null)
                        {
                            ThemeShowOtherList.SelectedIndex = -1;
                        }

                        if (ThemeShowCustomList != null)
                        {
                            ThemeShowCustomList.SelectedIndex = -1;
                        }
                        break;
                    }
                
                case "IDC_ThemeShowOthers":
                    {
                        if (ThemeShowMediaList != null)
                        {
                            ThemeShowMediaList.SelectedIndex = -1;
                        }

                        if (ThemeShowSeasonList != null)
                        {
                            ThemeShowSeasonList.SelectedIndex = -1;
                        }

                        if (ThemeShowCustomList != null)
                        {
                            ThemeShowCustomList.SelectedIndex = -1;
                        }
                        break;
                    }

                case "IDC_ThemeShowCustom":
                    {
                        if (ThemeShowMediaList != null)
                        {
                            ThemeShowMediaList.SelectedIndex = -1;
                        }

                        if (ThemeShowSeasonList != null)
                        {
                            ThemeShowSeasonList.SelectedIndex = -1;
                        }

                        if (ThemeShowOtherList != null)
                        {
                            ThemeShowOtherList.SelectedIndex = -1;
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// When "use the document's transitions" is checked, all transition, timing and sound
        /// controls are disabled; unchecked or indeterminate leaves them enabled. The delay spin
        /// follows its own check instead of this flag.
        /// </summary>
        private void EnableCtrlUseTransition()
        {
            Check useTransitionSetDocument = this.Find("IDC_UseTransitionSetDocument", true) as Check;
            bool isEnable = true;

            if (useTransitionSetDocument.IsChecked != null)
            {
                if (useTransitionSetDocument.IsChecked == true)
                {
                    isEnable = false;
                }
            }

            Combo transitionEffectCombo = this.Find("IDC_TransitionEffect", true) as Combo;
            if (transitionEffectCombo != null)
            {
                transitionEffectCombo.IsEnabled = isEnable;
            }

            Check byClickCheck = this.Find("IDC_ByClick", true) as Check;
            if (byClickCheck != null)
            {
                byClickCheck.IsEnabled = isEnable;
            }

            Check transitionAfterTimeCheck = this.Find("IDC_TransitionAfterTime", true) as Check;
            if (transitionAfterTimeCheck != null)
            {
                transitionAfterTimeCheck.IsEnabled = isEnable;
            }

            Spin transitionSpin = this.Find("IDC_TransitionAfterTimeSpin", true) as Spin;
            if (transitionSpin != null)
            {
                transitionSpin.IsEnabled = (transitionAfterTimeCheck.IsChecked.Value == true) ? true : false;
            }

            Combo attributeCombo = this.Find("IDC_TransitionType", true) as Combo;
            if (attributeCombo != null)
            {
                attributeCombo.IsEnabled = isEnable;
            }

            ColorButton colorButton = this.Find("IDC_TransitionColor", true) as ColorButton;
            if (colorButton != null)
            {
                colorButton.IsEnabled = isEnable;
            }

            Spin numSpin = this.Find("IDC_TransitionNum", true) as Spin;
            if (numSpin != null)
            {
                numSpin.IsEnabled = isEnable;
            }

            Spin speedSpin = this.Find("IDC_TransitionSpeed", true) as Spin;
            if (speedSpin != null)
            {
                speedSpin.IsEnabled = isEnable;
            }

            Combo soundCombo = this.Find("IDC_TransitionSound", true) as Combo;
            if (soundCombo != null)
            {
                soundCombo.IsEnabled = isEnable;
            }

            Check soundLoopCheck = this.Find("IDC_TransitionSoundLoop", true) as Check;
            if (soundLoopCheck != null)
            {
                soundLoopCheck.IsEnabled = isEnable;
            }
        }

        /// <summary>
        /// Does nothing while the check itself is disabled. Otherwise the spin is enabled only when
        /// the check is checked, and a disabled spin is reset to 0, so unchecking clears the delay.
        /// </summary>
        private void EnableTransitionAfterTimeSpin(Check check)
        {
            if (check == null)
            {
                check = this.Find("IDC_TransitionAfterTime", true) as Check;
            }
            
            if (check == null)
            {
                return;
            }

            if (check.IsEnabled == false)
	        {
		        return;
	        }
            
            Spin transitionSpin = this.Find("IDC_TransitionAfterTimeSpin", true) as Spin;
            if (transitionSpin == null)
            {
                return;
            }

            if (check.IsChecked != null)
            {
                transitionSpin.IsEnabled = (check.IsChecked.Value == true) ? true : false;
            }
            else
            {
                transitionSpin.IsEnabled = false;
            }

            if (transitionSpin.IsEnabled == false)
            {
                transitionSpin.Cur = 0;
            }
        }

        /// <summary>
        /// Classifies a transition by the name of its first attribute: "Number" gives Edit, "Color"
        /// gives Color except for transition 4113, an empty name gives None, and any other name
        /// gives Direction. Transition 0 is None without asking the helper.
        /// </summary>
        private TransitionControlType GetTransitionControlType(int transitionID)
        {
            TransitionControlType transitionType = TransitionControlType.None;
          
            if (transitionID == 0)
            {
                return transitionType;
            }

            int attributeId = ThemeShowHelper.GetAttributeID(transitionID, 0);
            string attribute = Hsl.Util.HslTransitionUtil.GetAttributeName(transitionID, attributeId);
            if (attribute == "Number")
            {
                return TransitionControlType.Edit;
            }
            else if (transitionID != 4113 && attribute == "Color")
            {
                return TransitionControlType.Color;
            }
            else
            {
                if (attribute.Length == 0)
                {
                    return TransitionControlType.None;
                }
                else
                {
                    return TransitionControlType.Direction;
                }
            }
        }

        /// <summary>
        /// Opens the custom theme file dialog and stores the chosen file as the custom skin path,
        /// but only if System.Drawing can load it as an image. On cancel or load failure the
        /// previous path stays, while the skin id already written by SkinCombo_Commanding is kept.
        /// </summary>
        private void OnCustomSkin()
        {
            HslFileDialogManager.HslFileDialogInfo fileDlgInfo = null;
            if (HslFileDialogManager.Instance.OnPopupDialog(HslFileDialogManager.Type.ThemeShowCustom, "", out fileDlgInfo, true, false, GetHandle(), null, null, null) == true)
            {
                if (fileDlgInfo == null)
                {
                    return;
                }

                try
                {
                    // The image is opened only as a test and disposed at once.
                    System.Drawing.Image image = System.Drawing.Image.FromFile(fileDlgInfo.FileName);
                    image.Dispose();
                }
                catch (Exception)
                {
                    // 현재 상태에서 resources.jpg을 선택하면 예외가 나므로 예외처리 해줌.
                    return;
                }

                Set.SetString((int)ItemId.IDC_CustomSkinPath, fileDlgInfo.FileName);
            }
        }

        /// <summary>
        /// Lets the user pick a sound file. A file that fails the sound-type check raises the
        /// read-error warning and changes nothing. Otherwise the file is added to the frame's user
        /// sounds, the combo is rebuilt, the first user sound name is stored as the path with index
        /// 0, and the combo is reselected from Set.
        /// </summary>
        private void SelectOtherSound()
        {
            Combo soundCombo = this.Find("IDC_TransitionSound", true) as Combo;
            if (soundCombo == null)
            {
                return;
            }

            var frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }

            HslFileDialogManager.HslFileDialogInfo fileDlgInfo = null;
            if (HslFileDialogManager.Instance.OnPopupDialog(HslFileDialogManager.Type.OpenWaveSound, "", out fileDlgInfo, true, false, GetHandle(), null, null, null) == true)
            {
                if (fileDlgInfo != null)
                {
                    // file path
                    string filepath = fileDlgInfo.FileName; 
                    // A file that is not a sound type triggers a warning and is not added.
                    if (Hsl.Util.HslPathUtil.IsSoundFileType(filepath) == false)
                    {
                        Engine.Framework.WarningMessageUsingKey("IDS_FileReadError", "", 0, null, 0, "");
                        return;
                    }

                    // 사용자 추가 사운드 정보에 추가
                    var soundList = frame.GetSoundList();
                    if (soundList != null)
                    {
                        soundList.InsertExternalSoundItem(filepath, true);
                    }
                    
                    // combo 재구성
                    soundCombo.RemoveAll();
                    InitSoundCombo();

                    // 추가된 사운드파일 정보 설정.
                    Set.SetString((int)ItemId.IDC_SoundFilePath, UserSoundNames[0]);
                    Set.SetUInt((int)ItemId.IDC_TransitionSound, (byte)PrefTag.PrefTagType.UChar, 0);

                    InitSoundControlData();
                }
            }
        }

        /// <summary>
        /// Switches from the bitmap to the native preview and restarts playback with an engine set
        /// freshly built from Set, at the pixel preview size. Before the host builds its window,
        /// the handle passed is still IntPtr.Zero.
        /// </summary>
        private void StartPreview()
        {
            HwndHostWidget preview = this.Find("IDC_ThemeShowPreview", true) as HwndHostWidget;
            if (preview != null)
            {
                preview.Visibility = Visibility.Visible;
            }

            HslPreviewThemeShow previewBitmap = this.Find("IDC_ThemeShowPreviewBitmap", true) as HslPreviewThemeShow;
            if (previewBitmap != null)
            {
                previewBitmap.Visibility = Visibility.Collapsed;
            }

            HncParameterSetModule.HncParameterSet setEngine = ToEngineSet();
            int width = unchecked((int)CoordinateUtil.DipToPixel(previewWidth, true));
            int height = unchecked((int)CoordinateUtil.DipToPixel(previewHeight, false));

            ThemeShowHelper.StartPreview(setEngine, m_PreviewHandle, width, height);
        }

        /// <summary>
        /// Builds a new engine theme-show set from the current values in Set; StartPreview calls it
        /// on every change.
        /// </summary>
        public HncParameterSetModule.HncParameterSet ToEngineSet()
        {            
            HncParameterSetModule.HncParameterSet set = new HncParameterSetModule.HncParameterSet(
                (int)HncParameterSetModule.HncParameterSetType.HNC_SS_ShowThemeType);

            set.SetUInt((int)HncParameterSetModule.HncParameterSetItem.HNC_SI_ShowThemeThemeType,               (byte)PrefTag.PrefTagType.UInt, Set.GetUInt((int)ItemId.IDC_ThemeShowID));
            set.SetUInt((int)HncParameterSetModule.HncParameterSetItem.HNC_SI_ShowThemeThemeSkinID,             (byte)PrefTag.PrefTagType.UInt, Set.GetUInt((int)ItemId.IDC_SkinID));
            set.SetUInt((int)HncParameterSetModule.HncParameterSetItem.HNC_SI_ShowThemeThemeTransitionIndex,    (byte)PrefTag.PrefTagType.UInt, Set.GetUInt((int)ItemId.IDC_TransitionID));
            // This engine flag is inverted: 0 when the document's own transitions are used, 1
            // otherwise.
            set.SetInt((int)HncParameterSetModule.HncParameterSetItem.HNC_SI_ShowThemeThemeTransitionType,      (byte)PrefTag.PrefTagType.Bool, (Set.GetInt((int)ItemId.IDC_UseTransitionSetDocument) != 0) ? 0 : 1);
            set.SetInt((int)HncParameterSetModule.HncParameterSetItem.HNC_SI_ShowThemeThemeSetTransMove,        (byte)PrefTag.PrefTagType.Bool, Set.GetInt((int)ItemId.IDC_ByClick));
            set.SetInt((int)HncParameterSetModule.HncParameterSetItem.HNC_SI_ShowThemeThemeSetUseInterval,      (byte)PrefTag.PrefTagType.Bool, Set.GetInt((int)ItemId.IDC_TransitionAfterTime));
            // The delay and speed are floats in Set, scaled by 1000 and truncated; for example,
            // 2.5 becomes 2500.
            set.SetUInt((int)HncParameterSetModule.HncParameterSetItem.HNC_SI_ShowThemeThemeInterval,           (byte)PrefTag.PrefTagType.UInt, (int)(Set.GetFloat((int)ItemId.IDC_TransitionAfterTimeSpin) * 1000));       
            set.SetUInt((int)HncParameterSetModule.HncParameterSetItem.HNC_SI_ShowThemeThemeAttributeID,        (byte)PrefTag.PrefTagType.UInt, Set.GetUInt((int)ItemId.IDC_AttributeID));            
            set.SetUInt((int)HncParameterSetModule.HncParameterSetItem.HNC_SI_ShowThemeThemeSpeed,              (byte)PrefTag.PrefTagType.UInt, (int)(Set.GetFloat((int)ItemId.IDC_TransitionSpeed) * 1000));      
            set.SetUInt((int)HncParameterSetModule.HncParameterSetItem.HNC_SI_ShowThemeThemeSoundIndex,         (byte)PrefTag.PrefTagType.UInt, Set.GetUInt((int)ItemId.IDC_TransitionSound));     
            set.SetUInt((int)HncParameterSetModule.HncParameterSetItem.HNC_SI_ShowThemeThemeSetUseLoop,         (byte)PrefTag.PrefTagType.UInt, Set.GetUInt((int)ItemId.IDC_TransitionSoundLoop));

            // The stored path is a user sound name, which the frame's sound list turns into a
            // path. With no frame or sound list, the stored value is sent as it is.
            string path = Set.GetString((int)ItemId.IDC_SoundFilePath);
            var frame = HslApp.Instance.Current;
            if (frame != null)
            {
                var soundList = frame.GetSoundList();
                if (soundList != null)
                {
                    path = soundList.GetUserSoundPath(path);
                }
            }

            set.SetString((int)HncParameterSetModule.HncParameterSetItem.HNC_SI_ShowThemeThemeSoundFilePath,    path);

            // The custom skin path is sent only for skin id 14, the same test GetImage uses.
            if (Set.GetUInt((int)ItemId.IDC_SkinID) == 14)
            {
                set.SetString((int)HncParameterSetModule.HncParameterSetItem.HNC_SI_ShowThemeThemeCustomPath, Set.GetString((int)ItemId.IDC_CustomSkinPath));
            }

            return set;
        }

        /// <summary>
        /// On first use this dialog becomes the bitmap control's drawing source; the control is
        /// then invalidated to force a redraw.
        /// </summary>
        private void DrawPreview()
        {
            HslPreviewThemeShow previewBitmap = this.Find("IDC_ThemeShowPreviewBitmap", true) as HslPreviewThemeShow;
            if (previewBitmap != null)
            {
                if (previewBitmap.DrawPreviewIntf == null)
                {
                    previewBitmap.DrawPreviewIntf = this;
                }
                
                previewBitmap.InvalidateVisual();
            }            
        }
    }
}
