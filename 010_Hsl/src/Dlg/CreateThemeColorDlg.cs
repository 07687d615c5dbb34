/*
 * Runs a dialog for creating a theme color scheme: it reads an input scheme and name from the
 * parameter set, edits a working copy, and writes the copy and the typed name back on OK.
 * OnInitDialog must build the working and original schemes before InitCtrl and DrawPreview read
 * them. Twelve color pickers each edit one slot of the working scheme, mirror the color into a
 * paired color button, enable the reset button and redraw two previews. The reset button rebuilds
 * the working scheme from the original. The configuration menu builds, on first opening, lists of
 * user and preset schemes taken from the parameter set; picking one replaces the working scheme.
 */
using HncParameterSetModule;
using Hnc.Controls;
using Hnc.Controls.Panels;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using Hnc.Office.Util;
using Hsl.Controls.Widget;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;

namespace Hsl.Dlg
{
    /// <summary>
    /// 新建主题颜色对话框
    /// </summary>
    internal sealed class CreateThemeColorDlg : ParameterSetDlg
    {
        /// <summary>
        /// Members are used as int keys into the parameter set (Set) only for the name, the scheme
        /// and the two scheme arrays; controls are looked up by string literals that match member
        /// names.
        /// </summary>
        public enum ItemId
        {
            None = -1,

            IDC_UserCustom = 0,                 //主题颜色名称
            IDC_ColorConfiguration,                 //颜色配置
            IDC_ColorConfigurationLinear,                 //颜色配置列表
            IDC_TextBackGroundDark1Button,                 //文字/背景-深色1
            IDC_TextBackGroundBright1Button,                 //文字/背景-浅色1
            IDC_TextBackGroundDark2Button,                 //文字/背景-深色2
            IDC_TextBackGroundBright2Button,                 //文字/背景-浅色2
            IDC_Emphasis1Button,                 //着色1
            IDC_Emphasis2Button,                 //着色2
            IDC_Emphasis3Button,                 //着色3
            IDC_Emphasis4Button,                 //着色4
            IDC_Emphasis5Button,                 //着色5
            IDC_Emphasis6Button,                 //着色6
            IDC_HyperlinkButton,                 //超链接
            IDC_OpenHyperlinkButton,                 //已访问超链接
            IDC_TextBackGroundDark1,                 //文字/背景-深色1
            IDC_TextBackGroundBright1,                 //文字/背景-浅色1
            IDC_TextBackGroundDark2,                 //文字/背景-深色2
            IDC_TextBackGroundBright2,                 //文字/背景-浅色2
            IDC_Emphasis1,                 //着色1
            IDC_Emphasis2,                 //着色2
            IDC_Emphasis3,                 //着色3
            IDC_Emphasis4,                 //着色4
            IDC_Emphasis5,                 //着色5
            IDC_Emphasis6,                 //着色6
            IDC_Hyperlink,                 //超链接
            IDC_OpenHyperlink,                 //已访问超链接
            IDC_PreviewColorSchemeDark,                 //预览主题颜色过深
            IDC_PreviewColorSchemeBright,                 //预览主题颜色过浅
            IDC_Origin,

            /// <summary>
            /// The implicit values run from IDC_UserCustom = 0 to IDC_Origin = 29, so 30 continues
            /// the sequence and the next two members become 31 and 32.
            /// </summary>
            IDC_ColorScheme = 30,   //该项是Item上的序号，无控件对应
            IDC_UserColorSchemes,  //用户自定义主题颜色
            IDC_DefaultColorSchemes,  //预设主题颜色
        };

        public enum SetId
        {
            Main = 0,
        };

        //UI上对ColorScheme的操作
        private Hnc.Controls.Widgets.ColorScheme m_ColorScheme;
        //ColorScheme的初始值
        private Hnc.Controls.Widgets.ColorScheme m_OriginColorScheme;

