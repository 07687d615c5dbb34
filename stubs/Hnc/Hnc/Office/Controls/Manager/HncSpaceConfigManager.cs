// Stand-in for the vendor framework's HncSpaceConfigManager.
using System;
using System.Collections.Generic;

namespace Hnc.Office.Controls.Manager
{
    public class HncSpaceConfigManager
    {
        public virtual void OnApplyConfigs() { }
        public virtual void OnSaveConfigs() { }
        public virtual void OnBackUpLocalConfigs() { }
        public virtual void OnDeleteLocalConfigs() { }
        public virtual void OnRestoreLocalConfigs() { }
        public virtual void OnChangedAutosaveConfigs() { }
        public bool IdleAutoSaveOnline { get; set; }
        public int IdleAutoSaveOnlineInterval { get; set; } = 10;
        public bool IsIdleAutoSaveOnline() { return IdleAutoSaveOnline; }
        public int GetIdleAutoSaveOnlineInterval() { return IdleAutoSaveOnlineInterval; }
    }
}
