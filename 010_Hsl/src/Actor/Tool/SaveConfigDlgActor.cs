/*
 * Provides the open/save settings dialog with a converter limited to the file sub-set of the
 * engine configuration. ToDlgSet copies the new-document, recent-list and distributed-processing
 * values from HACT_CONFIG_FILE into HDCA dialog keys. ToEngineSet builds a fresh sub-set from
 * those keys and stores it under the same HACT_CONFIG_FILE key. Unlike the file mapping in
 * ConfigDlgActor, there is no open-path handling, and nothing is written to FrameSite.
 */
using Hnc.Controls;
using Hnc.Office.Dlg;
using System.Text;
using System.Windows;

namespace Hsl.Actor.Tool
{
    /// <summary>
    /// 열기/저장 환경설정 액터
    /// </summary>
    class SaveConfigDlgActor : HslDlgActor
    {
        /// <summary>
        /// 생성자
        /// </summary>
        public SaveConfigDlgActor()
        {
        }

        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            // Uses dialog set id 0 and the actor's SetId as the engine id, the same scheme as the
            // other converters here.
            return new SaveConfigDlgParameterSetConvert(0, this.SetId);
        }


        /// <summary>
        /// SaveConfigDlg의 ParameterSetConvert 역할.
        /// </summary>
        private class SaveConfigDlgParameterSetConvert : IParameterSetConverter
        {
            private int dlgSetId;

            private int engineSetId;

            public SaveConfigDlgParameterSetConvert(int dlgSetId, int engineSetId)
            {
                this.dlgSetId = dlgSetId;
                this.engineSetId = engineSetId;
            }

            /// <summary>
            /// A null engine set returns null rather than an empty dialog set, so callers must
            /// handle a null result.
            /// </summary>
            public HncParameterSetModule.HncParameterSet ToDlgSet(HncParameterSetModule.HncParameterSet engineSet)
            {
                if (null == engineSet)
                {
                    return null;
                }

                HncParameterSetModule.HncParameterSet dlgSet =
                    new HncParameterSetModule.HncParameterSet(dlgSetId);

                // 열기/저장 설정
                HncParameterSetModule.HncParameterSet file =
                    engineSet.GetItemSet((int)HslActionModule.SPARM.HACT_CONFIG_FILE);

                // Without a file sub-set, the dialog set comes back empty apart from its id.
                if (null != file)
                {
                    // 새문서 열기 action 시 문서 서식 사용
                    dlgSet.SetUInt((int)HslDlgModule.SPARM.HDCA_NEW_DOCUMENT, 6, file.GetUInt((int)HslActionModule.SPARM.HACT_CONFIG_NEW_FILE_TYPE));

                    // 쪽 시작
                    dlgSet.SetString((int)HslDlgModule.SPARM.HDCA_START_OF_NUMBERING, file.GetString((int)HslActionModule.SPARM.HACT_CONFIG_NEW_DEFAULT_DOC_PATH));

                    // 최근 목록 표시
                    dlgSet.SetUInt((int)HslDlgModule.SPARM.HDCA_RECENT_FILE_LIST, 6, file.GetUInt((int)HslActionModule.SPARM.HACT_CONFIG_NEW_SHOW_RECENT_FILE_LIST));

                    // 최근 목록 개수
                    dlgSet.SetUInt((int)HslDlgModule.SPARM.HDCA_RECENT_FILE_COUNT, 6, file.GetUInt((int)HslActionModule.SPARM.HACT_CONFIG_NEW_RECENT_FILE_COUNT));

                    // 다른 app 최근 목록
                    dlgSet.SetUInt((int)HslDlgModule.SPARM.HDCA_USE_OHTERAPP_LIST, 6, file.GetUInt((int)HslActionModule.SPARM.HACT_CONFIG_NEW_USE_OHTERAPP_FILE_LIST));

                    // 포인트북에 파일경로 저장
                    dlgSet.SetUInt((int)HslDlgModule.SPARM.HDCA_SAVE_POINTBOOK, 6, file.GetUInt((int)HslActionModule.SPARM.HACT_CONFIG_POINTTEXTBOOK));

                    // 생성된 분산처리 파일을 자동으로 병합
                    dlgSet.SetUInt((int)HslDlgModule.SPARM.HDCA_USE_GATHER_DISTRIBUTE, 6, file.GetUInt((int)HslActionModule.SPARM.HACT_CONFIG_DISTRIBUTED_PROCESSING));

                    // 적용 단위
                    dlgSet.SetUInt((int)HslDlgModule.SPARM.HDCA_APPLY_UNIT, 9, file.GetUInt((int)HslActionModule.SPARM.HACT_CONFIG_DISTRIBUTED_UNIT));

                    // These four options keep their numeric arguments in both directions: 6 for
                    // the first two and 8 for the last two.
                    dlgSet.SetUInt((int)HslDlgModule.SPARM.HDCA_DEFAULT_SAVE, 6, file.GetUInt((int)HslActionModule.SPARM.HACT_CONFIG_DISTRIBUTED_DEFAULT_SAVE));

                    dlgSet.SetUInt((int)HslDlgModule.SPARM.HDCA_ONLY_HWP, 6, file.GetUInt((int)HslActionModule.SPARM.HACT_CONFIG_DISTRIBUTED_ONLY_HWP));

                    dlgSet.SetUInt((int)HslDlgModule.SPARM.HDCA_USE_AVGROW, 8, file.GetUInt((int)HslActionModule.SPARM.HACT_CONFIG_DISTRIBUTED_USE_AVGROW));

                    dlgSet.SetUInt((int)HslDlgModule.SPARM.HDCA_SHOW_MSG, 8, file.GetUInt((int)HslActionModule.SPARM.HACT_CONFIG_DISTRIBUTED_SHOW_MSG));
                }

                return dlgSet;
            }

