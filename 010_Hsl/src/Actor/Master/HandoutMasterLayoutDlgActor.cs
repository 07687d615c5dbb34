/*
 * Opens the handout master layout dialog with a converter that maps dialog slots 0 to 3 onto
 * engine ids 16388, 16386, 16389 and 16387 in both directions. Every entry uses type 6 on both
 * sides and the flag false.
 */
using Hnc.Controls;
using HncParameterSetModule;

using Hsl.Controls;
using Hsl.Define;
using HslAppModule;
using Hnc.Office.Dlg;


namespace Hsl.Actor.Master
{
    /// <summary>
    /// 讲义母版版式设置动作类
    /// </summary>
    internal class HandoutMasterLayoutDlgActor : HslDlgActor
    {
        

        /// <summary>
        /// 创建所需要的实现IParameterSetConverter的类
        /// </summary>
        /// <returns>IParameterSetConverter</returns>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter converter = new ParameterSetConverter(0, SetId);
            converter.Add(0, 6, 16388, 6, false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);
            // Slot order follows the dialog's fields, so the engine ids here are not in ascending
            // order.
            converter.Add(1, 6, 16386, 6, false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);
            converter.Add(2, 6, 16389, 6, false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);
            converter.Add(3, 6, 16387, 6, false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            return converter;
        }
        
    }
}
