/*
 * Drives the slide-show pen width list: it is enabled when the ToolCustomPen action is, and it
 * selects the entry whose point width matches the current pen width.
 */
namespace Hsl.Updater.SlideShow
{
    class ShowPenWidthStyleListUpdater : HslSelectEditableUpdater
    {
        /// <summary>
        /// Unlike most updaters here, this does not consult base.OnIsEnabled and relies only on the
        /// action state.
        /// </summary>
        protected override bool OnIsEnabled()
        {
            var frm = HslApp.Instance.Current;
            if (frm == null)
                return false;

            return frm.IsEnabledAction(HslActionList.ToolCustomPen, true);
        }

		protected override int OnGetSelectedIndex(string id)
		{
            var frm = HslApp.Instance.Current;
            if (frm == null)
                return -1;

            // No selection while the show pen type is eShowPenNone.
            if (frm.GetShowPenType() == Hsl.Define.HslDef.HslShowPenType.eShowPenNone)
                return -1;

            float fValue = 0f;
            // When no parameter set comes back, the width stays 0, which matches no entry and
            // yields -1.
            var parameterSet = frm.GetUIHelper().GetParameterSet(HslAppModule.ParameterType.ShowPen, (int)HslAppModule.HslSlideShowParameter.SlideShowCore, 0);
            if (parameterSet != null)
                fValue = parameterSet.GetFloat((int)HslAppModule.HslShowPenOption.Width);

            // The index in this table is the list index returned; e.g. a width converting to 1.5
            // pt selects index 4.
            float[] arrShowPenWidth = { 0.25f, 0.5f, 0.75f, 1.0f, 1.5f, 2.25f, 3.0f, 4.5f, 6.0f, 24f };
            float fValue2 = Hnc.Office.Util.UnitConverter.LogicalToPt(fValue, HslAppModule.HslPageProperty.dOneInchLogical);

            for (int i = 0; i < arrShowPenWidth.Length; ++i)
            {
                // Only an exact match selects an entry; a width not in the table, such as 2 pt,
                // returns -1.
                if (arrShowPenWidth[i] == fValue2)
                    return i;
            }

			return -1;
		}
    }
}
