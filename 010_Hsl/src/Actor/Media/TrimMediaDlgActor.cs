/*
 * Opens the media trimming dialog through a private converter. Going to the dialog, it copies the
 * media path, the start and end times, the duration if present, and a picture path. Coming back,
 * it sends the start, end and fade-in values to the engine.
 */
using HncParameterSetModule;
using Hnc.Office.Dlg;

using Hsl.Define;
using Hsl.Controls;
using HslAppModule;

namespace Hsl.Actor.Media {
	/// <summary>
	/// 多媒体进入剪裁状态的剪裁动作
	/// </summary>
	internal class TrimMediaDlgActor : HslDlgActor {

        #region OnCreateParameterSetConverter

        /// <summary>
		///  创建参数集合结转，转换引擎与对话框
		/// </summary>
		/// <returns></returns>
		protected override IParameterSetConverter OnCreateParameterSetConverter() {
			// Uses dialog set id 0 and this actor's SetId.
			return new TrimMediaDlgParameterSetConvert(0, this.SetId);
		}

		/// <summary>
		/// 媒体剪裁 槽转换设置
		/// </summary>
		private class TrimMediaDlgParameterSetConvert : IParameterSetConverter {
			private int dlgSetId;
			private int engineSetId;

			/// <summary>
			/// 构造函数
			/// </summary>
			/// <param name="dlgSetId">对话框可用的参数(Dialog可用参数)</param>
			/// <param name="engineSetId">引擎返回的参数(引擎返回参数)</param>
			public TrimMediaDlgParameterSetConvert(int dlgSetId, int engineSetId) {
				this.dlgSetId = dlgSetId;
				this.engineSetId = engineSetId;
			}

			public HncParameterSetModule.HncParameterSet ToDlgSet(HncParameterSetModule.HncParameterSet engineSet) {
				HncParameterSetModule.HncParameterSet dialogSet = new HncParameterSetModule.HncParameterSet(this.dlgSetId);
                // Slots 4 and 5 hold strings, while slots 0 to 2 hold doubles of type 11.
                dialogSet.SetString(4, engineSet.GetString(28677));	// *路径作为第一个元素
                dialogSet.SetDouble(0, 11, engineSet.GetDouble(28672));				// 开始时间
				dialogSet.SetDouble(1, 11, engineSet.GetDouble(28673));				// 结束时间
                // The duration is copied only when the engine set contains 28674, so dialog slot 2
                // may be absent.
                if (engineSet.ItemExist(28674))
                    dialogSet.SetDouble(2, 11, engineSet.GetDouble(28674));			// 媒体播放持续时间
                dialogSet.SetString(5, engineSet.GetString(28676));	// *图片路径

				return dialogSet;
			}


			public HncParameterSetModule.HncParameterSet ToEngineSet(HncParameterSetModule.HncParameterSet dialogSet) {
                HncParameterSetModule.HncParameterSet engineSet = new HncParameterSetModule.HncParameterSet(this.engineSetId);
                // Start and end go back under the same ids they came from, and the fade-in value
                // from dialog slot 3 goes to 28675. All times are in milliseconds.
                engineSet.SetDouble(28672, 11, dialogSet.GetDouble(0)); //裁剪开始位置，单位为毫秒
                engineSet.SetDouble(28673, 11, dialogSet.GetDouble(1)); //裁剪结束位置，单位为毫秒
                engineSet.SetDouble(28675, 11, dialogSet.GetDouble(3)); //淡入时间，毫秒

				return engineSet;
			}
		}

        #endregion

	}
}
