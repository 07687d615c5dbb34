/*
 * Color picker actor bound to no frame property, which turns the picked color into an ARGB
 * parameter set and skips color-set saving.
 */
using System;

using Hnc.Controls;
using Hnc.Controls.Widgets;

using Hsl.Define;
using static Hsl.Define.HslDef;

using HncParameterSetModule;

namespace Hsl.Actor.SlideShow
{
    class EmphasisColorListActor : HslColorPickerActor
    {
        public EmphasisColorListActor()
            : base(HslFrameProperty.HSL_PROPERTY_NONE)
        {
        }

        protected override HncParameterSet OnToParameterSet(ColorInfo colorInfo)
        {
            var set = new HncParameterSet((int)HslDef.HslParameterSetId.HSL_PARSET_ARGB);

            // BitConverter packs R, G, B and a zero fourth byte in platform byte order. On
            // little-endian hardware, R=0x12, G=0x34, B=0x56 gives 0x00563412.
            uint newValue = BitConverter.ToUInt32(new byte[] { colorInfo.Argb.R, colorInfo.Argb.G, colorInfo.Argb.B, 0 }, 0);
            set.SetInt((int)HslDef.HslParSetItemId.HSL_PARID_ARGB_ARGB, (int)HncParameterSet.ValueType.UInt8, (int)newValue);
            return set;
        }

        /// <summary>
        /// The empty override means the base color-set saving never runs for this list.
        /// </summary>
        protected override void OnSaveColorSet(HncParameterSet set)
        {

        }
    }
}
