/*
 * A checkable updater that uses HslCheckableUpdater's checked-state logic without changes.
 */
using Hnc.Controls;
using System.Windows;

namespace Hsl.Updater.Animation
{
    class AnimationPreviewCheckUpdater : HslCheckableUpdater
    {
        #region constructor
        public AnimationPreviewCheckUpdater()
        {
        }
        #endregion
    }
}
