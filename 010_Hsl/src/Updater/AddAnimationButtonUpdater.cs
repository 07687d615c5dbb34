using System.Windows;
using Talretec.Base.Type;
using Talretec.Controls;
using Talretec.Controls.Manager;
using Talretec.Controls.Native;
using Talretec.Controls.Panels;
using Talretec.Controls.Widgets;
using Talretec.Frame;
using Talretec.Core.Packaging;
using Talretec.Foundation.Multimedia;
using Hsl.Core;
using Hsl.Define;
using Hsl.Util;
using Talretec.Controls.Providers;

namespace Hsl.Updater
{
    namespace Animation
    {
        /// <summary>
        /// Enables the add animation button only when the base check passes and document protection
        /// allows action 34376.
        /// </summary>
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
