/*
 * A Grid view that creates one HslWebShowTypeViewHost for the show mode and owner frame on first
 * use and places it in PART_WebShowViewArea when AttachView is called. It forwards parameterized
 * actions to the owner frame. It also reports its separator height, which the owning window uses
 * to size itself around the content.
 */
using Hsl.View;
using System;
using System.Windows;
using System.Windows.Controls;
using Hnc.Controls;
using Hnc.Controls.Views;
using Hsl;
using HncParameterSetModule;
using HslAppModule;
using HncOfficeModule;

namespace   Hsl.ShowType
{
    public partial class WebShowTypeView : Grid, IHslPresenterThumbnailView
    {
        #region fields
        private HslFrame m_Frame;
        private HslWebShowTypeViewHost m_MainView;    //界面对应的视图容器
        //智能演示的类型；1 移动端幻映；2 web临境；3 倒叙演讲；4倒计时
        private int slideShowMode;
        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>
        public WebShowTypeView(int showMode, HslFrame owner)
        {
            // 设置Root页面样式
            InitializeComponent();
            slideShowMode = showMode;
            m_Frame = owner;
        }

        #region properties
        #endregion

        #region public methods
        /// <summary>
        /// Returns false when there is no owner frame; otherwise returns the owner frame's result
        /// for the action.
        /// </summary>
        public bool ExecuteAction(int actionID, HncParameterSet set)
        {
            if (m_Frame == null)
            {
                return false;
            }
            return m_Frame.ExecuteSetAction(actionID, set);
        }

        /// <summary>
        /// DestroyView runs only when the host reports a zero handle; the host is disposed either
        /// way, and the next CreateMainViewHost builds a new one.
        /// </summary>
        public void Dispose()
        {
            if (m_MainView != null)
            {
                if (m_MainView.Handle == IntPtr.Zero)
                {
                    m_MainView.DestroyView();
                }
                m_MainView.Dispose();
                m_MainView = null;
            }
        }


      

        public void AttachView()
        {
            PART_WebShowViewArea.Children.Add(CreateMainViewHost());
        }
        /// <summary>
        /// 给制作视频用，只需要返回平铺图像区域的宽高
        /// </summary>
        /// <returns></returns>
        public double GetTitlebarSeparateActualHeight()
        {
            // ActualHeight stays 0 until WPF has laid out the element.
            return PART_TitlebarSeparate.ActualHeight;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Reuses the existing host while it is not null, so repeated calls return the same
        /// instance.
        /// </summary>
        private FrameworkElement CreateMainViewHost()
        {
            if (m_MainView == null)
            {
                m_MainView = new HslWebShowTypeViewHost( slideShowMode, m_Frame);
            }
            return m_MainView;
        }
        #endregion
    }

}