            /// <summary>
            /// Reads and writes back every dialog key even if ToDlgSet never filled it. The
            /// pointbook value that ToDlgSet reads has no write here, so it is left out of the new
            /// sub-set.
            /// </summary>
            public HncParameterSetModule.HncParameterSet ToEngineSet(HncParameterSetModule.HncParameterSet dlgSet)
            {
                // A fresh engine set is created on each call; nothing from the set passed to
                // ToDlgSet is reused.
                HncParameterSetModule.HncParameterSet engineSet =
                    new HncParameterSetModule.HncParameterSet(engineSetId);

                // 열기/저장 설정
                HncParameterSetModule.HncParameterSet file =
                    new HncParameterSetModule.HncParameterSet((int)HslActionModule.ACT.HACT_CONFIG_EDIT);

                // 새문서 열기 action 시 문서 서식 사용
                file.SetUInt((int)HslActionModule.SPARM.HACT_CONFIG_NEW_FILE_TYPE, 6, dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCA_NEW_DOCUMENT));

                // 쪽 시작
                if (dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCA_NEW_DOCUMENT) != 0)
                {
                    // The HDCA_START_OF_NUMBERING string is kept only while HDCA_NEW_DOCUMENT is
                    // non-zero. Example: with new document set to 1 the text is stored; with 0 the
                    // engine gets an empty default path.
                    file.SetString((int)HslActionModule.SPARM.HACT_CONFIG_NEW_DEFAULT_DOC_PATH, dlgSet.GetString((int)HslDlgModule.SPARM.HDCA_START_OF_NUMBERING));
                }
                else
                {
                    file.SetString((int)HslActionModule.SPARM.HACT_CONFIG_NEW_DEFAULT_DOC_PATH, string.Empty);
                }

                // 최근 목록 표시
                file.SetUInt((int)HslActionModule.SPARM.HACT_CONFIG_NEW_SHOW_RECENT_FILE_LIST, 6, dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCA_RECENT_FILE_LIST));

                // 최근 목록 개수
                file.SetUInt((int)HslActionModule.SPARM.HACT_CONFIG_NEW_RECENT_FILE_COUNT, 6, dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCA_RECENT_FILE_COUNT));

                // 다른 app 최근 목록
                file.SetUInt((int)HslActionModule.SPARM.HACT_CONFIG_NEW_USE_OHTERAPP_FILE_LIST, 6, dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCA_USE_OHTERAPP_LIST));

                // 생성된 분산처리 파일을 자동으로 병합
                file.SetUInt((int)HslActionModule.SPARM.HACT_CONFIG_DISTRIBUTED_PROCESSING, 6, dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCA_USE_GATHER_DISTRIBUTE));

                // 적용단위
                file.SetUInt((int)HslActionModule.SPARM.HACT_CONFIG_DISTRIBUTED_UNIT, 9, dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCA_APPLY_UNIT));

                file.SetUInt((int)HslActionModule.SPARM.HACT_CONFIG_DISTRIBUTED_DEFAULT_SAVE, 6, dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCA_DEFAULT_SAVE));

                file.SetUInt((int)HslActionModule.SPARM.HACT_CONFIG_DISTRIBUTED_ONLY_HWP, 6, dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCA_ONLY_HWP));

                file.SetUInt((int)HslActionModule.SPARM.HACT_CONFIG_DISTRIBUTED_USE_AVGROW, 8, dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCA_USE_AVGROW));

                file.SetUInt((int)HslActionModule.SPARM.HACT_CONFIG_DISTRIBUTED_SHOW_MSG, 8, dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCA_SHOW_MSG));

                // Stored under HACT_CONFIG_FILE, the key ToDlgSet reads, so a round trip finds the
                // same sub-set.
                engineSet.SetItemSet((int)HslActionModule.SPARM.HACT_CONFIG_FILE, file);
                return engineSet;
            }
        }
    }
}
