/*
 * Renames a slide master layout through a dialog, then redraws after the action. A private
 * converter moves values between the engine's set and the dialog's set. Going to the dialog, it
 * supplies the current name, a rename flag and the names of all masters; coming back, it sends
 * only the new name.
 */
using HncParameterSetModule;
using Hsl;
using HslAppModule;
using Hsl.Controls;
using HslAppModule;
using Hsl.Define;
using Hnc.Office.Dlg;

using Hnc.Controls;
using Hnc.Controls.Widgets;

namespace Hsl.Actor.Master {
	/// <summary>
	/// 母版版式重命名
	/// </summary>
	internal class ChangeMasterNameActor : HslDlgActor {
        #region ChangeMasterNameParameterSetConvert

        /// <summary>
		/// 对话框所需的参数(Dialog所需参数)与引擎返回的结果(引擎返回结果)参数相互转换定义
		/// </summary>
		private class ChangeMasterNameParameterSetConvert : IParameterSetConverter {

			/// <summary>
			/// Set id for the dialog-side set; OnCreateParameterSetConverter passes 0.
			/// </summary>
			private int dlgSetId;				// 对话框可用的参数(Dialog可用参数)
			private int engineSetId;			// 引擎返回的参数(引擎返回参数)

			/// <summary>
			/// 构造函数
			/// </summary>
			/// <param name="dlgSetId">对话框可用的参数(Dialog可用参数)</param>
			/// <param name="engineSetId">引擎返回的参数(引擎返回参数)</param>
			public ChangeMasterNameParameterSetConvert (int dlgSetId, int engineSetId) {
				this.dlgSetId = dlgSetId;
				this.engineSetId = engineSetId;
			}


			/// <summary>
			/// 将从引擎取得的参数(引擎返回参数)转换设置为界面使用的参数(Dialog可用参数)
			/// </summary>
			/// <param name="engineSet">引擎返回参数集</param>
			/// <returns>你可以在此返回Null</returns>
			public HncParameterSetModule.HncParameterSet ToDlgSet(HncParameterSetModule.HncParameterSet engineSet) {
				HncParameterSetModule.HncParameterSet dialogSet = new HncParameterSetModule.HncParameterSet(dlgSetId);

				dialogSet.SetString(0, engineSet.GetString(28673));			// 母版当前名称
				// The engine's 28672 flag goes to dialog slot 2, while slot 1 below receives the
				// name list, so slot order differs from engine id order.
				dialogSet.SetUInt(2, 6, engineSet.GetUInt(28672));			// 是否可重命名

				HncParameterSetModule.HncParameterArray paramArray = engineSet.GetItemArray(28674);            // 所有母版当前名称
				dialogSet.SetItemArray(1, paramArray);		

				return dialogSet;
			}


			/// <summary>
			/// 将界面上取得的参数(Dialog可用参数)和引擎需要的参数(引擎设置参数)转换设置为引擎使用的参数(引擎设置参数)
			/// </summary>
			/// <param name="dialogSet">界面参数集</param>
			/// <returns>你不得在此返回 Null</returns>
			public HncParameterSetModule.HncParameterSet ToEngineSet(HncParameterSetModule.HncParameterSet dialogSet) {
				HncParameterSetModule.HncParameterSet engineSet = new HncParameterSetModule.HncParameterSet(engineSetId);

                // Only dialog slot 0 comes back, and it reuses engine id 28673, the same id the
                // current name was read from. The flag and the name list are not returned.
                engineSet.SetString(28673, dialogSet.GetString(0));			// 母版新名称

				return engineSet;
			}
		}
        #endregion
		

		#region Override Method

		/// <summary>
		/// Create将界面上使用的参数(Dialog可用参数)和引擎需要的参数(引擎设置参数)予以相互转换的
		/// parameterSetConverter
		/// </summary>
		protected override IParameterSetConverter OnCreateParameterSetConverter() {
			// Dialog set id 0 and this actor's SetId configure the converter.
			return new ChangeMasterNameParameterSetConvert(0, SetId);
		}


		/// <summary>
		/// 动作执行后的更新，如菜单或者按钮等
		/// </summary>
		protected override void OnUpdate() {

			// 这里重新绘制图层
			HslApp.Framework.Update(64, false);
		}
		#endregion Override Method

	}
}
