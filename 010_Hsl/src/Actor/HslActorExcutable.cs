/*
 * Decides whether a command really runs: previous-type commands are refused for a fixed list of
 * action ids, and every other case is allowed.
 */
using Hnc.Controls;

namespace Hsl.Actor
{
    class HslActorExcutable
    {
        /// <summary>
        /// Returns false only for a previous-type command whose actionId is one of the fourteen
        /// listed; everything else returns true.
        /// </summary>
        public static bool IsRealExcutive(RunEventArgs args, int actionId)
        {
            if (CommandTypeUtil.IsPrevious(args.CommandType))
            {
                switch (actionId)
                {
                    case 33937:
                    case 33938:
                    case 33939:
                    case 33940:
                    case 45458:
                    case 45460:
                    case 45461:
                    case 45463:
                    case 45557:
                    case 45566:
                    case 45567:
                    case 45568:
                    case 45667:
                    case 45747:
                    return false;
                }
            }
            return true;
            
        }
    }
}
