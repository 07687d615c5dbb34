/*
 * Declares six slide show actor types, each deriving straight from HslActor with only an empty
 * constructor and no overrides. All their behavior therefore comes from the base class.
 */
using System;
using HslAppModule;
using HncParameterSetModule;
using Hnc.Controls;
using HncOfficeModule;

namespace Hsl.Actor.SlideShow
{
    class RehearsalActor : HslActor       
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public RehearsalActor()
		{
        }
        #endregion
    }

    /// <summary>
    /// Derives from HslActor directly, not from RehearsalActor, so nothing declared on
    /// RehearsalActor reaches it.
    /// </summary>
    class RehearsalGoActor : HslActor
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public RehearsalGoActor()
        {
        }
        #endregion
    }

    class RehearsalPauseActor : HslActor
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public RehearsalPauseActor()
        {
        }
        #endregion
    }

    class RehearsalRepeatActor : HslActor
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public RehearsalRepeatActor()
        {
        }
        #endregion
    }

    class UseTimingsActor : HslActor
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public UseTimingsActor()
        { 
        }
        #endregion
    }

    class ShowMediaControlsActor : HslActor
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public ShowMediaControlsActor()
		{
        }

        #endregion
    }
}
