/*
 * Declares the identifiers the cell format dialog uses for its controls and parameter-set items,
 * plus thin subclasses that each open the same dialog in a different mode. The subclasses differ
 * only in the sheetStyle, startTab, Marker or Caption that their constructors assign, and all
 * layout and behaviour come from ShowCellFormatDlg. Choosing a subclass is thus how a caller picks
 * which tab pages appear and which one is shown first.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using Hnc.Controls.AttrType;
using MessageBox = Hnc.Controls.MessageBox;
using System.Windows.Interop;
using MessageBoxButtons = System.Windows.MessageBoxButton;
using MessageBoxIcon = System.Windows.MessageBoxImage;
using System.Windows.Media;
using System.Windows;
using System.Text;
using DColor = System.Drawing.Color;
using HclParameterSetModule;

namespace Hcl.Dialog
{
    public partial class ShowCellFormatDlg : HclParameterSetDlg
    {
        #region items、sets

        ///
        /// 定义各控件 id、set_id 编号
        ///
        public enum ItemId
        {
            /// <summary>
            /// None is -1, so the members after it number up from 0: IDC_CF_IsEditingMode is 0,
            /// IDC_CF_Protection_Modified is 14, IDC_OBJFMT_TextDirection is 15 and
            /// IDC_FormatString is 16. Every later value is implicit, so inserting or reordering a
            /// member shifts all the ids after it.
            /// </summary>
            None = -1,


            IDC_CF_IsEditingMode, //셀编辑模式标志
            IDC_CF_IsObjectFormat, // set 对象标志
            IDC_CF_InStyle, // 在 Style 中修改标志
            IDC_CF_InConditional, //셀서식修改标志
            IDC_CF_Select_WholeSheet, //全表查询标志
            IDC_CF_Select_InTable, //在表内查询标志
            IDC_CF_Select_InMultiRows, //在多行查询标志
            IDC_CF_Select_InMultiCols, //在多列查询标志
            IDC_CF_ValueFormat_Modified, //셀数字修改标志
            IDC_CF_Align_Modified, // 셀对齐修改标志
            IDC_CF_CharShape_Modified, //셀글꼴修改标志
            IDC_CF_CharShapeExt_Modified, //셀글꼴修改标志
            IDC_CF_Border_Modified, // 镶边修改标志
            IDC_CF_Pattern_Modified, // 图案修改标志
            IDC_CF_Protection_Modified, // 보호修改标志

            IDC_OBJFMT_TextDirection, //对象格式-文本方向

            // 数字 tabpage
            IDC_FormatString, //编辑
            IDC_PS_BasicMask,

            // 对齐 tabpage
            IDC_H_AlignmentCombo,
            IDC_V_AlignmentCombo,
            IDC_WordWrapCheck,
            IDC_FitIntoCellCheck,
            IDC_MergeCellCheck,
            IDC_LeftMarginSpin,
            IDC_RightMarginSpin,
            IDC_IndentationRadio,
            IDC_IndentationSpin,
            IDC_LineSpacingCombo,
            IDC_LineSpacingSpin,
            IDC_ParaTopSpin,
            IDC_ParaBottomSpin,
            IDC_KorUnitCombo,
            IDC_EngUnitCombo,
            IDC_MinSpacingSpin,
            IDC_ReadOrderRadio,
            IDC_TextRotationSpin,

            // 글꼴 tabpage
            IDC_CharShape,
            IDC_CS_BasicMask,
            IDC_CS_Face_Mask,
            IDC_FaceNameCombo,
            IDC_FaceType,
            IDC_StandardSizeSpin,
            IDC_RelativeSizeSpin,
            IDS_TextPositionSpin,
            IDC_TextWidthStandardSpin,
            IDC_TextSpacingSpin,
            IDC_TextBoldButton,
            IDC_TextItalicButton,
            IDC_TextUnderlineButton,
            IDC_TextAccUnderlineButton,
            IDC_TextStlikeOutButton,
            IDC_TextOutlineButton,
            IDC_TextShadowButton,
            IDC_TextEmbossButton,
            IDC_TextEngraveButton,
            IDC_TextSuperScriptButton,
            IDC_TextSubScriptButton,
            IDC_TextColorButton,
            IDC_ColorButton_TextShadeColor,
            IDC_UnderlineLocationCombo,
            IDC_UnderlingStyleCombo,
            IDC_UnderlineColorButton,
            IDC_AccUnderlineStyleCombo,
            IDC_AccUnderlineColorButton,
            IDC_StlikeOutStyleCombo,
            IDC_StlikeOutStyleColorButton,
            IDC_CS_Emboss,
            IDC_CS_Engrave,
            IDC_CS_ExtMask,
            IDC_ShadowRadio,
            IDC_ShadowColorButton,
            IDC_DirectionXSpin,
            IDC_DirectionYSpin,
            IDC_OutlineShapeCombo,
            IDC_OutlinePointDotCombo,
            IDC_BlankMatchCheck,
            IDC_KerningCheck,

            // 테두리 tabpage
            IDC_BDS_HInside,
            IDC_BDS_VInside,
            IDC_BDS_Top,
            IDC_BDS_Left,
            IDC_BDS_Bottom,
            IDC_BDS_Right,
            IDC_BDS_DiagDown,
            IDC_BDS_DiagUp,
            IDC_BDC_HInside,
            IDC_BDC_VInside,
            IDC_BDC_Top,
            IDC_BDC_Left,
            IDC_BDC_Bottom,
            IDC_BDC_Right,
            IDC_BDC_DiagDown,
            IDC_BDC_DiagUp,

            // 무늬 tabpage
            IDC_FI_Pattern,
            IDC_FI_Pattern_FG,
            IDC_FI_Pattern_BG,

            // 보호 tabpage
            IDC_LockCheck,
            IDC_HiddenCheck,
        };


        /// <summary>
        /// eNone is -1 and the three positions take 0, 1 and 2 in declaration order.
        /// </summary>
        private enum MinusPos
        {
            eNone = -1,
            ePreCurrencySymbol,
            ePreNumber,
            ePostNumber,
           
        };

        /// <summary>
        /// Main is the only member, so its value is 0.
        /// </summary>
        public enum SetId
        {
            Main,
        };
        #endregion
    }

    /// <summary>
    /// 글꼴
    /// </summary>
    public class FontDlg : ShowCellFormatDlg
    {
        public FontDlg(Hnc.Controls.Engine engine)
            : base(engine)
        {
            // This runs after the base constructor has returned, so the new start tab takes effect
            // only through ShowCellFormatDlg code that reads startTab later.
            startTab = CellFormatTabItemType.eCharShape;
        }
    }

    /// <summary>
    /// 其他边框
    /// </summary>
    public class OtherBordersDlg : ShowCellFormatDlg
    {
        public OtherBordersDlg(Hnc.Controls.Engine engine)
            : base(engine)
        {
            startTab = CellFormatTabItemType.eBorder;
        }
    };

    /// <summary>
    /// 셀서식对话框   单元格格式
    /// </summary>
    public class CellFormatDlg : ShowCellFormatDlg
    {
        public CellFormatDlg(Hnc.Controls.Engine engine)
            : base(engine)
        {
            // Only sheetStyle is set here, so the start tab is whatever ShowCellFormatDlg leaves
            // in startTab.
            sheetStyle = ESheetStyle.ePTData;
        }

        /// <summary>
        /// Chains to the engine-only constructor, so sheetStyle is already set when the marker is
        /// assigned.
        /// </summary>
        public CellFormatDlg(Hnc.Controls.Engine engine, HclAppModule.HclMarker marker)
            : this(engine)
        {
            Marker = marker;
        }
    }
    /// <summary>
    /// 특정 셀서식(조건부 서식 DXF 格式)
    /// 设置条件 样式 下 的 自定义 对话框
    /// </summary>
    public class ConditionFormatDXFFormatDlg : ShowCellFormatDlg
    {
        public ConditionFormatDXFFormatDlg(Hnc.Controls.Engine engine)
            : base(engine)
        {

            // Pairs the DXF sheet style with the font page as the first tab, which is the same
            // start tab FontDlg and HeaderFooterFontSetupDlg use.
            sheetStyle = ESheetStyle.eConditionalFormatDXF;
            startTab = CellFormatTabItemType.eCharShape;
        }
    };

    public class ShowShapeFontParaDlg : ShowCellFormatDlg
    {
        public ShowShapeFontParaDlg(Hnc.Controls.Engine engine)
            : base(engine)
        {
            this.sheetStyle = ESheetStyle.eFontAlign; //显示 两个 tabPage
            startTab = ShowCellFormatDlg.CellFormatTabItemType.eAlignment; // 第一页为 对齐 页

            // Replaces the caption with a string from the engine's string table, overriding any
            // caption the base constructor set.
            base.Caption = base.Engine.StringManager.GetString("IDS_FontParaDlg", false);
        }
    };

    /// <summary>
    /// 页眉 / 页脚 -- 글꼴
    /// </summary>
    public class HeaderFooterFontSetupDlg : ShowCellFormatDlg
    {
        public HeaderFooterFontSetupDlg(Hnc.Controls.Engine engine)
            : base(engine)
        {
            // Differs from FontDlg only in also setting sheetStyle, which FontDlg leaves at the
            // base default.
            sheetStyle = ESheetStyle.eFont;
            startTab = CellFormatTabItemType.eCharShape;
        }
    }

}
