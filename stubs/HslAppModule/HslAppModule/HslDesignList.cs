// Stand-in for the native engine module's HslDesignList (the design files the engine finds); the stand-in engine finds none.
namespace HslAppModule
{
    public class HslDesignList
    {
        private readonly System.Collections.Generic.Dictionary<HslDesignListType, System.Collections.Generic.List<HslDesignListData>> lists = new System.Collections.Generic.Dictionary<HslDesignListType, System.Collections.Generic.List<HslDesignListData>>();
        private bool isUpdateUserCategory;
        public int GetCount(HslDesignListType listType) { System.Collections.Generic.List<HslDesignListData> list; return lists.TryGetValue(listType, out list) ? list.Count : 0; }
        public HslDesignListData GetData(HslDesignListType listType, int index) { System.Collections.Generic.List<HslDesignListData> list; return lists.TryGetValue(listType, out list) && index >= 0 && index < list.Count ? list[index] : null; }
        public bool IsUpdateUserCategory() { return isUpdateUserCategory; }
        public void ResetUpdateUserCategory() { isUpdateUserCategory = false; }
    }
}
