/*
 * Sets the text fit mode by sending the selected item index as the fit-text value. The group index
 * is ignored.
 */
using HncParameterSetModule;
using Hsl.Define;

namespace Hsl.Actor.Format
{
    internal class FitTextTypeAutoFitActor : HslSelectEditableActor
    {
        #region override
        protected override HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
        {
            var set = new HncParameterSet(SetId);
            set.SetUInt((int)HslDef.HslActionParameter.HSL_ACTION_PARAMETER_TEXT_FIT_TEXT, (int)ScType.SC_TYPE_INT, itemIndex);
            return set;
        }
        #endregion
    }
}
