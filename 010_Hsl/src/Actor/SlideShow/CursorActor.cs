/*
 * Switches the slide show pointer. A shared base writes the cursor type chosen by each subclass
 * into the parameter set and then runs the base action, and seven subclasses each return one
 * CURSOR_TYPE value. The pen pointer and spotlight zoom actors add nothing to HslActor.
 */
using HncParameterSetModule;
using Hsl;
using Hsl.Actor;
using HslDef = Hsl.Define.HslDef;

namespace Hsl.Actor.SlideShow
{
    // 커서 변경
    internal abstract class CursorBaseActor : HslActor
    {
        /// <summary>
        /// Supplies the CURSOR_TYPE value written under VIEW_CURSOR_TYPE.
        /// </summary>
        abstract protected int GetCursorType();
        protected override bool OnExecute(HncParameterSetModule.HncParameterSet set)
        {
            // With no incoming set, a new set with id 720 is made so the cursor type always has a
            // set to go into. A set that is passed in is changed in place.
            if( null == set )
            {
                set = new HncParameterSetModule.HncParameterSet(720);
            }
            // The value goes through SetUInt but is labeled INT32.
            set.SetUInt((int)ParameterId.VIEW_CURSOR_TYPE, global::HslAppModule.ParameterType.INT32, GetCursorType());
            return base.OnExecute(set);
        }
    }
    internal class CursorAimingPointActor : CursorBaseActor
    {
        protected override int GetCursorType()
        {
            return (int)HslDef.CURSOR_TYPE.PEN_;
        }
    }
    internal class CursorTripleChevronsArrowActor : CursorBaseActor
    {
        protected override int GetCursorType()
        {
            return (int)HslDef.CURSOR_TYPE.TRIPLE_CHEVRONS_ARROW_;
        }
    }
    internal class CursorRedArrowActor : CursorBaseActor
    {
        protected override int GetCursorType()
        {
            return (int)HslDef.CURSOR_TYPE.RED_ARROW_;
        }
    }
    internal class CursorLaserRedActor : CursorBaseActor
    {
        protected override int GetCursorType()
        {
            return (int)HslDef.CURSOR_TYPE.RED_LASER_;
        }
    }
    internal class CursorLaserBlueActor : CursorBaseActor
    {
        protected override int GetCursorType()
        {
            return (int)HslDef.CURSOR_TYPE.BLUE_LASER_;
        }
    }
    internal class CursorLaserGreenActor : CursorBaseActor
    {
        protected override int GetCursorType()
        {
            return (int)HslDef.CURSOR_TYPE.GREEN_LASER_;
        }
    }
    internal class CursorLaserYellowActor : CursorBaseActor
    {
        protected override int GetCursorType()
        {
            return (int)HslDef.CURSOR_TYPE.YELLOW_LASER_;
        }
    }

    // 펜 포인터 실행
    internal class PenPointerActor : HslActor
    {
    }

    // 스포트라이트확대/축소
    internal class SpotlightZoomInActor : HslActor
    {
    }
}
