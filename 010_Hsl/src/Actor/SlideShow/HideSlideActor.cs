/*
 * Declares a slide show actor with only an empty constructor, so all its behavior comes from
 * HslActor.
 */
using System;
using HncParameterSetModule;
using Hnc.Controls;


namespace Hsl.Actor.SlideShow
{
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
