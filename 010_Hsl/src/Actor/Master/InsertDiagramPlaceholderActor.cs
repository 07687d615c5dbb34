/*
 * Dialog actor whose converter links dialog set 0 with the actor's SetId, mapping dialog item 1 to
 * engine item 28673 in both directions.
 */
using HncParameterSetModule;
using Hsl.Define;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;

namespace Hsl.Actor.Master
{
    internal class InsertDiagramPlaceholderActor : HslDlgActor
    {
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter converter = new ParameterSetConverter(0, SetId);
            converter.Add(1, 7, 
                          28673, 7, false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            return converter;
        }
    }    
}
