/*
 * Opens the slide-note master layout dialog, converting six dialog slots to and from engine ids in
 * both directions, all with type 6.
 */
using HslAppModule;

using Hsl.Controls;
using Hsl.Define;
using Hnc.Office.Dlg;
using Hnc.Controls;
using HncParameterSetModule;


namespace Hsl.Actor.Master
{
    /// <summary>
    /// 幻灯片—备注母版版式设置动作类
    /// </summary>
    internal class SlideNoteMasterLayoutDlgActor : HslDlgActor
    {
        

        /// <summary>
        /// 获取参数
        /// </summary>
        /// <returns>IParameterSetConverter</returns>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter converter = new ParameterSetConverter(0, SetId);
            // Slots 0, 1, 4 and 5 use the same engine ids as slots 0 to 3 of the handout master
            // dialog (16388, 16386, 16389, 16387). Slots 2 and 3 add 16390 and 16391.
            converter.Add(0, 6, 16388, 6, false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);
            converter.Add(1, 6, 16386, 6, false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);
            converter.Add(2, 6, 16390, 6, false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);
            converter.Add(3, 6, 16391, 6, false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);
            converter.Add(4, 6, 16389, 6, false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);
            converter.Add(5, 6, 16387, 6, false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            return converter;
        }
    }
}
