/*
 * Maps hyperlink settings between the engine's nested parameter sets and the flat dialog set used
 * by the hyperlink dialog. The actor only supplies a converter. ToDlgSet reads the engine's
 * top-level items and each link-kind subset (presentation, file, slide jump, show jump, custom
 * show, web) and copies whatever exists into dialog items. ToEngineSet works the other way: it
 * copies ObjectID and the tip, reads the link type, and calls one helper that builds only the
 * subset for that type. For web links it also records the resulting URL in an application-wide
 * recent e-mail or recent web list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using HncParameterSetModule;
using HncOfficeModule;
using HslAppModule;
using Hsl.Define;
using System.IO;
using Hnc.Controls.Widgets;
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Native;
using System.Security;
using System.Windows;
using Hnc.Office.Dlg;
using System.Reflection;
using Hnc.Office;

namespace Hsl.Actor.Insert
{
    class HyperlinkDlgActor : HslDlgActor
    {
        /// <summary>
        /// The dialog side is identified by HslDlgPara.Set and the engine side by this actor's
        /// SetId. The converter keeps the two ids and creates a new set of the matching id on every
        /// call.
        /// </summary>
        protected override Hnc.Office.Dlg.IParameterSetConverter OnCreateParameterSetConverter()
        {
            return new HyperlinkDlgParameterSetConvert((int)HslDlgActor.HslDlgPara.Set, SetId);
        }

        /// <summary>
        /// Holds no state beyond the two set ids given to its constructor. Each conversion builds
        /// and returns a fresh set, so one instance can convert in either direction any number of
        /// times.
        /// </summary>
        private class HyperlinkDlgParameterSetConvert : Hnc.Office.Dlg.IParameterSetConverter
        {
            private int dlgSetId = 0;
            private int engineSetId = 0;

            public HyperlinkDlgParameterSetConvert(int dlgSetId, int engineSetId)
            {
                this.dlgSetId = dlgSetId;
                this.engineSetId = engineSetId;
            }

            /// <summary>
            /// Every copy is guarded by ItemExist, and every subset by a null check, so items
            /// missing from the engine set stay unset in the dialog set rather than receiving
            /// defaults. Several dialog items are written by raw number (2, 7, 9, 17) instead of
            /// HslDlgPara names.
            /// </summary>
            public HncParameterSetModule.HncParameterSet ToDlgSet(HncParameterSetModule.HncParameterSet engineSet)
            {
                HncParameterSetModule.HncParameterSet dlgSet = new HncParameterSetModule.HncParameterSet(dlgSetId);

                if (engineSet.ItemExist((int)HslDef.HyperlinkPara.Type))
                {
                    dlgSet.SetUInt((int)HslDlgActor.HslDlgPara.Type, (int)HncParaType.hnc_uint, engineSet.GetUInt((int)HslDef.HyperlinkPara.Type));
                }

                if (engineSet.ItemExist((int)HslDef.HyperlinkPara.ObjectID))
                {
                    dlgSet.SetString((int)HslDlgActor.HslDlgPara.ObjectID, engineSet.GetString((int)HslDef.HyperlinkPara.ObjectID));
                }

                // Item 16387 is read as a flag. The tip string is copied only when the flag equals
                // 1. The flag itself is always passed on to dialog item 2 as a bool whenever it
                // exists, including when it is 0.
                if (engineSet.ItemExist(16387))
                {
                    if (engineSet.GetUInt(16387) == 1)
                    {
                        dlgSet.SetString((int)HslDlgActor.HslDlgPara.TipString, engineSet.GetString((int)HslDef.HyperlinkPara.TipString));
                    }
                    dlgSet.SetUInt(2, (int)HncParaType.hnc_bool, engineSet.GetUInt(16387));
                }

                // Presentation subset: URL goes to PresPath, the type to dialog item 9 and the
                // mode string to PresParam. Each is copied only if present.
                if (engineSet.ItemExist((int)HslDef.HyperlinkPara.Pres))
                {
                    HncParameterSetModule.HncParameterSet setPres = engineSet.GetItemSet((int)HslDef.HyperlinkPara.Pres);
                    if (setPres != null)
                    {
                        if (setPres.ItemExist((int)HslDef.HyperlinkPresPara.URL))
                        {
                            dlgSet.SetString((int)HslDlgActor.HslDlgPara.PresPath, setPres.GetString((int)HslDef.HyperlinkPresPara.URL));
                        }
                        if (setPres.ItemExist((int)HslDef.HyperlinkPresPara.Type))
                        {
                            dlgSet.SetUInt(9, (int)HncParaType.hnc_uint, setPres.GetUInt((int)HslDef.HyperlinkPresPara.Type));
                        }
                        if (setPres.ItemExist((int)HslDef.HyperlinkPresPara.Mode))
                        {
                            dlgSet.SetString((int)HslDlgActor.HslDlgPara.PresParam, setPres.GetString((int)HslDef.HyperlinkPresPara.Mode));
                        }
                    }
                }

                // File subset: PATH goes to FilePath and URL goes to dialog item 7.
                // ToEngineSetFile later writes the same path into both, so the two normally match
                // after a round trip.
                if (engineSet.ItemExist((int)HslDef.HyperlinkPara.File))
                {
                    HncParameterSetModule.HncParameterSet setFile = engineSet.GetItemSet((int)HslDef.HyperlinkPara.File);
                    if (setFile != null)
                    {
                        if (setFile.ItemExist((int)HslDef.HyperlinkFilePara.PATH))
                        {
                            dlgSet.SetString((int)HslDlgActor.HslDlgPara.FilePath, setFile.GetString((int)HslDef.HyperlinkFilePara.PATH));
                        }
                        if (setFile.ItemExist((int)HslDef.HyperlinkFilePara.URL))
                        {
                            dlgSet.SetString(7, setFile.GetString((int)HslDef.HyperlinkFilePara.URL));
                        }
                    }
                }

                // Slide-jump subset: its URL is the slide key for SlideJumpKey, and item 16385 is
                // passed through as a uint to dialog item 17.
                if (engineSet.ItemExist((int)HslDef.HyperlinkPara.SlideJump))
                {
                    HncParameterSetModule.HncParameterSet setSlideJump = engineSet.GetItemSet((int)HslDef.HyperlinkPara.SlideJump);
                    if (setSlideJump != null)
                    {
                        if (setSlideJump.ItemExist((int)HslDef.HyperlinkPresSlideJumpPara.URL))
                        {
                            dlgSet.SetString((int)HslDlgActor.HslDlgPara.SlideJumpKey, setSlideJump.GetString((int)HslDef.HyperlinkPresSlideJumpPara.URL));
                        }
                        if (setSlideJump.ItemExist(16385))
                        {
                            dlgSet.SetUInt(17, (int)HncParaType.hnc_uint, setSlideJump.GetUInt(16385));
                        }
                    }
                }

                // Show-jump subset: only the slide number is carried over, into ShowJumpPage.
                if (engineSet.ItemExist((int)HslDef.HyperlinkPara.ShowJump))
                {
                    HncParameterSetModule.HncParameterSet setShowJump = engineSet.GetItemSet((int)HslDef.HyperlinkPara.ShowJump);
                    if (setShowJump != null)
                    {
                        if (setShowJump.ItemExist((int)HslDef.HyperlinkPresShowJumpPara.SlideNumber))
                        {
                            dlgSet.SetUInt((int)HslDlgActor.HslDlgPara.ShowJumpPage, (int)HncParaType.hnc_uint, setShowJump.GetUInt((int)HslDef.HyperlinkPresShowJumpPara.SlideNumber));
                        }
                    }
                }

                // Custom-show subset: the custom show id and the return flag go to CustomShow and
                // CustomShowIsReturn. The flag is typed as a bool on the dialog side.
                if (engineSet.ItemExist((int)HslDef.HyperlinkPara.CustomShow))
                {
                    HncParameterSetModule.HncParameterSet setCustomShow = engineSet.GetItemSet((int)HslDef.HyperlinkPara.CustomShow);
                    if (setCustomShow != null)
                    {
                        if (setCustomShow.ItemExist((int)HslDef.HyperlinkPresCustomShowPara.CustomID))
                        {
                            dlgSet.SetUInt((int)HslDlgActor.HslDlgPara.CustomShow, (int)HncParaType.hnc_uint, setCustomShow.GetUInt((int)HslDef.HyperlinkPresCustomShowPara.CustomID));
                        }
                        if (setCustomShow.ItemExist((int)HslDef.HyperlinkPresCustomShowPara.IsReturn))
                        {
                            dlgSet.SetUInt((int)HslDlgActor.HslDlgPara.CustomShowIsReturn, (int)HncParaType.hnc_bool, setCustomShow.GetUInt((int)HslDef.HyperlinkPresCustomShowPara.IsReturn));
                        }
                    }
                }

                // IsEmail is copied to EmailOrWeb without an ItemExist check, and its value picks
                // how the URL is read. A value of 1 means e-mail; any other value is treated as a
                // web address.
                if (engineSet.ItemExist((int)HslDef.HyperlinkPara.Web))
                {
                    HncParameterSetModule.HncParameterSet setWeb = engineSet.GetItemSet((int)HslDef.HyperlinkPara.Web);
                    if (setWeb != null)
                    {
                        dlgSet.SetUInt((int)HslDlgActor.HslDlgPara.EmailOrWeb, (int)HncParaType.hnc_bool, setWeb.GetUInt((int)HslDef.HyperlinkWebPara.IsEmail));
                        if (setWeb.GetUInt((int)HslDef.HyperlinkWebPara.IsEmail) == 1)
                        {
                            if (setWeb.ItemExist((int)HslDef.HyperlinkWebPara.URL))
                            {
                                string strUrl = setWeb.GetString((int)HslDef.HyperlinkWebPara.URL);
                                if (strUrl.Contains("?subject="))
                                {
                                    dlgSet.SetString((int)HslDlgActor.HslDlgPara.EmailAddr, strUrl.Remove(strUrl.IndexOf("?subject=")));
                                    dlgSet.SetString((int)HslDlgActor.HslDlgPara.EmailTheme, strUrl.Substring(strUrl.IndexOf("?subject=") + "?subject=".Length));
                                }
                                else
                                {
                                    dlgSet.SetString((int)HslDlgActor.HslDlgPara.EmailAddr, strUrl);
                                }
                            }
                        }
                        else if (setWeb.ItemExist((int)HslDef.HyperlinkWebPara.URL))
                        {
                            dlgSet.SetString((int)HslDlgActor.HslDlgPara.WebAddr, setWeb.GetString((int)HslDef.HyperlinkWebPara.URL));
                        }
                    }
                }

                return dlgSet;
            }

            /// <summary>
            /// ObjectID and TipString are copied only when the dialog set has them. The tip is
            /// written regardless of the flag that ToDlgSet checked. The link type is always read
            /// and written, and it then chooses which single subset is added.
            /// </summary>
            public HncParameterSetModule.HncParameterSet ToEngineSet(HncParameterSetModule.HncParameterSet dlgSet)
            {
                HncParameterSetModule.HncParameterSet engineSet = new HncParameterSetModule.HncParameterSet(this.engineSetId);

                if (dlgSet.ItemExist((int)HslDlgActor.HslDlgPara.ObjectID))
                {
                    engineSet.SetString((int)HslDef.HyperlinkPara.ObjectID, dlgSet.GetString((int)HslDlgActor.HslDlgPara.ObjectID));
                }
                if (dlgSet.ItemExist((int)HslDlgActor.HslDlgPara.TipString))
                {
                    engineSet.SetString((int)HslDef.HyperlinkPara.TipString, dlgSet.GetString((int)HslDlgActor.HslDlgPara.TipString));
                }
                HslDef.HyperlinkType linkType = (HslDef.HyperlinkType)dlgSet.GetUInt((int)HslDlgActor.HslDlgPara.Type);
                engineSet.SetUInt((int)HslDef.HyperlinkPara.Type, (int)HncParaType.hnc_uint, (int)linkType);
                ToEnginSetHyperlink(dlgSet, engineSet, linkType);
                return engineSet;
            }

            /// <summary>
            /// Adds at most one link subset. NoAction, Program and any unknown type value return
            /// without adding one, so the engine set then carries only ObjectID, TipString and
            /// Type.
            /// </summary>
            private void ToEnginSetHyperlink(HncParameterSetModule.HncParameterSet dlgSet, HncParameterSetModule.HncParameterSet engineSet, HslDef.HyperlinkType hyperlinkType)
            {
                switch (hyperlinkType)
                {
                    case HslDef.HyperlinkType.HyperlinkType_Pres:       //超链到本文档PPT中
                        ToEngineSetPres(dlgSet, engineSet);
                        break;
                    case HslDef.HyperlinkType.HyperlinkType_File:       //超链到本地文件
                        ToEngineSetFile(dlgSet, engineSet);
                        break;
                    case HslDef.HyperlinkType.HyperlinkType_SlideJump:  //幻灯片跳转
                        ToEngineSetSlideJump(dlgSet, engineSet);
                        break;
                    case HslDef.HyperlinkType.HyperlinkType_ShowJump:   //放映跳转
                        ToEngineSetShowJump(dlgSet, engineSet);
                        break;
                    case HslDef.HyperlinkType.HyperlinkType_CustomShow: //自定义放映
                        ToEngineSetCustomShow(dlgSet, engineSet);
                        break;
                    case HslDef.HyperlinkType.HyperlinkType_UrlOrEmail:
                        ToEngineSetWeb(dlgSet, engineSet);
                        break;
                    case HslDef.HyperlinkType.HyperlinkType_NoAction:
                    case HslDef.HyperlinkType.HyperlinkType_Program:
                    default:
                        return;
                }
            }

            /// <summary>
            /// Only the path comes from the dialog. The subset's type is forced to 0 and its mode
            /// to an empty string, so the values that ToDlgSet placed in dialog item 9 and
            /// PresParam are not sent back.
            /// </summary>
            private void ToEngineSetPres(HncParameterSetModule.HncParameterSet dlgSet, HncParameterSetModule.HncParameterSet engineSet)
            {
                string url = dlgSet.GetString((int)HslDlgActor.HslDlgPara.PresPath);

                HncParameterSetModule.HncParameterSet setPres = new HncParameterSetModule.HncParameterSet((int)HslDef.HslParaSet.ACTION_BUTTONPARA_TO_PRESENTATION);
                setPres.SetString((int)HslDef.HyperlinkPresPara.URL, url);
                setPres.SetUInt((int)HslDef.HyperlinkPresPara.Type, (int)HncParaType.hnc_uint, 0);
                setPres.SetString((int)HslDef.HyperlinkPresPara.Mode, "");
                engineSet.SetItemSet((int)HslDef.HyperlinkPara.Pres, setPres);
            }

            /// <summary>
            /// The same dialog path is stored as both PATH and URL. FileDoWhat becomes SHOW_CMD and
            /// FileShowWindow becomes Position, both typed hnc_showwindow. ToDlgSet does not read
            /// these two back.
            /// </summary>
            private void ToEngineSetFile(HncParameterSetModule.HncParameterSet dlgSet, HncParameterSetModule.HncParameterSet engineSet)
            {
                string filePath = dlgSet.GetString((int)HslDlgActor.HslDlgPara.FilePath);
                HncParameterSetModule.HncParameterSet setFile = new HncParameterSetModule.HncParameterSet((int)HslDef.HslParaSet.ACTION_BUTTONPARA_TO_FILE);
                setFile.SetString((int)HslDef.HyperlinkFilePara.PATH, filePath);
                setFile.SetString((int)HslDef.HyperlinkFilePara.URL, filePath);
                setFile.SetUInt((int)HslDef.HyperlinkFilePara.SHOW_CMD, (int)HncParaType.hnc_showwindow, dlgSet.GetUInt((int)HslDlgActor.HslDlgPara.FileDoWhat));
                setFile.SetUInt((int)HslDef.HyperlinkFilePara.Position, (int)HncParaType.hnc_showwindow, dlgSet.GetUInt((int)HslDlgActor.HslDlgPara.FileShowWindow));
                engineSet.SetItemSet((int)HslDef.HyperlinkPara.File, setFile);
            }

            /// <summary>
            /// Only the slide key is written. The value that ToDlgSet placed in dialog item 17 does
            /// not come back to the engine.
            /// </summary>
            private void ToEngineSetSlideJump(HncParameterSetModule.HncParameterSet dlgSet, HncParameterSetModule.HncParameterSet engineSet)
            {
                string slideJumpKey = dlgSet.GetString((int)HslDlgActor.HslDlgPara.SlideJumpKey);
                HncParameterSetModule.HncParameterSet setSlideJump = new HncParameterSetModule.HncParameterSet((int)HslDef.HslParaSet.ACTION_BUTTONPARA_TO_SLIDEJUMP);
                setSlideJump.SetString((int)HslDef.HyperlinkPresSlideJumpPara.URL, slideJumpKey);
                engineSet.SetItemSet((int)HslDef.HyperlinkPara.SlideJump, setSlideJump);
            }

            /// <summary>
            /// The page number is read as a uint and cast to int before being stored as a uint
            /// again.
            /// </summary>
            private void ToEngineSetShowJump(HncParameterSetModule.HncParameterSet dlgSet, HncParameterSetModule.HncParameterSet engineSet)
            {
                int showJumpPage = (int)dlgSet.GetUInt((int)HslDlgActor.HslDlgPara.ShowJumpPage);
                HncParameterSetModule.HncParameterSet setShowJump = new HncParameterSetModule.HncParameterSet((int)HslDef.HslParaSet.ACTION_BUTTONPARA_TO_SHOWJUMP);
                setShowJump.SetUInt((int)HslDef.HyperlinkPresShowJumpPara.SlideNumber, (int)HncParaType.hnc_uint, showJumpPage);
                engineSet.SetItemSet((int)HslDef.HyperlinkPara.ShowJump, setShowJump);
            }

            /// <summary>
            /// Writes the custom show id as a uint and the return flag as a bool, the same item
            /// pair that ToDlgSet reads.
            /// </summary>
            private void ToEngineSetCustomShow(HncParameterSetModule.HncParameterSet dlgSet, HncParameterSetModule.HncParameterSet engineSet)
            {
                int customShowId = (int)dlgSet.GetUInt((int)HslDlgActor.HslDlgPara.CustomShow);
                HncParameterSetModule.HncParameterSet setCustomShow = new HncParameterSetModule.HncParameterSet((int)HslDef.HslParaSet.ACTION_BUTTONPARA_TO_CUSTOMSHOW);
                setCustomShow.SetUInt((int)HslDef.HyperlinkPresCustomShowPara.CustomID, (int)HncParaType.hnc_uint, customShowId);
                setCustomShow.SetUInt((int)HslDef.HyperlinkPresCustomShowPara.IsReturn, (int)HncParaType.hnc_bool, dlgSet.GetUInt((int)HslDlgActor.HslDlgPara.CustomShowIsReturn));
                engineSet.SetItemSet((int)HslDef.HyperlinkPara.CustomShow, setCustomShow);
            }

            private void ToEngineSetWeb(HncParameterSetModule.HncParameterSet dlgSet, HncParameterSetModule.HncParameterSet engineSet)
            {
                // Any nonzero EmailOrWeb value counts as e-mail and is stored back as exactly 1.
                bool isMail = dlgSet.GetUInt((int)HslDlgActor.HslDlgPara.EmailOrWeb) == 0 ? false : true;
                string url = "";
                if (isMail)
                {
                    string emailAddress = dlgSet.GetString((int)HslDlgActor.HslDlgPara.EmailAddr);
                    string emailTheme = dlgSet.GetString((int)HslDlgActor.HslDlgPara.EmailTheme); 
                    StringBuilder sbUrl = new StringBuilder();
                    sbUrl.AppendFormat("{0}?subject={1}", emailAddress, emailTheme);
                    url = sbUrl.ToString();
                }
                else
                {
                    url = dlgSet.GetString((int)HslDlgActor.HslDlgPara.WebAddr);
                }

                HncParameterSetModule.HncParameterSet setWeb = new HncParameterSetModule.HncParameterSet((int)HslDef.HslParaSet.ACTION_BUTTONPARA_TO_WEB);
                setWeb.SetString((int)HslDef.HyperlinkWebPara.URL, url);
                setWeb.SetUInt((int)HslDef.HyperlinkWebPara.IsEmail, (int)HncParaType.hnc_bool, isMail ? 1 : 0);
                engineSet.SetItemSet((int)HslDef.HyperlinkPara.Web, setWeb);

                // The recent lists live in application properties shared across frames. If a
                // property is missing or not a List<string>, a new list is used. The URL is
                // appended only when no exact, case-sensitive match exists, so repeated links do
                // not duplicate. The list is then stored back under the same key.
                if (isMail)
                {
                    object objEmailAddr = HslApp.Instance.AppProperty.GetProperty(HslDef.HslFrameProperty.HSL_PROPERTY_RECENT_EMAIL_LIST);
                    List<string> listEmailAddr = objEmailAddr as List<string>;
                    if (null == listEmailAddr)
                    {
                        listEmailAddr = new List<string>();
                    }
                    if (listEmailAddr.IndexOf(url) == -1)
                    {
                        listEmailAddr.Add(url);
                    }
                    HslApp.Instance.AppProperty.SetProperty(HslDef.HslFrameProperty.HSL_PROPERTY_RECENT_EMAIL_LIST, listEmailAddr);
                }
                else
                {
                    object objAddr = HslApp.Instance.AppProperty.GetProperty(HslDef.HslFrameProperty.HSL_PROPERTY_RECENT_WEB_LIST);
                    List<string> listAddr = objAddr as List<string>;
                    if (null == listAddr)
                    {
                        listAddr = new List<string>();
                    }
                    if (listAddr.IndexOf(url) == -1)
                    {
                        listAddr.Add(url);
                    }
                    HslApp.Instance.AppProperty.SetProperty(HslDef.HslFrameProperty.HSL_PROPERTY_RECENT_WEB_LIST, listAddr);
                }
            }
        }
    }
}
