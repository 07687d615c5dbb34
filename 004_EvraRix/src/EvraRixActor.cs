/*
 * Base for the module's actors. Run checks a static flag set once by the static constructor, and
 * only when it is set does it call the overridable OnRun, whose default does nothing and returns
 * true.
 */
using Hnc.Controls;

namespace EvraRix
{
    internal class EvraRixActor : IActor
    {
        protected static bool isInit = false;
        static EvraRixActor()
        {
            isInit = Init();
        }

        private static bool Init()
        {
            isInit = true;

            return true;
        }

        public bool Run(RunEventArgs args)
        {
            if (!isInit)
            {
                return false;
            }

            return OnRun(args);
        }
        
        protected virtual bool OnRun(RunEventArgs args)
        {
            return true;
        }

        public void Dispose()
        {
        }
    }
}
