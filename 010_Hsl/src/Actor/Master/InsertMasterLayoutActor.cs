/*
 * Extends the base defaults for inserting a layout, marking the insert as a new layout that
 * matches the slide master.
 */
using HncParameterSetModule;
using Hsl.Define;

namespace Hsl.Actor.Master {

	/// <summary>
	/// 插入幻灯片版式
	/// </summary>
	internal class InsertMasterLayoutActor : HslActor {		

		protected override bool OnGetDefault(ref HncParameterSetModule.HncParameterSet set) {
			if (false == base.OnGetDefault(ref set)) {
				return false;
			}

			// 默认场合下是以添加版式的形式插入
			set.SetUInt(28673, 6, 1); /// 版式插入场合设定为新版式
			set.SetUInt(28676, 6, 1); /// 匹配幻灯片母版

			return true;
		}
	}
}
