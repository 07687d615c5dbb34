/*
 * Drives a dialog that edits one animation's settings. The settings arrive and leave as items of
 * the inherited parameter set Set, keyed by ItemId values. OnInitDialog runs a set sequence: load
 * the color scheme, fill the four tabs (audio, effect, timing, text animation) with entries, bind
 * controls to Set items, push stored values into the controls, attach change handlers, then enable
 * or disable controls and move focus. Handlers write the user's choices straight into Set, and
 * several pairs of methods must agree on list positions, such as repeatCombo_Commanding with
 * SetRepeatCtrl and OnSelectComboSound with SetSoundComboCtrl. OnOK turns the speed combo into
 * duration items, lets the base class finish, then restores the duration and writes color and
 * rotation results. The state shared between methods is the three font-style flags, the color
 * scheme field and the two sound-name arrays that link sound combo positions to Set items.
 */
namespace Hsl.Dlg
{
    using Hnc.Controls;
using AttrType = Hnc.Controls.AttrType;
    using Hnc.Controls.Native;
    using Hnc.Controls.Panels;
    using Hnc.Controls.Views;
    using Hnc.Controls.Widgets;
    using Hnc.Office.Controls;
    using Hnc.Office.Controls.Manager;
    using Hnc.Office.Dlg;
    using Hsl;
    using Hsl.Define;
    using Hsl.Util;
    using HslAppModule;
    using HncParameterSetModule;
    using System;
    using System.Collections.Generic;
    using System.Text;

    /// <summary>
    /// Controls are reached by id string through Find with its second argument true, and the result
    /// is checked for null before use, so a control missing from the layout skips that step.
    /// Lookups written as hard casts would still throw if a control of another type carried the id.
    /// </summary>
    internal sealed class AnimationEffectConfigDlg : ParameterSetDlg
    {
        /// <summary>
        /// Coarse grouping of the paragraph build codes stored in IDC_GroupUnit. GetParaBuildType
        /// maps codes 0 to 6 onto these values and EnableColtrolsTextCtrl uses the result to enable
        /// the auto-start and reverse checks; Custom is not among the values that mapping returns.
        /// </summary>
        private enum ParaBuildType
        {
            Allatonce,
            NthLevel,
            Custom,
            Asawhole
        }

        /// <summary>
        /// Keys of the items in Set. Every Set call in this class casts one of these members to
        /// int, so changing a number changes which item is read or written. Many members share
        /// their name with a control id passed to Find, but the speed combo, the sound combo and
        /// the single color picker use ids that have no member here.
        /// </summary>
        public enum ItemId
        {
            None = -1,
            /// <summary>
            /// Stored choice of the first tab to open: InitActiveTab reads 0 as audio (or effect
            /// when audio is hidden), 1 as timing, 2 as audio, 3 as text animation and any other
            /// value as effect.
            /// </summary>
            IDC_AnimationTab = 0,

            //动画设置
            IDC_ExistAudio = 1,                 //是否存在音频
            IDC_ExistTextAnimation = 2,        //是否存在文本动画
            /// <summary>
            /// Passed as animationID to the direction queries in InitTypeCtrl, so it decides which
            /// direction entries the combo offers; when absent the code uses 0.
            /// </summary>
            IDC_EventTypeID = 3,                //对象的类型
            IDC_EventPresetClass = 4,          //进入特效的类型（出现、强调、退出等）
            /// <summary>
            /// A nonzero value switches the direction captions to their reversed wording through
            /// the isReverse argument of GetDirectionResourceString.
            /// </summary>
            IDC_EventIsDisappear = 5,        //onclick时是否消失
            IDC_EventShapeID = 6,              //动作对象的唯一码
            IDC_EventPresetSubtype = 7,        //进入特效中进入、强调等动作id
            IDC_EventIsStraightLine = 8,      //强调动作直线
            IDC_EventIsFreePath = 9,           //强调动作自由曲线
            //音频部分
            IDC_AudioStart = 10,
            IDC_AudioAfterTime = 11,  //则此页点击后 单位s
            IDC_AudioEndClick = 12,
            IDC_AudioEndAfterPage = 13,
            //效果部分
            IDC_EffectType = 14,
            /// <summary>
            /// Stored as a position in the direction combo: SetDirectionPropertyCtrl selects that
            /// position directly and the binder writes the selection back.
            /// </summary>
            IDC_Direction = 15,
            IDC_TextAnimation = 16,
            IDC_TextDelay = 17,
            IDC_FontName = 18,
            IDC_FontStyle = 19,
            IDC_FontSize = 20,
            /// <summary>
            /// Holds the style combo position plus one, so 1 or 2 from a selection;
            /// SetFontSizePropertyCtrl maps 1 to position 0 and every other value to position 1.
            /// </summary>
            IDC_FontSizeStyle = 21,
            IDC_Color = 22,
            IDC_ColorButtonPicker = 23,
            IDC_ColorFirst = 24,
            IDC_ColorFirstPicker = 25,
            IDC_ColorSecond = 26,
            IDC_ColorSecondPicker = 27,
            /// <summary>
            /// Opacity as a float percent, written from the opacity combo as 25, 50, 75 or 100.
            /// </summary>
            IDC_Opacity = 28,
            IDC_RotationCombo = 29,
            /// <summary>
            /// Rotation in degrees as a signed int. A negative value stands for IDC_RotationCheck
            /// being ticked; OnOK produces it and SetRotationPropertyCtrl turns it back into a tick
            /// and a positive angle.
            /// </summary>
            IDC_RotationSpin = 30,
            IDC_RotationCheck = 31,
            /// <summary>
            /// The three font-style flags are stored as 1 or 0 and toggled one at a time by
            /// fontStyleCombo_Commanding.
            /// </summary>
            IDC_FontStyleBold = 32,
            IDC_FontStyleItalic = 33,
            IDC_FontStyleUnderline = 34,
            /// <summary>
            /// Zero selects a delay in seconds stepped by 0.1; any other value a percent delay
            /// stepped by 1, as set by InitTextAnimationCtrl and EnableControlsTextDelay.
            /// </summary>
            IDC_TextDelayType = 35,
            //是否添加文本动画
            IDC_IsTextAnimation = 36,
            //是否存在文本
            IDC_IsExistText = 37,
            /// <summary>
            /// Nonzero makes InitTextAnimationTab show the fourth tab; zero or absent leaves it
            /// hidden and unfilled.
            /// </summary>
            IDC_IsExistTextTab = 38,
            //是否存在声音
            IDC_IsExistSoundTab = 39,
            //音频类型
            IDC_SoundType = 40,
            //模版的声音类型
            IDC_SoundIndex = 41,
            //借用声音的路径
            IDC_SoundFilePath = 42,
            //计时部分
            IDC_Start = 43,
            /// <summary>
            /// Start delay as a float; SetDelayCtrl caps a stored value above 60 at 60.
            /// </summary>
            IDC_Delay = 44,
            /// <summary>
            /// Repeat count, one of 0, 2, 3, 4, 5 or 10 when chosen from the list; it is only read
            /// while IDC_RepeatType is 0.
            /// </summary>
            IDC_Repeat = 45,
            IDC_StartAnimation = 46,
            IDC_StartEffect = 47,
            IDC_StartEffectCombo = 48,
            /// <summary>
            /// Nonzero makes InitSpeedCtrl list the speeds with seconds plus the next-click and
            /// loop entries, which lets duration types 1 and 2 be chosen.
            /// </summary>
            IDC_IsUsePlayTime = 49,
            /// <summary>
            /// Zero means a timed duration held in IDC_Duration; 1 and 2 correspond to speed combo
            /// positions 5 and 6 and come with no duration item.
            /// </summary>
            IDC_DurationType = 50,
            /// <summary>
            /// Duration in milliseconds; a typed 2.5 seconds is stored by OnOK as 2500.
            /// </summary>
            IDC_Duration = 51,
            /// <summary>
            /// Zero uses the count in IDC_Repeat; 1 and 2 correspond to repeat combo positions 6
            /// and 7 and remove the count.
            /// </summary>
            IDC_RepeatType = 52,
            IDC_IsSpeedEnable = 53,
            IDC_IsRepeatEnable = 54,
            IDC_IsReverseEnable = 55,
            IDC_WingdingCheck = 56,
            /// <summary>
            /// Nested set that InitColorScheme converts once into m_ColorScheme.
            /// </summary>
            IDC_ColorScheme = 57,
            //文本动画部分
            IDC_GroupUnit = 58,
            IDC_AutoStart = 59,
            /// <summary>
            /// Float value of the auto-start spin on the text animation tab.
            /// </summary>
            IDC_AutoStartSpin = 60,
            IDC_ShapeAnimation = 61,
            IDC_Reverse = 62,
            /// <summary>
            /// Nonzero enables the shape animation check in EnableColtrolsTextCtrl.
            /// </summary>
            IDC_IsFillLine = 63
        }

        public enum SetId
        {
            Main
        }

        /// <summary>
        /// Current font-style toggles. InitTypeCtrl loads them from Set for effect type 2,
        /// fontStyleCombo_Commanding flips one per selection and writes its Set item, and
        /// SetFontStyle rebuilds the combo from all three, so the fields and the Set items change
        /// together.
        /// </summary>
        private bool isBold = false;
        private bool isItalic = false;
        private bool isUnderline = false;
        /// <summary>
        /// Filled by InitColorScheme before any control is set up, then handed to the color pickers
        /// by SetColorPropertyCtrl and SetTwoColorPropertyCtrl through GetColorScheme.
        /// </summary>
        private ColorScheme m_ColorScheme;

        /// <summary>
        /// Names of the user sounds in the order they sit in the sound combo right after the two
        /// leading entries. SetSoundComboCtrl reads its Length and SelectOtherSound its first
        /// entry, so InitSoundComboCtrl has to run before either.
        /// </summary>
        private string[] UserSoundNames
        {
            get;
            set;
        }

        /// <summary>
        /// Template sound names, listed in the sound combo after the user sounds and before the
        /// final other entry.
        /// </summary>
        private string[] SoundNames
        {
            get;
            set;
        }

        /// <summary>
        /// The layout file named here supplies the controls that every Find call in this class
        /// looks up by id.
        /// </summary>
        public AnimationEffectConfigDlg(Engine engine)
            : base(engine, "hshow_animation_effect_config_dlg.xml")
        {
        }

        /// <summary>
        /// Order matters: the color scheme is loaded before SetCtrl styles the pickers, combos
        /// receive their entries in InitCtrl before SetCtrl selects positions in them, and handlers
        /// are attached only after SetCtrl has pushed the stored values, so those assignments run
        /// with none of this class's handlers attached. EnableControls comes last because it reads
        /// both Set and the selections made before it.
        /// </summary>
        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            InitColorScheme();

            InitCtrl();

            SetupBinder();
            SetCtrl();
            InitCommanding();

            EnableControls();
            // Focus follows the tab that InitActiveTab selected during InitCtrl.
            SetFocusCtrl();
        }

        /// <summary>
        /// Three stages: turn the speed combo into duration items, let the base class finish while
        /// protecting the duration, then write the color and rotation items for the current effect
        /// type. The early returns in the speed stage leave without calling base.OnOK or running
        /// the later stages.
        /// </summary>
        protected override void OnOK()
        {
            //1.speed
            Combo speedCombo = this.Find("IDC_PlayTime", true) as Combo;
            // A disabled speed combo leaves every duration item as it is; EnableControlsSpeedCtrl
            // disables it when IDC_IsSpeedEnable is zero or absent.
            if (speedCombo != null && speedCombo.IsEnabled)
            {
                int speedIndex = speedCombo.SelectedIndex;
                if (speedIndex != -1)
                {
                    // Positions 0 to 4 are the five speeds that InitSpeedCtrl adds in both of its
                    // branches; GetDurBySpeedIndex turns the position into the duration that
                    // duration type 0 expects.
                    if (speedIndex < 5)
                    {
                        Set.SetUInt((int)ItemId.IDC_DurationType, (int)Parameter.VT_ui1, 0x00);
                        Set.SetUInt((int)ItemId.IDC_Duration, (int)Parameter.VT_ui2, HslAppModule.HslActionUtil.GetDurBySpeedIndex(speedIndex));
                    }
                    else
                    {
                        // Positions 5 and 6 only exist when IDC_IsUsePlayTime is nonzero, because
                        // InitSpeedCtrl adds the next-click and loop entries only then. They
                        // become duration types 1 and 2, the reverse of SetSpeedCtrl, and the
                        // duration item is removed since these types carry none.
                        bool isUsePlayTime = false;
                        if (Set.ItemExist((int)ItemId.IDC_IsUsePlayTime))
                        {
                            isUsePlayTime = Set.GetUInt((int)ItemId.IDC_IsUsePlayTime) != 0 ? true : false;
                        }

                        if (isUsePlayTime)
                        {
                            if (speedIndex == 5)
                            {
                                Set.SetUInt((int)ItemId.IDC_DurationType, (int)Parameter.VT_ui1, 0x01);
                                Set.RemoveItem((int)ItemId.IDC_Duration);
                            }
                            else if (speedIndex == 6)
                            {
                                Set.SetUInt((int)ItemId.IDC_DurationType, (int)Parameter.VT_ui1, 0x02);
                                Set.RemoveItem((int)ItemId.IDC_Duration);
                            }
                        }
                    }
                }
                else//用户输入的数据
                {  
                    // An empty box clears both duration items and leaves without running
                    // base.OnOK.
                    if (speedCombo.Text.Length == 0)
                    {
                        Set.RemoveItem((int)ItemId.IDC_DurationType);
                        Set.RemoveItem((int)ItemId.IDC_Duration);
                        return;
                    }

                    // Text typed by the user or shown by SetSpeedCtrl may contain the localized
                    // seconds unit; everything before its first occurrence is parsed. Text of 2.5
                    // followed by that unit yields 2.5, and text with no unit is parsed whole.
                    string secUnit = Engine.StringManager.GetString("IDS_SpeedSecondUnit");
                    int index = speedCombo.Text.IndexOf(secUnit);
                    string number = "";
                    if (index != -1)
                    {
                        number = speedCombo.Text.Substring(0, index);
                    }
                    else
                    {
                        number = speedCombo.Text;
                    }

                    double dNumber = 0.0;
                    // double.TryParse follows the current culture; text that does not parse ends
                    // OnOK here, again without base.OnOK.
                    if (!double.TryParse(number, out dNumber))
                    {
                        return;
                    }

                    // The accepted range is 0.01 to 600 seconds, stored in milliseconds with the
                    // fraction cut off: 2.5 becomes 2500 and 0.0125 becomes 12. A value outside
                    // the range ends OnOK without writing anything.
                    if (dNumber >= 0.01 && dNumber <= 600)
                    {
                        Set.SetUInt((int)ItemId.IDC_DurationType, (int)Parameter.VT_ui1, 0x00);
                        Set.SetUInt((int)ItemId.IDC_Duration, (int)Parameter.VT_ui2, (int)(dNumber * 1000));
                    }
                    else
                    {
                        return;
                    }
                }
            }

            //2.update animation color
            bool hasDuration = Set.ItemExist((int)ItemId.IDC_Duration);
            int duration = hasDuration ? (int)Set.GetUInt((int)ItemId.IDC_Duration) : 0;
            base.OnOK();
            if (hasDuration)
            {
                Set.SetUInt((int)ItemId.IDC_Duration, (int)Parameter.VT_ui2, duration);
            }
            else
            {
                Set.RemoveItem((int)ItemId.IDC_Duration);
            }

            // update ctrl 效果部分
            int effectType = (int)Set.GetUInt((int)ItemId.IDC_EffectType);
            switch (effectType)
            {
                case 4: // IDC_EFFECT_COLOR: 字体颜色
                    {
                        // The color button, not the picker, holds the chosen color, because
                        // OnColorPickerColorChanged copies each picker change into its button.
                        ColorButton colorButton = this.Find("IDC_Color", true) as ColorButton;
                        if (colorButton == null)
                        {
                            break;
                        }

                        HncParameterSet colorPs = Hnc.Office.Util.ParameterSetUtil.ToColorParameterSet(colorButton.ColorInfo);
                        Set.SetItemSet((int)ItemId.IDC_Color, colorPs);
                        break;
                    }
                case 5: // IDC_EFFECT_TWOCOLOR: 两种颜色
                    {
                        // The first color is written whenever its button exists, even when the
                        // second button is missing.
                        ColorButton colorButtonFirst = this.Find("IDC_ColorFirst", true) as ColorButton;
                        if (colorButtonFirst != null)
                        {
                            HncParameterSet colorPsFirst = Hnc.Office.Util.ParameterSetUtil.ToColorParameterSet(colorButtonFirst.ColorInfo);
                            Set.SetItemSet((int)ItemId.IDC_ColorFirst, colorPsFirst);
                        }

                        ColorButton colorButtonSecond = this.Find("IDC_ColorSecond", true) as ColorButton;
                        if (colorButtonSecond == null)
                        {
                            break;
                        }

                        HncParameterSet colorPsSecond = Hnc.Office.Util.ParameterSetUtil.ToColorParameterSet(colorButtonSecond.ColorInfo);
                        Set.SetItemSet((int)ItemId.IDC_ColorSecond, colorPsSecond);
                        break;
                    }
                case 8: // IDC_EFFECT_ROTATION: 自旋的角度
                    {
                        // When the check is ticked the stored angle is negated, so the sign
                        // carries the check state: a spin value of 45 is stored as -45. This runs
                        // after base.OnOK, so it acts on the value the bound rotation spin left in
                        // Set.
                        Check isRotationCheck = (Check)this.Find("IDC_RotationCheck", true);
                        if (isRotationCheck != null && isRotationCheck.IsChecked.GetValueOrDefault() && isRotationCheck.IsChecked != null)
                        {
                            int rotation = Set.GetInt((int)ItemId.IDC_RotationSpin);
                            rotation *= -1;
                            Set.SetInt((int)ItemId.IDC_RotationSpin, (int)Parameter.VT_i4, rotation);
                        }
                        break;
                    }
                case 6: //IDC_EFFECT_OPACITY
                case 7: //IDC_EFFECT_ZOOM
                default:
                    break;
            }
        }

