/*
 * Maps the selected row of the sending list to an effect number and sends it to the current frame
 * as set action 36264, with the number in item 16384 and 0 in item 16385 of a 707 set. The switch
 * is a fixed lookup, not a sequence: row 0 gives 18, row 1 gives 13 and row 9 gives 16. A row
 * above 9 matches no case and sends 0. A missing frame, a non-List sender, a null id or no
 * selection returns false before any set is built.
 */
using Hnc.Controls;

namespace Hsl.Actor.Animation
{
    class AnimationOptionShapesListActor : HslFrameActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            int nSetId = 36264;
            int nAnimation = 0;
            var frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }

            var list = args.Sender as Hnc.Controls.Widgets.List;
            if (list == null || list.Id == null)
            {
                return false;
            }
            int listIndex = list.SelectedIndex;
            if (listIndex < 0)
            {
                return false;
            }

            switch (listIndex)
            {
                case 0:
                    nAnimation = 18;
                    break;
                case 1:
                    nAnimation = 13;
                    break;
                case 2:
                    nAnimation = 21;
                    break;
                case 3:
                    nAnimation = 19;
                    break;
                case 4:
                    nAnimation = 24;
                    break;
                case 5:
                    nAnimation = 25;
                    break;
                case 6:
                    nAnimation = 17;
                    break;
                case 7:
                    nAnimation = 22;
                    break;
                case 8:
                    nAnimation = 20;
                    break;
                case 9:
                    nAnimation = 16;
                    break;
            }

            var HncPSA = new HncParameterSetModule.HncParameterSet(707);
            HncPSA.SetUInt(16384, 9, nAnimation);
            HncPSA.SetUInt(16385, 6, 0);
            bool ret = frame.ExecuteSetAction(nSetId, HncPSA);
            HncPSA.Dispose();
            HncPSA = null;
            return ret;
        }
    }
}
