/*
 * Zoom dialog actor whose converter translates between the engine's VIEW_ZOOM parameter set and
 * the dialog's numbered items. ToDlgSet fills dialog items 0 to 4 from the engine set: preset
 * index, ratio, mode, style and percent size. It uses three private helpers for these. ToEngineSet
 * reads back only the mode (item 2) and the ratio (item 1). When the engine's user-focus flag is
 * set, it overrides both the mode and the preset index.
 */
using Hnc.Office.Dlg;
using Hsl.Actor;
using HncParameterSetModule;

namespace Hsl.Actor.View
{

/// <summary>
/// 显示比例对话框的处理类型
/// </summary>
class ZoomDlgActor : HslDlgActor
{
    protected override IParameterSetConverter OnCreateParameterSetConverter()
    {
        // The dialog side uses set id 0 and the engine side the actor's SetId.
        return new ZoomDlgParameterSetConverter(0, SetId);
    }

    class ZoomDlgParameterSetConverter : IParameterSetConverter
    {
        /// <summary>
        /// Set ids fixed at construction; each conversion creates a new set with one of them and
        /// hands it to the caller.
        /// </summary>
        int dlgSetId;
        int engineSetId;
        public ZoomDlgParameterSetConverter(int dlgSetId, int engineSetId)
        {
            this.dlgSetId = dlgSetId;
            this.engineSetId = engineSetId;
        }

        /// <summary>
        /// Builds a new dialog set; the engine set is only read.
        /// </summary>
        public HncParameterSet ToDlgSet(HncParameterSet engineSet)
        {
            HncParameterSet set = new HncParameterSet(dlgSetId);

            //ratio
            set.SetUInt(1, (int)HncParameterType.VT_UINT, engineSet.GetUInt((int)HncParameterId.VIEW_ZOOM_RATIO));

            //dialog style
            bool userFocus = (engineSet.GetUInt((int)HncParameterId.VIEW_ZOOM_SET_USER_FOCUS) == 0) ? false : true;
            // The mode must be computed before the index, because GetZoomIndex branches on the
            // mode already chosen.
            int dlgStyle = GetDialogStyle(engineSet, set);
            set.SetUInt(3, (int)HncParameterType.VT_UINT, dlgStyle);

            //mode
            int dlgMode = GetZoomMode(engineSet, set, userFocus);
            set.SetUInt(2, (int)HncParameterType.VT_UINT, dlgMode);

            //enum
            int index = GetZoomIndex(engineSet, set, userFocus, dlgMode);
            set.SetUInt(0, (int)HncParameterType.VT_UINT, index);

            // Percent size is optional in the engine set; when it is absent, item 4 is written as
            // 0 so the dialog always has it.
            if (engineSet.ItemExist((int)HncParameterId.VIEW_ZOOM_PERCENT_SIZE))
            {
                set.SetUInt(4, 6, engineSet.GetUInt((int)HncParameterId.VIEW_ZOOM_PERCENT_SIZE));
            }
            else
            {
                set.SetUInt(4, 6, 0);
            }
            return set;
        }
        /// <summary>
        /// Maps the engine dialog style to a dialog enum. NORMAL gives ENUM_0, SWIPER and SORTER
        /// both give ENUM_1, ATTACH gives ENUM_2 and APPENDABLE gives ENUM_3. Any other value gives
        /// ENUM_4.
        /// </summary>
        private int GetDialogStyle(HncParameterSet engineSet, HncParameterSet dlgSet)
        {
            int engineStyle = (int)engineSet.GetUInt((int)HncParameterId.VIEW_ZOOM_DIALOG_STYLE);
            int dlgStyle = 0;
            switch (engineStyle)
            {
                case (int)HncReservedParameterEnum.VIEW_ZOOM_DIALOG_DLGSTYLE_NORMAL:
                    {
                        dlgStyle = (int)HncReservedParameterEnum.VT_UINT_ENUM_0;
                    }
                    break;
                case (int)HncReservedParameterEnum.VIEW_ZOOM_DIALOG_DLGSTYLE_SWIPER:
                case (int)HncReservedParameterEnum.VIEW_ZOOM_DIALOG_DLGSTYLE_SORTER:
                    {
                        dlgStyle = (int)HncReservedParameterEnum.VT_UINT_ENUM_1;
                    }
                    break;
                case (int)HncReservedParameterEnum.VIEW_ZOOM_DIALOG_DLGSTYLE_ATTACH:
                    {
                        dlgStyle = (int)HncReservedParameterEnum.VT_UINT_ENUM_2;
                    }
                    break;
                case (int)HncReservedParameterEnum.VIEW_ZOOM_DIALOG_DLGSTYLE_APPENDABLE:
                    {
                        dlgStyle = (int)HncReservedParameterEnum.VT_UINT_ENUM_3;
                    }
                    break;
                default:
                    {
                        dlgStyle = (int)HncReservedParameterEnum.VT_UINT_ENUM_4;
                    }
                    break;
            }
            return dlgStyle;
        }

