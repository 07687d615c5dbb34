using Talretec.Controls;
using Talretec.DocObject.Property;
using Talretec.Office;
using Talretec.Office.UI.Controls;
using Talretec.Office.UI.Util;
using TalretecOfficeModule;
using TalretecParameterSetModule;
using Lannelia.Define;
using LanneliaAppModule;
using System.Windows;

namespace Lannelia.Actor.File
{
    /// <summary>
    /// Checks the product licence and runs "Exit" only when both checks pass; every path returns
    /// false.
    /// </summary>
    class MellevanConnectDlgActor : LanneliaFrameActor
    {
        protected override bool OnRun(Talretec.Controls.RunEventArgs args)
        {
            TalretecCertificationProxy cert = new TalretecCertificationProxy();

            // If the first check fails, the proxy is disposed and the app keeps running.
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
            LanneliaApp.ControlEngine.ActorManager.Run("Exit", null);

            return false;
        }
    }
}
