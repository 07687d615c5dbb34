using System;
using Hnc.Controls.Widgets;
using System.Windows;
using Hnc.Controls.Views;
using Hnc.Controls;

namespace PelreRo.View
{
  /// <summary>
  /// 기본 뷰 정의 추상 클래스
  /// </summary>
  public abstract class DicView : IDisposable
  {
    #region operator
    public ViewType ViewType { get; set; }
    protected bool IsInit { get; set; }
    protected Widget ViewWidget { get; set; }
    #endregion

    #region field
    protected Hnc.Controls.Views.View view;
    protected abstract bool Init();
    #endregion

    #region constructor
    public DicView (Hnc.Controls.Views.View v, ViewType viewType)
    {
      // The view and its widget form are both kept; ViewWidget is null when the loaded view is not
      // a Widget.
      this.view = v;
      // Subclasses use this flag to tell whether their Init has run.
      this.IsInit = false;
      this.ViewWidget = this.view as Widget;
      this.ViewType = viewType;
    }
    #endregion

    #region IDisposable 멤버

    private bool disposed = false;
    /// <summary>
    /// DicView 클래스의 인스턴스가 사용하는 모든 자원을 해제한다.
    /// </summary>
    public void Dispose()
    {
      this.Dispose(true);
    }

    /// <summary>
    /// 관리되지 않는 리소스를 해제하고 선택적으로 관리되는 리소스도 해제합니다.
    /// </summary>
    /// <param name="disposing">관리되는 리소스와 관리되지 않는 리소스를 모두 해제하려면 true이고, 
    /// 관리되지 않는 리소스만 해제하려면 false입니다.</param>
    protected virtual void Dispose(Boolean disposing)
    {
      if (this.disposed)
        return;

      if (disposing)
      {
        // Only the view is disposed; ViewWidget refers to the same object, so it is just cleared.
        if (this.view != null)
        {
          this.view.Dispose();
          this.view = null;
        }
        if (this.ViewWidget != null)
        {
          this.ViewWidget = null;
        }
      }
      // Set after cleanup so any later Dispose call returns at once.
      this.disposed = true;
    }
    #endregion

    public FrameworkElement GetNativeImpl()
    {
      // Returns null once the view has been disposed.
      if (this.view != null)
        return this.view.GetNativeImpl();
      return null;
    }
  }
}
