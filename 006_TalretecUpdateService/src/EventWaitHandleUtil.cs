using System.Collections.Generic;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;

namespace Talretec.UpdateService
{
    /// <summary>
    /// Hands out one auto-reset named event per name, open to every user so the service and the
    /// tray of another session signal the same event.
    /// </summary>
    public static class EventWaitHandleUtil
    {
        private static Dictionary<string, EventWaitHandle> handles = new Dictionary<string, EventWaitHandle>();

        public static EventWaitHandle GetHandle(string name)
        {
            lock (handles)
            {
                EventWaitHandle handle;
                if (!handles.TryGetValue(name, out handle))
                {
                    EventWaitHandleSecurity security = new EventWaitHandleSecurity();
                    security.AddAccessRule(new EventWaitHandleAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null),
                        EventWaitHandleRights.FullControl, AccessControlType.Allow));
                    bool createdNew;
                    handle = new EventWaitHandle(false, EventResetMode.AutoReset, name, out createdNew, security);
                    handles.Add(name, handle);
                }
                return handle;
            }
        }
    }
}
