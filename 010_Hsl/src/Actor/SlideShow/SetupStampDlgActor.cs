/*
 * Setup show dialog actor whose constructor sets IsSetupStamp, so its converter adds the stamp
 * marker to the dialog set.
 */
using Hsl.Define;
using Hnc.Controls.Views;
using HncParameterSetModule;
using Hnc.Controls;

namespace Hsl.Actor.SlideShow
{
    class SetupStampDlgActor : SetupShowDlgActor
    {
        public SetupStampDlgActor()
        {
            IsSetupStamp = true;
        }
    }
}
