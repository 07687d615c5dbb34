using Talretec.Controls.Views;
using TalretecParameterSetModule;
using Hsl.Define.HslDef;
using Talretec.Controls;

namespace Hsl.Actor.SlideShow
{
    /// <summary>
    /// Same dialog as show setup, with the stamp flag turned on.
    /// </summary>
    class SetupStampDlgActor : SetupShowDlgActor
    {
        public SetupStampDlgActor()
        {
            IsSetupStamp = true;
        }
    }
}
