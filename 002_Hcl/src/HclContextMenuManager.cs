/*
 * Turns context-menu type numbers into menu ids and trims each menu to match the state it is
 * opened in. OnInit fills the supplied map with this product's type-to-id pairs before handing the
 * map to base.OnInit. OnModify receives a menu with its type and a style word of flag bits,
 * decodes the bits into booleans, and hides or disables items for cell contents, pictures,
 * drag-and-drop, autofill and row or column headings. The external-data type is left as it is, and
 * only types outside these branches reach base.OnModify.
 */
using System.Collections.Generic;
using Hnc.Controls;
using Hnc.Controls.Manager;
using Hnc.Controls.Views;
using Hnc.Office.Controls.Manager;
using Hnc;
using Hnc.Controls.Widgets;

namespace Hcl
{
    public sealed class HclContextMenuManager : OfficeContextMenuManager
    {
        #region 构造

        public HclContextMenuManager(Engine engine)
            : base(engine)
        {
        }

        /// <summary>
        /// A null map returns at once, so base.OnInit is not called in that case either.
        /// IDictionary.Add throws on a key that is already present, so each type value can be
        /// registered only once, whether here or in base.OnInit.
        /// </summary>
        protected override void OnInit(IDictionary<int, string> menuMap)
        {
            if (menuMap == null)
                return;

            menuMap.Add((int)CONTEXTMENUTYPE.CONTEXTMENUTYPE_CELLCONTENTS, "IDC_CellContents");
            menuMap.Add((int)CONTEXTMENUTYPE.CONTEXTMENUTYPE_COLUMNHEADING, "IDC_ColHeader");
            menuMap.Add((int)CONTEXTMENUTYPE.CONTEXTMENUTYPE_ROWHEADING, "IDC_RowHeader");
            menuMap.Add((int)CONTEXTMENUTYPE.CONTEXTMENUTYPE_PICTURE, "IDC_PicObject");
            menuMap.Add((int)CONTEXTMENUTYPE.CONTEXTMENUTYPE_NOTE, "IDC_NoteObject");
            menuMap.Add((int)CONTEXTMENUTYPE.CONTEXTMENUTYPE_EXTERNALDATA, "IDC_ExternalData");
            menuMap.Add((int)CONTEXTMENUTYPE.CONTEXTMENUTYPE_PIVOTMAIN, "IDC_PivotBasic");
            menuMap.Add((int)CONTEXTMENUTYPE.CONTEXTMENUTYPE_PIVOTVALUE, "IDC_PivotData");
            menuMap.Add((int)CONTEXTMENUTYPE.CONTEXTMENUTYPE_PIVOTPAGE, "IDC_PivotPage");
            menuMap.Add((int)CONTEXTMENUTYPE.CONTEXTMENUTYPE_PIVOTROWCOL, "IDC_PivotRowCol");
            menuMap.Add((int)CONTEXTMENUTYPE.CONTEXTMENUTYPE_SHEETTAB, "IDC_SheetTabList");
            menuMap.Add((int)CONTEXTMENUTYPE.CONTEXTMENUTYPE_SHEETCONTENT, "IDC_SheetContent");
            menuMap.Add((int)CONTEXTMENUTYPE.CONTEXTMENUTYPE_STATUS, "IDC_Status");
            menuMap.Add((int)CONTEXTMENUTYPE.CONTEXTMENUTYPE_PREVIEW, "IDC_Preview");
            menuMap.Add((int)CONTEXTMENUTYPE.CONTEXTMENUTYPE_CHARTSEGMENTLINE, "IDC_SegmentLineMenu");
            menuMap.Add((int)CONTEXTMENUTYPE.CONTEXTMENUTYPE_CHARTSEGMENTPOINT, "IDC_SegmentPointMenu");
            menuMap.Add((int)CONTEXTMENUTYPE.CONTEXTMENUTYPE_CHARTAREA, "IDC_ChartAreaMenu");
            menuMap.Add((int)CONTEXTMENUTYPE.CONTEXTMENUTYPE_CHARTTILTE, "IDC_ChartTitleMenu");
            menuMap.Add((int)CONTEXTMENUTYPE.CONTEXTMENUTYPE_CHARTAXISTITLE, "IDC_ChartAxisTitleMenu");
            menuMap.Add((int)CONTEXTMENUTYPE.CONTEXTMENUTYPE_CHARTSERIES, "IDC_ChartSeriesMenu");
            menuMap.Add((int)CONTEXTMENUTYPE.CONTEXTMENUTYPE_CHARTLEGEND, "IDC_ChartLegendMenu");
            menuMap.Add((int)CONTEXTMENUTYPE.CONTEXTMENUTYPE_CHARTAXIS, "IDC_ChartAxisMenu");
            menuMap.Add((int)CONTEXTMENUTYPE.CONTEXTMENUTYPE_CHARTDATALABEL, "IDC_ChartDataLabelMenu");
            menuMap.Add((int)CONTEXTMENUTYPE.CONTEXTMENUTYPE_CHARTGRID, "IDC_ChartGridMenu");
            menuMap.Add((int)CONTEXTMENUTYPE.CONTEXTMENUTYPE_CHARTLINE, "IDC_ChartLineMenu");
            menuMap.Add((int)CONTEXTMENUTYPE.CONTEXTMENUTYPE_CHARTPANEL, "IDC_ChartPanelMenu");
            menuMap.Add((int)CONTEXTMENUTYPE.CONTEXTMENUTYPE_CHARTFLOOR, "IDC_ChartFloorMenu");
            menuMap.Add((int)CONTEXTMENUTYPE.CONTEXTMENUTYPE_CHARTSIDEWALL, "IDC_ChartSideWallMenu");
            menuMap.Add((int)CONTEXTMENUTYPE.CONTEXTMENUTYPE_CHARTBACKWALL, "IDC_ChartBackWallMenu");
            menuMap.Add((int)CONTEXTMENUTYPE.CONTEXTMENUTYPE_CHARTWALL, "IDC_ChartWallMenu");
            // The raw keys 33 and 34 are stored with empty ids rather than menu names. Add would
            // throw if another entry here had the same value.
            menuMap.Add(33, "");
            menuMap.Add(34, "");

            // These three ids are the ones HclContextMenuFactory.OnCreate turns into
            // AutoFilterMenu, SmartTableFilterMenu and PivotFilterMenu, so renaming one here
            // breaks that match.
            menuMap.Add((int)CONTEXTMENUTYPE.CONTEXTMENUTYPE_AUTOFILTER, "IDC_AutoFilterMenu");
            menuMap.Add((int)CONTEXTMENUTYPE.CONTEXTMENUTYPE_SMART_FILTER, "IDC_SmartTableFilterMenu");

            menuMap.Add((int)CONTEXTMENUTYPE.CONTEXTMENUTYPE_PIVOTFILTER, "IDC_PivotMenu");

            // 在做拖拽功能的时候可能会显示
            menuMap.Add((int)CONTEXTMENUTYPE.CONTEXTMENUTYPE_DROPITEM, "IDC_DropItem");

            // 在使用自动填充功能的时候会显示
            menuMap.Add((int)CONTEXTMENUTYPE.CONTEXTMENUTYPE_AUTOFILL, "IDC_AutoFill");

            // Runs only after all the entries above are in the map.
            base.OnInit(menuMap);
        }
        #endregion

