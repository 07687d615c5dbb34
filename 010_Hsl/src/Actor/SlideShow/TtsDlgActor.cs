/*
 * Connects two text-to-speech dialogs, one for entering prompt text and one for note text, to the
 * engine through converters that keep a clone of the engine set. ToDlgSet copies the incoming
 * engine set into CloneEngineSet and fills dialog slots 0 (text), 1 (language) and 2 (language
 * name list). ToEngineSet starts from that clone and overwrites only text and language, so the
 * other engine items come back as they were. ToDlgSet must therefore run before ToEngineSet, and
 * the converter releases the clone in Dispose.
 */
using Hnc.Office.Dlg;
using Hsl.Actor;
using System;
using System.Text;

namespace Hsl.Actor.SlideShow
{
    // TTS 문구 입력 다이얼로그
    internal class TtsInputTextDlgActor : HslDlgActor
    {
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            return new TtsInputTextDlgParameterSetConvert(0, this.SetId);
        }
        /// <summary>
        /// Holds the engine clone between the two conversions; Dispose releases it.
        /// </summary>
        class TtsInputTextDlgParameterSetConvert : IParameterSetConverter, IDisposable
        {
            int dlgSetId;
            int engineSetId;
            /// <summary>
            /// Filled by ToDlgSet and read by ToEngineSet. Null means ToDlgSet has not run yet.
            /// </summary>
            HncParameterSetModule.HncParameterSet CloneEngineSet = null;
            public TtsInputTextDlgParameterSetConvert(int dlgSetId, int engineSetId)
            {
                this.dlgSetId = dlgSetId;
                this.engineSetId = engineSetId;
            }
            public HncParameterSetModule.HncParameterSet ToDlgSet(HncParameterSetModule.HncParameterSet engineSet)
            {
                HncParameterSetModule.HncParameterSet dlgSet = new HncParameterSetModule.HncParameterSet(this.dlgSetId);
                // The incoming set is cloned into a new set with the engine id before any dialog
                // slot is filled.
                CloneEngineSet = new HncParameterSetModule.HncParameterSet(this.engineSetId);
                engineSet.Clone(CloneEngineSet);

                // The input dialog always opens with empty text in slot 0, even if the engine set
                // already holds prompt text; the note dialog below reads SOUND_PROMPT_TEXT
                // instead.
                string szValue = "";
                
                if( null != dlgSet)
                { 
                    dlgSet.SetString(0, szValue);

                    // The language goes into slot 1 as INT16 only when the engine has it;
                    // otherwise slot 1 stays unset.
                    if (engineSet.ItemExist((int)HslModule.Define.ParameterId.SOUND_PROMPT_LANGUAGE))
                    { 
                        dlgSet.SetInt(1, HslAppModule.ParameterType.INT16, (int)(engineSet.GetInt((int)HslModule.Define.ParameterId.SOUND_PROMPT_LANGUAGE)));
                    }
                    // Language names are copied one by one into a new array in slot 2. With no
                    // array the slot is left out; an empty array still sets an empty slot.
                    HncParameterSetModule.HncParameterArray arrayLanguage = engineSet.GetItemArray((int)HslModule.Define.ParameterId.SOUND_PROMPT_ARRAY_LANGUAGE);
                    if (null != arrayLanguage)
                    {
                        int nLanguageCnt = arrayLanguage.GetCount();
                        HncParameterSetModule.HncParameterArray arrayOut = new HncParameterSetModule.HncParameterArray(nLanguageCnt);
                        for (int i = 0; i < nLanguageCnt; i++)
                        {                           
                            arrayOut.SetString(i, arrayLanguage.GetString(i));
                        }
                        dlgSet.SetItemArray(2, arrayOut);
                    } 
                }

                return dlgSet;
            }
            public HncParameterSetModule.HncParameterSet ToEngineSet(HncParameterSetModule.HncParameterSet dlgSet)
            {
                HncParameterSetModule.HncParameterSet engineSet = new HncParameterSetModule.HncParameterSet(this.engineSetId);

                // Without a prior ToDlgSet the result is an empty engine set with only its id, and
                // the dialog's text and language are not copied.
                if (null == CloneEngineSet)
                    return engineSet;

                // The clone is copied first, so the two writes below replace only text and
                // language and keep every other item from the original engine set.
                CloneEngineSet.Clone(engineSet);

                engineSet.SetString((int)HslModule.Define.ParameterId.SOUND_PROMPT_TEXT, dlgSet.GetString(0));
                // Language goes back as INT16, matching how ToDlgSet stored it.
                engineSet.SetInt((int)HslModule.Define.ParameterId.SOUND_PROMPT_LANGUAGE, HslAppModule.ParameterType.INT16, dlgSet.GetInt(1));
                return engineSet;
            }

