/*
 * Builds and refreshes slide layout thumbnails grouped by slide master. A Linear panel holds one
 * Expander per master, and each Expander holds a four-column List with one Data item per layout.
 * OnUpdate first clears every selection. It then rebuilds the whole panel through RearrangeControl
 * in three cases: the thumbnail height derived from the slide proportions changed, the panel is
 * empty, or IsRearrange finds the counts out of step with the frame. Otherwise it only swaps in
 * placeholder images for items the frame reports as stale. ImageHeight persists between calls and
 * drives the rebuild test.
 */
using System;
using System.Collections.Generic;
using Hnc.Controls;
using Hnc.Controls.Panels;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using HslAppModule;

namespace Hsl.Updater.Edit
{
    class InsertSlideLinearUpdater : HslOwnerDrawUpdater
    {
        #region member variable
        /// <summary>
        /// This is the command given to every List built here; subclasses replace it in their
        /// constructor, before any build happens.
        /// </summary>
        protected string CommandName { get; set; }

        /// <summary>
        /// Sets the number of thumbnail columns in each master's List.
        /// </summary>
        private const int m_ColCount = 4;
        #endregion

        public InsertSlideLinearUpdater()
        {
            CommandName = "InsertSlideList";
            ImageWidth = 100;
            // This is only a starting height: the first OnUpdate recomputes it, so any non-square
            // slide forces a rebuild on that call.
            ImageHeight = 100;
        }
    

        protected override void OnUpdate(Widget widget, int flag)
        {
            if (widget == null)
                return;

            Linear iWidget = widget as Linear;
            if (iWidget == null)
                return;

            // 초기화
            foreach (Widget subWidget in iWidget.Children)
            {
                // This is a direct cast, so every child must be an Expander or
                // InvalidCastException is thrown.
                Expander iSubWidget = (Expander)subWidget;

                List iList = iSubWidget.Child as List;
                if (iList != null)
                    iList.SelectedIndex = -1;
            }
            
            // item을 표시
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return;

            // 비율 변경, Resize가 사용되면 항상 재생성한다.
            bool bRebuildControl = false;
            {
                System.Drawing.SizeF sz = frame.GetSlideSize();
                float fPropotion = sz.Height / sz.Width;

                // The height keeps the slide's proportions at a width of ImageWidth, truncated to
                // int. A 960×540 slide gives 0.5625 × 100 = 56, and a 720×540 slide gives 75. Any
                // change is stored and forces a rebuild.
                int nHeight = (int) (ImageWidth * fPropotion);
                if (nHeight != ImageHeight)
                {
                    ImageHeight = nHeight;
                    bRebuildControl = true;
                }
            }

            // An empty panel is always rebuilt. That covers the first update, or an update after
            // RearrangeControl found no frame.
            if (!bRebuildControl && iWidget.Count == 0)
                bRebuildControl = true;
            
            // IsRearrange is only consulted when nothing else has already requested a rebuild.
            if (!bRebuildControl && IsRearrange(iWidget))
                bRebuildControl = true;

            // Control이 다시 만들어진 것이 있으면 재생성하고 이미지를 그렸어 하고 Return.
            if (bRebuildControl)
            {
                // A rebuild gives every item a fresh placeholder image, so the per-item refresh
                // below is skipped.
                RearrangeControl(iWidget);
                return;
            }

            // 변화가 없으면 이미지를 변경한다.
            int nMasterIndex = 0;
            // Children are walked in order, so the nth Expander is treated as master n, matching
            // the order RearrangeControl added them.
            foreach (Widget subWidget in iWidget.Children)
            {
                Expander iSubWidget = (Expander)subWidget;

                List iList = iSubWidget.Child as List;
                if (iList != null)
                {
                    int nLayoutIndex = 0;
                    foreach (Data data in iList.ItemsSource)
                    {
                        // i,j번째 슬라이드의 이미지 정보 변경
                        if (frame.IsResetOwnerDraw(this.ActionId, nMasterIndex, nLayoutIndex, ImageWidth, ImageHeight))
                        {
                            // For each item the frame reports as stale at this size, the image
                            // manager's drawing is reset with an info carrying no Data. The item
                            // then receives a new empty image.
                            HslApp.ControlEngine.ImageManager.ResetOwnerDraw(this.ActionId, nMasterIndex, nLayoutIndex,
                                iList.ItemsSource.GetAt(nLayoutIndex), new HslOwnerDrawingInfo(int.Parse(iList.Id), null, 0, widget),
                                ImageWidth, ImageHeight,
                                new System.Windows.RoutedEventHandler(Image_RequestSource) );

                            data.Image = Image.CreateNullImage(HslApp.ControlEngine, ImageWidth, ImageHeight);
                            // The master index is read back from the List Id that RearrangeControl
                            // wrote with ToString. A non-numeric Id makes int.Parse throw
                            // FormatException.
                            data.Image.Tag = new HslOwnerDrawingInfo(int.Parse(iList.Id), data, 0, widget);

                            // The image hands its drawing to Image_RequestSource when it asks for
                            // its source.
                            data.Image.RequestSource += new System.Windows.RoutedEventHandler(Image_RequestSource);
                        }
                        ++nLayoutIndex;
                    }
                }
                ++nMasterIndex;
            }
        }

