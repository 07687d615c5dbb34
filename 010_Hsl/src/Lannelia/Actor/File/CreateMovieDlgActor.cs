using System;
using System.Text;
using Talretec.Office;
using Talretec.Office.Dlg;
using Lannelia;
using Lannelia.Define;
using LanneliaAppModule;

namespace Lannelia.Actor.File
{
    class CreateMovieDlgActor : LanneliaDlgActor
    {
        public CreateMovieDlgActor()
        {
        }

        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            return new CreateMovieDlgParameterSetConvert(0, this.SetId);
        }

        /// <summary>
        /// Maps movie export settings between the dialog's item ids and the engine's item ids; each
        /// item is copied only when the source set holds it.
        /// </summary>
        class CreateMovieDlgParameterSetConvert : IParameterSetConverter
        {
            int dlgSetId;
            int engineSetId;

            public CreateMovieDlgParameterSetConvert(int dlgSetId, int engineSetId)
            {
                this.dlgSetId = dlgSetId;
                this.engineSetId = engineSetId;
            }

            #region IParameterSetConverter メンバ

            /// <summary>
            /// Fills the dialog from the engine set; the save folder, open option and reflection
            /// are never sent to the dialog.
            /// </summary>
            public TalretecParameterSetModule.TalretecParameterSet ToDlgSet(TalretecParameterSetModule.TalretecParameterSet engineSet)
            {
                TalretecParameterSetModule.TalretecParameterSet dlgSet = new TalretecParameterSetModule.TalretecParameterSet(dlgSetId);
                if (engineSet.ItemExist(LanneliaDef.ID_CREATEMOVIE_FORMAT))
                {
                    dlgSet.SetUInt(CreateMovieDialog.Format, Talretec.Office.Dlg.Type.UInt, engineSet.GetUInt(LanneliaDef.ID_CREATEMOVIE_FORMAT));
                }
                if (engineSet.ItemExist(LanneliaDef.ID_CREATEMOVIE_QUALITY))
                {
                    dlgSet.SetUInt(CreateMovieDialog.Standard, Talretec.Office.Dlg.Type.UInt, engineSet.GetUInt(LanneliaDef.ID_CREATEMOVIE_QUALITY));
                }

                if (engineSet.ItemExist(LanneliaDef.ID_CREATEMOVIE_MOVIE_DISPLAY_STYLE))
                {
                    dlgSet.SetUInt(CreateMovieDialog.PageContentType, Talretec.Office.Dlg.Type.UInt, engineSet.GetUInt(LanneliaDef.ID_CREATEMOVIE_MOVIE_DISPLAY_STYLE));
                }
                if (engineSet.ItemExist(LanneliaDef.ID_CREATEMOVIE_EACH_PAGE_TIME))
                {
                    // The timing items are floats and are read and written as floats in both
                    // directions.
                    dlgSet.SetFloat(CreateMovieDialog.EachPageTime, Talretec.Office.Dlg.Type.Float, engineSet.GetFloat(LanneliaDef.ID_CREATEMOVIE_EACH_PAGE_TIME));
                }
                if (engineSet.ItemExist(LanneliaDef.ID_CREATEMOVIE_APPLAUSE_TIME))
                {
                    dlgSet.SetFloat(CreateMovieDialog.ApplauseTime, Talretec.Office.Dlg.Type.Float, engineSet.GetFloat(LanneliaDef.ID_CREATEMOVIE_APPLAUSE_TIME));
                }

                if (engineSet.ItemExist(LanneliaDef.ID_CREATEMOVIE_EFFECT_TIME))
                {
                    dlgSet.SetFloat(CreateMovieDialog.EffectTime, Talretec.Office.Dlg.Type.Float, engineSet.GetFloat(LanneliaDef.ID_CREATEMOVIE_EFFECT_TIME));
                }

                return dlgSet;
            }

