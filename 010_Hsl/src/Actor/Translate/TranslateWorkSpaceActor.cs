/*
 * Handles commands of the translation workspace pane: choosing languages, starting, resetting and
 * applying translations, and the translator account. TranslateWorkSpaceActor finds the document
 * and target language combos on init and keeps them in static fields that its nested actors read
 * when they run. Most nested actors fetch the current frame's translate manager and return false
 * when there is no frame or manager. The start actor drives the shared translate worker with
 * handlers it attaches and detaches itself. The insert, overwrite, copy and apply-all actors turn
 * result items into parameter sets. The session actors use HncTranslatorSessionUIProxy for login,
 * logout and pages opened in Internet Explorer.
 */
namespace Hsl.Actor.Translate
{
    using System;
    using System.Diagnostics;
    using System.ComponentModel;
    using Hnc.Controls;
    using Hnc.Controls.Widgets;
    using Hnc.Controls.Views;
    using Hnc.Controls.Panels;
    using Hnc.Office.Controls;
    using HncParameterSetModule;
    using HncOfficeModule;
    using Hnc.Office.Dlg;
    using Hsl.Updater.Translate;

    class TranslateWorkSpaceActor : HslFrameActor
    {
        /// <summary>
        /// Static, so one pair of combos is shared by every actor in this file. Each OnInit
        /// overwrites them, and actors that read them in OnRun depend on an earlier OnInit having
        /// set them.
        /// </summary>
        protected static Combo docLangCombo;
        protected static Combo translateLangCombo;

        /// <summary>
        /// Searches the current frame's workspace controls by id. Nested classes such as the
        /// apply-all actor can call it because nested types see private members of the enclosing
        /// class.
        /// </summary>
        private static View FindControl(string id, bool descendant)
        {
            return HslApp.FrameManager.CurrentFrame.WorkspaceManager.Find(id, descendant);
        }

        /// <summary>
        /// Launches iexplore.exe through the shell with the URL as its argument, so pages open in
        /// Internet Explorer rather than the default browser. Process.Start returns without waiting
        /// for the browser.
        /// </summary>
        private static void ShellExecute(string url) {

            Process.Start(new ProcessStartInfo()
            {
                UseShellExecute = true,
                Verb = "open",
                FileName = "iexplore.exe",
                Arguments = url
            });
        }

