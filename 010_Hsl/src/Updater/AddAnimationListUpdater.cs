/*
 * Reuses the animation list updater but replaces its update: any List widget with a non-null Id
 * has its selection cleared to -1, so no entry ever appears chosen in it.
 */
using Hnc.Controls.Widgets;
namespace Hsl.Updater
{
    namespace Animation
    {
        class AddAnimationListUpdater : AnimationListUpdater
        {
            protected override void OnUpdate(Widget widget, int flag)
            {
                List List = widget as List;
                if (List == null) return;

                if (List.Id == null) return;

                List.SelectedIndex = -1;
            }
        }
    }
}
