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
        public virtual bool Init(string productName, string versionName, string appName, string uxXmlName = null, string skinName = null, string cultureName = null, string helpMainUrl = null) { ProductName = productName; VersionName = versionName; AppName = appName; if (ControlEngine != null) ControlEngine.PathManager.AppName = appName; FrameManager.UxXmlName = uxXmlName ?? (appName == null ? null : appName.ToLowerInvariant() + ".xml"); FrameManager.Engine = ControlEngine; return true; }
        public string ProductName { get; private set; }
        public string VersionName { get; private set; }
        public string AppName { get; private set; }
        // No installer runs beside the stand-in, so no reboot is ever pending.
        public static bool IsRequiredReboot() { return false; }
        public virtual void Exit() { }

        // The HNet host service (the phone link) is another program: the stand-in keeps the handlers,
        // the start argument and what is sent to it.
        public HNetDataCommunicateHandler HNetDataHandler { get; private set; }
        public HNetStatusCommunicateHandler HNetStatusHandler { get; private set; }
        public string HNetHostServiceArgument { get; private set; }
        public List<KeyValuePair<string, string>> HNetHostSentData { get; } = new List<KeyValuePair<string, string>>();
        public void StartHNetHostServiceManual(string argument, bool wait) { HNetHostServiceArgument = argument; }
        public void SendToHNetHostService(string functionKey, string data) { HNetHostSentData.Add(new KeyValuePair<string, string>(functionKey, data)); }
        public bool IsInitialized { get; protected set; }
        public void StartHNetHostService(string argument) { HNetHostServiceArgument = argument; }
        public void StartHNetHostServiceManual(string argument) { HNetHostServiceArgument = argument; }
        public void SetDrataBexmunicateHandler(HNetDataCommunicateHandler dataHandler, HNetStatusCommunicateHandler statusHandler) { HNetDataHandler = dataHandler; HNetStatusHandler = statusHandler; }
        // Raised when a service started for an actor reports back; the companion tools service is absent here, so it reports nothing and stays disabled.
        public event Action<object> actorUpdateHandler;
        public void SetActorUpdateHandler(Action<object> handler) { actorUpdateHandler += handler; }
        public bool GetEnableSmartTools() { return false; }
    }
}
