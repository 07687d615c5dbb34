/*
 * Page setup dialog actor that translates the slide size type between the engine's enum and the
 * dialog's page type list. The converter copies the size, width, height, scale and margin items to
 * engine ids. OnUpdateDlgSet rewrites the size item of the dialog set in place as a dialog page
 * index, and OnUpdateEngineSet rewrites the dialog's choice back into an engine size type. The two
 * maps are nearly inverse; the exception is the wide entry, which exists only on the dialog side.
 */
using HncParameterSetModule;
using Hnc.Office;
using Hnc.Office.Dlg;
using Hsl.Define;

namespace Hsl.Actor.Format
{
    class PageSetupDlgActor : HslDlgActor
    {
        public PageSetupDlgActor()
            : base()
        {
        }

        /// <summary>
        /// The size item arrives holding the engine size type and is overwritten with the dialog
        /// index. Width and height are read from the same set so that a custom type can be told
        /// apart from the wide size.
        /// </summary>
        protected override void OnUpdateDlgSet(HncParameterSet dlgSet)
        {
            int engineType = (int)dlgSet.GetUInt(PageSetupDialog.Size);
            int width = (int)dlgSet.GetUInt(PageSetupDialog.Width);
            int height = (int)dlgSet.GetUInt(PageSetupDialog.Height);
            dlgSet.SetUInt(PageSetupDialog.Size, Type.UInt, this.GetDlgPageType((HslDef.ST_SlideSizeType)engineType, width, height));
        }

        /// <summary>
        /// The page type item holds the dialog index on entry and the engine size type on exit.
        /// </summary>
        protected override void OnUpdateEngineSet(HncParameterSet engineSet)
        {
            int dlgType = (int)engineSet.GetUInt(HslDef.ID_PAGE_TYPE);
            engineSet.SetUInt(HslDef.ID_PAGE_TYPE, Type.UInt, (int)this.GetPageType(dlgType));
        }

        /// <summary>
        /// Maps a dialog index to an engine type. Any index without a case, including the wide
        /// entry, becomes custom. So choosing wide sends custom, and the width and height items
        /// carry the actual size.
        /// </summary>
        private HslDef.ST_SlideSizeType GetPageType(int index)
        {
            switch (index)
            {
                case (int)PageSetupDialog.PageType.Type4_3:
                    return HslDef.ST_SlideSizeType.ST_SlideSizeType_screen4x3;
                case (int)PageSetupDialog.PageType._16_9:
                    return HslDef.ST_SlideSizeType.ST_SlideSizeType_screen16x9;
                case (int)PageSetupDialog.PageType._16_10:
                    return HslDef.ST_SlideSizeType.ST_SlideSizeType_screen16x10;
                case (int)PageSetupDialog.PageType.Letter:
                    return HslDef.ST_SlideSizeType.ST_SlideSizeType_letter;
                case (int)PageSetupDialog.PageType.Ledger:
                    return HslDef.ST_SlideSizeType.ST_SlideSizeType_ledger;
                case (int)PageSetupDialog.PageType.A3:
                    return HslDef.ST_SlideSizeType.ST_SlideSizeType_A3;
                case (int)PageSetupDialog.PageType.A4:
                    return HslDef.ST_SlideSizeType.ST_SlideSizeType_A4;
                case (int)PageSetupDialog.PageType.B4ISO:
                    return HslDef.ST_SlideSizeType.ST_SlideSizeType_B4ISO;
                case (int)PageSetupDialog.PageType.B5ISO:
                    return HslDef.ST_SlideSizeType.ST_SlideSizeType_B5ISO;
                case (int)PageSetupDialog.PageType._35mm:
                    return HslDef.ST_SlideSizeType.ST_SlideSizeType_35mm;
                case (int)PageSetupDialog.PageType.Overhead:
                    return HslDef.ST_SlideSizeType.ST_SlideSizeType_overhead;
                case (int)PageSetupDialog.PageType.Banner:
                    return HslDef.ST_SlideSizeType.ST_SlideSizeType_banner;
                case (int)PageSetupDialog.PageType.Custom:
                    return HslDef.ST_SlideSizeType.ST_SlideSizeType_custom;
                default:
                    return HslDef.ST_SlideSizeType.ST_SlideSizeType_custom;
            }
        }

