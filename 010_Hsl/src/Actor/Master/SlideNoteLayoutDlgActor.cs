/*
 * Opens the slide-note layout dialog, converting dialog slots 0, 1 and 2 to and from engine ids
 * 16390, 16391 and 16392, each with type 6.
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
    /// 幻灯片—备注版式设置动作类
    /// </summary>
    internal class SlideNoteLayoutDlgActor : HslDlgActor
    {
        

        /// <summary>
        /// 获取参数
        /// </summary>
        /// <returns>IParameterSetConverter</returns>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            // The dialog-side set id is 0, and the engine side uses this actor's SetId.
            ParameterSetConverter converter = new ParameterSetConverter(0, SetId);
            converter.Add(0, 6, 16390, 6, false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);
            converter.Add(1, 6, 16391, 6, false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);
            converter.Add(2, 6, 16392, 6, false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);
            return converter;
        }
    }
}
