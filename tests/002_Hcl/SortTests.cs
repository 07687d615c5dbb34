using System;
using Hcl.Actor.Data;
using HclAppModule;
using HclEngineWrapper100;
using Hnc.Office.Dlg;
using HncParameterSetModule;
using Xunit;

namespace Suite.Tests.Hcl
{
    public class SortTests
    {
        private static HncParameterSet Range(int r1, int c1, int r2, int c2, int direction, params int[] keys)
        {
            var set = new HncParameterSet(0);
            set.SetInt((int)DataSortDlgID.DSDID_A1Row, 5, r1);
            set.SetInt((int)DataSortDlgID.DSDID_A1Col, 5, c1);
            set.SetInt((int)DataSortDlgID.DSDID_B1Row, 5, r2);
            set.SetInt((int)DataSortDlgID.DSDID_B1Col, 5, c2);
            set.SetInt((int)DataSortDlgID.DSDID_SortDirection, 5, direction);
            var array = new HncParameterArray(0);
            for (int i = 0; i < keys.Length; i++)
                array.SetInt(i, keys[i]);
            set.SetItemArray((int)DataSortDlgID.DSDID_ColSel, array);
            return set;
        }

        [Fact]
        public void TextNumbersAreFoundOnlyInTheKeyColumnsOrRows()
        {
            var marker = new HclMarker(new IntPtr(0x301));
            marker.GetDocProxy().SetCellText(4, 3, "42");
            var actor = new DataSortDlgActor { Marker = marker };
            Func<HncParameterSet, bool> isExist = set => (bool)HclTestUtil.Call(actor, "IsExistTextNumber", set);

            // Columns 2..5, rows 2..6: key 2 is column 3, which holds "42" in row 4.
            Assert.True(isExist(Range(2, 2, 6, 5, 0, 2)));
            Assert.False(isExist(Range(2, 2, 6, 5, 0, 1)));
            // Across rows: key 3 is row 4.
            Assert.True(isExist(Range(2, 2, 6, 5, 1, 3)));
            // A zero key ends the keys.
            Assert.False(isExist(Range(2, 2, 6, 5, 0, 0, 2)));

            HncParameterSet used = Range(2, 2, 6, 5, 0, 2);
            used.SetUInt((int)DataSortDlgID.DSDID_PopupType_UsedSort, 6, 1u);
            Assert.False(isExist(used));
        }
    }
}
