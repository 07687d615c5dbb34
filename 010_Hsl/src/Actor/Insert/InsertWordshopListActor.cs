/*
 * Builds the engine request for the word-art gallery item the user picked. An itemIndex of -1
 * returns null. The groupIndex is ignored, and only the item index is sent, as a uint.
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
using Hnc.Office;

namespace Hsl.Actor.Insert
{
    class InsertWordshopListActor : HslSelectEditableActor
	{
        protected override HncParameterSetModule.HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
        {
            if (-1 == itemIndex)
            {
                return null;
            }

            HncParameterSetModule.HncParameterSet engineSet = new HncParameterSetModule.HncParameterSet((int)Hsl.HncParameterSetID.SheetCtr);
            engineSet.SetUInt((int)Hsl.Define.HslDef.ShowAddWordArtPara.Index, (int)HncParaType.hnc_uint, itemIndex);

            return engineSet;
        }   
	}
}
