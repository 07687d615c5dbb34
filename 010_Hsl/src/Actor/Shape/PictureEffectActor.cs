/*
 * Turns edits in the picture-effect and object-transform controls into parameter sets that the
 * current frame applies. Most classes derive from HslNumberEditableActor and build a one-item set
 * from the edited number, converting it on the way. Percent-style fields are divided by 100 into a
 * float, integer fields are converted to int, and angles and positions pass through as floats. The
 * other actors handle buttons, checks, combos and edit boxes themselves: they take
 * HslApp.Instance.Current, build a set, call ExecuteSetAction with ActionId, dispose the set and
 * return the frame's result. The position spins and the measure-from combos are paired, each
 * reading the other control, so a change to either sends the position and, in absolute mode, the
 * page center.
 */
using System;
using System.Collections.Generic;

using Hnc.Controls;
using Hnc.Controls.Widgets;

using HncParameterSetModule;

using Hsl.Actor;
using HslAppModule;

namespace Hsl.Actor.Shape
{
    class PictureBrightnessActor : HslNumberEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet parameterSet = new HncParameterSet(SetId);

            int deviceBrightness = (int)EHmiPID.hmiPictureEffectBrightness;
            
            // Divides the edited value by 100 before writing it as a float, so a control value of
            // 50 is sent as 0.5 and -20 as -0.2.
            float value_ = Convert.ToSingle(value / 100);
            parameterSet.SetFloat(deviceBrightness, 10, value_);

