using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using HwpCtrl;
using Microsoft.CSharp;
using Xunit;

namespace Suite.Tests.HwpCtrl
{
    public class HwpCtrlProxyLoaderTests
    {
        // The host-side proxy is absent: a small HwpCtrlProxy.dll is compiled here in its place.
        // Each of its methods writes its name into the manager list that Init receives.
        const string ProxySource = @"
namespace HwpCtrl {
    public class HwpCtrlProxy {
        System.Collections.Generic.List<string> log;
        public void Init(object manager) { log = (System.Collections.Generic.List<string>)manager; log.Add(""Init""); }
        public void Exit() { log.Add(""Exit""); }
        public void InitXControlManager() { log.Add(""InitXControlManager""); }
        public object GetOfficeFrameSiteCli() { log.Add(""GetOfficeFrameSiteCli""); return ""frame-site""; }
        public object GetXControlManager() { log.Add(""GetXControlManager""); return ""xcontrol-manager""; }
    }
}";

        [Fact]
        public void LoadProxy_InitsTheProxyBesideItAndForwardsEveryCall()
        {
            string folder = Path.Combine(Path.GetTempPath(), "hwpctrl-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var options = new CompilerParameters { OutputAssembly = Path.Combine(folder, "HwpCtrlProxy.dll") };
            var compiled = new CSharpCodeProvider().CompileAssemblyFromSource(options, ProxySource);
            Assert.False(compiled.Errors.HasErrors);

            // The loader cuts its own path at the last backslash; a path here has none, so it looks in the current folder.
            string before = Environment.CurrentDirectory;
            Environment.CurrentDirectory = folder;
            try
            {
                var log = new List<string>();
                var loader = new HwpCtrlProxyLoader();
                loader.LoadProxy(log);
                loader.InitXControlManager();
                Assert.Equal("frame-site", loader.GetOfficeFrameSiteCli());
                Assert.Equal("xcontrol-manager", loader.GetXControlManager());
                loader.Unload();
                Assert.Equal(new[] { "Init", "InitXControlManager", "GetOfficeFrameSiteCli", "GetXControlManager", "Exit" }, log);
            }
            finally
            {
                Environment.CurrentDirectory = before;
            }
        }
    }
}
