// Stand-in for the native word-notebook store of the PelreRo module: keeps the main categories, their folders and the words it is given, saved as an XML file;
// without the file or its main categories (a first run) the main categories are the ones the module is created with.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace PelreRoAppModule
{
    public class PelreRoCategoryManager
    {
        private class Word
        {
            public string DicTitle;
            public string Keyword;
            public bool Memory;
            public int Order;
        }

        private class Category
        {
            public string Name;
            public List<Word> Words = new List<Word>();
            public List<Category> Folders = new List<Category>();
        }

        /// <summary>File of the notebook; Load reads it and Save writes it.</summary>
        public static string FilePath = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PelreRo"), "WordNote.xml");

        private List<Category> mainCategories = new List<Category>();
        private Category current = null;
        private readonly string[] mainCategoryNames;

        public PelreRoCategoryManager(params string[] mainCategoryNames)
        {
            this.mainCategoryNames = mainCategoryNames;
        }

        public void Load()
        {
            mainCategories = new List<Category>();
            if (File.Exists(FilePath))
                foreach (XElement main in XDocument.Load(FilePath).Root.Elements("Category"))
                    mainCategories.Add(ReadCategory(main));
            if (mainCategories.Count == 0)
                mainCategories.AddRange(mainCategoryNames.Select(name => new Category { Name = name }));
        }

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            new XDocument(new XElement("WordNote", mainCategories.Select(WriteCategory))).Save(FilePath);
        }

        public int GetMainCategoryItemCount() { return mainCategories.Count; }

        public uint GetMainCategoryItemDataCount(int mainIndex)
        {
            return 0 <= mainIndex && mainIndex < mainCategories.Count ? (uint)mainCategories[mainIndex].Folders.Count : 0;
        }

        /// <summary>"name (count)"; a main category counts the words of its folders too.</summary>
        public string GetCategoryNameWithCount(int mainIndex, int subIndex)
        {
            Category category = Get(mainIndex, subIndex);
            if (category == null)
                return string.Empty;
            int count = category.Words.Count + category.Folders.Sum(f => f.Words.Count);
            return string.Format("{0} ({1})", category.Name, count);
        }

        /// <summary>Makes the folder current for GetDicTitle/GetKeyword and returns its word count.</summary>
        public int GetKeywordBlock(int mainIndex, int subIndex)
        {
            current = Get(mainIndex, subIndex);
            return current == null ? 0 : current.Words.Count;
        }

        public string GetDicTitle(int index) { return current.Words[index].DicTitle; }
        public string GetKeyword(int index) { return current.Words[index].Keyword; }

        public bool GetMemoryFlag(int mainIndex, int subIndex, int index)
        {
            Word word = GetWord(mainIndex, subIndex, index);
            return word != null && word.Memory;
        }

        public void SetMemoryFlag(int mainIndex, int subIndex, int index, bool isMemory)
        {
            Word word = GetWord(mainIndex, subIndex, index);
            if (word != null)
                word.Memory = isMemory;
        }

        /// <summary>With isSort the words not yet memorized come first; without it the order they were added.</summary>
        public bool SortByMemoryFlag(int mainIndex, int subIndex, bool isSort)
        {
            Category category = Get(mainIndex, subIndex);
            if (category == null)
                return false;
            category.Words = (isSort ? category.Words.OrderBy(w => w.Memory).ThenBy(w => w.Order) : category.Words.OrderBy(w => w.Order)).ToList();
            return true;
        }

        public bool AddCategory(int mainIndex, string name)
        {
            Category main = Get(mainIndex, -1);
            if (main == null || string.IsNullOrEmpty(name) || GetSubCategoryIndex(mainIndex, name) != -1)
                return false;
            main.Folders.Add(new Category { Name = name });
            return true;
        }

        public bool EditCategory(int mainIndex, int subIndex, string name)
        {
            Category category = Get(mainIndex, subIndex);
            if (subIndex < 0 || category == null || string.IsNullOrEmpty(name))
                return false;
            category.Name = name;
            return true;
        }

        public bool DelCategory(int mainIndex, int subIndex)
        {
            if (subIndex < 0 || Get(mainIndex, subIndex) == null)
                return false;
            mainCategories[mainIndex].Folders.RemoveAt(subIndex);
            return true;
        }

        public bool DeleteKeyword(int mainIndex, int subIndex, int index)
        {
            Category category = Get(mainIndex, subIndex);
            if (category == null || index < 0 || category.Words.Count <= index)
                return false;
            category.Words.RemoveAt(index);
            return true;
        }

        /// <summary>Moves or copies word index of the folder to the folder named target under the same main category.</summary>
        public bool MoveKeyword(int mainIndex, int subIndex, string target, int index, int selectedCount, bool isCopy)
        {
            Category source = Get(mainIndex, subIndex);
            Category dest = Get(mainIndex, GetSubCategoryIndex(mainIndex, target));
            if (source == null || dest == null || dest == source || index < 0 || source.Words.Count <= index)
                return false;
            Word word = source.Words[index];
            dest.Words.Add(new Word { DicTitle = word.DicTitle, Keyword = word.Keyword, Memory = word.Memory, Order = NextOrder(dest) });
            if (!isCopy)
                source.Words.RemoveAt(index);
            return true;
        }

        public int GetSubCategoryIndex(int mainIndex, string name)
        {
            Category main = Get(mainIndex, -1);
            return main == null ? -1 : main.Folders.FindIndex(f => f.Name == name);
        }

        public bool SwapAdjacentCategory(int mainIndex1, int subIndex1, int mainIndex2, int subIndex2)
        {
            if (mainIndex1 != mainIndex2 || Math.Abs(subIndex1 - subIndex2) != 1 || Get(mainIndex1, subIndex1) == null || Get(mainIndex2, subIndex2) == null)
                return false;
            List<Category> folders = mainCategories[mainIndex1].Folders;
            Category folder = folders[subIndex1];
            folders[subIndex1] = folders[subIndex2];
            folders[subIndex2] = folder;
            return true;
        }

        private Category Get(int mainIndex, int subIndex)
        {
            if (mainIndex < 0 || mainCategories.Count <= mainIndex)
                return null;
            Category main = mainCategories[mainIndex];
            if (subIndex < 0)
                return main;
            return subIndex < main.Folders.Count ? main.Folders[subIndex] : null;
        }

        private Word GetWord(int mainIndex, int subIndex, int index)
        {
            Category category = Get(mainIndex, subIndex);
            return category == null || index < 0 || category.Words.Count <= index ? null : category.Words[index];
        }

        private static int NextOrder(Category category)
        {
            return category.Words.Count == 0 ? 0 : category.Words.Max(w => w.Order) + 1;
        }

        private static Category ReadCategory(XElement element)
        {
            Category category = new Category { Name = (string)element.Attribute("Name") };
            foreach (XElement word in element.Elements("Word"))
                category.Words.Add(new Word { DicTitle = (string)word.Attribute("Dic"), Keyword = (string)word.Attribute("Keyword"), Memory = (bool?)word.Attribute("Memory") ?? false, Order = category.Words.Count });
            foreach (XElement folder in element.Elements("Category"))
                category.Folders.Add(ReadCategory(folder));
            return category;
        }

        private static XElement WriteCategory(Category category)
        {
            return new XElement("Category", new XAttribute("Name", category.Name ?? string.Empty),
                category.Words.OrderBy(w => w.Order).Select(w => new XElement("Word", new XAttribute("Dic", w.DicTitle ?? string.Empty), new XAttribute("Keyword", w.Keyword ?? string.Empty), new XAttribute("Memory", w.Memory))),
                category.Folders.Select(WriteCategory));
        }
    }
}
