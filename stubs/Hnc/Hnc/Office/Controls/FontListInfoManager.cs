// Stand-in for the vendor framework's FontListInfoManager.
using System;
using System.Collections.Generic;

namespace Hnc.Office.Controls
{
    public class FontListInfoManager
    {
        public object FontListInfo { get; private set; }
        public void SetFontListInfo(object fontListInfo) { FontListInfo = fontListInfo; }
        public bool IsInitialized { get; private set; }
        public void Init() { IsInitialized = true; }
        // The fonts of each category of the font list, as the engine gives them.
        public List<List<FontData>> FontLists { get; } = new List<List<FontData>>();
        public int GetFontListCount(int categoryIndex) { return categoryIndex >= 0 && categoryIndex < FontLists.Count ? FontLists[categoryIndex].Count : 0; }
        public FontData GetFontData(int categoryIndex, int index) { return index < GetFontListCount(categoryIndex) ? FontLists[categoryIndex][index] : null; }
        public List<string> CategoryNames { get; } = new List<string>();
        // One data source per category (named after it) holding that category's fonts.
        public List<Hnc.Controls.DataSource> CreateCategories() { List<Hnc.Controls.DataSource> categories = new List<Hnc.Controls.DataSource>(); for (int i = 0; i < CategoryNames.Count; i++) { Hnc.Controls.DataSource source = new Hnc.Controls.DataSource(null) { Name = CategoryNames[i] }; for (int k = 0; k < GetFontListCount(i); k++) source.Add(GetFontData(i, k)); categories.Add(source); } return categories; }
        // Keeps the edited categories as the font list.
        public void SaveCategories(List<Hnc.Controls.DataSource> categories) { CategoryNames.Clear(); FontLists.Clear(); foreach (Hnc.Controls.DataSource source in categories) { CategoryNames.Add(source.Name); FontLists.Add(source.FindAll(data => data is FontData).ConvertAll(data => (FontData)data)); } }
        public int GetCategoryCount() { return CategoryNames.Count; }
        // The category's name, and as its info its index.
        public void GetCategoryinfo(int index, ref string name, ref int info) { name = CategoryNames[index]; info = index; }
        public CategoryType? ConvertStringToType(string name) { CategoryType type; return Enum.TryParse(name, true, out type) ? type : (CategoryType?)null; }
        public CategoryType? GetEnumFontTypeToString(string name) { return ConvertStringToType(name); }
        public bool IsThemeOrUserCategory(CategoryType? type) { return type == CategoryType.THEME || type == CategoryType.USER; }
        public List<string> GetDefaultProvideCategoryNames() { return new List<string>(); }
        public void ResetList() { CategoryNames.Clear(); FontLists.Clear(); }
        public Hnc.Controls.Image GetFontTypeImage(int imageIndex) { return null; }
        // The category a font list is bound to, named as its tag text.
        public bool IsThemeOrUserCategory(string categoryName) { CategoryType type; return Enum.TryParse(categoryName, true, out type) && IsThemeOrUserCategory(type); }
        public ushort LanguageIndex { get; set; }
    }
}
