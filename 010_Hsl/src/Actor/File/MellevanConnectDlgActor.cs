/*
 * Runs two product-id checks through a certification proxy and, when both checks come out a
 * particular way, asks the actor manager to run the "Exit" actor; the actor returns false on every
 * path.
 */
using Hnc.Controls;
using Hnc.Office;
using HncOfficeModule;
using HncParameterSetModule;
using Hsl.Define;
using HslAppModule;
using System.Windows;

namespace Hsl.Actor.File
{
    class MellevanConnectDlgActor : HslFrameActor
    {
        protected override bool OnRun(Hnc.Controls.RunEventArgs args)
        {
            HncCertificationProxy cert = new HncCertificationProxy();

            // A false result here ends the run without exiting. The proxy is disposed before each
            // return.
            if (!cert.InvalidateProductID())
            {
                cert.Dispose();
                return false;
            }

            bool bValid = cert.ValidateProductID();
            if (bValid)
            {
                cert.Dispose();
                return false;
            }

            cert.Dispose();
            HslApp.ControlEngine.ActorManager.Run("Exit", null);

            return false;
        }
    }
}