        //user用户自定义主题颜色列表
        private List<Hnc.Controls.Widgets.ColorScheme> m_UserColorSchemes = new List<Hnc.Controls.Widgets.ColorScheme>();
        //default预设主题颜色列表
        private List<Hnc.Controls.Widgets.ColorScheme> m_DefaultColorSchemes = new List<Hnc.Controls.Widgets.ColorScheme>();

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="engine">ParameterSet控件引擎入口</param>
        public CreateThemeColorDlg(Hnc.Controls.Engine engine)
            : base(engine, "hshow_theme_color_dlg.xml")
        {
        }

        /// <summary>
        /// 点击OK之后的处理
        /// </summary>
        protected override void OnOK()
        {
            // The base handling runs first, and then the output items are written into Set.
            base.OnOK();

            //设置输出参数集
            HncParameterSet colorSchemeSet = ParameterSetUtil.ToColorSchemeParameterSet(m_ColorScheme);
            // This is the same key InitColorScheme reads from, so the output set holds the edited
            // scheme where the input scheme was.
            Set.SetItemSet((int)ItemId.IDC_ColorScheme, colorSchemeSet);

            //设置名称
            Hnc.Controls.Widgets.Edit name = Find("IDC_UserCustom", true) as Hnc.Controls.Widgets.Edit;
            // If the edit box is missing, the name item keeps the value it had on input.
            if (null != name)
            {
                Set.SetString((int)ItemId.IDC_UserCustom, name.Text);
            }
        }

        //资源释放
        protected override void Dispose(bool disposing)
        {
            // Both scheme copies are disposed and nulled, so a second Dispose call skips them.
            base.Dispose(disposing);

            if (null != m_ColorScheme)
            {
                m_ColorScheme.Dispose();
                m_ColorScheme = null;
            }

            if (null != m_OriginColorScheme)
            {
                m_OriginColorScheme.Dispose();
                m_OriginColorScheme = null;
            }


            // Clearing drops the references the configuration lists held by index.
            if (null != m_UserColorSchemes)
            {
                m_UserColorSchemes.Clear();
            }

            if (null != m_DefaultColorSchemes)
            {
                m_DefaultColorSchemes.Clear();
            }
        }

        /// <summary>
        /// 对话框初始化
        /// </summary>
        protected override void OnInitDialog()
        {
            //这一句在最前
            base.OnInitDialog();

            //初始化ColorScheme
            InitColorScheme();

            //初始化事件
            InitCommanding();

            //初始化控件
            InitCtrl();

            //绘制预览效果
            DrawPreview();

            //主题颜色输入框设置、获取焦点、选中全部
            Edit paintFrameEdit = Find("IDC_UserCustom", true) as Edit;
            // The name comes from the input set, and selecting all of it lets the first keystroke
            // replace the whole name.
            if (null != paintFrameEdit)
            {
                paintFrameEdit.Text = Set.GetString((int)ItemId.IDC_UserCustom);
                paintFrameEdit.Focus();
                paintFrameEdit.SelectAll();
            }

            //恢复原始按钮初始化为不可用
            EnableOriginCtrl(false);         
        }

        /// <summary>
        /// 颜色选择器的颜色改变后的处理
        /// </summary>
        private void ColorPicker_CurrentColorChanged(object sender, EventArgs e)
        {
            // One handler serves all twelve pickers, and the sender's Id tells which slot changed.
            ColorPicker picker = sender as ColorPicker;
            if (null == picker)
            {
                return;
            }

            // For example, Id "IDC_Emphasis3" gives ColorSchemeStyle.Accent3 here and
            // "IDC_Emphasis3Button" below. An Id outside the twelve gives Unknown, which is still
            // passed to SetAt.
            ColorSchemeStyle scheme = GetColorSchemeStyle(picker.Id);
            SetColorSchemeData(scheme, picker.CurrentColor);

            string buttonID = GetButtonID(picker.Id);
            if (!string.IsNullOrEmpty(buttonID))
            {
                SetButtonColorInfo(buttonID, picker.CurrentColor);
            }

            // After any color edit the working scheme can differ from the original, so reset
            // becomes available.
            EnableOriginCtrl(true);

            // The previews hold a reference to m_ColorScheme, so they only need to be redrawn.
            DrawPreview();
        }