        /// <summary>
        /// Re-evaluates whether the after-time spin is usable each time the start radio changes.
        /// </summary>
        private void audioStartRadio_Commanding(object sender, EventArgs e)
        {
            EnableControlsAudioPlayStart();
        }

        /// <summary>
        /// Re-evaluates the end-after-page spin each time the end radio changes.
        /// </summary>
        private void audioEndRadio_Commanding(object sender, EventArgs e)
        {
            EnableControlsAudioPlayEnd();
        }

        /// <summary>
        /// The three picker handlers differ only in the id of the button they update.
        /// </summary>
        private void ColorPicker_CurrentColorChanged(object sender, EventArgs e)
        {
            OnColorPickerColorChanged(sender, e, "IDC_Color");
        }

        private void ColorPicker_CurrentColorFirstChanged(object sender, EventArgs e)
        {
            OnColorPickerColorChanged(sender, e, "IDC_ColorFirst");
        }

        private void ColorPicker_CurrentColorSecondChanged(object sender, EventArgs e)
        {
            OnColorPickerColorChanged(sender, e, "IDC_ColorSecond");
        }

        /// <summary>
        /// Copies the picker's current color into the named button; OnOK reads the button, so a
        /// change that finds no button is not written by OnOK.
        /// </summary>
        private void OnColorPickerColorChanged(object sender, EventArgs e, string name)
        {
            ColorPicker colorPicker = sender as ColorPicker;
            if (colorPicker == null)
            {
                return;
            }

            ColorInfo colorInfo = colorPicker.CurrentColor;
            ColorButton btn = this.Find(name, true) as ColorButton;
            if (btn != null)
            {
                btn.ColorInfo = colorInfo;
            }
        }

        /// <summary>
        /// Passing true makes EnableControlsTextDelay reset the delay to its default for the delay
        /// type whenever the user picks another text unit.
        /// </summary>
        private void textAnimationCombo_Commanding(object sender, EventArgs e)
        {
            EnableControlsTextDelay(true);
        }

        /// <summary>
        /// The selected position is forwarded as it is, -1 included.
        /// </summary>
        private void SoundCombo_Commanding(object sender, EventArgs e)
        {
            if (sender is Combo)
            {
                Combo combo = sender as Combo;
                OnSelectComboSound(combo.SelectedIndex);
            }
        }

        /// <summary>
        /// The combo serves as a list of toggles built by SetFontStyle: position 0 flips bold, 1
        /// italic, 2 underline. After the flag and its Set item change, the entries are rebuilt so
        /// each caption offers the opposite action, and the box text becomes the summary
        /// SetFontStyle returns.
        /// </summary>
        private void fontStyleCombo_Commanding(object sender, EventArgs e)
        {
            Combo combo = sender as Combo;
            if (combo == null)
            {
                return;
            }

            int nIndex = combo.SelectedIndex;
            switch (nIndex)
            {
                case 0:
                    isBold = !isBold;
                    Set.SetUInt((int)ItemId.IDC_FontStyleBold, (int)Parameter.VT_ui1, isBold ? 1 : 0);
                    break;
                case 1:
                    isItalic = !isItalic;
                    Set.SetUInt((int)ItemId.IDC_FontStyleItalic, (int)Parameter.VT_ui1, isItalic ? 1 : 0);
                    break;
                case 2:
                    isUnderline = !isUnderline;
                    Set.SetUInt((int)ItemId.IDC_FontStyleUnderline, (int)Parameter.VT_ui1, isUnderline ? 1 : 0);
                    break;
                default:
                    break;
            }

            // RemoveAll has to come first because SetFontStyle appends three new entries on every
            // call.
            combo.RemoveAll();
            combo.Text = SetFontStyle(isBold, isItalic, isUnderline);
        }

        /// <summary>
        /// Maps the size position to a percent: 0 to 25, 1 to 50, 2 to 150, 3 to 400; any other
        /// position, -1 included, writes the initial 25. The size style is stored along with it,
        /// then SetFontSizePropertyCtrl refreshes both combos from Set.
        /// </summary>
        private void fontSizeCombo_Commanding(object sender, EventArgs e)
        {
            Combo sizeCombo = sender as Combo;
            if (sizeCombo == null)
            {
                return;
            }

            Combo styleCombo = (Combo)this.Find("IDC_FontSizeStyle", true);
            if (styleCombo == null)
            {
                return;
            }


            int index = sizeCombo.SelectedIndex;
            float size = 25f;
            switch (index)
            {
                case 0:
                    size = 25;
                    break;
                case 1:
                    size = 50;
                    break;
                case 2:
                    size = 150;
                    break;
                case 3:
                    size = 400;
                    break;
                default:
                    break;
            }
            Set.SetFloat((int)ItemId.IDC_FontSize, (int)Parameter.VT_r4, size);

            // Style positions are stored one higher, so position 0 becomes 1 and position 1
            // becomes 2; with nothing selected the item is removed.
            int styleIndex = styleCombo.SelectedIndex;
            if (styleIndex == -1)
            {
                Set.RemoveItem((int)ItemId.IDC_FontSizeStyle);
            }
            else
            {
                styleIndex++;
                Set.SetUInt((int)ItemId.IDC_FontSizeStyle, (int)Parameter.VT_ui1, styleIndex);
            }

            SetFontSizePropertyCtrl();
        }

        /// <summary>
        /// Stores the style position plus one; a position of -1 stores 0, which
        /// SetFontSizePropertyCtrl then shows as position 1.
        /// </summary>
        private void fontSizeStyleCombo_Commanding(object sender, EventArgs e)
        {
            Combo styleCombo = sender as Combo;
            if (styleCombo == null)
            {
                return;
            }

            int styleIndex = styleCombo.SelectedIndex;
            styleIndex++;

            Set.SetUInt((int)ItemId.IDC_FontSizeStyle, (int)Parameter.VT_ui1, styleIndex);

            SetFontSizePropertyCtrl();
        }

        /// <summary>
        /// Maps positions 0 to 3 onto 25, 50, 75 and 100 percent, the order in which InitTypeCtrl
        /// adds them; any other position writes 25. SetOpacityPropertyCtrl then shows the stored
        /// value again.
        /// </summary>
        private void OpacityCombo_Commanding(object sender, EventArgs e)
        {
            Combo combo = sender as Combo;
            if (combo == null)
            {
                return;
            }

            int index = combo.SelectedIndex;
            float size = 25f;
            switch (index)
            {
                case 0:
                    size = 25;
                    break;
                case 1:
                    size = 50;
                    break;
                case 2:
                    size = 75;
                    break;
                case 3:
                    size = 100;
                    break;
                default:
                    break;
            }
            Set.SetFloat((int)ItemId.IDC_Opacity, (int)Parameter.VT_r4, size);

            SetOpacityPropertyCtrl();
        }

        /// <summary>
        /// Positions 0 to 3 set both the spin and Set to 90, 180, 360 or 720 degrees. Position 4 is
        /// the custom entry and leaves the spin alone for typing; any other position, -1 included,
        /// keeps the initial 360 and writes that.
        /// </summary>
        private void RotationCombo_Commanding(object sender, EventArgs e)
        {
            Combo rotationCombo = sender as Combo;
            if (rotationCombo == null)
            {
                return;
            }

            Spin spin = (Spin)this.Find("IDC_RotationSpin", true);
            if (spin == null)
            {
                return;
            }

            int index = rotationCombo.SelectedIndex;
            int lit = 360;
            switch (index)
            {
                case 0:
                    lit = 90;
                    break;
                case 1:
                    lit = 180;
                    break;
                case 2:
                    lit = 360;
                    break;
                case 3:
                    lit = 720;
                    break;
                default:
                    break;
            }

            if (index != 4)
            {
                spin.Value = lit;
                Set.SetInt((int)ItemId.IDC_RotationSpin, (int)Parameter.VT_i4, lit);
            }
        }

        /// <summary>
        /// Editing the spin marks the rotation as custom by selecting the last entry;
        /// RotationCombo_Commanding does nothing for position 4, so if this selection raises it the
        /// typed value stays.
        /// </summary>
        private void RotationSpin_Commanding(object sender, EventArgs e)
        {
            Combo combo = this.Find("IDC_RotationCombo", true) as Combo;
            if (combo == null)
            {
                return;
            }

            combo.SelectedIndex = 4;
        }

        /// <summary>
        /// Only EnableControlsLinkCtrl depends on the start choice; the other three read Set flags
        /// that no code in this class writes, so here they apply the same states again.
        /// </summary>
        private void startAnimationRadio_Commanding(object sender, EventArgs e)
        {
            EnableControlsSpeedCtrl();
            EnableControlsRepeatCtrl();
            EnableControlsReverseCtrl();
            EnableControlsLinkCtrl();
        }

