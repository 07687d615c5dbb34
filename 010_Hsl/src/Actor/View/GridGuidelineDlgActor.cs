using Hnc.Controls;
using Hnc.Office.Dlg;
using Hnc.Office.Util;
using HncParameterSetModule;
using Hsl.Define;
using Hsl.Util;

namespace Hsl.Actor.View
{
	class GridGuidelineDlgActor : HslDlgActor
	{
		/// <summary>
		/// Copies grid and guide fields between dialog ids 2 to 11 and engine ids 16384 to 16392.
		/// Both directions must keep the same pairs.
		/// </summary>
		private class GridGuidelineDlgParameterSetConverter : IParameterSetConverter
		{
			private int dlgSetId;
			private int engineSetId;
			public GridGuidelineDlgParameterSetConverter(int dlgSetId, int engineSetId)
			{
				this.dlgSetId = dlgSetId;
				this.engineSetId = engineSetId;
			}
			public HncParameterSet ToDlgSet(HncParameterSet engineSet)
			{
				HncParameterSet pSet = new HncParameterSet(this.dlgSetId);

				// measurement unit
				HslFrame frame = HslApp.Instance.Current;
				// Uses the current frame directly, with no null check, to pick the measurement
				// unit flag.
				bool isEBookCreate = frame.FrameProxy.IsEBookCreate();
				int hdml = isEBookCreate == true ? 1 : 0;
				pSet.SetInt(9, 5, hdml);  

				//span horizontal
				pSet.SetFloat(10, 10, engineSet.GetFloat(16385));

				//span vertical
				pSet.SetFloat(11, 10, engineSet.GetFloat(16386));

				//display grid
				pSet.SetUInt(2, 2, engineSet.GetUInt(16384));

				//grid on shape
				pSet.SetUInt(3, 2, engineSet.GetUInt(16387));

				//display guide
				pSet.SetUInt(4, 2, engineSet.GetUInt(16388));

				//guide on shape
				pSet.SetUInt(5, 2, engineSet.GetUInt(16389));

				// display shape guides
				pSet.SetUInt(6, 2, engineSet.GetUInt(16391));

				// display distances
				pSet.SetUInt(7, 2, engineSet.GetUInt(16392));

				// snap to grid
				pSet.SetUInt(8, 2, engineSet.GetUInt(16390));
				
				return pSet;
			}
			public HncParameterSet ToEngineSet(HncParameterSet dlgSet)
			{
				HncParameterSet pSet = new HncParameterSet(this.engineSetId);
				// Clears the new engine set before the dialog values are copied in.
				pSet.RemoveAll(588);

				//span horizontal
				pSet.SetFloat(16385, 10, dlgSet.GetFloat(10));

				//span vertical
				pSet.SetFloat(16386, 10, dlgSet.GetFloat(11));

				//display grid
				pSet.SetUInt(16384, 2, dlgSet.GetUInt(2));

				//grid on shape
				pSet.SetUInt(16387, 2, dlgSet.GetUInt(3));

				//display guide
				pSet.SetUInt(16388, 2, dlgSet.GetUInt(4));

				//guide on shape
				pSet.SetUInt(16389, 2, dlgSet.GetUInt(5));

				// display shape guides
				pSet.SetUInt(16391, 2, dlgSet.GetUInt(6));

				// display distances
				pSet.SetUInt(16392, 2, dlgSet.GetUInt(7));

				// snap to grid
				pSet.SetUInt(16390, 2, dlgSet.GetUInt(8));
				return pSet;
			}
		}
		protected override IParameterSetConverter OnCreateParameterSetConverter()
		{
			// The dialog set id is 0 and the engine set is the actor's SetId.
			return new GridGuidelineDlgParameterSetConverter(0, this.SetId);
		}
	}
}