        /// <summary>
        /// “恢复原始”按钮点击后触发
        /// </summary>
        private void ResetButton_Commanding(object sender, EventArgs e)
        {
            // The old working scheme is released before it is replaced, and a new object is built
            // from the original so that later edits go to the new object rather than to
            // m_OriginColorScheme.
            if (null != m_ColorScheme)
            {
                m_ColorScheme.Dispose();
            }

            m_ColorScheme = new ColorScheme(m_OriginColorScheme);
            // The name is taken from the input name item, not from the original scheme and not
            // from the edit box.
            m_ColorScheme.Name = Set.GetString((int)ItemId.IDC_UserCustom);

            // Pushes the restored colors into every picker and its paired button.
            InitCtrl();

            EnableOriginCtrl(false);

            DrawPreview();
        }

        //颜色配置按钮打开时加载配置列表
        private void ColorConfigurationButton_SubmenuOpened(object sender, RoutedEventArgs e)
        {
            // The Count == 0 check builds the expanders only on the first opening, so the backing
            // scheme lists are not filled twice. If both sources are empty, nothing is added and
            // the check runs again on the next opening.
            Linear linear = Find("IDC_ColorConfigurationLinear", true) as Linear;
            if (null == linear)
            {
                return;
            }

            if (linear.Count == 0)
            {
                AddExpander(linear, (int)ItemId.IDC_UserColorSchemes);
                AddExpander(linear, (int)ItemId.IDC_DefaultColorSchemes);
            }

        }

        /// <summary>
        /// Handles selection in either scheme list. The list's Id was set to its expander caption
        /// in AddExpander, so comparing it with the same localized strings tells which backing list
        /// the index refers to.
        /// </summary>
        private void ConfigureationList_Commanding(object sender, EventArgs e)
        {
            List list = sender as List;
            if (null == list)
            {
                return;
            }

            if (list.SelectedIndex == -1)
            {
                return;
            }

            // These lookups use the same keys and arguments as AddExpander, so the strings match
            // the list Ids assigned there.
            string userId = Engine.StringManager.GetString("IDS_UserDesignFile", false);
            string defaultID = Engine.StringManager.GetString("IDS_DefaultDesignFile", false);

            if (String.Compare(list.Id, userId) == 0)
            {
                if (null != m_ColorScheme)
                {
                    m_ColorScheme.Dispose();
                }

                // SelectedIndex lines up with m_UserColorSchemes because AddExpander adds to the
                // backing list and the visible list together and skips null entries in both.
                m_ColorScheme = new ColorScheme(m_UserColorSchemes[list.SelectedIndex]);
            }
            else if (String.Compare(list.Id, defaultID) == 0)
            {
                if (null != m_ColorScheme)
                {
                    m_ColorScheme.Dispose();
                }

                m_ColorScheme = new ColorScheme(m_DefaultColorSchemes[list.SelectedIndex]);
            }

            // If the Id matched neither source, the current working scheme stays in place and only
            // its name is reset.
            m_ColorScheme.Name = Set.GetString((int)ItemId.IDC_UserCustom);

            InitCtrl();

            // A picked scheme can differ from the input scheme, so reset is enabled.
            EnableOriginCtrl(true);

            DrawPreview();
        }
        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitCtrl()
        {

            //文字/背景-深色1
            InitColorPicker("IDC_TextBackGroundDark1");

            //文字/背景-浅色1
            InitColorPicker("IDC_TextBackGroundBright1");

            //文字/背景-深色2
            InitColorPicker("IDC_TextBackGroundDark2");

            //文字/背景-浅色2
            InitColorPicker("IDC_TextBackGroundBright2");

            //着色1
            InitColorPicker("IDC_Emphasis1");

            //着色2
            InitColorPicker("IDC_Emphasis2");

            //着色3
            InitColorPicker("IDC_Emphasis3");

            //着色4
            InitColorPicker("IDC_Emphasis4");

            //着色5
            InitColorPicker("IDC_Emphasis5");

            //着色6
            InitColorPicker("IDC_Emphasis6");

            //超链接
            InitColorPicker("IDC_Hyperlink");

            //已访问超链接
            InitColorPicker("IDC_OpenHyperlink");
        }
        /// <summary>
        /// 初始化颜色选择器
        /// </summary>
        /// <param name="id"></param>
        private void InitColorPicker(string id)
        {
            // A picker missing from the layout is skipped without error.
            ColorPicker picker = Find(id, true) as ColorPicker;
            if (null != picker)
            {
                // Each picker gets the working scheme and the default palette before its current
                // color is set.
                SetColorSchemeColorPicker(picker, GetColorScheme());
                // The current color is expressed as a scheme slot (the style for this picker)
                // within the working scheme.
                ColorInfo colorInfo = new ColorInfo(GetColorSchemeStyle(id), GetColorScheme(),null,null);

                picker.CurrentColor = colorInfo;


                // The paired button shows the same ColorInfo the picker now holds.
                string buttonID = GetButtonID(picker.Id);
                if (string.IsNullOrEmpty(buttonID))
                {
                    return;
                }

                SetButtonColorInfo(buttonID, picker.CurrentColor);
            }
        }

