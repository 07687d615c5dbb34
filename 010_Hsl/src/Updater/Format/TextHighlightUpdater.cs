/*
 * Shows the current text highlight color on a color button. The color is kept app-wide in
 * AppProperty under HSL_PROPERTY_TEXT_HIGHLIGHT; the first update finds no ColorInfo there,
 * creates pure yellow (255, 255, 0) and stores it, so later updates reuse whatever value is
 * stored.
 */
using System.Windows.Media;

using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Widgets;
 
using HslAppModule;

using static Hsl.Define.HslDef;

using Hsl.Updater;

namespace Hsl.Updater.Format
{
    class TextHighlightUpdater : HslColorButtonUpdater
    {

        public TextHighlightUpdater()
            : base(HslFrameProperty.HSL_PROPERTY_TEXT_HIGHLIGHT)
        {

        }

        /// <summary>
        /// Replaces the base update entirely; base.OnUpdate is not called.
        /// </summary>
        protected override void OnUpdate(Hnc.Controls.Widgets.Widget widget, int flag)
        {
            if (widget == null)
            {
                return;
            }

            HslFrame _frame = HslApp.Instance.Current;
            if (_frame == null)
            {
                return;
            }

            // The helper is only checked for presence; a missing frame or helper ends the update
            // before the property is touched.
            HslUIHelper _helper = _frame.GetUIHelper();
            if (_helper == null)
            {
                return;
            }

            // Widgets other than ColorButton still pass through the property read and seeding but
            // receive no color.
            ColorButton _button = null;
            if (widget is ColorButton)
            {
                _button = widget as ColorButton;
                if (_button == null)
                {
                    return;
                }
            }

            ColorInfo _colorInfo = null;

            // 优先从应用中拿取
            object _property = HslApp.Instance.AppProperty.GetProperty(HslFrameProperty.HSL_PROPERTY_TEXT_HIGHLIGHT);
            if (_property is ColorInfo)
            {
                _colorInfo = _property as ColorInfo;
                if (_colorInfo == null)
                {
                    return;
                }
            }
            else
            {
                Color color = Color.FromRgb(0xff, 0xff, 0x00);

                _colorInfo = new ColorInfo(color, null, null, null);
                if (_colorInfo == null)
                {
                    return;
                }

                HslApp.Instance.AppProperty.SetProperty(HslFrameProperty.HSL_PROPERTY_TEXT_HIGHLIGHT, _colorInfo);
            }

            if (_button != null)
            {
                _button.ColorInfo = _colorInfo;
            }
        }

    }
}