            #region IDisposable Support
            public void Dispose()
            {
                Dispose(true);           
            }
            bool disposed = false;
            /// <summary>
            /// Only the clone is released. The disposed flag makes any later call return at once.
            /// </summary>
            protected virtual void Dispose(bool disposing)
            {
                if (disposed)
                    return;

                if (disposing)
                {
                    if (null != CloneEngineSet)
                        CloneEngineSet.Dispose();
                }
                disposed = true;
            }
            #endregion
        }
    }

    // TTS 노트 입력 다이얼로그
    internal class TtsNoteTextDlgActor : HslDlgActor
    {
        /// <summary>
        /// Uses the same converter pattern as the input dialog; only ToDlgSet differs, by
        /// prefilling slot 0.
        /// </summary>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            return new TtsNoteTextDlgParameterSetConvert(0, this.SetId);
        }
        class TtsNoteTextDlgParameterSetConvert : IParameterSetConverter, IDisposable
        {
            int dlgSetId;
            int engineSetId;
            HncParameterSetModule.HncParameterSet CloneEngineSet = null;
            public TtsNoteTextDlgParameterSetConvert(int dlgSetId, int engineSetId)
            {
                this.dlgSetId = dlgSetId;
                this.engineSetId = engineSetId;
            }
            public HncParameterSetModule.HncParameterSet ToDlgSet(HncParameterSetModule.HncParameterSet engineSet)
            {
                HncParameterSetModule.HncParameterSet dlgSet = new HncParameterSetModule.HncParameterSet(this.dlgSetId);
                CloneEngineSet = new HncParameterSetModule.HncParameterSet(this.engineSetId);
                engineSet.Clone(CloneEngineSet);

                // Starts empty and takes SOUND_PROMPT_TEXT when present, so the note dialog shows
                // the text already in the engine set.
                string szValue = "";
                if (engineSet.ItemExist((int)HslModule.Define.ParameterId.SOUND_PROMPT_TEXT))
                {
                    szValue = engineSet.GetString((int)HslModule.Define.ParameterId.SOUND_PROMPT_TEXT);
                }

                if (null != dlgSet)
                {
                    dlgSet.SetString(0, szValue);

                    if (engineSet.ItemExist((int)HslModule.Define.ParameterId.SOUND_PROMPT_LANGUAGE))
                    {
                        dlgSet.SetInt(1, HslAppModule.ParameterType.INT16, (int)(engineSet.GetInt((int)HslModule.Define.ParameterId.SOUND_PROMPT_LANGUAGE)));
                    }

                    // Language names are copied into slot 2 exactly as in the input converter.
                    HncParameterSetModule.HncParameterArray arrayLanguage = engineSet.GetItemArray((int)HslModule.Define.ParameterId.SOUND_PROMPT_ARRAY_LANGUAGE);
                    if (null != arrayLanguage)
                    {
                        int nLanguageCnt = arrayLanguage.GetCount();
                        HncParameterSetModule.HncParameterArray arrayOut = new HncParameterSetModule.HncParameterArray(nLanguageCnt);
                        for (int i = 0; i < nLanguageCnt; i++)
                        {                           
                            arrayOut.SetString(i, arrayLanguage.GetString(i));
                        }
                        dlgSet.SetItemArray(2, arrayOut);
                    }                
                }

                return dlgSet;
            }
            public HncParameterSetModule.HncParameterSet ToEngineSet(HncParameterSetModule.HncParameterSet dlgSet)
            {
                HncParameterSetModule.HncParameterSet engineSet = new HncParameterSetModule.HncParameterSet(this.engineSetId);

                // As in the input converter, without a prior ToDlgSet an empty engine set is
                // returned.
                if (null == CloneEngineSet)
                    return engineSet;

                // Cloning first keeps every engine item except text and language as ToDlgSet
                // received it.
                CloneEngineSet.Clone(engineSet);

                engineSet.SetString((int)HslModule.Define.ParameterId.SOUND_PROMPT_TEXT, dlgSet.GetString(0));
                engineSet.SetInt((int)HslModule.Define.ParameterId.SOUND_PROMPT_LANGUAGE, HslAppModule.ParameterType.INT16, dlgSet.GetInt(1));
                return engineSet;
            }

            #region IDisposable Support
            public void Dispose()
            {
                Dispose(true);           
            }
            bool disposed = false;
            /// <summary>
            /// Releases the clone once; repeated calls do nothing.
            /// </summary>
            protected virtual void Dispose(bool disposing)
            {
                if (disposed)
                    return;

                if (disposing)
                {
                    if (null != CloneEngineSet)
                        CloneEngineSet.Dispose();
                }
                disposed = true;
            }
            #endregion
        }
    }
}
