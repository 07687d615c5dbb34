// Stand-in for the native HclAppModule's CHclPivotMgrProxy: the workbook's pivot tables.
using System.Collections.Generic;

namespace HclAppModule
{
    public class CHclPivotMgrProxy
    {
        public enum PivotXlPivotCacheType
        {
            xlDatabase = 1,
            xlExternal = 2,
            xlConsolidation = 3,
            xlScenario = 4,
            xlODBC = 5,
            xlOLEDB = 6,
        }

        private readonly Dictionary<ulong, CHclPivotObjProxy> pivots = new Dictionary<ulong, CHclPivotObjProxy>();
        private readonly HclOLEDBUtilProxy oledbUtil = new HclOLEDBUtilProxy();

        public HclOLEDBUtilProxy GetOLEDBUtil()
        {
            return oledbUtil;
        }

        public CHclPivotObjProxy GetPivotObj(uint id, uint serialNo)
        {
            CHclPivotObjProxy pivot;
            if (!pivots.TryGetValue(((ulong)id << 32) | serialNo, out pivot))
            {
                pivot = new CHclPivotObjProxy();
                pivots.Add(((ulong)id << 32) | serialNo, pivot);
            }
            return pivot;
        }
    }
}
