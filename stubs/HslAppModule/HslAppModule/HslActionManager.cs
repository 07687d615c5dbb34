// Stand-in for the native engine module's HslActionManager.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public class HslActionManager
    {
        private static HslActionManager instance;
        public static HslActionManager GetInstance() { return instance ?? (instance = new HslActionManager()); }
        // The engine is absent: every action exists and is enabled; what was run is kept. An id that is no action of the
        // engine's (zero or negative) is refused and does not run.
        public List<int> DoneActionIds { get; } = new List<int>();
        public HncAction CreateAction(HslMarker marker, int actionID) { int setId; return new HncAction(actionID, paramSets.TryGetValue(actionID, out setId) ? setId : 0); }
        public Hnc.Framework.CommandResult DoAction(HslMarker marker, int actionID) { if (actionID <= 0) return Hnc.Framework.CommandResult.Failed; DoneActionIds.Add(actionID); return Hnc.Framework.CommandResult.Normal; }
        public bool ExecuteAction(object marker, int actionID) { if (actionID <= 0) return false; DoneActionIds.Add(actionID); return true; }
        public bool IsEnabledAction(object marker, int actionId) { return true; }
        public bool IsPreEnabledAction(object marker, int actionID) { return true; }
        // An action takes a parameter set when the app's command table gives it one.
        private readonly Dictionary<int, int> paramSets = new Dictionary<int, int>();
        public void SetParamSet(int actionId, int setId) { paramSets[actionId] = setId; }
        public bool HasParam(int actionId) { return paramSets.ContainsKey(actionId); }
    }
}
