/*
 * Two dialog actors for editing a motion path through text boxes. Both pass the motion animation
 * type to AnimationEtcBaseDlgActor and differ only in the boolean flag: false to set a path, true
 * to adjust one.
 */
namespace Hsl.Actor.Animation
{
    /// <summary>
    /// 通过文本框设置路径
    /// </summary>
    class AnimationMovepathEtcDlgActor : AnimationEtcBaseDlgActor
    {
        public AnimationMovepathEtcDlgActor()
            :base(Hsl.Define.HslAnimationDef.AnimationType.AnimationTypeMotion, false)
        { 
        }
    }

    /// <summary>
    /// 通过文本框调整路径
    /// </summary>
    class AnimationChangeMovepathEtcDlgActor : AnimationEtcBaseDlgActor
    {
        public AnimationChangeMovepathEtcDlgActor()
            : base(Hsl.Define.HslAnimationDef.AnimationType.AnimationTypeMotion, true)
        { 
        }
    }
}