        /// <summary>
        /// 颜色方案初始化
        /// </summary>
        private void InitColorScheme()
        {
            //获取输入项
            HncParameterSet colorSchemeSet = Set.GetItemSet((int)ItemId.IDC_ColorScheme);

            //解析颜色方案
            m_ColorScheme = ParameterSetUtil.ToColorScheme(colorSchemeSet);

            // If this runs again, the previous original is released before it is replaced.
            if (null != m_OriginColorScheme)
            {
                m_OriginColorScheme.Dispose();
            }

            // The original is a separate ColorScheme built from the working one, and it is the
            // source the reset button copies from.
            m_OriginColorScheme = new ColorScheme(m_ColorScheme);
        }

        //获取当前的颜色方案
        private ColorScheme GetColorScheme()
        {
            // Returns the field itself, so callers share the working scheme.
            return m_ColorScheme;
        }

        //设置当前的颜色方案
        private void SetColorScheme(ColorScheme coloScheme)
        {
            this.m_ColorScheme = coloScheme;
        }

        /// <summary>
        /// Called once from OnInitDialog. Each call adds another subscription to every handler, so
        /// calling it again would make each event run its handler twice.
        /// </summary>
        private void InitCommanding()
        {
            ColorPicker picker = Find("IDC_TextBackGroundDark1", true) as ColorPicker;
            if (null != picker)
            {
                picker.CurrentColorChanged += ColorPicker_CurrentColorChanged;
            }

            picker = Find("IDC_TextBackGroundBright1", true) as ColorPicker;
            if (null != picker)
            {
                picker.CurrentColorChanged += ColorPicker_CurrentColorChanged;
            }

            picker = Find("IDC_TextBackGroundDark2", true) as ColorPicker;
            if (null != picker)
            {
                picker.CurrentColorChanged += ColorPicker_CurrentColorChanged;
            }

            picker = Find("IDC_TextBackGroundBright2", true) as ColorPicker;
            if (null != picker)
            {
                picker.CurrentColorChanged += ColorPicker_CurrentColorChanged;
            }

            picker = Find("IDC_Emphasis1", true) as ColorPicker;
            if (null != picker)
            {
                picker.CurrentColorChanged += ColorPicker_CurrentColorChanged;
            }

            picker = Find("IDC_Emphasis2", true) as ColorPicker;
            if (null != picker)
            {
                picker.CurrentColorChanged += ColorPicker_CurrentColorChanged;
            }

            picker = Find("IDC_Emphasis3", true) as ColorPicker;
            if (null != picker)
            {
                picker.CurrentColorChanged += ColorPicker_CurrentColorChanged;
            }

            picker = Find("IDC_Emphasis4", true) as ColorPicker;
            if (null != picker)
            {
                picker.CurrentColorChanged += ColorPicker_CurrentColorChanged;
            }

            picker = Find("IDC_Emphasis5", true) as ColorPicker;
            if (null != picker)
            {
                picker.CurrentColorChanged += ColorPicker_CurrentColorChanged;
            }

            picker = Find("IDC_Emphasis6", true) as ColorPicker;
            if (null != picker)
            {
                picker.CurrentColorChanged += ColorPicker_CurrentColorChanged;
            }

            picker = Find("IDC_Hyperlink", true) as ColorPicker;
            if (null != picker)
            {
                picker.CurrentColorChanged += ColorPicker_CurrentColorChanged;
            }

            picker = Find("IDC_OpenHyperlink", true) as ColorPicker;
            if (null != picker)
            {
                picker.CurrentColorChanged += ColorPicker_CurrentColorChanged;
            }

            //恢复原始
            Button button = Find("IDC_Origin", true) as Button;
            if (null != button)
            {
                button.Commanding += new EventHandler(ResetButton_Commanding);
            }

            //配置
            button = Find("IDC_ColorConfiguration", true) as Button;
            if (null != button)
            {
                button.SubmenuOpened += new RoutedEventHandler(ColorConfigurationButton_SubmenuOpened);
            }
        }

