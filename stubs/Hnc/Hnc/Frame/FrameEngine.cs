// Stand-in for the vendor framework's FrameEngine.
using System;
using System.Collections.Generic;

namespace Hnc.Frame
{
    public class FrameEngine
    {
        public FrameEngine() : this(true) { }
        public FrameEngine(bool createControlEngine) { if (createControlEngine) ControlEngine = new Hnc.Controls.Engine(); }
        private Hnc.Controls.Engine controlEngine;
        // The control engine's actor manager finds a command by name through this engine's command manager; its layouts load with this engine.
        public Hnc.Controls.Engine ControlEngine
        {
            get { return controlEngine; }
            set { controlEngine = value; if (value != null) { value.ActorManager.CommandProvider = name => CommandManager.GetCommand(name); if (value.FrameSite == null) value.FrameSite = new FrameSite(this); } UxXmlLoader.Engine = value; }
        }
        public Hnc.Frame.CommandManager CommandManager { get; set; } = new Hnc.Frame.CommandManager();
        public Hnc.Frame.Loader.UxXmlLoader UxXmlLoader { get; set; } = new Hnc.Frame.Loader.UxXmlLoader();
        public Hnc.Frame.FrameManager FrameManager { get; set; } = new Hnc.Frame.FrameManager();
        public Hnc.Frame.DataSourceManager DataSourceManager { get; set; } = new Hnc.Frame.DataSourceManager();
        public virtual FrameEngine Create() { return new FrameEngine(); }
        public virtual bool Init(string productName, string versionName, string appName, string uxXmlName = null, string skinName = null, string cultureName = null, string helpMainUrl = null) { ProductName = productName; VersionName = versionName; AppName = appName; if (ControlEngine != null) ControlEngine.PathManager.AppName = appName; FrameManager.UxXmlName = uxXmlName ?? (appName == null ? null : appName.ToLowerInvariant() + ".xml"); FrameManager.Engine = ControlEngine; if (ControlEngine != null) ControlEngine.StringManager.AppName = appName; Hnc.Controls.HelpUtil.HelpMainUrl = helpMainUrl; IsInitialized = true; return true; }
        public string ProductName { get; private set; }
        public string VersionName { get; private set; }
        public string AppName { get; private set; }
        // No installer runs beside the stand-in, so no reboot is ever pending.
        public static bool IsRequiredReboot() { return false; }
        public virtual void Exit() { }

        // The HNet host service (the phone link's end in this program, see HNetHostService) hands the agent's data and
        // status to the handlers set last. No caller asks to wait for the agent, so wait is not played.
        public HNetDataCommunicateHandler HNetDataHandler { get; private set; }
        public HNetStatusCommunicateHandler HNetStatusHandler { get; private set; }
        private HNetHostService hnetHostService;
        public void StartHNetHostServiceManual(string argument, bool wait) { if (hnetHostService == null) hnetHostService = new HNetHostService(AppName, (s, header, data, savePath) => HNetDataHandler?.Invoke(this, header, data, savePath), (s, status, functionKey) => HNetStatusHandler?.Invoke(this, status, functionKey)); hnetHostService.Start(argument); }
        public void SendToHNetHostService(string functionKey, string data) { if (hnetHostService != null) hnetHostService.Send(functionKey, data); }
        public bool IsInitialized { get; protected set; }
        public void StartHNetHostService(string argument) { StartHNetHostServiceManual(argument, false); }
        public void StartHNetHostServiceManual(string argument) { StartHNetHostServiceManual(argument, false); }
        public void SetDrataBexmunicateHandler(HNetDataCommunicateHandler dataHandler, HNetStatusCommunicateHandler statusHandler) { HNetDataHandler = dataHandler; HNetStatusHandler = statusHandler; }
        // Raised when a service started for an actor reports back; the companion tools service is absent here, so it reports nothing and stays disabled.
        public event Action<object> actorUpdateHandler;
        public void SetActorUpdateHandler(Action<object> handler) { actorUpdateHandler += handler; }
        public bool GetEnableSmartTools() { return false; }
    }
}
