/*
 * Connects file-related dialogs to the editing engine by translating between dialog parameter sets
 * and engine parameter sets, keyed by enum item ids. Most actors either return a
 * ParameterSetConverter built from Add pairs, or a hand-written IParameterSetConverter whose
 * ToDlgSet copies existing engine items into a fresh dialog set and whose ToEngineSet copies them
 * back, skipping any absent item. OnUpdateDlgSet overrides write values the dialog shows, such as
 * a file path, titles and control states, into the dialog set. The save-as-web actor keeps the
 * engine set in EngineSet so its file-dialog callbacks can read and write the page title and open
 * the HTML options dialog, storing that dialog's choices for the next time. The mobile save actor
 * pauses auto-save, picks a Netffice or a standard save dialog, and loops until it gets a usable
 * file name or the user gives up.
 */
using System;
using System.IO;
using System.Windows;
using System.Linq;
using System.Text;

using Hsl.Define;
using Hsl.Dlg;

using Hnc.Office.Dlg;
using Hnc.Office.Util;
using Hnc.Controls;
using Hnc.Controls.Views;

using System.ComponentModel;
using Hnc.Util;
using HslAppModule;
using Image = System.Drawing.Image;
using ImageFormat = System.Drawing.Imaging.ImageFormat;
using HncParameterSetModule;
using HncOfficeModule;


namespace Hsl.Actor.File
{
    // 导出PDF设置对话框Actor
    internal class SavePDFSettingDlgActor : HslDlgActor
    {
        /// <summary>
        /// Each call builds a new converter whose dialog-set id is 0 and whose engine-set id is
        /// this actor's SetId. Both conversions below depend only on those two ids.
        /// </summary>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            return new SavePDFSettingDlgParameterSetConvert(0, this.SetId);
        }

        /// <summary>
        /// Copies the PDF publish options between the flat dialog set and the engine set. The
        /// engine keeps these options in a nested sub-set stored under SavePDF.Item.PdfPublishType,
        /// not at the top level.
        /// </summary>
        private class SavePDFSettingDlgParameterSetConvert : IParameterSetConverter
        {
            /// <summary>
            /// Id of the dialog set that ToDlgSet creates; the owning actor passes 0.
            /// </summary>
            private int dlgSetId;
            /// <summary>
            /// Id of the engine set that ToEngineSet creates, taken from the owning actor's SetId.
            /// </summary>
            private int engineSetId;

            public SavePDFSettingDlgParameterSetConvert(int dlgSetId, int engineSetId)
            {
                this.dlgSetId = dlgSetId;
                this.engineSetId = engineSetId;
            }

            /// <summary>
            /// Returns a new dialog set. It stays empty when the engine set has no PDF publish
            /// sub-set.
            /// </summary>
            public HncParameterSet ToDlgSet(HncParameterSet engineSet)
            {
                HncParameterSet dlgSet = new HncParameterSet(dlgSetId);

                 // Only the nested sub-set is read, so items at the top level of engineSet never
                 // reach the dialog.
                 HncParameterSet engineSetItem = engineSet.GetItemSet((int)SavePDF.Item.PdfPublishType);
                if (engineSetItem != null)
                {
                    // Each item is copied only if it exists, so an option the engine never set
                    // stays absent in the dialog set instead of being written as 0 or an empty
                    // string. Each item uses the same literal type code (6 or 8) here as in
                    // ToEngineSet. Keep the two lists paired when an item is added or its type
                    // code changes.
                    if (engineSetItem.ItemExist((int)SavePDF.Item.UShortType))
                    {
                        dlgSet.SetUInt((int)Hsl.Dlg.SavePDFOptionDlg.DlgSet.UShortType, 6, engineSetItem.GetUInt((int)SavePDF.Item.UShortType));
                    }

                    // The password string is copied whenever the item exists, including when it
                    // exists but is empty.
                    if (engineSetItem.ItemExist((int)SavePDF.Item.ItemPassword))
                        dlgSet.SetString((int)Hsl.Dlg.SavePDFOptionDlg.DlgSet.ItemPassword, engineSetItem.GetString((int)SavePDF.Item.ItemPassword));

                    if (engineSetItem.ItemExist((int)SavePDF.Item.BSecurMethod))
                        dlgSet.SetUInt((int)Hsl.Dlg.SavePDFOptionDlg.DlgSet.BSecurMethod, 8, engineSetItem.GetUInt((int)SavePDF.Item.BSecurMethod));

                    if (engineSetItem.ItemExist((int)SavePDF.Item.BEncryType))
                        dlgSet.SetUInt((int)Hsl.Dlg.SavePDFOptionDlg.DlgSet.BEncryType, 8, engineSetItem.GetUInt((int)SavePDF.Item.BEncryType));
              
                    if (engineSetItem.ItemExist((int)SavePDF.Item.UShortType1))
                        dlgSet.SetUInt((int)Hsl.Dlg.SavePDFOptionDlg.DlgSet.UShortType1, 6, engineSetItem.GetUInt((int)SavePDF.Item.UShortType1));

                    if (engineSetItem.ItemExist((int)SavePDF.Item.BOutPutDocument))
                        dlgSet.SetUInt((int)Hsl.Dlg.SavePDFOptionDlg.DlgSet.BOutPutDocument, 6, engineSetItem.GetUInt((int)SavePDF.Item.BOutPutDocument));

                    if (engineSetItem.ItemExist((int)SavePDF.Item.BIncludeHidden))
                        dlgSet.SetUInt((int)Hsl.Dlg.SavePDFOptionDlg.DlgSet.BIncludeHidden, 6, engineSetItem.GetUInt((int)SavePDF.Item.BIncludeHidden));

                    if (engineSetItem.ItemExist((int)SavePDF.Item.BIHold))
                        dlgSet.SetUInt((int)Hsl.Dlg.SavePDFOptionDlg.DlgSet.BIHold, 6, engineSetItem.GetUInt((int)SavePDF.Item.BIHold));

                    if (engineSetItem.ItemExist((int)SavePDF.Item.BOpenLastView))
                        dlgSet.SetUInt((int)Hsl.Dlg.SavePDFOptionDlg.DlgSet.BOpenLastView, 8, engineSetItem.GetUInt((int)SavePDF.Item.BOpenLastView));

                    if (engineSetItem.ItemExist((int)SavePDF.Item.UNumber))
                        dlgSet.SetUInt((int)Hsl.Dlg.SavePDFOptionDlg.DlgSet.UNumber, 6, engineSetItem.GetUInt((int)SavePDF.Item.UNumber));
                    

                }
                // With no sub-set this is an empty set with id dlgSetId, not null.
                return dlgSet;
            }

