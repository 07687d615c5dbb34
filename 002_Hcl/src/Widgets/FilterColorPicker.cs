/*
 * Builds the color part of an auto-filter dialog. It has a default button for "no fill" or
 * "automatic" font color, a fixed eight-column grid of color swatches read from the filter data,
 * and a label previewing the current choice. The constructor first creates the controls, then
 * restores the color the column is already filtered by. So initState depends on the list items and
 * Tags that initCtrl produced. Cell swatches carry an int[3] of fore color, background color and
 * pattern in their Tag, and font swatches carry a single int. SelectedColor is set to a
 * three-element array on every path that assigns it, and GetSelectColor returns it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using HclAppModule;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Panels;
using AttrType = Hnc.Controls.AttrType;

namespace Hcl.Widgets
{
    /// <summary>
    /// 筛选颜色选择器
    /// </summary>
    public sealed class FilterColorPicker : Linear
    {
        //颜色,字体筛选的数值
        private int[] CELL_NOFILL_COLOR = new int[]{ -1, -1, 0 };   //单元格格式是-1, -1, 0
        /// <summary>
        /// DefButton_Commanding assigns these arrays themselves to SelectedColor, so the array
        /// returned by GetSelectColor must not be modified or the defaults change with it.
        /// </summary>
        private int[] FONT_AUTO_COLOR = new int[]{ 0, 0, 0 };      //字体格式是0
        
        private Button DefButton;
        private List BaseColorList;
        private Label ColorLabel;

        /// <summary>
        /// Swatch size for grid items; the IMAGE_ sizes are used for the preview label in
        /// initState, while the click handlers size the preview from the label's actual size minus
        /// 2.
        /// </summary>
        private const int ITEM_WIDTH = 22;
        private const int ITEM_HEIGHT = 12;
        private const int IMAGE_WIDTH = 202;
        private const int IMAGE_HEIGHT = 18;

        private HclMarker Marker { get; set; } //光标
        private HclAutoFilterDataProxy FilterData { get; set; } //数据
        private bool IsCellColor { get; set; }  //是单元格颜色还是字体颜色

        /// <summary>
        /// Cell choices are stored as fore, back, pattern; font choices as color, -1, 0, except the
        /// automatic default, which is 0, 0, 0.
        /// </summary>
        private int[] SelectedColor { get; set; }

        #region [约束]
        private bool disposed = false;
        #endregion

        public FilterColorPicker(Engine engine, HclMarker marker, HclAutoFilterDataProxy filterData, bool isCellColor)
            : base(engine)
        {
            this.Marker = marker;
            this.FilterData = filterData;
            this.IsCellColor = isCellColor;
            initCtrl();
            initState();
        }
        /// <summary>
        /// 获得选择的颜色
        /// </summary>
        public int[] GetSelectColor()
        {
            return SelectedColor;
        }

        #region [private method]
        //初始化控件
        private void initCtrl()
        {
            this.BaseColorList = new List(Engine, null);
            // A fixed column count of 8 lays the swatches out in rows of eight regardless of the
            // available width.
            this.BaseColorList.ColCount = 8;
            this.BaseColorList.IsFixColCount = true;
            this.BaseColorList.ContainerType = ContainerType.ColorPick;
            this.BaseColorList.Style = ListItemStyle.PropertyList;
            this.BaseColorList.Commanding += new EventHandler(ColorList_Commanding);
            this.BaseColorList.KeyDown += new KeyEventHandler(ColorList_KeyDown);

            this.DefButton = new Button(Engine);
            this.DefButton.ContainerType = ContainerType.ColorPick;
            this.DefButton.Width = -2.0d;
            this.DefButton.Commanding += new EventHandler(DefButton_Commanding);

            if (this.IsCellColor)
            {
                //单元格
                ((Button)this.DefButton).Caption = Engine.StringManager.GetString("IDS_FillCellNothing");
                // The default button is shown only when the filter data reports a default color,
                // but it is added to the panel in both cases.
                if (FilterData.HasCellDefColor())
                {
                    //单元格格式按钮
                    this.DefButton.Visibility = AttrType.Visibility.Visible;
                }
                else
                {
                    //不显示
                    this.DefButton.Visibility = AttrType.Visibility.GONE;
                }
                //单元格格式列表
                int cellColorListCount = FilterData.GetCellColorListCount();
                for (int i = 0; i < cellColorListCount; i++)
                {
                    int nForeColor = -1;
                    int nBgColor = -1;
                    int nPattern = -1;
                    FilterData.GetCellColor(i, ref nForeColor, ref nBgColor, ref nPattern);

                    Image image = GetColorImage(nForeColor, nBgColor, nPattern, ITEM_WIDTH, ITEM_HEIGHT);
                    // The Tag keeps all three values so initState and ColorList_Commanding can
                    // cast it back to int[] in cell mode.
                    Data data = new Data(null, image, new int[]{ nForeColor, nBgColor, nPattern });

                    this.BaseColorList.AddItem(data);
                }
                this.Add(this.DefButton);
                this.Add(this.BaseColorList);
            }
            else
            {
                //字体
                ((Button)this.DefButton).Caption = Engine.StringManager.GetString("IDS_Auto");
                if (FilterData.HasFontDefColor())
                {
                    //字体格式按钮
                    this.DefButton.Visibility = AttrType.Visibility.Visible;
                }
                else
                {
                    //不显示字体格式按钮
                    this.DefButton.Visibility = AttrType.Visibility.GONE;
                }
                int fontColorListCount = FilterData.GetFontColorListCount();
                for (int i = 0; i < fontColorListCount; i++)
                {
                    int nColor = -1;
                    FilterData.GetFontColor(i, ref nColor);

                    // Font swatches pass the color as both fore and back with pattern 0, which
                    // GetColorImage uses unchanged in font mode.
                    Image image = GetColorImage(nColor, nColor, 0, ITEM_WIDTH, ITEM_HEIGHT);
                    // Font items carry a boxed int Tag, not an array, so the font branches later
                    // cast with (int).
                    Data data = new Data(null, image, nColor);

                    this.BaseColorList.AddItem(data);
                }
                this.Add(this.DefButton);
                this.Add(this.BaseColorList);
            }

            // Horizontal row holding the "selected" caption and ColorLabel, whose image previews
            // the current choice.
            Linear pnlSelect = new Linear(Engine);
            pnlSelect.Vert = false;
            pnlSelect.Width = -2.0d;
            pnlSelect.VertAlign = AttrType.VertAlign.Center;

            Label lblSelect = new Label(Engine, Engine.StringManager.GetString("IDS_Selected"));
            this.ColorLabel = new Label(Engine);
            this.ColorLabel.Width = -2;
            this.ColorLabel.Height = -2;

            pnlSelect.Add(lblSelect);
            pnlSelect.Add(this.ColorLabel);
            this.Add(pnlSelect);
        }

        //初始化状态
        private void initState()
        {
            // info receives fore color, background color, pattern and a cell flag, in the same
            // order as ColorFilterInfo; the flag value 1 means a cell format.
            int[] info = new int[4];
            bool isFiltered = FilterData.GetFilteredColor(ref info[0], ref info[1], ref info[2], ref info[3]);
            bool isCell = (info[3] == 1) ? true : false;

            // The existing filter is restored only when one is found and its kind matches this
            // picker; a font filter opened in the cell picker falls through to the first-swatch
            // branch.
            if (isFiltered && isCell == this.IsCellColor)
            {
                if (isCell)
                {
                    //被筛选格式是单元格格式
                    if (null != info && info[0] == -1 && info[1] == -1 && info[2] == 0)
                    {
                        //DefButton获得焦点,选中DefButton
                        ((Button)this.DefButton).IsChecked = true;
                        this.DefButton.Focus();
                        // The triple -1, -1, 0 equals CELL_NOFILL_COLOR, so an existing "no fill"
                        // filter checks and focuses the default button.
                        this.SelectedColor = new int[] { -1, -1, 0 };
                    }
                    else
                    {
                        //BaseColorList获得焦点
                        ((Button)this.DefButton).IsChecked = false;
                        this.BaseColorList.SelectedIndex = 0;
                        int count = this.BaseColorList.ItemsCount;
                        for (int i = 0; i < count; ++i)
                        {
                            int[] value123 = (int[])this.BaseColorList.GetItemAt(i).Tag;
                            // For pattern 1 only the fore color is compared, in line with
                            // GetColorImage, which ignores the background for that pattern; e.g.
                            // filter {5, 9, 1} matches swatch {5, -1, 1}. Other patterns need all
                            // three values equal.
                            if (info[2] == 1 && value123[2] == 1 && info[0] == value123[0])
                            {
                                this.BaseColorList.SelectedIndex = i;
                                break;
                            }
                            else if (info[0] == value123[0] && info[1] == value123[1] && info[2] == value123[2])
                            {
                                //选中对应的单元格格式
                                this.BaseColorList.SelectedIndex = i;
                                break;
                            }
                        }
                        this.BaseColorList.Focus();
                        // If no item matched, the first item stays selected.
                        this.SelectedColor = (int[])this.BaseColorList.SelectedItem.Tag;
                    }
                }
                else
                {   
                    //被筛选格式是字体格式
                    if (null != info && info[0] == 0)
                    {
                        //DefButton获得焦点,选中DefButton
                        ((Button)this.DefButton).IsChecked = true;
                        this.DefButton.Focus();
                        // Font color 0 matches FONT_AUTO_COLOR, so the automatic default is
                        // checked instead of a swatch.
                        this.SelectedColor = new int[] { 0, 0, 0 };
                    }
                    else
                    {
                        //BaseColorList获得焦点
                        this.BaseColorList.SelectedIndex = 0;
                        int count = this.BaseColorList.ItemsCount;
                        for (int i = 0; i < count; ++i)
                        {
                            // Font swatches are matched on the single color value only.
                            int value123 = (int)this.BaseColorList.GetItemAt(i).Tag;
                            if (info[0] == value123)
                            {
                                //选中对应的字体格式
                                this.BaseColorList.SelectedIndex = i;
                                break;
                            }
                        }
                        ((Button)this.DefButton).IsChecked = false;
                        this.BaseColorList.Focus();
                        // The font color is widened to {color, -1, 0} so GetSelectColor keeps
                        // returning three elements.
                        this.SelectedColor = new int[] { (int)this.BaseColorList.SelectedItem.Tag, -1, 0 };
                    }
                }
            }
            else
            {
                //未成功地检索到被筛选的格式
                ((Button)this.DefButton).IsChecked = false;
                // With no usable existing filter the first swatch is chosen; this path reads
                // SelectedItem, so it expects the grid to hold at least one swatch.
                this.BaseColorList.SelectedIndex = 0;
                this.BaseColorList.Focus();
                if (IsCellColor)
                {
                    this.SelectedColor = (int[])this.BaseColorList.SelectedItem.Tag;
                }
                else
                {
                    this.SelectedColor = new int[] { (int)this.BaseColorList.SelectedItem.Tag, -1, 0 };
                }
            }

            // The cell preview uses all three stored values; the font preview passes the color as
            // both fore and back with pattern 0, e.g. {0, 0, 0} previews color 0.
            if (IsCellColor)
            {
                this.ColorLabel.Image = GetColorImage(this.SelectedColor[0], this.SelectedColor[1], this.SelectedColor[2], IMAGE_WIDTH, IMAGE_HEIGHT);
            }
            else
            {
                this.ColorLabel.Image = GetColorImage(this.SelectedColor[0], this.SelectedColor[0], 0, IMAGE_WIDTH, IMAGE_HEIGHT);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (this.disposed)
            {
                return;
            }

            if (disposing)
            {
                // Marker and FilterData references are only dropped, not disposed, since this
                // picker receives them from its creator.
                if (Marker != null)
                {
                    this.Marker = null;
                }

                if (FilterData != null)
                {
                    this.FilterData = null;
                }

                if (this.DefButton != null)
                {
                    ((Button)this.DefButton).Commanding -= new EventHandler(DefButton_Commanding);
                    // Handlers are detached first so the disposed controls keep no reference back
                    // to this picker.
                    this.DefButton.Dispose();
                    this.DefButton = null;
                }

                if (this.BaseColorList != null)
                {
                    this.BaseColorList.Commanding -= new EventHandler(ColorList_Commanding);
                    this.BaseColorList.KeyDown -= new KeyEventHandler(ColorList_KeyDown);
                    this.BaseColorList.Dispose();
                    this.BaseColorList = null;
                }

                if (this.ColorLabel != null)
                {
                    this.ColorLabel.Dispose();
                    this.ColorLabel = null;
                }
            }

            // The base class disposes after the children; the flag is set last, so a repeated call
            // returns early.
            base.Dispose(disposing);
            this.disposed = true;
        }

        #region [Event handle]
        private void ColorList_Commanding(object sender, EventArgs e)
        {
            List list = sender as List;
            if (this.IsCellColor)
            {
                int[] value123 = (int[])list.SelectedItem.Tag;
                // Sizing from ActualWidth and ActualHeight minus 2 fits the preview to the label's
                // laid-out size rather than the IMAGE_ constants used at startup.
                Image image = GetColorImage(value123[0], value123[1], value123[2], (int)this.ColorLabel.ActualWidth - 2, (int)this.ColorLabel.ActualHeight - 2);
                this.ColorLabel.Image = image;
                this.SelectedColor = value123;
            }
            else
            {
                int value123 = (int)list.SelectedItem.Tag;
                Image image = GetColorImage(value123, value123, 0, (int)this.ColorLabel.ActualWidth - 2, (int)this.ColorLabel.ActualHeight - 2);
                this.ColorLabel.Image = image;
                // Same {color, -1, 0} layout as initState, so callers see one format whichever way
                // the font color was picked.
                this.SelectedColor = new int[] { value123, -1, 0 };
            }
        }

        private void ColorList_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter is marked handled so it does not travel past the list; every other key
            // continues normally.
            if (e.Key == Key.Enter)
            {
                e.Handled = true;
            }
            return;
        }

        private void DefButton_Commanding(object sender, EventArgs e)
        {
            if (this.IsCellColor)
            {
                Image image = GetColorImage(this.CELL_NOFILL_COLOR[0], this.CELL_NOFILL_COLOR[1],
                            this.CELL_NOFILL_COLOR[2], (int)this.ColorLabel.ActualWidth - 2, (int)this.ColorLabel.ActualHeight - 2);
                this.ColorLabel.Image = image;
                this.SelectedColor = this.CELL_NOFILL_COLOR;
            }
            else
            {
                Image image = GetColorImage(this.FONT_AUTO_COLOR[0], this.FONT_AUTO_COLOR[1],
                            this.FONT_AUTO_COLOR[2], (int)this.ColorLabel.ActualWidth - 2, (int)this.ColorLabel.ActualHeight - 2);
                this.ColorLabel.Image = image;
                this.SelectedColor = this.FONT_AUTO_COLOR;
            }
        }
        #endregion

        /// <summary>
        /// Both colors start as 0xFFFFFF. In cell mode, pattern 0 becomes pattern 1 with both
        /// colors left at 0xFFFFFF. Pattern 1 takes only the fore color. Any other pattern takes
        /// the fore color and also the back color unless it is -1. Example: cell (-1, -1, 0) is
        /// requested as 0xFFFFFF, 0xFFFFFF, pattern 1. In font mode both colors pass through
        /// unchanged.
        /// </summary>
        private Hnc.Controls.Image GetColorImage(int foreColor, int backColor, int pattern, int width, int height)
        {
            int nForeColor = 0xFFFFFF;
            int nBackColor = 0xFFFFFF;

            //根据pattern决定nForecolor，nBackColor的取值
            if (IsCellColor)
            {
                if (pattern == 0)
                {
                    pattern = 1;
                }
                else if (pattern == 1)
                {
                    nForeColor = foreColor;
                }
                else
                {
                    nForeColor = foreColor;
                    if (backColor != -1)
                    {
                        nBackColor = backColor;
                    }
                }
            }
            else
            {
                nForeColor = foreColor;
                nBackColor = backColor;
            }

            // Needs Marker, which Dispose clears, so swatch and preview images can only be built
            // before disposal.
            HclDocProxy docProxy = Marker.GetDocProxy();
            IntPtr hbitmap = docProxy.GetCellPatternPreviewHBitmap(nForeColor, nBackColor, pattern, width, height, false);

            Image image = Image.CreateFromHBitmap(this.Engine, hbitmap);
            return image;
        }

    }

    /// <summary>
    /// 存放颜色array的格式
    /// 0: _nForeColor  1:_nBgColor   2:_nPattern   3:_bIsCell(true仅underline才有可能false)
    /// </summary>
    public class ColorFilterInfo
    {
        /// <summary>
        /// Fields mirror the array order described above: fore color, background color, pattern,
        /// then the cell flag.
        /// </summary>
        public int m_nForeColor;
        public int m_nBgColor;
        public int m_nPattern;
        public bool m_bIsCell;
        
    }
}
