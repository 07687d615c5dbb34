/*
 * Turns ribbon and panel input into HncParameterSet objects for shape arrow, shadow, reflection,
 * glow, soft-edge, 3D bevel, extrusion and scene-rotation settings, and for picture recolor and
 * crop. Most actors only override OnGetParameterSet, turning a selected item index or a typed
 * number into one item of a set; the inherited actor code decides what to do with that set. The 3D
 * and rotation actors read the current values from the active frame's HslUIHelper and copy back
 * every field they do not change, so one edit does not reset the others. They also keep static
 * sender and command fields that OnRun fills and the parameter-building methods read later. The
 * rotation buttons, recolor and crop actors either check the requested change against the current
 * state or choose it from the pressed button's id.
 */
using System;
using HncParameterSetModule;
using Hnc.Controls;
using Hsl.Define;
using HslAppModule;
namespace Hsl.Actor.Shape
{
    #region 箭头宽度
    /// <summary>
    /// Sends the chosen list position as item 40968 of a set whose id comes from SetId. groupIndex
    /// is ignored, so the same entry in any group gives the same value; for example, the third item
    /// sends 2.
    /// </summary>
    class ArrowBeginSizeActor : HslSelectEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
        {
            HncParameterSet cParaSet = new HncParameterSet(SetId);
            cParaSet.SetUInt(40968, 6, (uint)itemIndex);
            return cParaSet;
        }
    }
    #endregion

    #region 结尾风格
    /// <summary>
    /// Same pattern as the begin-size actor, but the chosen list position goes into item 40969.
    /// </summary>
    class ArrowEndStyleActor : HslSelectEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
        {
            HncParameterSet cParaSet = new HncParameterSet(SetId);
            cParaSet.SetUInt(40969, 6, (uint)itemIndex);
            return cParaSet;
        }
    }
    #endregion

    #region 结尾大小
    /// <summary>
    /// Same pattern again; the chosen list position goes into item 40970.
    /// </summary>
    class ArrowEndSizeActor : HslSelectEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
        {
            HncParameterSet cParaSet = new HncParameterSet(SetId);
            cParaSet.SetUInt(40970, 6, (uint)itemIndex);
            return cParaSet;
        }
    }
    #endregion

    #region 阴影
    /// <summary>
    /// Sends shadow transparency as a fraction inside set 32790, together with a flag that says
    /// whether the current shadow is inner.
    /// </summary>
    class ShapeShadowTransparencyActor : HslNumberEditableActor
    {
        /// <summary>
        /// Virtual so that a subclass can ask ContainsInnerShadow about a different parameter type.
        /// Every shadow actor here keeps ePT_ShapeShadow.
        /// </summary>
        protected virtual ParameterType GetParameterType()
        {
            return ParameterType.ePT_ShapeShadow;
        }

        /// <summary>
        /// Returns null when there is no current frame or UI helper, so no shadow set is built in
        /// that case.
        /// </summary>
        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
                return null;
            HslUIHelper uiHelper = frame.GetUIHelper();
            if (null == uiHelper)
            {
                return null;
            }
            bool isInner = false;
            // The inner/outer flag is read from the live selection on each call rather than
            // cached, so it follows whatever shadow the current shape has now.
            if (uiHelper.ContainsInnerShadow(GetParameterType()))
            {
                isInner = true;
            }
            HncParameterSet shadowSet = new HncParameterSet(32790);
            // Item 40961 holds 1 for an inner shadow and 0 otherwise. It is written together with
            // the changed value on every shadow actor.
            shadowSet.SetUInt(40961, 6, isInner ? 1u : 0u);
            // The number is treated as a percentage: an input of 40 is stored as 0.4 in item
            // 40962.
            shadowSet.SetFloat(40962, 10, Convert.ToSingle(value / 100.0));
            return shadowSet;
        }
    }
    #endregion

    #region 模糊度
    /// <summary>
    /// Shadow blur uses the same inner-flag lookup and set 32790 as the transparency actor, but
    /// stores the value unscaled.
    /// </summary>
    class ShapeShadowBlurActor : HslNumberEditableActor
    {
        protected virtual ParameterType GetParameterType()
        {
            return ParameterType.ePT_ShapeShadow;
        }

        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
                return null;
            HslUIHelper uiHelper = frame.GetUIHelper();
            if (null == uiHelper)
            {
                return null;
            }
            bool isInner = false;
            if (uiHelper.ContainsInnerShadow(GetParameterType()))
            {
                isInner = true;
            }
            HncParameterSet shadowSet = new HncParameterSet(32790);
            shadowSet.SetUInt(40961, 6, isInner ? 1u : 0u);
            // No division here, unlike transparency: an input of 4 is stored as 4.0 in item 40964.
            shadowSet.SetFloat(40964, 10, Convert.ToSingle(value));
            return shadowSet;
        }
    }
    #endregion

    #region 大小
    /// <summary>
    /// Shadow size writes one percentage to two items at once, so the shadow always scales evenly.
    /// </summary>
    class ShapeShadowSizeActor : HslNumberEditableActor
    {
        protected virtual ParameterType GetParameterType()
        {
            return ParameterType.ePT_ShapeShadow;
        }

        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
                return null;
            HslUIHelper uiHelper = frame.GetUIHelper();
            if (null == uiHelper)
            {
                return null;
            }
            bool isInner = false;

            if (uiHelper.ContainsInnerShadow(GetParameterType()))
            {
                isInner = true;
            }
            HncParameterSet shadowSet = new HncParameterSet(32790);
            shadowSet.SetUInt(40961, 6, isInner ? 1u : 0u);
            // Both items 40970 and 40971 get value/100. An input of 120 sets each to 1.2.
            shadowSet.SetFloat(40970, 10, Convert.ToSingle(value/100.0));
            shadowSet.SetFloat(40971, 10, Convert.ToSingle(value/100.0));
            return shadowSet;
        }
    }
    #endregion

    #region 倾斜
    /// <summary>
    /// Shadow skew: same flow, with the raw value in item 40968.
    /// </summary>
    class ShapeShadowSkewActor : HslNumberEditableActor
    {
        protected virtual ParameterType GetParameterType()
        {
            return ParameterType.ePT_ShapeShadow;
        }

        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
                return null;
            HslUIHelper uiHelper = frame.GetUIHelper();
            if (null == uiHelper)
            {
                return null;
            }
            bool isInner = false;
            if (uiHelper.ContainsInnerShadow(GetParameterType()))
            {
                isInner = true;
            }
            HncParameterSet shadowSet = new HncParameterSet(32790);
            shadowSet.SetUInt(40961, 6, isInner ? 1u : 0u);
            shadowSet.SetFloat(40968, 10, Convert.ToSingle(value));
            return shadowSet;
        }
    }
    #endregion

    #region 距离
    /// <summary>
    /// Shadow distance: same flow, with the raw value in item 40966.
    /// </summary>
    class ShapeShadowDistanceActor : HslNumberEditableActor
    {
        protected virtual ParameterType GetParameterType()
        {
            return ParameterType.ePT_ShapeShadow;
        }

        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
                return null;
            HslUIHelper uiHelper = frame.GetUIHelper();
            if (null == uiHelper)
            {
                return null;
            }
            bool isInner = false;
            if (uiHelper.ContainsInnerShadow(GetParameterType()))
            {
                isInner = true;
            }
            HncParameterSet shadowSet = new HncParameterSet(32790);
            shadowSet.SetUInt(40961, 6, isInner ? 1u : 0u);
            shadowSet.SetFloat(40966, 10, Convert.ToSingle(value));
            return shadowSet;
        }
    }
    #endregion

    #region 角度
    /// <summary>
    /// Shadow angle: same flow, with the raw value in item 40965.
    /// </summary>
    class ShapeShadowAngleActor : HslNumberEditableActor
    {
        protected virtual ParameterType GetParameterType()
        {
            return ParameterType.ePT_ShapeShadow;
        }

        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
                return null;
            HslUIHelper uiHelper = frame.GetUIHelper();
            if (null == uiHelper)
            {
                return null;
            }
            bool isInner = false;
            if (uiHelper.ContainsInnerShadow(GetParameterType()))
            {
                isInner = true;
            }
            HncParameterSet shadowSet = new HncParameterSet(32790);
            shadowSet.SetUInt(40961, 6, isInner ? 1u : 0u);
            shadowSet.SetFloat(40965, 10, Convert.ToSingle(value));
            return shadowSet;
        }
    }
    #endregion

    #region 透明度
    /// <summary>
    /// Reflection transparency goes into set 32793 as a fraction. For one action id it is wrapped
    /// in an outer set.
    /// </summary>
    class ShapeReflectionTransparencyActor : HslNumberEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet reflectionParameterSet = new HncParameterSet(32793);
            // The percentage is divided by 100: an input of 50 becomes 0.5 in item 40970.
            reflectionParameterSet.SetFloat(40970, 10, Convert.ToSingle(value / 100.0));
            // When ActionId is 45747, the reflection set is nested under item 40974 of set 32795,
            // and that outer set is returned instead. The inner set is disposed once it has been
            // passed to SetItemSet. For any other action id the bare reflection set is returned.
            if (ActionId == 45747)
            {
                HncParameterSet paramSet = new HncParameterSet(32795);
                paramSet.SetItemSet(40974, reflectionParameterSet);
                reflectionParameterSet.Dispose();
                reflectionParameterSet = null;
                return paramSet;
            }
            return reflectionParameterSet;
        }
    }
    #endregion

    #region 大小
    /// <summary>
    /// Reflection size: value/100 into item 40973 of set 32793, with the same wrapping rule for
    /// action 45747.
    /// </summary>
    class ShapeReflectionSizeActor : HslNumberEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet reflectionParameterSet = new HncParameterSet(32793);
            reflectionParameterSet.SetFloat(40973, 10, Convert.ToSingle(value / 100.0));
            if (ActionId == 45747)
            {
                HncParameterSet paramSet = new HncParameterSet(32795);
                paramSet.SetItemSet(40974, reflectionParameterSet);
                reflectionParameterSet.Dispose();
                reflectionParameterSet = null;
                return paramSet;
            }
            return reflectionParameterSet;
        }
    }
    #endregion

    #region 距离
    /// <summary>
    /// Reflection distance: the raw value goes into item 40964, with the same wrapping rule for
    /// action 45747.
    /// </summary>
    class ShapeReflectionDistanceActor : HslNumberEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet reflectionParameterSet = new HncParameterSet(32793);
            reflectionParameterSet.SetFloat(40964, 10, Convert.ToSingle(value));
            if (ActionId == 45747)
            {
                HncParameterSet paramSet = new HncParameterSet(32795);
                paramSet.SetItemSet(40974, reflectionParameterSet);
                reflectionParameterSet.Dispose();
                reflectionParameterSet = null;
                return paramSet;
            }
            return reflectionParameterSet;
        }
    }
    #endregion

    #region 模糊
    /// <summary>
    /// Reflection blur: the raw value goes into item 40962, with the same wrapping rule for action
    /// 45747.
    /// </summary>
    class ShapeReflectionBlurActor : HslNumberEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet reflectionParameterSet = new HncParameterSet(32793);
            reflectionParameterSet.SetFloat(40962, 10, Convert.ToSingle(value));
            if (ActionId == 45747)
            {
                HncParameterSet paramSet = new HncParameterSet(32795);
                paramSet.SetItemSet(40974, reflectionParameterSet);
                reflectionParameterSet.Dispose();
                reflectionParameterSet = null;
                return paramSet;
            }
            return reflectionParameterSet;
        }
    }
    #endregion

    #region 透明度
    /// <summary>
    /// Glow transparency goes into set 32791 as a fraction. For action 45747 it is nested under
    /// item 40972 of set 32795, not under 40974 as the reflection actors use.
    /// </summary>
    class ShapeGlowTransparencyActor : HslNumberEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet glowParameterSet = new HncParameterSet(32791);
            // An input of 25 is stored as 0.25 in item 40962.
            glowParameterSet.SetFloat(40962, 10, Convert.ToSingle(value / 100.0));
            if (ActionId == 45747)
            {
                HncParameterSet paramSet = new HncParameterSet(32795);
                paramSet.SetItemSet(40972, glowParameterSet);
                glowParameterSet.Dispose();
                glowParameterSet = null;
                return paramSet;
            }
            return glowParameterSet;
        }
    }
    #endregion

    #region 大小
    /// <summary>
    /// Glow size: the raw value goes into item 40963, nested the same way as glow transparency when
    /// ActionId is 45747.
    /// </summary>
    class ShapeGlowSizeActor : HslNumberEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet glowParameterSet = new HncParameterSet(32791);
            glowParameterSet.SetFloat(40963, 10, Convert.ToSingle(value));
            if (ActionId == 45747)
            {
                HncParameterSet paramSet = new HncParameterSet(32795);
                paramSet.SetItemSet(40972, glowParameterSet);
                glowParameterSet.Dispose();
                glowParameterSet = null;
                return paramSet;
            }
            return glowParameterSet;
        }
    }
    #endregion

    #region 柔化边缘
    /// <summary>
    /// Soft edge uses SetId for the set id and stores the raw value in item 40961. It does not look
    /// up the current frame.
    /// </summary>
    class ShapeSoftEdgeSizeActor : HslNumberEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet softEdgeParameterSet = new HncParameterSet((UInt32)SetId);
            softEdgeParameterSet.SetFloat(40961, 10, Convert.ToSingle(value));
            return softEdgeParameterSet;
        }
    }
    #endregion

    /// <summary>
    /// Common base for bevel, extrusion-depth and light-angle spins. It builds one complete 3D set
    /// in which only the field named by the current command gets the new value.
    /// </summary>
    class Shape3DNumberEditableCommonActor : HslNumberEditableActor
    {
        /// <summary>
        /// These statics are shared by every instance of this class and of all its subclasses. They
        /// hold the sender and command from the most recent OnRun, whichever actor ran it.
        /// </summary>
        protected static Hnc.Controls.Widgets.Spin spin;
        protected static Hnc.Controls.Command command;
        #region constructor function
        public Shape3DNumberEditableCommonActor()
            : base()
        {
        }
        #endregion

        #region function

        /// <summary>
        /// Stores the sender and command, then hands off to the base run only for non-"previous"
        /// command types. It returns false when args is null, or when the sender is not a Spin and
        /// there is no command.
        /// </summary>
        protected override bool OnRun(Hnc.Controls.RunEventArgs args)
        {
            if (null == args)
            {
                return false;
            }
            // Assigned before the validity checks, so even a call that returns false replaces the
            // values that OnGetParameterSet will read next.
            spin = args.Sender as Hnc.Controls.Widgets.Spin;
            command = args.Command;
            if (null == spin && null == command)
                return false;
            if ( !CommandTypeUtil.IsPrevious( args.CommandType ) )
                return base.OnRun(args);
            else
                return false;
        }

        /// <summary>
        /// The command name chooses which item receives value; every other item is copied from the
        /// current bevel, extrusion or scene set. For example, with "ShapeBevelTopHeight" and value
        /// 6: 40961 and 40963 come from the top bevel set, 40962 becomes 6, 40964 comes from the
        /// extrusion set and 40967 from the scene set.
        /// </summary>
        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HslFrame hslFrame = HslApp.Instance.Current;
            if (null == hslFrame)
                return null;
            HslAppModule.HslUIHelper uiHelper = hslFrame.GetUIHelper();
            if (null == uiHelper)
                return null;

            uint iPresetMaterialType;
            float fRendererSize;
            float fLightAngle;
            HncParameterSet paramsSet = new HncParameterSet((UInt32)SetId);
            HncParameterSet shape3DSet = null;
            if (command != null)
            {
                // Top-bevel commands start by copying the preset material type (40961) from the
                // current top bevel, so that it is kept.
                if (command.Name == "ShapeBevelTopWidth" || command.Name == "ShapeBevelTopHeight")
                {
                    shape3DSet = uiHelper.GetBevelSet(ParameterType.ePT_ShapeBevelTop);
                    if (shape3DSet == null) return null;
                    iPresetMaterialType = shape3DSet.GetUInt(40961);
                    paramsSet.SetUInt(40961, 6, iPresetMaterialType);
                    // For width, value goes into 40963 and the current 40962 is kept. The height
                    // branch below does the reverse.
                    if (command.Name == "ShapeBevelTopWidth")
                    {
                        fRendererSize = shape3DSet.GetFloat(40962);
                        paramsSet.SetFloat(40963, 10, Convert.ToSingle(value));
                        paramsSet.SetFloat(40962, 10, Convert.ToSingle(fRendererSize));
                    }
                    else if (command.Name == "ShapeBevelTopHeight")
                    {
                        fLightAngle = shape3DSet.GetFloat(40963);
                        paramsSet.SetFloat(40963, 10, Convert.ToSingle(fLightAngle));
                        paramsSet.SetFloat(40962, 10, Convert.ToSingle(value));
                    }
                }
            }
            if (command != null)
            {
                // Same two-item swap as the top bevel, but based on the bottom bevel's current
                // set.
                if (command.Name == "ShapeBevelBottomWidth" || command.Name == "ShapeBevelBottomHeight")
                {
                    shape3DSet = uiHelper.GetBevelSet(ParameterType.ePT_ShapeBevelBottom);
                    if (shape3DSet == null) return null;
                    iPresetMaterialType = shape3DSet.GetUInt(40961);
                    paramsSet.SetUInt(40961, 6, iPresetMaterialType);
                    if (command.Name == "ShapeBevelBottomWidth")
                    {
                        fRendererSize = shape3DSet.GetFloat(40962);
                        paramsSet.SetFloat(40963, 10, Convert.ToSingle(value));
                        paramsSet.SetFloat(40962, 10, Convert.ToSingle(fRendererSize));
                    }
                    else if (command.Name == "ShapeBevelBottomHeight")
                    {
                        fLightAngle = shape3DSet.GetFloat(40963);
                        paramsSet.SetFloat(40963, 10, Convert.ToSingle(fLightAngle));
                        paramsSet.SetFloat(40962, 10, Convert.ToSingle(value));
                    }
                }
            }

            // Only one of the bevel blocks above can match for a given command name; when none
            // does, the result has no bevel items at all.
            HncParameterSet metalSet = null;
            HncParameterSet sp3DSet = null;
            // Extrusion depth (40964) is always present in the result: either the new value or the
            // current extrusion depth. It returns null if the extrusion set cannot be read.
            if (command != null && command.Name == "ShapeExtrusionHeight")
            {
                paramsSet.SetFloat(40964, 10, Convert.ToSingle(value));
            }
            else
            {
                sp3DSet = uiHelper.GetSp3DSet(ParameterType.ePT_ShapeExtrusion);
                if (sp3DSet == null) return null;
                float shape3DSize = sp3DSet.GetFloat(40964);
                paramsSet.SetFloat(40964, 10, Convert.ToSingle(shape3DSize));
            }

            // Item 40967 is likewise always filled: either the new value for a light-angle
            // command, or the current value from the ePT_ShapeScene3D set. It returns null if that
            // set is missing.
            if (command != null && command.Name == "ShapeEffect3DLightAngle")
            {
                paramsSet.SetFloat(40967, 10, Convert.ToSingle(value));
            }
            else
            {
                metalSet = uiHelper.GetScene3DSet(ParameterType.ePT_ShapeScene3D);
                if (metalSet == null) return null;
                float shape3DSize = metalSet.GetFloat(40967);
                paramsSet.SetFloat(40967, 10, Convert.ToSingle(shape3DSize));
            }
            shape3DSet = null;
            sp3DSet = null;
            metalSet = null;
            return paramsSet;
        }
        #endregion
    }

    #region 棱台 顶部 宽度
    /// <summary>
    /// Adds no code of its own. The inherited method takes the top-width branch only when the
    /// running command is named ShapeBevelTopWidth.
    /// </summary>
    class ShapeBevelTopWidthActor : Shape3DNumberEditableCommonActor
    {
        public ShapeBevelTopWidthActor()
            : base()
        {
        }
    }
    #endregion

    #region 棱台 顶部 高度
    /// <summary>
    /// Relies on the command name ShapeBevelTopHeight to select the height branch of the inherited
    /// method.
    /// </summary>
    class ShapeBevelTopHeightActor : Shape3DNumberEditableCommonActor
    {
        public ShapeBevelTopHeightActor()
            : base()
        {
        }
    }
    #endregion

    #region 棱台 底部 宽度
    /// <summary>
    /// Relies on the command name ShapeBevelBottomWidth to select the bottom-width branch.
    /// </summary>
    class ShapeBevelBottomWidthActor : Shape3DNumberEditableCommonActor
    {
        public ShapeBevelBottomWidthActor()
            : base()
        {
        }
    }
    #endregion

    #region 棱台 底部 高度
    /// <summary>
    /// Relies on the command name ShapeBevelBottomHeight to select the bottom-height branch.
    /// </summary>
    class ShapeBevelBottomHeightActor : Shape3DNumberEditableCommonActor
    {
        public ShapeBevelBottomHeightActor()
            : base()
        {
        }
    }
    #endregion

    #region 三维设置 深度
    /// <summary>
    /// Relies on the command name ShapeExtrusionHeight, which makes the inherited method put value
    /// in 40964 instead of the current depth.
    /// </summary>
    class ShapeExtrusionHeightActor : Shape3DNumberEditableCommonActor
    {
        public ShapeExtrusionHeightActor()
            : base()
        {
        }
    }
    #endregion

    #region 三维设置 深度颜色
    /// <summary>
    /// A colour picker created with HSL_PROPERTY_NONE. All of its behaviour comes from
    /// HslColorPickerActor.
    /// </summary>
    class ShapeExtrusionColorListActor : HslColorPickerActor
    {
        public ShapeExtrusionColorListActor()
            : base(HslDef.HslFrameProperty.HSL_PROPERTY_NONE)
        {

        }
    }
    #endregion

    #region 三维设置 光源角度
    /// <summary>
    /// Relies on the command name ShapeEffect3DLightAngle, which puts value in 40967.
    /// </summary>
    class ShapeEffect3DLightAngleActor : Shape3DNumberEditableCommonActor
    {
        public ShapeEffect3DLightAngleActor()
            : base()
        {
        }
    }
    #endregion

    /*
     场景三维设置中 X Y Z 视中心旋转角度 以及 透视中视域的数据
 Element Declaration:
    <Scene3DInfo> ::= <PresetMaterialType> <RenderSize><LightAngle><RotationX><RotationY><RotationZ><FieldOfView>         
  Data:
   Id    Name                 Type     Sytart  Length  Value(Default)
   40961 PresetMaterialType   uint     6       6       0
   40962 FieldOfView          float    10      11      0
   40963 RotationY            float    10      10      0 
   40964 RotationX            float    10      10      0 
   40965 RotationZ            float    10      11      0
   40966 RenderSize           float    10      10      0
   40967 LightAngle           float    10      10      0
     */

    #region Rotation X-Axis := Left
    class Effect3DRotationXActor : Shape3DNumberEditableCommonActor
    {
        /// <summary>
        /// Reads the current ePT_ShapeEffect3D scene set and rebuilds RotationX, RotationY,
        /// RotationZ and FieldOfView, replacing only the field that the spin id or command name
        /// points to. It returns null if there is no frame, helper or scene set.
        /// </summary>
        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HslFrame hslFrame = HslApp.Instance.Current;
            if (null == hslFrame)
                return null;
            HslAppModule.HslUIHelper uiHelper = hslFrame.GetUIHelper();
            if (null == uiHelper)
                return null;

            //场景三维设置中需要调整的字段  RotationX + RotationY + RotationZ + FieldOfView
            uint iPresetMaterialType;
            float fRotationX;
            float fRotationY;
            float fRotationZ;
            float fFieldOfView;

            HncParameterSet scene3DSet = uiHelper.GetScene3DSet(ParameterType.ePT_ShapeEffect3D);
            if (scene3DSet == null) return null;
            // Current values are read by the ids in the table above: 40964 X, 40963 Y, 40965 Z and
            // 40962 field of view. The preset material type is carried over unchanged.
            iPresetMaterialType = scene3DSet.GetUInt(40961);
            fRotationX = scene3DSet.GetFloat(40964);
            fRotationY = scene3DSet.GetFloat(40963);
            fRotationZ = scene3DSet.GetFloat(40965);
            fFieldOfView = scene3DSet.GetFloat(40962);

            HncParameterSet paramsSet = new HncParameterSet((UInt32)SetId);
            paramsSet.SetUInt(40961, 6, iPresetMaterialType);
            // && binds tighter than ||, so each test is "spin id matches" or "command name
            // matches". For example, with the Y spin and value 30, only 40963 becomes 30 and the
            // other three are copied.
            if (spin != null && spin.Id == "IDC_Effect3DRotationXSpin" || command != null && command.Name == "Effect3DRotationX")
            {
                // Set RotationX-Axis angle
                paramsSet.SetFloat(40964, 10, Convert.ToSingle(value));
            }
            else
            {
                paramsSet.SetFloat(40964, 10, Convert.ToSingle(fRotationX));
            }

            // The spin and command tested here are the statics shared with the base class, filled
            // by the last OnRun.
            if (spin != null && spin.Id == "IDC_Effect3DRotationYSpin" || command != null && command.Name == "Effect3DRotationY")
            {
                paramsSet.SetFloat(40963, 10, Convert.ToSingle(value));
            }
            else
            {
                paramsSet.SetFloat(40963, 10, Convert.ToSingle(fRotationY));
            }

            if (spin != null && spin.Id == "IDC_Effect3DRotationZSpin" || command != null && command.Name == "Effect3DRotationZ")
            {
                paramsSet.SetFloat(40965, 10, Convert.ToSingle(value));
            }
            else
            {
                paramsSet.SetFloat(40965, 10, Convert.ToSingle(fRotationZ));
            }

            // Field of view is passed through as typed; no range is enforced on this path, unlike
            // the FOV buttons.
            if (spin != null && spin.Id == "IDC_Effect3DRotationFOVSpin" || command != null && command.Name == "Effect3DFieldOfView")
            {
                paramsSet.SetFloat(40962, 10, Convert.ToSingle(value));
            }
            else
            {
                paramsSet.SetFloat(40962, 10, Convert.ToSingle(fFieldOfView));
            }
            scene3DSet = null;
            return paramsSet;
        }
    }
    #endregion
    #region Rotation Y-Axis := Top
    /// <summary>
    /// Uses the inherited method; the Y spin id or the Effect3DRotationY command selects the 40963
    /// branch.
    /// </summary>
    class Effect3DRotationYActor : Effect3DRotationXActor
    {
        public Effect3DRotationYActor()
            : base()
        {
        }
    }
    #endregion
    #region Rotation Z-Axis := Clockwise
    /// <summary>
    /// Uses the inherited method; the Z spin id or the Effect3DRotationZ command selects the 40965
    /// branch.
    /// </summary>
    class Effect3DRotationZActor : Effect3DRotationXActor
    {
        public Effect3DRotationZActor()
            : base()
        {
        }
    }
    #endregion
    #region FieldOfView
    /// <summary>
    /// Uses the inherited method; the FOV spin id or the Effect3DFieldOfView command selects the
    /// 40962 branch.
    /// </summary>
    class Effect3DFieldOfViewActor : Effect3DRotationXActor
    {
        public Effect3DFieldOfViewActor()
            : base()
        {
        }
    }
    #endregion

    /// <summary>
    /// Base for the step buttons that rotate the 3D scene by 5 degrees or widen and narrow the
    /// field of view. All of its subclasses share these statics and this logic.
    /// </summary>
    class RotationXLeftActor : HslFrameActor
    {
        /// <summary>
        /// Static and separate from the spin-actor statics. They keep the last button and command,
        /// which GetParameterSet tests.
        /// </summary>
        protected static Hnc.Controls.Widgets.Button button;
        protected static Hnc.Controls.Command command;
        /// <summary>
        /// Builds the stepped scene set and runs it. If no set can be built, it falls back to
        /// executing ActionId without parameters. The set is disposed right after ExecuteSetAction.
        /// </summary>
        protected override bool OnRun(Hnc.Controls.RunEventArgs args)
        {
            if (null == args)
            {
                return false;
            }
            button = args.Sender as Hnc.Controls.Widgets.Button;
            command = args.Command;
            if (null == button && null == command)
                return false;
            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
                return false;
            // GetParameterSet chooses its branch from the static button and command just stored,
            // so these assignments must happen before this call.
            HncParameterSet paramSet = GetParameterSet(button != null ? button.Id : null);
            bool bReturn = true;
            if (null == paramSet)//如果返回值为空则执行表格参数
            {
                bReturn = frame.ExecuteAction(ActionId);
            }
            else
            {
                bReturn = frame.ExecuteSetAction(ActionId, paramSet);
                paramSet.Dispose();
                paramSet = null;
            }
            return bReturn;
        }

        /// <summary>
        /// The first matching button or command wins and changes one value; if nothing matches, the
        /// current values are sent back unchanged. All four values and the preset type are written
        /// to a fresh set with id SetId.
        /// </summary>
        protected HncParameterSet GetParameterSet(string id)
        {
            HslFrame hslFrame = HslApp.Instance.Current;
            if (null == hslFrame)
                return null;
            HslAppModule.HslUIHelper uiHelper = hslFrame.GetUIHelper();
            if (null == uiHelper)
                return null;

            //场景三维设置中需要调整的字段  RotationX + RotationY + RotationZ + FieldOfView
            uint iPresetMaterialType;
            float fRotationX;
            float fRotationY;
            float fRotationZ;
            float fFieldOfView;

            HncParameterSet scene3DSet = uiHelper.GetScene3DSet(ParameterType.ePT_ShapeEffect3D);
            if (scene3DSet == null) return null;
            iPresetMaterialType = scene3DSet.GetUInt(40961);
            fRotationX = scene3DSet.GetFloat(40964);
            fRotationY = scene3DSet.GetFloat(40963);
            fRotationZ = scene3DSet.GetFloat(40965);
            fFieldOfView = scene3DSet.GetFloat(40962);


            if (button != null && button.Id == "IDC_Effect3DRotationXLeftButton" ||
                command != null && command.Name == "RotationXLeft")
            {
                // Rotations step by 5 and wrap within 0 to 355: stepping left from 0 gives 355,
                // and from 10 gives 5.
                if (fRotationX == Convert.ToSingle(0.0))  //=0时   x3355
                    fRotationX = Convert.ToSingle(355.0);
                else
                    fRotationX -= Convert.ToSingle(5.0);
            }
            else if (button != null && button.Id == "IDC_Effect3DRotationXRightButton" ||
                command != null && command.Name == "RotationXRight")
            {
                // Stepping right wraps the other way: 355 goes to 0, and 350 goes to 355.
                if (fRotationX == Convert.ToSingle(355.0))  //=355时  x0
                    fRotationX = Convert.ToSingle(0.0);
                else
                    fRotationX += Convert.ToSingle(5.0);
            }
            else if (button != null && button.Id == "IDC_Effect3DRotationYTopButton" ||
                command != null && command.Name == "RotationYTop")
            {
                // Y top adds 5 and Y bottom subtracts 5, with the same 0/355 wrap as X.
                if (fRotationY == Convert.ToSingle(355.0))  //=355时  Y0
                    fRotationY = Convert.ToSingle(0.0);
                else
                    fRotationY += Convert.ToSingle(5.0);
            }
            else if (button != null && button.Id == "IDC_Effect3DRotationYBottomButton" ||
                command != null && command.Name == "RotationYBottom")
            {
                if (fRotationY == Convert.ToSingle(0.0))   //=0时   Y355
                    fRotationY = Convert.ToSingle(355.0);
                else
                    fRotationY -= Convert.ToSingle(5.0);
            }
            else if (button != null && button.Id == "IDC_Effect3DRotationCWButton" ||
                command != null && command.Name == "RotationZClockwise")//顺时针
            {
                // Clockwise subtracts 5 (0 wraps to 355); counter-clockwise below adds 5 (355
                // wraps to 0).
                if (fRotationZ == Convert.ToSingle(0.0))   //0时
                    fRotationZ = Convert.ToSingle(355.0);
                else
                    fRotationZ -= Convert.ToSingle(5.0);
            }
            else if (button != null && button.Id == "IDC_Effect3DRotationCCWButton" ||
                command != null && command.Name == "RotationZCounterClockwise")//逆时针
            {
                if (fRotationZ == Convert.ToSingle(355.0))    //355
                    fRotationZ = Convert.ToSingle(0.0);
                else
                    fRotationZ += Convert.ToSingle(5.0);
            }
            else if (button != null && button.Id == "IDC_Effect3DRotationFOVNarrowButton" ||
                command != null && command.Name == "FieldOfViewNarrow")//缩小
            {
                // Narrowing never goes below 0: any value of 5 or less becomes 0, so 3 gives 0 and
                // 20 gives 15.
                if (fFieldOfView <= Convert.ToSingle(5.0))   //小于等于5
                    fFieldOfView = Convert.ToSingle(0.0);
                else
                    fFieldOfView -= Convert.ToSingle(5.0);
            }
            else if (button != null && button.Id == "IDC_Effect3DRotationFOVWideButton" ||
                command != null && command.Name == "FieldOfViewWide")//放大
            {
                // Widening is capped at 120: anything from 115 up becomes 120, so 117 gives 120
                // and 110 gives 115.
                if (fFieldOfView >= Convert.ToSingle(115.0))  //大于等于115时设为120
                    fFieldOfView = Convert.ToSingle(120.0);
                else
                    fFieldOfView += Convert.ToSingle(5.0);
            }
            HncParameterSet paramsSet = new HncParameterSet((UInt32)SetId);
            paramsSet.SetUInt(40961, 6, iPresetMaterialType);
            paramsSet.SetFloat(40964, 10, Convert.ToSingle(fRotationX));
            paramsSet.SetFloat(40963, 10, Convert.ToSingle(fRotationY));
            paramsSet.SetFloat(40965, 10, Convert.ToSingle(fRotationZ));
            paramsSet.SetFloat(40962, 10, Convert.ToSingle(fFieldOfView));
            scene3DSet = null;
            return paramsSet;
        }
    }
    /// <summary>
    /// Adds nothing; the RotationXRight button or command selects the +5 branch in the inherited
    /// GetParameterSet.
    /// </summary>
    class RotationXRightActor : RotationXLeftActor
    {
        public RotationXRightActor() : base()
        {
        }
    }
    /// <summary>
    /// Adds nothing; selected by the RotationYTop button or command.
    /// </summary>
    class RotationYTopActor : RotationXLeftActor
    {
        public RotationYTopActor() : base()
        {
        }
    }
    /// <summary>
    /// Adds nothing; selected by the RotationYBottom button or command.
    /// </summary>
    class RotationYBottomActor : RotationXLeftActor
    {
        public RotationYBottomActor() : base()
        {
        }
    }
    /// <summary>
    /// Adds nothing; selected by the clockwise button or RotationZClockwise.
    /// </summary>
    class RotationZClockwiseActor : RotationXLeftActor
    {
        public RotationZClockwiseActor() : base()
        {
        }
    }
    /// <summary>
    /// Adds nothing; selected by the counter-clockwise button or RotationZCounterClockwise.
    /// </summary>
    class RotationZCounterClockwiseActor : RotationXLeftActor
    {
        public RotationZCounterClockwiseActor() : base()
        {
        }
    }
    /// <summary>
    /// Adds nothing; selected by the FOV narrow button or FieldOfViewNarrow.
    /// </summary>
    class FieldOfViewNarrowActor : RotationXLeftActor
    {
        public FieldOfViewNarrowActor() : base()
        {

        }
    }
    /// <summary>
    /// Adds nothing; selected by the FOV wide button or FieldOfViewWide.
    /// </summary>
    class FieldOfViewWideActor : RotationXLeftActor
    {
        public FieldOfViewWideActor() : base()
        {

        }
    }

    /// <summary>
    /// Keeps the inherited OnRun checks but replaces the merge logic. Only item 40967 is sent, set
    /// to the raw value, and no current 3D set is read.
    /// </summary>
    class LightDepthSizeActor : Shape3DNumberEditableCommonActor
    {
        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet paramsSet = new HncParameterSet((UInt32)SetId);
            paramsSet.SetFloat(40967, 10, Convert.ToSingle(value));
            return paramsSet;
        }
    }
    #region Reset Shape 3D Effect
    /// <summary>
    /// Declares no members; all of its behaviour comes from HslActor.
    /// </summary>
    class ResetShape3DEffectActor : HslActor
    {
        public ResetShape3DEffectActor() : base()
        {
        }
    }
    #endregion

    #region Picture Recolor
    /// <summary>
    /// Maps the three recolor buttons to item indexes 0, 1 and 2 in group 0, then runs the action
    /// returned by OnGetActionId.
    /// </summary>
    class PictureRecolorActor :Hsl.Actor.Picture.PictureRecolorListActor
    {
        protected override bool OnRun(Hnc.Controls.RunEventArgs args)
        {
            if (null == args)
            {
                return false;
            }
            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
                return false;
            // Only Button senders are handled. A command with no button, or any other id, returns
            // false.
            Hnc.Controls.Widgets.Button button = args.Sender as Hnc.Controls.Widgets.Button;
            if (null == button)
                return false;

            int groupIndex = 0;     //GroupIndex = 0 表示hsl中的图片FeatureSet索引实现
            int itemIndex = -1;     //ItemIndex = 0 表示hsl中的FeatureChange实现

            if (button.Id == "IDC_Grayscale" )   //灰度  对应FeatureChange中的索引
            {
                itemIndex = 0;
            }
            else if (button.Id == "IDC_BlackOrWhite" )   //黑白  对应FeatureChange中的索引
            {
                itemIndex = 1;
            }
            else if (button.Id == "IDC_Sepia" )   //棕褐色  对应FeatureChange中的索引
            {
                itemIndex = 2;
            }

            if (itemIndex == -1)
                return false;

            // The parameter set and action id both come from the base list actor for the same
            // group/item pair.
            HncParameterSet paramSet = OnGetParameterSet(groupIndex, itemIndex);
            int nActionId = OnGetActionId(groupIndex,itemIndex);//ActionId为-1表示HSL不直接执行
            if (nActionId != -1)//如果返回值为-1则走hsl的游离机制不自己执行
            {
                if (null == paramSet)//如果返回值为空则执行表格参数
                {
                    frame.ExecuteAction(nActionId);
                }
                else
                {
                    frame.ExecuteSetAction(nActionId, paramSet);
                    paramSet.Dispose();
                    paramSet = null;
                }
            }
            // Returns true for any recognised button, even when nothing was executed because the
            // action id was -1.
            return true;
        }

    }
    #endregion
    #region Picture Remove color effect

    /// <summary>
    /// Declares no members; all of its behaviour comes from HslActor.
    /// </summary>
    class PictureRemoveColorEffectActor:HslActor
    {
        #region constructor function
        public PictureRemoveColorEffectActor()
            : base()
        { 
        }
        #endregion
    }

    #endregion
    /*
     Crop
    Element Declaration:
  <PR_Transformation> ::= <Extent> <VisibleExtent>  //<Extent> ::= <ext_width> <ext_height>

  Data:
   Id    Name                 Type     Sytart  Length  Value(Default)
   40970 ext_width            float    10      10       0
   40971 ext_height           float    10      10       0
   40972 visible_width        float    10      10       0
   40973 visible_height       float    10      10       0
   40974 visible_left         float    10      10       0
   40975 visible_top          float    10      10       0
     */
    #region Crop Left
    class PictureCropLeftActor : HslNumberEditableActor
    {
        /// <summary>
        /// Checks the typed left crop against the image's current transformation and returns null
        /// when visible_left plus the input would exceed ext_width. Otherwise it returns a SetId
        /// set holding the input in item 40972.
        /// </summary>
        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HslFrame hslFrame = HslApp.Instance.Current;
            if (null == hslFrame)
                return null;
            HncParameterSet paramsSet = hslFrame.PropertyCache.GetTransformationSet();
            if (null == paramsSet)
                return null;
            float fFrameWidth = paramsSet.GetFloat(40970);
            float fVisibleLeft = 0.0f;
            // visible_left is optional in the cached set, so when it is absent it is treated as 0.
            if (paramsSet.ItemExist(40974))
            {
                fVisibleLeft = paramsSet.GetFloat(40974);
            }
            float fInputLeft = Convert.ToSingle(value);
            HncParameterSet paraSetCrop = new HncParameterSet((UInt32)SetId);
            // For example, with ext_width 200 and visible_left 50, an input of 160 gives 210 and
            // is rejected. An input of 150 gives exactly 200 and is accepted, because the test is
            // strictly greater-than.
            if ((fVisibleLeft + fInputLeft) > fFrameWidth)//限制值
            {
                paramsSet = null;
                return null;
            }
            paraSetCrop.SetFloat(40972, 10, fInputLeft);
            paramsSet = null;
            return paraSetCrop;
        }
    }
    #endregion
    #region Crop Top
    class PictureCropTopActor : HslNumberEditableActor
    {
        /// <summary>
        /// Vertical counterpart of the left crop. The input plus visible_top (40975, 0 if absent)
        /// must not exceed ext_height (40971); when it passes, the input goes into item 40973.
        /// </summary>
        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HslFrame hslFrame = HslApp.Instance.Current;
            if (null == hslFrame)
                return null;
            HncParameterSet paramsSet = hslFrame.PropertyCache.GetTransformationSet();
            if (null == paramsSet)
                return null;
            float fFrameWidth = paramsSet.GetFloat(40971);
            float fVisibleTop = 0.0f;
            if (paramsSet.ItemExist(40975))
            {
                fVisibleTop = paramsSet.GetFloat(40975);
            }
            float fInputTop = Convert.ToSingle(value);
            HncParameterSet paraSetCrop = new HncParameterSet((UInt32)SetId);
            // For example, with ext_height 100 and visible_top 30, an input of 70 is allowed and
            // 71 returns null.
            if ((fInputTop + fVisibleTop) > fFrameWidth)//限制值
            {
                paramsSet = null;
                return null;
            }
            paraSetCrop.SetFloat(40973, 10, fInputTop);
            paramsSet = null;
            return paraSetCrop;
        }
    }
    #endregion
    #region Crop Right
    class PictureCropRightActor : HslNumberEditableActor
    {
        /// <summary>
        /// The input plus visible_width (40972, 0 if absent) must not exceed ext_width (40970).
        /// When it passes, the input is written into item 40974.
        /// </summary>
        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HslFrame hslFrame = HslApp.Instance.Current;
            if (null == hslFrame)
                return null;
            HncParameterSet paramsSet = hslFrame.PropertyCache.GetTransformationSet();
            if (null == paramsSet)
                return null;
            float fFrameWidth = paramsSet.GetFloat(40970);
            float fVisibleWidth = 0.0f;
            if (paramsSet.ItemExist(40972))
            {
                fVisibleWidth = paramsSet.GetFloat(40972);
            }
            float fInputRight = Convert.ToSingle(value);
            HncParameterSet paraSetCrop = new HncParameterSet((UInt32)SetId);
            if ((fInputRight + fVisibleWidth) > fFrameWidth)//限制值
            {
                paramsSet = null;
                return null;
            }
            paraSetCrop.SetFloat(40974, 10, fInputRight);
            paramsSet = null;
            return paraSetCrop;
        }
    }
    #endregion
    #region Crop Bottom
    class PictureCropBottomActor : HslNumberEditableActor
    {
        /// <summary>
        /// The input plus visible_height (40973, 0 if absent) must not exceed ext_height (40971).
        /// When it passes, the input is written into item 40975.
        /// </summary>
        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HslFrame hslFrame = HslApp.Instance.Current;
            if (null == hslFrame)
                return null;
            HncParameterSet paramsSet = hslFrame.PropertyCache.GetTransformationSet();
            if (null == paramsSet)
                return null;
            float fFrameWidth = paramsSet.GetFloat(40971);
            float fVisibleHeight = 0.0f;
            if (paramsSet.ItemExist(40973))
            {
                fVisibleHeight = paramsSet.GetFloat(40973);
            }
            HncParameterSet paraSetCrop = new HncParameterSet((UInt32)SetId);
            float fInputBottom = Convert.ToSingle(value);
            // With ext_height 80 and no visible_height item, any input up to 80 passes and 80.5
            // returns null.
            if ((fVisibleHeight + fInputBottom) > fFrameWidth)//限制值;
            {
                paramsSet = null;
                return null;
            }
            paraSetCrop.SetFloat(40975, 10, fInputBottom);
            paramsSet = null;
            return paraSetCrop;
        }
    }
    #endregion
}