            return parameterSet;

        }
    }

    class PictureColorTemperatureActor : HslNumberEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet parameterSet = new HncParameterSet(SetId);

            int deviceTemperature = (int)EHmiPID.hmiPictureEffectTemperature;

            // The cast truncates toward zero rather than rounding, so 12.9 is sent as 12 and -12.9
            // as -12. The integer fields further down use Convert.ToInt32, which rounds instead.
            int iValue = (int)value;

            parameterSet.SetInt(deviceTemperature, 9, iValue);

            return parameterSet;
        }
    }

    class PictureSharpenSoftenActor : HslNumberEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet parameterSet = new HncParameterSet(SetId);

            int deviceSharpness = (int)EHmiPID.hmiPictureEffectSharpness;

            // Same percent-to-fraction conversion as brightness: 35 is sent as 0.35.
            float value_ = Convert.ToSingle(value / 100);
            parameterSet.SetFloat(deviceSharpness, 10, value_);

            return parameterSet;
        }
    }

    class PictureColorSaturationActor : HslNumberEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet parameterSet = new HncParameterSet(SetId);

            int deviceSaturation = (int)EHmiPID.hmiPictureEffectSaturation;

            // Saturation is also scaled by 1/100, so -100 is written as -1.
            float value_ = Convert.ToSingle(value / 100);
            parameterSet.SetFloat(deviceSaturation, 10, value_);

            return parameterSet;
        }
    }

    class PictureContrastActor : HslNumberEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet parameterSet = new HncParameterSet(SetId);

            int iPictureEffectContrast = (int)EHmiPID.hmiPictureEffectContrast;

            // Contrast uses the same division by 100, so the watermark actor's fixed -0.5 below
            // equals what this spin sends for -50.
            float value_ = Convert.ToSingle(value/100);
            parameterSet.SetFloat(iPictureEffectContrast, 10, value_);

            return parameterSet;
        }
    }

    class WatermarkEffectActor : HslFrameActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            // Acts only for a Check sender. The check state alone picks between two fixed
            // brightness/contrast pairs, regardless of the values set before.
            if (args == null)
            {
                return false;
            }

            Check sender = args.Sender as Check;
            if (sender == null)
            {
                return false;
            }

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }

            HncParameterSet parameterSet = new HncParameterSet(SetId);

            int deviceBrightness = (int)EHmiPID.hmiPictureEffectBrightness;
            int deviceContrast = (int)EHmiPID.hmiPictureEffectContrast;

            // When checked, sends brightness 0.7 and contrast -0.5, the same values the brightness
            // and contrast spins would send for 70 and -50. Any state other than true resets both
            // to 0.
            if (sender.IsChecked == true)
            {
                float value_ = Convert.ToSingle(0.7);
                parameterSet.SetFloat(deviceBrightness, 10, value_);

                value_ = Convert.ToSingle(-0.5);
                parameterSet.SetFloat(deviceContrast, 10, value_);
            }
            else
            {
                float value_ = Convert.ToSingle(0);
                parameterSet.SetFloat(deviceBrightness, 10, value_);

                value_ = Convert.ToSingle(0);
                parameterSet.SetFloat(deviceContrast, 10, value_);
            }

            // Both items go in one set, so the frame receives brightness and contrast in a single
            // action. The set is disposed right after the call.
            bool result = frame.ExecuteSetAction(ActionId, parameterSet);
            parameterSet.Dispose();
            parameterSet = null;

            return result;
        }
    }

    class PictureEffectTransparencyActor : HslNumberEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet parameterSet = new HncParameterSet(SetId);

            int effectTransparency = (int)EHmiPID.hmiPictureEffectEffectTransparency;

            // Divides by 100.0 like the percent fields above, so 25 becomes 0.25.
            float value_ = Convert.ToSingle(value / 100.0);
            parameterSet.SetFloat(effectTransparency, 10, value_);

            return parameterSet;
        }
    }

    class PictureEffectMarkerSizeActor : HslNumberEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet parameterSet = new HncParameterSet(SetId);

            int markerSize = (int)EHmiPID.hmiPictureEffectPaintMarkerSize;
            // Convert.ToInt32 rounds to the nearest integer, with halves going to the even
            // neighbour: 2.5 becomes 2 and 3.5 becomes 4. It throws OverflowException for values
            // outside the int range.
            int value_ = Convert.ToInt32(value);            
            parameterSet.SetUInt(markerSize, 6, value_);

            return parameterSet;
        }
    }

    class PictureEffectPaintBrushSizeActor : HslNumberEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet parameterSet = new HncParameterSet(SetId);

            int paintBrushSize = (int)EHmiPID.hmiPictureEffectPaintBrushSize;
            // Same rounding as the marker size. The value is written unscaled.
            int value_ = Convert.ToInt32(value);
            parameterSet.SetUInt(paintBrushSize, 6, value_);

            return parameterSet;
        }
    }

    class PictureEffectIntensityActor : HslNumberEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet parameterSet = new HncParameterSet(SetId);

            int effectIntensity = (int)EHmiPID.hmiPictureEffectEffectIntensity;
            // The integer effect fields from here on all follow this pattern: one rounded value
            // per set, no division by 100.
            int value_ = Convert.ToInt32(value);
            parameterSet.SetUInt(effectIntensity, 6, value_);

            return parameterSet;
        }
    }

    class PictureEffectFrequencyActor : HslNumberEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet parameterSet = new HncParameterSet(SetId);

            int effectFrequency = (int)EHmiPID.hmiPictureEffectEffectFrequency;
            int value_ = Convert.ToInt32(value);
            parameterSet.SetUInt(effectFrequency, 6, value_);

            return parameterSet;
        }
    }

    class PictureEffectRadiusActor : HslNumberEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet parameterSet = new HncParameterSet(SetId);

            // Radius is rounded like the other integer fields, so 7.5 is sent as 8.
            int effectRadius = (int)EHmiPID.hmiPictureEffectEffectRadius;
            int value_ = Convert.ToInt32(value);
            parameterSet.SetUInt(effectRadius, 6, value_);

            return parameterSet;
        }
    }

    class PictureEffectBlurActor : HslNumberEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet parameterSet = new HncParameterSet(SetId);

            int effectBlur = (int)EHmiPID.hmiPictureEffectEffectBlur;
            int value_ = Convert.ToInt32(value);
            parameterSet.SetUInt(effectBlur, 6, value_);

            return parameterSet;
        }
    }

    class PictureEffectPatchWorkBlurActor : HslNumberEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet parameterSet = new HncParameterSet(SetId);

            // The patchwork actors write separate items for blur, grid size and scaling. Each set
            // holds only the item its own control edits.
            int patchWorkBlur = (int)EHmiPID.hmiPictureEffectPatchworkBlur;
            int value_ = Convert.ToInt32(value);
            parameterSet.SetUInt(patchWorkBlur, 6, value_);

            return parameterSet;
        }
    }

    class PictureEffectPatchWorkGridSizeActor : HslNumberEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet parameterSet = new HncParameterSet(SetId);

            int patchWorkGridSize = (int)EHmiPID.hmiPictureEffectPatchworkGridSize;
            int value_ = Convert.ToInt32(value);
            parameterSet.SetUInt(patchWorkGridSize, 6, value_);

            return parameterSet;
        }
    }

    class PictureEffectFilmGrainSizeActor : HslNumberEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet parameterSet = new HncParameterSet(SetId);

            int filmGrainSize = (int)EHmiPID.hmiPictureEffectFilmGrainSize;
            int value_ = Convert.ToInt32(value);
            parameterSet.SetUInt(filmGrainSize, 6, value_);

            return parameterSet;
        }
    }

    class PictureEffectScalingActor : HslNumberEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet parameterSet = new HncParameterSet(SetId);

            int patchWorkScaling = (int)EHmiPID.hmiPictureEffectPatchworkScaling;
            // Scaling is sent as an unscaled integer, unlike the width and height ratio actors,
            // which divide by 100.
            int value_ = Convert.ToInt32(value);
            parameterSet.SetUInt(patchWorkScaling, 6, value_);

            return parameterSet;
        }
    }

    class PictureEffectDetailActor : HslNumberEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet parameterSet = new HncParameterSet(SetId);

            int devicePictureEffectDetail = (int)EHmiPID.hmiPictureEffectDetail;
            // Detail and smoothness use the same integer conversion. A value of 4.4 is sent as 4.
            int value_ = Convert.ToInt32(value);
            parameterSet.SetUInt(devicePictureEffectDetail, 6, value_);

            return parameterSet;
        }
    }

    class PictureEffectSmoothnessActor : HslNumberEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet parameterSet = new HncParameterSet(SetId);

            int devicePictureEffectSmoothness = (int)EHmiPID.hmiPictureEffectSmoothness;
            int value_ = Convert.ToInt32(value);
            parameterSet.SetUInt(devicePictureEffectSmoothness, 6, value_);

            return parameterSet;
        }
    }

    class PictureEffectDistanceActor : HslNumberEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet parameterSet = new HncParameterSet(SetId);

            int DevicePhotoEffectDistance = (int)EHmiPID.hmiPictureEffectDistance;
            int value_ = Convert.ToInt32(value);
            parameterSet.SetUInt(DevicePhotoEffectDistance, 6, value_);

            return parameterSet;
        }
    }

    class PictureEffectAngleActor : HslNumberEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet parameterSet = new HncParameterSet(SetId);

            int devicePhotoEffectAngle = (int)EHmiPID.hmiPictureEffectAngle;
            // The angle is passed through as a float without scaling, so 45.5 stays 45.5.
            float value_ = Convert.ToSingle(value);
            parameterSet.SetFloat(devicePhotoEffectAngle, 10, value_);

            return parameterSet;
        }
    }

    class PictureEffectPrintOutFrequencyActor : HslNumberEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet parameterSet = new HncParameterSet(SetId);

            // Writes hmiPictureEffectPrintOutFrequency, a different item from the one
            // PictureEffectFrequencyActor writes.
            int DevicePhotoEffectFrequency = (int)EHmiPID.hmiPictureEffectPrintOutFrequency;
            int value_ = Convert.ToInt32(value);
            parameterSet.SetUInt(DevicePhotoEffectFrequency, 6, value_);

            return parameterSet;
        }
    }

    class PictureEffectWaterColorRadiusActor : HslNumberEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet parameterSet = new HncParameterSet(SetId);

            int DevicePictureEffectWaterColorRadiuse = (int)EHmiPID.hmiPictureEffectWaterColorRadius;
            // Watercolor radius, brush size, sketch brush size, softness and warmth each write
            // their own item with the same rounded integer.
            int value_ = Convert.ToInt32(value);
            parameterSet.SetUInt(DevicePictureEffectWaterColorRadiuse, 6, value_);
            return parameterSet;
        }
    }

    class PictureEffectBrushSizeActor : HslNumberEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet parameterSet = new HncParameterSet(SetId);

            int DevicePictureEffectBrushSize = (int)EHmiPID.hmiPictureEffectBrushSize;
            int value_ = Convert.ToInt32(value);
            parameterSet.SetUInt(DevicePictureEffectBrushSize, 6, value_);
            return parameterSet;
        }
    }

    class PictureEffectSketchBrushSizeActor : HslNumberEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet parameterSet = new HncParameterSet(SetId);

            int DevicePictureEffectSketchBrushSize = (int)EHmiPID.hmiPictureEffectSketchBrushSize;
            int value_ = Convert.ToInt32(value);
            parameterSet.SetUInt(DevicePictureEffectSketchBrushSize, 6, value_);
            return parameterSet;
        }
    }

    class PictureEffectSoftnessActor : HslNumberEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet parameterSet = new HncParameterSet(SetId);

            int DevicePictureEffectSoftness = (int)EHmiPID.hmiPictureEffectSoftness;
            int value_ = Convert.ToInt32(value);
            parameterSet.SetUInt(DevicePictureEffectSoftness, 6, value_);
            return parameterSet;
        }
    }

    class PictureEffectWarmthActor : HslNumberEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet parameterSet = new HncParameterSet(SetId);

            int DevicePictureEffectWarmth = (int)EHmiPID.hmiPictureEffectWarmth;
            int value_ = Convert.ToInt32(value);
            parameterSet.SetUInt(DevicePictureEffectWarmth, 6, value_);
            return parameterSet;
        }
    }

    class ObjectRotationActor : HslNumberEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet parameterSet = new HncParameterSet(SetId);

            int DevicePictureEffectWarmth = (int)EHmiPID.hmiTransformRotateAngle;
            // Writes the edited value unchanged into hmiTransformRotateAngle. No degree or radian
            // conversion happens here.
            float radicalValue = Convert.ToSingle(value);
            parameterSet.SetFloat(DevicePictureEffectWarmth, 10, radicalValue);
            return parameterSet;

        }
    }
    class ObjectPositionXActor : HslNumberEditableActor
    {
        /// <summary>
        /// Updated from the IDC_HorizMeasureFrom combo on each run before the base run: 1 when the
        /// combo's index is 1, otherwise 0. OnGetParameterSet reads it to decide whether to add the
        /// page center.
        /// </summary>
        private int m_Type = 0;// 0: 水平中线相对值 1：水平中线绝对值

        protected override bool OnRun(RunEventArgs args)
        {
            if (args.Sender == null)
            {
                return false;
            }

            // The combo is searched for by id under the sender's parent, so the spin and the combo
            // must share that parent. If the combo is not found, the run returns false and nothing
            // is sent.
            Combo combo = ((Hnc.Controls.Views.View)args.Sender).Parent.Find("IDC_HorizMeasureFrom", true) as Combo;
            if (combo == null)
            {
                return false;
            }

            if (combo.SelectedIndex == 1)
            {
                m_Type = 1;
            }
            else
            {
                m_Type = 0;
            }

            // m_Type is set before this call so that a set built during the base run reflects the
            // current combo choice.
            return base.OnRun(args);
        }

        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet parameterSet = new HncParameterSet(SetId);

            int DevicePictureEffectWarmth = (int)EHmiPID.hmiTransformLeftTopX;
            float radicalValue = Convert.ToSingle(value);
            // The position is always sent as the raw spin value. Absolute mode only adds a second
            // item rather than changing this one.
            parameterSet.SetFloat(DevicePictureEffectWarmth, 10, radicalValue);

            // In absolute mode the set also carries the horizontal center as half the page width;
            // a page 800 wide adds 400. Without a frame or UI helper, the center is left out and
            // only the position is sent.
            if (m_Type == 1)
            {
                HslFrame frame = HslApp.Instance.Current;
                if (frame != null)
                {
                    HslUIHelper helper = frame.GetUIHelper();
                    if (helper != null)
                    {
                        System.Windows.Size pageSize = (System.Windows.Size)helper.GetPageSize();
                        parameterSet.SetFloat((int)EHmiPID.hmiTransformHorizontalCenter, 10, Convert.ToSingle(pageSize.Width / 2));
                    }
                }
            }

            return parameterSet;
        }
    }

    class ObjectPositionYActor : HslNumberEditableActor
    {
        /// <summary>
        /// Vertical counterpart of ObjectPositionXActor's m_Type, set from IDC_VertMeasureFrom.
        /// </summary>
        private int m_Type = 0;// 0: 垂直中线相对值 1：垂直中线绝对值

        protected override bool OnRun(RunEventArgs args)
        {
            if (args.Sender == null)
            {
                return false;
            }

            Combo combo = ((Hnc.Controls.Views.View)args.Sender).Parent.Find("IDC_VertMeasureFrom", true) as Combo;
            if (combo == null)
            {
                return false;
            }

            if (combo.SelectedIndex == 1)
            {
                m_Type = 1;
            }
            else
            {
                m_Type = 0;
            }

            return base.OnRun(args);
        }

        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet parameterSet = new HncParameterSet(SetId);

            int DevicePictureEffectWarmth = (int)EHmiPID.hmiTransformLeftTopY;
            float radicalValue = Convert.ToSingle(value);
            parameterSet.SetFloat(DevicePictureEffectWarmth, 10, radicalValue);

            if (m_Type == 1)
            {
                HslFrame frame = HslApp.Instance.Current;
                if (frame != null)
                {
                    HslUIHelper helper = frame.GetUIHelper();
                    if (helper != null)
                    {
                        System.Windows.Size pageSize = (System.Windows.Size)helper.GetPageSize();
                        // Half the page height; for example, 1100 gives 550.
                        parameterSet.SetFloat((int)EHmiPID.hmiTransformVerticalCenter, 10, Convert.ToSingle(pageSize.Height / 2));
                    }
                }
            }

            return parameterSet;
        }
    }

    class ShapeWidthRatioActor : HslNumberEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet parameterSet = new HncParameterSet(SetId);

            int DevicePictureEffectWarmth = (int)EHmiPID.hmiTransformSetWidthRatio;
            // The percent value becomes a fraction, so 150 is written as 1.5.
            float radicalValue = Convert.ToSingle(value / 100);
            parameterSet.SetFloat(DevicePictureEffectWarmth, 10, radicalValue);
            return parameterSet;

        }
    }

    class ShapeHeightRatioActor : HslNumberEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet parameterSet = new HncParameterSet(SetId);

            int DevicePictureEffectWarmth = (int)EHmiPID.hmiTransformSetHeightRatio;
            float radicalValue = Convert.ToSingle(value / 100);
            // Same conversion as the width ratio, written to the separate height-ratio item.
            parameterSet.SetFloat(DevicePictureEffectWarmth, 10, radicalValue);
            return parameterSet;
        }
    }

    /// <summary>
    /// Scales the shape's current width and height ratios by the constant factor each subclass
    /// returns from GetRatio.
    /// </summary>
    abstract class ObjectSetRatioActor : HslFrameActor
    {
        protected abstract float GetRatio();

        protected override bool OnRun(RunEventArgs args)
        {
            if (args == null)
            {
                return false;
            }
            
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

            HslUIHelper helper = frame.GetUIHelper();
            if (helper == null)
            {
                return false;
            }

            // Both current ratios are read through the UI helper. Each pair's Key tells whether a
            // value was available; if either is missing, the run returns false without sending.
            KeyValuePair<bool, float> widthRatio = helper.GetValue((int)EHmiFuncID.func_SetShapeWidthRatio);
            KeyValuePair<bool, float> heightRatio = helper.GetValue((int)EHmiFuncID.func_SetShapeHeightRatio);
            if (!widthRatio.Key || !heightRatio.Key)
            {
                return false;
            }

            HncParameterSet parameterSet = new HncParameterSet(SetId);
            // The helper value is treated as a percent and divided by 100 before scaling. A width
            // ratio of 80 with a factor of 0.5 is sent as 0.4, the same fraction
            // ShapeWidthRatioActor sends for 40.
            parameterSet.SetFloat((int)EHmiPID.hmiTransformSetWidthRatio, 10, widthRatio.Value / 100 * GetRatio());
            parameterSet.SetFloat((int)EHmiPID.hmiTransformSetHeightRatio, 10, heightRatio.Value / 100 * GetRatio());

            bool result = frame.ExecuteSetAction(ActionId, parameterSet);
            parameterSet.Dispose();
            parameterSet = null;

            return result;
        }
    }
    class ObjectSetHalfSizeActor : ObjectSetRatioActor
    {
        protected override float GetRatio()
        {
            return 0.5f;
        }
    }

    class ObjectSetTwoThirdSizeActor : ObjectSetRatioActor
    {
        protected override float GetRatio()
        {
            // 0.666 rather than an exact two thirds, so a ratio of 90 becomes 90 / 100 * 0.666 =
            // 0.5994.
            return 0.666f;
        }
    }

    class ObjectSetOneHalfSizeActor : ObjectSetRatioActor
    {
        protected override float GetRatio()
        {
            return 1.5f;
        }
    }

    class ObjectSetDoubleSizeActor : ObjectSetRatioActor
    {
        protected override float GetRatio()
        {
            // A height ratio of 100 is sent as 2.0.
            return 2;
        }
    }

    class RelativeOriginalSizeActor : HslFrameActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            if (args == null)
            {
                return false;
            }

            Check check = args.Sender as Check;
            if (check == null)
            {
                return false;
            }

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }

            HncParameterSet parameterSet = new HncParameterSet(SetId);
            // The check state is sent as 1 when checked and 0 otherwise.
            parameterSet.SetUInt((int)EHmiPID.hmiTransformRelativeOriginalSize, 6, check.IsChecked.Value ? 1 : 0);

            bool result = frame.ExecuteSetAction(ActionId, parameterSet);
            parameterSet.Dispose();
            parameterSet = null;

            return result;
        }
    }

    class ChangePictureDlgActor : HslFrameActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            if (args == null)
            {
                return false;
            }

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }

            HncParameterSet parameterSet = new HncParameterSet(SetId);

            HslFileDialogManager.HslFileDialogInfo info = null;
            // The dialog fills info only when it returns true. When it returns false, the frame
            // still receives the empty set with ActionId.
            bool ret = HslFileDialogManager.Instance.OnPopupDialog(HslFileDialogManager.Type.ChangeToImage, "", out info);
            if (ret)
            {
                HncParameterArray picFiles = new HncParameterArray(info.FileNames.Length);
                // Writes info.FileName at index 0 before the array is attached to the set under
                // the bitmap-filename item.
                picFiles.SetString(0, info.FileName);
                parameterSet.SetItemArray((int)EHmiPID.hmiModifyFilledBitmapFilename, picFiles);

                // Sends 1 when the dialog reports IsIncludeDocument, otherwise 0.
                parameterSet.SetUInt((int)EHmiPID.hmiModifyFilledBitmapRelativeToDocument, 6, info.IsIncludeDocument ? 1 : 0);
                picFiles.Dispose();
                picFiles = null;
            }

            bool result = frame.ExecuteSetAction(ActionId, parameterSet);
            parameterSet.Dispose();
            parameterSet = null;

            return result;
        }
    }

    class ReplaceTextTitleActor : HslFrameActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            if (args == null)
            {
                return false;
            }

            Hnc.Controls.Widgets.Edit sender = args.Sender as Hnc.Controls.Widgets.Edit;
            if (sender == null)
            {
                return false;
            }

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }

            HncParameterSet parameterSet = new HncParameterSet(SetId);
            // The edit's whole text, which may be empty, becomes the bitmap title.
            parameterSet.SetString((int)EHmiPID.hmiModifyFilledBitmapTitle, sender.Text);            

            bool result = frame.ExecuteSetAction(ActionId, parameterSet);
            parameterSet.Dispose();
            parameterSet = null;

            return result;
        }
    }

    class ReplaceTextMessageActor : HslFrameActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            if (args == null)
            {
                return false;
            }

            Hnc.Controls.Widgets.Edit sender = args.Sender as Hnc.Controls.Widgets.Edit;
            if (sender == null)
            {
                return false;
            }

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }

            HncParameterSet parameterSet = new HncParameterSet(SetId);
            // Same as the title actor, but writes to the comments item.
            parameterSet.SetString((int)EHmiPID.hmiModifyFilledBitmapComments, sender.Text);

            bool result = frame.ExecuteSetAction(ActionId, parameterSet);
            parameterSet.Dispose();
            parameterSet = null;

            return result;
        }
    }

    class HorizMeasureFromActor: HslFrameActor
    {
        /// <summary>
        /// Runs when the measure-from combo changes. It resends the current X spin value together
        /// with, in absolute mode, the page center, so the new mode applies without editing the
        /// position.
        /// </summary>
        protected override bool OnRun(RunEventArgs args)
        {
            if (args == null)
            {
                return false;
            }

            Combo combo = args.Sender as Combo;
            if (combo == null)
            {
                return false;
            }

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }

            // The spin is searched for two levels up from the combo, while ObjectPositionXActor
            // searches its own parent. Both lookups depend on this relative layout.
            Spin spin = ((Hnc.Controls.Views.View)args.Sender).Parent.Parent.Find("IDC_ObjectPositionX", true) as Spin;
            if (spin == null)
            {
                return false;
            }

            bool result = false;
            HncParameterSet parameterSet = new HncParameterSet(SetId);
            parameterSet.SetFloat((int)EHmiPID.hmiTransformLeftTopX, 10, Convert.ToSingle(spin.Value));
            // Only index 1 adds the center. Every other index sends the position alone, just as
            // the position actor does when m_Type is 0.
            if (combo.SelectedIndex == 1)//绝对值
            {
                HslUIHelper helper = frame.GetUIHelper();
                if (helper != null)
                {
                    System.Windows.Size pageSize = (System.Windows.Size)helper.GetPageSize();
                    parameterSet.SetFloat((int)EHmiPID.hmiTransformHorizontalCenter, 10, Convert.ToSingle(pageSize.Width / 2));
                }
            }
            
            result = frame.ExecuteSetAction(ActionId, parameterSet);
            parameterSet.Dispose();
            parameterSet = null;

            return result;
        }
    }

    class VertMeasureFromActor : HslFrameActor
    {
        /// <summary>
        /// Vertical counterpart of HorizMeasureFromActor, pairing IDC_ObjectPositionY with the
        /// vertical center.
        /// </summary>
        protected override bool OnRun(RunEventArgs args)
        {
            if (args == null)
            {
                return false;
            }

            Combo combo = args.Sender as Combo;
            if (combo == null)
            {
                return false;
            }

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }

            Spin spin = ((Hnc.Controls.Views.View)args.Sender).Parent.Parent.Find("IDC_ObjectPositionY", true) as Spin;
            if (spin == null)
            {
                return false;
            }

            bool result = false;
            HncParameterSet parameterSet = new HncParameterSet(SetId);
            parameterSet.SetFloat((int)EHmiPID.hmiTransformLeftTopY, 10, Convert.ToSingle(spin.Value));
            if (combo.SelectedIndex == 1)//绝对值
            {
                HslUIHelper helper = frame.GetUIHelper();
                if (helper != null)
                {
                    System.Windows.Size pageSize = (System.Windows.Size)helper.GetPageSize();
                    // Half the page height, matching what ObjectPositionYActor sends in absolute
                    // mode.
                    parameterSet.SetFloat((int)EHmiPID.hmiTransformVerticalCenter, 10, Convert.ToSingle(pageSize.Height / 2));
                }
            }

            result = frame.ExecuteSetAction(ActionId, parameterSet);
            parameterSet.Dispose();
            parameterSet = null;

            return result;
        }
    }
}