        /// <summary>
        /// Maps an engine type to a dialog index. Custom is shown as wide when the size is 12192000
        /// by 6858000 in either orientation. For example, custom 6858000x12192000 shows as wide,
        /// while custom 10000000x6858000 shows as custom. Unknown types also show as custom.
        /// </summary>
        private int GetDlgPageType(HslDef.ST_SlideSizeType type, int width, int height)
        {
            switch (type)
            {
                case HslDef.ST_SlideSizeType.ST_SlideSizeType_screen4x3:
                    return (int)PageSetupDialog.PageType.Type4_3;
                case HslDef.ST_SlideSizeType.ST_SlideSizeType_screen16x9:
                    return (int)PageSetupDialog.PageType._16_9;
                case HslDef.ST_SlideSizeType.ST_SlideSizeType_screen16x10:
                    return (int)PageSetupDialog.PageType._16_10;
                case HslDef.ST_SlideSizeType.ST_SlideSizeType_letter:
                    return (int)PageSetupDialog.PageType.Letter;
                case HslDef.ST_SlideSizeType.ST_SlideSizeType_ledger:
                    return (int)PageSetupDialog.PageType.Ledger;
                case HslDef.ST_SlideSizeType.ST_SlideSizeType_A3:
                    return (int)PageSetupDialog.PageType.A3;
                case HslDef.ST_SlideSizeType.ST_SlideSizeType_A4:
                    return (int)PageSetupDialog.PageType.A4;
                case HslDef.ST_SlideSizeType.ST_SlideSizeType_B4ISO:
                    return (int)PageSetupDialog.PageType.B4ISO;
                case HslDef.ST_SlideSizeType.ST_SlideSizeType_B5ISO:
                    return (int)PageSetupDialog.PageType.B5ISO;
                case HslDef.ST_SlideSizeType.ST_SlideSizeType_35mm:
                    return (int)PageSetupDialog.PageType._35mm;
                case HslDef.ST_SlideSizeType.ST_SlideSizeType_overhead:
                    return (int)PageSetupDialog.PageType.Overhead;
                case HslDef.ST_SlideSizeType.ST_SlideSizeType_banner:
                    return (int)PageSetupDialog.PageType.Banner;
                case HslDef.ST_SlideSizeType.ST_SlideSizeType_custom:
                    if ((width == 12192000 && height == 6858000) || (width == 6858000 && height == 12192000))
                        return (int)PageSetupDialog.PageType.Wide;
                    return (int)PageSetupDialog.PageType.Custom;
                default:
                    return (int)PageSetupDialog.PageType.Custom;
            }
        }

        /// <summary>
        /// Registers seven items, all using DIR_D2E. Width, height and the left margin use type
        /// code 8 on both sides, and the others use unsigned int.
        /// </summary>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter converter = new ParameterSetConverter(0, this.SetId);

            converter.Add(PageSetupDialog.Size, Type.UInt, HslDef.ID_PAGE_TYPE, (NetType)Type.UInt, 
                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.DIR_D2E);

            converter.Add(PageSetupDialog.Width, 8, HslDef.ID_PAGE_WIDTH, (NetType)8, 
                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.DIR_D2E);

            converter.Add(PageSetupDialog.Height, 8, HslDef.ID_PAGE_HEIGHT, (NetType)8, 
                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.DIR_D2E);

            converter.Add(PageSetupDialog.Scale, Type.UInt, HslDef.ID_PAGE_SCALE, (NetType)Type.UInt, 
                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.DIR_D2E);

            converter.Add(PageSetupDialog.Margin_On, Type.UInt, HslDef.ID_PAGE_MARGIN_ON, (NetType)Type.UInt, 
                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.DIR_D2E);

            converter.Add(PageSetupDialog.Margin_Left, 8, HslDef.ID_PAGE_MARGIN_LEFT, (NetType)8,
                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.DIR_D2E);

            converter.Add(PageSetupDialog.Margin_Top, Type.UInt, HslDef.ID_PAGE_MARGIN_TOP, (NetType)Type.UInt,
                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.DIR_D2E);

            return converter;
        }
    }
}
