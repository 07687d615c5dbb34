/*
 * Opens the animation effect configuration dialog and converts parameters in both directions
 * between the animation engine's parameter sets and the dialog's own ids. The actor gives the base
 * dialog machinery a converter built with its DlgType. ToDlgSet fills a fresh dialog set from the
 * engine set and hands the nested audio, text animation, timing and effect-scheme sets to private
 * helpers. ToEngineSet rebuilds a fresh engine set from what the dialog returns. Several helpers
 * read the current frame from HslApp.Instance and skip their work when there is none. After the
 * popup, keyboard focus is handed back to the workspace through the frame window's dispatcher.
 */
using System;
using System.Text;
using Hnc.Office.Dlg;
using Hsl.Define;
using HslAppModule;
using HncParameterSetModule;

namespace Hsl.Actor.Animation
{
    /// <summary>
    /// 动画效果对话框 Actor
    /// </summary>
    class AnimationEffectConfigDlgActor : HslDlgActor
    {
        /// <summary>
        /// 对话框类型
        /// </summary>
        public enum DlgType
        { 
            /// <summary>
            /// Effect and Timing choose the dialog's starting tab in ToDlgSet, as tab index 0 and
            /// 1. AudioPlay and TextAnimation write no tab index there.
            /// </summary>
            Effect = 0,
            Timing = 1,
            AudioPlay = 2,
            TextAnimation = 3,
        }
        #region 参数转换器

        /// <summary>
        /// 动画效果对话框引擎属性集与对话框属性集之间的双向参数转换器
        /// </summary>
        private class AnimationEffectConfigDlgParameterSetConvert : IParameterSetConverter
        {
            /// <summary>
            /// 对话框属性集已分配的id
            /// </summary>
            private int dlgSetId;

            /// <summary>
            /// 引擎属性集已分配的id
            /// </summary>
            private int engineSetId;

            /// <summary>
            /// Given by the actor. In ToDlgSet it only changes the starting tab, and only for
            /// Effect and Timing.
            /// </summary>
            private DlgType m_DlgType;

            /// <summary>
            /// dlgSetId becomes the id of every set built by ToDlgSet, and engineSetId the id of
            /// every set built by ToEngineSet. The actor passes 0 and its own SetId.
            /// </summary>
            public AnimationEffectConfigDlgParameterSetConvert(int dlgSetId, int engineSetId, DlgType type)
            {
                this.dlgSetId = dlgSetId;
                this.engineSetId = engineSetId;
                m_DlgType = type;
            }

            /// <summary>
            /// 将引擎属性集转换为对话框认识的属性集
            /// </summary>
            /// <param name="engineSet"></param>
            /// <returns></returns>
            public HncParameterSet ToDlgSet(HncParameterSet engineSet)
            {
                // The result starts empty, so an engine item that is absent leaves the matching
                // dialog item unset rather than zeroed.
                HncParameterSet set = new HncParameterSet(dlgSetId);
                // Only Effect and Timing write the tab index. For AudioPlay and TextAnimation the
                // dialog gets no tab item from here.
                switch (m_DlgType)
                {
                    case DlgType.Effect:
                        set.SetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_BASE_TABINDEX, 6, 0);
                        break;
                    case DlgType.Timing:
                        set.SetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_BASE_TABINDEX, 6, 1);
                        break;
                }

