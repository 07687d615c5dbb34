/*
 * Dialog actor for the show page list. Its converter copies the next-page array and the current
 * page index into the dialog set. On the way back it returns only the current page, so any change
 * the dialog makes to the list itself is not sent to the engine.
 */
using System;

using HncParameterSetModule;

using Hsl.Define;

using Hnc.Office.Dlg;

namespace Hsl.Actor.SlideShow
{
    class ShowPageListDlgActor : HslDlgActor
    {
        class ShowPageListDlgParameterSetConvert : IParameterSetConverter
        {
            private int dlgSetId;
            private int engineSetId;

            public ShowPageListDlgParameterSetConvert(int dlgSetId, int engineSetId)
            {
                this.dlgSetId = dlgSetId;
                this.engineSetId = engineSetId;
            }
            #region IParameterSetConverter 成员

            /// <summary>
            /// Creates a dialog array sized to the engine array's count and clones the engine array
            /// into it, so the dialog does not share the engine's array. The current page index
            /// travels as UInt8.
            /// </summary>
            public HncParameterSet ToDlgSet(HncParameterSet engineSet)
            {
                HncParameterSet dlgSet = new HncParameterSet(dlgSetId);
                var engineArray = engineSet.GetItemArray((int)HslDef.HslParameterArrayId.HSL_PARAM_ARRAY_NEXTPAGE);
                HncParameterArray dlgArray = new HncParameterArray(engineArray.GetCount());
                engineArray.Clone(dlgArray);
                dlgSet.SetItemArray((int)HslDef.HslPptProperty.HSL_NEXTPAGE_NEXTLIST, dlgArray);

                dlgSet.SetUInt((int)HslDef.HslPptProperty.HSL_NEXTPAGE_CURRENT, (int)HncParameterSet.ValueType.UInt8, (int)engineSet.GetUInt((int)HslDef.HslParSetItemId.HSL_PARID_NEXTPAGE_CURRENT));
                return dlgSet;
            }

            /// <summary>
            /// Builds an engine set holding only the current page index, read from the dialog and
            /// stored as UInt8.
            /// </summary>
            public HncParameterSet ToEngineSet(HncParameterSet dlgSet)
            {
                HncParameterSet engineSet = new HncParameterSet(engineSetId);
                engineSet.SetUInt((int)HslDef.HslParSetItemId.HSL_PARID_NEXTPAGE_CURRENT, (int)HncParameterSet.ValueType.UInt8, (int)dlgSet.GetUInt((int)HslDef.HslPptProperty.HSL_NEXTPAGE_CURRENT));
                return engineSet;
            }

            #endregion
        }

        public ShowPageListDlgActor()
        {

        } 

        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            return new ShowPageListDlgParameterSetConvert(0, SetId);
        }
    }
}
