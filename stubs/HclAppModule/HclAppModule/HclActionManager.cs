// Stand-in for the native HclAppModule's HclActionManager: takes the actions the dialogs send to the engine and keeps them.
using System.Collections.Generic;
using HncParameterSetModule;

namespace HclAppModule
{
    public class HclActionManager
    {
        private static readonly HclActionManager instance = new HclActionManager();

        public static HclActionManager GetInstance()
        {
            return instance;
        }

        /// <summary>Action ids sent with ExecuteAction, in order.</summary>
        public List<int> ExecutedActions { get; } = new List<int>();

        public bool HasParam(int actionId)
        {
            return true;
        }

        public object ExecuteAction(HclMarker marker, int actionId, HncParameterSet set)
        {
            ExecutedActions.Add(actionId);
            return true;
        }

        public bool GetDefault(HclMarker marker, int actionId, HncParameterSet set)
        {
            return set != null;
        }
    }
}
