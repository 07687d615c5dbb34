/*
 * Drives the equation insert controls. The button is enabled through the current frame's action
 * check. The linear gallery is built once when it is empty, and its selection is cleared on every
 * update. Each item the frame marks for reset gets a fresh blank image that Image_RequestSource
 * draws on demand; building and refreshing attach the same kind of HslOwnerDrawingInfo tag and
 * handler.
 */
using Hnc.Controls;
using Hnc.Controls.Panels;
using Hnc.Controls.Widgets;
using Hsl.Updater.Shape;
using HslAppModule;
using List = Hnc.Controls.Widgets.List;

namespace Hsl.Updater.Insert
{
    class InsertEquationButtonDlgUpdater : HslUpdater
    {
        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled())
                return false;

            var frame = Instance.Current;
            if (frame == null)
                return false;

            return frame.IsEnabledAction(34824, true);
        }
    }

    class EquationEditorDlgUpdater : HslUpdater
    {
    }

    class InsertEquationLinearUpdater : HslOwnerDrawUpdater
    {
        /// <summary>
        /// Number of preview items RearrangeControl adds; the list itself is given ColCount 1.
        /// </summary>
        private const int m_ColCount = 9;

        /// <summary>
        /// Previews are 320 by 95 and DPI-scaled; these sizes feed both the reset check and every
        /// blank image.
        /// </summary>
        public InsertEquationLinearUpdater()
        {
            ImageWidth = 320;
            ImageHeight = 95;
            ApplyDPI = true;
        }
        
        protected override void OnUpdate(Widget widget, int flag)
        {
            if (null == widget)
                return;
            if (widget is not Linear linear)
                return;

            var frame = Instance.Current;
            if (frame == null)
                return;

            var uiHelper = frame.GetUIHelper();
            if (null == uiHelper)
                return;

            // An empty Linear means the gallery is not built yet; later updates reuse the children
            // added here.
            if (0 == linear.Count)
            {
                RearrangeControl(linear);
            }

            // Takes the first List child only and clears its selection so no preview looks chosen.
            List list = null;
            foreach (var wg in linear.Children)
            {
                list = wg as List;
                if (null != list)
                {
                    list.SelectedIndex = -1;
                    break;
                }
            }

            // Reached when RearrangeControl added nothing, for example because the math editor is
            // disabled.
            if (null == list)
                return;

            // row stays 0 for every item and col follows ItemsSource order, so the third item is
            // addressed as (0, 2).
            var row = 0;
            {
                if (null != list)
                {
                    var col = 0;
                    foreach (Data data in list.ItemsSource)
                    {
                        // Only items the frame flags for this action, position and size are
                        // redrawn; the rest keep their image.
                        if (frame.IsResetOwnerDraw(ActionId, row, col, ImageWidth, ImageHeight))
                        {
                            HslApp.ControlEngine.ImageManager.ResetOwnerDraw(ActionId, row, col, list.ItemsSource.GetAt(col), new HslOwnerDrawingInfo(row, null, 0, widget), ImageWidth, ImageHeight, Image_RequestSource);

                            // The replacement blank image carries its own drawing info and
                            // handler, so the next paint request redraws it through
                            // Image_RequestSource.
                            data.Image = Image.CreateNullImage(HslApp.ControlEngine, ImageWidth, ImageHeight);
                            data.Image.Tag = new HslOwnerDrawingInfo(row, data, 0, widget);
                            data.Image.RequestSource += Image_RequestSource;
                        }
                        col++;
                    }
                    row++;
                }
            }
        }

        protected override bool IsDisableUpdate()
        {
            return true;
        }

        /// <summary>
        /// Clears the Linear, then adds one List of blank owner-drawn images bound to
        /// InsertEquationList only when a frame, its UI helper and the math editor are all
        /// available; otherwise the Linear stays empty.
        /// </summary>
        private void RearrangeControl(Linear linear)
        {
            linear.Clear();

            var frame = Instance.Current;
            if (frame == null)
                return;

            var uiHelper = frame.GetUIHelper();
            if (null == uiHelper)
                return;

            if (false == uiHelper.IsEnableMathEditor())
                return;

            // This id is also parsed into the drawing info's row, so it must stay a numeric
            // string.
            var id = "0";
            var list = new List(HslApp.ControlEngine, null)
            {
                Width = -2,
                Height = -2,
                Id = id,
                CommandRef = HslApp.CommandManager.GetCommand("InsertEquationList"),
                ColCount = 1,
                ContainerType = ContainerType.Orientation,
                ItemsAlign = Hnc.Controls.Native.ItemsAlignType.Center | Hnc.Controls.Native.ItemsAlignType.Stretch,
            };
            for (var i = 0; i < m_ColCount; i++)
            {
                var data = new Data
                {
                    Caption = "",
                    Image = Image.CreateNullImage(HslApp.ControlEngine, ImageWidth, ImageHeight)
                };
                data.Image.Tag = new HslOwnerDrawingInfo(int.Parse(id), data, 0, linear);
                data.Image.RequestSource += Image_RequestSource;
                list.AddItem(data);
            }
            linear.Add(list);
        }
    }
}
