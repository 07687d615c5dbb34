// Stand-in for the native engine wrapper's HwpActionManager: makes the engine's actions by id.
using HncParameterSetModule;

namespace HwpEngineWrapper
{
    public class HwpActionManager
    {
        private static readonly HwpActionManager instance = new HwpActionManager();

        public static HwpActionManager GetInstance() { return instance; }

        public HncAction CreateAction(int actionId) { return new HncAction(actionId); }
    }
}
