/*
 * Builds text highlight parameter sets for a color button, a color picker and a clear option. The
 * button and the picker both pass the chosen ColorInfo to TextHighlightUtil.ConvertColorInfo. That
 * method stores the color as the global highlight color and wraps it in a highlight set flagged to
 * use the given color. The none actor instead writes the flag as 0 and adds no color.
 */
using Hnc.Controls.Widgets;
using Hnc.Office.Util;
using Hsl.Define;
using HncParameterSetModule;

namespace Hsl.Actor.Format
{
    internal class TextHighlightUtil
    {
        /// <summary>
        /// Returns null for a null color. The global property is written before the set is built,
        /// so it changes even if a later step returns null.
        /// </summary>
        public static HncParameterSet ConvertColorInfo(HslDef.HslFrameProperty globalColorKey, ColorInfo colorInfo)
        {
            if (colorInfo == null)
            {
                return null;
            }
            HslApp.Instance.AppProperty.SetProperty(globalColorKey, colorInfo);

            var setParaFormat = new HncParameterSet(619);
            if (setParaFormat == null)
            {
                return null;
            }

            HncParameterSet highLight = new HncParameterSet(651);
            if (highLight == null)
            {
                return null;
            }

            var setColor = ParameterSetUtil.ToColorParameterSet(colorInfo);
            if (setColor == null)
            {
                return null;
            }

            // A use-given flag of 1 goes with the color item, whereas TextHighlightNoneActor
            // writes 0 and no color.
            highLight.SetUInt((int)HslDef.HslActionParameter.HSL_ACTION_PARAMETER_GENERAL_USE_GIVEN, (int) ScType.SC_TYPE_INT, 1);
            highLight.SetItemSet((int)HslDef.HslActionParameter.HSL_ACTION_PARAMETER_GENERAL_GIVEN_COLOR, setColor);
            setParaFormat.SetItemSet((int)HslDef.HslActionParameter.HSL_ACTION_PARAMETER_FORMAT_HIGHLIGHT, highLight);
            return setParaFormat;
        }
    }

    internal class TextHighlightActor : HslColorButtonActor
    {
        public TextHighlightActor():base(HslDef.HslFrameProperty.HSL_PROPERTY_TEXT_HIGHLIGHT, "TextHighlight")
        {

        }

        protected override HncParameterSet OnToParameterSet(ColorInfo colorInfo)
        {
            return TextHighlightUtil.ConvertColorInfo(globalColorKey, colorInfo);
        }

        /// <summary>
        /// Nothing is stored here, because assigning null only clears the local parameter and not
        /// the caller's set.
        /// </summary>
        protected override void OnSaveColorSet(HncParameterSet set)
        {
            set = null;
        }
    }

    internal class TextHighlightListActor : HslColorPickerActor
    {
        public TextHighlightListActor() : base(HslDef.HslFrameProperty.HSL_PROPERTY_TEXT_HIGHLIGHT)
        {

        }

        protected override HncParameterSet OnToParameterSet(ColorInfo colorInfo)
        {
            return TextHighlightUtil.ConvertColorInfo(globalColorKey, colorInfo);
        }

        protected override void OnSaveColorSet(HncParameterSet set)
        {
            set = null;
        }
    }

    internal class TextHighlightNoneActor : HslActor
    {
        /// <summary>
        /// Fails when the base yields no default set. Otherwise it adds a highlight item with the
        /// use-given flag set to 0 and no color.
        /// </summary>
        protected override bool OnGetDefault(ref HncParameterSet set)
        {
            if (!base.OnGetDefault(ref set))
            {
                return false;
            }

            HncParameterSet highLight = new HncParameterSet(651);
            if (highLight == null)
            {
                return false;
            }

            highLight.SetUInt((int)HslDef.HslActionParameter.HSL_ACTION_PARAMETER_GENERAL_USE_GIVEN, (int) ScType.SC_TYPE_INT, 0);

            set.SetItemSet((int)HslDef.HslActionParameter.HSL_ACTION_PARAMETER_FORMAT_HIGHLIGHT, highLight);
            return true;
        }
    }
}
