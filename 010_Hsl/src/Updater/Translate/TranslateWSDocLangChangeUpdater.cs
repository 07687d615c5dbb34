/*
 * Manages the document-language combo on the translate pane. Enablement needs the base check, a
 * loaded frame with a layout manager and one of six layouts. Each update also disables the combo
 * while it has no items.
 */
using System.Windows;
using System.Windows.Controls;

using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Widgets;

namespace Hsl.Updater.Translate
{
    class TranslateWSDocLangChangeUpdater : HslUpdater
    {
        protected override void OnUpdate(Widget widget, int flag)
        {
            Combo combo = widget as Combo;
            if (combo == null)
            {
                return;
            }

            // The combo is re-enabled first on every update, so a combo that was empty and later
            // gets items becomes usable again. With zero items it ends up disabled.
            combo.IsEnabled = true;
            if (combo.ItemsCount == 0)
            {
                combo.IsEnabled = false;
            }
        }

        protected override bool OnIsEnabled()
        {
            if (base.OnIsEnabled() == false)
            {
                return false;
            }
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }


            // An unloaded frame disables the combo before the layout manager is looked at.
            if (!frame.IsLoaded)
            {
                return false;
            }


            if (frame.LayoutManager == null)
            {
                return false;
            }


            // Slide, Print, Web, Notes_Text, Notes and Slide_Picture enable the combo; any other
            // layout, Empty included, reaches the final false.
            switch (frame.LayoutManager.GetActiveLayoutType())
            {
                case (int)HslLayoutType.Slide:
                case (int)HslLayoutType.Print:
                case (int)HslLayoutType.Web:
                case (int)HslLayoutType.Notes_Text:
                case (int)HslLayoutType.Notes:
                case (int)HslLayoutType.Slide_Picture:
                    return true;
                default:
                    break;
            }
            return false;
        }
    }
}
