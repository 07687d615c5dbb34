/*
 * Moves the crop corners of the current frame's transformation inward or outward by a fixed step,
 * for a one-click shrink or enlarge of the crop. Each actor reads the frame's cached
 * transformation set and builds a fresh delta set. For each crop coordinate it finds, it adds the
 * offset and copies the result into the delta set, then hands that set to the frame with the
 * actor's ActionId. The decrease actor adds -36000 and the increase actor adds +36000 to x and y
 * alike, so both corners shift by the same amount. The frame's result is returned, or false when a
 * precondition fails.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;

using HncParameterSetModule;

using Hsl.Actor;
using HslAppModule;

namespace Hsl.Actor.Shape
{
    /// <summary>
    /// 裁剪全向减小Actor
    /// </summary>
    class PictureCropAllDecreaseActor : HslFrameActor
    {
        /// <summary>
        /// Runs only for a Button sender. Any other sender, no current frame or no cached
        /// transformation set ends the run with false before anything is sent.
        /// </summary>
        protected override bool OnRun(RunEventArgs args)
        {
            Button button = args.Sender as Button;   
            if (button == null)
            {
                return false;
            }

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }

            HncParameterSet parameterSet = frame.PropertyCache.GetTransformationSet();
            if (parameterSet == null)
            {
                return false;
            }

            // Both axes share the same negative offset. For example, a top-left x of 100000
            // becomes 64000 and a bottom-right x of 500000 becomes 464000.
            float offsetX = -36000f;
            float offsetY = -36000f;

            // The delta set carries only the coordinates that exist in the cached set. A
            // coordinate missing there is left out entirely rather than written as the offset
            // alone.
            HncParameterSet deltaSet = new HncParameterSet(SetId);

            if (parameterSet.ItemExist((int)EHmiPID.hmiTransformCropBRx))
            {
                float tempFloat = parameterSet.GetFloat((int)EHmiPID.hmiTransformCropBRx);
                tempFloat += offsetX;
                deltaSet.SetFloat((int)EHmiPID.hmiTransformCropBRx, 10, tempFloat);
            }

            if (parameterSet.ItemExist((int)EHmiPID.hmiTransformCropBRy))
            {
                float tempFloat = parameterSet.GetFloat((int)EHmiPID.hmiTransformCropBRy);
                tempFloat += offsetY;
                deltaSet.SetFloat((int)EHmiPID.hmiTransformCropBRy, 10, tempFloat);
            }

            if (parameterSet.ItemExist((int)EHmiPID.hmiTransformCropTLx))
            {
                float tempFloat = parameterSet.GetFloat((int)EHmiPID.hmiTransformCropTLx);
                tempFloat += offsetX;
                deltaSet.SetFloat((int)EHmiPID.hmiTransformCropTLx, 10, tempFloat);
            }

            if (parameterSet.ItemExist((int)EHmiPID.hmiTransformCropTLy))
            {
                float tempFloat = parameterSet.GetFloat((int)EHmiPID.hmiTransformCropTLy);
                tempFloat += offsetY;
                deltaSet.SetFloat((int)EHmiPID.hmiTransformCropTLy, 10, tempFloat);
            }

            // The delta set is disposed right after this call, so nothing may keep a reference to
            // it past this point.
            bool result = frame.ExecuteSetAction(ActionId, deltaSet);

            parameterSet = null;
            deltaSet.Dispose();
            deltaSet = null;

            return result;
        }
    }

    /// <summary>
    /// 裁剪全向增大Actor
    /// </summary>
    class PictureCropAllIncreaseActor : HslFrameActor
    {
        /// <summary>
        /// Same guards and per-coordinate copy as the decrease actor, with the offset's sign
        /// flipped.
        /// </summary>
        protected override bool OnRun(RunEventArgs args)
        {
            Button button = args.Sender as Button;
            if (button == null)
            {
                return false;
            }

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }

            HncParameterSet parameterSet = frame.PropertyCache.GetTransformationSet();
            if (parameterSet == null)
            {
                return false;
            }

            // For example, a top-left y of 20000 becomes 56000. Both corners move by +36000 in x
            // and in y.
            float offsetX = 36000f;
            float offsetY = 36000f;

            HncParameterSet deltaSet = new HncParameterSet(SetId);

            if (parameterSet.ItemExist((int)EHmiPID.hmiTransformCropBRx))
            {
                float tempFloat = parameterSet.GetFloat((int)EHmiPID.hmiTransformCropBRx);
                tempFloat += offsetX;
                deltaSet.SetFloat((int)EHmiPID.hmiTransformCropBRx, 10, tempFloat);
            }

            if (parameterSet.ItemExist((int)EHmiPID.hmiTransformCropBRy))
            {
                float tempFloat = parameterSet.GetFloat((int)EHmiPID.hmiTransformCropBRy);
                tempFloat += offsetY;
                deltaSet.SetFloat((int)EHmiPID.hmiTransformCropBRy, 10, tempFloat);
            }

            if (parameterSet.ItemExist((int)EHmiPID.hmiTransformCropTLx))
            {
                float tempFloat = parameterSet.GetFloat((int)EHmiPID.hmiTransformCropTLx);
                tempFloat += offsetX;
                deltaSet.SetFloat((int)EHmiPID.hmiTransformCropTLx, 10, tempFloat);
            }

            if (parameterSet.ItemExist((int)EHmiPID.hmiTransformCropTLy))
            {
                float tempFloat = parameterSet.GetFloat((int)EHmiPID.hmiTransformCropTLy);
                tempFloat += offsetY;
                deltaSet.SetFloat((int)EHmiPID.hmiTransformCropTLy, 10, tempFloat);
            }

            bool result = frame.ExecuteSetAction(ActionId, deltaSet);

            parameterSet = null;
            deltaSet.Dispose();
            deltaSet = null;

            return result;
        }

    }
}
