/*
 * Updaters that refresh formatting widgets (font size, font style, case, alignment, text direction
 * and line spacing) from the state of the current frame. Methods with a body read
 * HslApp.Instance.Current and usually its marker or UI helper, and return quietly when any of
 * these is null. Checkable updaters turn a fixed action id into a checked state through
 * frame.IsCheckedAction. The vertical-alignment updaters also compare the anchor-center flag, and
 * they swap images, captions and tooltips depending on whether text is horizontal. Combo updaters
 * fill their rows lazily, and the font-size combo caches the face name so that it rebuilds its
 * size list only when the face changes.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Native;
using static Hnc.Controls.Util;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Office.Util;
using Hsl.Define;
using Hsl.Updater;
using Hsl.Updater.Format;
using Hsl.Updater.File;
using HslAppModule;

namespace Hsl.Updater.Format
{
    class FontSizeComboUpdater : HslUpdater
    {
        /// <summary>
        /// Face name the size list was last built for. It starts empty, but the first build is
        /// triggered by the empty combo, not by this value.
        /// </summary>
        string m_FontFaceName = string.Empty;

        /// <summary>
        /// Rebuilds the size list when needed, then shows the selection's size or a "don't care"
        /// state. Any missing frame, marker, helper or non-SpinCombo widget leaves the widget
        /// untouched.
        /// </summary>
        protected override void OnUpdate(Widget widget, int flag)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }

            SpinCombo spinCombo = widget as SpinCombo;
            if (spinCombo == null)
            {
                return;
            }

            HslMarker marker = frame.GetMarker();
            if (marker == null)
            {
                return;
            }

            HslUIHelper uiHelper = frame.GetUIHelper();
            if (uiHelper == null)
            {
                return;
            }

            // The current face name is read before the rebuild test because it drives both the
            // test and the GetFontSizes call.
            string fontFaceName = marker.GetCurrentFontFaceName();
            bool bFontSizeChanged = false;
            // An empty combo is always rebuilt, even when the face name is empty. Otherwise a
            // rebuild needs a non-empty face that differs from the cache. For example, cache "A"
            // and current "B" rebuilds, while a current empty name keeps the existing list.
            if (spinCombo.ItemsCount == 0)
            {
                bFontSizeChanged = true;
            }
            else
            {
                if (!string.IsNullOrEmpty(fontFaceName) && m_FontFaceName != fontFaceName)
                {
                    bFontSizeChanged = true;
                }
            }

            if (bFontSizeChanged == true)
            {
                // If GetFontSizes gives null or no entries, the old rows are kept. The cache below
                // is still set to this face, so the same face is not queried again until it
                // changes or the combo is emptied.
                int[] sizeArray = uiHelper.GetFontSizes(fontFaceName);
                if (sizeArray != null && sizeArray.Length > 0)
                {
                    // Rows are cleared only once a non-empty replacement list is in hand, so the
                    // combo is never left empty by a rebuild.
                    spinCombo.ClearItems();

                    foreach (int item in sizeArray)
                    {
    					// Each row shows the integer as text (12 shows as "12"). The row's numeric
    					// value is the result of UnitConverter.PtToLogical for that size,
    					// converted to double.
    					spinCombo.AddItem(new Data(String.Format("{0}", item), null, (double)UnitConverter.PtToLogical(item, 914400)));
                    }
                }

                // The cache is updated after the rows are rebuilt, so the next update with the
                // same face skips the rebuild.
                m_FontFaceName = fontFaceName;
            }

            // The pair's Key says whether the helper has a single value for this action. When Key
            // is false, the combo switches to "don't care" and Cur keeps its previous value.
            KeyValuePair<bool, float> value = uiHelper.GetValue(this.ActionId);
            if (value.Key)
            {
                spinCombo.IsDontCare = false;
                spinCombo.Cur = value.Value;
            }
            else
            {
                spinCombo.IsDontCare = true;
            }
        }
    }

    /// <summary>
    /// Reuses the font-size combo logic unchanged, with its own cached face name per instance.
    /// </summary>
    class FontSizeComboToolbarUpdater : FontSizeComboUpdater
    {
    }

    /// <summary>
    /// These empty updaters add nothing, so their widgets behave exactly as HslUpdater decides.
    /// </summary>
    class DecreaseSpacingUpdater : HslUpdater
    {
    }

    class IncreaseSpacingUpdater : HslUpdater
    {
    }

    class AllUpperCaseUpdater : HslUpdater
    {
    }

    class AllLowerCaseUpdater : HslUpdater
    {
    }

    class SwitchCaseUpdater : HslUpdater
    {
    }

    class TitleCaseUpdater : HslUpdater
    {
    }

    class SentenceCaseUpdater : HslUpdater
    {
    }

    class SentenceCaseOnlyUpdater : HslUpdater
    {
    }

    /// <summary>
    /// Shows the change-text button unless the framework has the "TFOffice" option, in which case
    /// it is hidden.
    /// </summary>
    class ChangeTextButtonUpdater : HslUpdater
    {
        protected override void OnVisible(Widget widget)
        {
            // The base visibility logic runs first, and the option check below then overrides the
            // Visibility it set.
            base.OnVisible(widget);

            if (widget.Engine.Framework.IsOption("TFOffice"))
            {
                widget.Visibility = Visibility.Hidden;
            }
            else
            {
                widget.Visibility = Visibility.Normal;
            }            
        }

        /// <summary>
        /// Gives the base class the fixed command name "ChangeTextButton" through its DRM hook.
        /// </summary>
        protected override string GetDRMCommandName()
        {
            return "ChangeTextButton";
        }

    }

    /// <summary>
    /// Works the opposite way to ChangeTextButtonUpdater: with "TFOffice" the widget is always
    /// shown. Without it, the widget is shown only inside a Button whose caption matches the
    /// localized IDS_ChangeText text.
    /// </summary>
    class ConvertCaseDlgUpdater : HslUpdater
    {
        protected override void OnVisible(Widget widget)
        {
            base.OnVisible(widget);

            if (widget.Engine.Framework.IsOption("TFOffice"))
            {
                widget.Visibility = Visibility.Normal;
                return;
            }

            // A widget whose parent is not a Button, or has no parent, is hidden.
            Button button = widget.Parent as Button;
            if(button == null)
            {
                widget.Visibility = Visibility.Hidden; 
                return;
            }
                        
            // CompareTo returns 0 only when the caption and the localized string compare equal
            // under the current culture.
            if (button.Caption.CompareTo(HslApp.StringManager.GetString("IDS_ChangeText")) == 0)
            {
                widget.Visibility = Visibility.Normal;
            }
            else
            {
                widget.Visibility = Visibility.Hidden;
            }
        }
    }

    /// <summary>
    /// Shared base for the bold, italic, underline and similar toggles. The checked state is
    /// whatever the frame reports for the action id given by the subclass, or false when there is
    /// no frame.
    /// </summary>
    class FontStyleBaseUpdater : HslCheckableUpdater
    {
        /// <summary>
        /// Action id passed to IsCheckedAction. Each subclass fixes it in its constructor.
        /// </summary>
        int m_ActionID = 0;

        public FontStyleBaseUpdater(int actionID)
        {
            m_ActionID = actionID;
        }

        protected override bool OnIsChecked()
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }

            return frame.IsCheckedAction(m_ActionID);
        }
    }

    class BoldUpdater : FontStyleBaseUpdater
    {
        public BoldUpdater()
            : base(33814)
        { }
    }

    class ItalicUpdater : FontStyleBaseUpdater
    {
        public ItalicUpdater()
            : base(33815)
        { }
    }

    class UnderlineUpdater : FontStyleBaseUpdater
    {
        public UnderlineUpdater()
            : base(33816)
        { }
    }

    /// <summary>
    /// Strike-out toggle with a chart check layered on top of the shared checked logic.
    /// </summary>
    class StrikeOutUpdater : FontStyleBaseUpdater
    {
        public StrikeOutUpdater()
            : base(33818)
        { }

        /// <summary>
        /// When GetSelectedChartForm returns anything but -1, the widget is disabled and the base
        /// update is skipped, so its checked state is not refreshed. A missing frame or helper
        /// returns without changing the widget at all.
        /// </summary>
        protected override void OnUpdate(Widget widget, int flag)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }

            HslUIHelper uiHelper = frame.GetUIHelper();
            if (uiHelper == null)
            {
                return;
            }

            if (uiHelper.GetSelectedChartForm() != -1)
            {
                widget.IsEnabled = false;
            }
            else
            {
                base.OnUpdate(widget, flag);
            }
        }
    }

    class TextShadowUpdater : FontStyleBaseUpdater
    {
        public TextShadowUpdater()
            : base(33817)
        { }
    }

    class TextEmbossUpdater : FontStyleBaseUpdater
    {
        public TextEmbossUpdater()
            : base(33819)
        { }
    }

    /// <summary>
    /// Same chart rule as StrikeOutUpdater, applied to its own action id.
    /// </summary>
    class SetKumimojiUpdater : FontStyleBaseUpdater
    {
        public SetKumimojiUpdater()
            : base(33912)
        { }

        protected override void OnUpdate(Widget widget, int flag)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }

            HslUIHelper uiHelper = frame.GetUIHelper();
            if (uiHelper == null)
            {
                return;
            }

            // Any result other than -1 disables the widget and skips the base update entirely.
            if (uiHelper.GetSelectedChartForm() != -1)
            {
                widget.IsEnabled = false;
            }
            else
            {
                base.OnUpdate(widget, flag);
            }
        }
    }

    class FontChangerDlgUpdater : HslUpdater
    {
    }

    class ParaDlgUpdater : HslUpdater
    {
    }

    /// <summary>
    /// Shared base for the horizontal paragraph-alignment toggles. The checked state comes from
    /// IsCheckedAction with the subclass's id, or false without a frame.
    /// </summary>
    class TextAlignHorzBaseUpdater : HslCheckableUpdater
    {
        int m_ActionID = 0;

        public TextAlignHorzBaseUpdater(int actionID)
        {
            m_ActionID = actionID;
        }

        protected override bool OnIsChecked()
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }

            return frame.IsCheckedAction(m_ActionID);
        }
    }

    class ParaLeftUpdater : TextAlignHorzBaseUpdater
    {
        public ParaLeftUpdater()
            : base(33798)
        { }
    }

    class ParaCenterUpdater : TextAlignHorzBaseUpdater
    {
        public ParaCenterUpdater()
            : base(33799)
        { }
    }

    class ParaRightUpdater : TextAlignHorzBaseUpdater
    {
        public ParaRightUpdater()
            : base(33800)
        { }
    }

    class ParaBothUpdater : TextAlignHorzBaseUpdater
    {
        public ParaBothUpdater()
            : base(33801)
        { }
    }

    class ParaDistributionUpdater : TextAlignHorzBaseUpdater
    {
        public ParaDistributionUpdater()
            : base(33802)
        { }
    }

    /// <summary>
    /// Shared base for the vertical-alignment buttons. Plain and "center" variants share one action
    /// id and are told apart by m_IsVertCenter. It also lets subclasses change image, caption and
    /// tooltip text according to the text direction.
    /// </summary>
    class TextAlignVertBaseUpdater : HslCheckableUpdater
    {
        int m_ActionID = 0;
        /// <summary>
        /// When true, the button counts as checked only while the helper reports the anchor-center
        /// flag as set; when false, only while it is clear.
        /// </summary>
        bool m_IsVertCenter = false;

        public TextAlignVertBaseUpdater(int actionID, bool isVertCenter)
        {
            m_ActionID = actionID;
            m_IsVertCenter = isVertCenter;
        }

        /// <summary>
        /// The base update runs first. The three visual hooks then run in a fixed order, and only
        /// for Button widgets: image, caption, then tooltip text.
        /// </summary>
        protected override void OnUpdate(Widget widget, int flag)
        {
            base.OnUpdate(widget, flag);

            Button button = widget as Button;
            if (button == null)
            {
                return;
            }

            OnChangeImage(button);
            OnChangeCaption(button);
            ChangeDesc(button);
        }

        protected override bool OnIsChecked()
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }

            HslUIHelper uiHelper = frame.GetUIHelper();
            if (uiHelper == null)
            {
                return false;
            }

            // Both conditions must hold. For example, with action 33803 checked and anchor-center
            // true, ParaTopCenterUpdater (true) is checked and ParaTopUpdater (false) is not.
            return frame.IsCheckedAction(m_ActionID) && (m_IsVertCenter == (bool)uiHelper.IsCheckedTextVAlignAnchorCenter());
        }
		
		/// <summary>
		/// Returns -1 cast to the enum when there is no frame or helper. Subclasses only test for
		/// TextVerticalType_Horiz, so that value takes their non-horizontal branch.
		/// </summary>
		protected HslDef.TextVerticalType GetTextDirection()
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return (HslDef.TextVerticalType)(-1);
            }

            HslUIHelper uiHelper = frame.GetUIHelper();
            if (uiHelper == null)
            {
                return (HslDef.TextVerticalType)(-1);
            }

            return (HslDef.TextVerticalType)uiHelper.GetTextDirection();
        }

        /// <summary>
        /// The default does nothing, so the button's image is left as it is.
        /// </summary>
        protected virtual void OnChangeImage(Button button)
        {

        }

        /// <summary>
        /// The default does nothing, so the caption and tooltip properties stay unchanged.
        /// </summary>
        protected virtual void OnChangeCaption(Button button)
        {

        }

        /// <summary>
        /// Subclasses that don't override this get an empty tooltip caption written by ChangeDesc.
        /// </summary>
        protected virtual string GetHelpTooltipCaption(Button button)
        {
            return "";
        }

        /// <summary>
        /// Subclasses that don't override this get an empty tooltip description.
        /// </summary>
        protected virtual string GetHelpTooltipDesc(Button button)
        {
            return "";
        }

        /// <summary>
        /// Reads the WPF tooltip attached to the button's native object and rewrites its caption
        /// and description. Tooltips of any other type are left alone.
        /// </summary>
        private void ChangeDesc(Button button)
        {
            object toolTip = System.Windows.Controls.ToolTipService.GetToolTip(button.GetNativeImpl() as System.Windows.DependencyObject);
            if (toolTip == null)
            {
                return;
            }

            if (!(toolTip is HelpToolTip))
            {
                return;
            }
            
            HelpToolTip helpToolTip = toolTip as HelpToolTip;
            helpToolTip.Caption = GetHelpTooltipCaption(button);
            helpToolTip.Description = GetHelpTooltipDesc(button);
        }
    }

    /// <summary>
    /// Top alignment. In horizontal text it uses the "top" image and strings; in any other
    /// direction, including the -1 fallback, it uses the "left" ones.
    /// </summary>
    class ParaTopUpdater : TextAlignVertBaseUpdater
    {
        public ParaTopUpdater()
            : base(33803, false)
        { }

        protected override void OnChangeImage(Button button)
        {
            HslDef.TextVerticalType textDirection = GetTextDirection();
            if (textDirection == HslDef.TextVerticalType.TextVerticalType_Horiz)
            {
                button.Image = HslApp.ImageManager.GetImage("dlg_paraverttop.png");
            }
            else
            {
                button.Image = HslApp.ImageManager.GetImage("dlg_paravertleft.png");
            }
        }

        protected override void OnChangeCaption(Button button)
        {
            HslDef.TextVerticalType textDirection = GetTextDirection();
            if (textDirection == HslDef.TextVerticalType.TextVerticalType_Horiz)
            {
                button.Caption = HslApp.StringManager.GetString("IDS_ParaTop");
            }
            else
            {
                button.Caption = HslApp.StringManager.GetString("IDS_Left");
            }
        }

        protected override string GetHelpTooltipCaption(Button button)
        {
            HslDef.TextVerticalType textDirection = GetTextDirection();
            if (textDirection == HslDef.TextVerticalType.TextVerticalType_Horiz)
            {
                return HslApp.StringManager.GetString("IDS_ParaTop");
            }

            return HslApp.StringManager.GetString("IDS_Left");
        }

        protected override string GetHelpTooltipDesc(Button button)
        {
            HslDef.TextVerticalType textDirection = GetTextDirection();
            if (textDirection == HslDef.TextVerticalType.TextVerticalType_Horiz)
            {
                return HslApp.StringManager.GetString("IDS_ParaTop_Desc", ContainerType.ToolTip);
            }

            return HslApp.StringManager.GetString("IDS_ParaLeft_Desc", ContainerType.ToolTip);
        }
    }

    /// <summary>
    /// Middle alignment. It uses "middle" for horizontal text and "center" for every other
    /// direction.
    /// </summary>
    class ParaMiddleUpdater : TextAlignVertBaseUpdater
    {
        public ParaMiddleUpdater()
            : base(33804, false)
        { }

        protected override void OnChangeImage(Button button)
        {
            HslDef.TextVerticalType textDirection = GetTextDirection();
            if (textDirection == HslDef.TextVerticalType.TextVerticalType_Horiz)
            {
                button.Image = HslApp.ImageManager.GetImage("dlg_paravertmiddle.png");
            }
            else
            {
                button.Image = HslApp.ImageManager.GetImage("dlg_paravertcenter.png");
            }
        }

        protected override void OnChangeCaption(Button button)
        {
            HslDef.TextVerticalType textDirection = GetTextDirection();
            if (textDirection == HslDef.TextVerticalType.TextVerticalType_Horiz)
            {
                button.Caption = HslApp.StringManager.GetString("IDS_ParaMiddle");
            }
            else
            {
                button.Caption = HslApp.StringManager.GetString("IDS_Center");
            }
        }

        protected override string GetHelpTooltipCaption(Button button)
        {
            HslDef.TextVerticalType textDirection = GetTextDirection();
            if (textDirection == HslDef.TextVerticalType.TextVerticalType_Horiz)
            {
                return HslApp.StringManager.GetString("IDS_ParaMiddle");
            }
            
            return HslApp.StringManager.GetString("IDS_Center");
        }

        protected override string GetHelpTooltipDesc(Button button)
        {
            HslDef.TextVerticalType textDirection = GetTextDirection();
            if (textDirection == HslDef.TextVerticalType.TextVerticalType_Horiz)
            {
                return HslApp.StringManager.GetString("IDS_ParaMiddle_Desc", ContainerType.ToolTip);
            }

            return HslApp.StringManager.GetString("IDS_ParaCenter_Desc", ContainerType.ToolTip);
        }
    }

    /// <summary>
    /// Bottom alignment. It uses "bottom" for horizontal text and "right" for every other
    /// direction.
    /// </summary>
    class ParaBottomUpdater : TextAlignVertBaseUpdater
    {
        public ParaBottomUpdater()
            : base(33805, false)
        { }

        protected override void OnChangeImage(Button button)
        {
            HslDef.TextVerticalType textDirection = GetTextDirection();
            if (textDirection == HslDef.TextVerticalType.TextVerticalType_Horiz)
            {
                button.Image = HslApp.ImageManager.GetImage("dlg_paravertbottom.png");
            }
            else
            {
                button.Image = HslApp.ImageManager.GetImage("dlg_paravertright.png");
            }
        }

        protected override void OnChangeCaption(Button button)
        {
            HslDef.TextVerticalType textDirection = GetTextDirection();
            if (textDirection == HslDef.TextVerticalType.TextVerticalType_Horiz)
            {
                button.Caption = HslApp.StringManager.GetString("IDS_ParaBottom");
            }
            else
            {
                button.Caption = HslApp.StringManager.GetString("IDS_Right");
            }
        }

        protected override string GetHelpTooltipCaption(Button button)
        {
            HslDef.TextVerticalType textDirection = GetTextDirection();
            if (textDirection == HslDef.TextVerticalType.TextVerticalType_Horiz)
            {
                return HslApp.StringManager.GetString("IDS_ParaBottom");
            }

            return HslApp.StringManager.GetString("IDS_Right");
        }

        protected override string GetHelpTooltipDesc(Button button)
        {
            HslDef.TextVerticalType textDirection = GetTextDirection();
            if (textDirection == HslDef.TextVerticalType.TextVerticalType_Horiz)
            {
                return HslApp.StringManager.GetString("IDS_ParaBottom_Desc", ContainerType.ToolTip);
            }

            return HslApp.StringManager.GetString("IDS_ParaRight_Desc", ContainerType.ToolTip);
        }
    }

    /// <summary>
    /// Anchor-centered top variant, sharing action 33803 with ParaTopUpdater. It sets ToolTip
    /// instead of Caption. Its tooltip description hooks are not overridden, so ChangeDesc writes
    /// empty strings into a HelpToolTip.
    /// </summary>
    class ParaTopCenterUpdater : TextAlignVertBaseUpdater
    {
        public ParaTopCenterUpdater()
            : base(33803, true)
        { }

        protected override void OnChangeImage(Button button)
        {
            HslDef.TextVerticalType textDirection = GetTextDirection();
            if (textDirection == HslDef.TextVerticalType.TextVerticalType_Horiz)
            {
                button.Image = HslApp.ImageManager.GetImage("dlg_paraverttopcenter.png");
            }
            else
            {
                button.Image = HslApp.ImageManager.GetImage("dlg_paravertleftmiddle.png");
            }
        }

        protected override void OnChangeCaption(Button button)
        {
            HslDef.TextVerticalType textDirection = GetTextDirection();
            if (textDirection == HslDef.TextVerticalType.TextVerticalType_Horiz)
            {
                button.ToolTip = HslApp.StringManager.GetString("IDS_ParaTopCenter");
            }
            else
            {
                button.ToolTip = HslApp.StringManager.GetString("IDS_ParaLeftMiddle");
            }
        }
    }

    /// <summary>
    /// Anchor-centered middle variant. Only the image changes, because the caption hook stays the
    /// base no-op.
    /// </summary>
    class ParaMiddleCenterUpdater : TextAlignVertBaseUpdater
    {
        public ParaMiddleCenterUpdater()
            : base(33804, true)
        { }

        protected override void OnChangeImage(Button button)
        {
            HslDef.TextVerticalType textDirection = GetTextDirection();
            if (textDirection == HslDef.TextVerticalType.TextVerticalType_Horiz)
            {
                button.Image = HslApp.ImageManager.GetImage("dlg_paravertmiddlecenter.png");
            }
            else
            {
                button.Image = HslApp.ImageManager.GetImage("dlg_paravertmiddlecenter2.png");
            }
        }
    }

    /// <summary>
    /// Anchor-centered bottom variant. It picks the image and ToolTip text by direction, and its
    /// HelpToolTip text is emptied as in ParaTopCenterUpdater.
    /// </summary>
    class ParaBottomCenterUpdater : TextAlignVertBaseUpdater
    {
        public ParaBottomCenterUpdater()
            : base(33805, true)
        { }

        protected override void OnChangeImage(Button button)
        {
            HslDef.TextVerticalType textDirection = GetTextDirection();
            if (textDirection == HslDef.TextVerticalType.TextVerticalType_Horiz)
            {
                button.Image = HslApp.ImageManager.GetImage("dlg_paravertbottomcenter.png");
            }
            else
            {
                button.Image = HslApp.ImageManager.GetImage("dlg_paravertrightmiddle.png");
            }
        }

        protected override void OnChangeCaption(Button button)
        {
            HslDef.TextVerticalType textDirection = GetTextDirection();
            if (textDirection == HslDef.TextVerticalType.TextVerticalType_Horiz)
            {
                button.ToolTip = HslApp.StringManager.GetString("IDS_ParaBottomCenter");
            }
            else
            {
                button.ToolTip = HslApp.StringManager.GetString("IDS_ParaRightMiddle");
            }
        }
    }

    /// <summary>
    /// Picks a text-direction icon for the button. A Button in a Toolbar container gets the large
    /// icon set; any other widget gets the small set.
    /// </summary>
    class ToggleTextDirectionUpdater : HslUpdater
    {
        protected override void OnUpdate(Widget widget, int flag)
        {
            Button button = widget as Button;

            HslDef.TextVerticalType textDirection = GetTextDirection();

            string url;

            if(button != null && button.ContainerType == ContainerType.Toolbar)
            {
                url = "lg_textdirection.png";

                // Both WordArt directions share one icon. Unknown values, including -1, fall back
                // to the horizontal-style icon of the same size.
                switch (textDirection)
                {
                    case HslDef.TextVerticalType.TextVerticalType_Horiz:
                        url = "lg_textdirection.png";
                        break;
                    case HslDef.TextVerticalType.TextVerticalType_EaVert:
                        url = "lg_textdirectioneastasianvertical.png";
                        break;
                    case HslDef.TextVerticalType.TextVerticalType_Vert:
                        url = "lg_textdirectionvertical.png";
                        break;
                    case HslDef.TextVerticalType.TextVerticalType_Vert270:
                        url = "lg_textdirectionvertical270.png";
                        break;
                    case HslDef.TextVerticalType.TextVerticalType_WordArtVert:
                    case HslDef.TextVerticalType.TextVerticalType_WordArtVertRtl:
                        url = "lg_textdirectionwordartvertical.png";
                        break;
                    default:
                        url = "lg_textdirection.png";
                        break;
                }
            }
            else
            {
                url = "sm_textdirection.png";

                // The small set names its horizontal icon differently from the large set, and its
                // default is that horizontal icon.
                switch (textDirection)
                {
                    case HslDef.TextVerticalType.TextVerticalType_Horiz:
                        url = "sm_textdirectionhorizontal.png";
                        break;
                    case HslDef.TextVerticalType.TextVerticalType_EaVert:
                        url = "sm_textdirectioneastasianvertical.png";
                        break;
                    case HslDef.TextVerticalType.TextVerticalType_Vert:
                        url = "sm_textdirectionvertical.png";
                        break;
                    case HslDef.TextVerticalType.TextVerticalType_Vert270:
                        url = "sm_textdirectionvertical270.png";
                        break;
                    case HslDef.TextVerticalType.TextVerticalType_WordArtVert:
                    case HslDef.TextVerticalType.TextVerticalType_WordArtVertRtl:
                        url = "sm_textdirectionwordartvertical.png";
                        break;
                    default:
                        url = "sm_textdirectionhorizontal.png";
                        break;
                }

            }

            // An image is fetched even for a non-Button widget, so the branch below disposes it
            // when there is no button to hold it.
            Image image = HslApp.ImageManager.GetImage(url);

            if (button != null)
            {
                button.Image = image;
            }
            else
            {
                if (image != null)
                {
                    image.Dispose();
                }
            }
        }

        /// <summary>
        /// Same lookup as in TextAlignVertBaseUpdater: -1 cast to the enum when the frame or helper
        /// is missing, otherwise the helper's direction.
        /// </summary>
        private HslDef.TextVerticalType GetTextDirection()
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return (HslDef.TextVerticalType)(-1);
            }

            HslUIHelper uiHelper = frame.GetUIHelper();
            if (uiHelper == null)
            {
                return (HslDef.TextVerticalType)(-1);
            }

            return (HslDef.TextVerticalType)uiHelper.GetTextDirection();
        }
    }

    /// <summary>
    /// Text-direction combo. OnInit builds four fixed rows and adds or removes a fifth WordArt row
    /// depending on chart selection. OnGetSelectedIndex maps the current direction to a row.
    /// </summary>
    class TextDirectionComboUpdater : HslSelectEditableUpdater
    {
        protected override int OnGetSelectedIndex(string id)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return -1;
            }

            HslUIHelper uiHelper = frame.GetUIHelper();
            if (uiHelper == null)
            {
                return -1;
            }

            // The index is the raw enum value, so the enum's numeric values must match the row
            // order built in OnInit. A -1 direction passes straight through as -1.
            HslDef.TextVerticalType textDirection = GetTextDirection();

            // Both WordArt directions share row 4, so the right-to-left variant is folded onto it.
            if (textDirection == HslDef.TextVerticalType.TextVerticalType_WordArtVertRtl)
            {
                return 4;
            }

            return (int)textDirection;
        }

        /// <summary>
        /// Adds the four fixed rows only when the combo is empty. The WordArt row is then synced:
        /// it is present only while no chart form is selected.
        /// </summary>
        protected override void OnInit(Widget widget)
        {
            Combo combo = widget as Combo;

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }

            HslUIHelper uiHelper = frame.GetUIHelper();
            if (uiHelper == null)
            {
                return;
            }

            int itemsCount = combo.ItemsCount;
            if (itemsCount == 0)
            {
                Image image;

                image = HslApp.ImageManager.GetImage("sm_textdirectionhorizontal.png");
                combo.AddItem(new Data(HslApp.StringManager.GetString("IDS_Horizontal"), image, null));
                
                image = HslApp.ImageManager.GetImage("sm_textdirectioneastasianvertical.png");
                combo.AddItem(new Data(HslApp.StringManager.GetString("IDS_Vertical"), image, null));

                image = HslApp.ImageManager.GetImage("sm_textdirectionvertical.png");
                combo.AddItem(new Data(HslApp.StringManager.GetString("IDS_TextDirectionVertical"), image, null));

                image = HslApp.ImageManager.GetImage("sm_textdirectionvertical270.png");
                combo.AddItem(new Data(HslApp.StringManager.GetString("IDS_TextDirectionVertical270"), image, null));

                // The count is set by hand so that the check below sees the four rows just added
                // without reading ItemsCount again.
                itemsCount = 4;
            }

            // With no chart selected and four rows, the WordArt row is added; with a chart
            // selected and five rows, it is removed. For example, a first init with a chart
            // selected leaves four rows, and a later update after deselection finds four rows and
            // adds the fifth. Other counts are left as they are.
            int currentChartForm = uiHelper.GetSelectedChartForm();
            if (currentChartForm == -1 && itemsCount == 4)
            {
                Image image;

                image = HslApp.ImageManager.GetImage("sm_textdirectionwordartvertical.png");
                combo.AddItem(new Data(HslApp.StringManager.GetString("IDS_TextDirectionWordArtVertical"), image, null));
            }
            else if (currentChartForm != -1 && itemsCount == 5)
            {
                combo.RemoveItemAt(4);
            }
        }

        private HslDef.TextVerticalType GetTextDirection()
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return (HslDef.TextVerticalType)(-1);
            }

            HslUIHelper uiHelper = frame.GetUIHelper();
            if (uiHelper == null)
            {
                return (HslDef.TextVerticalType)(-1);
            }

            return (HslDef.TextVerticalType)uiHelper.GetTextDirection();
        }
    }

    /// <summary>
    /// Checkable base for the text-direction menu items. The checked state is IsCheckedAction for
    /// the id set in the constructor, or false without a frame.
    /// </summary>
    class TextDirectionBaseUpdater : HslCheckableUpdater
    {
        protected int m_ActionID
        {
            get;
            set;
        }

        public TextDirectionBaseUpdater(int actionID)
        {
            m_ActionID = actionID;
        }

        protected override bool OnIsChecked()
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }

            return frame.IsCheckedAction(m_ActionID);
        }
    }

    class TextLeftToRightUpdater : HslCheckableUpdater
    {
    }

    class TextRightToLeftUpdater : HslCheckableUpdater
    {
    }

    /// <summary>
    /// Selects row 0 when action 33096 is checked and row 1 when 33104 is. 33096 is tested first,
    /// and -1 means neither is checked or there is no frame.
    /// </summary>
    class TextLineOptionUpdater : HslSelectEditableUpdater
    {
        protected override int OnGetSelectedIndex(string id)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return -1;
            }

            if (frame.IsCheckedAction(33096))
            {
                return 0;
            }
            else if (frame.IsCheckedAction(33104))
            {
                return 1;
            }

            return -1;
        }

        /// <summary>
        /// Enabled only when the base allows it, a frame and helper exist, no chart form is
        /// selected, and the direction is one of the two WordArt values. Every other path returns
        /// false.
        /// </summary>
        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled())
            {
                return false;
            }

            HslFrame frame = HslApp.Instance.Current;
            if (frame != null)
            {
                HslUIHelper uiHelper = frame.GetUIHelper();
                if (uiHelper != null)
                {
                    int currentChartForm = uiHelper.GetSelectedChartForm();
                    if (currentChartForm != -1)
                    {
                        return false;
                    }

                    HslDef.TextVerticalType textDirection = GetTextDirection();
                    if (textDirection == HslDef.TextVerticalType.TextVerticalType_WordArtVert || textDirection == HslDef.TextVerticalType.TextVerticalType_WordArtVertRtl)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        private HslDef.TextVerticalType GetTextDirection()
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return (HslDef.TextVerticalType)(-1);
            }

            HslUIHelper uiHelper = frame.GetUIHelper();
            if (uiHelper == null)
            {
                return (HslDef.TextVerticalType)(-1);
            }

            return (HslDef.TextVerticalType)uiHelper.GetTextDirection();
        }
    }

    class TextDirectionHorizontalUpdater : TextDirectionBaseUpdater
    {
        public TextDirectionHorizontalUpdater()
            : base(33092)
        { }
    }

    class TextDirectionEastAsianVerticalUpdater : TextDirectionBaseUpdater
    {
        public TextDirectionEastAsianVerticalUpdater()
            : base(33093)
        { }
    }

    class TextDirectionVerticalUpdater : TextDirectionBaseUpdater
    {
        public TextDirectionVerticalUpdater()
            : base(33094)
        { }
    }

    class TextDirectionVertical270Updater : TextDirectionBaseUpdater
    {
        public TextDirectionVertical270Updater()
            : base(33095)
        { }
    }

    /// <summary>
    /// Checked when either line-option action used by TextLineOptionUpdater (33096 or 33104) is
    /// checked, so both WordArt line options light this item.
    /// </summary>
    class TextDirectionWordArtVerticalUpdater : HslCheckableUpdater
    {
        protected override bool OnIsChecked()
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }

            return frame.IsCheckedAction(33096) || frame.IsCheckedAction(33104);
        }
    }

    /// <summary>
    /// Shows the helper's line-spacing text as a number in the spin combo, or "don't care" when the
    /// text is empty.
    /// </summary>
    class LineSpaceComboUpdater : HslUpdater
    {
        protected override void OnUpdate(Widget widget, int flag)
        {
            SpinCombo spinCombo = widget as SpinCombo;
            if (spinCombo == null)
            {
                return;
            }

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }

            HslUIHelper uiHelper = frame.GetUIHelper();
            if (uiHelper == null)
            {
                return;
            }

            // The "don't care" flag is cleared before reading, so it is set again only on the
            // empty-string path.
            spinCombo.IsDontCare = false;

            string str = uiHelper.GetTextLineSpace();
            if (string.IsNullOrEmpty(str))
            {
                spinCombo.IsDontCare = true;
                return;
            }

            spinCombo.Cur = System.Convert.ToDouble(str);
        }
    }
}
