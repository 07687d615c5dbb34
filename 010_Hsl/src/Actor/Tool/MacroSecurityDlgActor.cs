/*
 * Converts the macro security setting in both directions between the engine set, where it sits
 * under item 16384, and slot 0 of the dialog set.
 */
using Hnc.Controls;
using Hnc.Office.Dlg;
using Hnc.Office.Util;
using Hsl.Actor;
using System.Runtime.CompilerServices;

namespace Hsl.Actor.Tool
{
    internal class MacroSecurityDlgActor : HslDlgActor
    {
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            return new MacroSecurityDlgParameterSetConvert(0, SetId);
        }

        private class MacroSecurityDlgParameterSetConvert : IParameterSetConverter
        {
            private int nDlgId;
            private int nEngineId;

            public MacroSecurityDlgParameterSetConvert(int dlgSetId, int engineSetId)
            {
                this.nDlgId = dlgSetId;
                this.nEngineId = engineSetId;
            }

            public HncParameterSetModule.HncParameterSet ToDlgSet(HncParameterSetModule.HncParameterSet engineSet)
            {
                HncParameterSetModule.HncParameterSet set1 = new HncParameterSetModule.HncParameterSet(this.nDlgId);
                // The value is copied only when the engine has the item; otherwise the dialog set
                // is returned with only its id.
                if (null != set1 && engineSet.ItemExist(16384))
                {
                    set1.SetUInt(0, HslAppModule.ParameterType.INT32, engineSet.GetUInt(16384));
                }
                return set1;
            }

            public HncParameterSetModule.HncParameterSet ToEngineSet(HncParameterSetModule.HncParameterSet dlgSet)
            {
                HncParameterSetModule.HncParameterSet set1 = new HncParameterSetModule.HncParameterSet(this.nEngineId);
                if (null != set1 && dlgSet.ItemExist(0))
                {
                    // Mirrors ToDlgSet: a missing slot 0 gives an engine set with only its id. In
                    // both directions the value moves as unsigned with the INT32 label.
                    set1.SetUInt(16384, HslAppModule.ParameterType.INT32, dlgSet.GetUInt(0));
                }
                return set1;
            }
        }
    }
}
