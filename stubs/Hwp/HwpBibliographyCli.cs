// Stand-in for the native engine wrapper's HwpBibliographyCli: bibliography files saved and loaded as parameter sets
// (kept in memory by path; the engine's XML format is absent).
using System.Collections.Generic;
using HncParameterSetModule;

namespace HwpEngineWrapper
{
    public class HwpBibliographyCli
    {
        private readonly Dictionary<string, HncParameterSet> files = new Dictionary<string, HncParameterSet>();

        public static HwpBibliographyCli Instance { get; } = new HwpBibliographyCli();

        public void SaveBibliography(string filePath, HncParameterSet set)
        {
            HncParameterSet saved = new HncParameterSet();
            set.Clone(saved);
            files[filePath] = saved;
        }

        public void LoadBibliography(string filePath, HncParameterSet set)
        {
            HncParameterSet saved;
            if (files.TryGetValue(filePath, out saved))
                set.Merge(saved);
        }
    }
}
