/*
 * Fixes the base updater to counter-clockwise mode, so only transition ID 4140 can select a row.
 */
namespace Hsl.Updater.Transition
{
    class TransitionOptionCounterClockwiseListUpdater : TransitionOptionClockwiseListBaseUpdater
    {
        public TransitionOptionCounterClockwiseListUpdater() : base(false)
        {
        }
    }
}
