namespace Hcl.Define
{
    /// <summary>
    /// Definitions shared with the engine.
    /// </summary>
    public static class HclDef
    {
        /// <summary>
        /// The kind of a form control (item 16555 of its property set).
        /// </summary>
        public enum WIDGET_TYPE
        {
            WIDGET_CHECKBOX,
            WIDGET_RADIOBUTTON,
            WIDGET_SPINBUTTON,
            WIDGET_SCROLLBAR,
            WIDGET_COMBOBOX,
            WIDGET_LISTBOX,
        }
    }
}