        /// <summary>
        /// 绘制预览效果
        /// </summary>
        private void DrawPreview()
        {
            // Only the dark preview has IsDark set. Both previews get the working scheme by
            // reference, and InvalidateVisual makes them repaint with its current colors.
            HslPreviewThemeColorSchemeWidget previewDark = Find("IDC_PreviewColorSchemeDark", true) as HslPreviewThemeColorSchemeWidget;
            if (null != previewDark)
            {

                previewDark.IsDark = true;
                previewDark.ColorSchemeRef = m_ColorScheme;

                previewDark.InvalidateVisual();
            }

            HslPreviewThemeColorSchemeWidget previewBright = Find("IDC_PreviewColorSchemeBright", true) as HslPreviewThemeColorSchemeWidget;
            if (null != previewBright)
            {

                previewBright.ColorSchemeRef = m_ColorScheme;
                previewBright.InvalidateVisual();
            }
        }

        /// <summary>
        /// Turns the reset button on or off. If the button is absent, the call does nothing.
        /// </summary>
        private void EnableOriginCtrl(bool isEnable)
        {
            Button button = Find("IDC_Origin", true) as Button;
            if (null != button)
            {
                button.IsEnabled = isEnable;
            }
        }

        //设置SchemeColor对应的Button的ColorInfo
        private void SetButtonColorInfo(string buttonID, ColorInfo colorInfo)
        {
            // Only a ColorButton is updated. If the control is missing or is another type, the
            // call is skipped.
            ColorButton button = Find(buttonID, true) as ColorButton;
            if (null == button)
            {
                return;
            }
            button.ColorInfo = colorInfo;
        }

        //通过ColorPicker的Id得到与其对应的Button的Id
        private string GetButtonID(string pickerID)
        {
            // Appends "Button" to each of the twelve picker Ids. Any other Id returns an empty
            // string, which callers check before use.
            switch (pickerID)
            {
                case "IDC_TextBackGroundDark1":
                    return "IDC_TextBackGroundDark1Button";
                case "IDC_TextBackGroundBright1":
                    return "IDC_TextBackGroundBright1Button";
                case "IDC_TextBackGroundDark2":
                    return "IDC_TextBackGroundDark2Button";
                case "IDC_TextBackGroundBright2":
                    return "IDC_TextBackGroundBright2Button";
                case "IDC_Emphasis1":
                    return "IDC_Emphasis1Button";
                case "IDC_Emphasis2":
                    return "IDC_Emphasis2Button";
                case "IDC_Emphasis3":
                    return "IDC_Emphasis3Button";
                case "IDC_Emphasis4":
                    return "IDC_Emphasis4Button";
                case "IDC_Emphasis5":
                    return "IDC_Emphasis5Button";
                case "IDC_Emphasis6":
                    return "IDC_Emphasis6Button";
                case "IDC_Hyperlink":
                    return "IDC_HyperlinkButton";
                case "IDC_OpenHyperlink":
                    return "IDC_OpenHyperlinkButton";
                default:
                    return "";
            }
        }

