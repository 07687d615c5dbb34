/*
 * Handles the theme commands: loading a theme file, saving the current theme, downloading themes,
 * and creating theme colors and fonts. The two file actors show a file dialog in OnModify and
 * write the chosen path into the parameter set. The color dialog actor supplies a custom converter
 * that packs the creator info, the theme name and two lists of color schemes from the frame's UI
 * helper into numbered dialog slots, then reads the edited scheme back. The font dialog actor maps
 * seven dialog items one to one onto theme font info items.
 */
using System;
using System.Windows;

using Hnc;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office;
using Hnc.Office.Dlg;
using Hnc.Office.Util;
using HncOfficeModule;
using HncParameterSetModule;
using Hsl.Define;
using HslAppModule;
using System.Windows.Controls;

namespace Hsl.Actor.Format
{
    /// <summary>
    /// ActionID : 30210
    /// 다른 테마 로드
    /// </summary>
    class BrowseThemeDlgActor : HslActor
    {
        protected override int OnModify(ref HncParameterSet set)
        {
            HslFileDialogManager.HslFileDialogInfo info = null;
            // An empty default name is passed. A failed or cancelled dialog, a null info or an
            // empty file name each return Error and leave the set untouched.
            if (HslFileDialogManager.Instance.OnPopupDialog(HslFileDialogManager.Type.OpenTheme, "", out info) == false)
            {
                return (int)DlgResultCode.Error;
            }

            if(info == null)
                return (int)DlgResultCode.Error;

            if(string.IsNullOrEmpty(info.FileName))
                return (int)DlgResultCode.Error;

            // The chosen path is wrapped in a one-element array under the theme file id.
            HncParameterArray parray = new HncParameterArray(1);
            parray.SetString(0, info.FileName);

            set.SetItemArray((int)PARAMETERSET_TYPE_ID._DocThemeFile_, parray);

            return (int)DlgResultCode.Ok;
        }

 
    }
    /// <summary>
    /// ActionID : 30211
    /// 테마로 지정
    /// </summary>
    class SaveThemeDlgActor : HslActor
    {
        protected override int OnModify(ref HncParameterSet set)
        {
            // The set's default file name pre-fills the save dialog, and on success the chosen
            // name overwrites that same item.
            string defaultFileName = set.GetString((int)PARAMETERSET_ITEM_ID._DOCSET_THEME_DEFAULT_FILENAME_);
            HslFileDialogManager.HslFileDialogInfo info = null;

            if (HslFileDialogManager.Instance.OnPopupDialog(HslFileDialogManager.Type.SaveTheme, defaultFileName, out info) == false)
            {
                return (int)DlgResultCode.Error;
            }

            if (info == null)
                return (int)DlgResultCode.Error;

            if (string.IsNullOrEmpty(info.FileName))
                return (int)DlgResultCode.Error;

            set.SetString((int)PARAMETERSET_ITEM_ID._DOCSET_THEME_DEFAULT_FILENAME_, info.FileName);

            return (int)DlgResultCode.Ok;
        }
    }

    /// <summary>
    /// ActionID : 30213
    /// 테마 다운로드
    /// </summary>
    class DownloadThemesActor : HslActor
    {
        protected override bool OnExecute(HncParameterSet set)
        {
            // Success is simply the result of the internal add-in download call.
            if (InternalAddin.HncDownloadInternalAddin("IDS_DownloadThemes") == false)
            {
                return false;
            }

            return true;
        }
    }

    /// <summary>
    /// Action ID : 30214
    /// 테마 색 변경-> 테마색 만들기
    /// </summary>
    class CreateThemeColorDlgActor : HslDlgActor
    {

        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            // The dialog set id is 0, and the engine set id is this actor's SetId.
            return new CreateThemeColorDlgParameterSetConvert(
                0,  //  NOT USED
                SetId);
        }

        private class CreateThemeColorDlgParameterSetConvert : IParameterSetConverter
        {
            private int dlgSetId;
            private int engineSetId;

            public CreateThemeColorDlgParameterSetConvert(int dlgSetId, int engineSetId)
            {
                this.dlgSetId = dlgSetId;
                this.engineSetId = engineSetId;
            }