            /// <summary>
            /// Builds the engine set from what the user chose in the dialog.
            /// </summary>
            public TalretecParameterSetModule.TalretecParameterSet ToEngineSet(TalretecParameterSetModule.TalretecParameterSet dlgSet)
            {
                TalretecParameterSetModule.TalretecParameterSet engineSet = new TalretecParameterSetModule.TalretecParameterSet(engineSetId);

                if (engineSet != null && dlgSet.ItemExist(CreateMovieDialog.Format))
                {
                    engineSet.SetUInt(LanneliaDef.ID_CREATEMOVIE_FORMAT, Talretec.Office.Dlg.Type.UInt, dlgSet.GetUInt(CreateMovieDialog.Format));
                }
                if (engineSet != null && dlgSet.ItemExist(CreateMovieDialog.Standard))
                {
                    engineSet.SetUInt(LanneliaDef.ID_CREATEMOVIE_QUALITY, Talretec.Office.Dlg.Type.UInt, dlgSet.GetUInt(CreateMovieDialog.Standard));
                }
                if (engineSet != null && dlgSet.ItemExist(CreateMovieDialog.PageContentType))
                {
                    engineSet.SetUInt(LanneliaDef.ID_CREATEMOVIE_MOVIE_DISPLAY_STYLE, Talretec.Office.Dlg.Type.UInt, dlgSet.GetUInt(CreateMovieDialog.PageContentType));
                }

                if (engineSet != null && dlgSet.ItemExist(CreateMovieDialog.EachPageTime))
                {
                    engineSet.SetFloat(LanneliaDef.ID_CREATEMOVIE_EACH_PAGE_TIME, Talretec.Office.Dlg.Type.Float, dlgSet.GetFloat(CreateMovieDialog.EachPageTime));
                }
                if (engineSet != null && dlgSet.ItemExist(CreateMovieDialog.ApplauseTime))
                {
                    engineSet.SetFloat(LanneliaDef.ID_CREATEMOVIE_APPLAUSE_TIME, Talretec.Office.Dlg.Type.Float, dlgSet.GetFloat(CreateMovieDialog.ApplauseTime));
                }

                if (engineSet != null && dlgSet.ItemExist(CreateMovieDialog.EffectTime))
                {
                    engineSet.SetFloat(LanneliaDef.ID_CREATEMOVIE_EFFECT_TIME, Talretec.Office.Dlg.Type.Float, dlgSet.GetFloat(CreateMovieDialog.EffectTime));
                }

                // The save folder is the only string item and is passed on unchanged as the movie
                // path.
                if (engineSet != null && dlgSet.ItemExist(CreateMovieDialog.SaveDirectory))
                {
                    engineSet.SetString(LanneliaDef.ID_CREATEMOVIE_MOVIE_PATH, dlgSet.GetString(CreateMovieDialog.SaveDirectory));
                }
                if (engineSet != null && dlgSet.ItemExist(CreateMovieDialog.OpenPath))
                {
                    // The dialog's OpenPath item fills the engine's make-type item.
                    engineSet.SetUInt(LanneliaDef.ID_CREATEMOVIE_MAKE_TYPE, Talretec.Office.Dlg.Type.UInt, dlgSet.GetUInt(CreateMovieDialog.OpenPath));
                }
                // Reflection, when present, overwrites the display style set above, since both
                // write the same engine item.
                if (engineSet != null && dlgSet.ItemExist(CreateMovieDialog.Reflection))
                {
                    engineSet.SetUInt(LanneliaDef.ID_CREATEMOVIE_MOVIE_DISPLAY_STYLE, Talretec.Office.Dlg.Type.UInt, dlgSet.GetUInt(CreateMovieDialog.Reflection));
                    // 설정된 값을 저장한다.
                    LanneliaApp.Instance.AppProperty.SetProperty(LanneliaDef.LanneliaFrameProperty.LANNELIA_PROPERTY_CREATE_MOVIE, (object)engineSet);
                }
                return engineSet;
            }
            #endregion

        }
    }
}
