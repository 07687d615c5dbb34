// Stand-in for the native engine module's HslWorkspaceManager.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public class HslWorkspaceManager
    {
        public IHslWorkspaceSite Site { get; private set; }
        public void SetSite(IHslWorkspaceSite site) { Site = site; }
        public HslWSItem GetUserCatalog() { return null; }

        public HslWSItem GetAnimationBase() { return default(HslWSItem); }
        public object GetCommentBase() { return default(object); }
        public object GetTransitionBase() { return default(object); }
        public object GetSelectObjectBase() { return default(object); }
    }
}
