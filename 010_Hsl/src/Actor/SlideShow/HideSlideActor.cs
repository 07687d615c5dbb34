using System;
using HncParameterSetModule;
using HslEventManagerModule;
using HslFloatBallModule;
using HncKeyWnd;
using VelvaTro;
using Hnc.Controls;
using HMath = Hnc.Controls.Widgets.Math;


namespace Hsl.Actor.SlideShow
{
    /// <summary>
    /// Actor for hiding a slide; it adds nothing to the base actor behaviour.
    /// </summary>
    class HideSlideActor : HslActor
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public HideSlideActor()
		{
        }

        #endregion
    }
}
