// Stand-in for the vendor framework's DataSourceManager.
using System;
using System.Collections.Generic;

namespace Hnc.Frame
{
    public class DataSourceManager
    {
        public bool IsInitialized { get; private set; }
        public void InitInternal() { IsInitialized = true; }
        private readonly List<Hnc.Controls.DataSource> dataSources = new List<Hnc.Controls.DataSource>();
        public void Add(Hnc.Controls.DataSource dataSource) { dataSources.Add(dataSource); }
        // The data source named name (the lists the layouts load, or one of the framework's shared lists), or null.
        public Hnc.Controls.DataSource GetAt(string name) { return dataSources.Find(source => source.Name == name) ?? SharedList(name); }
        // The framework's shared lists: the installed fonts, the usual font sizes and the length units (the unit in the tag).
        private static Hnc.Controls.DataSource SharedList(string name)
        {
            Hnc.Controls.DataSource list = new Hnc.Controls.DataSource(null) { Name = name };
            if (name == "IDD_FontName")
                foreach (System.Drawing.FontFamily family in new System.Drawing.Text.InstalledFontCollection().Families) list.Add(new Hnc.Controls.Data(family.Name));
            else if (name == "IDD_FontSize")
                foreach (int size in new[] { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 }) list.Add(new Hnc.Controls.Data(size.ToString()));
            else if (name == "IDD_Unit")
                foreach (Hnc.Controls.UnitType unit in new[] { Hnc.Controls.UnitType.INCH, Hnc.Controls.UnitType.MM, Hnc.Controls.UnitType.PT }) list.Add(new Hnc.Controls.Data(unit.ToString().ToLowerInvariant(), null, unit));
            else
                return null;
            return list;
        }
    }
}
