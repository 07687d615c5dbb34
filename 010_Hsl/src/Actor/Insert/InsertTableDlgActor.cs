/*
 * Builds a table dialog converter that maps dialog Param0 to engine Row and Param1 to engine
 * Column. Both items use type code 7 and convert in both directions.
 */
using HncParameterSetModule;
using HncOfficeModule;
using Hnc.Office.Dlg;

namespace Hsl.Actor.Insert
{
    class InsertTableDlgActor : HslDlgActor
    {
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter psc = new ParameterSetConverter((int)Hsl.Actor.HslDlgActor.HslDlgPara.Set, SetId);
            psc.Add((int)Hsl.Actor.HslDlgActor.HslDlgPara.Param0, 7, (int)Hsl.Define.HslDef.InsertTablePara.Row, 7, false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);
            psc.Add((int)Hsl.Actor.HslDlgActor.HslDlgPara.Param1, 7, (int)Hsl.Define.HslDef.InsertTablePara.Column, 7, false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);
            return psc;
        }
    }
}
