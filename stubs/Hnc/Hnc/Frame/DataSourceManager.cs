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
        // The data source named name (the lists the layouts load), or null.
        public Hnc.Controls.DataSource GetAt(string name) { return dataSources.Find(source => source.Name == name); }
    }
}
