using TalretecParameterSetModule;
using Talretec.Office;
using Talretec.Office.Dlg;
using Lannelia.Define;

namespace Lannelia.Actor.Format
{
    /// <summary>
    /// Page setup dialog; converts page size types between the dialog's list and the engine's enum.
    /// </summary>
    class PageSetupDlgActor : LanneliaDlgActor
    {
        public PageSetupDlgActor()
            : base()
        {
        }

        /// <summary>
        /// Before the dialog opens, the engine size type in the Size item is replaced with the
        /// dialog's list index.
        /// </summary>
        protected override void OnUpdateDlgSet(TalretecParameterSet dlgSet)
        {
            int engineType = (int)dlgSet.GetUInt(PageSetupDialog.Size);
            int width = (int)dlgSet.GetUInt(PageSetupDialog.Width);
            int height = (int)dlgSet.GetUInt(PageSetupDialog.Height);
            dlgSet.SetUInt(PageSetupDialog.Size, Type.UInt, this.GetDlgPageType((LanneliaDef.ST_SlideSizeType)engineType, width, height));
        }

        /// <summary>
        /// After the dialog closes, the chosen list index is turned back into the engine size type.
        /// </summary>
        protected override void OnUpdateEngineSet(TalretecParameterSet engineSet)
        {
            int dlgType = (int)engineSet.GetUInt(LanneliaDef.ID_PAGE_TYPE);
            engineSet.SetUInt(LanneliaDef.ID_PAGE_TYPE, Type.UInt, (int)this.GetPageType(dlgType));
        }

        /// <summary>
        /// Unknown indexes map to custom. The dialog's Wide entry also falls to the default and
        /// becomes custom, so the custom width and height decide the size.
        /// </summary>
        private LanneliaDef.ST_SlideSizeType GetPageType(int index)
        {
            switch (index)
            {
                case (int)PageSetupDialog.PageType.Type4_3:
                    return LanneliaDef.ST_SlideSizeType.ST_SlideSizeType_screen4x3;
                case (int)PageSetupDialog.PageType._16_9:
                    return LanneliaDef.ST_SlideSizeType.ST_SlideSizeType_screen16x9;
                case (int)PageSetupDialog.PageType._16_10:
                    return LanneliaDef.ST_SlideSizeType.ST_SlideSizeType_screen16x10;
                case (int)PageSetupDialog.PageType.Letter:
                    return LanneliaDef.ST_SlideSizeType.ST_SlideSizeType_letter;
                case (int)PageSetupDialog.PageType.Ledger:
                    return LanneliaDef.ST_SlideSizeType.ST_SlideSizeType_ledger;
                case (int)PageSetupDialog.PageType.A3:
                    return LanneliaDef.ST_SlideSizeType.ST_SlideSizeType_A3;
                case (int)PageSetupDialog.PageType.A4:
                    return LanneliaDef.ST_SlideSizeType.ST_SlideSizeType_A4;
                case (int)PageSetupDialog.PageType.B4ISO:
                    return LanneliaDef.ST_SlideSizeType.ST_SlideSizeType_B4ISO;
                case (int)PageSetupDialog.PageType.B5ISO:
                    return LanneliaDef.ST_SlideSizeType.ST_SlideSizeType_B5ISO;
                case (int)PageSetupDialog.PageType._35mm:
                    return LanneliaDef.ST_SlideSizeType.ST_SlideSizeType_35mm;
                case (int)PageSetupDialog.PageType.Overhead:
                    return LanneliaDef.ST_SlideSizeType.ST_SlideSizeType_overhead;
                case (int)PageSetupDialog.PageType.Banner:
                    return LanneliaDef.ST_SlideSizeType.ST_SlideSizeType_banner;
                case (int)PageSetupDialog.PageType.Custom:
                    return LanneliaDef.ST_SlideSizeType.ST_SlideSizeType_custom;
                default:
                    return LanneliaDef.ST_SlideSizeType.ST_SlideSizeType_custom;
            }
        }

