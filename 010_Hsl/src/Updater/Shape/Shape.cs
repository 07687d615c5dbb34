/*
 * Owner-drawn gallery updaters for shape formatting. The style list shows 42 items in one group
 * and takes its selection from the UI helper's shape style index. The text style list reuses it
 * but reads the text style index. The glow list shows 18 items and asks for the effect index of
 * its own action id, which lets the picture glow list reuse it; the option dialog updaters keep
 * the base behaviour.
 */
using System.Collections.Generic;
using Hnc.Controls;
using Hnc.Controls.Manager;
using Hnc.Controls.Panels;
using Hnc.Controls.Widgets;
using HncOfficeModule;

namespace Hsl.Updater.Shape
{
    internal class ShapeStyleListUpdater : HslListOwnerDrawUpdater
    {
        /// <summary>
        /// Style previews are drawn at 54 by 54.
        /// </summary>
        public ShapeStyleListUpdater()
        {
            ImageWidth = 54;
            ImageHeight = 54;
        }

        protected override void OnInitList(List list)
        {
            if (null == list)
                return;

            list.SelectedIndex = -1;
        }

        protected override int OnGetItemCount(string id)
        {
            return 42;
        }

        protected override int OnGetGroupIndex(string id)
        {
            return 0;
        }

        /// <summary>
        /// Returns -1, meaning no selection, without a frame or UI helper; otherwise the index the
        /// UI helper reports.
        /// </summary>
        protected override int OnGetSelectedIndex(string id)
        {
            var frame = Instance.Current;
            if (frame == null)
                return -1;

            var uiHelper = frame.GetUIHelper();
            if (null == uiHelper)
                return -1;

            return uiHelper.GetShapeStyleIndex();
        }

        /// <summary>
        /// Answers false to the base's visible-widget check; TextStyleListUpdater and
        /// InsertWordshopListUpdater inherit this answer.
        /// </summary>
        protected override bool IsCheckVisibleWidget()
        {
            return false;
        }
    }

    class TextStyleListUpdater : ShapeStyleListUpdater
    {
        /// <summary>
        /// Same fallbacks as the shape style list, but reads the text style index.
        /// </summary>
        protected override int OnGetSelectedIndex(string id)
        {
            var frame = Instance.Current;
            if (frame == null)
                return -1;

            var uiHelper = frame.GetUIHelper();
            if (null == uiHelper)
                return -1;

            return uiHelper.GetTextStyleIndex();
        }

        protected override bool IsDisableUpdate()
        {
            return true;
        }
    }

    internal class ShapeGlowListUpdater : HslListOwnerDrawUpdater
    {
        public ShapeGlowListUpdater()
        {
            ImageWidth = 45;
            ImageHeight = 45;
        }

        protected override void OnInitList(List list)
        {
            if (null == list)
                return;

            list.SelectedIndex = -1;
        }

        protected override int OnGetItemCount(string id)
        {
            return 18;
        }

        protected override int OnGetGroupIndex(string id)
        {
            return 0;
        }

        protected override int OnGetSelectedIndex(string id)
        {
            var frame = Instance.Current;
            if (frame == null)
                return -1;

            var uiHelper = frame.GetUIHelper();
            if (null == uiHelper)
                return -1;

            // Passes this updater's ActionId, so a subclass with its own action, such as the
            // picture glow list, gets its own effect index.
            return uiHelper.GetShapeEffectUIIndex(ActionId);
        }
    }

    class ShapeShadowOptionDlgUpdater : HslUpdater
    {
    }

    class ShapeReflectionOptionDlgUpdater : HslUpdater
    {
    }

    class ShapeGlowOptionDlgUpdater : HslUpdater
    {
    }

    class ShapeSoftEdgeOptionDlgUpdater : HslUpdater
    {
    }

    class ShapeBevelOptionDlgUpdater : HslUpdater
    {
    }

    class ShapeRotation3DOptionDlgUpdater : HslUpdater
    {
    }
}