        //通过ColorPicker的Id得到与其对应的ColorScheme类型
        private Hnc.Controls.Widgets.ColorSchemeStyle GetColorSchemeStyle(string pickerID)
        {
            // The "Bright" pickers map to Light styles, the "Emphasis" pickers to Accent styles,
            // and "IDC_OpenHyperlink" to FolHyperLink. Anything else maps to Unknown.
            switch (pickerID)
            {
                case "IDC_TextBackGroundDark1":
                    return Hnc.Controls.Widgets.ColorSchemeStyle.Dark1;
                case "IDC_TextBackGroundBright1":
                    return Hnc.Controls.Widgets.ColorSchemeStyle.Light1;
                case "IDC_TextBackGroundDark2":
                    return Hnc.Controls.Widgets.ColorSchemeStyle.Dark2;
                case "IDC_TextBackGroundBright2":
                    return Hnc.Controls.Widgets.ColorSchemeStyle.Light2;
                case "IDC_Emphasis1":
                    return Hnc.Controls.Widgets.ColorSchemeStyle.Accent1;
                case "IDC_Emphasis2":
                    return Hnc.Controls.Widgets.ColorSchemeStyle.Accent2;
                case "IDC_Emphasis3":
                    return Hnc.Controls.Widgets.ColorSchemeStyle.Accent3;
                case "IDC_Emphasis4":
                    return Hnc.Controls.Widgets.ColorSchemeStyle.Accent4;
                case "IDC_Emphasis5":
                    return Hnc.Controls.Widgets.ColorSchemeStyle.Accent5;
                case "IDC_Emphasis6":
                    return Hnc.Controls.Widgets.ColorSchemeStyle.Accent6;
                case "IDC_Hyperlink":
                    return Hnc.Controls.Widgets.ColorSchemeStyle.HyperLink;
                case "IDC_OpenHyperlink":
                    return Hnc.Controls.Widgets.ColorSchemeStyle.FolHyperLink;
                default:
                    return Hnc.Controls.Widgets.ColorSchemeStyle.Unknown;
            }
        }

        //对UI上的数据进行实际的修改操作
        private void SetColorSchemeData(Hnc.Controls.Widgets.ColorSchemeStyle style, ColorInfo colorInfo)
        {
            // Writes the picked color's ARGB value into one slot of the working scheme.
            // m_ColorScheme must already be set, which InitColorScheme ensures.
            m_ColorScheme.SetAt(style, colorInfo.ArgbValue);
        }

        /// <summary>
        /// 设置ColorPicker关联的ColorScheme
        /// </summary>
        /// <param name="colorPicker"></param>
        /// <param name="colorScheme"></param>
        private void SetColorSchemeColorPicker(ColorPicker colorPicker, Hnc.Controls.Widgets.ColorScheme colorScheme)
        {
            // A null picker is ignored, so callers may pass the result of a failed lookup.
            if (null == colorPicker)
            {
                return;
            }

            // The palette holds ten slot references, Light1, Dark1, Light2, Dark2 and then Accent1
            // to Accent6, with no hyperlink styles. Each entry names only a style, with no scheme
            // of its own.
            ColorInfo[] colorInfos = {
                                         new ColorInfo(ColorSchemeStyle.Light1, null, null, null),
                                         new ColorInfo(ColorSchemeStyle.Dark1, null, null, null),
                                         new ColorInfo(ColorSchemeStyle.Light2, null, null, null),
                                         new ColorInfo(ColorSchemeStyle.Dark2, null, null, null),
                                         new ColorInfo(ColorSchemeStyle.Accent1, null, null, null),
                                         new ColorInfo(ColorSchemeStyle.Accent2, null, null, null),
                                         new ColorInfo(ColorSchemeStyle.Accent3, null, null, null),
                                         new ColorInfo(ColorSchemeStyle.Accent4, null, null, null),
                                         new ColorInfo(ColorSchemeStyle.Accent5, null, null, null),
                                         new ColorInfo(ColorSchemeStyle.Accent6, null, null, null)
                                     };
            // The scheme is assigned before the palette, which names slots whose colors come from
            // a scheme.
            colorPicker.ColorScheme = colorScheme;
            colorPicker.SetDefaultPaletteColors(colorInfos, null);
        }


