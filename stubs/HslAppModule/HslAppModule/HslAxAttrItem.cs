// Stand-in for the native engine module's HslAxAttrItem.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public class HslAxAttrItem
    {
        public bool ApplyChooseFont(object arg0) { return default(bool); }
        public bool ApplyPicture(object fileName) { return default(bool); }
        public bool GetBool() { return default(bool); }
        public System.Windows.Media.Color GetColor() { return default(System.Windows.Media.Color); }
        public int GetEnum() { return default(int); }
        public int GetEnumCount() { return default(int); }
        public string GetEnumString(int i) { return default(string); }
        public int GetEnumValue(int i) { return default(int); }
        public double GetFloat() { return 0; }
        public HslFontDesc GetFontDesc() { return default(HslFontDesc); }
        public string GetFontName() { return null; }
        public object GetItemType() { return default(object); }
        public string GetName() { return default(string); }
        public int GetNumber() { return 0; }
        public string GetPictureText() { return null; }
        public string GetText() { return null; }
        public void SetBool(bool arg0) { }
        public void SetColor(System.Windows.Media.Color arg0) { }
        public void SetEnum(int arg0) { }
        public void SetFloat(double arg0) { }
        public void SetFont(HslFontDesc fontDesc) { }
        public void SetNumber(int arg0) { }
        public void SetText(string arg0) { }
    }
}