            public HncParameterSet ToDlgSet(HncParameterSet engineSet)
            {
                // Dialog slot 0 holds the theme name, 30 the creator info set itself, 31 the type
                // 1 color schemes and 32 the type 0 color schemes. Missing data leaves a slot
                // empty.
                HncParameterSet dlgSet = new HncParameterSet(dlgSetId);

                HncParameterSet colorSchemeSet = engineSet.GetItemSet(
                    (int)PARAMETERSET_ITEM_ID._THEME_CREATOR_INFO_);

                if (colorSchemeSet != null)
                {
                    dlgSet.SetString(0, colorSchemeSet.GetString((int)HNC_SHAPE_PARAMETER_IDS.NewOfficeThemeNameinUI));
                    dlgSet.SetItemSet(30, colorSchemeSet);
                }
               
                HncParameterArray workingColorSchemes = GetColorSchemes(1);
                if(workingColorSchemes != null)
                {
                    dlgSet.SetItemArray(31, workingColorSchemes);
                }
               
                HncParameterArray defaultColorSchemes = GetColorSchemes(0);
                if(defaultColorSchemes != null)
                {
                    dlgSet.SetItemArray(32, defaultColorSchemes);
                }

                return dlgSet;
            }

            public HncParameterArray GetColorSchemes(int type)
            {
                HslFrame currentFrame = HslApp.Instance.Current;
                if(currentFrame == null)
                    return null;

                HslUIHelper uiHelper = currentFrame.GetUIHelper();
                if(uiHelper == null)
                    return null;

                // Returns null when there is no frame or UI helper, or when the count is 0.
                // Otherwise each scheme set is fetched by index into an array of that size.
                int count = uiHelper.GetColorSchemeCount(type);
                if(count == 0)
                    return null;

                HncParameterArray colorSchemes = new HncParameterArray(count);
                for(int i=0; i<count; ++i)
                {
                    HncParameterSet colorScheme = uiHelper.GetColorScheme(type, i);
                    colorSchemes.SetItemSet(i, colorScheme);
                }

                return colorSchemes;
            }

            public HncParameterSet ToEngineSet(HncParameterSet dlgSet)
            {
                // Without slot 30 there is nothing to apply, so null is returned. Otherwise the
                // name from slot 0 is written into the scheme set before it is attached.
                if(dlgSet.ItemExist(30) == false)
                    return null;

                HncParameterSet engineSet = new HncParameterSet(engineSetId);

                HncParameterSet colorSchemeSet = dlgSet.GetItemSet(30);
                colorSchemeSet.SetString((int)HNC_SHAPE_PARAMETER_IDS.NewOfficeThemeNameinUI, dlgSet.GetString(0));
                engineSet.SetItemSet((int)PARAMETERSET_ITEM_ID._THEME_CREATOR_INFO_, colorSchemeSet);

                return engineSet;
            }
        }
    }

    /// <summary>
    /// Action ID : 30215
    /// 원래의 테마 색으로 초기화
    /// </summary>
    class OriginThemeColorActor : HslActor
    {

    }

    /// <summary>
    /// Action ID : 30216
    /// 테마 글꼴 변경 -> 테마 글꼴 만들기
    /// </summary>
    class CreateThemeFontDlgActor : HslDlgActor
    {
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            // Dialog items 0 to 6 map to theme font info items 1 to 7, in both directions.
            ParameterSetConverter setConverter = new ParameterSetConverter(
                0,   //  NOT  USED
                SetId);

            setConverter.Add(0, 1, (int)PARAMETERSET_ITEM_ID._THEME_FONT_INFO1_, 1, false,
                    Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.BothDir);
            setConverter.Add(1, 1, (int)PARAMETERSET_ITEM_ID._THEME_FONT_INFO2_, 1, false,
                    Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.BothDir);
            setConverter.Add(2, 1, (int)PARAMETERSET_ITEM_ID._THEME_FONT_INFO3_, 1, false,
                    Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.BothDir);
            setConverter.Add(3, 1, (int)PARAMETERSET_ITEM_ID._THEME_FONT_INFO4_, 1, false,
                    Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.BothDir);
            setConverter.Add(4, 1, (int)PARAMETERSET_ITEM_ID._THEME_FONT_INFO5_, 1, false,
                    Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.BothDir);
            setConverter.Add(5, 1, (int)PARAMETERSET_ITEM_ID._THEME_FONT_INFO6_, 1, false,
                    Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.BothDir);
            setConverter.Add(6, 1, (int)PARAMETERSET_ITEM_ID._THEME_FONT_INFO7_, 1, false,
                    Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.BothDir);
            
            return setConverter;
        }
    }

}
