/*
 * Maps chart gallery group ids to numeric group indexes and builds the engine request for the
 * chart the user picked.
 */
using System;
using System.Linq;
using HncParameterSetModule;
using HncOfficeModule;
using HslAppModule;
using Hsl.Define;
using Hnc.Controls.Widgets;
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Native;
using System.Security;
using System.Windows;
using Hnc.Office.Dlg;

namespace Hsl.Actor.Insert
{
    class InsertChartListActor : HslSelectEditableActor
	{
        /// <summary>
        /// The six known ids map in order to 0 through 5. Any other id returns -1.
        /// </summary>
        protected override int OnGetGroupIndex(string id)
        {
            switch (id)
            {
                case "IDC_HorizBarChart":
                    return 0;
                case "IDC_VertBarChart":
                    return 1;
                case "IDC_LineChart":
                    return 2;
                case "IDC_PieChart":
                    return 3;
                case "IDC_ScatterChart":
                    return 4;
                case "IDC_EtcChart":
                    return 5;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// An itemIndex of -1 means nothing was picked, so null is returned. Otherwise both indexes
        /// go out as uints with type code 9. For example, "IDC_PieChart" with item 2 gives Part 3
        /// and Index 2. A groupIndex of -1 is not checked here.
        /// </summary>
        protected override HncParameterSetModule.HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
        {
            if (-1 == itemIndex)
            {
                return null;
            }

            HncParameterSetModule.HncParameterSet engineSet = new HncParameterSetModule.HncParameterSet((int)Hsl.HncParameterSetID.SheetCtr);
            engineSet.SetUInt((int)Hsl.Define.HslDef.ShowAddChartPara.Part, 9, groupIndex);
            engineSet.SetUInt((int)Hsl.Define.HslDef.ShowAddChartPara.Index, 9, itemIndex);

            return engineSet;
        }   
	}
}
