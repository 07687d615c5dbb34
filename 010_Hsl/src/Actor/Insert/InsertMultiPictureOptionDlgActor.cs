/*
 * Maps two boolean options of the multi-picture insert dialog onto engine parameters through a
 * converter.
 */
using Hsl.Define;
using Hnc.Office.Dlg;
using HncParameterSetModule;

namespace Hsl.Actor.Insert
{
    class InsertMultiPictureOptionDlgActor : HslDlgActor
    {
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter converter = new ParameterSetConverter(0, this.SetId);
            // Each Add links a dialog item and type to an engine item and type, with both types
            // set to 6 here. The dialog set id is 0.
            converter.Add((int)DlgConstVal.DlgA21OptionSetInt.DLG_A21OPTION_BOOLEAN_INSERIIMG_SPLIT_ANIMATION, 6, (int)MouldParameter.ParameterType.PP_PA_INSERTIMGSPLITANIMATION_SPLIT_ANIMATION, 6);
            converter.Add((int)DlgConstVal.DlgA21OptionSetInt.DLG_A21OPTION_BOOLEAN_SPLIT_VIEW, 6, (int)MouldParameter.ParameterType.PP_PA_INSERTIMGSPLITANIMATION_SPLIT_VIEW, 6);
            return converter;
        }
    }
}
