/*
 * Sends every stop of a GradationSlider to the frame as the background gradient. Each stop becomes
 * a 32784 set holding color, alpha and offset. The stops are collected in a parameter array at key
 * 40968 of a 32785 gradient set. That set is nested into the same container structure the other
 * background actors build, and the action is executed once.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using HncParameterSetModule;
using Hsl.Define;
using Hnc.Office.Util;

namespace Hsl.Actor.Background
{
    class BackgroundGradientStopActor : HslFrameActor
    {
        /// <summary>
        /// Returns false when args is null, when there is no current frame, or when the sender is
        /// not a GradationSlider. Otherwise it returns the set action's result.
        /// </summary>
        protected override bool OnRun(RunEventArgs args)
        {
            if (args == null )
            {
                return false;
            }

            HncParameterSet paramSet = new HncParameterSet(SetId);
            if (paramSet == null)
            {
                return false;
            }
            
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }

            GradationSlider gradationSlider = args.Sender as GradationSlider;
            if (gradationSlider == null)
            {
                return false;
            }

            HncParameterSet paramSetBackgroundW = new HncParameterSet(32804);
            if (paramSetBackgroundW == null)
            {
                return false;
            }
            HncParameterSet paramSetBackType = new HncParameterSet(32788);
            if (paramSetBackType == null)
            {
                return false;
            }
            HncParameterSet paramSetGradient = new HncParameterSet(32785);
            if (paramSetGradient == null)
            {
                return false;
            }

            GradientStopData[] gradientStops = gradationSlider.GetGradientStops();
            // The array is sized to the stop count, so slot i matches stop i. A stop whose color
            // cannot be converted leaves its slot unset.
            HncParameterArray gradientStopList = new HncParameterArray(gradientStops.Length);
            if (gradientStops != null && gradientStopList != null)
            {
                for ( int i = 0; i < gradientStops.Length; i++ )
                {
                    double offset = gradientStops[i].Offset;
		            float alpha = gradientStops[i].Alpha/100;
		            ColorInfo color = gradientStops[i].ColorInfo;
                    HncParameterSet parmset = ParameterSetUtil.ToColorParameterSet(color);
                    if ( parmset != null )
                    {
                        HncParameterSet gradientstop = new HncParameterSet(32784);
                        if ( gradientstop != null )
                        {
				            gradientstop.SetItemSet(40961,parmset);
				            gradientstop.SetFloat(40962,(int)BaseType.BASE_TYPE_FLOAT,alpha);
				            // The offset is narrowed from double to float for storage.
				            gradientstop.SetFloat(40963,(int)BaseType.BASE_TYPE_FLOAT,(float)(offset));
                            gradientStopList.SetItemSet(i, gradientstop);
                        }
                    }
                }
            }

            paramSetGradient.SetItemArray(40968, gradientStopList);

            paramSetBackType.SetItemSet(40964, paramSetGradient);

            // Writes the same enum 2 at key 40962 that the gradient angle actor writes next to its
            // 32785 set.
            paramSetBackType.SetUInt(40962, (int)BaseType.BASE_TYPE_ENUM, 2);

            paramSetBackgroundW.SetItemSet(40962, paramSetBackType);

            paramSet.SetItemSet(28672, paramSetBackgroundW);

            // Only the outer set is disposed, after the action has run.
            bool bResult = frame.ExecuteSetAction(ActionId, paramSet);
            paramSet.Dispose();
            return bResult;
        }
    }
}
