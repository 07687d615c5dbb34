/*
 * Updaters for the background-removal tools. Most classes only choose a base (checkable, plain,
 * color-picker or number-editable) and add no logic of their own. The two color-picker updaters
 * pass -1 cast to ParameterType instead of a named parameter type.
 * BackgroundRemovalMarkColorButtonUpdater is the one with its own logic. It maps the widget's Id
 * to a foreground or background mark type and asks the UI helper for that mark's enabled flag and
 * packed color. It then applies both to the ColorButton, with alpha forced opaque.
 */
using HncOfficeModule;
using Hnc.Controls.Widgets;

namespace Hsl.Updater.Picture
{
    class BackgroundRemovalUpdater : HslCheckableUpdater
    {
        public BackgroundRemovalUpdater() : base()
        {
        }
    }
    class BackgroundRemovalMarkAreasToKeepUpdater : HslCheckableUpdater
    {
        public BackgroundRemovalMarkAreasToKeepUpdater() : base()
        {
        }
    }
    class BackgroundRemovalMarkAreasToRemoveUpdater : HslCheckableUpdater
    {
        public BackgroundRemovalMarkAreasToRemoveUpdater() : base()
        {
        }
    }
    class BackgroundRemovalDeleteMarkUpdater : HslCheckableUpdater
    {
        public BackgroundRemovalDeleteMarkUpdater() : base()
        {
        }
    }
    class BackgroundRemovalMarkViewUpdater : HslCheckableUpdater
    {
        public BackgroundRemovalMarkViewUpdater() : base()
        {
        }
    }
    class BackgroundRemovalSourceViewUpdater : HslCheckableUpdater
    {
        public BackgroundRemovalSourceViewUpdater() : base()
        {
        }
    }
    class BackgroundRemovalEditViewUpdater : HslCheckableUpdater
    {
        public BackgroundRemovalEditViewUpdater() : base()
        {
        }
    }
    class BackgroundRemovalResultViewUpdater : HslCheckableUpdater
    {
        public BackgroundRemovalResultViewUpdater() : base()
        {
        }
    }
    class BackgroundRemovalCloseAndDiscardChangesUpdater : HslUpdater
    {
        public BackgroundRemovalCloseAndDiscardChangesUpdater() : base()
        {
        }
    }
    class BackgroundRemovalCloseAndKeepChangesUpdater : HslUpdater
    {
        public BackgroundRemovalCloseAndKeepChangesUpdater() : base()
        {
        }
    }
    class BackgroundRemovalMarkForegroundColorUpdater : HslColorPickerUpdater
    {
        /// <summary>
        /// -1 cast to ParameterType is passed instead of a named member; the same value is used by
        /// the background color picker below.
        /// </summary>
        public BackgroundRemovalMarkForegroundColorUpdater() : base((HslAppModule.ParameterType)(-1))
        {
        }
    }
    class BackgroundRemovalMarkBackgroundColorUpdater : HslColorPickerUpdater
    {
        public BackgroundRemovalMarkBackgroundColorUpdater() : base((HslAppModule.ParameterType)(-1))
        {
        }
    }
    class BackgroundRemovalMarkThicknessUpdater: HslNumberEditableUpdater
    { 
        public BackgroundRemovalMarkThicknessUpdater() : base()
        {
        }
    }
    /// <summary>
    /// One class serves both mark-color buttons, telling them apart only by widget Id; the button's
    /// state comes from the UI helper, not from a parameter set.
    /// </summary>
    class BackgroundRemovalMarkColorButtonUpdater : HslUpdater
    {
        protected override void OnUpdate(Hnc.Controls.Widgets.Widget widget, int flag)
        {
            if (widget == null)
                return;

            var frm = HslApp.Instance.Current;
            if (frm == null)
                return;

            var uiHelper = frm.GetUIHelper();
            if (uiHelper == null)
                return;

            ColorButton button = null;
            if (widget is ColorButton)
                button = widget as ColorButton;
            if (button == null)
                return;

            System.Collections.Generic.KeyValuePair<bool, uint> markColor;
            // Any Id other than the two mark-color actions returns here and leaves the button
            // untouched.
            if (widget.Id.Equals(HslActionList.BackgroundRemovalMarkForegroundColor))
                markColor = uiHelper.GetBackgroundRemovalMarkColor(BackgroundRemovalMarkType.MarkTypeForeground);
            else if (widget.Id.Equals(HslActionList.BackgroundRemovalMarkBackgroundColor))
                markColor = uiHelper.GetBackgroundRemovalMarkColor(BackgroundRemovalMarkType.MarkTypeBackground);
            else
                return;

            // Key carries the enabled flag and Value the color packed into a uint; the enabled
            // flag is applied, and the color is assigned whether or not the button is enabled.
            bool bEnabled = markColor.Key;
            uint mColor = markColor.Value;

            button.IsEnabled = bEnabled;
            var color = Hnc.Util.ColorUtil.ConvertFromUInt32ToColor(mColor);
            // Alpha is forced to 255 so the swatch is fully opaque; a packed value whose alpha
            // byte is 0 would otherwise yield a fully transparent color.
            color.A = 255;
            var colorInfo = new Hnc.Controls.Widgets.ColorInfo(color);
            button.ColorInfo = colorInfo;
        }
    }
}