        /// <summary>
        /// Fails when the base init fails or either combo is not found. The document combo is
        /// stored before the second lookup, so a failure there still leaves the new document combo
        /// in the static field.
        /// </summary>
        protected override bool OnInit(HslCommand command)
        {
            if (base.OnInit(command) == false)
            {
                return false;
            }

            docLangCombo = FindControl("IDC_DOCUMENT_LANGUAGE", true) as Combo;
            if (null == docLangCombo)
            {
                return false;
            }

            translateLangCombo = FindControl("IDC_TRANSLATE_LANGUAGE", true) as Combo;
            if (null == translateLangCombo)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Applies the document combo's current choice to the manager.
        /// </summary>
        class TranslateWSDocLangChangeActor : TranslateWorkSpaceActor
        {
            protected override bool OnRun(RunEventArgs args)
            {
                HslFrame frame = HslApp.Instance.Current;
                if (null == frame)
                {
                    return false;
                }

                if (null == frame.FrameProxy.GetTranslateManager())
                {
                    return false;
                }

                // The combo's selected index is passed as the language code, so the order of the
                // combo's items defines which language each code means.
                frame.FrameProxy.GetTranslateManager().SetDocumentLanguageCode(docLangCombo.SelectedIndex);

                return true;
            }
        }

        /// <summary>
        /// Applies the target combo's current choice to the manager after resetting the translation
        /// in progress.
        /// </summary>
        class TranslateWSTranslateLangChangeActor : TranslateWorkSpaceActor
        {
            protected override bool OnRun(RunEventArgs args)
            {
                HslFrame frame = HslApp.Instance.Current;
                if (null == frame)
                {
                    return false;
                }

                HslAppModule.HslTranslateManager manager = frame.FrameProxy.GetTranslateManager();
                if (null == manager)
                {
                    return false;
                }

                manager.OnTranslateReset();

                // 적용하기전에 초기화
                frame.FrameProxy.GetTranslateManager().SetTranslateLanguageCode(translateLangCombo.SelectedIndex);

                return true;
            }
        }

        /// <summary>
        /// Starts translating whatever is selected now. Unlike TranslateActor, it works out the
        /// kind of translation at run time instead of taking it from a constructor.
        /// </summary>
        class TranslateWSStartActor : TranslateWorkSpaceActor
        {

            protected override bool OnRun(RunEventArgs args)
            {

                HslFrame frame = HslApp.Instance.Current;
                if (null == frame)
                {
                    return false;
                }

                HslAppModule.HslTranslateManager manager = frame.FrameProxy.GetTranslateManager();
                if (null == manager)
                {
                    return false;
                }

                // Outside state 3 the manager is prepared with OnTranslateReady first; state 3 is
                // handled after the handlers are attached.
                int transType = (int)manager.GetTranslateState();

                if (transType != 3)
                {
                    manager.OnTranslateReady();
                }

                HslTranslateWorker worker = frame.TranslateWorker;
                if (null == worker)
                {
                    return false;
                }
                // The handlers are added on every run; every path that does not start the work
                // removes them again, and completion removes them after it.
                worker.WorkerSupportsCancellation = true;
                worker.DoWork += new DoWorkEventHandler(translateWorker_DoWork);
                worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(translateWorker_RunWorkerCompleted);

                // State 3 turns this run into a stop request: a busy worker is stopped, both
                // handlers are removed and the actor reports false.
                if ((int)manager.GetTranslateState() == 3)
                {
                    if (worker.IsBusy == true && worker.WorkerSupportsCancellation == true)
                    {
                        worker.StopWorker();
                    }

                    worker.DoWork -= new DoWorkEventHandler(translateWorker_DoWork);
                    worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(translateWorker_RunWorkerCompleted);
                    worker = null;

                    return false;
                }

                // An unsupported language pair returns without starting, and the handlers added
                // above are detached again.
                if (false == manager.CheckSelectedLanguagePair())
                {
                    worker.DoWork -= new DoWorkEventHandler(translateWorker_DoWork);
                    worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(translateWorker_RunWorkerCompleted);
                    return false;
                }

                // If the worker is already busy, no second run is queued and the pair added above is
                // detached, so the running work keeps one pair.
                if (false == worker.IsBusy)
                {
                    worker.RunWorkerAsync();
                }
                else
                {
                    worker.DoWork -= new DoWorkEventHandler(translateWorker_DoWork);
                    worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(translateWorker_RunWorkerCompleted);
                }

                worker = null;

                return true;
            }

            /// <summary>
            /// Activates the result view through the workspace, then detaches both handlers from
            /// the frame's worker, ending the pairing set up in OnRun.
            /// </summary>
            void translateWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
            {
                HslFrame frame = HslApp.Instance.Current;
                if (null == frame)
                {
                    return;
                }

                HslWorkspace workspace = frame.WorkspaceSite;
                if (null == workspace)
                {
                    return;
                }

                // 번역 완료 후 번역 결과창 액티브 처리 위함.
                workspace.Update(53281, true);

                HslTranslateWorker worker = frame.TranslateWorker;
                if (null != worker)
                {
                    worker.DoWork -= new DoWorkEventHandler(translateWorker_DoWork);
                    worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(translateWorker_RunWorkerCompleted);
                }

                worker = null;
            }

            void translateWorker_DoWork(object sender, DoWorkEventArgs e)
            {
                HslFrame frame = HslApp.Instance.Current;
                if (null == frame)
                {
                    return;
                }

                HslAppModule.HslTranslateManager manager = frame.FrameProxy.GetTranslateManager();
                if (null == manager)
                {
                    return;
                }

                // The marker supplies the editing and selection state used to choose the kind of
                // translation.
                HslAppModule.HslMarker marker = frame.GetMarker();
                if (null == marker)
                {
                    return;
                }

                // Editing text with a text selection gives 1. Otherwise, one or more selected
                // shapes give 2, and with neither it is 3. These equal the SELECTED_TEXT, SHAPE
                // and SLIDE values of TranslateActor.TranslateType.
                int selectMode = 0;

                if (true == marker.IsTextEditing() && true == marker.IsSelectionText())
                {
                    selectMode = 1;
                }
                else if (frame.GetSelectShapeCount() > 0)
                {
                    selectMode = 2;
                }
                else
                {
                    selectMode = 3;
                }

                // The slide GUID stored here is what the apply-all actor later compares with the
                // current slide before it gathers results.
                manager.SetSlideId(frame.GetSlidePageGUID(frame.GetSlidePageIndex()));
                manager.OnTranslateType(selectMode);

                manager.OnTranslateStart();
            }
        }

        /// <summary>
        /// Resets the manager's translation state; the apply-all actor makes the same reset call
        /// after gathering results.
        /// </summary>
        class TranslateWSResetActor : TranslateWorkSpaceActor
        {
            protected override bool OnRun(RunEventArgs args)
            {
                HslFrame frame = HslApp.Instance.Current;
                if (null == frame)
                {
                    return false;
                }

                if (null == frame.FrameProxy.GetTranslateManager())
                {
                    return false;
                }

                frame.FrameProxy.GetTranslateManager().OnTranslateReset();

                return true;
            }
        }

        /// <summary>
        /// Forwards to the manager's help action after the usual frame and manager checks.
        /// </summary>
        class TranslateWSHelpActor : TranslateWorkSpaceActor
        {
            protected override bool OnRun(RunEventArgs args)
            {
                HslFrame frame = HslApp.Instance.Current;
                if (null == frame)
                {
                    return false;
                }

                if (null == frame.FrameProxy.GetTranslateManager())
                {
                    return false;
                }

                frame.FrameProxy.GetTranslateManager().OnTranslateHelp();

                return true;
            }
        }


        /// <summary>
        /// Sends one chosen result item for insertion as parameter set 12372. The set carries the
        /// item's text, the Id of its list, its index and, when tagged, its paragraph range.
        /// </summary>
        class TranslateInsertActor : HslSelectEditableActor
        {
            protected string listID;
            /// <summary>
            /// Keeps the list's Id for the parameter set; a negative index leaves DataItem as it
            /// was.
            /// </summary>
            protected override void OnUpdateDataItem(ISelectEditable selectEditable, int itemIndex)
            {
                if (null == selectEditable)
                {
                    return;
                }

                listID = selectEditable.Id;

                if (0 <= itemIndex)
                {
                    DataItem = selectEditable.GetItemAt(itemIndex);
                }
            }

            /// <summary>
            /// Returns null when no item has been recorded, so no parameter set is produced. The
            /// index written is the one passed here, not the one seen in OnUpdateDataItem.
            /// </summary>
            protected override HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
            {
                if (null == DataItem)
                {
                    return null;
                }

                HncParameterSet set = new HncParameterSet(12372);

                set.SetString(28673, DataItem.Caption);
                set.SetString(28674, listID);
                set.SetUInt(28675, 6, itemIndex);
                // StartPos and EndPos are added only when the item's Tag is a
                // TranslateWSResultUpdater.ParaInfo; any other tag leaves those two keys unset.
                if (DataItem != null && DataItem.Tag != null)
                {
                    TranslateWSResultUpdater.ParaInfo paraInfo =DataItem.Tag as TranslateWSResultUpdater.ParaInfo;
                    if(paraInfo!=null)
                    {
                        set.SetUInt(28676, 6, paraInfo.StartPos);
                        set.SetUInt(28677, 6, paraInfo.EndPos);
                    }
                }
                return set;
            }
        }

        /// <summary>
        /// Gathers the first result of each result list into one array for applying all
        /// translations. It does so only while the current slide is the one the translation was
        /// started on.
        /// </summary>
        class TranslateWSAllApplyOverwriteActor : HslActor
        {
            protected override bool OnGetDefault(ref HncParameterSet set)
            {
                if (false == base.OnGetDefault(ref set))
                {
                    return false;
                }

                HslFrame frame = HslApp.Instance.Current;
                if (null == frame)
                {
                    return false;
                }

                if (null == frame.FrameProxy.GetTranslateManager())
                {
                    return false;
                }

                // Compares the slide id saved when translation started with the GUID of the slide
                // shown now.
                if(frame.FrameProxy.GetTranslateManager().GetSlideId() == frame.GetSlidePageGUID(frame.GetSlidePageIndex()))
                {
                    Linear linearPanel = FindControl("IDC_ResultLinear", true) as Linear;
                    if (null == linearPanel)
                    {
                        return false;
                    }

                    // The array is sized by the number of children, while childIndex counts only
                    // entries actually written. For example, three expanders whose second list is
                    // empty fill slots 0 and 1 of a three-slot array.
                    HncParameterArray itemSet = new HncParameterArray(linearPanel.Children.Count);

                    int childIndex = 0;
                    // The foreach casts each child to Expander, so every child of the result panel
                    // must be an Expander or the cast throws InvalidCastException.
                    foreach (Expander child in linearPanel.Children)
                    {
                        List list = child.Child as List;
                        if (null != list)
                        {
                            // Only each list's first item is taken: the expander's caption goes
                            // under 28672 and the item's caption under 28673, next to the list Id.
                            if (null != list.GetItemAt(0))
                            {
                                HncParameterSet tmpSet = new HncParameterSet(12372);
                                tmpSet.SetString(28672, child.Caption);
                                tmpSet.SetString(28673, list.GetItemAt(0).Caption);
                                tmpSet.SetString(28674, list.Id);

                                itemSet.SetItemSet(childIndex++, tmpSet);
                            }
                        }
                    }
                    
                    set.SetItemArray(28673, itemSet);
                    // The manager is reset only after the gathered array is attached to the set.
                    frame.FrameProxy.GetTranslateManager().OnTranslateReset();
                }
                else
                {
                    // On a different slide the set stays unfilled and the user is asked. Only a No
                    // answer resets the translation, and the method still returns true.
                    string message = HslApp.StringManager.GetString("IDS_TraslateSlideErrorMsg");
                    if ((Hnc.Controls.MessageBox.Result)MessageBox.Show(HslApp.ControlEngine, message, HslApp.ControlEngine.StringManager.AppName, MessageBox.ButtonStyle.YesNoCancel, MessageBox.IconStyle.Question) == MessageBox.Result.No)
                    {
                        frame.FrameProxy.GetTranslateManager().OnTranslateReset();
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Works like TranslateInsertActor, but first moves the selection to a shape given by the
        /// list's Id when the marker reports text editing.
        /// </summary>
        class TranslateWSOverwriteActor : HslSelectEditableActor
        {
            protected string listID;
            protected override void OnUpdateDataItem(ISelectEditable selectEditable, int itemIndex)
            {
                if (null == selectEditable)
                {
                    return;
                }

                listID = selectEditable.Id;
                if (0 <= itemIndex)
                {
                    DataItem = selectEditable.GetItemAt(itemIndex);
                }
            }

            protected override HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
            {
                if (null == DataItem)
                {
                    return null;
                }

                HslFrame frame = HslApp.Instance.Current;
                if (null == frame)
                {
                    return null;
                }

                HslAppModule.HslMarker marker = frame.GetMarker();
                if (null == marker)
                {
                    return null;
                }

                // When EditText returns anything but -1, listID is parsed with int.Parse and
                // passed to SelectShape. It must then be a numeric string or a FormatException is
                // thrown. A failed selection returns null and nothing is sent.
                if(-1 != marker.EditText())
                {
                    if (false == marker.SelectShape(int.Parse(listID),false))
                    {
                        return null;
                    }
                }

                // The set is built exactly as in TranslateInsertActor, with the same ids and the
                // optional paragraph range.
                HncParameterSet set = new HncParameterSet(12372);

                set.SetString(28673, DataItem.Caption);
                set.SetString(28674, listID);
                set.SetUInt(28675, 6, itemIndex);
                if (DataItem != null && DataItem.Tag != null)
                {
                    TranslateWSResultUpdater.ParaInfo paraInfo = DataItem.Tag as TranslateWSResultUpdater.ParaInfo;
                    if(paraInfo!=null)
                    {
                        set.SetUInt(28676, 6, paraInfo.StartPos);
                        set.SetUInt(28677, 6, paraInfo.EndPos);
                    }
                }
                return set;
            }
        }

        /// <summary>
        /// Sends only the chosen item's text, under key 28672 of parameter set 12373. Unlike the
        /// insert and overwrite actors, it records no list Id or index.
        /// </summary>
        class TranslateWSCopyActor : HslSelectEditableActor
        {
            protected override void OnUpdateDataItem(ISelectEditable selectEditable, int itemIndex)
            {
                 if (null == selectEditable)
                {
                    return;
                }

                if (0 <= itemIndex)
                {
                    DataItem = selectEditable.GetItemAt(itemIndex);
                }
            }

            protected override HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
            {
                 if (null == DataItem )
                {
                    return null;
                }

                HncParameterSet set = new HncParameterSet(12373);
                
                set.SetString(28672, DataItem.Caption);

                return set;
            }
        }

        /// <summary>
        /// Opens the account context menu when it loads, and returns true even when it does not.
        /// </summary>
        class TranslateUserInfoActor : TranslateWorkSpaceActor
        {
            protected override bool OnRun(RunEventArgs args)
            {
                ContextMenu menu = HslApp.ContextMenuManager.Load("IDC_WSTranslateUserAccount", true);
                if (null != menu)
                {
                    HslApp.ContextMenuManager.Open(menu);
                }
                return true;
            }
        }

        class TranslateLogInActor : TranslateWorkSpaceActor
        {
            protected override bool OnRun(RunEventArgs args)
            {
                HncTranslatorSessionUIProxy pHncTranslatorSessionUIProxy = new HncTranslatorSessionUIProxy();
                if (null != pHncTranslatorSessionUIProxy)
                {
                    // Acts only when not logged in. The login dialog is shown modally, then
                    // non-empty session data logs in and null or empty data logs out.
                    if (false == pHncTranslatorSessionUIProxy.IsLogined())
                    {
                        TranslatorLoginWebViewDlg dlg = new TranslatorLoginWebViewDlg(HslApp.ControlEngine);
                        dlg.ShowDialog();
                        string strData = dlg.GetSessionData();
                        if (false == string.IsNullOrEmpty(strData))
                        {
                            pHncTranslatorSessionUIProxy.Login(strData);
                        }
                        else
                        {
                            pHncTranslatorSessionUIProxy.Logout();
                        }
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Opens the user-info URL from the session proxy in Internet Explorer through
        /// ShellExecute.
        /// </summary>
        class TranslateAccountManagementActor : TranslateWorkSpaceActor
        {
            protected override bool OnRun(RunEventArgs args)
            {
                HncTranslatorSessionUIProxy pHncTranslatorSessionUIProxy = new HncTranslatorSessionUIProxy();
                if (null != pHncTranslatorSessionUIProxy)
                {
                    ShellExecute(pHncTranslatorSessionUIProxy.GetUserInfoUrl());
                }
                else
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Asks the manager to refresh the paid remaining amount.
        /// </summary>
        class TranslateRefreshActor : TranslateWorkSpaceActor
        {
            protected override bool OnRun(RunEventArgs args)
            {
                HslFrame frame = HslApp.Instance.Current;
                if (null == frame)
                {
                    return false;
                }

                if (null == frame.FrameProxy.GetTranslateManager())
                {
                    return false;
                }

                frame.FrameProxy.GetTranslateManager().RefreshPaidRemainAmount();

                return true;
            }
        }

        /// <summary>
        /// Opens the expert-translation URL from the session proxy through ShellExecute.
        /// </summary>
        class TranslateExpertActor : TranslateWorkSpaceActor
        {
            protected override bool OnRun(RunEventArgs args)
            {
                HncTranslatorSessionUIProxy pHncTranslatorSessionUIProxy = new HncTranslatorSessionUIProxy();
                if (null != pHncTranslatorSessionUIProxy)
                {
                    ShellExecute(pHncTranslatorSessionUIProxy.GetExpertTranslationUrl());
                }
                else
                {
                    return false;
                }

                return true;
            }
        }

        class TranslateLogOutActor : TranslateWorkSpaceActor
        {
            protected override bool OnRun(RunEventArgs args)
            {
                HncTranslatorSessionUIProxy pHncTranslatorSessionUIProxy = new HncTranslatorSessionUIProxy();
                if (null != pHncTranslatorSessionUIProxy)
                {
                    // Logs out only when a session is logged in and the warning message returns 1;
                    // any other result keeps the session.
                    if (true == pHncTranslatorSessionUIProxy.IsLogined())
                    {
                        if (1 == HslApp.Framework.WarningMessage(HslApp.StringManager.GetString("IDS_TRANS_SESSION_CLOSE", ContainerType.MessageBox), HslApp.StringManager.GetString("IDS_TRANS_SESSION_TITLE")))
                        {
                            pHncTranslatorSessionUIProxy.Logout();
                        }
                    }
                }

                return true;
            }
        }


        /// <summary>
        /// Opens the payment page for a logged-in user with a valid session, and does nothing for
        /// an invalid one. Without a login it runs the login command instead of opening the page.
        /// </summary>
        class TranslateWSAdditionalPaymentActor : TranslateWorkSpaceActor
        {
            protected override bool OnRun(RunEventArgs args)
            {
                HncTranslatorSessionUIProxy pHncTranslatorSessionUIProxy = new HncTranslatorSessionUIProxy();
                if (null != pHncTranslatorSessionUIProxy)
                {

                    if (true == pHncTranslatorSessionUIProxy.IsLogined())
                    {
                        if (true == pHncTranslatorSessionUIProxy.CheckValidSession())
                        {
                            ShellExecute(pHncTranslatorSessionUIProxy.GetUserPaymentUrl());
                        }
                    }
                    else
                    {
                        // Runs whatever actor is registered for the TranslateLogIn command, with
                        // null run arguments.
                        Command command = HslApp.CommandManager.GetCommand("TranslateLogIn");

                        HslApp.ActorManager.Run(command, null);

                        // 로그인에 실패 했을 경우 사용이 가능하지 않을 수 있으므로  ..남은 잔액 체크 다시해줌..
                        HslFrame frame = HslApp.Instance.Current;
                        if( null != frame)
                        {
                            if( null != frame.FrameProxy.GetTranslateManager())
                            {
                                frame.FrameProxy.GetTranslateManager().RefreshPaidRemainAmount();
                            }
                        }
                    }
                }
                else
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Swaps the document and target languages by matching combo texts, then rebuilds the
        /// target list for the new document language.
        /// </summary>
        class TranslateWSExchangeLanguageActor : TranslateWorkSpaceActor
        {

            protected override bool OnRun(RunEventArgs args)
            {
                HslFrame frame = HslApp.Instance.Current;
                if (null == frame)
                {
                    return false;
                }

                HslAppModule.HslTranslateManager manager = frame.FrameProxy.GetTranslateManager();
                if (null == manager)
                {
                    return false;
                }

                // Both texts are read before either combo changes, so the old pair is kept for the
                // swap. An empty text on either side stops it with false.
                string docLangStr = docLangCombo.Text;
                string transLangStr = translateLangCombo.Text;
                if (string.IsNullOrEmpty(docLangStr) || string.IsNullOrEmpty(transLangStr) )
                {
                    return false;
                }

                // 문서언어 설정을 바꿔서 번역언어가 바뀌기 때문에, 번역대상으로 번역언어가 설정되어 있는 Index의 문서언어로 문서언어 Index를 설정해준다..
                int selectDocLangIndex = docLangCombo.FindString(transLangStr);
                // When the old target language is not in the document list, nothing is changed and
                // the swap reports false.
                if (-1 == selectDocLangIndex)
                {
                    return false;
                }

                // The combo and the manager get the same index, which again serves as the language
                // code.
                docLangCombo.SelectedIndex = selectDocLangIndex;
                manager.SetDocumentLanguageCode(selectDocLangIndex);

                // 번역언어 리스트 리셋..
                string[] languages = manager.GetTranslateLanguage(selectDocLangIndex);
                // The target list is cleared and refilled from the manager's languages for the new
                // document index.
                translateLangCombo.RemoveAll();
                foreach (string language in languages)
                {
                    translateLangCombo.AddItem(new Hnc.Controls.Data(language));
                }

                //마지막번역언어로 다시 설정하자.
                int curTransLangIndex = translateLangCombo.FindString(docLangStr);
                // Example: document items are Korean 0, English 1 and Japanese 2, and Korean is
                // translated to English. English is found at document index 1, and its targets,
                // say Korean and Japanese, are loaded. Korean is then found at 0 and selected. If
                // Korean were absent, index 0 would be chosen instead.
                if (-1 != curTransLangIndex)
                {
                    translateLangCombo.SelectedIndex = curTransLangIndex;
                }
                else
                {
                    curTransLangIndex = 0;
                    translateLangCombo.SelectedIndex = curTransLangIndex;
                }


                // The manager receives the final target index, whether it was found or defaulted
                // to 0.
                manager.SetTranslateLanguageCode(curTransLangIndex);
                return true;
            }
        }
    }
}
