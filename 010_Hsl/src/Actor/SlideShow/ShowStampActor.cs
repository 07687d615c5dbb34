/*
 * Stamps a mark during a slide show. The shared base writes a size, a color and the stamp type
 * chosen by each of the five subclasses into the incoming set, then runs the base action.
 */
using HncParameterSetModule;
using Hsl;
using Hsl.Actor;
using HslDef = Hsl.Define.HslDef;

namespace Hsl.Actor.SlideShow
{
    // 도장찍기 종류
    internal abstract class ShowStampBaseActor : HslActor
    {
        /// <summary>
        /// Supplies the SHOWSTAMP_TYPE value stored as VIEW_STAMP_TYPE.
        /// </summary>
        abstract protected int GetStampType();
        protected override bool OnExecute(HncParameterSetModule.HncParameterSet set)
        {
            // Size and color are both fixed at 130 for every stamp. Unlike the cursor and subtitle
            // actors, no set is created here, so the caller must pass a set; it is written to
            // directly without a null check.
            set.SetInt( (int)HslModule.Define.ParameterId.VIEW_STAMP_SIZE, HslAppModule.ParameterType.INT16, 130);
            set.SetInt((int)HslModule.Define.ParameterId.VIEW_STAMP_COLOR, HslAppModule.ParameterType.INT16, 130);
            set.SetInt((int)HslModule.Define.ParameterId.VIEW_STAMP_TYPE, HslAppModule.ParameterType.INT16, GetStampType());
            return base.OnExecute(set);
        }
    }
    internal class ShowStampYesActor : ShowStampBaseActor
    {
        protected override int GetStampType()
        {
            return (int)HslDef.SHOWSTAMP_TYPE.GOOD_OX_1__;
        }
    }
    internal class ShowStampNoActor : ShowStampBaseActor
    {
        protected override int GetStampType()
        {
            return (int)HslDef.SHOWSTAMP_TYPE.GOOD_OX_2__;
        }
    }
    internal class ShowStampUpActor : ShowStampBaseActor
    {
        protected override int GetStampType()
        {
            return (int)HslDef.SHOWSTAMP_TYPE.GOOD_UPDOWN_1__;
        }
    }
    internal class ShowStampDownActor : ShowStampBaseActor
    {
        protected override int GetStampType()
        {
            return (int)HslDef.SHOWSTAMP_TYPE.GOOD_UPDOWN_2__;
        }
    }
    internal class ShowStampGoodActor : ShowStampBaseActor
    {
        protected override int GetStampType()
        {
            return (int)HslDef.SHOWSTAMP_TYPE.GOOD_GOOD__;
        }
    }
}
