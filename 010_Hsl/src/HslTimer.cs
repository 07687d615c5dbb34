/*
 * Runs a callback on the UI thread at a fixed period. TimerPlus wraps a System.Threading.Timer and
 * records the period and next due time so callers can ask how long is left. HslTimer builds one
 * whose first tick comes after one period. On each tick from the thread pool, it hands its
 * ExecuteTimer delegate to the stored dispatcher. Dispose clears the dispatcher first, so any
 * later tick returns without calling the handler.
 */
using System;
using System.Threading;
using System.Windows.Threading;

namespace Hsl
{
    public class TimerPlus : IDisposable
    {
        private readonly TimerCallback _realCallback;
        private readonly Timer _timer;
        private TimeSpan _period;
        private DateTime _next;

        public TimerPlus(
            TimerCallback callback,
            Object state,
            TimeSpan dueTime,
            TimeSpan period)
        {
            _timer = new Timer(this.Callback, state, dueTime, period);
            _realCallback = callback;
            _period = period;
            // Only the constructor and Change set _next. Ticks do not move it, so DueTime measures
            // from that point alone and turns negative once it has passed.
            _next = DateTime.Now.Add(dueTime);
        }

        void Callback(Object state)
        {
            _realCallback.Invoke(state);
        }

        public TimeSpan Period
        {
            get { return _period; }
        }

        public DateTime Next
        {
            get { return _next; }
        }

        public TimeSpan DueTime
        {
            get { return _next - DateTime.Now; }
        }

        public void Stop()
        {
            // -1 ms equals Timeout.Infinite, so both the due time and the period are switched off.
            // _next is left as it was.
            TimeSpan tBase = TimeSpan.FromMilliseconds(-1);
            _timer.Change(tBase, tBase);
        }

        public bool Change(TimeSpan dueTime, TimeSpan period)
        {
            _period = period;
            _next = DateTime.Now.Add(dueTime);
            return _timer.Change(dueTime, period);
        }

        public void Dispose()
        {
            _timer.Dispose();
        }
    }

    public class HslTimer : IDisposable
    {
        private TimerPlus m_Timer;
        public delegate void ExecuteTimerHandler();
        public ExecuteTimerHandler ExecuteTimer;

        private Dispatcher m_DispatcherRef;

        public HslTimer(System.Windows.Threading.Dispatcher dispatcher, TimeSpan period)
        {
            m_DispatcherRef = dispatcher;

            TimerCallback callBackDelegate = new TimerCallback(ThreadFunc);
            m_Timer = new TimerPlus(callBackDelegate, null, period, period);
        }

        private bool disposed;
        public void Dispose()
        {
            Dispose(true);
        }

        private void Dispose(bool disposing)
        {
            if (disposed) return;

            if (disposing)
            {
                m_DispatcherRef = null;
                if (m_Timer != null)
                {
                    m_Timer.Dispose();
                    m_Timer = null;
                }
            }

            disposed = true;
        }

        public void Stop()
        {
            m_Timer.Stop();
        }

        public void Change(TimeSpan dueTime, TimeSpan period)
        {
            m_Timer.Change(dueTime, period);
        }

        public void ChangePeriod(TimeSpan period)
        {
            // A zero due time makes the timer fire right away and then at the new period.
            m_Timer.Change(TimeSpan.Zero, period);
        }

        public void ThreadFunc(object state)
        {
            // The field is copied to a local, so a Dispose on another thread cannot null it
            // between the check and the Invoke.
            Dispatcher dispatcher = m_DispatcherRef;
            if (dispatcher == null) return;
            if (System.Threading.Thread.CurrentThread != dispatcher.Thread)
            {
                if (ExecuteTimer != null)
                {
                    // Invoke is synchronous, so the pool thread waits while ExecuteTimer runs on
                    // the dispatcher at Normal priority. If that takes longer than the period,
                    // further ticks wait on other pool threads.
                    dispatcher.Invoke(DispatcherPriority.Normal, ExecuteTimer);
                }
            }
        } // End of ThreadFunc(object state)

        public TimeSpan GetDueTime()
        {
            return m_Timer.DueTime;
        }

    } // End of class HslTimer
} // End of namespace Hsl
