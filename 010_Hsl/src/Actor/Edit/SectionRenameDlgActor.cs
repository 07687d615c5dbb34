/*
 * Supplies a hand-written converter between dialog set 0 and engine set SetId. Toward the dialog
 * it copies the string in engine item 0x4000 to field 0 and the array in 0x4001 to field 1. Toward
 * the engine it sends back only field 0's string.
 */
namespace Hsl.Actor.Edit
{
    using global::HncParameterSetModule;
    using Hnc.Office.Dlg;
    using Hsl;

    internal class SectionRenameDlgActor : HslDlgActor
    {
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            return new SectionRenameDlgParameterSetConvert(0, SetId);
        }

        /// <summary>
        /// Keeps both set ids from construction so that each conversion builds a new set carrying
        /// the right id.
        /// </summary>
        private class SectionRenameDlgParameterSetConvert : IParameterSetConverter
        {
            private int dlgSetId;
            private int engineSetId;

            public SectionRenameDlgParameterSetConvert(int dlgSetId, int engineSetId)
            {
                this.dlgSetId = dlgSetId;
                this.engineSetId = engineSetId;
            }

            public HncParameterSet ToDlgSet(HncParameterSet engineSet)
            {
                HncParameterSet set = new HncParameterSet(this.dlgSetId);
                set.SetString(0, engineSet.GetString(0x4000));
                HncParameterArray array = engineSet.GetItemArray(0x4001);
                // The array goes to the dialog only; ToEngineSet never reads field 1, so edits to
                // it are not sent back.
                set.SetItemArray(1, array);
                return set;
            }

            public HncParameterSet ToEngineSet(HncParameterSet dlgSet)
            {
                HncParameterSet set = new HncParameterSet(this.engineSetId);
                set.SetString(0x4000, dlgSet.GetString(0));
                return set;
            }
        }
    }
}
