// Stand-in for the native engine module's HslRulerProxy.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public class HslRulerProxy
    {
        public int AddUserTab(float arg0) { return default(int); }
        public void ChangeIndentSpaceStep(int type, int dipPos) { }
        public void ChangeIndentSpaceStep(int type, float logicalPos) { }
        public HslRulerProxy(HslViewProxy viewProxy, int type) { ViewProxy = viewProxy; Type = type; }
        public HslViewProxy ViewProxy { get; private set; }
        public int Type { get; private set; }
        public void ChangeUserTabSpace(int selectedUserTabsImage, int align, bool isEnd, double normalTabSize) { }
        public void ChangeUserTabSpace(float pos, int selectedUserTabsImage, int align, double normalTabSize) { }
        public void Dispose() { }
        public object DrawTabSpaceGuide(float arg0) { return default(object); }
        public void DrawTabSpaceGuide(float arg0, float arg1) { }
        public int GetCurrentTabType() { return default(int); }
        public HslRulerLineStartPos GetLineStartPos() { return default(HslRulerLineStartPos); }
        public int GetTabCount() { return default(int); }
        public int GetUserTabPos(int i) { return default(int); }
        public object GetUserTabType() { return default(object); }
        public int GetUserTabType(int i) { return default(int); }
        public bool IsEditable() { return default(bool); }
        public bool IsFocusTextEditor() { return default(bool); }
        public void SetCurrentTabType(object userTabType) { }
        public bool SetGridPoint(int type, float pos) { return false; }
        public void SetTabEditing(bool arg0) { }
        public void SetUserTabPos(int selectedUserTabsImage, float arg1) { }
    }
}