        //==================添加列表展开==============================
        private bool AddExpander(Linear linear, int id)
        {
            // Returns false without adding anything when the item is absent, the array is null, or
            // the array has no entries.
            if (!Set.ItemExist(id))
            {
                return false;
            }
            HncParameterArray itemSet = Set.GetItemArray(id);
            if (itemSet == null)
            {
                return false;
            }

            int colorSchemeCount = itemSet.GetCount();
            //设计文件为空，不提供配置选项
            if (colorSchemeCount == 0)
            {
                return false;
            }

            // Only the two scheme-array ids set a caption. Any other id leaves the caption unset.
            Expander expander = new Expander(Engine);

            switch (id)
            {
                case (int)ItemId.IDC_UserColorSchemes://用户自定义主题颜色
                    expander.Caption = Engine.StringManager.GetString("IDS_UserDesignFile", false);
                    break;
                case (int)ItemId.IDC_DefaultColorSchemes://预设主题颜色
                    expander.Caption = Engine.StringManager.GetString("IDS_DefaultDesignFile", false);
                    break;
                default:
                    break;
            }

            // The caption doubles as the list Id, which ConfigureationList_Commanding uses to pick
            // the backing list. The list shows two fixed columns of color-scheme items.
            List list = new List(HslApp.ControlEngine, null);
            list.Id = expander.Caption;
            list.ColCount = 2;
            list.IsFixColCount = true;
            list.Style = ListItemStyle.NoneBorderStatic;
            list.ItemSizeStyle = ItemSizeStyle.SameSizeAccordToRangeMainAxis;
            list.ContainerType = ContainerType.ColorScheme;

            // The same handler is attached to both lists and tells them apart by Id.
            list.Commanding += new EventHandler(ConfigureationList_Commanding);

            // For example, with three entries where entry 1 is null, entries 0 and 2 become
            // visible items 0 and 1 and backing list indexes 0 and 1, so a selected index still
            // points at the right scheme.
            for (int i = 0; i < colorSchemeCount; i++)
            {
                Data data = new Data(null, null, null);

                HncParameterSet folder = itemSet.GetItemSet(i);
                if (folder != null)
                {
                    Hnc.Controls.Widgets.ColorScheme colorScheme = ParameterSetUtil.ToColorScheme(folder);
                    switch (id)
                    {
                        case (int)ItemId.IDC_UserColorSchemes://用户自定义主题颜色
                            m_UserColorSchemes.Add(colorScheme);
                            break;
                        case (int)ItemId.IDC_DefaultColorSchemes://预设主题颜色
                            m_DefaultColorSchemes.Add(colorScheme);
                            break;
                        default:
                            break;
                    }

                    data.Caption = colorScheme.Name;
                    
                    // Each item shows the scheme's name and a thumbnail built from its colors.
                    data.Image = GetColorSchemeImage(colorScheme);

                    list.AddItem(data);
                }

            }

            // The list goes into the expander, and the expander is appended to the menu's Linear.
            expander.Child = list;

            linear.Add(expander);
            return true;
        }
        //==================添加列表展开end============================


        /// <summary>
        /// 生成颜色方案的预览图片
        /// </summary>
        /// <param name="colorScheme"></param>
        /// <returns></returns>
        private Hnc.Controls.Image GetColorSchemeImage(Hnc.Controls.Widgets.ColorScheme colorScheme)
        {
            // Builds the thumbnail bitmap from the scheme through HslColorSchemeImage and wraps it
            // in an Image bound to this dialog's Engine.
            return new Hnc.Controls.Image(Engine, HslColorSchemeImage.GetBitmap(Engine.StringManager, colorScheme));
        }

    }
}
