using Hnc.Office.Dlg;
using HncParameterSetModule;
namespace Hsl.Actor.Insert {

	internal class InsertSymbolDlgActor : HslDlgActor {
		

		#region Override Method

		/// <summary>
		/// Symbol 槽
		/// </summary>
		protected override IParameterSetConverter OnCreateParameterSetConverter() {
			// Dialog slot 0 maps to engine item 28672 and slot 2 maps to 28674, both ways. Dialog
			// slot 1 has no mapping here.
			ParameterSetConverter builder = new ParameterSetConverter(0, this.SetId);

			builder.Add(0, 1, 28672, 1, false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);			// 字符编号 设置
			builder.Add(2, 1, 28674, 1, false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);			// 字体样式设置，如：粗体、斜体 设置

			return builder;
		}

		/// <summary>
		/// Symbol 槽更新
		/// </summary>
		/// <param name="engineSet"></param>
		protected override void OnUpdateEngineSet(HncParameterSet engineSet) {
			engineSet.GetString(28672);							// 字符编号 更新
		}

		#endregion Override Method
	}
}
