using Talretec.Controls;
using System.Windows;

namespace Lannelia.Updater.Animation
{
    /// <summary>
    /// Uses the base enable rules unchanged.
    /// </summary>
    class AnimationPlayUpdater : LanneliaUpdater
    {
        #region constructor
        public AnimationPlayUpdater()
        {
        }
        #endregion
    }
}
