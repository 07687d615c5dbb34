using System;
using System.Reflection;
using System.Security.Policy;

namespace HwpCtrl
{
    /// <summary>
    /// Provides loader of CtrlProxy.CtrlProxy.
    /// </summary>
    public class HwpCtrlProxyLoader : MarshalByRefObject
    {
        #region Fields.
        /// <summary>
        /// Active Hwp Ctrl proxy.
        /// </summary>
        private object m_CtrlProxy;

        /// <summary>
        /// Method that performs initialization.
        /// </summary>
        private MethodInfo m_InitMethod;

        /// <summary>
        /// Method that performs deinitialization.
        /// </summary>
        private MethodInfo m_ExitMethod;

        /// <summary>
        /// Method that perform X ActiveX initialization.
        /// </summary>
        private MethodInfo m_InitXControlManagerMethod;

        /// <summary>
        /// Get method to query IOleFramSite interface.
        /// </summary>
        private MethodInfo m_GetOfficeFrameSiteCliMethod;

        /// <summary>
        /// Get method to query IXControlManager interface.
        /// </summary>
        private MethodInfo m_GetXControlManagerMethod;
        #endregion // Field.

        #region Initialization.
        /// <summary>
        /// Initialize an instance of the System.MarshalByRefObject class.
        /// </summary>
        public HwpCtrlProxyLoader()
            : base()
        {
        }

        /// <summary>
        /// Initialize the lifetime service.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            // Returning null gives this remoted object an infinite lease, so its proxy is not
            // disconnected after the default idle timeout while the host still holds it.
            return null;
        }
        #endregion // Initialization.

        #region Methodes.
        /// <summary>
        /// Loads a specified new Ctrl from a child execute domain.
        /// </summary>
        /// <param name="manager">A new hwp API instance of class HwpCtrlSecurityManger</param>
        public void LoadProxy(Object manager)
        {
            string newAssembly = Assembly.GetExecutingAssembly().Location;
            // Keeps everything up to and including the last backslash, so the proxy library is
            // always looked for beside this assembly's own file rather than the current directory.
            newAssembly = newAssembly.Substring( 0,
                newAssembly.LastIndexOf("\\") + 1 );
            newAssembly += "HwpCtrlProxy.dll";
            // LoadFrom uses the load-from context, which lets the proxy resolve its own
            // dependencies from the same folder.
            Assembly proxyLoader = Assembly.LoadFrom(newAssembly);
            Type proxyLoaderType = proxyLoader.GetType(
                "HwpCtrl.HwpCtrlProxy");
            m_CtrlProxy = Activator.CreateInstance(proxyLoaderType);

            // Every method is resolved once here; the other members assume LoadProxy has already
            // run and will throw on null fields otherwise.
            m_InitMethod = proxyLoaderType.GetMethod("Init");
            m_ExitMethod = proxyLoaderType.GetMethod("Exit");
            m_InitXControlManagerMethod = proxyLoaderType.GetMethod(
                "InitXControlManager");
            m_GetOfficeFrameSiteCliMethod = proxyLoaderType.GetMethod(
                "GetOfficeFrameSiteCli");
            m_GetXControlManagerMethod = proxyLoaderType.GetMethod(
                "GetXControlManager");

            // Init runs last so that all method handles are in place even if the proxy's own
            // start-up fails; reflection wraps such failures in TargetInvocationException.
            m_InitMethod.Invoke(m_CtrlProxy, new Object[] { manager });
        }

        /// <summary>
        /// Unloads current loaded HWP Ctrl proxy.
        /// </summary>
        public void Unload()
        {
            // Exit takes no arguments, so a null argument array is passed.
            m_ExitMethod.Invoke(m_CtrlProxy, null);
        }

        /// <summary>
        /// Initializes X Active Window.
        /// </summary>
        public void InitXControlManager()
        {
            m_InitXControlManagerMethod.Invoke(m_CtrlProxy, null);
        }

        /// <summary>
        /// Requests IOleFrameSite interface to UI proxy(Ctrl einvk.exe).
        /// </summary>
        /// <returns>Request result.</returns>
        public object GetOfficeFrameSiteCli()
        {
            return m_GetOfficeFrameSiteCliMethod.Invoke(m_CtrlProxy, null);
        }

        /// <summary>
        /// Reuqests IXControlManager interface to UI proxy(Ctrl einvk.exe).
        /// </summary>
        /// <returns>Request result.</returns>
        public object GetXControlManager()
        {
            return m_GetXControlManagerMethod.Invoke(m_CtrlProxy, null);
        }
        #endregion // Methodes.
    }
}
