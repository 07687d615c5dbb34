/*
 * Gives the color picker of a background gradient stop the color currently shown on the
 * ColorButton that hosts the picker. The picker therefore starts from the stop color the panel
 * displays.
 */
using Hsl.Updater;
using HslAppModule;
using Hnc.Controls.Widgets;
using Hnc.Controls;

namespace Hsl.Updater.Background
{
    class BackgroundGradationStopColorPickerUpdater : HslColorPickerUpdater
    {
        /// <summary>
        /// Cached after the first successful lookup; while it is null, each call retries the lookup
        /// through the picker's grandparent.
        /// </summary>
        private ColorButton m_ColorButton = null;

        public BackgroundGradationStopColorPickerUpdater()
            : base(HslAppModule.ParameterType.ePT_BackgroundFunc)
        {
        }

        protected override void OnSetColorButton(ColorPicker colorPicker)
        {
            if (m_ColorButton != null)
                return;

            if (colorPicker.Parent == null)
                return;

            if (colorPicker.Parent.Parent == null)
                return;

            m_ColorButton = colorPicker.Parent.Parent as ColorButton;
        }

        /// <summary>
        /// Returns null until a hosting ColorButton has been found.
        /// </summary>
        protected override ColorInfo OnGetColorInfo()
        {
            if (m_ColorButton == null)
                return null;

            return m_ColorButton.ColorInfo;
        }
    }
}
