/*
 * An updater that keeps every behaviour of HslUpdater unchanged.
 */
using Hnc.Controls;
using System.Windows;

namespace Hsl.Updater.Animation
{
    class AnimationPlayUpdater : HslUpdater
    {
        #region constructor
        public AnimationPlayUpdater()
        {
        }
        #endregion
    }
}
