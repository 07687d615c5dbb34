/*
 * Specializes the frame engine with an office control engine and framework, and extends Init so
 * that LoaderRegister receives this engine after base initialization.
 */
using Hnc.Controls;
using Hnc.Frame;
using Hnc.Office.Controls;

namespace EvraRix
{
    internal class EvraRixFrameEngine : FrameEngine
    {
        public EvraRixFrameEngine()
            : base(true)
        {
            this.ControlEngine = new OfficeControlEngine(true, true, true, true, false, false);
            this.ControlEngine.Framework = new EvraRixOfficeFramework();
        }

        public override bool Init(string productName, string versionName, string appName, string uxXmlName = null, string skinName = null, string cultureName = null, string helpMainUrl = null)
        {
            bool result = base.Init(productName, versionName, appName, uxXmlName, skinName, cultureName, helpMainUrl);

            // Runs whether or not base.Init succeeded, and the base result is passed back
            // unchanged.
            LoaderRegister.Register(this);
            
            return result;
        }


    }
}
