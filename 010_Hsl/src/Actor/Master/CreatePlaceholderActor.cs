/*
 * Fills the default parameter set for creating a placeholder, deriving the placeholder type and
 * direction from an action id. Each subclass stores its own id in RealActionID, which is recorded
 * in the UI helper as the last one used. The generic 34055 actor records nothing and reuses
 * whatever id was last recorded.
 */
using HncParameterSetModule;
using Hsl.Define;

namespace Hsl.Actor.Master {

	/// <summary>
	/// 生成内容占位符
	/// </summary>
	internal class CreatePlaceholderActor : HslActor {

		/// <summary>
		/// Set by each subclass constructor; 34055 marks the generic actor.
		/// </summary>
		protected int RealActionID {get; set;}

		public CreatePlaceholderActor() {
			RealActionID = 34055;
		}

		protected override bool OnGetDefault(ref HncParameterSetModule.HncParameterSet set) {

			if (false == base.OnGetDefault(ref set)) {
				return false;
			}

			HslFrame frame = HslApp.Instance.Current;
			if (null == frame) {
				return false;
			}

			HslAppModule.HslUIHelper helper = frame.GetUIHelper();
			if (null == helper) {
				return false;
			}
			// 记录最后一次使用的占位符动作
			if (RealActionID != 34055) {
				helper.SetLasterSlideMasterLayoutObject(RealActionID);
			}

			// The id is read back from the helper instead of taken from RealActionID, so both a
			// specific actor and the generic one end up using the last recorded id.
			int actionID = helper.GetLasterSlideMasterLayoutObject();

			set.SetUInt(28672, 9, (int)GetObjectType(actionID));								/// 占位符类型
			set.SetUInt(28673, 9, (int)GetDirection(actionID));							/// 占位符横竖方向

			return true;

		}

		/// <summary>
		/// Ids with no case, including 34055, fall back to the obj type. For example, 34061 yields
		/// body.
		/// </summary>
		private HslDef.ST_PlaceholderType GetObjectType(int actionID) {
			HslDef.ST_PlaceholderType retVal = HslDef.ST_PlaceholderType.ST_PlaceholderType_obj;

			switch (actionID){
				case 34058:				// 生成内容占位符
					retVal = HslDef.ST_PlaceholderType.ST_PlaceholderType_obj;
					break;

				case 34059:				// 生成纵向内容占位符
					retVal = HslDef.ST_PlaceholderType.ST_PlaceholderType_obj;
					break;

				case 34060:			/// 生成正文占位符
					retVal = HslDef.ST_PlaceholderType.ST_PlaceholderType_body;
					break;

				case 34061:		/// 生成纵向正文占位符
					retVal = HslDef.ST_PlaceholderType.ST_PlaceholderType_body;
					break;

				case 34062:			/// 生成表格占位符
					retVal = HslDef.ST_PlaceholderType.ST_PlaceholderType_tbl;
					break;

				case 34063:			/// 生成图片占位符
					retVal = HslDef.ST_PlaceholderType.ST_PlaceholderType_pic;
					break;

				case 34064:			/// 生成媒体占位符
					retVal = HslDef.ST_PlaceholderType.ST_PlaceholderType_media;
					break;

				case 34065:			/// 生成剪贴画占位符
					retVal = HslDef.ST_PlaceholderType.ST_PlaceholderType_clipArt;
					break;

				case 34133:			/// 生成图表占位符
					retVal = HslDef.ST_PlaceholderType.ST_PlaceholderType_chart;
					break;

				case 34138:			/// 生成图示占位符
					retVal = HslDef.ST_PlaceholderType.ST_PlaceholderType_dgm;
					break;
			}
			return retVal;
		}

		/// <summary>
		/// Only 34059 and 34061 yield vertical; every other id is horizontal. So 34061 gives a
		/// vertical body placeholder.
		/// </summary>
		private HslDef.ST_Direction GetDirection(int actionID) {
			HslDef.ST_Direction retVal = HslDef.ST_Direction.ST_Direction_horz;
			switch (actionID){
				case 34059:				// 生成纵向内容占位符
					retVal = HslDef.ST_Direction.ST_Direction_vert;
					break;

				case 34061:		/// 生成纵向正文占位符
					retVal = HslDef.ST_Direction.ST_Direction_vert;
					break;
			}
			return retVal;
		}

	}
}
