namespace Hcl.Actor.Tool
{
    using Hcl.Dialog;
    using System.Text;
    using Hnc.Office.Dlg;
    using HncParameterSetModule;

    /// <summary>
    /// 인터넷 저장 폴더 환경 설정 대화상자 액터
    /// </summary>
    internal class ConfigInternetFolderDlgActor : HclDlgActor
    {
    }

    /// <summary>
    /// HIM 자판을 보여주는 대화상자의 액터.
    /// </summary>
    internal class HIMKeyboardDlgActor : HclParamActor
    {
    }

    /// <summary>
    /// HIM 자판 보기 옵션 대화상자의 액터.
    /// </summary>
    internal class HIMKeyboardViewOptionDlgActor : HclParamActor
    {
    }

    /// <summary>
    /// HIM 자판 수정 대화상자의 액터.
    /// </summary>
    internal class HIMKeyboardMakerDlgActor : HclParamActor
    {
    }

    /// <summary>
    /// HIM 자판 언어설정 대화상자의 액터.
    /// </summary>
    internal class HIMKeyboardLangOptionDlgActor : HclParamActor
    {
    }

    /// <summary>
    /// 자동 HIM에 대한 액터.
    /// </summary>
    internal class AutoHIMKeyboardActor : HclParamActor
    {
    }

    /// <summary>
    /// 환경 설정 대화상자 Actor
    /// </summary>
    internal class ConfigDlgActor : HclDlgActor
    {
        /// <summary>
        /// Wires four dialog requests. Each one needs the engine or another actor, which the dialog
        /// does not reach directly.
        /// </summary>
        protected override bool OnInit(HclCommand command)
        {
            bool bResult = base.OnInit(command);

            ((Hcl.Dialog.ConfigDlg)Dlg).GetUserDefineList += GetUserDefineList;
            ((Hcl.Dialog.ConfigDlg)Dlg).ExecuteRemoveSearch += ConfigDlgActor_ExecuteRemoveSearch;
            ((Hcl.Dialog.ConfigDlg)Dlg).ExecuteRegRollback += ConfigDlgActor_ExecuteRegRollback;
            ((Hcl.Dialog.ConfigDlg)Dlg).GetPDFDriverNames += ConfigDlgActor_GetPDFDriverNames;


            return bResult;

        }

        // 초기화 함수를 해제합니다.
        bool disposed = false;
        /// <summary>
        /// Guarded by the disposed flag, so handlers are removed at most once and only on explicit
        /// disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                UnregisterEvent();
            }

            base.Dispose(disposing);

