using HncParameterSetModule;
using System;

namespace Hsl
{
    /// <summary>
    /// 颜色属性
    /// </summary>
    class HslColorProperty : IDisposable
    {
        #region 视图状态枚举

        /// <summary>
        /// Values stored in State; a new instance starts as an existing color.
        /// </summary>
        public const Int32 HNC_COLOR_STATES_EXISTCOLOR = 0; //已定义的颜色
        public const Int32 HNC_COLOR_STATES_DONTCARE = 1; //未定义的（Don't Care）颜色
        public const Int32 HNC_COLOR_STATES_NONECOLOR = 2; //无颜色
        public const Int32 HNC_COLOR_STATES_AUTO = 3; //自动颜色

        #endregion

        #region 成员变量

        private bool disposed = false;

        #endregion

        #region 成员属性

        /// <summary>
        /// 颜色参数集合
        /// </summary>
        public HncParameterSet ColorSet { get; set; }

        /// <summary>
        /// 视图状态
        /// </summary>
        public Int32 State { get; set; }

        #endregion

        #region 构造与析构

        public HslColorProperty(HncParameterSet colorSet)
        {
            this.ColorSet = colorSet;
            this.State = HslColorProperty.HNC_COLOR_STATES_EXISTCOLOR;
        }

        /// <summary>
        /// No finalizer is declared, so the parameter set is released only through an explicit
        /// Dispose call.
        /// </summary>
        public virtual void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Repeated calls return early, and the set is disposed at most once and then set to null
        /// so later access does not reach a disposed set.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Only clean up the disposed object once.
            if (disposed)
            {
                return;
            }

            // If disposing equals true, dispose all managed 
            // and unmanaged resources.
            if (disposing)
            {
                // Dispose managed resources.
                if (this.ColorSet != null)
                {
                    this.ColorSet.Dispose();
                    this.ColorSet = null;
                }
            }

            // Note disposing has been done.
            disposed = true;
        }

        #endregion
    }
}
