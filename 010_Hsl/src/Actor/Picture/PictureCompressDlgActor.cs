/*
 * Builds the converter that moves the compression dialog's values to and from the action's
 * parameter set. Nine entries link indices 0 through 8 to parameter items 0xA001 through 0xA009,
 * each with type code 6 on both sides and conversion in both directions.
 */
namespace Hsl.Actor.Picture
{
    using Hnc.Office.Dlg;
    using HslAppModule;

    internal class PictureCompressDlgActor : HslDlgActor
    {
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter converter = new ParameterSetConverter(0, this.SetId);

            // Index n always pairs with item 0xA001 + n, so a new dialog value needs a matching
            // entry that keeps this pattern.
            converter.Add(0, 6, 0xA001, 6, false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);
            converter.Add(1, 6, 0xA002, 6, false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);
            converter.Add(2, 6, 0xA003, 6, false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);
            converter.Add(3, 6, 0xA004, 6, false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);
            converter.Add(4, 6, 0xA005, 6, false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);
            converter.Add(5, 6, 0xA006, 6, false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);
            converter.Add(6, 6, 0xA007, 6, false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);
            converter.Add(7, 6, 0xA008, 6, false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);
            converter.Add(8, 6, 0xA009, 6, false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            return converter;
        }
    }
}
