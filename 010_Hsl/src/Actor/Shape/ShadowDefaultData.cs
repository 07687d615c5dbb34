/*
 * Builds a default shadow parameter set for applying a shape style once, then hands out a fresh
 * copy on every call. The cached set is filled on the first GetSet call and afterwards only cloned
 * from, so callers can change the copy they get without affecting later calls.
 */
using System.Windows.Media;
using HncParameterSetModule;
using Hnc.Controls.Widgets;
using Hnc.Office.Util;
using Hsl.Define;

namespace Hsl.Actor.Shape
{
    /// <summary>
    /// 도형 적용을 위한 그림자일때의 기본 데이터
    /// </summary>
    class ShadowDefaultData
    {
        /// <summary>
        /// Template shared by every call; after it is filled, it is only read.
        /// </summary>
        private static HncParameterSet defaultShadowSet;
        public static HncParameterSet GetSet()
        {
            // Fills the template on first use: type NONE, black color, inside-right position,
            // transparency 0.5, angle 90, and blur and offset distance of 6 pt each, converted to
            // logical units.
            if (null == defaultShadowSet)
            {
                // shadowSet for PropertyData_ShapeStyle
                defaultShadowSet = new HncParameterSet(32790);
                {                    
                    // 그림자 type
                    defaultShadowSet.SetUInt((int)HslDef.SHADOW_PARA_SET.PARA_SHADOW_TYPE, HslAppModule.ParameterType.UINT32, (uint)HslDef.SHADOW_TYPE.NONE);

                    // 색상
                    {
                        // The color goes in as a nested set built from black; the temporary set is
                        // disposed right after being attached.
                        HncParameterSet shadowColor = ParameterSetUtil.ToColorParameterSet(new ColorInfo(Color.FromRgb(0x00, 0x00, 0x00)));//ColorDefine.BLACK
                        defaultShadowSet.SetItemSet((int)HslDef.SHADOW_PARA_SET.PARA_SHADOW_COLOR, shadowColor);
                        shadowColor.Dispose();
                        shadowColor = null;

                    }

                    // 그림자 pos
                    defaultShadowSet.SetUInt((int)HslDef.SHADOW_PARA_SET.PARA_SHADOW_POS, HslAppModule.ParameterType.UINT32, (uint)HslDef.SHADOW_POS.INSIDE_RIGHT);


                    // 그림자 lightdark/alpha
                    defaultShadowSet.SetFloat((int)HslDef.SHADOW_PARA_SET.PARA_SHADOW_TRANSPARENCY, HslAppModule.ParameterType.FLOAT, 0.5f);

                    // 그림자 blur
                    defaultShadowSet.SetFloat((int)HslDef.SHADOW_PARA_SET.PARA_SHADOW_RADIUS, HslAppModule.ParameterType.FLOAT, (float)UnitConverter.PtToLogical(6.0f, 914400));

                    // 그림자 angle
                    defaultShadowSet.SetFloat((int)HslDef.SHADOW_PARA_SET.PARA_SHADOW_POSANGLE, HslAppModule.ParameterType.FLOAT, 90.0f);

                    // 그림자 offset_distance
                    defaultShadowSet.SetFloat((int)HslDef.SHADOW_PARA_SET.PARA_SHADOW_POSDISTANCE, HslAppModule.ParameterType.FLOAT, (float)UnitConverter.PtToLogical(6.0f, 914400));
                }
            }

            // Every call returns a new set with the same id, cloned from the template, so the
            // caller owns that copy.
            HncParameterSet set = new HncParameterSet(32790);
            defaultShadowSet.Clone(set);

            return set;
        }
    }
}
