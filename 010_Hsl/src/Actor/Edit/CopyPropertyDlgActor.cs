/*
 * Builds a converter between dialog set 0 and engine set SetId with a single mapping: dialog field
 * 0 to engine item 0x7000, type 6 on both sides, copied both ways.
 */
namespace Hsl.Actor.Edit
{
    using global::HncParameterSetModule;
    using Hnc.Office.Dlg;
    using Hsl;

    internal class CopyPropertyDlgActor : HslDlgActor
    {
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter converter = new ParameterSetConverter(0, SetId);
            converter.Add(0, 6, 0x7000, 6, false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.ConvertBoth);
            return converter;
        }
    }
}
