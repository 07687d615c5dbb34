/*
 * Holds the paste options of a smart tag and passes them to whatever view the current frame's
 * layout manager returns for a view style. SetData stores the three values and refreshes the last
 * view, if there is one. Each Show or Update call looks the view up again by viewStyle and keeps
 * it in m_View, and Hide acts on that last view. The values stay 0 and false until SetData is
 * called.
 */
using System;
using System.Windows;
using HslAppModule;
using Hsl.View;
using Hsl.Layout;

namespace Hsl
{
    public class HslSmartTag : IDisposable, IHslSmartTagCtrlCli
    {
        #region UIProperty

        int PasteOption { get; set; }

        bool IsContainText { get; set; }

        bool IsSupportImage { get; set; }

        /// <summary>
        /// Last view found by Show or Update. It is null until then, after Dispose, or when the
        /// layout manager's view for that style is not an IHslSmartTagView.
        /// </summary>
        IHslSmartTagView m_View;

        #endregion UIProperty

        #region Constructor
        public HslSmartTag()
        {
        }

        #endregion Constructor


        #region IDisposable 멤버


        private bool disposed;

        /// <summary>
        /// 개체와 관련된 모든 리소스를 해제합니다.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// 개체와 관련된 모든 리소스를 해제합니다.
        /// </summary>
        /// <param name="disposing">명시적 호출에 의해 리소스를 해제하려면 true이고 종료자에 의해 리소스를 해제하려면 false입니다.</param>
        private void Dispose(bool disposing)
        {
            if (disposed) return;

            // Only the view reference is dropped. The disposed flag makes later Dispose or Destroy
            // calls return at once.
            if (disposing)
            {
                // Managed 자원 해제를 여기에 추가 한다.
                m_View = null;
            }

            disposed = true;
        }

        #endregion

        #region IHslSmartTagCtrlCli 멤버



        public void Create()
        {
        }

        public void Destroy()
        {
            this.Dispose();
        }

        public void SetData(int pasteOption, bool isContainText, bool isSupportImage)
        {
            PasteOption = pasteOption;
            IsContainText = isContainText;
            IsSupportImage = isSupportImage;

            // Refresh View
            if (m_View != null)
            {
                m_View.SetSmartTagData(PasteOption, IsContainText, IsSupportImage);
            }
        }

        public void Show(int viewStyle, int left, int top, int width, int height, bool isRTLView)
        {
            // Without a current layout manager the call does nothing, and m_View keeps its
            // previous value.
            HslLayoutManager layoutManager = HslApp.Instance.Current.LayoutManager;
            if (layoutManager == null)
                return;

            // A view style whose view is not a smart tag view sets m_View to null, so a later
            // SetData or Hide skips the view.
            m_View = layoutManager.GetView(viewStyle) as IHslSmartTagView;
            if (m_View != null)
            {
                m_View.SetSmartTagData(PasteOption, IsContainText, IsSupportImage);

                // The four ints become a WPF Rect, which throws on a negative width or height.
                Rect rtExtent = new Rect(left, top, width, height);
                m_View.Show(rtExtent);
            }
        }

        public void Show(int viewStyle, int pageIndex, bool isRTLView)
        {
            HslLayoutManager layoutManager = HslApp.Instance.Current.LayoutManager;
            if (layoutManager == null)
                return;

            m_View = layoutManager.GetView(viewStyle) as IHslSmartTagView;
            if (m_View != null)
            {
                m_View.SetSmartTagData(PasteOption, IsContainText, IsSupportImage);
                m_View.Show(pageIndex);
            }
        }

        public void Update(int viewStyle, int left, int top, int width, int height)
        {
            HslLayoutManager layoutManager = HslApp.Instance.Current.LayoutManager;
            if (layoutManager == null)
                return;

            // Unlike Show, Update sends no smart tag data, so the view keeps whatever SetData or
            // Show last gave it.
            m_View = layoutManager.GetView(viewStyle) as IHslSmartTagView;
            if (m_View != null)
            {
                Rect rtExtent = new Rect(left, top, width, height);
                m_View.Update(rtExtent);
            }
        }


        public void Update(int viewStyle, int pageIndex)
        {
            HslLayoutManager layoutManager = HslApp.Instance.Current.LayoutManager;
            if (layoutManager == null)
                return;

            m_View = layoutManager.GetView(viewStyle) as IHslSmartTagView;
            if (m_View != null)
            {
                m_View.Update(pageIndex);
            }
        }

        public void Hide()
        {
            if (m_View != null)
            {
                m_View.Hide();
            }
        }

        #endregion
    } // End of class HslSmartTag
} // End of namespace Hsl
