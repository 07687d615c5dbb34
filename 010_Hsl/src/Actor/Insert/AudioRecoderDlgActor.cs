/*
 * Converts between the dialog and engine parameter sets of an audio-recorder dialog action. The
 * actor hands the framework a converter that uses the Insert set id on the dialog side and this
 * actor's SetId on the engine side. ToDlgSet returns an empty dialog set, so the dialog opens with
 * no prefilled values. ToEngineSet copies back the two strings the dialog produced.
 */
using System.Text;
using HncParameterSetModule;
using HncOfficeModule;
using HslAppModule;
using Hsl.Define;
namespace Hsl.Actor.Insert
{
    class AudioRecoderDlgActor : HslDlgActor
    {
        protected override Hnc.Office.Dlg.IParameterSetConverter OnCreateParameterSetConverter()
        {
            return new AudioRecoderDlgParameterSetConvert((int)HncParameterSetID.Insert, SetId);
        }

        private class AudioRecoderDlgParameterSetConvert : Hnc.Office.Dlg.IParameterSetConverter
        {
            private int dlgSetId = 0;
            private int engineSetId = 0;

            public AudioRecoderDlgParameterSetConvert(int dlgSetId, int engineSetId)
            {
                this.dlgSetId = dlgSetId;
                this.engineSetId = engineSetId;
            }

            public HncParameterSetModule.HncParameterSet ToDlgSet(HncParameterSetModule.HncParameterSet engineSet)
            {
                HncParameterSetModule.HncParameterSet dlgSet = new HncParameterSetModule.HncParameterSet(dlgSetId);
                
                return dlgSet;
            }

            public HncParameterSetModule.HncParameterSet ToEngineSet(HncParameterSetModule.HncParameterSet dlgSet)
            {
                HncParameterSetModule.HncParameterSet engineSet = new HncParameterSetModule.HncParameterSet(engineSetId);
                // The dialog's FilePath value goes into the engine's CurFavourite item, and the
                // dialog's FileName goes into the engine's FileName item. Neither item is checked
                // with ItemExist first.
                engineSet.SetString((int)Hsl.Define.HslDef.InsertSoundPara.CurFavourite,dlgSet.GetString((int)HslDef.DlgOutRecoderPara.FilePath));
                engineSet.SetString((int)Hsl.Define.HslDef.InsertSoundPara.FileName, dlgSet.GetString((int)HslDef.DlgOutRecoderPara.FileName));
                return engineSet;
            }
        }
    }
}
