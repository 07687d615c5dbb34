// Stand-in for the native HclAppModule's CHclPivotObjProxy: one pivot table's OLAP field information.
using System.Collections.Generic;

namespace HclAppModule
{
    public class CHclPivotObjProxy
    {
        public List<string> Levels { get; } = new List<string>();

        public void GetLevelsInfo(uint fieldIndex, ref List<string> levels)
        {
            levels.AddRange(Levels);
        }

        public void GetPropertyMembersInfo(uint fieldIndex, ref List<List<KeyValuePair<string, bool>>> membersInfo, ref List<string> usedMembers)
        {
            foreach (string level in Levels)
                membersInfo.Add(new List<KeyValuePair<string, bool>>());
        }

        public bool GetFieldInfo(uint fieldIndex, ref string image, ref int count)
        {
            count = Levels.Count;
            return count > 0;
        }
    }
}
