// Stand-in for the vendor framework's DataSource: the items and image strip a list widget shows.
using System.Collections.Generic;

namespace Hnc.Controls
{
    public class DataSource : List<Data>
    {
        public DataSource(Engine engine) { Engine = engine; }

        public Engine Engine { get; }
        public string ImageSource { get; set; }
        public int ItemHeight { get; set; }
        public int ItemWidth { get; set; }
    }
}