        // 레이아웃을 재정의해야 하는지 판단.
        private bool IsRearrange(Linear linear)
        {
            // Returns true at the first mismatch: the master count against the child count, a
            // child that is not an Expander or has no List, or a layout count that differs from
            // the List's item count. A missing frame returns false.
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return false;

            // master 슬라이드 숫자가 다르거나,
            int nMasterCount = frame.GetSlideMasterCount();
            if (nMasterCount != linear.Count)
                return true;

            // 각 master 슬라이드의 layout 숫자가 다르다.
            for (int nMasterIndex = 0; nMasterIndex < nMasterCount; nMasterIndex++)
            {
                int nLayoutCount = frame.GetSlideLayoutCount(nMasterIndex);

                Expander expander = linear.GetAt(nMasterIndex) as Expander;
                if (expander == null)
                    return true;

                List list = expander.Child as List;
                if (list == null)
                    return true;

                if (nLayoutCount != list.ItemsCount)
                    return true;
            }
            return false;
        }

        // 레이아웃을 재정의한다.
        private void RearrangeControl(Linear linear)
        {
            // The panel is cleared before the frame check, so with no frame it stays empty and the
            // next OnUpdate rebuilds it.
            linear.Clear();

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return;

            String[] masterNames = frame.GetSlideMasterNames();
            int nMasterIndex = 0;
            // Creates one Expander per master name, in array order; nMasterIndex counts alongside
            // and feeds both the layout count and the List Id.
            foreach (String masterName in masterNames)
            {
                //use master
                Expander expander = new Expander(HslApp.ControlEngine);
                expander.Caption = masterName;

                List list = new List(HslApp.ControlEngine, null);
                // Stores the master index as text, which OnUpdate parses back when resetting
                // drawings.
                list.Id = nMasterIndex.ToString();
                list.CommandRef = HslApp.CommandManager.GetCommand(CommandName);
                list.ColCount = m_ColCount;

                int nLayoutCount = frame.GetSlideLayoutCount(nMasterIndex);
                for (int nLayoutIndex = 0; nLayoutIndex < nLayoutCount; nLayoutIndex++)
                {
                    // nMasterSlide , 각 마스터 슬라이드 인덱스, nLayoutSlide 레이아웃 슬라이드 인덱스
                    Data data = new Data(null, null, null);
                    // Captions stay empty, so each item shows only its image.
                    data.Caption = "";
                    // AB L ACFIX 예외 처리
                    data.Image = Image.CreateNullImage(HslApp.ControlEngine, ImageWidth, ImageHeight);
                    // The tag ties the image to its master index, its Data item and the Linear
                    // panel.
                    data.Image.Tag = new HslOwnerDrawingInfo(nMasterIndex, data, 0, linear);

                    data.Image.RequestSource += new System.Windows.RoutedEventHandler(Image_RequestSource);
                    list.AddItem(data);
                }

                expander.Child = list;
                linear.Add(expander);
                ++nMasterIndex;
            }
        }

    }
}
