/*
 * Builds a converter between dialog set 0 and engine set SetId that maps dialog fields 0 and 1 to
 * engine items 0x7000 and 0x7001, each with type 6 on both sides and copied in both directions.
 */
namespace Hsl.Actor.Edit
{
    using global::HncParameterSetModule;
    using Hnc.Office.Dlg;
    using Hsl;

    internal class ConvertKoreanDlgActor : HslDlgActor
    {
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter converter = new ParameterSetConverter(0, SetId);
            converter.Add(0, 6, 0x7000, 6, false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.ConvertBoth);
            converter.Add(1, 6, 0x7001, 6, false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.ConvertBoth);
            return converter;
        }
    }
}
