/*
 * Calls HslApp.Instance.OnIdle a few times once the UI dispatcher goes quiet, then stops until
 * other work runs. Init hooks the dispatcher's OperationCompleted event and starts a 30 ms timer
 * at ApplicationIdle priority. Any completed operation of another priority clears the idle flag
 * and count. Each tick either re-arms the flag or, if nothing else ran since the last tick, counts
 * an idle tick. End undoes both steps and does nothing if Init never ran.
 */
using System;
using System.Windows.Threading;

namespace Hsl
{
    public class HslIdleManager
    {
        System.Windows.Threading.DispatcherTimer m_Timer;
        /// <summary>
        /// Number of OnIdle calls allowed in one quiet stretch.
        /// </summary>
        static int MAX_IDLE_COUNT = 3;
        static int Time = 30;
        int m_IdleCount;
        bool m_IsIdle = true;

        public HslIdleManager()
        {
            m_Timer = null;
            m_IsIdle = true;
            m_IdleCount = 0;
        }

        public void Init()
        {
            System.Windows.Application.Current.Dispatcher.Hooks.OperationCompleted += new DispatcherHookEventHandler(OperationCompleted);
            m_Timer = new System.Windows.Threading.DispatcherTimer(TimeSpan.FromMilliseconds(Time), System.Windows.Threading.DispatcherPriority.ApplicationIdle, new EventHandler(OnIdle), System.Windows.Application.Current.Dispatcher);
            m_Timer.Start();
        }

        public void End()
        {
            if (null != m_Timer)
            {
                System.Windows.Application.Current.Dispatcher.Hooks.OperationCompleted -= new DispatcherHookEventHandler(OperationCompleted);
                m_Timer.Stop();
                m_Timer = null;
            }
        }

        public void OperationCompleted(object sender, DispatcherHookEventArgs e)
        {
            // The timer's own ticks are queued at ApplicationIdle, so this test keeps them from
            // counting as activity.
            if (e.Operation.Priority != DispatcherPriority.ApplicationIdle)
            {
                m_IsIdle = false;
                m_IdleCount = 0;
            }
        }

        /// <summary>
        /// After activity, the first tick only sets m_IsIdle back to true. Ticks two to four see
        /// counts 0, 1 and 2 and call OnIdle. Later ticks only keep counting until the next
        /// operation resets the count.
        /// </summary>
        void OnIdle(object sender, EventArgs e)
        {
            if (m_IsIdle)
            {
                if (m_IdleCount < MAX_IDLE_COUNT)
                    HslApp.Instance.OnIdle();

                m_IdleCount++;
            }
            else
            {
                m_IsIdle = true;
            }
        }
    } // end of class HslIdleManager
} // end of namespace Hsl
