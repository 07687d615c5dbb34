// Stand-in for the vendor math editor's MathEditorApp.
using System;
using System.Collections.Generic;

namespace MathEditor
{
    public class MathEditorApp
    {
        private static MathEditorApp instance;
        public static MathEditorApp Instance { get { return instance ?? (instance = new MathEditorApp()); } }
        public bool Run(string appName, string culture, CMathDataSet managedSet, IntPtr hParent) { return false; }
    }
}