            this.disposed = true;
        }
        protected void UnregisterEvent()
        {
            ((Hcl.Dialog.ConfigDlg)Dlg).GetUserDefineList -= GetUserDefineList;
            ((Hcl.Dialog.ConfigDlg)Dlg).ExecuteRemoveSearch -= ConfigDlgActor_ExecuteRemoveSearch;
            ((Hcl.Dialog.ConfigDlg)Dlg).ExecuteRegRollback -= ConfigDlgActor_ExecuteRegRollback;
            ((Hcl.Dialog.ConfigDlg)Dlg).GetPDFDriverNames -= ConfigDlgActor_GetPDFDriverNames;
        }

        /// <summary>
        /// 사용자 지정 리스트정보를 조회 한다.
        /// </summary>
        public void GetUserDefineList(string refString, HncParameterSetModule.HncParameterArray userDefinedArray)
        {
            // If the command is not registered, the array is returned without being filled.
            Hnc.Controls.Command command = HclDlgApp.CommandManager.GetCommand("GetToolOptionUserDefineListDlg");
            if (null == command)
                return;
            // The user-defined list is filled by a separate actor created for this marker, not by
            // this dialog's converter.
            GetToolOptionUserDefineListDlgActor actor = HclDlgApp.ActorManager.Create(command, Marker) as GetToolOptionUserDefineListDlgActor;
            actor.GetUserDefineList(command, refString, userDefinedArray);
        }
        private void ConfigDlgActor_ExecuteRemoveSearch(object sender, System.Windows.RoutedEventArgs e)
        {
            HclDlgApp.ActorManager.Run("RemoveSearchHistoryDlg", Marker);
        }

        /// <summary>
        /// Always reports success. The result of the engine rollback call is not examined.
        /// </summary>
        private bool ConfigDlgActor_ExecuteRegRollback()
        {
            HclAppModule.HclEngineProxy.GetInstance().DoRegRollback();
            return true;
        }

        private string[] ConfigDlgActor_GetPDFDriverNames()
        {
            return HclAppModule.HclEngineProxy.GetInstance().GetPDFDriverNames();
        }

        /// <summary>
        /// ParameterSetConvert
        /// </summary>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            // Uses a hand-written converter because the options are spread over several engine
            // subsets and the recent-file settings live on the frame site.
            return new ConfigDlgParameterSetConvert(0, SetId);
        }

        /// <summary>
        /// 환경설정 대화상자 ParamSetConverter
        /// </summary>
        private class ConfigDlgParameterSetConvert : IParameterSetConverter
        {
            int dlgSetId;
            int engineSetId;

            /// <summary>
            /// dlgSetId names the set returned by ToDlgSet. engineSetId names the set returned by
            /// ToEngineSet.
            /// </summary>
            public ConfigDlgParameterSetConvert(int dlgSetId, int engineSetId)
            {
                this.dlgSetId = dlgSetId;
                this.engineSetId = engineSetId;
            }
            #region IParameterSetConverter 멤버

            /// <summary>
            /// Builds the dialog set by reading each engine subset in turn and disposing it once
            /// its items are copied. The dialog keys run across all subsets, and some keys are
            /// skipped (20, 33, 41, 46, 57, 62 and 69).
            /// </summary>
            public HncParameterSet ToDlgSet(HncParameterSet engineSet)
            {
                HncParameterSet retSet = new HncParameterSet(this.dlgSetId);


                // General, 일반 설정 Tab
                HncParameterSet generalSet = engineSet.GetItemSet(1175);
                // Items 0 and 2 are read with GetInt but stored as unsigned, matching the GetInt
                // reads for them in ToEngineSet.
                retSet.SetUInt(0, 8, generalSet.GetInt(16405));
                retSet.SetString(1, generalSet.GetString(16406));
                retSet.SetUInt(2, 8, generalSet.GetInt(16407));
                retSet.SetUInt(3, 6, generalSet.GetUInt(16385));
                retSet.SetUInt(4, 6, generalSet.GetUInt(16386));
                retSet.SetUInt(5, 6, generalSet.GetUInt(16400));
                retSet.SetUInt(6, 6, generalSet.GetUInt(16401));
                retSet.SetUInt(7, 6, generalSet.GetUInt(16403));
                retSet.SetUInt(8, 6, generalSet.GetUInt(16399));
                retSet.SetUInt(9, 8, generalSet.GetUInt(16387));
                retSet.SetUInt(10, 6, generalSet.GetUInt(16395));
                retSet.SetUInt(11, 6, generalSet.GetUInt(16392));
                retSet.SetUInt(12, 6, generalSet.GetUInt(16389));
                retSet.SetUInt(13, 6, generalSet.GetUInt(16394));
                retSet.SetUInt(14, 6, generalSet.GetUInt(16393));
                retSet.SetUInt(15, 6, generalSet.GetUInt(16404));
                retSet.SetUInt(16, 9, generalSet.GetUInt(16397));
                retSet.SetUInt(17, 6, generalSet.GetUInt(16390));
                retSet.SetUInt(18, 6, generalSet.GetUInt(16391));
                retSet.SetUInt(19, 8, generalSet.GetUInt(16388));

                generalSet.Dispose();

                HncParameterSet pageViewSet = engineSet.GetItemSet(1176);
                // Items 21 to 24 come from the frame site, not from the engine subset 1176.
                // Booleans are stored as 1 or 0.
                retSet.SetUInt(21, 6, HclDlgApp.ControlEngine.FrameSite.IsShowRecentFileList ? 1 : 0);
                retSet.SetUInt(22, 8, HclDlgApp.ControlEngine.FrameSite.MaxRecentFileCount);
                retSet.SetUInt(23, 6, HclDlgApp.ControlEngine.FrameSite.UseTempFileRecentFileList ? 1 : 0);
                retSet.SetUInt(24, 8, HclDlgApp.ControlEngine.FrameSite.UseOtherAppRecentFileList ? 1 : 0);
                retSet.SetUInt(25, 6, pageViewSet.GetUInt(16385));
                retSet.SetUInt(26, 6, pageViewSet.GetUInt(16391));
                retSet.SetUInt(27, 6, pageViewSet.GetUInt(16386));
                retSet.SetUInt(28, 6, pageViewSet.GetUInt(16387));
                retSet.SetUInt(29, 6, pageViewSet.GetUInt(16388));
                retSet.SetUInt(30, 8, pageViewSet.GetUInt(16389));
                retSet.SetUInt(31, 6, pageViewSet.GetUInt(16390));
                retSet.SetUInt(32, 6, pageViewSet.GetUInt(16393));

                pageViewSet.Dispose();

                // WordPreview
                HncParameterSet wordPreviewSet = engineSet.GetItemSet(1177);
                retSet.SetUInt(34, 6, wordPreviewSet.GetUInt(16393));
                retSet.SetString(35, wordPreviewSet.GetString(16394));
                retSet.SetUInt(36, 6, wordPreviewSet.GetUInt(16395));
                retSet.SetUInt(37, 6, wordPreviewSet.GetUInt(16387));
                retSet.SetUInt(38, 8, wordPreviewSet.GetUInt(16388));
                retSet.SetUInt(39, 6, wordPreviewSet.GetUInt(16392));
                retSet.SetUInt(40, 8, wordPreviewSet.GetUInt(16391));

                wordPreviewSet.Dispose();

                // Dialog items 42 to 45 take engine keys in a different order (16387, 16386,
                // 16385, 16388). The reverse mapping in ToEngineSet must pair them the same way.
                HncParameterSet Transfer = engineSet.GetItemSet(1179);
                retSet.SetUInt(42, 6, Transfer.GetUInt(16387));
                retSet.SetUInt(43, 6, Transfer.GetUInt(16386));
                retSet.SetUInt(44, 8, Transfer.GetUInt(16385));
                retSet.SetUInt(45, 6, Transfer.GetUInt(16388));
                Transfer.Dispose();

                HncParameterSet printSet = engineSet.GetItemSet(1173);
                retSet.SetUInt(47, 8, printSet.GetUInt(16385));
                retSet.SetUInt(48, 6, printSet.GetUInt(16386));
                retSet.SetUInt(49, 8, printSet.GetUInt(16387));
                retSet.SetDouble(50, 11, printSet.GetDouble(16388));
                retSet.SetUInt(51, 6, printSet.GetUInt(16389));
                retSet.SetUInt(52, 6, printSet.GetUInt(16390));
                retSet.SetUInt(53, 6, printSet.GetUInt(16392));
                retSet.SetUInt(54, 6, printSet.GetUInt(16391));
                retSet.SetUInt(55, 6, printSet.GetUInt(16393));
                retSet.SetUInt(56, 6, printSet.GetUInt(16394));
                // Item 57 is not filled here. Item 58 holds engine key 16397.
                retSet.SetUInt(58, 6, printSet.GetUInt(16397));

                printSet.Dispose();

                // PageViewColor
                HncParameterSet pageViewColorSet = engineSet.GetItemSet(1174);
                // The colour array is handed over as an item array. Item 62 is not filled here;
                // ToEngineSet reads it and writes engine key 16387.
                retSet.SetItemArray(59, pageViewColorSet.GetItemArray(16385));
                retSet.SetInt(60, 5, pageViewColorSet.GetInt(16386));

                // Item 61 comes from engine key 16389 and is not written back by ToEngineSet.
                retSet.SetString(61, pageViewColorSet.GetString(16389));

                pageViewColorSet.Dispose();

                // FileLink
                HncParameterSet fileLinkDlgSet = engineSet.GetItemSet(1180);
                // Items 63 and 68 use type code 2 here but type code 6 in ToEngineSet.
                retSet.SetUInt(63, 2, fileLinkDlgSet.GetUInt(16386));
                retSet.SetUInt(64, 6, fileLinkDlgSet.GetUInt(16389));

                retSet.SetString(65, fileLinkDlgSet.GetString(16390));

                retSet.SetString(66, fileLinkDlgSet.GetString(16387));
                retSet.SetString(67, fileLinkDlgSet.GetString(16388));
                retSet.SetUInt(68, 2, fileLinkDlgSet.GetUInt(16385));
                fileLinkDlgSet.Dispose();

                return retSet;
            }

            /// <summary>
            /// Builds one engine set from the dialog set. Each subset is created, filled, attached
            /// by its own set id, then disposed.
            /// </summary>
            public HncParameterSet ToEngineSet(HncParameterSet dlgSet)
            {
                HncParameterSet engineSet = new HncParameterSet((int)this.engineSetId);

                /// General 일반 설정.
                /// 
                HncParameterSet setGeneral = new HncParameterSet(1175);
                // Items 0 and 2 are read with GetInt and written as unsigned.
                setGeneral.SetUInt(16405, 8, dlgSet.GetInt(0));
                setGeneral.SetString(16406, dlgSet.GetString(1));
                setGeneral.SetUInt(16407, 8, dlgSet.GetInt(2));
                setGeneral.SetUInt(16385, 6, dlgSet.GetUInt(3));
                setGeneral.SetUInt(16386, 6, dlgSet.GetUInt(4));
                setGeneral.SetUInt(16400, 6, dlgSet.GetUInt(5));
                setGeneral.SetUInt(16401, 6, dlgSet.GetUInt(6));
                setGeneral.SetUInt(16403, 6, dlgSet.GetUInt(7));
                setGeneral.SetUInt(16399, 6, dlgSet.GetUInt(8));
                setGeneral.SetUInt(16387, 8, dlgSet.GetUInt(9));
                setGeneral.SetUInt(16395, 6, dlgSet.GetUInt(10));
                setGeneral.SetUInt(16392, 6, dlgSet.GetUInt(11));
                setGeneral.SetUInt(16389, 6, dlgSet.GetUInt(12));
                setGeneral.SetUInt(16394, 6, dlgSet.GetUInt(13));
                setGeneral.SetUInt(16393, 6, dlgSet.GetUInt(14));
                setGeneral.SetUInt(16404, 6, dlgSet.GetUInt(15));
                setGeneral.SetUInt(16397, 9, dlgSet.GetUInt(16));
                setGeneral.SetUInt(16390, 6, dlgSet.GetUInt(17));
                setGeneral.SetUInt(16391, 6, dlgSet.GetUInt(18));
                setGeneral.SetUInt(16388, 8, dlgSet.GetUInt(19));
                // Item 20 is read here and sent to engine key 16398, but ToDlgSet never fills it,
                // so its value comes only from the dialog side.
                setGeneral.SetUInt(16398, 6, dlgSet.GetUInt(20));

                engineSet.SetItemSet(setGeneral.GetSetID(), setGeneral);
                setGeneral.Dispose();

                HncParameterSet pageViewSet = new HncParameterSet(1176);
                // Setting the recent-file options changes the frame site immediately, while the
                // converter runs. They are not carried in the returned engine set. Any nonzero
                // value counts as true.
                HclDlgApp.ControlEngine.FrameSite.IsShowRecentFileList = (dlgSet.GetInt(21) != 0) ? true : false;
                // The count is copied as it stands, with no range check.
                HclDlgApp.ControlEngine.FrameSite.MaxRecentFileCount = (int)dlgSet.GetUInt(22);
                HclDlgApp.ControlEngine.FrameSite.UseTempFileRecentFileList = (dlgSet.GetInt(23) != 0) ? true : false;
                HclDlgApp.ControlEngine.FrameSite.UseOtherAppRecentFileList = (dlgSet.GetUInt(24) != 0) ? true : false;

                pageViewSet.SetUInt(16385, 6, dlgSet.GetUInt(25));
                pageViewSet.SetUInt(16391, 6, dlgSet.GetUInt(26));
                pageViewSet.SetUInt(16386, 6, dlgSet.GetUInt(27));
                pageViewSet.SetUInt(16387, 6, dlgSet.GetUInt(28));
                pageViewSet.SetUInt(16388, 6, dlgSet.GetUInt(29));
                pageViewSet.SetUInt(16389, 8, dlgSet.GetUInt(30));
                pageViewSet.SetUInt(16390, 6, dlgSet.GetUInt(31));
                pageViewSet.SetUInt(16393, 6, dlgSet.GetUInt(32));
                // Item 33 and engine key 16392 travel only from the dialog to the engine.
                pageViewSet.SetUInt(16392, 6, dlgSet.GetUInt(33));

                engineSet.SetItemSet(pageViewSet.GetSetID(), pageViewSet);
                pageViewSet.Dispose();

                /// WordPreview
                /// 
                HncParameterSet wordPreviewSet = new HncParameterSet(1177);
                wordPreviewSet.SetUInt(16393, 6, dlgSet.GetInt(34));
                wordPreviewSet.SetString(16394, dlgSet.GetString(35));
                wordPreviewSet.SetUInt(16395, 6, dlgSet.GetInt(36));
                wordPreviewSet.SetUInt(16387, 6, dlgSet.GetInt(37));
                wordPreviewSet.SetUInt(16388, 8, dlgSet.GetInt(38));
                wordPreviewSet.SetUInt(16392, 6, dlgSet.GetInt(39));
                wordPreviewSet.SetUInt(16391, 8, dlgSet.GetInt(40));
                // Item 41 and engine key 16390 travel only from the dialog to the engine.
                wordPreviewSet.SetUInt(16390, 6, dlgSet.GetUInt(41));

                engineSet.SetItemSet(wordPreviewSet.GetSetID(), wordPreviewSet);
                wordPreviewSet.Dispose();

                HncParameterSet Transfer = new HncParameterSet(1179);
                Transfer.SetUInt(16387, 6, dlgSet.GetInt(42));
                Transfer.SetUInt(16386, 6, dlgSet.GetInt(43));
                Transfer.SetUInt(16385, 8, dlgSet.GetInt(44));
                Transfer.SetUInt(16388, 6, dlgSet.GetInt(45));
                // Item 46 and engine key 16389 travel only from the dialog to the engine.
                Transfer.SetUInt(16389, 6, dlgSet.GetUInt(46));

                engineSet.SetItemSet(Transfer.GetSetID(), Transfer);
                Transfer.Dispose();

                HncParameterSet printSet = new HncParameterSet(1173);
                printSet.SetUInt(16385, 8, dlgSet.GetInt(47));
                printSet.SetUInt(16386, 6, dlgSet.GetInt(48));
                printSet.SetUInt(16387, 8, dlgSet.GetInt(49));
                printSet.SetDouble(16388, 11, dlgSet.GetDouble(50));
                printSet.SetUInt(16389, 6, dlgSet.GetInt(51));
                printSet.SetUInt(16390, 6, dlgSet.GetInt(52));
                printSet.SetUInt(16392, 6, dlgSet.GetInt(53));
                printSet.SetUInt(16391, 6, dlgSet.GetInt(54));
                // Item 69 sits among the print items and maps to engine key 16395. Like items 57
                // and 58, it has no counterpart in ToDlgSet.
                printSet.SetUInt(16395, 6, dlgSet.GetInt(69));
                printSet.SetUInt(16393, 6, dlgSet.GetInt(55));
                printSet.SetUInt(16394, 6, dlgSet.GetInt(56));
                printSet.SetUInt(16397, 6, dlgSet.GetInt(58));
                printSet.SetUInt(16396, 6, dlgSet.GetUInt(57));

                engineSet.SetItemSet(printSet.GetSetID(), printSet);
                printSet.Dispose();

                /// PageViewColor
                /// 
                HncParameterSet pageViewColorSet = new HncParameterSet(1174);
                pageViewColorSet.SetItemArray(16385, dlgSet.GetItemArray(59));
                // Item 62 goes to engine key 16387. Engine keys 16386 and 16389, which ToDlgSet
                // reads, are not written back.
                pageViewColorSet.SetUInt(16387, 6, dlgSet.GetUInt(62));

                engineSet.SetItemSet(pageViewColorSet.GetSetID(), pageViewColorSet);
                pageViewColorSet.Dispose();

                /// FileLink
                /// 
                HncParameterSet fileLinkDlgSet = new HncParameterSet(1180);
                fileLinkDlgSet.SetUInt(16386, 6, dlgSet.GetUInt(63));
                fileLinkDlgSet.SetUInt(16389, 6, dlgSet.GetUInt(64));

                fileLinkDlgSet.SetString(16390, dlgSet.GetString(65));

                fileLinkDlgSet.SetString(16387, dlgSet.GetString(66));
                fileLinkDlgSet.SetString(16388, dlgSet.GetString(67));
                // Item 68 goes back to engine key 16385, the key ToDlgSet read it from.
                fileLinkDlgSet.SetUInt(16385, 6, dlgSet.GetUInt(68));

                engineSet.SetItemSet(fileLinkDlgSet.GetSetID(), fileLinkDlgSet);
                fileLinkDlgSet.Dispose();

                return engineSet;
            }

            #endregion
        }
    }
}
