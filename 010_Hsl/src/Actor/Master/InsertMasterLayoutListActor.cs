/*
 * Builds the engine set for a chosen master layout. The UI helper supplies the layout's parameters
 * by group and item index, and the result is nested under 28675 in a new set. Button ids map to
 * groups 0 to 3.
 */
using Hnc.Controls.Widgets;
using HncParameterSetModule;
using Hsl.Define;

namespace Hsl.Actor.Master {

	/// <summary>
	/// 插入版式列表
	/// </summary>
	internal class InsertMasterLayoutListActor : HslSelectEditableActor {

		public InsertMasterLayoutListActor() {
			this.ParameterType = HslAppModule.ParameterType.MasterLayout;
		}

		/// <summary>
		/// 获取要更新的参数集合
		/// </summary>
		protected override HncParameterSetModule.HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex) {
			// If the frame or the helper is missing, the method returns null and produces no set.
			HslFrame frame = HslApp.Instance.Current;
			if (frame == null) {
				return null;
			}

			HslAppModule.HslUIHelper helper = frame.GetUIHelper();
			if (helper == null) {
				return null;
			}

			HncParameterSetModule.HncParameterSet paramSet = helper.GetParameterSet(ParameterType, groupIndex, itemIndex);

			HncParameterSetModule.HncParameterSet outParam = new HncParameterSetModule.HncParameterSet(SetId);			// 构造项集合

			outParam.SetItemSet(28675, paramSet);			// 存储版式信息

			return outParam;
		}

		/// <summary>
		/// 获取组号
		/// </summary>
		protected override int OnGetGroupIndex(string id) {
			switch (id){
				case "IDC_Body":
					return 0;

				case "IDC_Contents":
					return 1;

				case "IDC_BodyContents":
					return 2;

				case "IDC_Etc":
					return 3;
			}
			// Any id not listed above yields group -1.
			return -1;
		}
	}
}
