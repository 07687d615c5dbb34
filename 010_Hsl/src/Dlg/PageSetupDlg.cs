/*
 * Shows the page setup dialog from hshow_page_setup_dlg.xml, binding paper type, width, height,
 * slide and handout orientation, start number and a default-size check box to slots 0 to 6 of the
 * dialog's parameter set. Four handlers keep these values consistent. Choosing a paper type fills
 * width and height from the PaperSizeMap table in the current orientation. Switching slide
 * orientation swaps width and height when needed. Editing width or height sets the orientation
 * from their ratio and looks the pair up in the table to pick the paper type, or the user type 13
 * when nothing matches. Each handler first raises its matching public event with null event data,
 * then does its own update of Set and rebinds the controls it changed. Orientation 0 in Set means
 * vertical and 1 horizontal, and the preview labels are shown or collapsed to match.
 */
using System;
using System.Collections.Generic;
using Hnc.Controls;
using AttrType = Hnc.Controls.AttrType;
using Hnc.Controls.Native;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;

namespace Hsl.Dlg
{
  /// <summary>
  /// 页面设置对话框（用户定义页面大小用）。
  /// </summary>
  [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
  internal sealed class PageSetupDlg : ParameterSetDlg
  {
    #region 公有方法/函数/属性/事件等

    /// <summary>
    /// 界面元素的标识。
    /// </summary>
    public enum ItemId
    {
      /// <summary>
      /// 无意义的值。
      /// </summary>
      None = -1,

      /// <summary>
      /// 文档类型。
      /// </summary>
      IDC_DocType = 0,

      /// <summary>
      /// 页面宽度。
      /// </summary>
      IDC_Width,

      /// <summary>
      /// 文档高度。
      /// </summary>
      IDC_Height,

      /// <summary>
      /// 文稿方向。
      /// </summary>
      IDC_SlideDirection,

      /// <summary>
      /// 讲义方向。
      /// </summary>
      IDC_HandOutDirection,

      /// <summary>
      /// 幻灯片起始编号。
      /// </summary>
      IDC_SlidePageStartNumber,

      /// <summary>
      /// 以后新建演示文稿的页面大小。
      /// </summary>
      IDC_SetDefaultPaperSize
    }

    /// <summary>
    /// 参数集的唯一标识。
    /// </summary>
    public enum SetId
    {
      /// <summary>
      /// 主参数集。
      /// </summary>
      Main = 0
    }

    /// <summary>
    /// 初始化 Hsl.Dlg.PageSetupDlg 类的新实例。
    /// </summary>
    /// <param name="engine">引擎对象。</param>
    public PageSetupDlg(Engine engine)
      : base(engine, "hshow_page_setup_dlg.xml")
    {
    }

    #region Event

    /// <summary>
    /// 文档类型选择事件。
    /// </summary>
    public event System.Windows.RoutedEventHandler SelectDocType;

    /// <summary>
    /// 文稿方向选择事件。
    /// </summary>
    public event System.Windows.RoutedEventHandler SelectSlideDirection;

    /// <summary>
    /// 讲义方向选择事件。
    /// </summary>
    public event System.Windows.RoutedEventHandler SelectHandOutDirection;

    /// <summary>
    /// 文稿页面大小进行Spin选择。
    /// </summary>
    public event System.Windows.RoutedEventHandler SelectPaperSizeSpin;
    #endregion
    #endregion

    #region Private Attribute
    /// <summary>
    /// 幻灯片image展示
    /// </summary>
    private Hnc.Controls.Widgets.Label slideImageVert = null;

    /// <summary>
    /// 幻灯片image展示
    /// </summary>
    private Hnc.Controls.Widgets.Label slideImageHoriz = null;

    /// <summary>
    /// 讲义image展示
    /// </summary>
    private Hnc.Controls.Widgets.Label handoutImageVert = null;

    /// <summary>
    /// 讲义image展示
    /// </summary>
    private Hnc.Controls.Widgets.Label handoutImageHoriz = null;

    /// <summary>
    /// 自定义的纸张类型
    /// </summary>
    private const int m_UserType = 13;

    /// <summary>
    /// 是否已经放弃
    /// </summary>
    private bool disposed = false;
    #endregion

    #region private
    /// <summary>
    /// 当前纸张类型
    /// </summary>
    private int CurPaperType { get; set; }
    #endregion

    #region Override Methods
    /// <summary>
    /// 释放资源
    /// </summary>
    /// <param name="disposing">是否已经放弃</param>
    protected override void Dispose(bool disposing)
    {
      // The disposed flag makes a second call return at once, so event removal and the base
      // Dispose run only once.
      if (disposed)
      {
        return;
      }

      // Event removal and dropping the preview label references happen only on the disposing path;
      // the base call and the flag run on both paths.
      if (disposing)
      {
        // 销毁事件
        UnregisterEvent();
        slideImageVert = null;
        slideImageHoriz = null;
        handoutImageVert = null;
        handoutImageHoriz = null;
      }
      base.Dispose(disposing);
      disposed = true;
    }
    #endregion

    #region Private

    /// <summary>
    /// 销毁事件
    /// </summary>
    private void UnregisterEvent()
    {
      SelectDocType.Dispose();
      SelectSlideDirection.Dispose();
      SelectHandOutDirection.Dispose();
      SelectPaperSizeSpin.Dispose();
    }

    /// <summary>
    /// 在显示窗口之前初始化对话框。
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1500:VariableNamesShouldNotMatchFieldNames")]
    protected override void OnInitDialog()
    {
      base.OnInitDialog();

      // Each control is bound only when Find returns something with the needed interface; the
      // ItemId value is the Set slot, for example 1 for width and 5 for the start number.
      ISelectEditable docType = Find("IDC_DocType", true) as ISelectEditable;
      if (docType != null)
      {
        Binder.BindSelect(docType, Set, (int)PageSetupDlg.ItemId.IDC_DocType, (int)ApplicationDataType.HncEnum);
      }

      INumberEditable widthNumber = Find("IDC_Width", true) as INumberEditable;
      if (widthNumber != null)
      {
        Binder.BindNumberEdit(widthNumber, Set, (int)PageSetupDlg.ItemId.IDC_Width, (int)ApplicationDataType.HncUint);
      }

      INumberEditable height = Find("IDC_Height", true) as INumberEditable;
      if (height != null)
      {
        Binder.BindNumberEdit(height, Set, (int)PageSetupDlg.ItemId.IDC_Height, (int)ApplicationDataType.HncUint);
      }

      ISelectEditable slideDirection = Find("IDC_SlideDirection", true) as ISelectEditable;
      if (slideDirection != null)
      {
        Binder.BindSelect(slideDirection, Set, (int)PageSetupDlg.ItemId.IDC_SlideDirection, (int)ApplicationDataType.HncEnum);
      }

      ISelectEditable handOutDirection = Find("IDC_HandOutDirection", true) as ISelectEditable;
      if (handOutDirection != null)
      {
        Binder.BindSelect(handOutDirection, Set, (int)PageSetupDlg.ItemId.IDC_HandOutDirection,
                                               (int)ApplicationDataType.HncEnum);
      }

      INumberEditable startPageNumber = Find("IDC_SlidePageStartNumber", true) as INumberEditable;
      if (startPageNumber != null)
      {
        Binder.BindNumberEdit(startPageNumber, Set, (int)PageSetupDlg.ItemId.IDC_SlidePageStartNumber,
                                               (int)ApplicationDataType.HncUint);
      }

      ICheckable defaultCheck = Find("IDC_SetDefaultPaperSize", true) as ICheckable;
      if (defaultCheck != null)
      {
        Binder.BindCheck(defaultCheck, Set, (int)PageSetupDlg.ItemId.IDC_SetDefaultPaperSize, false);
      }

      // These controls are cast directly, so all five must exist with these exact types: a missing
      // one leads to a null reference and a wrong type to an invalid cast. Both spins share one
      // handler, so a change to either side is treated the same way.
      Combo combo = (Combo)this.Find("IDC_DocType", true);
      combo.Commanding += new EventHandler(SlidePaperType_Commanding);

      Radio slideDirectionRadio = (Radio)this.Find("IDC_SlideDirection", true);
      slideDirectionRadio.Commanding += new EventHandler(SlideDirection_Commanding);

      Radio handOutDirectionRadio = (Radio)this.Find("IDC_HandOutDirection", true);
      handOutDirectionRadio.Commanding += new EventHandler(HandOutDirection_Commanding);

      Spin widhSpin = (Spin)this.Find("IDC_Width", true);
      widhSpin.Commanding += new EventHandler(SetSpinSlideSize_Commanding);

      Spin heightSpin = (Spin)this.Find("IDC_Height", true);
      heightSpin.Commanding += new EventHandler(SetSpinSlideSize_Commanding);
      // The preview labels are looked up with as and may be null; SetDirectionImage then leaves
      // that pair untouched. They must be stored in the fields before the SetDirectionImage calls
      // below.
      slideImageVert = this.Find("IDC_SlideVerticalImage", true) as Hnc.Controls.Widgets.Label;
      slideImageHoriz = this.Find("IDC_SlideHorizontalImage", true) as Hnc.Controls.Widgets.Label;
      handoutImageVert = this.Find("IDC_HandOutVerticalImage", true) as Hnc.Controls.Widgets.Label;
      handoutImageHoriz = this.Find("IDC_HandOutHorizontalImage", true) as Hnc.Controls.Widgets.Label;

      //根据方向类型设置image（参数集中 0 表示垂直，1 表示水平）
      SetDirectionImage(Set.GetUInt((int)PageSetupDlg.ItemId.IDC_SlideDirection) == 0 ? DirectionType.Vertical : DirectionType.Horizontal, SlideType.Slide);
      // The handout preview follows the same 0/1 rule from its own slot, so the dialog opens with
      // both previews matching Set.
      SetDirectionImage(Set.GetUInt((int)PageSetupDlg.ItemId.IDC_HandOutDirection) == 0 ? DirectionType.Vertical : DirectionType.Horizontal, SlideType.Handout);
    }

    /// <summary>
    /// 幻灯片纸张类型改变时触发的事件
    /// </summary>
    /// <param name="sender">SlidePaperType_Commanding的源</param>
    /// <param name="e">SlidePaperType_Commanding的参数</param>
    private void SlidePaperType_Commanding(object sender, EventArgs e)
    {
      // Passes the dialog's own Set. The worker methods take the set as a parameter but some also
      // read Set directly, so both must be the same object for their reads and writes to agree.
      OnExecuteSlidePaperType(Set);
    }

    /// <summary>
    /// 幻灯片方向改变时触发的事件
    /// </summary>
    /// <param name="sender">SlideDirection_Commanding的源</param>
    /// <param name="e">SlideDirection_Commanding的参数</param>
    private void SlideDirection_Commanding(object sender, EventArgs e)
    {
      OnExecuteSlideDirection(Set);
    }

    /// <summary>
    /// 讲义方向改变时触发的事件
    /// </summary>
    /// <param name="sender">HandOutDirection_Commanding的源</param>
    /// <param name="e">HandOutDirection_Commanding的参数</param>
    private void HandOutDirection_Commanding(object sender, EventArgs e)
    {
      OnExecuteHandOutDirection(Set);
    }

    /// <summary>
    /// 高度或宽度改变时，更新IDC_DocType
    /// </summary>
    /// <param name="sender">SetSpinSlideSize_Commanding的源</param>
    /// <param name="e">SetSpinSlideSize_Commanding的参数</param>
    private void SetSpinSlideSize_Commanding(object sender, EventArgs e)
    {
      OnExecuteSetSpinSlideSizeType(Set);
    }

    /// <summary>
    /// 当幻灯片纸张类型改变时执行
    /// </summary>
    /// <param name="dlgSet">对话数据</param>
    private void OnExecuteSlidePaperType(HncParameterSetModule.HncParameterSet dlgSet)
    {
      // Subscribers are notified before this method changes width, height or orientation.
      if (this.SelectDocType != null)
      {
        this.SelectDocType(this, null);
      }

      // The paper type in Set is the combo index and is used directly as a PaperSizeMap key.
      int index = (int)dlgSet.GetUInt((int)PageSetupDlg.ItemId.IDC_DocType);
      SetPaperSize(index, dlgSet);
    }

    /// <summary>
    /// 当幻灯片纸张方向改变时执行
    /// </summary>
    /// <param name="dlgSet">对话数据</param>
    private void OnExecuteSlideDirection(HncParameterSetModule.HncParameterSet dlgSet)
    {
      if (this.SelectSlideDirection != null)
      {
        this.SelectSlideDirection(this, null);
      }

      // Width and height are swapped first and the preview is updated after, so the sizes already
      // agree with the new orientation when the preview changes.
      int slideDirection = (int)dlgSet.GetUInt((int)PageSetupDlg.ItemId.IDC_SlideDirection);
      SwapDirection(slideDirection, dlgSet);

      //根据不同的方向设值对应的image
      SetDirectionImage(slideDirection == 0 ? DirectionType.Vertical : DirectionType.Horizontal,
        SlideType.Slide);
    }

    /// <summary>
    /// 当讲义纸张方向改变时执行
    /// </summary>
    /// <param name="dlgSet">对话数据</param>
    private void OnExecuteHandOutDirection(HncParameterSetModule.HncParameterSet dlgSet)
    {
      // Handout orientation only changes the preview; no size values depend on it.
      if (this.SelectHandOutDirection != null)
      {
        this.SelectHandOutDirection(this, null);
      }

      //根据不同的方向设值对应的Image
      SetDirectionImage(dlgSet.GetUInt((int)PageSetupDlg.ItemId.IDC_HandOutDirection) == 0 ?
        DirectionType.Vertical : DirectionType.Horizontal, SlideType.Handout);
    }

    /// <summary>
    /// 当Spin的文本框改变时执行
    /// </summary>
    /// <param name="dlgSet">对话数据</param>
    private void OnExecuteSetSpinSlideSizeType(HncParameterSetModule.HncParameterSet dlgSet)
    {
      if (this.SelectPaperSizeSpin != null)
      {
        this.SelectPaperSizeSpin(this, null);
      }

      //根据高度宽度设置方向类型
      Spin widhSpin = this.Find("IDC_Width", true) as Spin;
      // Without either spin the method stops after raising the event, leaving orientation and
      // paper type unchanged.
      if (widhSpin == null)
      {
        return;
      }

      Spin heightSpin = this.Find("IDC_Height", true) as Spin;
      if (heightSpin == null)
      {
        return;
      }

      // The orientation is derived from the spin values, not from Set. Example: 9144000 by 6858000
      // gives 1 (horizontal); equal sides give 0 (vertical).
      if (widhSpin.Value > heightSpin.Value)
      {
        dlgSet.SetUInt((int)PageSetupDlg.ItemId.IDC_SlideDirection, (int)ApplicationDataType.HncEnum, 1);
      }
      else
      {
        dlgSet.SetUInt((int)PageSetupDlg.ItemId.IDC_SlideDirection, (int)ApplicationDataType.HncEnum, 0);
      }

      // The orientation is already written to Set, which UpdatePaperType reads to choose the table
      // orientation; the rebind makes the radio show the new value.
      ISelectEditable slideDirection = (ISelectEditable)this.Find("IDC_SlideDirection", true);
      Binder.BindSelect(slideDirection, dlgSet, (int)PageSetupDlg.ItemId.IDC_SlideDirection, (int)ApplicationDataType.HncEnum);
      //更新纸张类型
      UpdatePaperType((int)widhSpin.Value, (int)heightSpin.Value);
    }

    /// <summary>
    /// 根据纸张类型设置纸张大小
    /// </summary>
    /// <param name="paperType">纸张类型</param>
    /// <param name="dlgSet">对话数据</param>
    private bool SetPaperSize(int paperType, HncParameterSetModule.HncParameterSet dlgSet)
    {
      // The orientation read from Set decides whether Find returns the table entry as stored or
      // with its sides exchanged.
      bool isVertical = (Set.GetUInt((int)PageSetupDlg.ItemId.IDC_SlideDirection) == 0) ? true : false;
      var paperSize = PaperSizeMap.Find(paperType, isVertical);
      // A type not in the table returns false before anything is written.
      if (paperSize == null)
      {
        return false;
      }
      // Example: type 1 with orientation 0 gives width 5143500 and height 9144000; with
      // orientation 1 it gives 9144000 by 5143500.
      int width = paperSize.Width;
      int height = paperSize.Height;

      // For the user type the entered width and height are kept; only table types overwrite both
      // values in Set and rebind both spins.
      if (dlgSet.GetUInt((int)PageSetupDlg.ItemId.IDC_DocType) != m_UserType)
      {
        dlgSet.SetUInt((int)PageSetupDlg.ItemId.IDC_Width, (int)ApplicationDataType.HncUint, width);
        dlgSet.SetUInt((int)PageSetupDlg.ItemId.IDC_Height, (int)ApplicationDataType.HncUint, height);

        INumberEditable widthNumber = (INumberEditable)this.Find("IDC_Width", true);
        INumberEditable heightNumber = (INumberEditable)this.Find("IDC_Height", true);
        Binder.BindNumberEdit(widthNumber, dlgSet, (int)PageSetupDlg.ItemId.IDC_Width, (int)ApplicationDataType.HncUint);
        Binder.BindNumberEdit(heightNumber, dlgSet, (int)PageSetupDlg.ItemId.IDC_Height, (int)ApplicationDataType.HncUint);
      }

      // Every table entry is stored wider than tall, so after the swap in Find this comparison
      // writes back the orientation that was read: 1 when it was horizontal, 0 when vertical. The
      // rebind still refreshes the radio.
      if (width > height)
      {
        dlgSet.SetUInt((int)PageSetupDlg.ItemId.IDC_SlideDirection, (int)ApplicationDataType.HncEnum, 1);
        ISelectEditable slideDirection = (ISelectEditable)this.Find("IDC_SlideDirection", true);
        Binder.BindSelect(slideDirection, dlgSet, (int)PageSetupDlg.ItemId.IDC_SlideDirection, (int)ApplicationDataType.HncEnum);
      }
      else
      {
        dlgSet.SetUInt((int)PageSetupDlg.ItemId.IDC_SlideDirection, (int)ApplicationDataType.HncEnum, 0);
        ISelectEditable slideDirection = (ISelectEditable)this.Find("IDC_SlideDirection", true);
        Binder.BindSelect(slideDirection, dlgSet, (int)PageSetupDlg.ItemId.IDC_SlideDirection, (int)ApplicationDataType.HncEnum);
      }

      return true;
    }

    /// <summary>
    /// 根据宽度和高度更新纸张类型
    /// </summary>
    /// <param name="width">宽</param>
    /// <param name="height">高</param>
    private void UpdatePaperType(int width, int height)
    {
      // Searches the table in the orientation now in Set and takes the first exact match of width
      // and height. Example: 9144000 by 6858000, horizontal, matches type 0 before types 4, 11 and
      // 13, which hold the same size.
      bool isMatch = false;
      bool isVertical = (Set.GetUInt((int)PageSetupDlg.ItemId.IDC_SlideDirection) == 0) ? true : false;
      // GetCount returns 14 and the keys run from 0 to 13 without gaps, so each Find in this loop
      // returns an entry. Because type 0 has the same size as type 13, the search always stops
      // before reaching 13.
      for (int i = 0; i < PaperSizeMap.GetCount(); i++)
      {
        var paperSize = PaperSizeMap.Find(i, isVertical);
        if (paperSize.Width == width && paperSize.Height == height)
        {
          CurPaperType = i;
          isMatch = true;
          break;
        }
      }

      // Any pair not in the table, such as 9000000 by 7000000, becomes the user type 13.
      if (!isMatch)
      {
        CurPaperType = m_UserType;
      }

      // The chosen type is written to Set and the combo is rebound so it shows it; CurPaperType
      // keeps the same value.
      Set.SetUInt((int)PageSetupDlg.ItemId.IDC_DocType, (int)ApplicationDataType.HncEnum, CurPaperType);
      ISelectEditable docType = (ISelectEditable)this.Find("IDC_DocType", true);
      Binder.BindSelect(docType, Set, (int)PageSetupDlg.ItemId.IDC_DocType, (int)ApplicationDataType.HncEnum);
    }

    /// <summary>
    /// 当幻灯片纸张方向改变时，交换宽度和高度的值
    /// </summary>
    /// <param name="slideDirection">幻灯片方向</param>
    /// <param name="dlgSet">对话数据</param>
    private void SwapDirection(int slideDirection, HncParameterSetModule.HncParameterSet dlgSet)
    {
      //进行宽度和高度值交换
      int tempWidth = (int)dlgSet.GetUInt((int)PageSetupDlg.ItemId.IDC_Width);
      // Width and height are read from Set here, not from the spins.
      int tempHeight = (int)dlgSet.GetUInt((int)PageSetupDlg.ItemId.IDC_Height);
      // Orientation 0 needs the width to be no greater than the height, and 1 needs the height to
      // be no greater than the width; only a pair that breaks this is swapped. Example: 9144000 by
      // 6858000 switched to 0 becomes 6858000 by 9144000; equal sides are never swapped.
      if (slideDirection == 0)
      {
        if (tempWidth > tempHeight)
        {
          dlgSet.SetUInt((int)PageSetupDlg.ItemId.IDC_Width, (int)ApplicationDataType.HncUint, tempHeight);
          dlgSet.SetUInt((int)PageSetupDlg.ItemId.IDC_Height, (int)ApplicationDataType.HncUint, tempWidth);

          // Both spins are rebound so the swapped values appear in the controls.
          INumberEditable widthNumber = (INumberEditable)this.Find("IDC_Width", true);
          INumberEditable heightNumber = (INumberEditable)this.Find("IDC_Height", true);
          Binder.BindNumberEdit(widthNumber, dlgSet, (int)PageSetupDlg.ItemId.IDC_Width, (int)ApplicationDataType.HncUint);
          Binder.BindNumberEdit(heightNumber, dlgSet, (int)PageSetupDlg.ItemId.IDC_Height, (int)ApplicationDataType.HncUint);
        }
      }
      else
      {
        if (tempHeight > tempWidth)
        {
          dlgSet.SetUInt((int)PageSetupDlg.ItemId.IDC_Width, (int)ApplicationDataType.HncUint, tempHeight);
          dlgSet.SetUInt((int)PageSetupDlg.ItemId.IDC_Height, (int)ApplicationDataType.HncUint, tempWidth);

          INumberEditable widthNumber = (INumberEditable)this.Find("IDC_Width", true);
          INumberEditable heightNumber = (INumberEditable)this.Find("IDC_Height", true);
          Binder.BindNumberEdit(widthNumber, dlgSet, (int)PageSetupDlg.ItemId.IDC_Width, (int)ApplicationDataType.HncUint);
          Binder.BindNumberEdit(heightNumber, dlgSet, (int)PageSetupDlg.ItemId.IDC_Height, (int)ApplicationDataType.HncUint);
        }
      }
    }

    /// <summary>
    /// 根据纸张方向设置对应的Image
    /// </summary>
    /// <param name="directionType">方向类型</param>
    /// <param name="type">幻灯片类型</param>
    private void SetDirectionImage(DirectionType directionType, SlideType type)
    {
      // Types other than Slide and Handout, and the direction None, change nothing.
      switch (type)
      {
        //文稿方向
        case SlideType.Slide:
          // Both labels of a pair must exist; if either one is missing, that pair is left as it
          // is.
          if (slideImageVert == null)
          {
            return;
          }

          if (slideImageHoriz == null)
          {
            return;
          }

          // One label of the pair is made visible and the other collapsed, so only one preview
          // shows at a time.
          if (directionType == DirectionType.Vertical)
          {
            this.slideImageVert.Visibility = AttrType.Visibility.Visible;
            this.slideImageHoriz.Visibility = AttrType.Visibility.Collapsed;
          }
          else if (directionType == DirectionType.Horizontal)
          {
            this.slideImageVert.Visibility = AttrType.Visibility.Collapsed;
            this.slideImageHoriz.Visibility = AttrType.Visibility.Visible;
          }
          break;
        //讲义方向
        case SlideType.Handout:
          if (handoutImageVert == null)
          {
            return;
          }

          if (handoutImageHoriz == null)
          {
            return;
          }

          if (directionType == DirectionType.Vertical)
          {
            this.handoutImageVert.Visibility = AttrType.Visibility.Visible;
            this.handoutImageHoriz.Visibility = AttrType.Visibility.Collapsed;
          }
          else if (directionType == DirectionType.Horizontal)
          {
            this.handoutImageVert.Visibility = AttrType.Visibility.Collapsed;
            this.handoutImageHoriz.Visibility = AttrType.Visibility.Visible;
          }
          break;
      }
    }
    #endregion

    #region 内部类和枚举

    /// <summary>
    /// 方向类型枚举
    /// </summary>
    private enum DirectionType
    {
      /// <summary>
      /// 默认
      /// </summary>
      None = 0,

      /// <summary>
      /// 垂直
      /// </summary>
      Vertical = 1,

      /// <summary>
      /// 水平
      /// </summary>
      Horizontal = 2
    }

    /// <summary>
    /// 幻灯片类型枚举
    /// </summary>
    private enum SlideType
    {
      /// <summary>
      /// 默认
      /// </summary>
      None = 0,

      /// <summary>
      /// 幻灯片
      /// </summary>
      Slide = 1,

      /// <summary>
      /// 讲义
      /// </summary>
      Handout = 2
    }

    /// <summary>
    /// 页面大小类
    /// </summary>
    public sealed class PaperSize
    {
      /// <summary>
      /// Initializes a new instance of the Hsl.Dlg.PageSetupDlg.PaperSize class.
      /// </summary>
      /// <param name="width">
      /// 宽度。
      /// </param>
      /// <param name="height">
      /// 高度。
      /// </param>
      public PaperSize(int width, int height)
      {
        this.Width = width;
        this.Height = height;
      }

      /// <summary>
      /// 宽度。
      /// </summary>
      public int Width
      {
        get;
        set;
      }

      /// <summary>
      /// 高度。
      /// </summary>
      public int Height
      {
        get;
        set;
      }
    }

    /// <summary>
    /// 页面类型内容
    /// </summary>
    public class PaperSizeMap
    {
      /// <summary>
      /// 页面类型映射
      /// </summary>
      private static Dictionary<int, PaperSize> paperSizeMap;

      /// <summary>
      /// 静态初始化.
      /// </summary>
      [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2207:InitializeValueTypeStaticFieldsInline")]
      static PaperSizeMap()
      {
        // The combo index stored in IDC_DocType is used directly as a key here, so the keys must
        // follow the combo's item order; the table holds 14 entries with keys 0 to 13.
        paperSizeMap = new Dictionary<int, PaperSize>();
        //以预定义的顺序填充，顺序与界面中页面类型列表的顺序一致
        Add(0, 9144000, 6858000);
        // Each pair is width then height, and every entry is stored wider than tall. Types 0, 4,
        // 11 and 13 share 9144000 by 6858000, which matters for the first-match search in
        // UpdatePaperType.
        Add(1, 9144000, 5143500);
        Add(2, 9144000, 5715000);
        Add(3, 12192000, 6858000);
        Add(4, 9144000, 6858000);
        Add(5, 12179300, 9134475);
        Add(6, 12801600, 9601200);
        Add(7, 9906000, 6858000);
        Add(8, 10826750, 8120063);
        Add(9, 7169150, 5376863);
        Add(10, 10287000, 6858000);
        Add(11, 9144000, 6858000);
        Add(12, 7315200, 914400);
        // The user type gets a default size, so Find still returns an entry for it and
        // SetPaperSize can work out the orientation.
        Add(m_UserType, 9144000, 6858000);
      }

      /// <summary>
      /// 添加
      /// </summary>
      /// <param name="paperType">页面类型</param>
      /// <param name="width">宽度</param>
      /// <param name="height">高度</param>
      private static void Add(int paperType, int width, int height)
      {
        // A repeated key is ignored, so the first size added for a type is the one kept.
        if (paperSizeMap.ContainsKey(paperType))
        {
          return;
        }
        paperSizeMap[paperType] = new PaperSize(width, height);
      }

      /// <summary>
      /// 查找页面UI类型的内容
      /// </summary>
      /// <param name="paperType">请求报告的页面类型</param>
      /// <param name="isVertical">是否是垂直的</param>
      /// <returns>请求的值</returns>
      public static PaperSize Find(int paperType, bool isVertical)
      {
        PaperSize paperSize;
        // An unknown type, such as -1 or 14, returns null.
        if (paperSizeMap.TryGetValue(paperType, out paperSize))
        {
          if (isVertical)
          {
            // A vertical result is a new object with the sides exchanged, leaving the table
            // unchanged. Example: type 12 gives 914400 by 7315200.
            var verticalPaperSize = new PaperSize(paperSize.Height, paperSize.Width);
            return verticalPaperSize;
          }
          else
          {
            // A horizontal result is the stored object itself. Width and Height have public
            // setters, so changing this object would change the table for later lookups.
            return paperSize;
          }
        }
        return null;
      }

      /// <summary>
      /// 返回页面类型的数量
      /// </summary>
      /// <returns>页面类型的数量</returns>
      public static int GetCount()
      {
        return paperSizeMap.Count;
      }
    }

    #endregion
  }
}
