/*
 * Translates the create-movie options between the engine's parameter set and the dialog's
 * parameter set. The actor builds its converter with dialog set id 0 and its own SetId as the
 * engine set id. ToDlgSet fills a fresh dialog set from engine values, and ToEngineSet turns the
 * dialog's answer back into a fresh engine set. Each item is copied only when it exists in the
 * source set, so an absent item stays unset in the result instead of getting a default.
 */
using System;
using System.Text;
using Hnc.Office;
using Hnc.Office.Dlg;
using Hsl;
using Hsl.Define;
using HslAppModule;

namespace Hsl.Actor.File
{
    class CreateMovieDlgActor : HslDlgActor
    {
        public CreateMovieDlgActor()
        {
        }

        /// <summary>
        /// The dialog set id is fixed at 0 and the engine side uses this actor's SetId, so the
        /// converter creates sets with those two ids.
        /// </summary>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            return new CreateMovieDlgParameterSetConvert(0, this.SetId);
        }

        class CreateMovieDlgParameterSetConvert : IParameterSetConverter
        {
            /// <summary>
            /// Ids for the fresh dialog and engine sets the converter creates; neither set passed
            /// in is written to.
            /// </summary>
            int dlgSetId;
            int engineSetId;

            public CreateMovieDlgParameterSetConvert(int dlgSetId, int engineSetId)
            {
                this.dlgSetId = dlgSetId;
                this.engineSetId = engineSetId;
            }

            #region IParameterSetConverter メンバ

            /// <summary>
            /// Copies six engine items into a new dialog set: format, quality and display style as
            /// unsigned ints, and the page, applause and effect times as floats. The save
            /// directory, make type and reflection items have no engine-to-dialog mapping here, so
            /// the dialog gets no value for them from this method.
            /// </summary>
            public HncParameterSetModule.HncParameterSet ToDlgSet(HncParameterSetModule.HncParameterSet engineSet)
            {
                HncParameterSetModule.HncParameterSet dlgSet = new HncParameterSetModule.HncParameterSet(dlgSetId);
                if (engineSet.ItemExist(HslDef.ID_CREATEMOVIE_FORMAT))
                {
                    dlgSet.SetUInt(CreateMovieDialog.Format, Type.UInt, engineSet.GetUInt(HslDef.ID_CREATEMOVIE_FORMAT));
                }
                if (engineSet.ItemExist(HslDef.ID_CREATEMOVIE_QUALITY))
                {
                    dlgSet.SetUInt(CreateMovieDialog.Standard, Type.UInt, engineSet.GetUInt(HslDef.ID_CREATEMOVIE_QUALITY));
                }

                if (engineSet.ItemExist(HslDef.ID_CREATEMOVIE_MOVIE_DISPLAY_STYLE))
                {
                    dlgSet.SetUInt(CreateMovieDialog.PageContentType, Type.UInt, engineSet.GetUInt(HslDef.ID_CREATEMOVIE_MOVIE_DISPLAY_STYLE));
                }
                if (engineSet.ItemExist(HslDef.ID_CREATEMOVIE_EACH_PAGE_TIME))
                {
                    dlgSet.SetFloat(CreateMovieDialog.EachPageTime, Type.Float, engineSet.GetFloat(HslDef.ID_CREATEMOVIE_EACH_PAGE_TIME));
                }
                if (engineSet.ItemExist(HslDef.ID_CREATEMOVIE_APPLAUSE_TIME))
                {
                    dlgSet.SetFloat(CreateMovieDialog.ApplauseTime, Type.Float, engineSet.GetFloat(HslDef.ID_CREATEMOVIE_APPLAUSE_TIME));
                }

                if (engineSet.ItemExist(HslDef.ID_CREATEMOVIE_EFFECT_TIME))
                {
                    dlgSet.SetFloat(CreateMovieDialog.EffectTime, Type.Float, engineSet.GetFloat(HslDef.ID_CREATEMOVIE_EFFECT_TIME));
                }

                return dlgSet;
            }

