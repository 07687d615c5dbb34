/*
 * Keeps one HslTimer per integer key. AddTimer turns the period number into a TimeSpan whose unit
 * depends on the key. It then either restarts the existing timer for that key with the new period
 * or creates and stores a new one. GetTimer looks a timer up and returns null for an unknown key.
 * Dispose stops every stored timer and empties the map.
 */
using System;
using System.Collections.Generic;
using System.Windows.Threading;

namespace Hsl
{
    public class HslTimerManager : IDisposable
    {
        private const int TM_MANANGER_ONTIMER_REPORT = 1001;
        private const int TM_MANANGER_ONTIMER_UPDATE = 1002;
        private const int TM_MANANGER_ONTIMER_CALYPSO = 1003;
        private const int TM_MANANGER_ONTIMER_PPTXVIEW = 5678;

        private Dictionary<int, HslTimer> m_Items;

        //생성자
        public HslTimerManager()
        {
            m_Items = new Dictionary<int, HslTimer>();
        }

        private bool disposed;
        public void Dispose()
        {
            Dispose(true);
        }

        private void Dispose(bool disposing)
        {
            if (disposed) return;

            if (disposing && m_Items != null)
            {
                foreach (HslTimer pTimer in m_Items.Values)
                {
                    if (pTimer != null)
                    {
                        pTimer.Stop();
                    }
                }
                m_Items.Clear();
                m_Items = null;
            }

            disposed = true;
        }

        public HslTimer AddTimer(int key, Dispatcher dispatcher, int period)
        {
            TimeSpan p = TimeSpan.Zero;
            // For example, a period of 10 gives 10 seconds for key 1001, 10 minutes for 1002 or
            // 1003, and 10 ms for 5678. Any other key gives -1 ms, a timer that never fires.
            switch (key)
            {
                case TM_MANANGER_ONTIMER_REPORT:
                    p = new TimeSpan(0, 0, period);
                    break;
                case TM_MANANGER_ONTIMER_UPDATE:
                    p = new TimeSpan(0, period, 0);
                    break;
                case TM_MANANGER_ONTIMER_CALYPSO:
                    p = new TimeSpan(0, period, 0);
                    break;
                case TM_MANANGER_ONTIMER_PPTXVIEW:
                    p = new TimeSpan(0, 0, 0, 0, period);       
                    break;
                default:
                    p = TimeSpan.FromMilliseconds(-1);
                    break;
            }

            HslTimer pTimer = null;
            // For a key already present, the dispatcher argument is ignored, and the timer fires
            // at once and then every p.
            if (m_Items.TryGetValue(key, out pTimer) != false)
            {
                pTimer.ChangePeriod(p);
                return pTimer;
            }

            pTimer = new HslTimer(dispatcher, p);
            m_Items.Add(key, pTimer);
            return pTimer;
        }

        public HslTimer GetTimer(int key)
        {
            HslTimer timer = null;
            if (m_Items.TryGetValue(key, out timer) == false)
            {
                return null;
            }
            return timer;
        }
    } // End of class HslTimerManager
} // End of namespace Hsl
