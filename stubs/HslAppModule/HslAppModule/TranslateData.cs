// Stand-in for the native engine module's TranslateData.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public class TranslateData
    {

        public int itemID { get; set; }
        public int row { get; set; }
        public int col { get; set; }
        public int paraIndex { get; set; }
        public bool isModify { get; set; }
        public string shapeName { get; set; }
        public string translatedText { get; set; }
        public int start { get; set; }
        public int end { get; set; }
    }
}
