/*
 * Controls the translate start button. It is enabled only for a loaded frame with a non-Empty view
 * style, one of six layouts and a UI helper that reports slide translation. Each update switches
 * the button's caption and image according to the translate state.
 */
using HslAppModule;
using System.Text;
using System.Windows;

using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Widgets;

namespace Hsl.Updater.Translate
{
    class TranslateWSStartUpdater : HslUpdater
    {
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


            // An unloaded frame disables the button before the view style or the layout is
            // queried.
            if (!frame.IsLoaded)
            {
                return false;
            }


            // The view style is checked before the layout, so an Empty view style disables the
            // button even when the layout type would qualify.
            if (frame.FrameProxy.GetActiveViewStyle() == (int)HslFrameViewStyle.Empty)
            {
                return false;
            }


            if (frame.LayoutManager == null)
            {
                return false;
            }


            // Unlike the language combo updaters, a matching layout only passes control on to the
            // slide-translate check instead of returning true.
            switch (frame.LayoutManager.GetActiveLayoutType())
            {
                case (int)HslLayoutType.Slide:
                case (int)HslLayoutType.Print:
                case (int)HslLayoutType.Web:
                case (int)HslLayoutType.Notes_Text:
                case (int)HslLayoutType.Notes:
                case (int)HslLayoutType.Slide_Picture:
                    break;
                default:
                    return false;
            }


            HslAppModule.HslUIHelper hslUIHelper = frame.GetUIHelper();
            if (hslUIHelper == null)
            {
                return false;
            }


            // The final answer comes from the UI helper, so the button stays disabled in a
            // qualifying layout when IsSlideTranslate is false.
            return hslUIHelper.IsSlideTranslate();
        }


        protected override void OnUpdate(Widget widget, int flag)
        {
            if (!(widget is Button))
            {
                return;
            }


            Button button = widget as Button;
            if (button == null)
            {
                return;
            }


            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }


            // Only the Translating state shows the cancel caption and stop image; None, Ready and
            // every other state show the translate caption and image.
            if ((int)frame.FrameProxy.GetTranslateManager().GetTranslateState() == (int)TranslateState.Translating)
            {
                button.Caption = HslApp.StringManager.GetString("IDS_CancelTranslate");
                button.Image = HslApp.ImageManager.GetImage("ws_translate_stop.png");
            }
            else
            {
                button.Caption = HslApp.StringManager.GetString("IDS_TranslateCaption");
                button.Image = HslApp.ImageManager.GetImage("ws_translate_translation.png");
            }
        }
    }
}
