using Talretec.Controls;
using System.Windows;

namespace Lannelia.Updater.Animation
{
    /// <summary>
    /// Uses the base checkable behaviour unchanged.
    /// </summary>
    class AnimationPreviewCheckUpdater : LanneliaCheckableUpdater
    {
        #region constructor
        public AnimationPreviewCheckUpdater()
        {
        }
        #endregion
    }
}
