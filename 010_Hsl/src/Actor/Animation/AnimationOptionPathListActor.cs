/*
 * Changes the variant of the selected shape's animation while keeping it in the same family. It
 * reads the shape's animation properties, takes the current effect number from item 28672, finds
 * which of three four-member families holds that number, and replaces it with the family member at
 * the list's selected row. The chosen number goes to the frame as set action 36264 in a 707 set.
 * Nothing runs without a frame, a selection, or an animation on the shape.
 */
using System.Windows.Threading;
using Hnc.Controls;
using Hsl.Define;

namespace Hsl.Actor.Animation
{
    class AnimationOptionPathListActor : HslFrameActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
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

            var parameterset = new HncParameterSetModule.HncParameterSet(12337);
            int flag = frame.GetSelectShapeAnimationProperty(parameterset);
            //若果没有在动画时，不做任何处理
            if (flag == 0)
            {
                parameterset.Dispose();
                return false;
            }

            if(parameterset == null)
            {
                return false;
            }
            // Without item 28672 there is no current effect number to map, so the actor stops
            // here.
            if (parameterset.ItemExist(28672) == false)
            {
                parameterset.Dispose();
                return false;
            }
            // The current effect number decides which family the selected row indexes into.
            int nAnimation = (int)parameterset.GetUInt(28672);

            //setId的确定
            int nSetId = 36264;
            // Example: current effect 138 is in the first family, so row 2 gives 133 and row 0
            // gives 123. A row above 3, or an effect outside the three families, leaves the number
            // unchanged, so the current effect is sent back.
            switch (nAnimation)
            {
                case 123:
                case 138:
                case 133:
                case 140:
                    if (listIndex == 0)
                    {
                        nAnimation = 123;
                    }
                    else if (listIndex == 1)
                    {
                        nAnimation = 138;
                    }
                    else if (listIndex == 2)
                    {
                        nAnimation = 133;
                    }
                    else if (listIndex == 3)
                    {
                        nAnimation = 140;
                    }
                    break;
                case 124:
                case 134:
                case 129:
                case 141:
                    if(listIndex == 0)
                    {
                        nAnimation = 124;
                    }
                    else if(listIndex == 1)
                    {
                        nAnimation = 134;
                    }
                    else if(listIndex == 2)
                    {
                        nAnimation = 129;
                    }
                    else if(listIndex == 3)
                    {
                        nAnimation = 141;
                    }
                    break;
                case 122:
                case 125:
                case 139:
                case 127:
                    if(listIndex == 0)
                    {
                        nAnimation = 122;
                    }
                    else if(listIndex == 1)
                    {
                        nAnimation = 125;
                    }
                    else if(listIndex == 2)
                    {
                        nAnimation = 139;
                    }
                    else if (listIndex == 3)
                    {
                        nAnimation = 127;
                    }
                    break;
                default: break;
            }
            var HncPSA = new HncParameterSetModule.HncParameterSet(707);
            // Item 16384 carries the effect number; item 16385 is set to 0 here.
            HncPSA.SetUInt(16384, 9, nAnimation);
            HncPSA.SetUInt(16385, 6, 0);
            bool ret = frame.ExecuteSetAction(nSetId, HncPSA);
            // The set is disposed after the call whatever its result.
            HncPSA.Dispose();
            HncPSA = null;
            return ret;
        }
    }
}