        private int GetDlgPageType(LanneliaDef.ST_SlideSizeType type, int width, int height)
        {
            switch (type)
            {
                case LanneliaDef.ST_SlideSizeType.ST_SlideSizeType_screen4x3:
                    return (int)PageSetupDialog.PageType.Type4_3;
                case LanneliaDef.ST_SlideSizeType.ST_SlideSizeType_screen16x9:
                    return (int)PageSetupDialog.PageType._16_9;
                case LanneliaDef.ST_SlideSizeType.ST_SlideSizeType_screen16x10:
                    return (int)PageSetupDialog.PageType._16_10;
                case LanneliaDef.ST_SlideSizeType.ST_SlideSizeType_letter:
                    return (int)PageSetupDialog.PageType.Letter;
                case LanneliaDef.ST_SlideSizeType.ST_SlideSizeType_ledger:
                    return (int)PageSetupDialog.PageType.Ledger;
                case LanneliaDef.ST_SlideSizeType.ST_SlideSizeType_A3:
                    return (int)PageSetupDialog.PageType.A3;
                case LanneliaDef.ST_SlideSizeType.ST_SlideSizeType_A4:
                    return (int)PageSetupDialog.PageType.A4;
                case LanneliaDef.ST_SlideSizeType.ST_SlideSizeType_B4ISO:
                    return (int)PageSetupDialog.PageType.B4ISO;
                case LanneliaDef.ST_SlideSizeType.ST_SlideSizeType_B5ISO:
                    return (int)PageSetupDialog.PageType.B5ISO;
                case LanneliaDef.ST_SlideSizeType.ST_SlideSizeType_35mm:
                    return (int)PageSetupDialog.PageType._35mm;
                case LanneliaDef.ST_SlideSizeType.ST_SlideSizeType_overhead:
                    return (int)PageSetupDialog.PageType.Overhead;
                case LanneliaDef.ST_SlideSizeType.ST_SlideSizeType_banner:
                    return (int)PageSetupDialog.PageType.Banner;
                case LanneliaDef.ST_SlideSizeType.ST_SlideSizeType_custom:
                    // A custom size of 12192000 x 6858000 EMU, in either orientation, is shown as
                    // Wide.
                    if ((width == 12192000 && height == 6858000) || (width == 6858000 && height == 12192000))
                        return (int)PageSetupDialog.PageType.Wide;
                    return (int)PageSetupDialog.PageType.Custom;
                default:
                    return (int)PageSetupDialog.PageType.Custom;
            }
        }

        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter converter = new ParameterSetConverter(0, this.SetId);

            // All items go from the dialog to the engine only; widths, heights and the left margin
            // use item type 8, while the top margin uses Type.UInt.
            converter.Add(PageSetupDialog.Size, Type.UInt, LanneliaDef.ID_PAGE_TYPE, (NetType)Type.UInt, 
                false, ParameterSetConverter.ConvertDir.DIR_D2E);

            converter.Add(PageSetupDialog.Width, 8, LanneliaDef.ID_PAGE_WIDTH, (NetType)8, 
                false, ParameterSetConverter.ConvertDir.DIR_D2E);

            converter.Add(PageSetupDialog.Height, 8, LanneliaDef.ID_PAGE_HEIGHT, (NetType)8, 
                false, ParameterSetConverter.ConvertDir.DIR_D2E);

            converter.Add(PageSetupDialog.Scale, Type.UInt, LanneliaDef.ID_PAGE_SCALE, (NetType)Type.UInt, 
                false, ParameterSetConverter.ConvertDir.DIR_D2E);

            converter.Add(PageSetupDialog.Margin_On, Type.UInt, LanneliaDef.ID_PAGE_MARGIN_ON, (NetType)Type.UInt, 
                false, ParameterSetConverter.ConvertDir.DIR_D2E);

            converter.Add(PageSetupDialog.Margin_Left, 8, LanneliaDef.ID_PAGE_MARGIN_LEFT, (NetType)8,
                false, ParameterSetConverter.ConvertDir.DIR_D2E);

            converter.Add(PageSetupDialog.Margin_Top, Type.UInt, LanneliaDef.ID_PAGE_MARGIN_TOP, (NetType)Type.UInt,
                false, ParameterSetConverter.ConvertDir.DIR_D2E);

            return converter;
        }
    }
}
