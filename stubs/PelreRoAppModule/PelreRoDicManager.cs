// Stand-in for the native dictionary engine of the PelreRo module: opens a dictionary file of "word<TAB>meaning" lines and searches the words it holds;
// a meaning written in square brackets ("hello<TAB>[헬로]") is the word's pronunciation, which GetPronunWordList matches.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Documents;

namespace PelreRoAppModule
{
    public class PelreRoDicManager
    {
        private const int MaxWordListCount = 100;

        /// <summary>Folder of the dictionary files, one "title.dic" per dictionary.</summary>
        public static string DicFolder = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PelreRo"), "Dic");

        private readonly SortedDictionary<string, List<string>> entries = new SortedDictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
        private List<string> words = new List<string>();
        private string keyword = string.Empty;
        private string foundWord = null;
        private int lineCount = -1;
        private int wordListIndex = 0;
        private bool isNearlySearch = false;

        public string GetDicPath(string dicTitle)
        {
            return string.IsNullOrEmpty(dicTitle) ? null : Path.Combine(DicFolder, dicTitle + ".dic");
        }

        public bool OpenDIC(string path)
        {
            CloseDIC();
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                return false;
            foreach (string line in File.ReadAllLines(path))
            {
                int tab = line.IndexOf('\t');
                string word = (tab < 0 ? line : line.Substring(0, tab)).Trim();
                if (word.Length == 0)
                    continue;
                List<string> meanings;
                if (!entries.TryGetValue(word, out meanings))
                {
                    meanings = new List<string>();
                    entries.Add(word, meanings);
                }
                if (0 <= tab)
                    meanings.Add(line.Substring(tab + 1));
            }
            words = new List<string>(entries.Keys);
            return true;
        }

        /// <summary>The words of the open dictionary whose pronunciation is keyword.</summary>
        public string[] GetPronunWordList(string keyword)
        {
            List<string> found = new List<string>();
            foreach (KeyValuePair<string, List<string>> entry in entries)
                if (!string.IsNullOrEmpty(keyword) && entry.Value.Exists(m => string.Equals(m.Trim(), "[" + keyword.Trim() + "]", StringComparison.OrdinalIgnoreCase)))
                    found.Add(entry.Key);
            return found.ToArray();
        }

        public void CloseDIC()
        {
            entries.Clear();
            words = new List<string>();
            foundWord = null;
        }

        /// <summary>
        /// Exact search; with nearly-search on, the first word at or after the keyword that starts
        /// with it. GetKeyword then gives the found word, or else the nearest word: the first in order
        /// of those sharing the longest start with the keyword, empty when none shares its first letter.
        /// </summary>
        public bool SearchKeyword(string keyword)
        {
            foundWord = null;
            if (string.IsNullOrEmpty(keyword) || words.Count == 0)
                return false;
            keyword = keyword.Trim();
            int index = words.BinarySearch(keyword, StringComparer.OrdinalIgnoreCase);
            if (0 <= index)
                foundWord = words[index];
            else if (isNearlySearch && ~index < words.Count && words[~index].StartsWith(keyword, StringComparison.OrdinalIgnoreCase))
                foundWord = words[~index];
            this.keyword = foundWord ?? NearestWord(keyword, ~index);
            return foundWord != null;
        }

        // The words sharing the longest start with keyword stand around its place in order (index).
        private string NearestWord(string keyword, int index)
        {
            int length = 0;
            for (int i = Math.Max(index - 1, 0); i <= Math.Min(index, words.Count - 1); i++)
                length = Math.Max(length, SharedStart(words[i], keyword));
            return length == 0 ? string.Empty : words[IndexAtOrAfter(keyword.Substring(0, length))];
        }

        private static int SharedStart(string word, string keyword)
        {
            int length = 0;
            while (length < word.Length && length < keyword.Length && char.ToUpperInvariant(word[length]) == char.ToUpperInvariant(keyword[length]))
                length++;
            return length;
        }

        public void SetKeyword(string keyword) { this.keyword = keyword; }
        public string GetKeyword() { return keyword; }
        public void SetLineCount(int count) { lineCount = count; }
        public bool GetNearlySearch() { return isNearlySearch; }
        public void SetNearlySearch(bool isNearly) { isNearlySearch = isNearly; }
        public int GetWordListIndex() { return wordListIndex; }
        public void SetWordListIndex(int index) { wordListIndex = index; }
        public int GetMaxWordListCount() { return MaxWordListCount; }

        /// <summary>A block of MaxWordListCount words that ends with word; empty strings before the first word.</summary>
        public string[] GetPrevWordList(string word)
        {
            string[] block = NewBlock();
            int index = IndexAtOrAfter(word);
            for (int i = MaxWordListCount - 1; 0 <= i && 0 <= index && index < words.Count; i--, index--)
                block[i] = words[index];
            return block;
        }

        /// <summary>A block of MaxWordListCount words that starts with word; empty strings after the last word.</summary>
        public string[] GetNextWordList(string word)
        {
            string[] block = NewBlock();
            int index = IndexAtOrAfter(word);
            for (int i = 0; i < MaxWordListCount && index < words.Count; i++, index++)
                block[i] = words[index];
            return block;
        }

        /// <summary>
        /// Appends the found entry to document: the optional separator above it, then the check, the
        /// word, the memory button, and up to the set line count of meanings (-1 for all).
        /// </summary>
        public void PutFlowDocument(FlowDocument document, InlineUIContainer check, InlineUIContainer button, InlineUIContainer separator, bool isWordNote)
        {
            if (document == null || foundWord == null)
                return;
            if (separator != null)
                document.Blocks.Add(new Paragraph(separator));
            Paragraph title = new Paragraph();
            if (check != null)
                title.Inlines.Add(check);
            title.Inlines.Add(new Bold(new Run(foundWord)));
            if (button != null)
                title.Inlines.Add(button);
            document.Blocks.Add(title);
            List<string> meanings = entries[foundWord];
            for (int i = 0; i < meanings.Count && (lineCount < 0 || i < lineCount); i++)
                document.Blocks.Add(new Paragraph(new Run(meanings[i])));
        }

        private string[] NewBlock()
        {
            string[] block = new string[MaxWordListCount];
            for (int i = 0; i < block.Length; i++)
                block[i] = string.Empty;
            return block;
        }

        private int IndexAtOrAfter(string word)
        {
            int index = words.BinarySearch(word ?? string.Empty, StringComparer.OrdinalIgnoreCase);
            return 0 <= index ? index : ~index;
        }
    }
}
