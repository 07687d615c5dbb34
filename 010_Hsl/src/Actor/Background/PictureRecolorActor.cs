/*
 * Holds two actors that send an integer code under key 0x7001. The first maps the id of the
 * clicked button to a code and runs ActionId on the current frame at once. The second builds a set
 * from a list selection and returns it to its select-editable base class.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using Hsl.Define;
using HncParameterSetModule;

namespace Hsl.Actor.Background
{
    internal class BackgroundPictureRecolorActor : HslFrameActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            if (args == null)
                return false;

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return false;

            Button pButton = args.Sender as Button;
            if (pButton == null)
                return false;

            int nPictureRecolor = 0;
            // By button id the codes are 0 none, 1 grayscale, 2 black-or-white and 3 sepia. Any
            // other id also yields 0, the same as IDC_None.
            switch (pButton.Id)
            {
                case "IDC_None":
                    break;
                case "IDC_Grayscale":
                    nPictureRecolor = 1;
                    break;
                case "IDC_BlackOrWhite":
                    nPictureRecolor = 2;
                    break;
                case "IDC_Sepia":
                    nPictureRecolor = 3;
                    break;
                default:
                    break;
            }

            HncParameterSet pTalretecParameterSet = new HncParameterSet(this.SetId);
            pTalretecParameterSet.SetUInt(0x7001, 6, nPictureRecolor);

            bool result = frame.ExecuteSetAction(this.ActionId, pTalretecParameterSet);
            pTalretecParameterSet.Dispose();
            return result;
        }
    }

    internal class BackgroundPictureRecolorListActor : HslSelectEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return null;

            // groupIndex is ignored and the item index is sent directly as the code, so item 2
            // sends 2. Key 0x7000 is always 1, and with no frame the method returns null instead
            // of a set.
            HncParameterSet pTalretecParameterSet = new HncParameterSet(this.SetId);
            pTalretecParameterSet.SetUInt(0x7000, 6, 1);
            pTalretecParameterSet.SetUInt(0x7001, 6, itemIndex);
            return pTalretecParameterSet;
        }
    }
}
