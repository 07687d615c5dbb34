/*
 * Dialog actor for movie creation setup whose converter translates between the dialog's parameter
 * set (id 0) and the engine's set (the actor's SetId). ToDlgSet copies engine items into dialog
 * items, and ToEngineSet copies dialog items back into engine items. When dialog item 6 is
 * present, ToEngineSet also stores the engine set as a frame property. In both directions each
 * item is copied only if it exists in the source set.
 */
using Hnc.Controls;
using HncParameterSetModule;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;

using Hsl.Define;

namespace Hsl.Actor.File
{
    internal class CreateMovieSetupDlgActor : HslDlgActor
    {
        public CreateMovieSetupDlgActor()
        {
        }
        
        /// <summary>
        /// Passes 0 as the dialog set id and the actor's SetId as the engine set id.
        /// </summary>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            return new CreateMovieSetupDlgParameterSetConvert(0, SetId);
        }

        private class CreateMovieSetupDlgParameterSetConvert : IParameterSetConverter
        {
            /// <summary>
            /// Id given to every dialog-side set that ToDlgSet creates.
            /// </summary>
            private int dlgSetId;
            /// <summary>
            /// Id given to every engine-side set that ToEngineSet creates.
            /// </summary>
            private int engineSetId;

            public CreateMovieSetupDlgParameterSetConvert(int dlgSetId, int engineSetId)
            {
                this.dlgSetId = dlgSetId;
                this.engineSetId = engineSetId;
            }

            public HncParameterSet ToDlgSet(HncParameterSet engineSet)
            {
                HncParameterSet dlgSet = new HncParameterSet(dlgSetId);

                if (engineSet.ItemExist(16384))
                    dlgSet.SetUInt(7,
                                        6,
                                        engineSet.GetUInt(16384));

                if (engineSet.ItemExist(16385))
                {
                    // Engine item 16385 is reduced to a flag: 0 stays 0, and any other value, such
                    // as 5, becomes 1.
                    if (engineSet.GetUInt(16385) == 0)
                        dlgSet.SetUInt(0,
                                            6, 0);
                    else
                        dlgSet.SetUInt(0,
                                            6, 1);
                }
                if (engineSet.ItemExist(16392))
                    dlgSet.SetUInt(8,
                                        6,
                                        engineSet.GetUInt(16392));

                if (engineSet.ItemExist(16387))
                    dlgSet.SetFloat(9, 10, engineSet.GetFloat(16387));
                if (engineSet.ItemExist(16388))
                    dlgSet.SetFloat(10, 10, engineSet.GetFloat(16388));
                if (engineSet.ItemExist(16389))
                    dlgSet.SetUInt(11, 8, engineSet.GetUInt(16389));
                if (engineSet.ItemExist(16386))
                    dlgSet.SetFloat(1, 10, engineSet.GetFloat(16386));
                if (engineSet.ItemExist(16394))
                    dlgSet.SetUInt(4, 6, engineSet.GetUInt(16394));

                // Engine items 16390 and 16395 are not copied into the dialog set here, although
                // ToEngineSet writes dialog items 12 and 13 into them.
                return dlgSet;
            }

            public HncParameterSet ToEngineSet(HncParameterSet dlgSet)
            {
                 HncParameterSet engineSet = new HncParameterSet(engineSetId);

                if (engineSet != null && dlgSet.ItemExist(7))
                    engineSet.SetUInt(16384,
                                        6,
                                        dlgSet.GetUInt(7));

                // Dialog item 0 is copied back unchanged, not reduced to 0 or 1 as it is on the
                // way in.
                if (engineSet != null && dlgSet.ItemExist(0))
                    engineSet.SetUInt(16385,
                                        6,
                                        dlgSet.GetUInt(0));

                if (engineSet != null && dlgSet.ItemExist(8))
                    engineSet.SetUInt(16392,
                                        6,
                                        dlgSet.GetUInt(8));

                if (engineSet != null && dlgSet.ItemExist(9))
                    engineSet.SetFloat(16387, 10, dlgSet.GetFloat(9));
                if (engineSet != null && dlgSet.ItemExist(10))
                    engineSet.SetFloat(16388, 10, dlgSet.GetFloat(10));
                if (engineSet != null && dlgSet.ItemExist(11))
                    engineSet.SetUInt(16389, 8, dlgSet.GetUInt(11));
                if (engineSet != null && dlgSet.ItemExist(1))
                    engineSet.SetFloat(16386, 10, dlgSet.GetFloat(1));
                if (engineSet != null && dlgSet.ItemExist(12))
                    engineSet.SetString(16390, dlgSet.GetString(12));
                if (engineSet != null && dlgSet.ItemExist(4))
                    engineSet.SetUInt(16394, 6, dlgSet.GetUInt(4));
                // Item 6 is handled after item 8, so when both exist, item 6's value is the one
                // left in engine item 16392.
                if (engineSet != null && dlgSet.ItemExist(6))
                {
                    // The engine set is stored under HSL_PROPERTY_CREATE_MOVIE only on this
                    // branch, before item 13 is written to it. A run without dialog item 6 leaves
                    // the property untouched.
                    engineSet.SetUInt(16392, 6, dlgSet.GetUInt(6));
                    // Frame 변수로 설정 해주기.
                    HslApp.Instance.AppProperty.SetProperty(HslDef.HslFrameProperty.HSL_PROPERTY_CREATE_MOVIE, engineSet);
                }

                if (engineSet != null && dlgSet.ItemExist(13))
                    engineSet.SetString(16395, dlgSet.GetString(13));

                return engineSet;
            }
        }
    }
}