        /// <summary>
        /// RATIO, FIT and FITWIDTH_WITH_PAGEMARGIN map to ENUM_0, ENUM_1 and ENUM_2, and any other
        /// engine mode leaves 0. When userFocus is set, the result is ENUM_0 whatever the engine
        /// mode.
        /// </summary>
        private int GetZoomMode(HncParameterSet engineSet, HncParameterSet dlgSet, bool userFocus)
        {
            int engineMode = (int)engineSet.GetUInt((int)HncParameterId.VIEW_ZOOM_MODE);
            int dlgMode = 0;
            switch (engineMode)
            {
                case (int)HncReservedParameterEnum.VIEW_ZOOM_MODE_TYPE_RATIO:
                    dlgMode = (int)HncReservedParameterEnum.VT_UINT_ENUM_0;
                    break;
                case (int)HncReservedParameterEnum.VIEW_ZOOM_MODE_TYPE_FIT:
                    dlgMode = (int)HncReservedParameterEnum.VT_UINT_ENUM_1;
                    break;
                case (int)HncReservedParameterEnum.VIEW_ZOOM_MODE_TYPE_FITWIDTH_WITH_PAGEMARGIN:
                    dlgMode = (int)HncReservedParameterEnum.VT_UINT_ENUM_2;
                    break;
            }
            if (userFocus)
            {
                dlgMode = (int)HncReservedParameterEnum.VT_UINT_ENUM_0;
            }
            return dlgMode;
        }

        /// <summary>
        /// Chooses the dialog preset. userFocus gives ENUM_8. Otherwise mode ENUM_1 gives ENUM_6
        /// and mode ENUM_2 gives ENUM_7. In ratio mode, the engine ratio is matched against the six
        /// VE_UINT_ZOOM_ENUM values, with ZOOM_ENUM_n giving ENUM_(n-1); for example, ZOOM_ENUM_3
        /// gives ENUM_2. An unmatched ratio gives ENUM_8.
        /// </summary>
        private int GetZoomIndex(HncParameterSet engineSet, HncParameterSet dlgSet, bool userFocus, int dlgMode)
        {
            int engineRatio = (int)engineSet.GetUInt((int)HncParameterId.VIEW_ZOOM_RATIO);
            int index = 0;

            if (userFocus)
            {
                index = (int)HncReservedParameterEnum.VT_UINT_ENUM_8;
            }
            else
            {
                if (dlgMode == (int)HncReservedParameterEnum.VT_UINT_ENUM_1)
                {
                    index = (int)HncReservedParameterEnum.VT_UINT_ENUM_6;
                }
                else if (dlgMode == (int)HncReservedParameterEnum.VT_UINT_ENUM_2)
                {
                    index = (int)HncReservedParameterEnum.VT_UINT_ENUM_7;
                }
                else
                {
                    // if enum
                    if (engineRatio == (int)HncReservedParameterEnum.VE_UINT_ZOOM_ENUM_1)
                    {
                        index = (int)HncReservedParameterEnum.VT_UINT_ENUM_0;
                    }
                    else if (engineRatio == (int)HncReservedParameterEnum.VE_UINT_ZOOM_ENUM_2)
                    {
                        index = (int)HncReservedParameterEnum.VT_UINT_ENUM_1;
                    }
                    else if (engineRatio == (int)HncReservedParameterEnum.VE_UINT_ZOOM_ENUM_3)
                    {
                        index = (int)HncReservedParameterEnum.VT_UINT_ENUM_2;
                    }
                    else if (engineRatio == (int)HncReservedParameterEnum.VE_UINT_ZOOM_ENUM_4)
                    {
                        index = (int)HncReservedParameterEnum.VT_UINT_ENUM_3;
                    }
                    else if (engineRatio == (int)HncReservedParameterEnum.VE_UINT_ZOOM_ENUM_5)
                    {
                        index = (int)HncReservedParameterEnum.VT_UINT_ENUM_4;
                    }
                    else if (engineRatio == (int)HncReservedParameterEnum.VE_UINT_ZOOM_ENUM_6)
                    {
                        index = (int)HncReservedParameterEnum.VT_UINT_ENUM_5;
                    }
                    else
                    {
                        index = (int)HncReservedParameterEnum.VT_UINT_ENUM_8;
                    }
                }
            }
            return index;
        }

        /// <summary>
        /// Reverse mapping that reads only dialog items 2 and 1. Mode ENUM_0, ENUM_1 and ENUM_2
        /// become RATIO, FIT and FITWIDTH_WITH_PAGEMARGIN, and any other mode value writes no mode
        /// item. The ratio in item 1 is copied in every case. Style, preset index and percent size
        /// are not carried back.
        /// </summary>
        public HncParameterSet ToEngineSet(HncParameterSet dlgSet)
        {
            HncParameterSet set = new HncParameterSet(engineSetId);
            int dlgIndex = (int)dlgSet.GetUInt(2);
            if (dlgIndex == (int)HncReservedParameterEnum.VT_UINT_ENUM_0)
            {
                set.SetUInt((int)HncParameterId.VIEW_ZOOM_MODE, (int)HncParameterType.VT_UINT, (int)HncReservedParameterEnum.VIEW_ZOOM_MODE_TYPE_RATIO);
            }
            else if (dlgIndex == (int)HncReservedParameterEnum.VT_UINT_ENUM_1)
            {
                set.SetUInt((int)HncParameterId.VIEW_ZOOM_MODE, (int)HncParameterType.VT_UINT, (int)HncReservedParameterEnum.VIEW_ZOOM_MODE_TYPE_FIT);
            }
            else if (dlgIndex == (int)HncReservedParameterEnum.VT_UINT_ENUM_2)
            {
                set.SetUInt((int)HncParameterId.VIEW_ZOOM_MODE, (int)HncParameterType.VT_UINT, (int)HncReservedParameterEnum.VIEW_ZOOM_MODE_TYPE_FITWIDTH_WITH_PAGEMARGIN);
            }
            set.SetUInt((int)HncParameterId.VIEW_ZOOM_RATIO, (int)HncParameterType.VT_UINT, dlgSet.GetUInt(1));

            return set;
        }
    }
}
}
