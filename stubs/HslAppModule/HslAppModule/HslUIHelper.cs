// Stand-in for the native engine module's HslUIHelper.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public class HslUIHelper
    {
        public HncParameterSet GetBackgroundImageEffectSet() { return default(HncParameterSet); }
        public HncParameterSet GetBevelSet(HslAppModule.ParameterType type) { return default(HncParameterSet); }
        public HncParameterSetModule.HncParameterSet GetBrushSet(bool isPen) { return default(HncParameterSetModule.HncParameterSet); }
        public HncParameterSet GetEffectSet(HslAppModule.ParameterType type) { return default(HncParameterSet); }
        public HncParameterSet GetImageEffectSet() { return default(HncParameterSet); }
        public HncParameterSetModule.HncParameterSet GetInkBrushSet(bool isPen) { return default(HncParameterSetModule.HncParameterSet); }
        public HncParameterSet GetInkTransformationSet() { return default(HncParameterSet); }
        public HncParameterSet GetScene3DSet(HslAppModule.ParameterType type) { return default(HncParameterSet); }
        public HncParameterSet GetSp3DSet(HslAppModule.ParameterType type) { return default(HncParameterSet); }
        public HncParameterSet GetTransformationSet() { return default(HncParameterSet); }
        public bool IsCheckedAction(int actionId) { return default(bool); }
        public void UserCatalogClear(object arg0) { }
        public object GetMonitorSelectInfoRect() { return System.Windows.Rect.Empty; }
        public HncParameterSetModule.HncParameterSet GetParameterSet(ParameterType type) { return new HncParameterSetModule.HncParameterSet(); }

        public HncParameterSetModule.HncParameterSet GetTextBrushSet(bool p0) { return default(HncParameterSetModule.HncParameterSet); }
        public int GetTextBrushType(bool p0) { return default(int); }
        public int GetPenBrushType() { return default(int); }
        public int GetSelectedChartForm() { return default(int); }
        public bool Is3DChart() { return default(bool); }
        public bool Is3DChartPenEnable() { return default(bool); }
        public bool IsPreviewRunning() { return default(bool); }
        public KeyValuePair<int, bool> GetGradientBrushIndex(object p0) { return default(KeyValuePair<int, bool>); }
        public int GetBackgroundGradientStyle() { return default(int); }
        public int GetBackgroundHatchBrushIndex() { return default(int); }
        public void SetRecentBrush(HncParameterSet p0, bool p1 = false) {  }
        public HncParameterSetModule.HncParameterSet GetBackgroundBrushSet() { return default(HncParameterSetModule.HncParameterSet); }
        public KeyValuePair<int, int> GetImageEffectIndex() { return default(KeyValuePair<int, int>); }
        public bool IsSepia(HncParameterSetModule.HncParameterSet p0) { return default(bool); }
        public int GetBackgroundBrushType() { return default(int); }
        public HncParameterSetModule.HncParameterSet GetChartSet(object p0) { return default(HncParameterSetModule.HncParameterSet); }
        public int GetChartCategoryCount() { return default(int); }
        public bool GetTrendlineErrData() { return default(bool); }
        public int GetDiagramColorsCount(int p0) { return default(int); }
        public int GetDiagramColorsIndex(int p0) { return default(int); }
        public int GetDiagramLayoutIndex() { return default(int); }
        public int GetDiagramStyleCount() { return default(int); }
        public int GetDiagramStyleIndex() { return default(int); }
        public int GetCurrentThemeIndex(bool p0) { return default(int); }
        public IntPtr GetOleUIAddVerbMenu() { return IntPtr.Zero; }
        public bool IsEnableOutlineEditor(object p0) { return default(bool); }
        // The stand-in engine keeps no edit history: nothing to undo or redo.
        public List<string> GetUndoRedoItems(bool p0) { return new List<string>(); }
        public string GetThemeDesignName() { return default(string); }
        public int ConvertBulletCode(int p0, int p1) { return p0; }
        public int GetBulletListIndex(object p0) { return default(int); }
        public int GetTextBoxAutoFit() { return default(int); }
        public string GetCurrentFontFaceName() { return default(string); }
        public int GetTextDirection() { return default(int); }
        public string GetTextLineSpace() { return default(string); }
        public bool IsCheckedTextVAlignAnchorCenter() { return default(bool); }
        public int[] GetFontSizes(string p0) { return default(int[]); }
        public KeyValuePair<bool, float> GetValue(object p0) { return default(KeyValuePair<bool, float>); }
        public bool IsObjectSelected(int p0) { return default(bool); }
        public int GetBackgroundStyleIndex() { return default(int); }
        public bool GetThemeColorIndex(ref int p0, ref int p1) { return default(bool); }
        public bool IsReloadColorScheme() { return default(bool); }
        public bool ReloadColorScheme() { return default(bool); }
        public int GetColorSchemeCount(int p0) { return default(int); }
        public HncParameterSet GetColorScheme(int p0, int p1) { return default(HncParameterSet); }
        public bool GetThemeEffectIndex(ref int p0, ref int p1) { return default(bool); }
        public int GetFormatSchemeCount(int p0) { return default(int); }
        public void LoadFormatSchemes() {  }
        public int GetFontSchemeCount(int p0) { return default(int); }
        public bool LoadFontSchemes() { return default(bool); }
        public bool GetThemeFontIndex(ref int p0, ref int p1) { return default(bool); }
        public int GetThemeCount(int p0) { return default(int); }
        public bool IsTextParaRTL() { return default(bool); }
        public bool ReloadTheme(ref bool result) { return false; }
        public int GetGradientStyle(bool p0) { return default(int); }
        public int GetTextGradientStyle(bool p0) { return default(int); }
        public int GetChartMarkerGradientStyle(bool p0) { return default(int); }
        // A document without its own colour map shows each scheme colour as itself.
        public object ColorMapping(int p0) { return p0; }
        public int GetInkBrushType() { return default(int); }
        public HncParameterSet GetInkNvprSet() { return default(HncParameterSet); }
        public System.Windows.Size GetPageSize() { return default(System.Windows.Size); }
        public string GetInkReplaceTextContent() { return default(string); }
        public string GetInkReplaceTextTitle() { return default(string); }
        public float GetFirstInkHeight() { return default(float); }
        public float GetFirstInkWidth() { return default(float); }
        public bool IsEnableMathEditor() { return default(bool); }
        public int GetLasterSlideMasterLayoutObject() { return LastSlideMasterLayoutAction; }
        public int GetFlashScaleMode() { return default(int); }
        public float GetSelectMediaTotalDuration() { return default(float); }
        public bool IsMediaAutoPlay() { return default(bool); }
        public bool IsPlayMedia() { return default(bool); }
        public System.Collections.Generic.KeyValuePair<bool, uint> GetBackgroundRemovalMarkColor(HncOfficeModule.BackgroundRemovalMarkType type) { return default(System.Collections.Generic.KeyValuePair<bool, uint>); }
        public KeyValuePair<int, int> GetPictrueBrightnessIndex() { return default(KeyValuePair<int, int>); }
        public int GetPictrueArtEffectIndex() { return default(int); }
        public KeyValuePair<int, int> GetPictrueContrastIndex() { return default(KeyValuePair<int, int>); }
        public bool ContainsImage() { return default(bool); }
        public int GetHatchBrushIndex() { return default(int); }
        public int GetFillOverlayCount(int p0) { return default(int); }
        public int GetShapeEffectUIIndex(object p0) { return default(int); }
        public KeyValuePair<int, int> GetTextShadowIndex() { return default(KeyValuePair<int, int>); }
        public KeyValuePair<int, int> GetShapeShadowIndex() { return default(KeyValuePair<int, int>); }
        public int GetGradientGroupType() { return default(int); }
        public int GetTextEffectUIIndex(object p0) { return default(int); }
        public int GetGradientBrushCount() { return default(int); }
        public int GetDashStyleIndex() { return default(int); }
        public int GetThicknessIndex() { return default(int); }
        public int GetArrowInfoIndex() { return default(int); }
        public bool IsEnableSp3D() { return default(bool); }
        public KeyValuePair<int, int> GetShape3DMaterialIndex() { return default(KeyValuePair<int, int>); }
        public KeyValuePair<int, int> GetShape3DLightIndex() { return default(KeyValuePair<int, int>); }
        public KeyValuePair<int, int> GetShape3DRoationIndex() { return default(KeyValuePair<int, int>); }
        public KeyValuePair<int, int> GetCurrentAddShapeUIIndex() { return default(KeyValuePair<int, int>); }
        public bool IsCheckedSegmentEdtPoint(object p0) { return default(bool); }
        public int GetSelectionMode() { return default(int); }
        public HncParameterSetModule.HncParameterSet GetDiagramModelSet() { return default(HncParameterSetModule.HncParameterSet); }
        public int GetMarkerHatchBrushIndex() { return default(int); }
        public bool IsSelectedPictures() { return default(bool); }
        public System.Windows.Size GetOriginalSize(HncParameterSet p0) { return default(System.Windows.Size); }
        public string GetReplaceTextContent() { return default(string); }
        public string GetReplaceTextTitle() { return default(string); }
        public int GetShapeStyleIndex() { return default(int); }
        public int GetTextStyleIndex() { return default(int); }
        public bool IsTable() { return default(bool); }
        public bool IsSupportedBevel() { return default(bool); }
        public bool IsEnableFillOverlay() { return default(bool); }
        public HncParameterSet GetNvPrSet() { return default(HncParameterSet); }
        public int GetTextGradientGroupType(bool p0) { return default(int); }
        public int GetTextHatchBrushIndex() { return default(int); }
        public int GetTextDashStyleIndex() { return default(int); }
        public int GetTextThicknessIndex() { return default(int); }
        public int GetBrushType() { return default(int); }
        public bool IsShowAutoTransition() { return default(bool); }
        public int GetThemeShowType() { return default(int); }
        public int GetShowPreviewViewState() { return default(int); }
        public bool IsShowMediaCtrls() { return default(bool); }
        // The monitors a show can run on, by their device names.
        public string[] GetMonitorInfoDesc() { return Array.ConvertAll(System.Windows.Forms.Screen.AllScreens, screen => screen.DeviceName); }
        public int GetMonitorSelectInfo() { return default(int); }
        public int GetEmphasisColor() { return default(int); }
        public int GetStampIndex(object p0) { return default(int); }
        public string GetStatusBarMasterName() { return default(string); }
        public string GetStatusBarPageInfo() { return default(string); }
        public int GetZoom() { return default(int); }
        public KeyValuePair<int, int> GetTableStyleIndex() { return default(KeyValuePair<int, int>); }
        public int ToBorderIndex(int p0) { return default(int); }
        // No table is selected in the stand-in engine: no border is set or ruled out.
        public IList<int> GetTableBorderStyleIndexes() { return new List<int>(); }
        public IList<int> GetTableBorderStyleDisableIndexes() { return new List<int>(); }
        public int GetTableDashStyleIndex() { return default(int); }
        public int GetTablePenWidthStyleIndex() { return default(int); }
        public int GetCellMarginIndex() { return default(int); }
        public System.Collections.Generic.List<string> GetUserAutoFillList(int p0) { return default(System.Collections.Generic.List<string>); }
        public bool IsAutoCorrect() { return default(bool); }
        public bool IsViewSoftKeyboard() { return default(bool); }
        public int GetCommentBGColorIndex() { return default(int); }
        public int GetCommentBGAlphaIndex() { return default(int); }
        public bool IsSlideTranslate() { return default(bool); }
        public bool IsReloadUserCatalog(object p0) { return default(bool); }
        public void ReloadUserCatalogComplete(object p0) {  }
        public int GetUserCatalogThumbType(int p0, int p1) { return default(int); }
        public int GetUserCatalogCount(object p0, int p1) { return default(int); }
        public bool IsFitZoom() { return default(bool); }
        // The engine's set for item subIndex of group index of a gallery: the stand-in keeps no presets, so the set holds the group and
        // item it is asked for.
        public HncParameterSetModule.HncParameterSet GetParameterSet(ParameterType type, int index, int subIndex) { HncParameterSet set = GetParameterSet(type); set.SetInt(IdentityDefine.UInt32_0, index); set.SetInt(IdentityDefine.UInt32_1, subIndex); return set; }
        // The stand-in engine has no document, so there is no shadow, chart, recent brush or image to report.
        public bool ContainsInnerShadow(ParameterType type) { return false; }
        public int GetChartSeriesCount() { return 0; }
        public HncParameterSetModule.HncParameterSet GetRecentBrush(int index, bool isRecent, int tab) { return null; }
        public HncParameterSetModule.HncParameterSet GetRecentInkBrush(int index, bool isRecent) { return null; }
        public bool IsBackgroundRemovalNeedToResizeImage() { return false; }
        public HncParameterSetModule.HncParameterSet GetDefaultGradientSet(int gradationType) { return new HncParameterSetModule.HncParameterSet(gradationType); }
        public HncParameterSetModule.HncParameterSet GetTextFontFaceNameSet(string faceName) { HncParameterSetModule.HncParameterSet set = new HncParameterSetModule.HncParameterSet(); set.SetString(1, faceName); return set; }
        public int GetGeometryShapeType(int groupIndex, int itemIndex) { return itemIndex; }
        public int ToBorderStyle(int borderType) { return borderType; }
        // The about box's caption (the program's product name, else its name), product (its name and version), copyright (the program's copyright
        // attribute) and web site, in that order; no web site is named, so it is empty.
        public string[] GetProductInfo()
        {
            System.Reflection.Assembly program = System.Reflection.Assembly.GetEntryAssembly();
            System.Diagnostics.FileVersionInfo info = System.Diagnostics.FileVersionInfo.GetVersionInfo(program.Location);
            string name = string.IsNullOrEmpty(info.ProductName) ? program.GetName().Name : info.ProductName;
            System.Reflection.AssemblyCopyrightAttribute copyright = (System.Reflection.AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(program, typeof(System.Reflection.AssemblyCopyrightAttribute));
            return new[] { name, name + " " + program.GetName().Version, copyright == null ? string.Empty : copyright.Copyright, string.Empty };
        }
        // The program's folder, the engine's user-settings folder, its theme (template) folder, the default document folder and
        // the folder it keeps the working copies of open documents in.
        public string[] GetProductFolderInfo() { return new[] { System.AppDomain.CurrentDomain.BaseDirectory, System.IO.Path.GetDirectoryName(HslFrameProxy.AutoSaveFolder), HslBasePath.GetFilePath(ScriptResType.theme), Environment.GetFolderPath(Environment.SpecialFolder.Personal), HslFrameProxy.AutoSaveFolder }; }
        public int LastSlideMasterLayoutAction { get; private set; }
        public void SetLasterSlideMasterLayoutObject(int actionId) { LastSlideMasterLayoutAction = actionId; }
        public System.Collections.Generic.Dictionary<int, bool> UserCatalogOpenStatus { get; } = new System.Collections.Generic.Dictionary<int, bool>();
        public void SetUserCatalogOpenStatus(int index, bool isOpen, int panelHash) { UserCatalogOpenStatus[index] = isOpen; }

        public float GetFirstShapeHeight() { return default(float); }
        public float GetFirstShapeWidth() { return default(float); }
        public HncParameterSetModule.HncParameterSet GetBrushSet() { return GetBrushSet(false); }
        public void SetRecentBrush(bool isPen) { }
    }
}
