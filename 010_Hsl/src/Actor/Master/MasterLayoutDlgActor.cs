/*
 * Opens the slide layout dialog, pairing dialog slots 0 to 4 with engine ids between 16384 and
 * 16389 in both directions, all with type 6.
 */
using HslAppModule;

using HslAppModule;
using Hsl.Define;
using Hnc.Controls;
using Hnc.Office.Dlg;
using HncParameterSetModule;

namespace Hsl.Actor.Master {

	/// <summary>
	/// 幻灯片版式
	/// </summary>
	internal class MasterLayoutDlgActor : HslDlgActor {


		/// <summary>
		/// 创建将界面上使用的参数(Dialog可用参数)和引擎需要的参数(引擎设置参数)予以相互转换的
		/// parameterSetConverter
		/// </summary>
		protected override IParameterSetConverter OnCreateParameterSetConverter() {
			Hnc.Office.Dlg.ParameterSetConverter.ConvertDir bi = Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both;
			// Dialog set id 0 pairs with this actor's SetId.
			ParameterSetConverter converter = new ParameterSetConverter(0, SetId);
			/// 对argSet 来说，paramId就是：转换后的ParameId。
			/// 对engineSet 来说，paramId就是：原来的paramId。
			converter.Add(0, 6, 16384, 6, false, bi);
			converter.Add(1, 6, 16385, 6, false, bi);
			converter.Add(2, 6, 16386, 6, false, bi);
			converter.Add(3, 6, 16387, 6, false, bi);
			// Slot 4 maps to 16389, so engine id 16388 is not part of this dialog.
			converter.Add(4, 6, 16389, 6, false, bi);

			
			return converter;
		}
	}
}