        /// <summary>
        /// Position to Set mapping, the reverse of SetRepeatCtrl: positions 0 to 5 store counts 0,
        /// 2, 3, 4, 5 and 10 with repeat type 0, position 6 stores type 1 and position 7 type 2,
        /// both removing the count. A typed count with no selected position changes nothing.
        /// </summary>
        private void repeatCombo_Commanding(object sender, EventArgs e)
        {
            Combo repeatCombo = this.Find("IDC_Repeat", true) as Combo;
            if (repeatCombo == null)
            {
                return;
            }

            int repeatIndex = repeatCombo.SelectedIndex;
            switch (repeatIndex)
            {
                case 0:
                    {
                        Set.SetUInt((int)ItemId.IDC_Repeat, (int)Parameter.VT_ui1, 0x00);
                        Set.SetUInt((int)ItemId.IDC_RepeatType, (int)Parameter.VT_ui1, 0x00);
                        break;
                    }
                case 1:
                    {
                        Set.SetUInt((int)ItemId.IDC_Repeat, (int)Parameter.VT_ui1, 0x02);
                        Set.SetUInt((int)ItemId.IDC_RepeatType, (int)Parameter.VT_ui1, 0x00);
                        break;
                    }
                case 2:
                    {
                        Set.SetUInt((int)ItemId.IDC_Repeat, (int)Parameter.VT_ui1, 0x03);
                        Set.SetUInt((int)ItemId.IDC_RepeatType, (int)Parameter.VT_ui1, 0x00);
                        break;
                    }
                case 3:
                    {
                        Set.SetUInt((int)ItemId.IDC_Repeat, (int)Parameter.VT_ui1, 0x04);
                        Set.SetUInt((int)ItemId.IDC_RepeatType, (int)Parameter.VT_ui1, 0x00);
                        break;
                    }
                case 4:
                    {
                        Set.SetUInt((int)ItemId.IDC_Repeat, (int)Parameter.VT_ui1, 0x05);
                        Set.SetUInt((int)ItemId.IDC_RepeatType, (int)Parameter.VT_ui1, 0x00);
                        break;
                    }
                case 5:
                    {
                        Set.SetUInt((int)ItemId.IDC_Repeat, (int)Parameter.VT_ui1, 0x0a);
                        Set.SetUInt((int)ItemId.IDC_RepeatType, (int)Parameter.VT_ui1, 0x00);
                        break;
                    }
                case 6:
                    {
                        Set.RemoveItem((int)ItemId.IDC_Repeat);
                        Set.SetUInt((int)ItemId.IDC_RepeatType, (int)Parameter.VT_ui1, 0x01);
                        break;
                    }
                case 7:
                    {
                        Set.RemoveItem((int)ItemId.IDC_Repeat);
                        Set.SetUInt((int)ItemId.IDC_RepeatType, (int)Parameter.VT_ui1, 0x02);
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Toggles the auto-start spin with the check.
        /// </summary>
        private void autoCheck_Commanding(object sender, EventArgs e)
        {
            EnableColtrolsTextAutoStartCtrl();
        }

        /// <summary>
        /// Forwards the chosen group unit position so the dependent checks can be adjusted.
        /// </summary>
        private void textGroupUnitCombo_Commanding(object sender, EventArgs e)
        {
            if (sender is Combo)
            {
                Combo combo = sender as Combo;
                OnSelectComboTextGroupUnit(combo.SelectedIndex);
            }
        }

        #region private function
        /// <summary>
        /// 初始化ctrl
        /// tab中包括三个部分：音频、效果、时间
        /// </summary>
        private void InitCtrl()
        {
            // Without the tab control no tab is filled, and the later OnInitDialog steps run
            // against unfilled controls.
            Tab tab = this.Find("IDC_AnimationTab", true) as Tab;
            if (tab == null)
            {
                return;
            }

            // Tabs are addressed by position: 0 audio, 1 effect, 2 timing, 3 text animation.
            // Whether the audio tab was shown is needed by InitActiveTab to choose the first tab.
            bool isAuduioPlay = InitAudioPlayTab(tab);
            InitEffectTab(tab);
            InitTimingTab(tab);
            InitTextAnimationTab(tab);
            InitActiveTab(tab, isAuduioPlay);
        }

        /// <summary>
        /// 设置ctrl
        /// </summary>
        private void SetCtrl()
        {
            // An absent effect type stays -1, which matches no case in SetTypeCtrl, and an absent
            // object type is taken as 0.
            int effectType = -1;
            if (Set.ItemExist((int)ItemId.IDC_EffectType))
            {
                effectType = (int)Set.GetUInt((int)ItemId.IDC_EffectType);
            }
            int animationID = 0;
            if (Set.ItemExist((int)ItemId.IDC_EventTypeID))
            {
                animationID = (int)Set.GetUInt((int)ItemId.IDC_EventTypeID);
            }

            // SetSoundComboCtrl relies on UserSoundNames, which InitSoundComboCtrl filled during
            // InitCtrl.
            SetSoundComboCtrl();
            SetDelayCtrl();
            SetSpeedCtrl();
            SetTypeCtrl(effectType, animationID);
        }

        /// <summary>
        /// Ties controls to Set items tab by tab; it runs after InitCtrl, so bound combos already
        /// hold their entries.
        /// </summary>
        private void SetupBinder()
        {
            SetupBinderAudioPlayTab();
            SetupBinderEffectTab();
            SetupBinderTimingTab();
            SetupBinderTextAnimationTab();
        }

        /// <summary>
        /// Attaches the change handlers for each tab; OnInitDialog calls it after SetCtrl.
        /// </summary>
        private void InitCommanding()
        {
            InitCommandingAudioPlayTab();
            InitCommandingEffectTab();
            InitCommandingTimingTab();
            InitCommandingTextAnimationTab();
        }

        /// <summary>
        /// Applies the initial enabled state of each tab from Set and from the selections already
        /// made.
        /// </summary>
        private void EnableControls()
        {
            EnableControlsAudioPlayTab();
            EnableControlsEffectTab();
            EnableControlsTimingTab();
            EnableControlsTextAnimationTab();
        }

        /// <summary>
        /// Gives focus to a starting control on the selected tab; the effect tab at position 1 has
        /// none, and a position outside 0 to 3 leaves focus unchanged.
        /// </summary>
        private void SetFocusCtrl()
        {
            Tab tab = this.Find("IDC_AnimationTab", true) as Tab;
            if (tab == null)
            {
                return;
            }

            string strFocus = null;
            int nIndex = tab.SelectedIndex;
            switch (nIndex)
            {
                case 0:
                    strFocus = "IDC_AudioStart";
                    break;
                case 1:
                    strFocus = null;
                    break;
                case 2:
                    strFocus = "IDC_Start";
                    break;
                case 3:
                    strFocus = "IDC_GroupUnit";
                    break;
            }

            if (string.IsNullOrEmpty(strFocus))
            {
                return;
            }

            View focusView = this.Find(strFocus, true) as View;
            if (focusView == null)
            {
                return;
            }

            focusView.Focus();
        }

        /// <summary>
        /// 初始化“音频”选项卡
        /// </summary>
        /// <param name="tab">选项卡</param>
        /// <returns>是否能添加音频选项</returns>
        private bool InitAudioPlayTab(Tab tab)
        {
            // The audio tab stays hidden unless IDC_ExistAudio exists and is nonzero; the result
            // tells InitActiveTab whether a stored 0 may open this tab.
            bool ret = false;

            // 是否存在音频
            if (!Set.ItemExist((int)ItemId.IDC_ExistAudio))
            {
                return ret;
            }

            int isExistAudio = (int)Set.GetUInt((int)ItemId.IDC_ExistAudio);
            if (isExistAudio == 0x00)
            {
                return ret;
            }

            TabItem tabItemAudio = tab.GetAt(0);
            if (tabItemAudio == null)
            {
                return ret;
            }

            ((View)tabItemAudio).Visibility = AttrType.Visibility.Show;
          

            // Spins whose value is absent from Set are marked IsDontCare instead of showing a
            // value Set does not hold.
            if (!Set.ItemExist((int)ItemId.IDC_AudioAfterTime))
            {
                Spin spin1 = this.Find("IDC_AudioAfterTime", true) as Spin;
                if (spin1 != null)
                {
                    spin1.IsDontCare = true;
                }
            }

            if (!Set.ItemExist((int)ItemId.IDC_AudioEndAfterPage))
            {
                Spin spin2 = this.Find("IDC_AudioEndAfterPage", true) as Spin;
                if (spin2 != null)
                {
                    spin2.IsDontCare = true;
                }
            }

            ret = true;
            return ret;
        }

        /// <summary>
        /// 初始化“效果”选项卡
        /// </summary>
        /// <param name="tab">选项卡</param>
        /// <returns>结果</returns>
        private bool InitEffectTab(Tab tab)
        {
            // Fills the effect tab: the option list for the effect type, the text unit combo and
            // the sound combo, in that order.
            TabItem tabItemEffect = tab.GetAt(1);
            if (tabItemEffect == null)
            {
                return false;
            }

            // 1.效果控制
            InitEffectTypeCtrl();
            // 2.文本动画控制
            InitTextAnimationCtrl();
            // 3.声音控制
            InitSoundComboCtrl();

            return true;
        }

        //effectType：动画类型
        //animationID：对象的类型
        private void InitEffectTypeCtrl()
        {
            // An absent effect type stays -1, so no options panel is shown and no option list is
            // filled.
            int effectType = -1;
            if (Set.ItemExist((int)ItemId.IDC_EffectType))
            {
                effectType = (int)Set.GetUInt((int)ItemId.IDC_EffectType);
            }

            // 可见的动画类型
            VisibleTypeCtrl(effectType);

            int animationID = 0;
            if (Set.ItemExist((int)ItemId.IDC_EventTypeID))
            {
                animationID = (int)Set.GetUInt((int)ItemId.IDC_EventTypeID);
            }

            InitTypeCtrl(effectType, animationID);

            // As on the audio tab, spins with no stored value are marked IsDontCare.
            if (!Set.ItemExist((int)ItemId.IDC_TextDelay))
            {
                Spin spin = this.Find("IDC_TextDelay", true) as Spin;
                if (spin != null)
                {
                    spin.IsDontCare = true;
                }
            }

            if (!Set.ItemExist((int)ItemId.IDC_RotationSpin))
            {
                Spin rotationSpin = this.Find("IDC_RotationSpin", true) as Spin;
                if (rotationSpin != null)
                {
                    rotationSpin.IsDontCare = true;
                }
            }
        }

        //IDC_CMB_EFFECTTYPE
        //effectType： 效果类型
        private void VisibleTypeCtrl(int effectType)
        {
            // Makes the one options panel for the effect type visible and touches no other panel.
            // Zoom, type 7, has no panel, and the font size panel is a Grid while the others are
            // Linear.
            switch (effectType)
            {
                case 0://IDC_EFFECT_DIRECTION
                    {
                        Linear directionLinear = this.Find("IDC_DirectionLinear", true) as Linear;
                        if (directionLinear == null)
                        {
                            break;
                        }

                        ((View)directionLinear).Visibility = AttrType.Visibility.Show;
                        break;
                    }
                case 1://IDC_EFFECT_FONTNAME
                    {
                        Linear fontNameLinear = this.Find("IDC_FontNameLinear", true) as Linear;
                        if (fontNameLinear == null)
                        {
                            break;
                        }

                        ((View)fontNameLinear).Visibility = AttrType.Visibility.Show;
                        break;
                    }
                case 2://IDC_EFFECT_FONTSTYLE
                    {
                        Linear fontStyleLinear = this.Find("IDC_FontStyleLinear", true) as Linear;
                        if (fontStyleLinear == null)
                        {
                            break;
                        }

                        ((View)fontStyleLinear).Visibility = AttrType.Visibility.Show;
                        break;
                    }
                case 3://IDC_EFFECT_FONTSIZE
                    {
                        Grid fontSizeLinear = this.Find("IDC_FontSizeLinear", true) as Grid;
                        if (fontSizeLinear == null)
                        {
                            break;
                        }

                        ((View)fontSizeLinear).Visibility = AttrType.Visibility.Show;
                        break;
                    }
                case 4://IDC_EFFECT_COLOR
                    {
                        Linear colorLinear = this.Find("IDC_ColorLinear", true) as Linear;
                        if (colorLinear == null)
                        {
                            break;
                        }

                        ((View)colorLinear).Visibility = AttrType.Visibility.Show;
                        break;
                    }
                case 5://IDC_EFFECT_TWOCOLOR
                    {
                        Linear twoColorLinear = this.Find("IDC_TwoColorLinear", true) as Linear;
                        if (twoColorLinear == null)
                        {
                            break;
                        }

                        ((View)twoColorLinear).Visibility = AttrType.Visibility.Show;
                        break;
                    }
                case 6://IDC_EFFECT_OPACITY
                    {
                        Linear opacityLinear = this.Find("IDC_OpacityLinear", true) as Linear;
                        if (opacityLinear == null)
                        {
                            break;
                        }

                        ((View)opacityLinear).Visibility = AttrType.Visibility.Show;
                        break;
                    }
                case 7://IDC_EFFECT_ZOOM
                    {
                        break;
                    }
                case 8://IDC_EFFECT_ROTATION
                    {
                        Linear rotationLinear = this.Find("IDC_RotationLinear", true) as Linear;
                        if (rotationLinear == null)
                        {
                            break;
                        }

                        ((View)rotationLinear).Visibility = AttrType.Visibility.Show;
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// 初始化“效果类型”控件
        /// </summary>
        /// <param name="effectType">效果类型</param>
        /// <param name="animationID">对象的类型</param>
        private void InitTypeCtrl(int effectType, int animationID)
        {
            // Fills the option list for the effect type; the order of the added entries is the
            // order the combo handlers and the property setters below assume.
            int result = effectType;
            switch (result)
            {
                case 0://IDC_EFFECT_DIRECTION
                    {
                        Combo directionCombo = (Combo)this.Find("IDC_Direction", true);
                        if (directionCombo == null)
                        {
                            break;
                        }

                        // A result of zero means no directions, and the combo stays empty.
                        int directions = HslAppModule.HslActionUtil.GetHslAnimationSupportedDirs(animationID);
                        if (directions == 0)
                        {
                            break;
                        }

                        // When IDC_EventIsDisappear is nonzero the reversed wording of each
                        // direction is used.
                        bool isReverse = false;
                        if (Set.ItemExist((int)ItemId.IDC_EventIsDisappear))
                        {
                            isReverse = Set.GetUInt((int)ItemId.IDC_EventIsDisappear) != 0 ? true : false;
                        }

                        // Entry i of the combo is the i-th direction of the result, so the stored
                        // IDC_Direction value is read as a position in this list.
                        int directionsCount = HslAppModule.HslActionUtil.GetDirectionsCount(directions);
                        for (int i = 0; i < directionsCount; i++)
                        {
                            // 1. get direction
                            HslAnimationDef.HslDirection direction = (HslAnimationDef.HslDirection)HslAppModule.HslActionUtil.GetDirectionInDirectionsByIndex(directions, i);

                            // 2.get resource string
                            string strDirection = HslApp.StringManager.GetString(HslAnimationUtil.GetDirectionResourceString(direction, isReverse));

                            directionCombo.AddItem(new Data(strDirection));
                        }
                        break;
                    }
                case 1://IDC_EFFECT_FONTNAME
                    {
                        Combo fontNameCombo = (Combo)this.Find("IDC_FontName", true);
                        if (fontNameCombo == null)
                        {
                            break;
                        }

                        // 1.取得当前页
                        HslFrame frame = HslApp.Instance.Current;
                        if (frame == null)
                        {
                            return;
                        }

                        // 2.取得字体共享类实例化对象
                        HslAppModule.HslTextFontHelper textFontHelper = frame.GetTextFontHelper();
                        if (textFontHelper == null)
                        {
                            return;
                        }

                        // Each font arrives as a name and a flag; both go to GetFontImageIndex to
                        // pick the image shown next to the name.
                        List<KeyValuePair<string, bool>> items = textFontHelper.GetSystemFontTypeFaces();
                        InitFontNameCtrl(fontNameCombo, items);
                        break;
                    }
                case 2://IDC_EFFECT_FONTSTYLE
                    {
                        Combo fontStyleCombo = (Combo)this.Find("IDC_FontStyle", true);
                        if (fontStyleCombo == null)
                        {
                            break;
                        }

                        // Flags absent from Set keep their current value, which is false when the
                        // dialog opens.
                        if (Set.ItemExist((int)ItemId.IDC_FontStyleBold))
                        {
                            isBold = Set.GetUInt((int)ItemId.IDC_FontStyleBold) != 0 ? true : false;
                        }

                        if (Set.ItemExist((int)ItemId.IDC_FontStyleItalic))
                        {
                            isItalic = Set.GetUInt((int)ItemId.IDC_FontStyleItalic) != 0 ? true : false;
                        }

                        if (Set.ItemExist((int)ItemId.IDC_FontStyleUnderline))
                        {
                            isUnderline = Set.GetUInt((int)ItemId.IDC_FontStyleUnderline) != 0 ? true : false;
                        }

                        // SetFontStyle both adds the three toggle entries and returns the summary
                        // text shown in the box.
                        fontStyleCombo.Text = SetFontStyle(isBold, isItalic, isUnderline);

                        break;
                    }
                case 3://IDC_EFFECT_FONTSIZE
                    {
                        Combo fontSizeCombo = (Combo)this.Find("IDC_FontSize", true);
                        if (fontSizeCombo == null)
                        {
                            break;
                        }

                        Combo fontSizeStyleCombo = (Combo)this.Find("IDC_FontSizeStyle", true);
                        if (fontSizeStyleCombo == null)
                        {
                            break;
                        }

                        // Size entries are added in the order fontSizeCombo_Commanding maps to 25,
                        // 50, 150 and 400 percent, and the style entries in the order stored as 1
                        // and 2.
                        string strVerySamll = Engine.StringManager.GetString("IDS_AnimationEffectFontSizeVerySmall");
                        fontSizeCombo.AddItem(new Data(strVerySamll));
                        string strSamll = Engine.StringManager.GetString("IDS_AnimationEffectFontSizeSmall");
                        fontSizeCombo.AddItem(new Data(strSamll));
                        string strLarge = Engine.StringManager.GetString("IDS_AnimationEffectFontSizeLarge");
                        fontSizeCombo.AddItem(new Data(strLarge));
                        string strVeryLarge = Engine.StringManager.GetString("IDS_AnimationEffectFontSizeVeryLarge");
                        fontSizeCombo.AddItem(new Data(strVeryLarge));

                        string strInstantly = Engine.StringManager.GetString("IDS_AnimationEffectFontSizeStyleInstantly");
                        fontSizeStyleCombo.AddItem(new Data(strInstantly));
                        string strGradually = Engine.StringManager.GetString("IDS_AnimationEffectFontSizeStyleGradually");
                        fontSizeStyleCombo.AddItem(new Data(strGradually));
                        break;
                    }
                case 4://IDC_EFFECT_COLOR
                    {
                        break;
                    }
                case 5://IDC_EFFECT_TWOCOLOR
                    {
                        break;
                    }
                case 6://IDC_EFFECT_OPACITY
                    {
                        Combo opacityCombo = (Combo)this.Find("IDC_Opacity", true);
                        if (opacityCombo == null)
                        {
                            break;
                        }

                        // Entry order matches the mappings in OpacityCombo_Commanding and
                        // SetOpacityPropertyCtrl.
                        opacityCombo.AddItem(new Data("25%"));
                        opacityCombo.AddItem(new Data("50%"));
                        opacityCombo.AddItem(new Data("75%"));
                        opacityCombo.AddItem(new Data("100%"));
                        break;
                    }
                case 7://IDC_EFFECT_ZOOM
                    {
                        break;
                    }
                case 8://IDC_EFFECT_ROTATION
                    {
                        Combo rotationCombo = (Combo)this.Find("IDC_RotationCombo", true);
                        if (rotationCombo == null)
                        {
                            break;
                        }

                        // Five entries: four preset angles at positions 0 to 3 and the custom
                        // entry at position 4, the position the rotation handlers and
                        // SetRotationPropertyCtrl use for any other angle.
                        string strUserCustom = Engine.StringManager.GetString("IDS_UserCustom", true);

                        rotationCombo.AddItem(new Data("90˚"));
                        rotationCombo.AddItem(new Data("180˚"));
                        rotationCombo.AddItem(new Data("360˚"));
                        rotationCombo.AddItem(new Data("720˚"));
                        rotationCombo.AddItem(new Data(strUserCustom));
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Adds each font with its type image; it repeats its caller's frame and helper lookups and
        /// adds nothing if any of them is missing.
        /// </summary>
        private void InitFontNameCtrl(Combo combo, List<KeyValuePair<string, bool>> fontNames)
        {
            // 1.取得当前页
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }

            // 2.取得字体共享类实例化对象
            HslAppModule.HslTextFontHelper textFontHelper = frame.GetTextFontHelper();
            if (textFontHelper == null)
            {
                return;
            }
            OfficeControlEngine officeControlEngine = HslApp.ControlEngine as OfficeControlEngine;
            FontListInfoManager fontlistInfoManager = officeControlEngine.FontListInfoManager;

            if (fontlistInfoManager == null)
            {
                return;
            }

            if (combo == null)
            {
                return;
            }

            // 3.设置整个控件
            if (fontNames != null)
            {
                foreach (KeyValuePair<string, bool> item in fontNames)
                {
                    combo.AddItem(new Data(item.Key, fontlistInfoManager.GetFontTypeImage(textFontHelper.GetFontImageIndex(item.Key, item.Value))));
                }
            }
        }

        /// <summary>
        /// 动画效果：修改类型CTRL的值
        /// </summary>
        /// <param name="effectType"></param>
        /// <param name="animationID"></param>
        private void SetTypeCtrl(int effectType, int animationID)
        {
            // Pushes stored values into the option controls for the effect type. Font style has no
            // case because InitTypeCtrl already set its text, and zoom has no controls.
            switch (effectType)
            {
                case 0://IDC_EFFECT_DIRECTION
                    {
                        SetDirectionPropertyCtrl(animationID);
                        break;
                    }
                case 1://IDC_EFFECT_FONTNAME
                    {
                        SetFontNamePropertyCtrl();
                        break;
                    }
                case 3://IDC_EFFECT_FONTSIZE
                    {
                        SetFontSizePropertyCtrl();
                        break;
                    }
                case 4://IDC_EFFECT_COLOR
                    {
                        SetColorPropertyCtrl();
                        break;
                    }
                case 5://IDC_EFFECT_TWOCOLOR
                    {
                        SetTwoColorPropertyCtrl();
                        break;
                    }
                case 6://IDC_EFFECT_OPACITY
                    {
                        SetOpacityPropertyCtrl();
                        break;
                    }
                case 8://IDC_EFFECT_ROTATION
                    {
                        SetRotationPropertyCtrl();
                        break;
                    }
                default:
                    break;
            }

        }

        private void SetDirectionPropertyCtrl(int animationID)
        {
            Combo directionCombo = (Combo)this.Find("IDC_Direction", true);
            if (directionCombo == null)
            {
                return;
            }

            // With no stored direction nothing is selected; otherwise the stored value is used as
            // the position, matching how InitTypeCtrl filled the list.
            if (!Set.ItemExist((int)ItemId.IDC_Direction))
            {
                directionCombo.SelectedIndex = -1;
                return;
            }

            int direction = (int)Set.GetUInt((int)ItemId.IDC_Direction);
            directionCombo.SelectedIndex = direction;
        }

        private void SetFontNamePropertyCtrl()
        {
            Combo fontNameCombo = (Combo)this.Find("IDC_FontName", true);
            if (fontNameCombo == null)
            {
                return;
            }

            if (Set.ItemExist((int)ItemId.IDC_FontName))
            {
                string fontName = Set.GetString((int)ItemId.IDC_FontName);

                // A stored name that is not among the listed system fonts is shown as text with no
                // selection.
                int nIndex = fontNameCombo.FindString(fontName);
                if (nIndex == -1)
                {
                    fontNameCombo.SelectedIndex = -1;
                    fontNameCombo.Text = fontName;
                    return;
                }

                fontNameCombo.SelectedIndex = nIndex;
                return;
            }

            fontNameCombo.SelectedIndex = -1;
        }

        /// <summary>
        /// Shows the stored size and style. Sizes 25, 50, 150 and 400 select their entry and show
        /// their percent text; any other size shows with two decimals and no selection, so 120
        /// shows as 120.00 in the current culture. A stored style of 1 selects the first entry and
        /// any other style the second.
        /// </summary>
        private void SetFontSizePropertyCtrl()
        {
            Combo fontSizeCombo = (Combo)this.Find("IDC_FontSize", true);
            if (fontSizeCombo == null)
            {
                return;
            }
            Combo fontSizeStyleCombo = (Combo)this.Find("IDC_FontSizeStyle", true);
            if (fontSizeStyleCombo == null)
            {
                return;
            }

            string keyword;
            int sizeIndex = -1;
            float fSize = 18f;
            if (Set.ItemExist((int)ItemId.IDC_FontSize))
            {
                fSize = Set.GetFloat((int)ItemId.IDC_FontSize);

                if (fSize == 25)
                {
                    keyword = "25%";
                    sizeIndex = 0;
                }
                else if (fSize == 50)
                {
                    keyword = "50%";
                    sizeIndex = 1;
                }
                else if (fSize == 150)
                {
                    keyword = "150%";
                    sizeIndex = 2;
                }
                else if (fSize == 400)
                {
                    keyword = "400%";
                    sizeIndex = 3;
                }
                else
                {
                    keyword = string.Format("{0:F2}", fSize);
                }

                fontSizeCombo.SelectedIndex = sizeIndex;
                fontSizeCombo.Text = keyword;
            }
            else
            {
                fontSizeCombo.SelectedIndex = -1;
            }

            if (Set.ItemExist((int)ItemId.IDC_FontSizeStyle))
            {
                int nStyle = (int)Set.GetUInt((int)ItemId.IDC_FontSizeStyle);
                if (nStyle == 1)
                {
                    fontSizeStyleCombo.SelectedIndex = 0;
                }
                else
                {
                    fontSizeStyleCombo.SelectedIndex = 1;
                }
            }
            else
            {
                fontSizeStyleCombo.SelectedIndex = -1;
            }
        }

        //设置颜色ctrl的颜色方案
        private void SetColorSchemeColorPicker(ColorPicker colorPicker, ColorScheme colorScheme)
        {
            // Gives the picker the dialog's color scheme and a default palette of ten scheme-based
            // colors: two text, two background and six accent colors.
            if (colorPicker == null)
            {
                return;
            }

            colorPicker.ColorScheme = colorScheme;
            ColorInfo[] paletteColors = new ColorInfo[]
            {
                new ColorInfo(ColorSchemeStyle.Text1), 
	            new ColorInfo(ColorSchemeStyle.Background1), 
	            new ColorInfo(ColorSchemeStyle.Text2),
	            new ColorInfo(ColorSchemeStyle.Background2),
	            new ColorInfo(ColorSchemeStyle.Accent1),
	            new ColorInfo(ColorSchemeStyle.Accent2), 
	            new ColorInfo(ColorSchemeStyle.Accent3),
	            new ColorInfo(ColorSchemeStyle.Accent4),
	            new ColorInfo(ColorSchemeStyle.Accent5),
	            new ColorInfo(ColorSchemeStyle.Accent6)
            };
            colorPicker.SetDefaultPaletteColors(paletteColors, null);
        }

        //初始化Ctrl的颜色方案
        private void InitColorScheme()
        {
            // Converts the nested scheme set once; every later picker setup reads this field.
            HncParameterSet paramSetColorScheme = Set.GetItemSet((int)ItemId.IDC_ColorScheme);
            m_ColorScheme = Hnc.Office.Util.ParameterSetUtil.ToColorScheme(paramSetColorScheme);
        }

        private ColorScheme GetColorScheme()
        {
            return m_ColorScheme;
        }

        private void SetColorScheme(ColorScheme coloScheme)
        {
            m_ColorScheme = coloScheme;
        }

        /// <summary>
        /// 动画效果：修改字体颜色属性
        /// </summary>
        private void SetColorPropertyCtrl()
        {
            // Needs both the button and the picker before touching either.
            ColorButton colorButton = this.Find("IDC_Color", true) as ColorButton;
            if (colorButton == null)
            {
                return;
            }
            ColorPicker colorPicker = this.Find("IDC_ColorPicker", true) as ColorPicker; //<!-- hsl_adjust 20091023:使颜色“主题色”生效 -->
            if (colorPicker == null)
            {
                return;
            }


            // With no stored color the button is disabled and the picker keeps its layout state.
            if (!Set.ItemExist((int)ItemId.IDC_Color))
            {
                // 没有传递颜色信息则，设置“不可用”
                ((View)colorButton).IsEnabled = false;
                return;
            }

            HncParameterSet colorPs = Set.GetItemSet((int)ItemId.IDC_Color);
            // A stored color without a type item leaves the button, the picker and its scheme as
            // the layout set them.
            if (!colorPs.ItemExist((int)ColorInfoId.IDC_Type))
            {
                return;
            }

            ColorInfo colorInfo = new ColorInfo(Hnc.Office.Util.ParameterSetUtil.ToColorInfo(colorPs));
            colorButton.ColorInfo = colorInfo;
            // The picker's change handler is attached only later by InitCommandingEffectTab, so
            // this assignment does not pass through OnColorPickerColorChanged; the button was set
            // directly above.
            colorPicker.CurrentColor = colorInfo; //<!-- hsl_adjust 20091023:使颜色“主题色”生效 -->
            SetColorSchemeColorPicker(colorPicker, GetColorScheme());
        }

        /// <summary>
        /// 动画效果：修改两种字体颜色的属性
        /// </summary>
        private void SetTwoColorPropertyCtrl()
        {
            // All four controls must exist; each stored color is then applied on its own, so a
            // missing item leaves only its pair at the layout state.
            ColorButton colorButtonFirst = this.Find("IDC_ColorFirst", true) as ColorButton;
            if (colorButtonFirst == null)
            {
                return;
            }
            ColorButton colorButtonSecond = this.Find("IDC_ColorSecond", true) as ColorButton;
            if (colorButtonSecond == null)
            {
                return;
            }

            ColorPicker colorPickerFirst = this.Find("IDC_ColorFirstPicker", true) as ColorPicker;
            if (colorPickerFirst == null)
            {
                return;
            }
            ColorPicker colorPickerSecond = this.Find("IDC_ColorSecondPicker", true) as ColorPicker;
            if (colorPickerSecond == null)
            {
                return;
            }

            if (Set.ItemExist((int)ItemId.IDC_ColorFirst))
            {
                // 一开始颜色
                HncParameterSet colorPs1 = Set.GetItemSet((int)ItemId.IDC_ColorFirst);
                ColorInfo colorInfo1 = new ColorInfo(Hnc.Office.Util.ParameterSetUtil.ToColorInfo(colorPs1));
                colorButtonFirst.ColorInfo = colorInfo1;
                colorPickerFirst.CurrentColor = colorInfo1;
                SetColorSchemeColorPicker(colorPickerFirst, GetColorScheme());
            }

            if (Set.ItemExist((int)ItemId.IDC_ColorSecond))
            {
                // 一开始颜色
                HncParameterSet colorPs2 = Set.GetItemSet((int)ItemId.IDC_ColorSecond);
                ColorInfo colorInfo2 = new ColorInfo(Hnc.Office.Util.ParameterSetUtil.ToColorInfo(colorPs2));
                colorButtonSecond.ColorInfo = colorInfo2;
                colorPickerSecond.CurrentColor = colorInfo2;
                SetColorSchemeColorPicker(colorPickerSecond, GetColorScheme());
            }
        }

        /// <summary>
        /// 动画效果：修改不透明度属性
        /// </summary>
        private void SetOpacityPropertyCtrl()
        {
            // Works like SetFontSizePropertyCtrl for percent opacity: 25, 50, 75 and 100 select
            // their entry, and any other value shows as percent text with no selection, so 60
            // shows as 60%.
            Combo opacityCombo = (Combo)this.Find("IDC_Opacity", true);
            if (opacityCombo == null)
            {
                return;
            }

            string keyword;
            int sizeIndex = -1;
            float fSize = 25f;
            if (Set.ItemExist((int)ItemId.IDC_Opacity))
            {
                fSize = Set.GetFloat((int)ItemId.IDC_Opacity);

                if (fSize == 25)
                {
                    keyword = "25%";
                    sizeIndex = 0;
                }
                else if (fSize == 50)
                {
                    keyword = "50%";
                    sizeIndex = 1;
                }
                else if (fSize == 75)
                {
                    keyword = "75%";
                    sizeIndex = 2;
                }
                else if (fSize == 100)
                {
                    keyword = "100%";
                    sizeIndex = 3;
                }
                else
                {
                    keyword = string.Format("{0}%", fSize);
                }

                opacityCombo.SelectedIndex = sizeIndex;
                opacityCombo.Text = keyword;
            }
            else
            {
                opacityCombo.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// 动画效果：修改自旋属性
        /// </summary>
        private void SetRotationPropertyCtrl()
        {
            // Reverses the sign rule of OnOK. Preset angles 90, 180, 360 and 720 select entries 0
            // to 3 and leave the check as it is. Any other angle selects the custom entry; a
            // negative one ticks the check and rewrites Set with the absolute value, so -45 ends
            // as 45 in Set and in the spin with the check on, and OnOK negates it again if the
            // check stays ticked. A negative preset such as -90 also lands on the custom entry.
            Combo rotationCombo = (Combo)this.Find("IDC_RotationCombo", true);
            if (rotationCombo == null)
            {
                return;
            }
            Spin rotationSpin = (Spin)this.Find("IDC_RotationSpin", true);
            if (rotationSpin == null)
            {
                return;
            }
            Check rotationCheck = (Check)this.Find("IDC_RotationCheck", true);
            if (rotationCheck == null)
            {
                return;
            }

            int rotationType = -1;
            int rotation = 0;
            if (Set.ItemExist((int)ItemId.IDC_RotationSpin))
            {
                rotation = Set.GetInt((int)ItemId.IDC_RotationSpin);
                if (rotation == 90)
                {
                    rotationType = 0;
                }
                else if (rotation == 180)
                {
                    rotationType = 1;
                }
                else if (rotation == 360)
                {
                    rotationType = 2;
                }
                else if (rotation == 720)
                {
                    rotationType = 3;
                }
                else
                {
                    rotationType = 4;
                    if (rotation < 0)
                    {
                        rotationCheck.IsChecked = true;
                        Set.SetInt((int)ItemId.IDC_RotationSpin, (int)Parameter.VT_i4, Math.Abs(rotation));
                    }
                    else
                    {
                        rotationCheck.IsChecked = false;
                    }
                }

                // The spin shows the magnitude in every branch, presets included.
                rotationSpin.Value = Math.Abs(rotation);
                rotationCombo.SelectedIndex = rotationType;
            }
            else
            {
                rotationCombo.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Appends one toggle entry per style to the font style combo and returns the summary text;
        /// it does not clear entries already there. An active style gets the unset caption and is
        /// listed in the summary, an inactive one gets the set caption. With bold and italic on,
        /// the summary is the bold name, a space, the italic name and a trailing space; with none
        /// on it is the none string. Returns null when the combo is missing.
        /// </summary>
        private string SetFontStyle(bool bIncludedBold, bool bIncludedItalic, bool bIncludedUnderline)
        {
            Combo fontStyleCombo = (Combo)this.Find("IDC_FontStyle", true);
            if (fontStyleCombo == null)
            {
                return null;
            }

            StringBuilder tempStr = new StringBuilder();
            StringBuilder orUnStr = new StringBuilder();

            string bExists = Engine.StringManager.GetString("IDS_FontStyleSet");
            string bDonExists = Engine.StringManager.GetString("IDS_FontStyleUnSet");
            bool isCheck = true;
            string strBold = Engine.StringManager.GetString("IDS_Animation_Propertie_FontStyle_Bold");
            if (bIncludedBold)
            {
                orUnStr.AppendFormat("{0} ", strBold);
                tempStr.AppendFormat("{0} {1}", strBold, bDonExists);
                isCheck = false;
            }
            else
            {
                tempStr.AppendFormat("{0} {1}", strBold, bExists);
            }
            fontStyleCombo.AddItem(new Data(tempStr.ToString()));
            tempStr.Clear();

            string strItalic = Engine.StringManager.GetString("IDS_Animation_Propertie_FontStyle_Italic");
            if (bIncludedItalic)
            {
                orUnStr.AppendFormat("{0} ", strItalic);
                tempStr.AppendFormat("{0} {1}", strItalic, bDonExists);
                isCheck = false;
            }
            else
            {
                tempStr.AppendFormat("{0} {1}", strItalic, bExists);
            }
            fontStyleCombo.AddItem(new Data(tempStr.ToString()));
            tempStr.Clear();

            string strUnderline = Engine.StringManager.GetString("IDS_Animation_Propertie_FontStyle_Underline");
            if (bIncludedUnderline)
            {
                orUnStr.AppendFormat("{0} ", strUnderline);
                tempStr.AppendFormat("{0} {1}", strUnderline, bDonExists);
                isCheck = false;
            }
            else
            {
                tempStr.AppendFormat("{0} {1}", strUnderline, bExists);
            }
            fontStyleCombo.AddItem(new Data(tempStr.ToString()));
            tempStr.Clear();

            if (isCheck)
            {
                string strNo = Engine.StringManager.GetString("IDS_NONE");
                orUnStr.AppendFormat("{0}", strNo);
            }

            return orUnStr.ToString();
        }

        //text animation ctrl
        private void InitTextAnimationCtrl()
        {
            // Fills the three text units and selects the stored unit, falling back to the first
            // for an absent or unknown value, then sets the delay step: 0.1 for delay type 0, 1
            // otherwise.
            Combo textAnimationCombo = this.Find("IDC_TextAnimation", true) as Combo;
            Spin textDelaySpin = this.Find("IDC_TextDelay", true) as Spin;
            if (textAnimationCombo == null || textDelaySpin == null)
            {
                return;
            }

            textAnimationCombo.AddItem(new Data(Engine.StringManager.GetString("IDS_TextAnimationUnitAll")));
            textAnimationCombo.AddItem(new Data(Engine.StringManager.GetString("IDS_TextAnimationUnitWord")));
            textAnimationCombo.AddItem(new Data(Engine.StringManager.GetString("IDS_TextAnimationUnitChar")));

            HslAnimationDef.TextAnimationUnit unit = HslAnimationDef.TextAnimationUnit.textAnimationUnitAll;
            if (Set.ItemExist((int)ItemId.IDC_TextAnimation))
            {
                unit = (HslAnimationDef.TextAnimationUnit)Set.GetUInt((int)ItemId.IDC_TextAnimation);
            }

            switch (unit)
            {
                case HslAnimationDef.TextAnimationUnit.textAnimationUnitAll:
                    {
                        textAnimationCombo.SelectedIndex = 0;
                        break;
                    }
                case HslAnimationDef.TextAnimationUnit.textAnimationUnitWord:
                    {
                        textAnimationCombo.SelectedIndex = 1;
                        break;
                    }
                case HslAnimationDef.TextAnimationUnit.textAnimationUnitChar:
                    {
                        textAnimationCombo.SelectedIndex = 2;
                        break;
                    }
                default:
                    {
                        textAnimationCombo.SelectedIndex = 0;
                        break;
                    }
            }

            int nType = 0;
            if (Set.ItemExist((int)ItemId.IDC_TextDelayType))
            {
                nType = (int)Set.GetUInt((int)ItemId.IDC_TextDelayType);
            }

            if (nType == 0)
            {
                textDelaySpin.Increase = 0.1;
            }
            else
            {
                textDelaySpin.Increase = 1;
            }
        }

        //IDC_CMB_SOUND
        /// <summary>
        /// 初始化 声音 Combo控件
        /// </summary>
        private void InitSoundComboCtrl()
        {
            // Builds the sound list in one layout: none at 0, stop at 1, user sounds from 2,
            // template sounds after them and other last. With 2 user and 3 template sounds the
            // user sounds sit at 2 and 3, the templates at 4 to 6 and other at 7.
            // SetSoundComboCtrl and OnSelectComboSound both depend on this layout.
            Combo combo = (Combo)this.Find("IDC_Sound", true);
            if (combo == null)
            {
                return;
            }

            combo.AddItem(new Data(Engine.StringManager.GetString("IDS_SoundNone")));
            combo.AddItem(new Data(Engine.StringManager.GetString("IDS_SoundStop")));
            // User sounds are added before template sounds because the template offset is computed
            // from the user count.
            InitUserSound();
            InitTemplateSound();
            combo.AddItem(new Data(Engine.StringManager.GetString("IDS_SoundOther")));
        }

        /// <summary>
        /// 初始化用户声音
        /// </summary>
        private void InitUserSound()
        {
            Combo combo = (Combo)this.Find("IDC_Sound", true);
            if (combo == null)
            {
                return;
            }

            // 1.取得当前页
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }

            HslSoundList list = frame.GetSoundList();
            if (list != null)
            {
                // The names come from the frame's sound list, or are empty when it has none.
                // SetSoundComboCtrl and SelectOtherSound read this array later.
                UserSoundNames = list.GetUserSoundNames();
            }
            else
            {
                UserSoundNames = new string[0];
            }

            foreach (string item in UserSoundNames)
            {
                combo.AddItem(new Data(item));
            }
        }

        /// <summary>
        /// 初始化模板声音
        /// </summary>
        private void InitTemplateSound()
        {
            Combo combo = (Combo)this.Find("IDC_Sound", true);
            if (combo == null)
            {
                return;
            }

            // 1.取得当前页
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }

            HslSoundList list = frame.GetSoundList();
            if (list != null)
            {
                SoundNames = list.GetSoundNames();
            }
            else
            {
                SoundNames = new string[0];
            }

            foreach (string item in SoundNames)
            {
                combo.AddItem(new Data(item));
            }
        }

        /// <summary>
        /// 选择播放的声音
        /// </summary>
        private void SetSoundComboCtrl()
        {
            Combo combo = (Combo)this.Find("IDC_Sound", true);
            if (combo == null)
            {
                return;
            }

            // 1.取得当前页
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }

            // Holds the user sound count, which is the number of entries between the two leading
            // ones and the first template sound.
            int templateSoundCount = UserSoundNames.Length;
            int soundType = 0;
            if (Set.ItemExist((int)ItemId.IDC_SoundType))
            {
                soundType = (int)Set.GetUInt((int)ItemId.IDC_SoundType);
            }
            else
            {
                // With no stored type the selection is cleared, but soundType stays 0 and the
                // switch below still runs for that value and may select again.
                combo.SelectedIndex = -1;
            }

            switch (soundType)
            {
                case (int)HslDef.HslSoundType.soundTypeNone:// 无声音
                    {
                        combo.SelectedIndex = 0;
                        break;
                    }
                case (int)HslDef.HslSoundType.soundTypeStop:// “停止上一声音”
                    {
                        // 与窗口直接位置有关系：1.none； 2.stop；3.上一次用户设置的声音；4.使用模板声音；5.other
                        combo.SelectedIndex = 1;
                        break;
                    }
                case (int)HslDef.HslSoundType.soundTypeTemplateSound:// 模板声音类型
                    {
                        if (Set.ItemExist((int)ItemId.IDC_SoundIndex))
                        {
                            int soundIndex = (int)Set.GetUInt((int)ItemId.IDC_SoundIndex);
                            // Template position is the stored index plus the user count plus the
                            // two leading entries: index 1 with 2 user sounds selects position 5.
                            combo.SelectedIndex = (soundIndex + templateSoundCount + 2);
                        }
                        else
                        {
                            combo.SelectedIndex = -1;
                        }
                        break;
                    }
                case (int)HslDef.HslSoundType.soundTypeOtherFile:// “其他声音”
                    {
                        if (Set.ItemExist((int)ItemId.IDC_SoundFilePath))
                        {
                            string filePath = Set.GetString((int)ItemId.IDC_SoundFilePath);
                            bool bFind = false;
                            int nPos = 0;
                            // The stored path is compared with the user sound names, the same
                            // strings OnSelectComboSound and SelectOtherSound store as the path; a
                            // match at nPos selects position nPos plus 2.
                            foreach (string item in UserSoundNames)
                            {
                                if (string.Compare(filePath, item) == 0)
                                {
                                    bFind = true;
                                    break;
                                }

                                nPos++;
                            }

                            if (bFind)
                            {
                                combo.SelectedIndex = (nPos + 2);
                                break;
                            }

                            // A path not among the user sounds is added to the frame's list and
                            // the name array refreshed; its file name is then inserted at position
                            // 2, the first user slot, and selected.
                            HslSoundList list = frame.GetSoundList();
                            if (list != null)
                            {
                                list.InsertExternalSoundItem(filePath, true);
                                UserSoundNames = list.GetUserSoundNames();
                            }

                            combo.InsertItem(2, new Data(System.IO.Path.GetFileName(filePath)));
                            combo.SelectedIndex = 2;
                        }
                        else
                        {
                            combo.SelectedIndex = -1;
                        }
                        break;
                    }
                default:
                    {
                        combo.SelectedIndex = -1;
                        break;
                    }
            }
        }

        //* 初始化时间选项卡*******************************************
        private bool InitTimingTab(Tab tab)
        {
            // Fills the timing tab; InitRepeatCtrl runs before SetRepeatCtrl so the repeat combo
            // has its entries when a position is selected.
            TabItem pageTabPage = tab.GetAt(2);
            if (pageTabPage == null)
            {
                return false;
            }

            InitStartCtrl();
            InitDelayCtrl();
            InitSpeedCtrl();
            InitRepeatCtrl();
            SetRepeatCtrl();
            InitLinkCtrl();

            return true;
        }

        //IDC_CMB_START
        /// <summary>
        /// 初始化开始 Combo控件
        /// </summary>
        private void InitStartCtrl()
        {
            // Three start entries, two of them with images; nothing is selected here, and the
            // binder stores the chosen position as IDC_Start.
            Combo startCombo = this.Find("IDC_Start", true) as Combo;
            if (startCombo == null)
            {
                return;
            }

            Image clickImg = this.Engine.ImageManager.GetImage("sm_mouse.png", Hnc.Controls.Manager.ImageCategory.Office);
            Image sequenceImg = this.Engine.ImageManager.GetImage("sm_animationspeed.png", Hnc.Controls.Manager.ImageCategory.Office);


            startCombo.AddItem(new Data(this.Engine.StringManager.GetString("IDS_AnimationStartByClick"), clickImg, null));
            startCombo.AddItem(new Data(this.Engine.StringManager.GetString("IDS_AnimationStartByConcurrent"), null));
            startCombo.AddItem(new Data(this.Engine.StringManager.GetString("IDS_AnimationStartBySerial"), sequenceImg));
            startCombo.SelectedIndex = -1;
        }

        //IDC_EDIT_DELAY
        private void InitDelayCtrl()
        {
            // Only when a delay item exists is the spin reset to 0; SetDelayCtrl later clamps
            // large stored values.
            Spin delaySpin = this.Find("IDC_Delay", true) as Spin;
            if (delaySpin == null)
            {
                return;
            }

            if (!Set.ItemExist((int)ItemId.IDC_Delay))
            {
                return;
            }

            delaySpin.Value = 0;
        }

        //IDC_CMB_PLAYTIME
        private void InitSpeedCtrl()
        {
            // Builds the speed list. With IDC_IsUsePlayTime nonzero each of the five speeds is the
            // localized seconds format filled with 5, 3, 2, 1 or 0.5 followed by the speed name in
            // parentheses, and the next-click and loop entries follow at positions 5 and 6.
            // Otherwise only the five speed names are added. An empty seconds format leaves just
            // the parenthesized name.
            Combo speedCombo = this.Find("IDC_PlayTime", true) as Combo;
            if (speedCombo == null)
            {
                return;
            }

            int isUsePlayTime = 0;
            if (Set.ItemExist((int)ItemId.IDC_IsUsePlayTime))
            {
                isUsePlayTime = (int)Set.GetUInt((int)ItemId.IDC_IsUsePlayTime);
            }

            if (isUsePlayTime != 0)
            {
                string strSpeed = this.Engine.StringManager.GetString("IDS_SpeedSecond");
                StringBuilder sbSpeed = new StringBuilder();
                string strSlow = Engine.StringManager.GetString("IDS_AnimationSpeedSlowSlow");
                if (!string.IsNullOrEmpty(strSpeed))
                {
                    // AppendFormat treats the resource string as a composite format whose first
                    // argument is the number of seconds.
                    sbSpeed.AppendFormat(strSpeed, 5);
                }

                sbSpeed.AppendFormat("({0})", strSlow);
                string keyword = sbSpeed.ToString();

                speedCombo.AddItem(new Data(keyword));
                sbSpeed.Clear();

                strSlow = Engine.StringManager.GetString("IDS_AnimationSpeedSlow");
                if (!string.IsNullOrEmpty(strSpeed))
                {
                    sbSpeed.AppendFormat(strSpeed, 3);
                }

                sbSpeed.AppendFormat("({0})", strSlow);
                keyword = sbSpeed.ToString();

                speedCombo.AddItem(new Data(keyword));
                sbSpeed.Clear();

                strSlow = Engine.StringManager.GetString("IDS_AnimationSpeedNormal");
                if (!string.IsNullOrEmpty(strSpeed))
                {
                    sbSpeed.AppendFormat(strSpeed, 2);
                }

                sbSpeed.AppendFormat("({0})", strSlow);
                keyword = sbSpeed.ToString();

                speedCombo.AddItem(new Data(keyword));
                sbSpeed.Clear();

                strSlow = Engine.StringManager.GetString("IDS_AnimationSpeedFast");
                if (!string.IsNullOrEmpty(strSpeed))
                {
                    sbSpeed.AppendFormat(strSpeed, 1);
                }

                sbSpeed.AppendFormat("({0})", strSlow);
                keyword = sbSpeed.ToString();

                speedCombo.AddItem(new Data(keyword));
                sbSpeed.Clear();

                strSlow = Engine.StringManager.GetString("IDS_AnimationSpeedFastFast");
                if (!string.IsNullOrEmpty(strSpeed))
                {
                    sbSpeed.AppendFormat(strSpeed, 0.5);
                }

                sbSpeed.AppendFormat("({0})", strSlow);
                keyword = sbSpeed.ToString();

                speedCombo.AddItem(new Data(keyword));
                sbSpeed.Clear();

                keyword = Engine.StringManager.GetString("IDS_AnimationRepeatNextClick");
                speedCombo.AddItem(new Data(keyword));

                keyword = Engine.StringManager.GetString("IDS_AnimationRepeatLoop");
                speedCombo.AddItem(new Data(keyword));
            }
            else
            {
                string keyword = Engine.StringManager.GetString("IDS_AnimationSpeedSlowSlow");
                speedCombo.AddItem(new Data(keyword));

                keyword = Engine.StringManager.GetString("IDS_AnimationSpeedSlow");
                speedCombo.AddItem(new Data(keyword));

                keyword = Engine.StringManager.GetString("IDS_AnimationSpeedNormal");
                speedCombo.AddItem(new Data(keyword));

                keyword = Engine.StringManager.GetString("IDS_AnimationSpeedFast");
                speedCombo.AddItem(new Data(keyword));

                keyword = Engine.StringManager.GetString("IDS_AnimationSpeedFastFast");
                speedCombo.AddItem(new Data(keyword));
            }
        }

        //IDC_EDIT_DELAY
        private void SetDelayCtrl()
        {
            //PC端存储的开始延时换算成秒为单位，范围为0-60;PPT2010的ctrl是以分钟为单位，范围0-1
            Spin delaySpin = this.Find("IDC_Delay", true) as Spin;
            if (delaySpin == null)
            {
                return;
            }

            if (!Set.ItemExist((int)ItemId.IDC_Delay))
            {
                return;
            }

            // Values above 60 are clamped in both the spin and Set, so 75 becomes 60; values at or
            // below 60 are left untouched.
            if (Set.GetFloat((int)ItemId.IDC_Delay) > 60)
            {
                delaySpin.Value = 60;
                Set.SetFloat((int)ItemId.IDC_Delay, (int)Parameter.VT_r4, 60);
            }
        }

        //IDC_CMB_PLAYTIME
        private void SetSpeedCtrl()
        {
            // Reverse of the speed stage in OnOK; an absent duration type clears the selection.
            Combo speedCombo = this.Find("IDC_PlayTime", true) as Combo;
            if (speedCombo == null)
            {
                return;
            }

            int durationType = 0;
            if (!this.Set.ItemExist((int)ItemId.IDC_DurationType))
            {
                speedCombo.SelectedIndex = -1;
                return;
            }

            durationType = (int)Set.GetUInt((int)ItemId.IDC_DurationType);
            switch (durationType)
            {
                case 0:
                    {
                        if (!Set.ItemExist((int)ItemId.IDC_Duration))
                        {
                            speedCombo.SelectedIndex = -1;
                            break;
                        }
                        int hslDur = (int)Set.GetUInt((int)ItemId.IDC_Duration);
                        // A duration matching a preset selects that preset; otherwise it is shown
                        // as seconds text with no selection, so 2500 becomes the seconds format
                        // filled with 2.5, text that OnOK parses when nothing is selected.
                        int index = HslAppModule.HslActionUtil.GetSpeedIndexByHslDur(hslDur);
                        if (index != -1)
                        {
                            speedCombo.SelectedIndex = index;
                            break;
                        }

                        string strSpeed;

                        StringBuilder sbSpeed = new StringBuilder();
                        string strUnitSecond = Engine.StringManager.GetString("IDS_SpeedSecond");
                        if (!string.IsNullOrEmpty(strUnitSecond))
                        {
                            sbSpeed.AppendFormat(strUnitSecond, hslDur / 1000f);
                        }

                        strSpeed = sbSpeed.ToString();
                        speedCombo.SelectedIndex = -1;
                        speedCombo.Text = strSpeed;
                        break;

                    }
                case 1://单击下一项时
                    {
                        int isClickStart = 0;
                        if (Set.ItemExist((int)ItemId.IDC_IsUsePlayTime))
                        {
                            isClickStart = (int)Set.GetUInt((int)ItemId.IDC_IsUsePlayTime);
                        }

                        if (isClickStart != 0)
                        {
                            // Positions 5 and 6 exist only in the play-time list, so without
                            // IDC_IsUsePlayTime duration types 1 and 2 show no selection.
                            speedCombo.SelectedIndex = 5;
                            break;
                        }

                        speedCombo.SelectedIndex = -1;
                        break;
                    }
                case 2://单击动画播放循环时
                    {
                        int isClickStart = 0;
                        if (Set.ItemExist((int)ItemId.IDC_IsUsePlayTime))
                        {
                            isClickStart = (int)Set.GetUInt((int)ItemId.IDC_IsUsePlayTime);
                        }

                        if (isClickStart != 0)
                        {
                            speedCombo.SelectedIndex = 6;
                            break;
                        }

                        speedCombo.SelectedIndex = -1;
                        break;
                    }
                default:
                    {
                        speedCombo.SelectedIndex = -1;
                        break;
                    }
            }
        }

        //IDC_CMB_REPEAT
        private void InitRepeatCtrl()
        {
            // Eight entries in the order that repeatCombo_Commanding and SetRepeatCtrl map: none,
            // 2, 3, 4, 5, 10, next click and loop.
            Combo repeatCombo = this.Find("IDC_Repeat", true) as Combo;
            if (repeatCombo == null)
            {
                return;
            }

            string keyword = Engine.StringManager.GetString("IDS_AnimationRepeatNone");
            repeatCombo.AddItem(new Data(keyword));

            keyword = Engine.StringManager.GetString("IDS_AnimationRepeat2");
            repeatCombo.AddItem(new Data(keyword));

            keyword = Engine.StringManager.GetString("IDS_AnimationRepeat3");
            repeatCombo.AddItem(new Data(keyword));

            keyword = Engine.StringManager.GetString("IDS_AnimationRepeat4");
            repeatCombo.AddItem(new Data(keyword));

            keyword = Engine.StringManager.GetString("IDS_AnimationRepeat5");
            repeatCombo.AddItem(new Data(keyword));

            keyword = Engine.StringManager.GetString("IDS_AnimationRepeat10");
            repeatCombo.AddItem(new Data(keyword));

            keyword = Engine.StringManager.GetString("IDS_AnimationRepeatNextClick");
            repeatCombo.AddItem(new Data(keyword));

            keyword = Engine.StringManager.GetString("IDS_AnimationRepeatLoop");
            repeatCombo.AddItem(new Data(keyword));
        }

        //IDC_CMB_REPEAT
        private void SetRepeatCtrl() //HPPT_EditRepeatCountCtrl()
        {
            // Shows the stored repeat settings; a missing repeat type clears the selection.
            Combo repeatCombo = this.Find("IDC_Repeat", true) as Combo;
            if (repeatCombo == null)
            {
                return;
            }

            if (!Set.ItemExist((int)ItemId.IDC_RepeatType))
            {
                repeatCombo.SelectedIndex = -1;
                return;
            }

            int nType = (int)Set.GetUInt((int)ItemId.IDC_RepeatType);
            switch (nType)
            {
                case 0:
                    {
                        if (!Set.ItemExist((int)ItemId.IDC_Repeat))
                        {
                            repeatCombo.SelectedIndex = -1;
                            break;
                        }

                        int repeatValue = (int)Set.GetUInt((int)ItemId.IDC_Repeat);
                        int repeatIndex = -1;
                        switch (repeatValue)
                        {
                            case 0:
                                {
                                    repeatIndex = 0;
                                    break;
                                }
                            case 2:
                                {
                                    repeatIndex = 1;
                                    break;
                                }
                            case 3:
                                {
                                    repeatIndex = 2;
                                    break;
                                }
                            case 4:
                                {
                                    repeatIndex = 3;
                                    break;
                                }
                            case 5:
                                {
                                    repeatIndex = 4;
                                    break;
                                }
                            case 0x0a:
                                {
                                    repeatIndex = 5;
                                    break;
                                }
                            default:
                                {
                                    // A count outside the list is shown as text with no selection,
                                    // so 7 shows as 7; a count of 1 or any non-positive value
                                    // falls back to the none entry.
                                    if (repeatValue != 1 && repeatValue > 0)
                                    {
                                        StringBuilder tempStr = new StringBuilder();
                                        tempStr.AppendFormat("{0}", repeatValue);
                                        repeatCombo.SelectedIndex = -1;
                                        repeatCombo.Text = tempStr.ToString();
                                        return;
                                    }

                                    repeatIndex = 0;
                                    break;
                                }
                        }

                        repeatCombo.SelectedIndex = repeatIndex;
                        break;
                    }
                case 1:
                    {
                        repeatCombo.SelectedIndex = 6;
                        break;
                    }
                case 2:
                    {
                        repeatCombo.SelectedIndex = 7;
                        break;
                    }
                default:
                    {
                        repeatCombo.SelectedIndex = -1;
                        break;
                    }
            }
        }

        //IDC_COMBO_EFFECT
        private void InitLinkCtrl()
        {
            // Lists the names of the page's shapes; a name that cannot be read is skipped, so
            // later entries shift one position down from their shape index.
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }

            Combo linkCombo = this.Find("IDC_StartEffectCombo", true) as Combo;
            if (linkCombo == null)
            {
                return;
            }

            int count = frame.GetPageShapeCount();
            for (int i = 0; i < count; i++)
            {
                string strItemName = "";
                if (frame.GetPageShapeNameAt(i, ref strItemName))
                {
                    linkCombo.AddItem(new Data(strItemName));
                }
            }

            // The first entry is selected whenever the page reports any shapes.
            if (count != 0)
            {
                linkCombo.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 初始化“文本动画”选项卡
        /// </summary>
        /// <param name="tab">选项卡</param>
        /// <returns>结果</returns>
        private bool InitTextAnimationTab(Tab tab)
        {
            // The text animation tab is shown only when IDC_IsExistTextTab is nonzero and position
            // 3 exists; only then are its controls filled and set.
            if (!Set.ItemExist((int)ItemId.IDC_IsExistTextTab))
            {
                return false;
            }

            int isExistText = (int)Set.GetUInt((int)ItemId.IDC_IsExistTextTab);
            if (isExistText == 0x00)
            {
                return false;
            }

            TabItem pageTabPage = tab.GetAt(3);
            if (pageTabPage == null)
            {
                return false;
            }

            ((View)pageTabPage).Visibility = AttrType.Visibility.Show;

            InitTextDataCtrl();
            SetTextDataCtrl();

            return true;
        }

        /// <summary>
        /// 初始化“数据”组
        /// </summary>
        private void InitTextDataCtrl()
        {
            // Seven entries whose positions are the paragraph build codes GetParaBuildType reads:
            // 0 as a whole, 1 all at once, 2 to 6 the first to fifth level.
            Combo groupUnitCombo = this.Find("IDC_GroupUnit", true) as Combo;
            if (groupUnitCombo == null)
            {
                return;
            }

            groupUnitCombo.AddItem(new Data(Engine.StringManager.GetString("IDS_Asawhole")));
            groupUnitCombo.AddItem(new Data(Engine.StringManager.GetString("IDS_Allatonce")));
            groupUnitCombo.AddItem(new Data(Engine.StringManager.GetString("IDS_NthLevel1")));
            groupUnitCombo.AddItem(new Data(Engine.StringManager.GetString("IDS_NthLevel2")));
            groupUnitCombo.AddItem(new Data(Engine.StringManager.GetString("IDS_NthLevel3")));
            groupUnitCombo.AddItem(new Data(Engine.StringManager.GetString("IDS_NthLevel4")));
            groupUnitCombo.AddItem(new Data(Engine.StringManager.GetString("IDS_NthLevel5")));
        }

        /// <summary>
        /// 设置文本动画 “数据”组
        /// </summary>
        private void SetTextDataCtrl()
        {
            Combo groupUnitCombo = this.Find("IDC_GroupUnit", true) as Combo;
            if (groupUnitCombo == null)
            {
                return;
            }
            Spin autoStartSpin = this.Find("IDC_AutoStartSpin", true) as Spin;
            if (autoStartSpin == null)
            {
                return;
            }

            // The stored group unit is used directly as the position, and the auto-start value is
            // copied when present.
            if (Set.ItemExist((int)ItemId.IDC_GroupUnit))
            {
                groupUnitCombo.SelectedIndex = (int)Set.GetUInt((int)ItemId.IDC_GroupUnit);
            }
            if (Set.ItemExist((int)ItemId.IDC_AutoStartSpin))
            {
                autoStartSpin.Value = Set.GetFloat((int)ItemId.IDC_AutoStartSpin);
            }
        }

        /// <summary>
        /// 初始化“选项卡可见情况
        /// </summary>
        private void InitActiveTab(Tab tab, bool isAudioPlay)
        {
            // Chooses the starting tab by id, then selects the position of the first visible child
            // with that id; positions count hidden tabs too. If no visible child matches, for
            // example a stored 3 while the text tab is hidden, the loop ends at the child count
            // and position 0 is selected.
            int activeLabel = 0;
            if (Set.ItemExist((int)ItemId.IDC_AnimationTab))
            {
                activeLabel = (int)Set.GetUInt((int)ItemId.IDC_AnimationTab);
            }

            string tabId = "IDC_AnimationEffectTab";
            // A stored 0 prefers the audio tab only when InitAudioPlayTab showed it.
            switch (activeLabel)
            {
                case 0:
                    {
                        if (isAudioPlay)
                        {
                            tabId = "IDC_AnimationAudioPlayTab";
                        }
                        else
                        {
                            tabId = "IDC_AnimationEffectTab";
                        }
                        break;
                    }
                case 1:
                    {
                        tabId = "IDC_AnimationTimingTab";
                        break;
                    }
                case 2:
                    {
                        tabId = "IDC_AnimationAudioPlayTab";
                        break;
                    }
                case 3:
                    {
                        tabId = "IDC_AnimationTextAnimationTab";
                        break;
                    }
                default:
                    break;
            }

            int nCount = 0;
            foreach (Widget item in tab.Children)
            {
                TabItem tabPageItem = (TabItem)item;
                if (((View)tabPageItem).Visibility == AttrType.Visibility.Show && ((View)tabPageItem).Id == tabId)
                {
                    break;
                }

                nCount++;
            }

            if (tab.Children.Count <= nCount)
            {
                nCount = 0;
            }

            tab.SelectedIndex = nCount;
        }

        // 音频设置：binder
        private void SetupBinderAudioPlayTab()
        {
            // Binds the audio tab: the start and end choices as selections and the two delay
            // values as numbers.
            ISelectEditable combo1 = this.Find("IDC_AudioStart", true) as ISelectEditable;
            if (combo1 != null)
            {
                Binder.BindSelect(combo1, Set, (int)ItemId.IDC_AudioStart, (int)Parameter.VT_ui1);
            }

            INumberEditable spinner1 = this.Find("IDC_AudioAfterTime", true) as INumberEditable;
            if (spinner1 != null)
            {
                Binder.BindNumberEdit(spinner1, Set, (int)ItemId.IDC_AudioAfterTime, (int)Parameter.VT_r4);
            }

            ISelectEditable combo2 = this.Find("IDC_AudioEndClick", true) as ISelectEditable;
            if (combo2 != null)
            {
                Binder.BindSelect(combo2, Set, (int)ItemId.IDC_AudioEndClick, (int)Parameter.VT_ui1);
            }

            INumberEditable spinner2 = this.Find("IDC_AudioEndAfterPage", true) as INumberEditable;
            if (spinner2 != null)
            {
                Binder.BindNumberEdit(spinner2, Set, (int)ItemId.IDC_AudioEndAfterPage, 8);
            }
        }

        // “动画效果”页面：binder
        private void SetupBinderEffectTab()
        {
            // Only the option control of the current effect type is bound; size, opacity and color
            // options are written by their handlers and by OnOK instead. The rotation spin is
            // bound, and OnOK negates its value after base.OnOK.
            if (Set.ItemExist((int)ItemId.IDC_EffectType))
            {
                int result = (int)Set.GetUInt((int)ItemId.IDC_EffectType);
                switch (result)
                {
                    case 0:
                        {
                            ISelectEditable combo1 = this.Find("IDC_Direction", true) as ISelectEditable;
                            if (combo1 != null)
                            {
                                Binder.BindSelect(combo1, Set, (int)ItemId.IDC_Direction, (int)Parameter.VT_ui1);
                            }
                            break;
                        }
                    case 1:
                        {
                            ITextEditable combo2 = this.Find("IDC_FontName", true) as ITextEditable;
                            if (combo2 != null)
                            {
                                Binder.BindEdit(combo2, Set, (int)ItemId.IDC_FontName, false);
                            }

                            break;
                        }
                    case 2:
                        {
                            ISelectEditable combo2 = this.Find("IDC_FontStyle", true) as ISelectEditable;
                            if (combo2 != null)
                            {
                                Binder.BindSelect(combo2, Set, (int)ItemId.IDC_FontStyle, (int)Parameter.VT_ui1);
                            }

                            break;
                        }
                    case 8:
                        {
                            INumberEditable spinner = this.Find("IDC_RotationSpin", true) as INumberEditable;
                            if (spinner != null)
                            {
                                Binder.BindNumberEdit(spinner, Set, (int)ItemId.IDC_RotationSpin, 8);
                            }

                            break;
                        }
                }
            }

            ISelectEditable combo = this.Find("IDC_TextAnimation", true) as ISelectEditable;
            if (combo != null)
            {
                Binder.BindSelect(combo, Set, (int)ItemId.IDC_TextAnimation, (int)Parameter.VT_ui1);
            }

            INumberEditable spin = this.Find("IDC_TextDelay", true) as INumberEditable;
            if (spin != null)
            {
                Binder.BindNumberEdit(spin, Set, (int)ItemId.IDC_TextDelay, (int)Parameter.VT_r4);
            }
        }

        //时间设置 Binder
        private void SetupBinderTimingTab()
        {
            ISelectEditable combo1 = this.Find("IDC_Start", true) as ISelectEditable;
            if (combo1 != null)
            {
                Binder.BindSelect(combo1, Set, (int)ItemId.IDC_Start, (int)Parameter.VT_ui1);
            }

            INumberEditable spinner1 = this.Find("IDC_Delay", true) as INumberEditable;
            if (spinner1 != null)
            {
                Binder.BindNumberEdit(spinner1, Set, (int)ItemId.IDC_Delay, (int)Parameter.VT_r4);
            }

            ISelectEditable combo2 = this.Find("IDC_PlayTime", true) as ISelectEditable;
            if (combo2 != null)
            {
                // The speed combo's selection is bound to the duration item rather than to a speed
                // item, which is why OnOK saves and restores the duration around base.OnOK.
                Binder.BindSelect(combo2, Set, (int)ItemId.IDC_Duration, (int)Parameter.VT_ui1);
            }

            ISelectEditable combo3 = this.Find("IDC_StartEffectCombo", true) as ISelectEditable;
            if (combo3 != null)
            {
                Binder.BindSelect(combo3, Set, (int)ItemId.IDC_StartEffectCombo, (int)Parameter.VT_ui1);
            }

            ISelectEditable combo4 = this.Find("IDC_StartAnimation", true) as ISelectEditable;
            if (combo4 != null)
            {
                Binder.BindSelect(combo4, Set, (int)ItemId.IDC_StartAnimation, (int)Parameter.VT_ui1);
            }

            ICheckable check = this.Find("IDC_WingdingCheck", true) as ICheckable;
            if (check != null)
            {
                Binder.BindCheck(check, Set, (int)ItemId.IDC_WingdingCheck);
            }
        }

        //文本动画 binder
        private void SetupBinderTextAnimationTab()
        {
            // Binds the text animation tab: the group unit position, the auto-start check and its
            // value, and the shape and reverse checks.
            ISelectEditable combo = this.Find("IDC_GroupUnit", true) as ISelectEditable;
            if (combo != null)
            {
                Binder.BindSelect(combo, Set, (int)ItemId.IDC_GroupUnit, (int)Parameter.VT_ui1);
            }

            ICheckable check1 = this.Find("IDC_AutoStart", true) as ICheckable;
            if (check1 != null)
            {
                Binder.BindCheck(check1, Set, (int)ItemId.IDC_AutoStart);
            }

            INumberEditable spinner = this.Find("IDC_AutoStartSpin", true) as INumberEditable;
            if (spinner != null)
            {
                Binder.BindNumberEdit(spinner, Set, (int)ItemId.IDC_AutoStartSpin, (int)Parameter.VT_r4);
            }

            ICheckable check2 = this.Find("IDC_ShapeAnimation", true) as ICheckable;
            if (check2 != null)
            {
                Binder.BindCheck(check2, Set, (int)ItemId.IDC_ShapeAnimation);
            }

            ICheckable check3 = this.Find("IDC_Reverse", true) as ICheckable;
            if (check3 != null)
            {
                Binder.BindCheck(check3, Set, (int)ItemId.IDC_Reverse);
            }
        }

        //音乐设置
        private void InitCommandingAudioPlayTab()
        {
            // Start and end radio changes re-evaluate the matching delay spins.
            Radio audioPlayAtPageLab = this.Find("IDC_AudioStart", true) as Radio;
            if (audioPlayAtPageLab != null)
            {
                audioPlayAtPageLab.Commanding += this.audioStartRadio_Commanding;
            }

            Radio audioPlayAfterOther = this.Find("IDC_AudioEndClick", true) as Radio;
            if (audioPlayAfterOther != null)
            {
                audioPlayAfterOther.Commanding += this.audioEndRadio_Commanding;
            }
        }

        private void InitCommandingEffectTab()
        {
            // Each picker pushes its color into the button whose id is its own without the Picker
            // suffix, the button OnOK reads.
            ColorPicker colorPicker = this.Find("IDC_ColorPicker", true) as ColorPicker;
            if (colorPicker != null)
            {
                colorPicker.CurrentColorChanged += new EventHandler(this.ColorPicker_CurrentColorChanged);
            }

            ColorPicker colorFirstPicker = this.Find("IDC_ColorFirstPicker", true) as ColorPicker;
            if (colorFirstPicker != null)
            {
                colorFirstPicker.CurrentColorChanged += new EventHandler(this.ColorPicker_CurrentColorFirstChanged);
            }

            ColorPicker colorSecondPicker = this.Find("IDC_ColorSecondPicker", true) as ColorPicker;
            if (colorSecondPicker != null)
            {
                colorSecondPicker.CurrentColorChanged += new EventHandler(this.ColorPicker_CurrentColorSecondChanged);
            }


            // Text unit, sound, font style, size, opacity and rotation changes go to their
            // handlers; most of those handlers write Set as soon as the choice is made.
            Combo combo1 = this.Find("IDC_TextAnimation", true) as Combo;
            if (combo1 != null)
            {
                combo1.Commanding += this.textAnimationCombo_Commanding;
            }

            Combo combo2 = this.Find("IDC_Sound", true) as Combo;
            if (combo2 != null)
            {
                combo2.Commanding += this.SoundCombo_Commanding;
            }

            Combo fontStyleCombo = this.Find("IDC_FontStyle", true) as Combo;
            if (fontStyleCombo != null)
            {
                fontStyleCombo.Commanding += this.fontStyleCombo_Commanding;
            }

            Combo fontSizeCombo = this.Find("IDC_FontSize", true) as Combo;
            if (fontSizeCombo != null)
            {
                fontSizeCombo.Commanding += this.fontSizeCombo_Commanding;
            }

            Combo fontSizeStyleCombo = this.Find("IDC_FontSizeStyle", true) as Combo;
            if (fontSizeStyleCombo != null)
            {
                fontSizeStyleCombo.Commanding += this.fontSizeStyleCombo_Commanding;
            }

            Combo opacityCombo = this.Find("IDC_Opacity", true) as Combo;
            if (opacityCombo != null)
            {
                opacityCombo.Commanding += this.OpacityCombo_Commanding;
            }

            Combo rotationCombo = this.Find("IDC_RotationCombo", true) as Combo;
            if (rotationCombo != null)
            {
                rotationCombo.Commanding += this.RotationCombo_Commanding;
            }

            Spin rotationSpin = this.Find("IDC_RotationSpin", true) as Spin;
            if (rotationSpin != null)
            {
                rotationSpin.Commanding += this.RotationSpin_Commanding;
            }
        }

        //＊时间
        private void InitCommandingTimingTab()
        {
            // Start radio changes re-evaluate the link combo, and repeat changes are written to
            // Set.
            Radio startRadio = this.Find("IDC_StartAnimation", true) as Radio;
            if (startRadio != null)
            {
                startRadio.Commanding += this.startAnimationRadio_Commanding;
            }

            Combo repeatCombo = (Combo)this.Find("IDC_Repeat", true);
            if (repeatCombo != null)
            {
                repeatCombo.Commanding += this.repeatCombo_Commanding;
            }
        }

        //文本动画
        private void InitCommandingTextAnimationTab()
        {
            // Auto-start check changes toggle its spin, and group unit changes adjust the
            // dependent checks.
            Check autoCheck = this.Find("IDC_AutoStart", true) as Check;
            if (autoCheck != null)
            {
                autoCheck.Commanding += this.autoCheck_Commanding;
            }

            Combo textGroupUnitCombo = (Combo)this.Find("IDC_GroupUnit", true);
            if (textGroupUnitCombo != null)
            {
                textGroupUnitCombo.Commanding += this.textGroupUnitCombo_Commanding;
            }
        }

        /// <summary>
        /// 控制页（音频）
        /// </summary>
        private void EnableControlsAudioPlayTab()
        {
            // Applies the audio tab's enable rules for both radios.
            EnableControlsAudioPlayStart();
            EnableControlsAudioPlayEnd();
        }

        /// <summary>
        /// 控制页（效果）
        /// </summary>
        private void EnableControlsEffectTab()
        {
            EnableControlsSound();
            EnableControlsTextAnimation();
            // Passing false keeps the stored text delay when the dialog opens; only a later unit
            // change writes the defaults.
            EnableControlsTextDelay(false);
        }

        /// <summary>
        /// 控制页（计时）
        /// </summary>
        private void EnableControlsTimingTab()
        {
            // Applies the timing tab's enable rules from the Set flags.
            EnableControlsSpeedCtrl();
            EnableControlsLinkCtrl();
            EnableControlsRepeatCtrl();
            EnableControlsReverseCtrl();
        }

        /// <summary>
        /// 控制页（文本动画）
        /// </summary>
        private void EnableControlsTextAnimationTab()
        {
            // Applies the text animation tab's enable rules.
            EnableColtrolsTextCtrl();
        }

        /// <summary>
        /// 启用/禁止 ctrl（音频：音频开始位置）
        /// </summary>
        private void EnableControlsAudioPlayStart()
        {
            // The after-time spin is enabled only for start option 1 and disabled for every other
            // option, no selection included.
            ISelectable combo = this.Find("IDC_AudioStart", true) as ISelectable;
            Spin textAfterTime = this.Find("IDC_AudioAfterTime", true) as Spin;
            if (combo != null && textAfterTime != null)
            {
                if (combo.SelectedIndex == 1)
                {
                    ((View)textAfterTime).IsEnabled = true;
                    return;
                }

                ((View)textAfterTime).IsEnabled = false;
            }
        }

        /// <summary>
        /// 启用/禁止 ctrl（音频：音频终止位置）
        /// </summary>
        private void EnableControlsAudioPlayEnd()
        {
            // The end-after-page spin is enabled only for end option 2.
            ISelectable combo = this.Find("IDC_AudioEndClick", true) as ISelectable;
            Spin textEndAfterPage = this.Find("IDC_AudioEndAfterPage", true) as Spin;
            if (combo != null && textEndAfterPage != null)
            {
                if (combo.SelectedIndex == 2)
                {
                    ((View)textEndAfterPage).IsEnabled = true;
                    return;
                }

                ((View)textEndAfterPage).IsEnabled = false;
            }
        }

        /// <summary>
        /// 启用/禁止 控件ctrl（效果：使用声音）
        /// </summary>
        private void EnableControlsSound()
        {
            Combo soundCombo = this.Find("IDC_Sound", true) as Combo;
            if (soundCombo == null)
            {
                return;
            }

            Label soundLabel = this.Find("IDC_SoundLabel", true) as Label;
            if (soundLabel == null)
            {
                return;
            }

            // When the object has its own audio, the sound combo and its label are disabled;
            // otherwise their layout state is kept.
            int nIsExistAudio = (int)Set.GetUInt((int)ItemId.IDC_ExistAudio);
            if (nIsExistAudio != 0)
            {
                ((View)soundCombo).IsEnabled = false;
                ((View)soundLabel).IsEnabled = false;
            }
        }

        private void EnableControlsTextAnimation()
        {
            Combo textAnimCombo = this.Find("IDC_TextAnimation", true) as Combo;
            if (textAnimCombo == null)
            {
                return;
            }

            Label textAnimLabel = this.Find("IDC_TextAnimationLabel", true) as Label;
            if (textAnimLabel == null)
            {
                return;
            }

            // The text unit combo stays enabled only when IDC_IsExistText and IDC_IsTextAnimation
            // both exist and equal 1; every other case disables it along with its label.
            if (Set.ItemExist((int)ItemId.IDC_IsExistText) && Set.ItemExist((int)ItemId.IDC_IsTextAnimation))
            {
                int isTextAmination = (int)Set.GetUInt((int)ItemId.IDC_IsTextAnimation);
                int isExistTextAmination = (int)Set.GetUInt((int)ItemId.IDC_IsExistText);
                if (isExistTextAmination != 0x01 || isTextAmination != 0x01)
                {
                    ((View)textAnimCombo).IsEnabled = false;
                    ((View)textAnimLabel).IsEnabled = false;
                    return;
                }
            }
            else
            {
                ((View)textAnimCombo).IsEnabled = false;
                ((View)textAnimLabel).IsEnabled = false;
            }
        }

        //确保若无水平动画则禁止选择动画重复间隔
        /*
        *isInit: 是否初始化界面
        */
        private void EnableControlsTextDelay(bool isInit)
        {
            // With no unit or the first unit, the delay is zeroed in the spin and in Set and
            // disabled. Otherwise the label names the word or letter delay. When isInit is true,
            // as in calls from the unit combo handler, the delay is reset to 0.5 seconds for delay
            // type 0 or 10 percent otherwise; the unit is set on every call that gets this far.
            Combo textAnimCombo = this.Find("IDC_TextAnimation", true) as Combo;
            Label textDelayTypeLabel = this.Find("IDC_TextDelayType", true) as Label;
            Spin textDelaySpin = this.Find("IDC_TextDelay", true) as Spin;
            if (textAnimCombo != null && textDelaySpin != null && textDelayTypeLabel != null)
            {
                //不存在动画 或 整批发送 
                if (textAnimCombo.SelectedIndex == -1 || textAnimCombo.SelectedIndex == 0)
                {
                    textDelaySpin.Value = 0;
                    Set.SetFloat((int)ItemId.IDC_TextDelay, (int)Parameter.VT_r4, 0);
                    ((View)textDelaySpin).IsEnabled = false;
                    ((View)textDelayTypeLabel).IsEnabled = false;
                    return;
                }

                ((View)textDelaySpin).IsEnabled = true;
                ((View)textDelayTypeLabel).IsEnabled = true;

                if (textAnimCombo.SelectedIndex == 1)
                {
                    textDelayTypeLabel.Caption = Engine.StringManager.GetString("IDS_TextDelayWord");
                }
                else if (textAnimCombo.SelectedIndex == 2)
                {
                    textDelayTypeLabel.Caption = Engine.StringManager.GetString("IDS_TextDelayLetter");
                }

                int type = 0;
                if (Set.ItemExist((int)ItemId.IDC_TextDelayType))
                {
                    type = (int)Set.GetUInt((int)ItemId.IDC_TextDelayType);
                }

                if (type == 0)
                {
                    if (isInit)
                    {
                        textDelaySpin.Value = 0.5;
                        Set.SetFloat((int)ItemId.IDC_TextDelay, (int)Parameter.VT_r4, 0.5f);
                    }

                    textDelaySpin.Unit = UnitType.Second;
                }
                else
                {
                    if (isInit)
                    {
                        textDelaySpin.Value = 10;
                        Set.SetFloat((int)ItemId.IDC_TextDelay, (int)Parameter.VT_r4, 10);
                    }

                    textDelaySpin.Unit = UnitType.Percent;
                }
            }
        }

        /// <summary>
        /// 启用/禁止 Ctrl（时间：速度）
        /// </summary>
        private void EnableControlsSpeedCtrl()
        {
            // Enabled only when IDC_IsSpeedEnable is present and nonzero; the repeat and reverse
            // controls below follow the same pattern with their own flags.
            Combo speedCombo = this.Find("IDC_PlayTime", true) as Combo;
            if (speedCombo == null)
            {
                return;
            }

            int nIndex = 0;
            if (Set.ItemExist((int)ItemId.IDC_IsSpeedEnable))
            {
                nIndex = (int)Set.GetUInt((int)ItemId.IDC_IsSpeedEnable);
            }

            ((View)speedCombo).IsEnabled = (nIndex != 0);
        }

        /// <summary>
        /// 启用/禁止 Ctrl（时间：循环次数，循环播放）
        /// </summary>
        private void EnableControlsRepeatCtrl()
        {
            // Enabled only when IDC_IsRepeatEnable is present and nonzero.
            Combo repeatCombo = this.Find("IDC_Repeat", true) as Combo;
            if (repeatCombo == null)
            {
                return;
            }

            int nDelayType = 0;
            if (Set.ItemExist((int)ItemId.IDC_IsRepeatEnable))
            {
                nDelayType = (int)Set.GetUInt((int)ItemId.IDC_IsRepeatEnable);
            }

            ((View)repeatCombo).IsEnabled = (nDelayType != 0);
        }

        /// <summary>
        /// 启用/禁止 Ctrl（时间：往返）
        /// </summary>
        private void EnableControlsReverseCtrl()
        {
            // Enabled only when IDC_IsReverseEnable is present and nonzero.
            Check reverseCheck = this.Find("IDC_WingdingCheck", true) as Check;
            if (reverseCheck == null)
            {
                return;
            }

            int nDelayType = 0;
            if (Set.ItemExist((int)ItemId.IDC_IsReverseEnable))
            {
                nDelayType = (int)Set.GetUInt((int)ItemId.IDC_IsReverseEnable);
            }
            ((View)reverseCheck).IsEnabled = (nDelayType != 0);
        }

        /// <summary>
        /// 启用/禁止 ctrl
        /// </summary>
        private void EnableControlsLinkCtrl()
        {
            // The link combo is enabled only when IDC_StartAnimation is present and equals 1.
            Combo linkCombo = this.Find("IDC_StartEffectCombo", true) as Combo;
            if (linkCombo == null)
            {
                return;
            }

            // 与IDC_StartAnimation单选框有关
            if (Set.ItemExist((int)ItemId.IDC_StartAnimation) && Set.GetUInt((int)ItemId.IDC_StartAnimation) == 1)
            {
                ((View)linkCombo).IsEnabled = true;
                return;
            }

            ((View)linkCombo).IsEnabled = false;
        }

        /// <summary>
        /// Codes follow the group unit list: 0 as a whole, 1 all at once, 2 to 6 a level; any other
        /// code, including the -1 used when nothing is stored, counts as a whole.
        /// </summary>
        private AnimationEffectConfigDlg.ParaBuildType GetParaBuildType(int paraBuildType)
        {
            switch (paraBuildType)
            {
                case 0://DL_NONE_TYPE 
                    return AnimationEffectConfigDlg.ParaBuildType.Asawhole;
                case 1://DL_ALLATONCE_TYPE
                    return AnimationEffectConfigDlg.ParaBuildType.Allatonce;
                case 2://DL_FIRSTLEVEL_TYPE
                case 3://DL_SECONDLEVEL_TYPE
                case 4://DL_THIRDLEVEL_TYPE
                case 5://DL_FOURTHLEVEL_TYPE
                case 6://DL_FIFTHLEVEL_TYPE
                    return AnimationEffectConfigDlg.ParaBuildType.NthLevel;
                default:
                    return AnimationEffectConfigDlg.ParaBuildType.Asawhole;
            }
        }

        /// <summary>
        /// Sets the text-tab checks from Set: the spin follows IDC_AutoStart when stored, the shape
        /// check follows IDC_IsFillLine, auto start is usable only for level codes 2 to 6 and
        /// reverse for every code except as a whole. For code 1 that gives auto start disabled and
        /// reverse enabled, the same states OnSelectComboTextGroupUnit sets.
        /// </summary>
        private void EnableColtrolsTextCtrl()
        {
            Check autoStartCheck = this.Find("IDC_AutoStart", true) as Check;
            if (autoStartCheck == null)
            {
                return;
            }

            Check shapeCheck = this.Find("IDC_ShapeAnimation", true) as Check;
            if (shapeCheck == null)
            {
                return;
            }

            Check reverseCheck = this.Find("IDC_Reverse", true) as Check;
            if (reverseCheck == null)
            {
                return;
            }

            Spin autoStartSpin = this.Find("IDC_AutoStartSpin", true) as Spin;
            if (autoStartSpin == null)
            {
                return;
            }

            // 1.
            if (Set.ItemExist((int)ItemId.IDC_AutoStart))
            {
                ((View)autoStartSpin).IsEnabled = (Set.GetUInt((int)ItemId.IDC_AutoStart) != 0 ? true : false);
            }

            // 2.
            int isTextAnimation = 0;
            if (Set.ItemExist((int)ItemId.IDC_IsFillLine))
            {
                isTextAnimation = (int)Set.GetUInt((int)ItemId.IDC_IsFillLine);
            }

            if (isTextAnimation != 0)
            {
                ((View)shapeCheck).IsEnabled = true;
            }
            else
            {
                ((View)shapeCheck).IsEnabled = false;
            }

            int textKind = -1;
            if (Set.ItemExist((int)ItemId.IDC_GroupUnit))
            {
                textKind = (int)Set.GetUInt((int)ItemId.IDC_GroupUnit);
            }

            ((View)autoStartCheck).IsEnabled = (GetParaBuildType(textKind) == AnimationEffectConfigDlg.ParaBuildType.NthLevel);
            ((View)reverseCheck).IsEnabled = (GetParaBuildType(textKind) != AnimationEffectConfigDlg.ParaBuildType.Asawhole);
        }

        /// <summary>
        /// 启用/禁止 ctrl
        /// </summary>
        private void EnableColtrolsTextAutoStartCtrl()
        {
            // Ticking auto start enables the spin and resets it to 0; unticking disables it
            // without changing the value.
            ICheckable autoStartCheck = this.Find("IDC_AutoStart", true) as ICheckable;
            if (autoStartCheck == null)
            {
                return;
            }

            Spin autoStartSpin = this.Find("IDC_AutoStartSpin", true) as Spin;
            if (autoStartSpin == null)
            {
                return;
            }

            if (autoStartCheck.IsChecked.GetValueOrDefault() && autoStartCheck.IsChecked != null)
            {
                ((View)autoStartSpin).IsEnabled = true;
                autoStartSpin.Value = 0;
                return;
            }

            ((View)autoStartSpin).IsEnabled = false;
        }

        /// <summary>
        /// Turns a sound combo position into Set items using the layout built by
        /// InitSoundComboCtrl.
        /// </summary>
        private void OnSelectComboSound(int index)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }

            // The three sound items are removed first so only the items of the new choice remain;
            // a missing sound list or a position of -1 therefore leaves no sound items at all.
            Set.RemoveItem((int)ItemId.IDC_SoundType);
            Set.RemoveItem((int)ItemId.IDC_SoundIndex);
            Set.RemoveItem((int)ItemId.IDC_SoundFilePath);
            if (index == 0)
            {
                Set.SetUInt((int)ItemId.IDC_SoundType, (int)Parameter.VT_ui1, (int)HslDef.HslSoundType.soundTypeNone);
                return;
            }

            if (index == 1)
            {
                Set.SetUInt((int)ItemId.IDC_SoundType, (int)Parameter.VT_ui1, (int)HslDef.HslSoundType.soundTypeStop);
                return;
            }

            if (index > 1)
            {
                HslAppModule.HslSoundList list = frame.GetSoundList();
                if (list != null)
                {
                    // nMax counts the none, stop and other entries plus the template and user
                    // sounds, which is the list length when these counts match the names used to
                    // fill it. With 2 user and 3 template sounds nMax is 8: positions 2 and 3 are
                    // user sounds, 4 to 6 templates and 7 other.
                    int nMax = 3;
                    nMax += list.GetSoundListCount();

                    // 1. 当前‘调用框’中的用户声音个数
                    int nTemplateSoundCount = 0;
                    nTemplateSoundCount = list.GetUserSoundCount();
                    nMax += nTemplateSoundCount;

                    //2.   显示选择的声音文件：用户声音
                    if (index < nTemplateSoundCount + 2)
                    {
                        // A user sound is stored as a file path taken from the text of the
                        // selected entry, the same strings SetSoundComboCtrl compares against.
                        Combo combo = (Combo)this.Find("IDC_Sound", true);
                        if (combo != null)
                        {
                            Set.SetUInt((int)ItemId.IDC_SoundType, (int)Parameter.VT_ui1, (int)HslDef.HslSoundType.soundTypeOtherFile);
                            Set.SetString((int)ItemId.IDC_SoundFilePath, combo.ItemsSource.GetAt(combo.SelectedIndex).ToString());
                        }

                    }
                    //3.显示选择的声音文件：模板声音
                    else if (index < nMax - 1)
                    {
                        // The template index drops the two leading entries and the user sounds:
                        // position 5 with 2 user sounds stores 1.
                        Set.SetUInt((int)ItemId.IDC_SoundType, (int)Parameter.VT_ui1, (int)HslDef.HslSoundType.soundTypeTemplateSound);
                        Set.SetUInt((int)ItemId.IDC_SoundIndex, (int)Parameter.VT_ui1, index - nTemplateSoundCount - 2);
                    }
                    //4.显示选择的声音文件为：其他
                    else if (index == nMax - 1)
                    {
                        // The last entry opens the file chooser instead of storing a sound
                        // directly.
                        SelectOtherSound();
                    }
                    else
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Positions 0 and 1 (as a whole and all at once) have no levels, so auto start is
        /// disabled, unticked and its spin reset to 0, and reverse stays usable only for position
        /// 1. Level positions enable auto start and reverse but leave the spin's state to
        /// autoCheck_Commanding.
        /// </summary>
        private void OnSelectComboTextGroupUnit(int index)
        {
            Check autoStartCheck = this.Find("IDC_AutoStart", true) as Check;
            if (autoStartCheck == null)
            {
                return;
            }

            Check reverseCheck = this.Find("IDC_Reverse", true) as Check;
            if (reverseCheck == null)
            {
                return;
            }

            Spin autoStartSpin = this.Find("IDC_AutoStartSpin", true) as Spin;
            if (autoStartSpin == null)
            {
                return;
            }

            if (index == 0 || index == 1)
            {
                ((View)autoStartCheck).IsEnabled = false;
                ((View)autoStartSpin).IsEnabled = false;
                ((View)reverseCheck).IsEnabled = (index == 0 ? false : true);
                autoStartCheck.IsChecked = false;
                autoStartSpin.Value = 0;
                return;
            }

            ((View)autoStartCheck).IsEnabled = true;
            ((View)reverseCheck).IsEnabled = true;
        }

        /// <summary>
        /// Lets the user pick a sound file and makes it the selected user sound. Cancelling, a file
        /// of another type or a missing sound list all return the combo to position 0.
        /// </summary>
        private void SelectOtherSound()
        {
            Combo combox = (Combo)this.Find("IDC_Sound", true);
            if (combox == null)
            {
                return;
            }

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }

            HslFileDialogManager.HslFileDialogInfo info = null;

            bool flag = HslFileDialogManager.Instance.OnPopupDialog(HslFileDialogManager.Type.OpenWaveSound, "", out info, true, false, GetHandle(), null, null, null);
            if (flag)
            {
                if (info == null)
                {
                    combox.SelectedIndex = 0;
                    return;
                }

                // 1.检查文件类型
                string str = info.FileName;
                // Files that are not a sound type raise a warning and are not added to the list.
                if (!HslPathUtil.IsSoundFileType(str))
                {
                    this.Engine.Framework.WarningMessageUsingKey("IDS_FileReadError", "", 0, null, 0, "");
                    combox.SelectedIndex = 0;
                    return;
                }


                // 2.声音重新加载
                HslAppModule.HslSoundList list = frame.GetSoundList();
                if (list == null)
                {
                    combox.SelectedIndex = 0;
                    return;
                }

                list.InsertExternalSoundItem(str, true);
                // The combo is emptied before InitSoundComboCtrl refills it, since that method
                // only appends; the refill also refreshes UserSoundNames.
                combox.RemoveAll();
                string tempStr = list.GetSoundFileName(0);

                InitSoundComboCtrl();
                // 3.更新CBaExEntity值
                Set.SetUInt((int)ItemId.IDC_SoundType, (int)Parameter.VT_ui1, (int)HslDef.HslSoundType.soundTypeOtherFile);
                // The first user sound name is taken as the added file and stored as the path;
                // SetSoundComboCtrl then finds it among the user sounds and selects its position.
                Set.SetString((int)ItemId.IDC_SoundFilePath, UserSoundNames[0]);
                SetSoundComboCtrl();
                return;
            }

            // Reached when the file dialog reports no choice.
            combox.SelectedIndex = 0;
        }
        #endregion
    }
}
