/*
 * Opens the table-insert dialog for a placeholder. It links dialog slot 0 (rows) to engine id
 * 28672 and slot 1 (columns) to 28673, both with type 7 in both directions.
 */
using HslAppModule;
using Hnc.Controls;
using Hnc.Office.Dlg;
using HncParameterSetModule;
using Hsl.Define;
using Hsl.Controls;
using HslAppModule;

namespace Hsl.Actor.Master {

	/// <summary>
	/// 插入表格对话框
	/// </summary>
	internal class InsertTablePlaceholderActor : HslDlgActor {
		

        #region Override Method

		/// <summary>
		/// 创建将界面上使用的参数(Dialog可用参数)和引擎需要的参数(引擎设置参数)予以相互转换的
		/// parameterSetConverter
		/// </summary>
		protected override IParameterSetConverter OnCreateParameterSetConverter() {
			Hnc.Office.Dlg.ParameterSetConverter.ConvertDir bi = Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both;
			// The dialog-side set id is 0; the engine side uses this actor's SetId.
			ParameterSetConverter converter = new ParameterSetConverter(0, SetId);
			/// 对argSet 来说，paramId就是：转换后的ParameId。
			/// 对engineSet 来说，paramId就是：原来的paramId。
            converter.Add(0, 7, 28672, 7, false, bi);			// 行

            converter.Add(1, 7, 28673, 7, false, bi);			// 列
			return converter;
		}
		#endregion Override Method

	}
}
