/*
 * Shows one Expander holding a three-column List of fifteen theme design thumbnails, with captions
 * below. OnUpdate clears all selections and requires both a frame and a UI helper. It builds the
 * panel through RearrangeControl only when the panel is empty. On later updates it compares the
 * Expander caption with helper.GetThemeDesignName(). When they differ, it renames the Expander and
 * gives every item a fresh placeholder image, so the thumbnails are drawn again.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Panels;
using Hnc.Controls.AttrType;

using HslAppModule;

namespace Hsl.Updater.Edit
{
    class SlideThemeDesignLinearUpdater : HslOwnerDrawUpdater
    {
        private const int m_ColCount = 3;
        /// <summary>
        /// Must not exceed the length of m_ItemStrings (15 entries), because RearrangeControl
        /// indexes that array with the same loop counter.
        /// </summary>
        private const int m_ItemCount = 15;
        /// <summary>
        /// Holds the item captions in display order, stored as the string keys listed in the
        /// constructor.
        /// </summary>
        private string[] m_ItemStrings;
        private string CommandName { get; set; }

        public SlideThemeDesignLinearUpdater()
        {
            ImageWidth = 135;
            // This size is fixed; unlike InsertSlideLinearUpdater, the height is not derived from
            // the slide proportions.
            ImageHeight = 102;

            m_ItemStrings = new string[] {"IDS_TitleThemeDesign", "IDS_ContentsThemeDesign", "IDS_SubtitleThemeDesign", "IDS_PaperThemeDesign",
				"IDS_ThemeDesign1", "IDS_ThemeDesign2", "IDS_ThemeDesign3", "IDS_ThemeDesign4", "IDS_ThemeDesign5", "IDS_ThemeDesign6",
				"IDS_ThemeDesign7", "IDS_ThemeDesign8", "IDS_ThemeDesign9", "IDS_ThemeDesign10", "IDS_EndThemeDesign"};

            CommandName = "SlideThemeDesignList";
        }

        protected override void OnUpdate(Widget widget, int flag)
        {
            if (widget == null)
                return;

            Linear linear = widget as Linear;
            if (linear == null)
                return;

            //Reset
            foreach (Widget subWidget in linear.Children)
            {
                // This is a direct cast, so a child that is not an Expander throws
                // InvalidCastException.
                Expander expander = (Expander)subWidget;

                List list = expander.Child as List;
                if (list != null)
                    list.SelectedIndex = -1;
            }

            //Diaplay item
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return;

            HslAppModule.HslUIHelper helper = frame.GetUIHelper();
            // Returning here, before the empty check, means no panel is built while the helper is
            // missing.
            if (helper == null)
                return;

            bool bRebuildControl = false;
            if (linear.Count == 0)
            {
                bRebuildControl = true;
            }

            if (bRebuildControl)
            {
                RearrangeControl(linear);
                return;
            }

            // Only the first child is examined, matching the single Expander that RearrangeControl
            // adds.
            Expander subExpander = linear.GetAt(0) as Expander;
            if (subExpander == null)
                return;

            string newThemeName = helper.GetThemeDesignName();
            // At build time the caption comes from frame.GetSlideMasterName(). If that differs
            // from GetThemeDesignName(), the first later update also renames the Expander and
            // recreates every image.
            if(subExpander.Caption != newThemeName)
            {
                subExpander.Caption = newThemeName;

                List subList = subExpander.Child as List;
                if (subList != null)
                {
                    foreach (Data data in subList.ItemsSource)
                    {
                        data.Image = Image.CreateNullImage(HslApp.ControlEngine, ImageWidth, ImageHeight);
                        // The master index in the tag is fixed at 0, the same value as the List Id
                        // set at build.
                        data.Image.Tag = new HslOwnerDrawingInfo(0, data, 0, widget);

                        data.Image.RequestSource += new System.Windows.RoutedEventHandler(Image_RequestSource);
                    }
                }
            }
        }

        private void RearrangeControl(Linear linear)
        {
            // The panel is cleared before the frame check; with no frame it stays empty and is
            // built again on the next update.
            linear.Clear();
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return;

            string themeName = frame.GetSlideMasterName();
            int nMasterIndex = 0;
            {
                //use master
                Expander expander = new Expander(HslApp.ControlEngine);
                expander.Caption = themeName;

                List list = new List(HslApp.ControlEngine, null);
                list.Id = nMasterIndex.ToString();
                list.CommandRef = HslApp.CommandManager.GetCommand(CommandName);
                list.ColCount = m_ColCount;
                list.Style = Hnc.Controls.Widgets.ListItemStyle.CaptionBottom;
                // Creates fifteen items, captioned in order from m_ItemStrings. Each gets an empty
                // image whose RequestSource is routed to Image_RequestSource.
                for (int i = 0; i < m_ItemCount; i++)
                {
                    Data data = new Data(null, null, null);
                    data.Caption = m_ItemStrings[i];
                    data.Image = Image.CreateNullImage(HslApp.ControlEngine, ImageWidth, ImageHeight);
                    data.Image.Tag = new HslOwnerDrawingInfo(nMasterIndex, data, 0, linear);

                    data.Image.RequestSource += new System.Windows.RoutedEventHandler(Image_RequestSource);

                    list.AddItem(data);
                }

                expander.Child = list;
                linear.Add(expander);
            }
        }

        protected override bool IsCheckVisibleWidget()
        {
            return false;
        }
    }
}
