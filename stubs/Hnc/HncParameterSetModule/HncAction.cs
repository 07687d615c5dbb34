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
        // The engine is absent: the action takes the set and reports it ran.
        public HncParameterSet ExecutedSet { get; private set; }
        public bool Execute(HncParameterSet set) { ExecutedSet = set; return true; }
        public bool GetDefault(HncParameterSet set) { return set != null; }
        public HncAction(int actionId, int setId) { ActionId = actionId; SetId = setId; }
        private int SetId { get; set; }
        public int GetSetId() { return SetId; }
    }
}
