/*
 * Fixes the base updater to clockwise mode, where transition ID 22 selects a row.
 */
namespace Hsl.Updater.Transition
{
    class TransitionOptionClockwiseListUpdater : TransitionOptionClockwiseListBaseUpdater
    {
        public TransitionOptionClockwiseListUpdater() : base(true)
        {
        }
    }
}
