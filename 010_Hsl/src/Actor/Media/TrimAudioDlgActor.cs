/*
 * Dialog actor whose converter moves values between the dialog set (id 0) and the engine set
 * (SetId). Toward the dialog, two strings and two doubles are always copied, and engine item 28674
 * is copied only if present. On the way back, only three doubles return.
 */
using HncParameterSetModule;
using Hsl.Define;
using Hnc.Controls;
using Hnc.Controls.Widgets;

using Hnc.Office.Dlg;

namespace Hsl.Actor.Media
{
    internal class TrimAudioDlgActor : HslDlgActor
    {
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            return new TrimAudioDlgParameterSetConvert(0, SetId);
        }

        private class TrimAudioDlgParameterSetConvert : IParameterSetConverter
        {
            private int dlgSetId;
            private int engineSetId;

            public TrimAudioDlgParameterSetConvert(int dlgSetId, int engineSetId)
            {
                this.dlgSetId = dlgSetId;
                this.engineSetId = engineSetId;
            }

            public HncParameterSet ToDlgSet(HncParameterSet engineSet)
            {
                HncParameterSet dlgSet = new HncParameterSet(dlgSetId);

                dlgSet.SetString(4, engineSet.GetString(28677));
                dlgSet.SetDouble(0, 11, engineSet.GetDouble(28672));
                dlgSet.SetDouble(1, 11, engineSet.GetDouble(28673));

                // Only 28674 is checked for presence, so dialog item 2 can stay unset. The other
                // engine items are read without a check.
                if (engineSet.ItemExist(28674))
                    dlgSet.SetDouble(2, 11, engineSet.GetDouble(28674));

                dlgSet.SetString(5, engineSet.GetString(28676));

                return dlgSet;
            }

            public HncParameterSet ToEngineSet(HncParameterSet dlgSet)
            {
                HncParameterSet engineSet = new HncParameterSet(engineSetId);

                engineSet.SetDouble(28672, 11, dlgSet.GetDouble(0));
                engineSet.SetDouble(28673, 11, dlgSet.GetDouble(1));
                // ToDlgSet never writes dialog item 3, and dialog items 2, 4 and 5 are not copied
                // back to the engine set.
                engineSet.SetDouble(28675, 11, dlgSet.GetDouble(3));

                return engineSet;
            }
        }
    }
}