            /// <summary>
            /// Builds a new engine set from the dialog's answer and can copy nine items. Three have
            /// no counterpart in ToDlgSet: SaveDirectory becomes the movie path string, OpenPath
            /// becomes the make type, and Reflection writes the display style item.
            /// </summary>
            public HncParameterSetModule.HncParameterSet ToEngineSet(HncParameterSetModule.HncParameterSet dlgSet)
            {
                HncParameterSetModule.HncParameterSet engineSet = new HncParameterSetModule.HncParameterSet(engineSetId);

                if (engineSet != null && dlgSet.ItemExist(CreateMovieDialog.Format))
                {
                    engineSet.SetUInt(HslDef.ID_CREATEMOVIE_FORMAT, Type.UInt, dlgSet.GetUInt(CreateMovieDialog.Format));
                }
                if (engineSet != null && dlgSet.ItemExist(CreateMovieDialog.Standard))
                {
                    engineSet.SetUInt(HslDef.ID_CREATEMOVIE_QUALITY, Type.UInt, dlgSet.GetUInt(CreateMovieDialog.Standard));
                }
                if (engineSet != null && dlgSet.ItemExist(CreateMovieDialog.PageContentType))
                {
                    engineSet.SetUInt(HslDef.ID_CREATEMOVIE_MOVIE_DISPLAY_STYLE, Type.UInt, dlgSet.GetUInt(CreateMovieDialog.PageContentType));
                }

                if (engineSet != null && dlgSet.ItemExist(CreateMovieDialog.EachPageTime))
                {
                    engineSet.SetFloat(HslDef.ID_CREATEMOVIE_EACH_PAGE_TIME, Type.Float, dlgSet.GetFloat(CreateMovieDialog.EachPageTime));
                }
                if (engineSet != null && dlgSet.ItemExist(CreateMovieDialog.ApplauseTime))
                {
                    engineSet.SetFloat(HslDef.ID_CREATEMOVIE_APPLAUSE_TIME, Type.Float, dlgSet.GetFloat(CreateMovieDialog.ApplauseTime));
                }

                if (engineSet != null && dlgSet.ItemExist(CreateMovieDialog.EffectTime))
                {
                    engineSet.SetFloat(HslDef.ID_CREATEMOVIE_EFFECT_TIME, Type.Float, dlgSet.GetFloat(CreateMovieDialog.EffectTime));
                }

                if (engineSet != null && dlgSet.ItemExist(CreateMovieDialog.SaveDirectory))
                {
                    engineSet.SetString(HslDef.ID_CREATEMOVIE_MOVIE_PATH, dlgSet.GetString(CreateMovieDialog.SaveDirectory));
                }
                if (engineSet != null && dlgSet.ItemExist(CreateMovieDialog.OpenPath))
                {
                    engineSet.SetUInt(HslDef.ID_CREATEMOVIE_MAKE_TYPE, Type.UInt, dlgSet.GetUInt(CreateMovieDialog.OpenPath));
                }
                // Reflection targets the same engine item as PageContentType and is written later,
                // so when both are present the Reflection value wins. For example, PageContentType
                // 1 and Reflection 2 leave display style 2. The set is stored in the app property
                // only in this branch, and by then every earlier item is already in it.
                if (engineSet != null && dlgSet.ItemExist(CreateMovieDialog.Reflection))
                {
                    engineSet.SetUInt(HslDef.ID_CREATEMOVIE_MOVIE_DISPLAY_STYLE, Type.UInt, dlgSet.GetUInt(CreateMovieDialog.Reflection));
                    // 설정된 값을 저장한다.
                    HslApp.Instance.AppProperty.SetProperty(HslDef.HslFrameProperty.HSL_PROPERTY_CREATE_MOVIE, (object)engineSet);
                }
                return engineSet;
            }
            #endregion

        }
    }
}