            /// <summary>
            /// Always returns an engine set holding one nested sub-set, even when the dialog set
            /// has none of the listed items; the sub-set is then empty.
            /// </summary>
            public HncParameterSet ToEngineSet(HncParameterSet dlgSet)
            {
                HncParameterSet engineSet = new HncParameterSet(engineSetId);

                // The sub-set is created with the id from SavePDF.ItemSet.PdfPublishType and
                // stored under the SavePDF.Item.PdfPublishType key, which is the key ToDlgSet
                // reads it back from.
                HncParameterSet engineSetItem = new HncParameterSet((int)SavePDF.ItemSet.PdfPublishType);

                // Same item-by-item rule as ToDlgSet in reverse, with dialog keys as the source
                // and engine keys as the target. A dialog item that does not exist leaves the
                // matching engine item unset.
                if (dlgSet.ItemExist((int)Hsl.Dlg.SavePDFOptionDlg.DlgSet.UShortType))
                    engineSetItem.SetUInt((int)SavePDF.Item.UShortType, 6, dlgSet.GetUInt((int)Hsl.Dlg.SavePDFOptionDlg.DlgSet.UShortType));

                if (dlgSet.ItemExist((int)Hsl.Dlg.SavePDFOptionDlg.DlgSet.ItemPassword))
                    engineSetItem.SetString((int)SavePDF.Item.ItemPassword, dlgSet.GetString((int)Hsl.Dlg.SavePDFOptionDlg.DlgSet.ItemPassword));

                if (dlgSet.ItemExist((int)Hsl.Dlg.SavePDFOptionDlg.DlgSet.BSecurMethod))
                    engineSetItem.SetUInt((int)SavePDF.Item.BSecurMethod, 8, dlgSet.GetUInt((int)Hsl.Dlg.SavePDFOptionDlg.DlgSet.BSecurMethod));

                if (dlgSet.ItemExist((int)Hsl.Dlg.SavePDFOptionDlg.DlgSet.BEncryType))
                    engineSetItem.SetUInt((int)SavePDF.Item.BEncryType, 8, dlgSet.GetUInt((int)Hsl.Dlg.SavePDFOptionDlg.DlgSet.BEncryType));

                if (dlgSet.ItemExist((int)Hsl.Dlg.SavePDFOptionDlg.DlgSet.UShortType1))
                    engineSetItem.SetUInt((int)SavePDF.Item.UShortType1, 6, dlgSet.GetUInt((int)Hsl.Dlg.SavePDFOptionDlg.DlgSet.UShortType1));

                if (dlgSet.ItemExist((int)Hsl.Dlg.SavePDFOptionDlg.DlgSet.BOutPutDocument))
                    engineSetItem.SetUInt((int)SavePDF.Item. BOutPutDocument, 6, dlgSet.GetUInt((int)Hsl.Dlg.SavePDFOptionDlg.DlgSet.BOutPutDocument));

                if (dlgSet.ItemExist((int)Hsl.Dlg.SavePDFOptionDlg.DlgSet.BIncludeHidden))
                    engineSetItem.SetUInt((int)SavePDF.Item.BIncludeHidden, 6, dlgSet.GetUInt((int)Hsl.Dlg.SavePDFOptionDlg.DlgSet.BIncludeHidden));

                if (dlgSet.ItemExist((int)Hsl.Dlg.SavePDFOptionDlg.DlgSet.BIHold))
                    engineSetItem.SetUInt((int)SavePDF.Item.BIHold, 6, dlgSet.GetUInt((int)Hsl.Dlg.SavePDFOptionDlg.DlgSet.BIHold));
                if (dlgSet.ItemExist((int)Hsl.Dlg.SavePDFOptionDlg.DlgSet.BOpenLastView))
                    engineSetItem.SetUInt((int)SavePDF.Item.BOpenLastView, 8, dlgSet.GetUInt((int)Hsl.Dlg.SavePDFOptionDlg.DlgSet.BOpenLastView));


                if (dlgSet.ItemExist((int)Hsl.Dlg.SavePDFOptionDlg.DlgSet.UNumber))
                       engineSetItem.SetUInt((int)SavePDF.Item.UNumber, 6, dlgSet.GetUInt((int)Hsl.Dlg.SavePDFOptionDlg.DlgSet.UNumber));
                
                // The sub-set is attached after every present dialog item has been written into
                // it.
                engineSet.SetItemSet((int)SavePDF.Item.PdfPublishType, engineSetItem);

                return engineSet;
            }
        }
    }


    // 另存为Web页面对话框Actor
    internal class SaveAsWebDlgActor : HslDlgActor
    {
        /// <summary>
        /// Shows the save-as-web file dialog and returns 1 when the user confirms with a non-empty
        /// file name, otherwise 0. The chosen path is written into engineSet under FilePath and
        /// replaces the path offered as the starting value.
        /// </summary>
        protected override int OnPopup(ref HncParameterSet engineSet)
        {
            // Stored before the dialog opens because the three callbacks passed below work on
            // this.EngineSet, not on the ref parameter, while the dialog is up.
            this.EngineSet = engineSet;

            HslFileDialogManager.HslFileDialogInfo dlgInfo = null;

            // Stays empty when engineSet is null or has no FilePath item, so the dialog then opens
            // without a suggested path.
            string filePath = "";
            if (engineSet != null && engineSet.ItemExist((int)SaveHtmlActor.SaveHtmlOptionDlgItem.FilePath))
            {
                filePath = engineSet.GetString((int)SaveHtmlActor.SaveHtmlOptionDlgItem.FilePath);
            }

            // 打开文件对话框
            if (HslFileDialogManager.Instance.OnPopupDialog(HslFileDialogManager.Type.SaveHtml, filePath, out dlgInfo, false, false, System.IntPtr.Zero,
                ItemSelectedDelegate, HtmlPageTitleDelegate, HtmlPageSetTitleDelegate))
            {
                // A confirmed dialog with no info or no file name counts as cancelled. In both
                // cases engineSet keeps its old FilePath.
                if (dlgInfo == null)
                {
                    return 0;
                }

                if (string.IsNullOrEmpty(dlgInfo.FileName))
                {
                    return 0;
                }

                // The FilePath item is written only on this success path, and only then is 1
                // returned.
                engineSet.SetString((int)SaveHtmlActor.SaveHtmlOptionDlgItem.FilePath, dlgInfo.FileName);
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Callback the file dialog uses to read the current page title from EngineSet. It depends
        /// on OnPopup having stored EngineSet first.
        /// </summary>
        public string HtmlPageTitleDelegate()
        {
            return this.EngineSet.GetString((int)SaveHtmlActor.SaveHtmlOptionDlgItem.PageTitle);
        }

        /// <summary>
        /// Callback the file dialog uses to write an edited title into the same PageTitle item that
        /// HtmlPageTitleDelegate reads, so the next read returns the new title.
        /// </summary>
        public void HtmlPageSetTitleDelegate(string title)
        {
            this.EngineSet.SetString((int)SaveHtmlActor.SaveHtmlOptionDlgItem.PageTitle, title);
        }

        /// <summary>
        /// Callback run when an item is chosen in the file dialog. For selection code 6 it opens
        /// the HTML options dialog through a separately created actor, seeded with the page-range
        /// choices stored from the previous run, and stores the new choices in EngineSet under
        /// DlgInfoSet. Any other code returns without doing anything.
        /// </summary>
        public void ItemSelectedDelegate(int type)
        {
            if (type == 6)
            {
                // The command is looked up by name on every call. If the command, frame, marker or
                // slide type is missing, the method returns before any actor exists, so those
                // paths have nothing to dispose.
                Hnc.Controls.Command command = HslApp.CommandManager.GetCommand("SaveHtmlOptionDlg");
                HslCommand hslCmd = command as HslCommand;
                if (hslCmd == null)
                {
                    return;
                }

                HslFrame frame = HslApp.Instance.Current;
                if (frame == null)
                {
                    return;
                }

                HslMarker marker = frame.GetMarker();
                if (marker == null)
                {
                    return;
                }

                HslDef.HslSlideType slideType = frame.GetWorkPageSlideType();
                // An unknown slide type stops here because the slide type is needed below to read
                // the page count from the marker.
                if (slideType == HslDef.HslSlideType.HslUnknownSlide)
                {
                    return;
                }

                IActor actor = HslApp.ActorManager.Create(command, null);
                if (actor == null)
                {
                    return;
                }

                IHslActor hslActor = actor as IHslActor;
                if (hslActor == null)
                {
                    return;
                }

                // From the moment the actor exists, every exit disposes it: here when Init fails,
                // after a cancelled Modify, and at the end after success.
                if (!hslActor.Init(hslCmd))
                {
                    actor.Dispose();
                    return;
                }

                // The PageType_All value 0 is the default range choice used when no earlier
                // choices are stored.
                const int PageType_All = 0;

                // 自定义放映个数
                int count = frame.GetCustomShowsCount();

                // 自定义放映名称数组
                HncParameterArray customShowPageNames = new HncParameterArray(count);

                // 当前页码数
                int currPageIndex = marker.GetPageCount((int)slideType);

                // 打开文件对话框默认参数
                int nPageType = PageType_All;
                // The custom show id defaults to 0 and the name to empty. Both are replaced below
                // only if EngineSet already holds a DlgInfoSet from an earlier confirmed run.
                int nCustomShowPageId = 0;
                string customShowPageName = string.Empty;
                // Custom show names come from the frame, whether or not stored dialog info exists.
                for (int i = 0; i < count; i++)
                {
                    // Index i in the array matches the index passed to GetCustomShowsName. For
                    // example, with 3 custom shows the array holds entries 0, 1 and 2; with 0
                    // shows it is empty but is still sent to the dialog.
                    customShowPageNames.SetString(i, frame.GetCustomShowsName(i));
                }

                // Reading back the stored DlgInfoSet makes the options dialog reopen with the last
                // confirmed page type, custom show name and custom show id. With no stored set,
                // the defaults above are used.
                if (this.EngineSet != null)
                {
                    HncParameterSet dlgInfoSet = this.EngineSet.GetItemSet((int)SaveHtmlActor.FileDialogItem.DlgInfoSet);
                    if (dlgInfoSet != null)
                    {
                        // 页码范围类型
                        nPageType = (int)dlgInfoSet.GetUInt((int)SaveHtmlActor.FileDialogItem.PageType);

                        // 自定义放映名称
                        customShowPageName = dlgInfoSet.GetString((int)SaveHtmlActor.FileDialogItem.CustomShowPageName);

                        // 自定义放映对应页码
                        nCustomShowPageId = (int)dlgInfoSet.GetUInt((int)SaveHtmlActor.FileDialogItem.CustomShowPageId);
                    }
                }

                // 打开文件对话框参数
                HncParameterSet inContainer = new HncParameterSet((int)SaveHtmlActor.HSET_DLGID_NEXT_SOURCE);
                // The custom show names go into a separate container set, which is nested into
                // nextSource under InContainer.
                inContainer.SetItemArray((int)SaveHtmlActor.FileDialogItem.CustomShowPageNames, customShowPageNames);

                // nextSource is both input and output: Modify receives it by ref, and the dialog's
                // results are read from it afterwards. PageType is written with the unsigned int
                // type code, and CustomShowPageId and CurrentPageIndex with the 16-bit code; the
                // copy into currentSource keeps the same type codes.
                HncParameterSet nextSource = new HncParameterSet((int)SaveHtmlActor.HSET_DLGID_NEXT_SRC);
                nextSource.SetUInt((int)SaveHtmlActor.FileDialogItem.PageType, (uint)HslCore.CppSimpleType.CppUnsignedInt, (uint)nPageType);
                nextSource.SetString((int)SaveHtmlActor.FileDialogItem.CustomShowPageName, customShowPageName);
                nextSource.SetUInt((int)SaveHtmlActor.FileDialogItem.CustomShowPageId, (uint)HslCore.CppSimpleType.CppUint16, (uint)nCustomShowPageId);
                nextSource.SetItemSet((int)SaveHtmlActor.FileDialogItem.InContainer, inContainer);
                // CurrentPageIndex carries the value GetPageCount returned for the frame's
                // work-page slide type.
                nextSource.SetUInt((int)SaveHtmlActor.FileDialogItem.CurrentPageIndex, (uint)HslCore.CppSimpleType.CppUint16, (uint)currPageIndex);

                // A result of 0 is treated as cancel. The temporary sets and the actor are
                // disposed and EngineSet is left unchanged, so the previously stored choices stay
                // in effect.
                if (hslActor.Modify(ref nextSource) == 0)
                {
                    inContainer.Dispose();
                    nextSource.Dispose();
                    actor.Dispose();
                    return;
                }

                // Only four items are carried into the stored set, each only if the dialog left it
                // present. The InContainer item with the custom show names is not stored, because
                // those names are rebuilt from the frame on every call.
                HncParameterSet currentSource = new HncParameterSet((int)SaveHtmlActor.HSET_DLGID_NEXT_SRC);
                if (nextSource.ItemExist((int)SaveHtmlActor.FileDialogItem.PageType))
                {
                    currentSource.SetUInt((int)SaveHtmlActor.FileDialogItem.PageType, (uint)HslCore.CppSimpleType.CppUnsignedInt, nextSource.GetUInt((int)SaveHtmlActor.FileDialogItem.PageType));
                }

                if (nextSource.ItemExist((int)SaveHtmlActor.FileDialogItem.CustomShowPageName))
                {
                    currentSource.SetString((int)SaveHtmlActor.FileDialogItem.CustomShowPageName, nextSource.GetString((int)SaveHtmlActor.FileDialogItem.CustomShowPageName));
                }

                if (nextSource.ItemExist((int)SaveHtmlActor.FileDialogItem.CustomShowPageId))
                {
                    currentSource.SetUInt((int)SaveHtmlActor.FileDialogItem.CustomShowPageId, (uint)HslCore.CppSimpleType.CppUint16, nextSource.GetUInt((int)SaveHtmlActor.FileDialogItem.CustomShowPageId));
                }

                if (nextSource.ItemExist((int)SaveHtmlActor.FileDialogItem.CurrentPageIndex))
                {
                    currentSource.SetUInt((int)SaveHtmlActor.FileDialogItem.CurrentPageIndex, (uint)HslCore.CppSimpleType.CppUint16, nextSource.GetUInt((int)SaveHtmlActor.FileDialogItem.CurrentPageIndex));
                }

                // Storing under DlgInfoSet replaces any earlier stored choices. The read near the
                // start of this method picks them up from this same key on the next selection.
                EngineSet.SetItemSet((int)SaveHtmlActor.FileDialogItem.DlgInfoSet, currentSource);

                // Cleanup runs only after currentSource has been attached to EngineSet.
                inContainer.Dispose();
                currentSource.Dispose();
                nextSource.Dispose();
                actor.Dispose();
            }
        }
    }



    // 网页属性对话框Actor
    internal class SaveHtmlTitleDlgActor : HslDlgActor
    {
        /// <summary>
        /// The converter maps only the page title between a dialog set with id 0 and the engine set
        /// with this actor's SetId.
        /// </summary>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            return new SaveHtmlTitleDlgParameterSetConvert(0, this.SetId);
        }

        private class SaveHtmlTitleDlgParameterSetConvert : IParameterSetConverter
        {
            private int dlgSetId;
            private int engineSetId;

            public SaveHtmlTitleDlgParameterSetConvert(int dlgSetId, int engineSetId)
            {
                this.dlgSetId = dlgSetId;
                this.engineSetId = engineSetId;
            }
            /// <summary>
            /// Returns an empty dialog set when the engine set has no PageTitle item.
            /// </summary>
            public HncParameterSet ToDlgSet(HncParameterSet engineSet)
            {
                HncParameterSet dlgSet = new HncParameterSet(dlgSetId);

                if (engineSet.ItemExist((int)SaveHtmlActor.SaveHtmlOptionDlgItem.PageTitle))
                {
                    // The dialog's page title is filled from the engine's PageTitle item, and
                    // ToEngineSet writes it back to the same item.
                    dlgSet.SetString((int)SaveHtmlTitleDlg.DlgSet.PageTitle, engineSet.GetString((int)SaveHtmlActor.SaveHtmlOptionDlgItem.PageTitle));
                }

                return dlgSet;
            }

            /// <summary>
            /// The returned engine set holds only PageTitle, and holds it only when the dialog set
            /// contains it. No other engine items are carried across.
            /// </summary>
            public HncParameterSet ToEngineSet(HncParameterSet dlgSet)
            {
                HncParameterSet engineSet = new HncParameterSet(engineSetId);

                if (dlgSet.ItemExist((int)SaveHtmlTitleDlg.DlgSet.PageTitle))
                {
                    engineSet.SetString((int)SaveHtmlActor.SaveHtmlOptionDlgItem.PageTitle, dlgSet.GetString((int)SaveHtmlTitleDlg.DlgSet.PageTitle));
                }

                return engineSet;
            }
        }
    }

    // 保存为网页属性对话框ACTOR
    internal class SaveHtmlOptionDlgActor : HslDlgActor
    {
        /// <summary>
        /// Builds the converter for the HTML save options, with dialog set id 0 and engine set id
        /// SetId.
        /// </summary>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            return new SaveHtmlOptionDlgParameterSetConvert(0, this.SetId);
        }

        private class SaveHtmlOptionDlgParameterSetConvert : IParameterSetConverter
        {
            private int dlgSetId;
            private int engineSetId;

            public SaveHtmlOptionDlgParameterSetConvert(int dlgSetId, int engineSetId)
            {
                this.dlgSetId = dlgSetId;
                this.engineSetId = engineSetId;
            }

            /// <summary>
            /// Copies four scalar items and one array from the engine set into a new dialog set,
            /// each only when present. Some names differ between the two sides: engine FilterType
            /// becomes dialog SaveType, and engine PageType becomes dialog PageRangeType.
            /// </summary>
            public HncParameterSet ToDlgSet(HncParameterSet engineSet)
            {
                HncParameterSet dlgSet = new HncParameterSet(dlgSetId);

                // 保存类型
                if (engineSet.ItemExist((int)SaveHtmlActor.SaveHtmlOptionDlgItem.FilterType))
                {
                    dlgSet.SetUInt((int)SaveHtmlOptionDlg.DlgSet.SaveType, (uint)HslCore.CppSimpleType.CppUnsignedInt, engineSet.GetUInt((int)SaveHtmlActor.SaveHtmlOptionDlgItem.FilterType));
                }

                // 页码范围
                if (engineSet.ItemExist((int)SaveHtmlActor.SaveHtmlOptionDlgItem.PageRange))
                {
                    dlgSet.SetString((int)SaveHtmlOptionDlg.DlgSet.PageRange, engineSet.GetString((int)SaveHtmlActor.SaveHtmlOptionDlgItem.PageRange));
                }

                // 页码范围类型
                if (engineSet.ItemExist((int)SaveHtmlActor.SaveHtmlOptionDlgItem.PageType))
                {
                    // PageType uses the 16-bit type code while FilterType uses the unsigned int
                    // code; ToEngineSet keeps the same type code for each of them.
                    dlgSet.SetUInt((int)SaveHtmlOptionDlg.DlgSet.PageRangeType, (uint)HslCore.CppSimpleType.CppUint16, engineSet.GetUInt((int)SaveHtmlActor.SaveHtmlOptionDlgItem.PageType));
                }

                // 当前页码数
                if (engineSet.ItemExist((int)SaveHtmlActor.SaveHtmlOptionDlgItem.CurrentPageIndex))
                {
                    dlgSet.SetUInt((int)SaveHtmlOptionDlg.DlgSet.CurrentPageIndex, (uint)HslCore.CppSimpleType.CppUint16, engineSet.GetUInt((int)SaveHtmlActor.SaveHtmlOptionDlgItem.CurrentPageIndex));
                }

                // Excluded pages sit two levels down in the engine set, as an array inside a
                // container sub-set. If either level is missing, ExceptPages is not set in the
                // dialog set.
                HncParameterSet filteOutSet = engineSet.GetItemSet((int)SaveHtmlActor.SaveHtmlOptionDlgItem.FilteOutPageContainerSet);
                if (filteOutSet != null)
                {
                    HncParameterArray filteOutArray = filteOutSet.GetItemArray((int)SaveHtmlActor.SaveHtmlOptionDlgItem.FilteOutPageArray);
                    if (filteOutArray != null)
                    {
                        dlgSet.SetItemArray((int)SaveHtmlOptionDlg.DlgSet.ExceptPages, filteOutArray);
                    }
                }

                return dlgSet;
            }

            /// <summary>
            /// Writes back only SaveType, PageRange and PageRangeType. CurrentPageIndex and
            /// ExceptPages go only from engine to dialog, so this converter returns no dialog
            /// changes to them.
            /// </summary>
            public HncParameterSet ToEngineSet(HncParameterSet dlgSet)
            {
                HncParameterSet engineSet = new HncParameterSet(engineSetId);

                // 保存类型
                if (dlgSet.ItemExist((int)SaveHtmlOptionDlg.DlgSet.SaveType))
                {
                    engineSet.SetUInt((int)SaveHtmlActor.SaveHtmlOptionDlgItem.FilterType, (uint)HslCore.CppSimpleType.CppUnsignedInt, dlgSet.GetUInt((int)SaveHtmlOptionDlg.DlgSet.SaveType));
                }

                // 页码范围
                if (dlgSet.ItemExist((int)SaveHtmlOptionDlg.DlgSet.PageRange))
                {
                    engineSet.SetString((int)SaveHtmlActor.SaveHtmlOptionDlgItem.PageRange, dlgSet.GetString((int)SaveHtmlOptionDlg.DlgSet.PageRange));
                }

                // 页码范围类型
                if (dlgSet.ItemExist((int)SaveHtmlOptionDlg.DlgSet.PageRangeType))
                {
                    engineSet.SetUInt((int)SaveHtmlActor.SaveHtmlOptionDlgItem.PageType, (uint)HslCore.CppSimpleType.CppUint16, dlgSet.GetUInt((int)SaveHtmlOptionDlg.DlgSet.PageRangeType));
                }

                return engineSet;
            }
        }
    }

    // 另存为手机HTML文档动作
    internal class SaveAsMobileDlgActor : SaveActor
    {
        /// <summary>
        /// Returns 1 when a target file name was chosen and stored in SourceFileName, and 0
        /// otherwise, including when there is no current frame or marker.
        /// </summary>
        protected override int OnPopup(ref HncParameterSet engineSet)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return 0;
            }

            HslMarker marker = frame.GetMarker();
            if (marker == null)
            {
                return 0;
            }

            bool bResult = false;
            // 获取当前文档路径
            string docFilePath = frame.GetDocumentPath();
            // A name is generated only when the caller has not already given SourceFileName. The
            // read-only state of the current file is passed to MakeNewFileName.
            if (!engineSet.ItemExist((int)SaveParameterItem.SourceFileName))
            {
                // 设置新的文件名
                string newName = SaveActorUtil.MakeNewFileName(frame, docFilePath, frame.IsReadOnlyFile());
                engineSet.SetString((int)SaveParameterItem.SourceFileName, newName);
            }

            // 暂停自动保存
            frame.AutoSave.Pause();

            // Auto-save is paused before any dialog and resumed on every exit after that point,
            // including both early failures of the Netffice helper; any new early return must also
            // call Resume. The Netffice path is tried only when the document path contains the
            // Netffice server URL.
            if (!string.IsNullOrEmpty(docFilePath) && docFilePath.Contains(HslApp.PathManager.NetfficeServerUrl))
            {
                NetfficeUtilProxy netficeUtil = new NetfficeUtilProxy();
                if (!netficeUtil.IsUsable())
                {
                    frame.AutoSave.Resume();
                    return 0;
                }

                if (!netficeUtil.InitProtocolModule())
                {
                    frame.AutoSave.Resume();
                    return 0;
                }

                // Without a session matching the Netffice drive URL, a document on that server
                // still gets the standard save dialog.
                if (netficeUtil.FindSessionByNetfficeDriveUrl())
                {
                    // Netffice模式
                    bResult = OpenNetfficeFileDialog(engineSet);
                }
                else
                {
                    // 标准模式
                    bResult = SaveFileDialog(marker, ref engineSet, docFilePath, false);
                }
            }
            else
            {
                // 标准模式
                bResult = SaveFileDialog(marker, ref engineSet, docFilePath, false);
            }

            // 恢复自动保存
            frame.AutoSave.Resume();

            // The bool from whichever dialog ran is turned into the 1 or 0 result OnPopup returns.
            return bResult ? 1 : 0;
        }

        /// <summary>
        /// Shows the mobile save dialog until the user picks a usable file name or gives up.
        /// Returns true after writing the name to SourceFileName, and false when the dialog or any
        /// of the prompts is cancelled; SourceFileName is then left as it was.
        /// </summary>
        protected override bool SaveFileDialog(HslMarker marker, ref HncParameterSet engineSet,
            string docFilePath, bool isSaveAs)
        {
            bool isSameFile = true;

            // suggestName comes from SourceFileName, which OnPopup fills in when it is absent.
            string suggestName = engineSet.GetString((int)SaveParameterItem.SourceFileName);
            string fileName = null;
            bool bRunAsFile = false;
            // Any non-zero RunAsLocalFile value turns bRunAsFile on; an absent item leaves it
            // false.
            if (engineSet.ItemExist((int)SaveParameterItem.RunAsLocalFile))
            {
                bRunAsFile = (0 == engineSet.GetUInt((int)SaveParameterItem.RunAsLocalFile)) ? false : true;
            }

            // The loop ends only through break with an accepted name or through return. A
            // confirmed dialog with an empty file name shows the dialog again.
            while (true)
            {
                // 打开文件对话框
                if (!OnPopupSaveDlg(suggestName, bRunAsFile, out fileName, HslFileDialogManager.Type.SaveMobile))
                {
                    return false;
                }

                // 给定的文件名是否存在
                if (!string.IsNullOrEmpty(fileName))
                {
                    // 给定的文件名是否为已打开
                    if (string.Compare(fileName, docFilePath) == 0)
                    {
                        // Choosing the document's own path is refused here: Retry reopens the
                        // dialog, and Cancel unlocks the document file (when it has a path) and
                        // ends the save. string.Compare with default rules is case-sensitive, so
                        // two paths that differ only in letter case count as different files.
                        string msg = HslApp.StringManager.GetString("IDS_AlreadyOpen");
                        int result = HslApp.Framework.InfoMessage(msg, "",
                                    (int)HNCMSGTYPE.HNC_MSG_RETRYCANCEL, null, 0, "");
                        if (result == (int)HNCMSGRESULT.HNC_IDCANCEL)
                        {
                            if (!string.IsNullOrEmpty(docFilePath))
                            {
                                marker.UnlockDocumentFile();
                            }
                            return false;
                        }
                        else
                        {
                            continue;
                        }
                    }

                    // 如果当前文件是只读文件则保存文件时不能覆盖源文件
                    if (marker.IsReadOnlyFile() && string.Compare(fileName, docFilePath) == 0)
                    {
                        // 只读文件不能覆盖
                        this.ShowCannotWriteReadOnlyMessage(fileName);
                    }
                    else if (string.Compare(fileName, docFilePath) == 0)
                    {
                        break;
                    }
                    else
                    {
                        // A target already open in another frame is refused; FindDocumentOpened
                        // returns -1 when no frame has it open, and only then is the name
                        // accepted. If ShowAlreadyMessageBox returns true the dialog is shown
                        // again; if it returns false the current document file is locked when it
                        // has a path, and the save is abandoned.
                        int document = HslApp.Instance.FindDocumentOpened(fileName);
                        if (document != -1)
                        {
                            //文件已经被其他帧打开,禁止保存
                            if (ShowAlreadyMessageBox(fileName))
                            {
                                continue;
                            }
                            else
                            {
                                // 锁定当前打开文件
                                if (!string.IsNullOrEmpty(docFilePath))
                                {
                                    marker.LockDocumentFile();
                                }
                                return false;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }

            // At this point a name has been accepted. If that file already exists on disk and is
            // read-only, ShowCheckReadOnlyFile decides whether to go on, and a refusal ends the
            // save without writing SourceFileName. A file that does not exist yet passes straight
            // through.
            FileInfo file = new FileInfo(fileName);
            if (file.Exists && file.IsReadOnly)
            {
                if (isSameFile)
                {
                    if (!ShowCheckReadOnlyFile(fileName, docFilePath, isSameFile))
                    {
                        // 锁定当前打开文件
                        if (string.IsNullOrEmpty(docFilePath))
                        {
                            marker.LockDocumentFile();
                        }
                        return false;
                    }
                }
            }

            // 设置文件名
            engineSet.SetString((int)SaveParameterItem.SourceFileName, fileName);

            // Success is reported only after SourceFileName holds the chosen path.
            return true;
        }

        /// <summary>
        /// Save dialog for documents on a Netffice drive. Returns true and stores the chosen path
        /// in SourceFileName when the user confirms with a non-empty path. Returns false when there
        /// is no frame, when the dialog is unusable, or when it is cancelled.
        /// </summary>
        private bool OpenNetfficeFileDialog(HncParameterSet engineSet)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }

            // 建议文件名
            string suggestName = Path.GetFileName(engineSet.GetString((int)SaveParameterItem.SourceFileName));

            // 建立保存文件对话框
            NetfficeFileDlg fileDlg = new NetfficeFileDlg(HslApp.ControlEngine,
                CommonNetfficeFileDlg.NetfficeDlgType.SaveFile);

            // An unusable dialog is disposed at once and reported as failure, which makes OnPopup
            // return 0.
            if (!fileDlg.IsUsable())
            {
                fileDlg.Dispose();
                return false;
            }

            // The filter string is read from the control engine's string resources, not from
            // HslApp.StringManager as in SaveFileDialog.
            string strMobileFileFilter = HslApp.ControlEngine.StringManager.GetString("IDS_SaveFileFilter");
            fileDlg.AddFilter(strMobileFileFilter);

            // 设置文件名信息
            fileDlg.SetDefaultFileName(suggestName);

            string filePath;
            // Success needs both a true ShowDialog and a non-empty path. The default name offered
            // is only the leaf part of SourceFileName, so C:\docs\talk.hsl is offered as talk.hsl.
            if (fileDlg.ShowDialog() == true)
            {
                filePath = fileDlg.GetPathName();
                if (!string.IsNullOrEmpty(filePath))
                {
                    engineSet.SetString((int)SaveParameterItem.SourceFileName, filePath);
                    return true;
                }
            }

            // Reached on cancel or on an empty path, and SourceFileName keeps its earlier value.
            fileDlg.Dispose();

            return false;
        }
    }


    // 文档属性对话框Actor
    internal class DocInfoDlgActor : HslDlgActor
    {
        /// <summary>
        /// Registers each document-information item to copy between the dialog set and the engine
        /// set with id SetId. Each Add pairs a dialog key with an engine key, gives both sides the
        /// same type code, passes false, and allows conversion in both directions. Returns null
        /// when there is no current frame or marker.
        /// </summary>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter parameterSet = new ParameterSetConverter(0, this.SetId);
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return null;
            }
            HslMarker marker = frame.GetMarker();
            if (marker == null)
            {
                return null;
            }

            // 是否只读
            parameterSet.Add((int)DocInfoDlg.DlgSet.IsReadOnly, (uint)HslCore.CppSimpleType.CppBoolean,
                                (int)DocInfoEngine.DocInfoItem.IsReadOnly, (uint)HslCore.CppSimpleType.CppBoolean,
                                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            // 编辑密码
            parameterSet.Add((int)DocInfoDlg.DlgSet.WritePasswordExist, (uint)HslCore.CppSimpleType.CppBoolean,
                                (int)DocInfoEngine.DocInfoItem.WritePasswordExist, (uint)HslCore.CppSimpleType.CppBoolean,
                                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            // 打开密码
            parameterSet.Add((int)DocInfoDlg.DlgSet.ReadPasswordExist, (uint)HslCore.CppSimpleType.CppBoolean,
                                (int)DocInfoEngine.DocInfoItem.ReadPasswordExist, (uint)HslCore.CppSimpleType.CppBoolean,
                                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            // 是否高速图形预览文档
            parameterSet.Add((int)DocInfoDlg.DlgSet.HighVeloVectorPreview, (uint)HslCore.CppSimpleType.CppBoolean,
                                (int)DocInfoEngine.DocInfoItem.HighVeloVectorPreview, (uint)HslCore.CppSimpleType.CppBoolean,
                                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            // 只显示高速图形预览文档
            parameterSet.Add((int)DocInfoDlg.DlgSet.OnlyShowVectorPreview, (uint)HslCore.CppSimpleType.CppBoolean,
                                (int)DocInfoEngine.DocInfoItem.OnlyShowVectorPreview, (uint)HslCore.CppSimpleType.CppBoolean,
                                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            // 兼容视频播放控件显示效果
            parameterSet.Add((int)DocInfoDlg.DlgSet.CompatibleVideoEffects,   (uint)HslCore.CppSimpleType.CppBoolean,
                                (int)DocInfoEngine.DocInfoItem.CompatibleVideoEffects,(uint)HslCore.CppSimpleType.CppBoolean,
                                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            //版本名
            parameterSet.Add((int)DocInfoDlg.DlgSet.VersionName, (uint)HslCore.CppSimpleType.CppBoolean,
                                        (int)DocInfoEngine.DocInfoItem.VersionName, (uint)HslCore.CppSimpleType.CppBoolean,
                                        false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            // Title, Subject, Author, Keywords, Comment and Category, like VersionName above and
            // Company below, use the CppBoolean type code on both sides. A type change has to be
            // made on both halves of the pair.
            parameterSet.Add((int)DocInfoDlg.DlgSet.Title, (uint)HslCore.CppSimpleType.CppBoolean,
                                (int)DocInfoEngine.DocInfoItem.Title, (uint)HslCore.CppSimpleType.CppBoolean,
                                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            parameterSet.Add((int)DocInfoDlg.DlgSet.Subject, (uint)HslCore.CppSimpleType.CppBoolean,
                                (int)DocInfoEngine.DocInfoItem.Subject, (uint)HslCore.CppSimpleType.CppBoolean,
                                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            parameterSet.Add((int)DocInfoDlg.DlgSet.Author, (uint)HslCore.CppSimpleType.CppBoolean,
                                (int)DocInfoEngine.DocInfoItem.Author, (uint)HslCore.CppSimpleType.CppBoolean,
                                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            parameterSet.Add((int)DocInfoDlg.DlgSet.Keywords, (uint)HslCore.CppSimpleType.CppBoolean,
                                (int)DocInfoEngine.DocInfoItem.Keywords, (uint)HslCore.CppSimpleType.CppBoolean,
                                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            parameterSet.Add((int)DocInfoDlg.DlgSet.Comment, (uint)HslCore.CppSimpleType.CppBoolean,
                                (int)DocInfoEngine.DocInfoItem.Comment, (uint)HslCore.CppSimpleType.CppBoolean,
                                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            parameterSet.Add((int)DocInfoDlg.DlgSet.Category, (uint)HslCore.CppSimpleType.CppBoolean,
                                (int)DocInfoEngine.DocInfoItem.Category, (uint)HslCore.CppSimpleType.CppBoolean,
                                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            // 预览视图区域总兆数
            parameterSet.Add((int)DocInfoDlg.DlgSet.TotalMemory, (uint)HslCore.CppSimpleType.CppUint16,
                                (int)DocInfoEngine.DocInfoItem.TotalMemory, (uint)HslCore.CppSimpleType.CppUint16,
                                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            // 预览视图区域剩余兆数
            parameterSet.Add((int)DocInfoDlg.DlgSet.FreeMemory, (uint)HslCore.CppSimpleType.CppUint16,
                                (int)DocInfoEngine.DocInfoItem.FreeMemory, (uint)HslCore.CppSimpleType.CppUint16,
                                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            // 文档备份次数
            parameterSet.Add((int)DocInfoDlg.DlgSet.BakNumber, (uint)HslCore.CppSimpleType.CppUint16,
                                (int)DocInfoEngine.DocInfoItem.BakNumber, (uint)HslCore.CppSimpleType.CppUint16,
                                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            // 文档保存次数
            parameterSet.Add((int)DocInfoDlg.DlgSet.SaveNumber, (uint)HslCore.CppSimpleType.CppUint16,
                                (int)DocInfoEngine.DocInfoItem.SaveNumber, (uint)HslCore.CppSimpleType.CppUint16,
                                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            // 编辑时间
            parameterSet.Add((int)DocInfoDlg.DlgSet.EditingTime, (uint)HslCore.CppSimpleType.CppUint16,
                                (int)DocInfoEngine.DocInfoItem.EditingTime, (uint)HslCore.CppSimpleType.CppUint16,
                                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            // 贴图压缩阈值
            parameterSet.Add((int)DocInfoDlg.DlgSet.PaintjmpThreshold, (uint)HslCore.CppSimpleType.CppUint16,
                                (int)DocInfoEngine.DocInfoItem.PaintjmpThreshold, (uint)HslCore.CppSimpleType.CppUint16,
                                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            // The slide, note, hidden slide, picture and media counts use the 16-bit type code,
            // like the memory, backup count, save count, editing time and threshold items above.
            parameterSet.Add((int)DocInfoDlg.DlgSet.SlideCount, (uint)HslCore.CppSimpleType.CppUint16,
                                (int)DocInfoEngine.DocInfoItem.SlideCount, (uint)HslCore.CppSimpleType.CppUint16,
                                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            // 创建日期
            parameterSet.Add((int)DocInfoDlg.DlgSet.CreateTime, (uint)HslCore.CppSimpleType.CppUnsignedLongLong,
                                (int)DocInfoEngine.DocInfoItem.CreateTime, (uint)HslCore.CppSimpleType.CppUnsignedLongLong,
                                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            // 修改日期
            parameterSet.Add((int)DocInfoDlg.DlgSet.ModifyTime, (uint)HslCore.CppSimpleType.CppUnsignedLongLong,
                                (int)DocInfoEngine.DocInfoItem.ModifyTime, (uint)HslCore.CppSimpleType.CppUnsignedLongLong,
                                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            // 文档标识
            parameterSet.Add((int)DocInfoDlg.DlgSet.ClsId, (uint)HslCore.CppSimpleType.CppUnsignedInt,
                                (int)DocInfoEngine.DocInfoItem.ClsId, (uint)HslCore.CppSimpleType.CppUnsignedInt,
                                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            parameterSet.Add((int)DocInfoDlg.DlgSet.NoteCount, (uint)HslCore.CppSimpleType.CppUint16,
                                (int)DocInfoEngine.DocInfoItem.NoteCount, (uint)HslCore.CppSimpleType.CppUint16,
                                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            parameterSet.Add((int)DocInfoDlg.DlgSet.HiddenSlideCount, (uint)HslCore.CppSimpleType.CppUint16,
                                (int)DocInfoEngine.DocInfoItem.HiddenSlideCount, (uint)HslCore.CppSimpleType.CppUint16,
                                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            parameterSet.Add((int)DocInfoDlg.DlgSet.Company, (uint)HslCore.CppSimpleType.CppBoolean,
                                (int)DocInfoEngine.DocInfoItem.Company, (uint)HslCore.CppSimpleType.CppBoolean,
                                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            // 文件格式版本
            parameterSet.Add((int)DocInfoDlg.DlgSet.FileSaveVersion, (uint)HslCore.CppSimpleType.CppUnsignedInt,
                                (int)DocInfoEngine.DocInfoItem.FileSaveVersion, (uint)HslCore.CppSimpleType.CppUnsignedInt,
                                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            parameterSet.Add((int)DocInfoDlg.DlgSet.PictureCount, (uint)HslCore.CppSimpleType.CppUint16,
                                (int)DocInfoEngine.DocInfoItem.PictureCount, (uint)HslCore.CppSimpleType.CppUint16,
                                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            parameterSet.Add((int)DocInfoDlg.DlgSet.MediaCount, (uint)HslCore.CppSimpleType.CppUint16,
                                (int)DocInfoEngine.DocInfoItem.MediaCount, (uint)HslCore.CppSimpleType.CppUint16,
                                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            // FileSize, ClsId and FileSaveVersion use the unsigned int type code. The creation and
            // modification dates above use unsigned long long.
            parameterSet.Add((int)DocInfoDlg.DlgSet.FileSize, (uint)HslCore.CppSimpleType.CppUnsignedInt,
                                (int)DocInfoEngine.DocInfoItem.FileSize, (uint)HslCore.CppSimpleType.CppUnsignedInt,
                                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);
            // The dialog's FilePath is not part of this mapping; OnUpdateDlgSet writes it
            // separately.
            return parameterSet;
        }

        /// <summary>
        /// Adds the document path to the dialog set as FilePath. For a web path, the value written
        /// is the local temporary file path returned by VfsConnecterProxy. A local path or an empty
        /// one is written unchanged, and nothing is written when there is no current frame.
        /// </summary>
        protected override void OnUpdateDlgSet(HncParameterSet dlgSet)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }

            string sourceFilePath = frame.GetDocumentPath();
            if (!String.IsNullOrEmpty(sourceFilePath) && PathUtil.IsWebPath(sourceFilePath))
            {
                sourceFilePath = VfsConnecterProxy.GetTempFilePath(sourceFilePath);
            }

            dlgSet.SetString((int)DocInfoDlg.DlgSet.FilePath, sourceFilePath);
        }
    }


    // 密码对话框Actor
    internal class DocPasswordDlgActor : HslDlgActor
    {
        /// <summary>
        /// Sets IsPaint to 1 only when both the PassWord and PromptToEnterPassWord strings are
        /// non-empty, otherwise 0, then sets the dialog title. Both IsPaint writes use the literal
        /// type code 9, as do the control-state writes in the other OnUpdateDlgSet overrides below.
        /// </summary>
        protected override void OnUpdateDlgSet(HncParameterSet dlgSet)
        {
            // 如果已经存在编辑密码则禁用确认密码控件
            if (!string.IsNullOrEmpty(dlgSet.GetString((int)DocPasswordDlg.DlgSet.PassWord))
             && !string.IsNullOrEmpty(dlgSet.GetString((int)DocPasswordDlg.DlgSet.PromptToEnterPassWord)))
            {
                // For example, PassWord set but PromptToEnterPassWord empty gives 0, and both set
                // gives 1.
                dlgSet.SetUInt((int)DocPasswordDlg.DlgSet.IsPaint, 9, 1);
            }
            else
            {
                dlgSet.SetUInt((int)DocPasswordDlg.DlgSet.IsPaint, 9, 0);
            }

            // 密码对话框标题
            dlgSet.SetString((int)DocPasswordDlg.DlgSet.Title, HslApp.StringManager.GetString("IDS_HShow"));
        }

        /// <summary>
        /// Maps the four password options both ways with the boolean type code. The engine's
        /// RecommentReadOnly item is also mapped by ConfirmWritePasswordDlgActor, there with the
        /// unsigned int type code.
        /// </summary>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter parameterSet = new ParameterSetConverter(0, this.SetId); ;
            parameterSet.Add((int)DocPasswordDlg.DlgSet.ReadPassword, (uint)HslCore.CppSimpleType.CppBoolean,
                                (int)DocInfoEngine.DocInfoItem.ReadPassword, (uint)HslCore.CppSimpleType.CppBoolean,
                                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            parameterSet.Add((int)DocPasswordDlg.DlgSet.PassWordToOpen   , (uint)HslCore.CppSimpleType.CppBoolean,
                                (int)DocInfoEngine.DocInfoItem.PassWordToOpen, (uint)HslCore.CppSimpleType.CppBoolean,
                                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            parameterSet.Add((int)DocPasswordDlg.DlgSet.PassWordToModify, (uint)HslCore.CppSimpleType.CppBoolean,
                                (int)DocInfoEngine.DocInfoItem.PassWordToModify, (uint)HslCore.CppSimpleType.CppBoolean,
                                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            parameterSet.Add((int)DocPasswordDlg.DlgSet.RecommentReadOnly, (uint)HslCore.CppSimpleType.CppBoolean,
                                (int)DocInfoEngine.DocInfoItem.RecommentReadOnly, (uint)HslCore.CppSimpleType.CppBoolean,
                                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);
            return parameterSet;
        }
    }

    // 以读方式打开时输入密码对话框
    internal class ConfirmReadPasswordDlgActor : HslDlgActor
    {
        /// <summary>
        /// Writes fixed control states for the read-password prompt each time the dialog set is
        /// updated, whatever those items held before. None of the values depend on the document.
        /// </summary>
        protected override void OnUpdateDlgSet(HncParameterSet dlgSet)
        {
            // 重新输入密码不可用
            dlgSet.SetUInt((int)ConfirmReadPasswordDlg.DlgSet.PassWord, 9, 0);

            // "建议以只读方式打开"禁用
            dlgSet.SetUInt((int)ConfirmReadPasswordDlg.DlgSet.ReadPassword, 9, 0);

            // 密码领号对话框标题
            dlgSet.SetString((int)ConfirmReadPasswordDlg.DlgSet.Title, HslApp.StringManager.GetString("IDS_HShow"));

            // 确定按钮禁用
            dlgSet.SetUInt((int)ConfirmReadPasswordDlg.DlgSet.Ok, 9, 1);
        }

        /// <summary>
        /// Only the open-password item is exchanged; every other item in the engine set stays out
        /// of this dialog.
        /// </summary>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter parameterSet = new ParameterSetConverter(0, this.SetId);

            parameterSet.Add((int)ConfirmReadPasswordDlg.DlgSet.PassWordToOpen, (uint)HslCore.CppSimpleType.CppBoolean,
                                (int)DocInfoEngine.DocInfoItem.PassWordToOpen, (uint)HslCore.CppSimpleType.CppBoolean,
                                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);
            return parameterSet;
        }
    }


    // 以写方式打开时输入密码对话框
    internal class ConfirmWritePasswordDlgActor : HslDlgActor
    {
        /// <summary>
        /// Follows the same pattern as the read-password prompt, but here PassWord gets 0,
        /// ReadPassword, RecommendReadOnly and Ok get 1, and the title comes from the same string
        /// resource.
        /// </summary>
        protected override void OnUpdateDlgSet(HncParameterSet dlgSet)
        {
            // 可输入密码
            dlgSet.SetUInt((int)ConfirmWritePasswordDlg.DlgSet.PassWord, 9, 0);

            // "建议以只读方式打开"外观
            dlgSet.SetUInt((int)ConfirmWritePasswordDlg.DlgSet.ReadPassword, 9, 1);

            // 密码输号对话框标题
            dlgSet.SetString((int)ConfirmWritePasswordDlg.DlgSet.Title, HslApp.StringManager.GetString("IDS_HShow"));

            // 默认选择自动建议以只读方式打开
            dlgSet.SetUInt((int)ConfirmWritePasswordDlg.DlgSet.RecommendReadOnly, 9, 1);

            // 确定按钮禁用
            dlgSet.SetUInt((int)ConfirmWritePasswordDlg.DlgSet.Ok, 9, 1);
        }

        /// <summary>
        /// Exchanges the modify-password flag and the read-only recommendation. The dialog's
        /// IsRecommendReadOnly pairs with the engine's RecommentReadOnly, so a value set in the
        /// dialog goes back to that engine item.
        /// </summary>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {

            ParameterSetConverter parameterSet = new ParameterSetConverter(0, this.SetId);
            parameterSet.Add((int)ConfirmWritePasswordDlg.DlgSet.PassWordToModify, (uint)HslCore.CppSimpleType.CppBoolean,
                                (int)DocInfoEngine.DocInfoItem.PassWordToModify, (uint)HslCore.CppSimpleType.CppBoolean,
                                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            parameterSet.Add((int)ConfirmWritePasswordDlg.DlgSet.IsRecommendReadOnly, (uint)HslCore.CppSimpleType.CppUnsignedInt,
                                (int)DocInfoEngine.DocInfoItem.RecommentReadOnly, (uint)HslCore.CppSimpleType.CppUnsignedInt,
                                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);
            return parameterSet;
        }
    }

    // PDF安全配置对话框
    internal class PdfSecurityConfigDlgActor : HslDlgActor
    {
    }


    // 插入复选框对话框
    internal class InsertCCLDlgActor : HslDlgActor
    {
        /// <summary>
        /// Maps the four checkbox insert settings (selected index, bullet sample type, size and
        /// color) both ways with the unsigned int type code. Each dialog key pairs with the
        /// InsertCCLParameterSetInfo item of the same name.
        /// </summary>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter parameterSet = new ParameterSetConverter(0, this.SetId);

            parameterSet.Add((int)Hsl.Dlg.InsertCCL.DlgSet.Item.SelectedIndex, (uint)HslCore.CppSimpleType.CppUnsignedInt,
                                (int)InsertCCLParameterSetInfo.Item.SelectedIndex,   (uint)HslCore.CppSimpleType.CppUnsignedInt,
                                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            parameterSet.Add((int)Hsl.Dlg.InsertCCL.DlgSet.Item.BulletSampleType, (uint)HslCore.CppSimpleType.CppUnsignedInt,
                                (int)InsertCCLParameterSetInfo.Item.BulletSampleType, (uint)HslCore.CppSimpleType.CppUnsignedInt,
                                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            parameterSet.Add((int)Hsl.Dlg.InsertCCL.DlgSet.Item.Size,          (uint)HslCore.CppSimpleType.CppUnsignedInt,
                                (int)InsertCCLParameterSetInfo.Item.Size,            (uint)HslCore.CppSimpleType.CppUnsignedInt,
                                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            parameterSet.Add((int)Hsl.Dlg.InsertCCL.DlgSet.Item.Color,         (uint)HslCore.CppSimpleType.CppUnsignedInt,
                                (int)InsertCCLParameterSetInfo.Item.Color,           (uint)HslCore.CppSimpleType.CppUnsignedInt,
                                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);
            return parameterSet;
        }
    }


    // 插入预留区对话框
    internal class InsertKOGLDlgActor : HslDlgActor
    {
        /// <summary>
        /// Maps the same four settings as the checkbox insert, plus KoglType, against
        /// InsertKoglParameterSetInfo, all both ways with the unsigned int type code.
        /// </summary>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter parameterSet = new ParameterSetConverter(0, this.SetId);

            parameterSet.Add((int)Hsl.Dlg.InsertKOGL.DlgSet.Item.SelectedIndex, (uint)HslCore.CppSimpleType.CppUnsignedInt,
                                (int)InsertKoglParameterSetInfo.Item.SelectedIndex, (uint)HslCore.CppSimpleType.CppUnsignedInt,
                                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            parameterSet.Add((int)Hsl.Dlg.InsertKOGL.DlgSet.Item.BulletSampleType, (uint)HslCore.CppSimpleType.CppUnsignedInt,
                                (int)InsertKoglParameterSetInfo.Item.BulletSampleType, (uint)HslCore.CppSimpleType.CppUnsignedInt,
                                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            parameterSet.Add((int)Hsl.Dlg.InsertKOGL.DlgSet.Item.Size,              (uint)HslCore.CppSimpleType.CppUnsignedInt,
                                (int)InsertKoglParameterSetInfo.Item.Size,               (uint)HslCore.CppSimpleType.CppUnsignedInt,
                                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            parameterSet.Add((int)Hsl.Dlg.InsertKOGL.DlgSet.Item.Color,             (uint)HslCore.CppSimpleType.CppUnsignedInt,
                                (int)InsertKoglParameterSetInfo.Item.Color,               (uint)HslCore.CppSimpleType.CppUnsignedInt,
                                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);

            // KoglType is the only item this converter has beyond the four it shares with the
            // checkbox insert mapping.
            parameterSet.Add((int)Hsl.Dlg.InsertKOGL.DlgSet.Item.KoglType,           (uint)HslCore.CppSimpleType.CppUnsignedInt,
                                (int)InsertKoglParameterSetInfo.Item.KoglType,             (uint)HslCore.CppSimpleType.CppUnsignedInt,
                                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.Both);
            return parameterSet;
        }

    }


    // 预览
    internal class PreviewActor : HslActor
    {
    }
}
