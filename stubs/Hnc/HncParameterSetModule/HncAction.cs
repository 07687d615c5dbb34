// Stand-in for the vendor parameter-set module's HncAction.
using System;
using System.Collections.Generic;

namespace HncParameterSetModule
{
    public class HncAction : IDisposable
    {
        public HncAction() { }
        public HncAction(int actionId) { ActionId = actionId; }
        public int ActionId { get; private set; }

        // The engine's own dialog for the action is absent: nothing is shown and nothing is confirmed.
        public int PopupDlg(HncParameterSet set) { return 0; }

        public void Dispose() { }
        // An app module's engine runs the actions it has registered here (by action id) and answers for them;
        // any other action takes the set and reports it ran. An id that is no action of the engine's (zero or negative, as a
        // command with no engine action carries) is refused, as the engine refuses an unknown action.
        public static readonly Dictionary<int, Func<HncParameterSet, bool>> EngineActions = new Dictionary<int, Func<HncParameterSet, bool>>();
        public HncParameterSet ExecutedSet { get; private set; }
        public bool Execute(HncParameterSet set) { if (ActionId <= 0) return false; ExecutedSet = set; Func<HncParameterSet, bool> run; return EngineActions.TryGetValue(ActionId, out run) ? run(set) : true; }
        // Likewise it fills the default set of the actions it has registered here; any other action's default is the set as given.
        public static readonly Dictionary<int, Func<HncParameterSet, bool>> EngineDefaults = new Dictionary<int, Func<HncParameterSet, bool>>();
        public bool GetDefault(HncParameterSet set) { if (set == null) return false; Func<HncParameterSet, bool> fill; return EngineDefaults.TryGetValue(ActionId, out fill) ? fill(set) : true; }
        public HncAction(int actionId, int setId) { ActionId = actionId; SetId = setId; }
        private int SetId { get; set; }
        public int GetSetId() { return SetId; }
    }
}
