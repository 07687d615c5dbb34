using System;

using TalretecCoreModule;
using TalretecParameterSetModule;

using Hsl.Define.HslDef;
using Hsl.Define.HslDef.HslParSetDef;
using Hsl.Define.HslDef.HslPptDef;

using Talretec.Office.Dlg;

namespace Hsl.Actor.SlideShow
{
    /// <summary>
    /// Dialog actor for the page list. It lists the pages and carries the current page selection.
    /// </summary>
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
            /// The page array is copied into a new array of equal size before it is handed to the
            /// dialog. The engine array must exist.
            /// </summary>
            public TalretecParameterSet ToDlgSet(TalretecParameterSet engineSet)
            {
                TalretecParameterSet dlgSet = new TalretecParameterSet(dlgSetId);
                var array = engineSet.GetItemArray((int)HslDef.HslParameterArrayId.HSL_PARAM_ARRAY_NEXTPAGE);
                TalretecParameterArray array2 = new TalretecParameterArray(array.GetCount());
                array.Clone(array2);
                dlgSet.SetItemArray((int)HslDef.HslPptProperty.HSL_NEXTPAGE_NEXTLIST, array2);

                // The current page is stored as UInt8, so values above 255 do not fit.
                dlgSet.SetUInt((int)HslDef.HslPptProperty.HSL_NEXTPAGE_CURRENT, (int)TalretecParameterSet.ValueType.UInt8, (int)engineSet.GetUInt((int)HslDef.HslParSetItemId.HSL_PARID_NEXTPAGE_CURRENT));
                return dlgSet;
            }

            /// <summary>
            /// Only the current page goes back to the engine. Any edits to the list are not
            /// returned.
            /// </summary>
            public TalretecParameterSet ToEngineSet(TalretecParameterSet dlgSet)
            {
                TalretecParameterSet engineSet = new TalretecParameterSet(engineSetId);
                engineSet.SetUInt((int)HslDef.HslParSetItemId.HSL_PARID_NEXTPAGE_CURRENT, (int)TalretecParameterSet.ValueType.UInt8, (int)dlgSet.GetUInt((int)HslDef.HslPptProperty.HSL_NEXTPAGE_CURRENT));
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
