/*
 * Decides whether the add-animation button is enabled, and names the command used for DRM. The
 * button is enabled only when the base check passes, a current frame exists, and that frame allows
 * action 34376 with the second argument true.
 */
using System.Windows;
using Hnc.Base.Type;
using Hnc.Controls;
using Hnc.Controls.Manager;
using Hnc.Controls.Native;
using Hnc.Controls.Panels;
using Hnc.Controls.Widgets;
using Hnc.Frame;
using Hsl.Define;
using Hsl.Util;

namespace Hsl.Updater
{
    namespace Animation
    {
        class AddAnimationButtonUpdater : HslUpdater
        {
            protected override bool OnIsEnabled()
            {
                if (!base.OnIsEnabled())
                    return false;

                HslFrame pFrame = HslApp.Instance.Current;
                if (pFrame == null)
                    return false;

                // 문서 보호 릴리즈 모드가 아니면 문서가 편집 불가능 한지 체크
                return pFrame.IsEnabledAction(34376, true);
            }

            protected override string GetDRMCommandName()
            {
                return "AddAnimationButton";
            }
        }
    }
}