        #region ContextMenu Modify

        // 上下文菜单的状态变化。
        protected override void OnModify(ContextMenu menu, int id, int style)
        {
            //这些形参都是上下文菜单时的状态
            bool isRow = ((style & (int)eContextMenuFlagEx.CONTEXTMENU_FLAG_ROW) == (int)eContextMenuFlagEx.CONTEXTMENU_FLAG_ROW) ? true : false;
            // Each flag is true only when every bit of its enum value is present in style, and
            // other bits do not matter. For example, a style carrying both the CELL and ROW bits
            // sets both isCell and isRow.
            bool isCell = ((style & (int)eContextMenuFlagEx.CONTEXTMENU_FLAG_CELL) == (int)eContextMenuFlagEx.CONTEXTMENU_FLAG_CELL) ? true : false;
            bool isResize = ((style & (int)eContextMenuFlagEx.CONTEXTMENU_FLAG_RESIZE) == (int)eContextMenuFlagEx.CONTEXTMENU_FLAG_RESIZE) ? true : false;
            bool isInSheetProtect = ((style & (int)eContextMenuFlagEx.CONTEXTMENU_FLAG_INSHEETPROTECT) == (int)eContextMenuFlagEx.CONTEXTMENU_FLAG_INSHEETPROTECT) ? true : false;
            bool isInPanel = ((style & (int)eContextMenuFlagEx.CONTEXTMENU_FLAG_INPANEL) == (int)eContextMenuFlagEx.CONTEXTMENU_FLAG_INPANEL) ? true : false;
            // isObjCanEdit is true when the CONTEXTMENU_FLAG_OBJCANNOTEDIT bit is set, and the
            // branches below read it that way.
            bool isObjCanEdit = ((style & (int)eContextMenuFlagEx.CONTEXTMENU_FLAG_OBJCANNOTEDIT) == (int)eContextMenuFlagEx.CONTEXTMENU_FLAG_OBJCANNOTEDIT) ? true : false;
            bool isHasPic = ((style & (int)eContextMenuFlagEx.CONTEXTMENU_FLAG_HASPIC) == (int)eContextMenuFlagEx.CONTEXTMENU_FLAG_HASPIC) ? true : false;
            bool bHasMemo = ((style & (int)eContextMenuFlagEx.CONTEXTMENU_FLAG_HASMEMO) == (int)eContextMenuFlagEx.CONTEXTMENU_FLAG_HASMEMO) ? true : false;
            bool bHasWidgetPriview = ((style & (int)eContextMenuFlagEx.CONTEXTMENU_FLAG_HASWIDGETPROPERTY) == (int)eContextMenuFlagEx.CONTEXTMENU_FLAG_HASWIDGETPROPERTY) ? true : false;
            bool bHasHyperlink = ((style & (int)eContextMenuFlagEx.CONTEXTMENU_FLAG_HASHYPERLINK) == (int)eContextMenuFlagEx.CONTEXTMENU_FLAG_HASHYPERLINK) ? true : false;
            bool bHasWordart = ((style & (int)eContextMenuFlagEx.CONTEXTMENU_FLAG_HASWORDART) == (int)eContextMenuFlagEx.CONTEXTMENU_FLAG_HASWORDART) ? true : false;
            bool bHasOleObj = ((style & (int)eContextMenuFlagEx.CONTEXTMENU_FLAG_HASOLE) == (int)eContextMenuFlagEx.CONTEXTMENU_FLAG_HASOLE) ? true : false;
            bool bHasText = ((style & (int)eContextMenuFlagEx.CONTEXTMENU_FLAG_HASTEXT) == (int)eContextMenuFlagEx.CONTEXTMENU_FLAG_HASTEXT) ? true : false;
            bool bHasEmptyText = ((style & (int)eContextMenuFlagEx.CONTEXTMENU_FLAG_HASEMPTYTEXT) == (int)eContextMenuFlagEx.CONTEXTMENU_FLAG_HASEMPTYTEXT) ? true : false;
            bool bHasPictureShape = ((style & (int)eContextMenuFlagEx.CONTEXTMENU_FLAG_HASPICMANUAL) == (int)eContextMenuFlagEx.CONTEXTMENU_FLAG_HASPICMANUAL) ? true : false;
            bool bCanSetPicture = ((style & (int)eContextMenuFlagEx.CONTEXTMENU_FLAG_CANSETPIC) == (int)eContextMenuFlagEx.CONTEXTMENU_FLAG_CANSETPIC) ? true : false;
            bool bHasSegment = ((style & (int)eContextMenuFlagEx.CONTEXTMENU_FLAG_HASSEGMENT) == (int)eContextMenuFlagEx.CONTEXTMENU_FLAG_HASSEGMENT) ? true : false;
            bool bHasConnection = ((style & (int)eContextMenuFlagEx.CONTEXTMENU_FLAG_HASCONNECTION) == (int)eContextMenuFlagEx.CONTEXTMENU_FLAG_HASCONNECTION) ? true : false;
            bool bHasGroup = ((style & (int)eContextMenuFlagEx.CONTEXTMENU_FLAG_HASSHPGROUP) == (int)eContextMenuFlagEx.CONTEXTMENU_FLAG_HASSHPGROUP) ? true : false;

            // Every call in this method passes true to HideMenuItem or false to EnableMenuItem.
            // The blocks therefore only remove or grey out items, and a later block cannot bring
            // back an item that an earlier block hid.
            if (id == (int)CONTEXTMENUTYPE.CONTEXTMENUTYPE_CELLCONTENTS)
            {
                // Exactly one of the two freeze items survives: with the segment bit the unfreeze
                // item stays, and without it the freeze item stays.
                if (bHasSegment)  //有分段
                    menu.HideMenuItem("IDC_Freeze_Panes", true);
                else
                    menu.HideMenuItem("IDC_UnFreeze_Panes", true);

                // The sparkline item is kept only when the CELL bit is set.
                if (!isCell)//非单元格操作
                    menu.HideMenuItem("HSLAID_CONTEXTMENU_SPARKLINE", true);

                // Memo items by case: in the panel with a memo, only insert is hidden; in the
                // panel without a memo, only insert stays; outside the panel with a memo, only
                // HCLAID_EDIT_DELETE_MEMO stays; outside the panel without a memo, all four items
                // and separator_memo are hidden.
                if (isInPanel) //在面板上
                {
                    if (bHasMemo) //有批注
                        menu.HideMenuItem("HCLAID_INSERT_MEMO", true);
                    else
                    {
                        menu.HideMenuItem("HCLAID_EDIT_MEMO", true);
                        menu.HideMenuItem("HCLAID_EDIT_DELETE_MEMO", true);
                        menu.HideMenuItem("HCLAID_SHOWHIDE_MEMO", true);
                    }
                }
                else//不在面板上
                {
                    if (bHasMemo) //有批注
                    {
                        menu.HideMenuItem("HCLAID_INSERT_MEMO", true);
                        menu.HideMenuItem("HCLAID_EDIT_MEMO", true);
                        menu.HideMenuItem("HCLAID_SHOWHIDE_MEMO", true);
                    }
                    else
                    {
                        menu.HideMenuItem("HCLAID_INSERT_MEMO", true);
                        menu.HideMenuItem("HCLAID_EDIT_MEMO", true);
                        menu.HideMenuItem("HCLAID_EDIT_DELETE_MEMO", true);
                        menu.HideMenuItem("HCLAID_SHOWHIDE_MEMO", true);
                        menu.HideMenuItem("separator_memo", true);
                    }
                }

                // Hyperlink items without a picture: a link with isObjCanEdit false hides only the
                // dialog command and keeps edit, open and remove; a link with isObjCanEdit true
                // leaves only remove; no link leaves only the HyperlinkDlg command.
                if (!isHasPic) //无图片
                {
                    if (bHasHyperlink && isObjCanEdit == false)
                    {
                        menu.HideCommandItem("HyperlinkDlg", true);
                    }
                    else if (bHasHyperlink && isObjCanEdit != false)
                    {
                        menu.HideCommandItem("HyperlinkDlg", true);
                        menu.HideMenuItem("HCLAID_HYPERLINK_EDIT", true);
                        menu.HideMenuItem("HCLAID_HYPERLINK_OPEN", true);
                    }
                    else
                    {
                        menu.HideMenuItem("HCLAID_HYPERLINK_EDIT", true);
                        menu.HideMenuItem("HCLAID_HYPERLINK_OPEN", true);
                        menu.HideMenuItem("HCLAID_HYPERLINK_REMOVE", true);
                    }
                }
                else //有图片
                {
                    // With a picture, either a link or the isObjCanEdit bit leaves only remove.
                    // Otherwise only the HyperlinkDlg command stays, as in the no-link case above.
                    if (bHasHyperlink || isObjCanEdit != false)
                    {
                        menu.HideCommandItem("HyperlinkDlg", true);
                        menu.HideMenuItem("HCLAID_HYPERLINK_EDIT", true);
                        menu.HideMenuItem("HCLAID_HYPERLINK_OPEN", true);
                    }
                    else
                    {
                        menu.HideMenuItem("HCLAID_HYPERLINK_EDIT", true);
                        menu.HideMenuItem("HCLAID_HYPERLINK_OPEN", true);
                        menu.HideMenuItem("HCLAID_HYPERLINK_REMOVE", true);
                    }
                }

                // The number/text conversion items and their separator stay only when the ROW bit
                // is set and there is no picture. For example, ROW together with HASPIC still
                // hides them.
                if (!isRow || isHasPic) //不显示
                {
                    menu.HideMenuItem("HCLAID_FORMAT_NUMBERTOTEXT", true);
                    menu.HideMenuItem("HCLAID_FORMAT_TEXTTONUMBER", true);
                    menu.HideMenuItem("separator_number", true);
                }

                // The equal-height and equal-width items are hidden when RESIZE is set without a
                // picture. With a picture, RESIZE leaves them in place.
                if (isResize && !isHasPic)  //重定义行列
                {
                    menu.HideMenuItem("HCLAID_FORMAT_CELL_HEIGHT_EQUAL", true);
                    menu.HideMenuItem("HCLAID_FORMAT_CELL_WIDTH_EQUAL", true);
                    menu.HideMenuItem("separator_cell_size", true);
                }

                // HCLAID_FORMAT_ROW_HEIGHT is shown only when the INSHEETPROTECT bit is set.
                if (!isInSheetProtect)
                    menu.HideMenuItem("HCLAID_FORMAT_ROW_HEIGHT", true);

                //行列
                if (isRow)
                {
                    // With the ROW bit, Delete_Contents and seperator_pasteCell2 stay; without it,
                    // Clear_Contents and seperator_pasteCell1 stay. Exactly one of the two
                    // clearing items is therefore shown.
                    menu.HideMenuItem("seperator_pasteCell1", true);
                    menu.HideMenuItem("Clear_Contents", true);
                }
                else
                {
                    menu.HideMenuItem("seperator_pasteCell2", true);
                    menu.HideMenuItem("Delete_Contents", true);
                }

            }
            else if (id == (int)CONTEXTMENUTYPE.CONTEXTMENUTYPE_EXTERNALDATA)
            {
                // 此处不做处理
            }
            else if (id == (int)CONTEXTMENUTYPE.CONTEXTMENUTYPE_PICTURE)
            {
                // separator_widgetproperty is hidden in both cases. With the widget-property bit,
                // the save-picture and OLE-property items are hidden as well, and the OLE check
                // below can only hide more.
                if (!bHasWidgetPriview)
                {
                    menu.HideMenuItem("HCLAID_WIDGET_PROPERTY", true);
                    menu.HideMenuItem("separator_widgetproperty", true);
                }
                else
                {
                    menu.HideMenuItem("HSLAID_SAVE_PICTURE", true);
                    menu.HideMenuItem("HCLAID_EDIT_OLE_PROPERTY", true);
                    menu.HideMenuItem("separator_widgetproperty", true);
                }

                // Link items: with a link, insert is hidden while edit, open and remove stay. With
                // no link, a picture shape plus isObjCanEdit also hides insert; otherwise insert
                // stays and the other three are hidden.
                if (bHasHyperlink) //有链接
                {
                    menu.HideMenuItem("HCLAID_INSERT_HYPERLINK", true);
                }
                else
                {
                    if (bHasPictureShape && isObjCanEdit != false)
                    {
                        menu.HideMenuItem("HCLAID_INSERT_HYPERLINK", true);
                    }
                    else
                    {
                        menu.HideMenuItem("HCLAID_HYPERLINK_EDIT", true);
                        menu.HideMenuItem("HCLAID_HYPERLINK_OPEN", true);
                        menu.HideMenuItem("HCLAID_HYPERLINK_REMOVE", true);
                    }
                }

                // Combined with the widget branch above, a widget-property object without the OLE
                // bit loses both HSLAID_SAVE_PICTURE and HCLAID_EDIT_OLE_PROPERTY.
                if (bHasOleObj)//图片是OLE对象
                    menu.HideMenuItem("HSLAID_SAVE_PICTURE", true);
                else
                    menu.HideMenuItem("HCLAID_EDIT_OLE_PROPERTY", true);

                // Text items for a picture shape without a link: empty text hides insert and keeps
                // delete, edit-text and format-cell, while non-empty text keeps only insert. Any
                // other object hides all four items, and the OLE/CANSETPIC block below can hide
                // more of them.
                if (bHasPictureShape && !bHasHyperlink)
                {
                    if (bHasEmptyText)
                    {
                        menu.HideMenuItem("HCLAID_INSERT_TEXT", true);
                    }
                    else
                    {
                        menu.HideMenuItem("HCLAID_DELETE_TEXT_IN_SHAPE", true);
                        menu.HideMenuItem("HCLAID_EDIT_OBJTEXT", true);
                        menu.HideMenuItem("HCLAID_FORMAT_CELL", true);
                    }
                }
                else
                {
                    menu.HideMenuItem("HCLAID_INSERT_TEXT", true);
                    menu.HideMenuItem("HCLAID_DELETE_TEXT_IN_SHAPE", true);
                    menu.HideMenuItem("HCLAID_EDIT_OBJTEXT", true);
                    menu.HideMenuItem("HCLAID_FORMAT_CELL", true);
                }

                // 实现了普通图片框、截图框、遮罩图形框的菜单
                if (!bCanSetPicture || !bHasPictureShape)  // 不是普通图片或者截图框或者遮罩图形框
                {
                    // The set-image, crop, path-crop and picture-shape items need both the
                    // CANSETPIC and HASPICMANUAL bits; if either is missing, all four are hidden.
                    menu.HideMenuItem("HSLAID_SET_IMAGE", true);
                    menu.HideMenuItem("HSLAID_IMAGE_CROP", true);
                    menu.HideMenuItem("HSLAID_IMAGE_PATHCROP", true);
                    menu.HideMenuItem("HSLAID_PICTURE_SHAPE_GROUP_UI", true);
                }

                //有OLE对象，有wordart，有控件属性时不能编辑
                if (bHasOleObj || bHasWordart || bHasWidgetPriview)
                {
                    menu.HideMenuItem("HSLAID_START_SEGMENT_EDIT", true);
                }

                // 实现了文本和自选图形的菜单
                if (bHasOleObj || bCanSetPicture || bHasWordart || bHasConnection || bHasWidgetPriview)
                {
                    // Worked case: a picture shape with CANSETPIC and empty text keeps delete,
                    // edit-text and format-cell after the block above. This block then hides
                    // delete and edit-text, leaving only HCLAID_FORMAT_CELL.
                    menu.HideMenuItem("HCLAID_INSERT_TEXT", true);
                    menu.HideMenuItem("HCLAID_DELETE_TEXT_IN_SHAPE", true);
                    menu.HideMenuItem("HCLAID_EDIT_OBJTEXT", true);
                    menu.HideMenuItem("HCLAID_SHAPE_DEFAULT_PROPERTY", true);

                    menu.HideMenuItem("HSLAID_CHANGE_SHAPE_GROUP_UI", true);
                }

                // The two connection items and their separator stay only when the CONNECTION bit
                // is set.
                if (!bHasConnection)//不是拖动的线条
                {
                    menu.HideMenuItem("HSLAID_RESET_CONNECTION", true);
                    menu.HideMenuItem("HSLAID_TO_STRAIGHT_CONNECTION", true);
                    menu.HideMenuItem("seperator_Connection", true);
                }

                // 实现了图示、控件、ole对象和组合对象的菜单
                if (bHasWordart || bHasOleObj || bHasConnection || (!bHasWordart && !bHasGroup && !bHasText && !bCanSetPicture))
                {
                    menu.HideMenuItem("HSLAID_USER_CATALOG_ADD", true);
                    // The separator is checked only inside this block. A widget-property object
                    // that entered through the last clause, having no group, text or CANSETPIC
                    // bit, loses the separator too.
                    if (bHasWordart || bHasOleObj || bHasWidgetPriview)// those can't edit text
                    {
                        menu.HideMenuItem("seperator_ShapeDefault", true);
                    }

                }

            }
            else if (id == (int)CONTEXTMENUTYPE.CONTEXTMENUTYPE_DROPITEM)
            {
                // Drop-item flags come from eDragDropFlagEx, read from the same style word with
                // the same all-bits test. The eContextMenuFlagEx booleans above are not used in
                // this branch.
                bool bDropLink = ((style & (int)eDragDropFlagEx.DRAGDROP_LINK) == (int)eDragDropFlagEx.DRAGDROP_LINK) ? true : false;
                bool bDragRow = ((style & (int)eDragDropFlagEx.DRAGDROP_ROW) == (int)eDragDropFlagEx.DRAGDROP_ROW) ? true : false;
                bool bDragColumn = ((style & (int)eDragDropFlagEx.DRAGDROP_COLUMN) == (int)eDragDropFlagEx.DRAGDROP_COLUMN) ? true : false;
                bool bCanMove = ((style & (int)eDragDropFlagEx.DRAGDROP_CAN_MOVE) == (int)eDragDropFlagEx.DRAGDROP_CAN_MOVE) ? true : false;
                bool bCanCopy = ((style & (int)eDragDropFlagEx.DRAGDROP_CAN_COPY) == (int)eDragDropFlagEx.DRAGDROP_CAN_COPY) ? true : false;
                bool bCanLink = ((style & (int)eDragDropFlagEx.DRAGDROP_CAN_LINK) == (int)eDragDropFlagEx.DRAGDROP_CAN_LINK) ? true : false;
                bool bCanHyperLink = ((style & (int)eDragDropFlagEx.DRAGDROP_CAN_HYPERLINK) == (int)eDragDropFlagEx.DRAGDROP_CAN_HYPERLINK) ? true : false;

                //对于链接，只显示链接这一项
                if (!bDropLink)
                {
                    // Without the link bit, only IDC_DropLink is hidden. IDC_DropMove and
                    // IDC_DropCopy are never hidden here.
                    menu.HideMenuItem("IDC_DropLink", true);
                }
                else
                {
                    menu.HideMenuItem("IDC_DropCopyValue", true);
                    menu.HideMenuItem("IDC_DropCopyFormat", true);
                    menu.HideMenuItem("IDC_DropReference", true);
                    menu.HideMenuItem("IDC_DropHyperlink", true);
                    menu.HideMenuItem("IDC_DropSeparator", true);
                    menu.HideMenuItem("IDC_DropMoveRight", true);
                    menu.HideMenuItem("IDC_DropMoveDown", true);
                    menu.HideMenuItem("IDC_DropCopyRight", true);
                    menu.HideMenuItem("IDC_DropCopyDown", true);
                }
                // From here items are only disabled, never hidden or re-enabled, and each check
                // stands alone. IDC_DropReference and IDC_DropHyperlink are greyed out if either
                // CAN_COPY or CAN_HYPERLINK is missing.
                if (!bCanMove)
                {
                    menu.EnableMenuItem("IDC_DropMove", false);
                    menu.EnableMenuItem("IDC_DropMoveRight", false);
                    menu.EnableMenuItem("IDC_DropMoveDown", false);
                }
                if (!bCanCopy)
                {
                    menu.EnableMenuItem("IDC_DropCopy", false);
                    menu.EnableMenuItem("IDC_DropCopyValue", false);
                    menu.EnableMenuItem("IDC_DropCopyFormat", false);
                    menu.EnableMenuItem("IDC_DropCopyRight", false);
                    menu.EnableMenuItem("IDC_DropCopyDown", false);
                    menu.EnableMenuItem("IDC_DropReference", false);
                    menu.EnableMenuItem("IDC_DropHyperlink", false);
                }
                if (!bCanLink)
                {
                    menu.EnableMenuItem("IDC_DropLink", false);
                }
                if (!bCanHyperLink)
                {
                    menu.EnableMenuItem("IDC_DropReference", false);
                    menu.EnableMenuItem("IDC_DropHyperlink", false);
                }
                // A row drag greys out the Right variants and a column drag greys out the Down
                // ones. For example, ROW with CAN_MOVE but no CAN_COPY leaves IDC_DropMove and
                // IDC_DropMoveDown enabled and greys out every copy item.
                if (bDragRow)//行拖拽
                {
                    menu.EnableMenuItem("IDC_DropMoveRight", false);
                    menu.EnableMenuItem("IDC_DropCopyRight", false);
                }
                if (bDragColumn)//列拖拽
                {
                    menu.EnableMenuItem("IDC_DropMoveDown", false);
                    menu.EnableMenuItem("IDC_DropCopyDown", false);
                }
            }
            else if (id == (int)CONTEXTMENUTYPE.CONTEXTMENUTYPE_AUTOFILL)
            {
                // 实现了与office不同的外框右键菜单
                bool bOnlyOneCell = ((style & (int)eAutoFillFlagEx.AUTOFILL_ONLY_ONE_CELL) == (int)eAutoFillFlagEx.AUTOFILL_ONLY_ONE_CELL) ? true : false;
                bool bVertical = ((style & (int)eAutoFillFlagEx.AUTOFILL_VERTICAL) == (int)eAutoFillFlagEx.AUTOFILL_VERTICAL) ? true : false;
                bool bWeek = ((style & (int)eAutoFillFlagEx.AUTOFILL_WEEK) == (int)eAutoFillFlagEx.AUTOFILL_WEEK) ? true : false;
                bool bMonth = ((style & (int)eAutoFillFlagEx.AUTOFILL_MONTH) == (int)eAutoFillFlagEx.AUTOFILL_MONTH) ? true : false;

                // The autofill flags come from eAutoFillFlagEx, read with the same all-bits test.
                // A single source cell greys out linear and growth; vertical adds
                // IDC_FillDataSeries, and vertical with WEEK also adds IDC_FillSeries. Without
                // ONLY_ONE_CELL, the VERTICAL and WEEK bits change nothing here.
                if (bOnlyOneCell)
                {
                    menu.EnableMenuItem("IDC_FillLinear", false);
                    menu.EnableMenuItem("IDC_FillGrowth", false);
                    if (bVertical)//竖直方向
                    {
                        if (bWeek)
                        {
                            menu.EnableMenuItem("IDC_FillSeries", false);
                        }
                        menu.EnableMenuItem("IDC_FillDataSeries", false);
                    }
                }
                // All four date-step items, days and years included, depend on the MONTH bit
                // alone: without it, every one of them is greyed out.
                if (!bMonth)
                {
                    menu.EnableMenuItem("IDC_FillDays", false);
                    menu.EnableMenuItem("IDC_FillWeekdays", false);
                    menu.EnableMenuItem("IDC_FillMonths", false);
                    menu.EnableMenuItem("IDC_FillYears", false);
                }
            }
            else if (id == (int)CONTEXTMENUTYPE.CONTEXTMENUTYPE_COLUMNHEADING ||
                     id == (int)CONTEXTMENUTYPE.CONTEXTMENUTYPE_ROWHEADING)
            {
                // Headings use the same freeze rule as cell contents and read nothing else from
                // style.
                if (bHasSegment)  //有分段
                    menu.HideMenuItem("IDC_Freeze_Panes", true);
                else
                    menu.HideMenuItem("IDC_UnFreeze_Panes", true);
            }
            else
                base.OnModify(menu, id, style);
        }
        #endregion
    }
}