                //auto play bottom
                if (engineSet.ItemExist(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECT_GENERAL_STOP_PREVIOUS))
                    set.SetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_BASE_AUTORESTART, 9, engineSet.GetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECT_GENERAL_STOP_PREVIOUS));
                if (engineSet.ItemExist(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECT_TIMING_AUTOMATICALLY_REVERSE))
                    set.SetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_BASE_AUTOREVERSE, 9, engineSet.GetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECT_TIMING_AUTOMATICALLY_REVERSE));

                //ani effect bottom timeing
                if (engineSet.ItemExist(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECT_TIMING_TRIGGERTYPE))//start
                    set.SetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_BASE_START, 6, engineSet.GetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECT_TIMING_TRIGGERTYPE));
                // These top-level delay, duration, repeat and speed values are copied raw under
                // the BASE_ dialog ids. The nested timing delay is converted separately in
                // ToDlgSetTiming, so both kinds of dialog item can be filled when the engine holds
                // both.
                if (engineSet.ItemExist(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECT_TIMING_DELAY))//delay
                    set.SetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_BASE_DELAY, 9, engineSet.GetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECT_TIMING_DELAY));
                if (engineSet.ItemExist(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECT_TIMING_DURATION))//time 
                    set.SetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_BASE_TIME, 9, engineSet.GetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECT_TIMING_DURATION));
                if (engineSet.ItemExist(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECT_TIMING_REPEATCOUNT))//repeat
                    set.SetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_BASE_REPEAT, 9, engineSet.GetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECT_TIMING_REPEATCOUNT));
                if (engineSet.ItemExist(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECT_GENERAL_SPEED))//speed
                    set.SetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_BASE_SPEED, 9, engineSet.GetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECT_GENERAL_SPEED));

                // A present audio item sets the use-sound flag to 1 before the nested values are
                // copied. ToEngineSet rebuilds the audio set only when that flag comes back
                // non-zero, so the round trip depends on this flag.
                if (engineSet.ItemExist(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECT_AUDIOPLAY))
                {
                    set.SetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_BASE_USESOUND, 6, 1);
                    HncParameterSet audioPlaySet = engineSet.GetItemSet(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECT_AUDIOPLAY);
                    ToDlgSetAudioPlay(audioPlaySet, set);
                    set.SetUInt(39, 6, 1);
                }
                if (engineSet.ItemExist(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECT_TEXT_ANIMATION))
                {
                    HncParameterSet textAnimationSet = engineSet.GetItemSet(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECT_TEXT_ANIMATION);
                    ToDlgSetTextAnimation(textAnimationSet, set);
                    set.SetUInt(38, 6, 1);
                }
                // The nested timing set is passed on as fetched, and ToDlgSetTiming removes two
                // items from it while reading.
                if (engineSet.ItemExist(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECT_TIMING))
                {
                    HncParameterSet timingSet = engineSet.GetItemSet(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECT_TIMING);
                    ToDlgSetTiming(timingSet, set);
                }
                // ToDlgSetEffect receives the whole engine set rather than the nested scheme set,
                // and fetches the scheme itself.
                if (engineSet.ItemExist(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECT_SCHEME))
                {
                    ToDlgSetEffect(engineSet, set);
                }
                return set;
            }

            /// <summary>
            /// 转换音频播放
            /// </summary>
            /// <param name="audioSet"></param>
            /// <param name="dlgSet"></param>
            private void ToDlgSetAudioPlay(HncParameterSet audioSet, HncParameterSet dlgSet)
            {
                // If the audio item exists but its nested set is null, the dialog keeps the
                // use-sound flag that the caller already set, but gets no audio details.
                if (audioSet == null)
                    return;
                if (audioSet.ItemExist(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECT_AUDIOPLAY_TYPE))
                    dlgSet.SetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_AUDIOPLAY_TYPE, 6, audioSet.GetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECT_AUDIOPLAY_TYPE));
                if (audioSet.ItemExist(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECT_AUDIOPLAY_VOLUME))
                    dlgSet.SetFloat(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_AUDIOPLAY_VOLUME, 10, (float)audioSet.GetFloat(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECT_AUDIOPLAY_VOLUME));
                if (audioSet.ItemExist(Hslcom.Define.HslOfficeComDef.DefMusicControl.HSL_PARAM_MUSIC_FILETYPE))
                    dlgSet.SetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_AUDIOPLAY_AUDIOTYPE, 6, audioSet.GetUInt(Hslcom.Define.HslOfficeComDef.DefMusicControl.HSL_PARAM_MUSIC_FILETYPE));
                // File type and time length use the shared music control ids, and
                // ToEngineSetAudioPlay writes them back under the same ids.
                if (audioSet.ItemExist(Hslcom.Define.HslOfficeComDef.DefMusicControl.HSL_PARAM_MUSIC_TIMELENGTH))//time
                    dlgSet.SetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_AUDIOPLAY_AUDIOTIMELEN, 8, audioSet.GetUInt(Hslcom.Define.HslOfficeComDef.DefMusicControl.HSL_PARAM_MUSIC_TIMELENGTH));
            }

            /// <summary>
            /// 转换动画效果
            /// </summary>
            /// <param name="engineSet"></param>
            /// <param name="dlgSet"></param>
            private void ToDlgSetEffect(HncParameterSet engineSet, HncParameterSet dlgSet)
            {
                HncParameterSet effectSet = engineSet.GetItemSet(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECT_SCHEME);
                // This covers a scheme item that exists but yields no nested set. In that case
                // nothing below is written.
                if (effectSet == null)
                {
                    return;
                }
                // Each scheme value is copied whatever the effect type is. ToEngineSetEffect
                // writes several of them back only for the matching type case.
                if (effectSet.ItemExist(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_BASE_TYPE)) 
                    dlgSet.SetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_EFFECT_TYPE, 6, effectSet.GetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_BASE_TYPE));
                // Dialog ids 32, 33 and 34 are the same raw ids that case 2 of ToEngineSetEffect
                // reads back into the from-size, from-color and from-weight items.
                if (effectSet.ItemExist(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_FROM_SIZE))
                    dlgSet.SetUInt(32, 6, effectSet.GetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_FROM_SIZE));
                if (effectSet.ItemExist(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_FROM_COLOR))
                    dlgSet.SetUInt(33, 6, effectSet.GetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_FROM_COLOR));
                if (effectSet.ItemExist(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_FROM_WEIGHT))
                    dlgSet.SetUInt(34, 6, effectSet.GetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_FROM_WEIGHT));//weight
                if (effectSet.ItemExist(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_INCREASE_RATE))
                    dlgSet.SetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_EFFECT_GROW_GROWPERCENTSIZE, 6, effectSet.GetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_INCREASE_RATE));
                if (effectSet.ItemExist(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_INCREASE_SIZE))
                    dlgSet.SetFloat(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_EFFECT_GROW_GROWPERCENTPT, 10, effectSet.GetFloat(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_INCREASE_SIZE));
                if (effectSet.ItemExist(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_INCREASE_DIRECTION))
                    dlgSet.SetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_EFFECT_GROW_GROWDIRECTION, 6, effectSet.GetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_INCREASE_DIRECTION));

                // The sound path values are copied only when the nested path set exists. Its path
                // type, index and file are turned back into engine values by the soundpath
                // branches in ToEngineSetEffect.
                if (effectSet.ItemExist(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_PATH))
                {
                    HncParameterSet pathSet = effectSet.GetItemSet(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_PATH);
                    if (pathSet != null)
                    {
                        if (pathSet.ItemExist(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_SOUND_PATH_TYPE))
                            dlgSet.SetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_EFFECT_SOUND_PATH, 6, pathSet.GetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_SOUND_PATH_TYPE));
                        if (pathSet.ItemExist(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_SOUND_INDEX))
                            dlgSet.SetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_EFFECT_SOUND_LOCALSOUNDTYPE, 6, pathSet.GetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_SOUND_INDEX));
                        if (pathSet.ItemExist(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_SOUND_PATH_SOUNDFILE))
                            dlgSet.SetString(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_EFFECT_SOUND_SOUNDFILE, pathSet.GetString(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_SOUND_PATH_SOUNDFILE));
                    }
                }
                if (effectSet.ItemExist(28693))
                    dlgSet.SetUInt(37, 6, effectSet.GetUInt(28693));
                if (effectSet.ItemExist(28682))
                    dlgSet.SetUInt(36, 6, effectSet.GetUInt(28682));

                // The engine stores a direction value, but the dialog shows a position in the list
                // of directions the effect type supports. The supported-direction value for the
                // type is looked up first, and the engine direction is then turned into its index
                // in that list. ToEngineSetEffect reverses this with
                // GetDirectionInDirectionsByIndex. The type used for the lookup here is read from
                // the outer engine set.
                if (effectSet.ItemExist(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_BASE_DIRECTION))
                {
                    int soundIndex = (int)engineSet.GetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_BASE_TYPE);
                    int innerdir = HslActionUtil.GetHslAnimationSupportedDirs(soundIndex);
                    int pageindex = (int)effectSet.GetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_BASE_DIRECTION);
                    int outIndex = HslActionUtil.GetIndexInDirections(innerdir, pageindex);
                    dlgSet.SetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_EFFECT_DIRECTION, 6, outIndex);
                }
                if (effectSet.ItemExist(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_BASE_SPIN_TYPE))
                    dlgSet.SetString(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_EFFECT_SPIN_SPINTYPE, effectSet.GetString(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_BASE_SPIN_TYPE));
                if (effectSet.ItemExist(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_SPIN_DEGREE))
                    dlgSet.SetFloat(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_EFFECT_SPIN_SPINDEGREE, 10, effectSet.GetFloat(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_SPIN_DEGREE));
                if (effectSet.ItemExist(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_SPIN_DIRECTION))
                    dlgSet.SetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_EFFECT_SPIN_SPINDIRECTION, 6, effectSet.GetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_SPIN_DIRECTION));
                // The same engine colors set is handed to both COLOR_COLORSET and
                // DELICOLOR_COLORSET. Case 4 and case 5 of ToEngineSetEffect each read one of
                // these back into the single engine colors item.
                if (effectSet.ItemExist(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_COLORS))
                {
                    dlgSet.SetItemSet(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_EFFECT_COLOR_COLORSET, effectSet.GetItemSet(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_COLORS));
                }

                if (effectSet.ItemExist(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_COLORS))
                    dlgSet.SetItemSet(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_EFFECT_DELICOLOR_COLORSET, effectSet.GetItemSet(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_COLORS));
                if (effectSet.ItemExist(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_DECOLORS))
                    dlgSet.SetItemSet(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_EFFECT_UNDERLINE_COLORSET, effectSet.GetItemSet(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_DECOLORS));
                if (effectSet.ItemExist(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_DEVALUE))
                    dlgSet.SetFloat(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_EFFECT_SIZE_SIZEPERCENT, 10, effectSet.GetFloat(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_DEVALUE));

                // The target is written and read as a signed value with SetInt and GetInt, unlike
                // the unsigned values around it. Case 8 of ToEngineSetEffect reads it back the
                // same way.
                if (effectSet.ItemExist(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_TARGET))
                    dlgSet.SetInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_EFFECT_OTHER_OTHERSCHEME, 5, effectSet.GetInt(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_TARGET));
            }

            /// <summary>
            /// 转换动画定时
            /// </summary>
            /// <param name="timingSet"></param>
            /// <param name="dlgSet"></param>
            private void ToDlgSetTiming(HncParameterSet timingSet, HncParameterSet dlgSet)
            {
                // Returns without writing any timing value when the set, the current frame or its
                // UI helper is missing. The shape index lookup and the shape info set at the end
                // need the frame and the helper.
                if (timingSet == null)
                {
                    return;
                }
                HslFrame frame = HslApp.Instance.Current;
                if (frame == null)
                {
                    return;
                }

                HslUIHelper uiHelper = frame.GetUIHelper();
                if (uiHelper == null)
                    return;



                // Engine trigger constants map to dialog positions: on click gives 0, with
                // previous gives 1, after previous gives 2. Any other trigger value leaves the
                // dialog start item unset. ToEngineSetTiming maps the positions back.
                if (timingSet.ItemExist(Hsl.Define.HslAnimationDef.ANI_PARAM_TIMING_TRIGGERTYPE))
                {
                    int triggerType = (int)timingSet.GetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_TIMING_TRIGGERTYPE);
                    switch (triggerType)
                    {
                        case Hsl.Define.HslAnimationDef.ANI_TYPE_TIMING_START_BY_CLICK:
                            dlgSet.SetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_TIMING_START, 6, 0); break;
                        case Hsl.Define.HslAnimationDef.ANI_TYPE_TIMING_START_BY_WITH_PREV:
                            dlgSet.SetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_TIMING_START, 6, 1); break;
                        case Hsl.Define.HslAnimationDef.ANI_TYPE_TIMING_START_BY_AFTER_PREV:
                            dlgSet.SetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_TIMING_START, 6, 2); break;
                    }
                }
                // The engine delay is divided by 1000 into a float for the dialog. For example
                // 1500 becomes 1.5f. ToEngineSetTiming multiplies by 1000 again.
                if (timingSet.ItemExist(Hsl.Define.HslAnimationDef.ANI_PARAM_TIMING_DELAY))
                    dlgSet.SetFloat(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_TIMING_DELAY, 10, (float)(timingSet.GetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_TIMING_DELAY) / 1000f));
                if (timingSet.ItemExist(28674))
                    dlgSet.SetUInt(49, 6, timingSet.GetUInt(28674));
                if (timingSet.ItemExist(Hsl.Define.HslAnimationDef.ANI_PARAM_TIMING_DURATION))
                    dlgSet.SetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_TIMING_DURATION, 6, timingSet.GetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_TIMING_DURATION));
                if (timingSet.ItemExist(Hsl.Define.HslAnimationDef.ANI_PARAM_TIMING_REPEATCOUNT))
                    dlgSet.SetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_TIMING_REPEATCOUNT, 6, timingSet.GetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_TIMING_REPEATCOUNT));
                if (timingSet.ItemExist(Hsl.Define.HslAnimationDef.ANI_PARAM_TIMING_IS_AUTOMATIC))
                    dlgSet.SetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_TIMING_REWIND, 6, timingSet.GetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_TIMING_IS_AUTOMATIC));
                // The value is copied and then removed from the timing set passed in, so whoever
                // holds that set no longer sees this item.
                if (timingSet.ItemExist(Hsl.Define.HslAnimationDef.ANI_PARAM_TIMING_NUMBER_HIDE_WHEN_STOPPED))
                {
                    dlgSet.SetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_TIMING_HIDEWHENSTOP, 6, timingSet.GetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_TIMING_NUMBER_HIDE_WHEN_STOPPED));
                    timingSet.RemoveItem(Hsl.Define.HslAnimationDef.ANI_PARAM_TIMING_NUMBER_HIDE_WHEN_STOPPED);
                }
                if (timingSet.ItemExist(Hsl.Define.HslAnimationDef.ANI_PARAM_TIMING_INDEX_HIDE_WHEN_NEXT))
                    dlgSet.SetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_TIMING_HIDEWHENNEXT, 6, timingSet.GetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_TIMING_INDEX_HIDE_WHEN_NEXT));
                // pageindex starts at 0 and is always written below. With no hide-when-next shape
                // id, the dialog therefore receives index 0.
                int pageindex = 0;
                // The engine keeps the hide-when-next shape by id, while the dialog uses its index
                // on the page. GetPageShapeIndexById fills pageindex, and then the id item is
                // removed from the passed set. ToEngineSetTiming turns the index back into an id
                // with GetPageShapeIdAt.
                if (timingSet.ItemExist(Hsl.Define.HslAnimationDef.ANI_PARAM_TIMING_ID_HIDE_WHEN_NEXT))
                {
                    int shapeid = (int)timingSet.GetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_TIMING_ID_HIDE_WHEN_NEXT);
                    frame.GetPageShapeIndexById(shapeid, ref pageindex);
                    timingSet.RemoveItem(Hsl.Define.HslAnimationDef.ANI_PARAM_TIMING_ID_HIDE_WHEN_NEXT);
                }
                dlgSet.SetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_TIMING_HIDEWHENNEXT_SHAPEINDEX, 9, pageindex);
                if (timingSet.ItemExist(28677))
                    dlgSet.SetUInt(53, 6, timingSet.GetUInt(28677));
                if (timingSet.ItemExist(28678))
                    dlgSet.SetUInt(54, 6, timingSet.GetUInt(28678));
                if (timingSet.ItemExist(Hsl.Define.HslAnimationDef.ANI_PARAM_TIMING_STOP_WHEN_PRESENTATION_ENDED))
                    dlgSet.SetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_TIMING_STOPWHENPRESENTATIONENDED,6, timingSet.GetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_TIMING_STOP_WHEN_PRESENTATION_ENDED));
                if (timingSet.ItemExist(Hsl.Define.HslAnimationDef.ANI_PARAM_TIMING_REACONFIGZEAPPLY))
                    dlgSet.SetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_TIMING_REAPPLY, 6, timingSet.GetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_TIMING_REACONFIGZEAPPLY));

                // The UI helper's control parameter set is attached under the SHAPEINDEX_INFO id,
                // next to the shape index it goes with.
                HncParameterSet picSet = uiHelper.GetParameterSet(ParameterType.ParameterTypeControl, -1, -1);
                dlgSet.SetItemSet(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_TIMING_HIDEWHENNEXT_SHAPEINDEX_INFO, picSet);
            }

            /// <summary>
            /// 转换文本动画
            /// </summary>
            /// <param name="textAnimationSet"></param>
            /// <param name="dlgSet"></param>
            private void ToDlgSetTextAnimation(HncParameterSet textAnimationSet, HncParameterSet dlgSet)
            {
                // Only raw ids that are present are copied. ToEngineSetTextAnimation reads dialog
                // ids 58 to 62 back, while dialog id 63, filled from 28673, is not read there.
                if (textAnimationSet == null)
                {
                    return;
                }
                if (textAnimationSet.ItemExist(28672))
                    dlgSet.SetUInt(58, 6, textAnimationSet.GetUInt(28672));
                if (textAnimationSet.ItemExist(28674))
                    dlgSet.SetUInt(59, 6, textAnimationSet.GetUInt(28674));
                if (textAnimationSet.ItemExist(28675))
                    dlgSet.SetFloat(60, 10, textAnimationSet.GetFloat(28675));
                if (textAnimationSet.ItemExist(28673))
                    dlgSet.SetUInt(63, 6, textAnimationSet.GetUInt(28673));
                if (textAnimationSet.ItemExist(28676))
                    dlgSet.SetUInt(61, 6, textAnimationSet.GetUInt(28676));
                if (textAnimationSet.ItemExist(28677))
                    dlgSet.SetUInt(62, 6, textAnimationSet.GetUInt(28677));
            }

            /// <summary>
            /// 将对话框认识的属性集转换为引擎属性集
            /// </summary>
            /// <param name="dlgSet"></param>
            /// <returns></returns>
            public HncParameterSet ToEngineSet(HncParameterSet dlgSet)
            {
                // Unlike ToDlgSet, the effect scheme and timing sets are always created and
                // attached, even when they end up empty. Audio and text animation are attached
                // only when their dialog flags are non-zero.
                HncParameterSet set = new HncParameterSet(engineSetId);
                if (dlgSet.ItemExist(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_BASE_AUTORESTART)) //bottom
                    set.SetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECT_GENERAL_STOP_PREVIOUS, 9, dlgSet.GetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_BASE_AUTORESTART));
                if (dlgSet.ItemExist(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_BASE_AUTOREVERSE))
                    set.SetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECT_TIMING_AUTOMATICALLY_REVERSE, 9, dlgSet.GetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_BASE_AUTOREVERSE));
                if (dlgSet.ItemExist(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_BASE_START))
                    set.SetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECT_TIMING_TRIGGERTYPE, 6, dlgSet.GetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_BASE_START));
                if (dlgSet.ItemExist(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_BASE_DELAY))
                    set.SetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECT_TIMING_DELAY, 9, dlgSet.GetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_BASE_DELAY));
                if (dlgSet.ItemExist(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_BASE_TIME))
                    set.SetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECT_TIMING_DURATION, 9, dlgSet.GetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_BASE_TIME));
                if (dlgSet.ItemExist(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_BASE_REPEAT))
                    set.SetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECT_TIMING_REPEATCOUNT, 9, dlgSet.GetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_BASE_REPEAT));
                if (dlgSet.ItemExist(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_BASE_SPEED))
                    set.SetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECT_GENERAL_SPEED, 9, dlgSet.GetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_BASE_SPEED));
                // A use-sound flag of 0, or no flag at all, leaves the audio set out of the engine
                // set entirely.
                if (dlgSet.ItemExist(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_BASE_USESOUND))
                {
                    if (dlgSet.GetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_BASE_USESOUND) != 0)
                    {
                        HncParameterSet audioPlaySet = new HncParameterSet(HslAnimationDef.ATTR_PARAM_ANIMATION_EFFECT_AUDIOPLAY);
                        ToEngineSetAudioPlay(dlgSet, audioPlaySet);
                        set.SetItemSet(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECT_AUDIOPLAY, audioPlaySet);
                    }
                }
                HncParameterSet effectSet = new HncParameterSet(HslAnimationDef.ATTR_PARAM_ANIMATION_EFFECT_SCHEME);
                ToEngineSetEffect(dlgSet, effectSet);
                set.SetItemSet(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECT_SCHEME, effectSet);
                HncParameterSet timingSet = new HncParameterSet(HslAnimationDef.ATTR_PARAM_ANIMATION_EFFECT_TIMING);
                ToEngineSetTiming(dlgSet, timingSet);
                set.SetItemSet(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECT_TIMING, timingSet);

                // Text animation is added only when its apply flag is both present and non-zero.
                if (dlgSet.ItemExist(HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_BASE_TEXTANIMATION_APPLY) && dlgSet.GetUInt(HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_BASE_TEXTANIMATION_APPLY) != 0)
                {
                    HncParameterSet textAnimationSet = new HncParameterSet(HslAnimationDef.ATTR_PARAM_ANIMATION_EFFECT_TEXT_ANIMATION);
                    ToEngineSetTextAnimation(dlgSet, textAnimationSet);
                    set.SetItemSet(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECT_TEXT_ANIMATION, textAnimationSet);
                }

                return set;
            }

            /// <summary>
            /// 转换音频播放
            /// </summary>
            /// <param name="dlgSet"></param>
            /// <param name="audioSet"></param>
            private void ToEngineSetAudioPlay(HncParameterSet dlgSet, HncParameterSet audioSet)
            {
                // Mirrors ToDlgSetAudioPlay with the same pairs of ids. Any dialog item that is
                // absent is left out of the engine audio set.
                if (dlgSet.ItemExist(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_AUDIOPLAY_TYPE))
                    audioSet.SetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECT_AUDIOPLAY_TYPE, 6, dlgSet.GetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_AUDIOPLAY_TYPE));
                if (dlgSet.ItemExist(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_AUDIOPLAY_VOLUME))
                    audioSet.SetFloat(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECT_AUDIOPLAY_VOLUME, 10, dlgSet.GetFloat(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_AUDIOPLAY_VOLUME));
                if (dlgSet.ItemExist(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_AUDIOPLAY_AUDIOTYPE))
                    audioSet.SetUInt(Hslcom.Define.HslOfficeComDef.DefMusicControl.HSL_PARAM_MUSIC_FILETYPE, 6, dlgSet.GetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_AUDIOPLAY_AUDIOTYPE));
                if (dlgSet.ItemExist(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_AUDIOPLAY_AUDIOTIMELEN))
                    audioSet.SetUInt(Hslcom.Define.HslOfficeComDef.DefMusicControl.HSL_PARAM_MUSIC_TIMELENGTH, 8, dlgSet.GetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_AUDIOPLAY_AUDIOTIMELEN));
            }

            /// <summary>
            /// 转换动画效果
            /// </summary>
            /// <param name="dlgSet"></param>
            /// <param name="effectSet"></param>
            private void ToEngineSetEffect(HncParameterSet dlgSet, HncParameterSet effectSet)
            {
                // Without a current frame the scheme set stays empty, but ToEngineSet still
                // attaches it.
                HslFrame frame = HslApp.Instance.Current;
                if (frame == null)
                {
                    return;
                }
              
                // soundIndex takes the dialog's auto-restart value, or 0 when that value is
                // absent. It is used only for the supported-direction lookup in case 0.
                int soundIndex = 0;
                if (dlgSet.ItemExist(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_BASE_AUTORESTART))
                {
                    soundIndex = (int)dlgSet.GetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_BASE_AUTORESTART);
                }
                // applyApro stays -1 when the dialog sends no effect type. The switch then matches
                // no case and no type-specific value is written, but the sound path and grow
                // values below are still copied.
                int applyApro = -1;
                if (dlgSet.ItemExist(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_EFFECT_TYPE))
                {
                    applyApro = (int)dlgSet.GetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_EFFECT_TYPE);
                    effectSet.SetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_BASE_TYPE, 6, applyApro);
                }
                switch (applyApro)
                {
                    // Case 0 turns the dialog's list position back into a direction value. If the
                    // supported-direction value is 0, the position is -1 or the position is
                    // absent, no direction item is written.
                    case 0:
                        int innerdir = HslActionUtil.GetHslAnimationSupportedDirs(soundIndex);
                        if (innerdir != 0 && dlgSet.ItemExist(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_EFFECT_DIRECTION))
                        {
                            int pageindex = (int)dlgSet.GetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_EFFECT_DIRECTION);
                            if (pageindex != -1)
                            {
                                int outIndex = HslActionUtil.GetDirectionInDirectionsByIndex(innerdir, pageindex);
                                effectSet.SetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_BASE_DIRECTION, 9, outIndex);
                            }
                        }
                        break;
                    case 1:
                        if (dlgSet.ItemExist(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_EFFECT_SPIN_SPINTYPE))
                            effectSet.SetString(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_BASE_SPIN_TYPE, dlgSet.GetString(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_EFFECT_SPIN_SPINTYPE));
                        break;
                    case 2:
                        if (dlgSet.ItemExist(32))
                            effectSet.SetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_FROM_SIZE, 6, dlgSet.GetUInt(32));
                        if (dlgSet.ItemExist(33))
                            effectSet.SetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_FROM_COLOR, 6, dlgSet.GetUInt(33));
                        if (dlgSet.ItemExist(34))
                            effectSet.SetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_FROM_WEIGHT, 6, dlgSet.GetUInt(34));
                        break;
                    case 3:
                        if (dlgSet.ItemExist(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_EFFECT_SPIN_SPINDEGREE))
                            effectSet.SetFloat(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_SPIN_DEGREE, 10, dlgSet.GetFloat(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_EFFECT_SPIN_SPINDEGREE));
                        if (dlgSet.ItemExist(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_EFFECT_SPIN_SPINDIRECTION))
                            effectSet.SetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_SPIN_DIRECTION, 6, dlgSet.GetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_EFFECT_SPIN_SPINDIRECTION));
                        break;
                    // Cases 4 and 5 both write the engine colors item, each from a different
                    // dialog id. Case 5 also writes the DECOLORS item.
                    case 4://COLOR
                        if (dlgSet.ItemExist(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_EFFECT_COLOR_COLORSET))
                            effectSet.SetItemSet(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_COLORS, dlgSet.GetItemSet(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_EFFECT_COLOR_COLORSET));
                        break;
                    case 5:
                        if (dlgSet.ItemExist(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_EFFECT_DELICOLOR_COLORSET))
                            effectSet.SetItemSet(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_COLORS, dlgSet.GetItemSet(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_EFFECT_DELICOLOR_COLORSET));
                        if (dlgSet.ItemExist(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_EFFECT_UNDERLINE_COLORSET))
                            effectSet.SetItemSet(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_DECOLORS, dlgSet.GetItemSet(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_EFFECT_UNDERLINE_COLORSET));
                        break;
                    case 6://size
                        if (dlgSet.ItemExist(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_EFFECT_SIZE_SIZEPERCENT))
                            effectSet.SetFloat(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_DEVALUE, 10, dlgSet.GetFloat(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_EFFECT_SIZE_SIZEPERCENT));
                        break;
                    // Type 7 and any other value have no case, so only the shared values after the
                    // switch are written for them.
                    case 8://OTHER
                        if (dlgSet.ItemExist(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_EFFECT_OTHER_OTHERSCHEME))
                            effectSet.SetInt(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_TARGET, 5, dlgSet.GetInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_EFFECT_OTHER_OTHERSCHEME));
                        break;
                }

                // The sound path type decides how the nested sound set is filled. Types 0 and 1
                // store an empty file and index -1. Type 2 stores the local sound index if
                // present, an empty file and 0 under raw item 28675. Type 3 handles a chosen file.
                // Any other type stores only the type itself.
                if (dlgSet.ItemExist(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_EFFECT_SOUND_PATH))
                {
                    HncParameterSet pathSet = new HncParameterSet(HslAnimationDef.ATTR_PARAM_ANIMATION_EFFECT_SCHEME_SOUND);
                    int soundpath = (int)dlgSet.GetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_EFFECT_SOUND_PATH);
                    pathSet.SetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_SOUND_PATH_TYPE, 6, soundpath);

                    string soundfile = "";
                    int soundindex = -1;
                    if (soundpath == 0 || soundpath == 1)
                    {
                        pathSet.SetString(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_SOUND_PATH_SOUNDFILE, soundfile);
                        pathSet.SetInt(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_SOUND_INDEX, 9, soundindex);
                    }
                    else if (soundpath == 2)
                    {
                        if (dlgSet.ItemExist(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_EFFECT_SOUND_LOCALSOUNDTYPE))
                            pathSet.SetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_SOUND_INDEX, 9, dlgSet.GetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_EFFECT_SOUND_LOCALSOUNDTYPE));
                        pathSet.SetString(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_SOUND_PATH_SOUNDFILE, soundfile);
                        pathSet.SetUInt(28675, 6, 0);
                    }
                    else if (soundpath == 3)
                    {
                        // For type 3 the index -1 is written first. With no file in the dialog or
                        // no sound list, that index is all that is stored. A non-zero cache index
                        // from the sound list replaces it: the main file is left empty, the path
                        // goes under 28676 and 28675 becomes 1. A cache index of 0 stores the path
                        // as the main file, with 28675 set to 0.
                        pathSet.SetInt(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_SOUND_INDEX, 9, soundindex);
                        if (dlgSet.ItemExist(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_EFFECT_SOUND_SOUNDFILE))
                        {
                            string otherSoundFile = dlgSet.GetString(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_EFFECT_SOUND_SOUNDFILE);
                            HslSoundList soundList = frame.GetSoundList();
                            if (soundList != null)
                            {
                                int customSoundIndex = soundList.GetUserSoundCacheIndex(otherSoundFile);
                                if (customSoundIndex != 0)//之前已经添加到系统的列表中
                                {
                                    pathSet.SetString(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_SOUND_PATH_SOUNDFILE, soundfile);
                                    pathSet.SetString(28676, otherSoundFile);
                                    pathSet.SetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_SOUND_INDEX, 9, customSoundIndex);
                                    pathSet.SetUInt(28675, 6, 1);
                                }
                                else
                                {
                                    pathSet.SetString(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_SOUND_PATH_SOUNDFILE, otherSoundFile);
                                    pathSet.SetUInt(28675, 6, 0);
                                }
                            }
                        }
                    }

                    effectSet.SetItemSet(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_PATH, pathSet);
                }
                // Grow values sit outside the switch, so they are copied for every effect type.
                if (dlgSet.ItemExist(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_EFFECT_GROW_GROWPERCENTSIZE))
                    effectSet.SetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_INCREASE_RATE, 6, dlgSet.GetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_EFFECT_GROW_GROWPERCENTSIZE));
                if (dlgSet.ItemExist(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_EFFECT_GROW_GROWPERCENTPT))
                    effectSet.SetFloat(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_INCREASE_SIZE, 10, dlgSet.GetFloat(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_EFFECT_GROW_GROWPERCENTPT));
                if (dlgSet.ItemExist(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_EFFECT_GROW_GROWDIRECTION))
                    effectSet.SetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_EFFECTSCHEME_INCREASE_DIRECTION, 6, dlgSet.GetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_EFFECT_GROW_GROWDIRECTION));
            }

            /// <summary>
            /// 转换动画定时
            /// </summary>
            /// <param name="dlgSet"></param>
            /// <param name="timingSet"></param>
            private void ToEngineSetTiming(HncParameterSet dlgSet, HncParameterSet timingSet)
            {
                // Without a current frame the timing set stays empty, though ToEngineSet still
                // attaches it.
                HslFrame frame = HslApp.Instance.Current;
                if (frame == null)
                {
                    return;
                }

                
                int triggerType;
                int shapeid = 0;
                int pageshapeindex;
                if (dlgSet.ItemExist(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_TIMING_START))
                {
                    triggerType = (int)dlgSet.GetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_TIMING_START);
                    timingSet.SetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_TIMING_TRIGGERTYPE, 6, triggerType);
                    // The raw position is written first and then overwritten with the engine
                    // constant for 0, 1 or 2. Any other position stays as the trigger type
                    // unchanged.
                    switch (triggerType)
                    {
                        case 0:
                            timingSet.SetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_TIMING_TRIGGERTYPE, 6, Hsl.Define.HslAnimationDef.ANI_TYPE_TIMING_START_BY_CLICK); break;
                        case 2:
                            timingSet.SetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_TIMING_TRIGGERTYPE, 6, Hsl.Define.HslAnimationDef.ANI_TYPE_TIMING_START_BY_AFTER_PREV); break;
                        case 1:
                            timingSet.SetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_TIMING_TRIGGERTYPE, 6, Hsl.Define.HslAnimationDef.ANI_TYPE_TIMING_START_BY_WITH_PREV); break;
                    }
                }
                // The dialog float is multiplied by 1000 and cast to int, which truncates. For
                // example 1.5 gives 1500 and 0.0004 gives 0.
                if (dlgSet.ItemExist(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_TIMING_DELAY))
                    timingSet.SetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_TIMING_DELAY, 9, (int)(dlgSet.GetFloat(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_TIMING_DELAY) * 1000));
                if (dlgSet.ItemExist(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_TIMING_DURATION))
                    timingSet.SetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_TIMING_DURATION, 6, dlgSet.GetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_TIMING_DURATION));
                if (dlgSet.ItemExist(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_TIMING_REPEATCOUNT))
                    timingSet.SetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_TIMING_REPEATCOUNT, 9, dlgSet.GetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_TIMING_REPEATCOUNT));
                if (dlgSet.ItemExist(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_TIMING_REWIND))
                    timingSet.SetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_TIMING_IS_AUTOMATIC, 6, dlgSet.GetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_TIMING_REWIND));
                if (dlgSet.ItemExist(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_TIMING_HIDEWHENSTOP))
                    timingSet.SetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_TIMING_NUMBER_HIDE_WHEN_STOPPED, 9, dlgSet.GetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_TIMING_HIDEWHENSTOP));
                if (dlgSet.ItemExist(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_TIMING_HIDEWHENNEXT))
                    timingSet.SetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_TIMING_INDEX_HIDE_WHEN_NEXT, 6, dlgSet.GetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_TIMING_HIDEWHENNEXT));
                // The shape id is resolved only when hide-when-next equals 1 and a shape index is
                // present. shapeid is reset to 0 before GetPageShapeIdAt, so 0 is written if the
                // lookup leaves it unchanged.
                if (dlgSet.ItemExist(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_TIMING_HIDEWHENNEXT) && dlgSet.GetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_TIMING_HIDEWHENNEXT) == 1 && dlgSet.ItemExist(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_TIMING_HIDEWHENNEXT_SHAPEINDEX))
                {
                    pageshapeindex = (int)dlgSet.GetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_TIMING_HIDEWHENNEXT_SHAPEINDEX);
                    shapeid = 0;
                    frame.GetPageShapeIdAt(pageshapeindex, ref shapeid);
                    timingSet.SetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_TIMING_ID_HIDE_WHEN_NEXT, 9, shapeid);
                }
                if (dlgSet.ItemExist(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_TIMING_STOPWHENPRESENTATIONENDED))
                    timingSet.SetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_TIMING_STOP_WHEN_PRESENTATION_ENDED, 6, dlgSet.GetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_TIMING_STOPWHENPRESENTATIONENDED));
                if (dlgSet.ItemExist(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_TIMING_REAPPLY))
                    timingSet.SetUInt(Hsl.Define.HslAnimationDef.ANI_PARAM_TIMING_REACONFIGZEAPPLY, 6, dlgSet.GetUInt(Hsl.Define.HslAnimationDef.DefEffectConfigDlgParamId.DLG_PARAM_EFFECTCONFIG_TIMING_REAPPLY));


            }

            /// <summary>
            /// 转换文本动画
            /// </summary>
            /// <param name="dlgSet"></param>
            /// <param name="textSet"></param>
            private void ToEngineSetTextAnimation(HncParameterSet dlgSet, HncParameterSet textSet)
            {
                if (dlgSet.ItemExist(58))
                {
                    // A value that casts to -1 is treated as no build type, and nothing is
                    // written.
                    int buildtype = (int)dlgSet.GetUInt(58);
                    if (buildtype != -1)
                    {
                        textSet.SetUInt(28672, 6, buildtype);
                    }
                }
                // Item 60 is copied together with 59, and only when 59 is present.
                if (dlgSet.ItemExist(59))
                {
                    textSet.SetUInt(28674, 6, dlgSet.GetUInt(59));
                    textSet.SetFloat(28675, 10, dlgSet.GetFloat(60));
                }
                if (dlgSet.ItemExist(61))
                    textSet.SetUInt(28676, 6, dlgSet.GetUInt(61));
                if (dlgSet.ItemExist(62))
                    textSet.SetUInt(28677, 6, dlgSet.GetUInt(62));
            }
        }
        #endregion
        /// <summary>
        /// Passed to every converter this actor creates. The parameterless constructor sets Effect.
        /// </summary>
        private DlgType m_Type;
        public AnimationEffectConfigDlgActor():
            base()
        { 
            m_Type = DlgType.Effect;
        }

        public AnimationEffectConfigDlgActor(DlgType type)
        {
            m_Type = type;
        }
        /// <summary>
        /// The converter gets 0 as its dialog set id and this actor's SetId as its engine set id,
        /// so sets built by ToEngineSet carry the actor's set id.
        /// </summary>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            return new AnimationEffectConfigDlgParameterSetConvert(0,SetId, m_Type);
        }

       

        /// <summary>
        /// The base popup runs first and its result is returned unchanged. The focus call on the
        /// frame window's dispatcher is queued with BeginInvoke at Send priority rather than run
        /// inline. It moves focus to workspace id 53258.
        /// </summary>
        protected override int OnPopup(ref HncParameterSet engineSet)
        {
            int result = base.OnPopup(ref engineSet);
            HslFrame frame = HslApp.Instance.Current;
            if (frame != null)
            {
                frame.FrameWindow.Dispatcher.BeginInvoke(new Action(() =>
                {
                    // The workspace site is checked when the queued call runs, not when it is
                    // queued.
                    if (frame.WorkspaceSite != null)
                    {
                        frame.WorkspaceSite.SetFocus(53258);
                    }
                }), System.Windows.Threading.DispatcherPriority.Send, null);
            }
            return result;
        }

    }
}
