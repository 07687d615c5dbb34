/*
 * Runs automatic saving for one frame with three timers registered on an HslFrame: an idle timer
 * counted in seconds, a forced timer counted in minutes, and a space-document timer. The
 * space-document timer takes its minute interval and on/off state from the office control engine's
 * HncSpaceConfigManager. The constructor creates and stops all three timers, so nothing fires
 * until Init stores the intervals, applies the on/off choices and sets isStart. When a timer
 * fires, its handler pauses all three, asks the frame's FrameProxy to save, then resumes them.
 * Dispose stops the timers and drops the frame, so later ticks save nothing.
 */
namespace Hsl
{
    using HslAppModule;
    using System;

    /// <summary> Instance별 (문서별) 로 구동되는 Timer 에 의한 AutoSave 처리를 구현한다. </summary>
    public class HslAutoSave : IHslAutoSaveCli, IDisposable
    {
        #region 열거형.

        /// <summary> 사용하는 Timer ID </summary>
        enum AutoSaveTimerID
        {
            /// <summary> 유휴 자동저장 Timer ID. </summary>
            Idle = 1001,
            /// <summary> 강제 자동저장 Timer ID. </summary>
            Forced = 1002,
            /// <summary> 스페이스 문서 자동저장 Timer ID. </summary>
            Idle_DramezaSpace = 1003
        }

        /// <summary> AutoSave를 하기 위한 초 단위 시간값 </summary>
        enum DefaultAutoSaveTime
        {
            /// <summary> 유휴 자동저장 시간. </summary>
            IdleTime = 30,
            /// <summary> 강제 자동저장 시간. </summary>
            ForcedTime = 10,
            /// <summary> 스페이스 문서 자동저장 시간. </summary>
            intervalDramezaSpace = 10
        }
        #endregion

        /// <summary>
        /// The idle span is built from seconds and the other two from minutes, so the same number
        /// means different durations: 10 gives 10 s for idle but 10 min for forced.
        /// </summary>
        TimeSpan idleTime = TimeSpan.Zero;
        TimeSpan forcedTime = TimeSpan.Zero;
        TimeSpan intervalDramezaSpace = TimeSpan.Zero;
        /// <summary>
        /// Owner of the timers and target of every save; Dispose sets it to null, after which both
        /// save methods return without doing anything.
        /// </summary>
        HslFrame frame = null;

        /// <summary> 유휴 시 AutoSave Timer. </summary>
        HslTimer idleTimer = null;

        /// <summary> 강제형 AutoSave Timer. </summary>
        HslTimer forcedTimer = null;

        /// <summary> 스페이스 문서 유휴시 자동 저장. </summary>
        HslTimer dramezaSpaceTimer = null;

        /// <summary>
        /// These flags keep the on/off choice apart from the timer state, so Pause can stop a timer
        /// and the Reset and Resume methods can later decide from the flag whether to restart it.
        /// </summary>
        bool isUseIdleTimer = false;    ///< 유휴 자동저장 사용 여부.
        bool isUseForcedTimer = false;  ///< 강제 자동저장 사용 여부.
        /// <summary>
        /// Set only by Init and cleared by Dispose; while it is false, Pause, Resume, the idle and
        /// forced Reset and Resume methods, and the Set...Time methods do nothing to the timers.
        /// </summary>
        bool isStart = false; ///< 자동저장기능 Init 후 시작 여부

        /// <summary>
        /// Makes a second Dispose call return at once.
        /// </summary>
        bool disposed = false;

        #region public Method.

        /// <summary> 자동저장 시간을 제어한다. </summary>
        public HslAutoSave(HslFrame frame)
        {
            this.frame = frame;

            // 유휴
            this.idleTime = new TimeSpan(0, 0, (int)DefaultAutoSaveTime.IdleTime);
            // Each timer is registered on the frame under its own ID and stopped right after its
            // handler is attached, so none runs before Init.
            this.idleTimer = frame.AddTimer((int)AutoSaveTimerID.Idle, (int)DefaultAutoSaveTime.IdleTime);
            this.idleTimer.ExecuteTimer += new HslTimer.ExecuteTimerHandler(ExecuteIdleTimer);
            this.idleTimer.Stop();

            // 강제
            this.forcedTime = new TimeSpan(0, (int)DefaultAutoSaveTime.ForcedTime, 0);
            // ForcedTime is used as minutes here (10 minutes), while IdleTime above gave 30
            // seconds.
            this.forcedTimer = frame.AddTimer((int)AutoSaveTimerID.Forced, (int)DefaultAutoSaveTime.ForcedTime);
            this.forcedTimer.ExecuteTimer += new HslTimer.ExecuteTimerHandler(ExecuteForcedTimer);
            this.forcedTimer.Stop();

            // 스페이스
            this.intervalDramezaSpace = new TimeSpan(0, (int)DefaultAutoSaveTime.intervalDramezaSpace, 0);
            this.dramezaSpaceTimer = frame.AddTimer((int)AutoSaveTimerID.Idle_DramezaSpace, (int)DefaultAutoSaveTime.intervalDramezaSpace);
            this.dramezaSpaceTimer.ExecuteTimer += new HslTimer.ExecuteTimerHandler(ExecuteAutoSaveDramezaSpaceTimer);
            this.dramezaSpaceTimer.Stop();
        }

        #region IDisposable Members.
        public void Dispose()
        {
            this.Dispose(true);
        }
        #endregion.

        #region protected Method.

        /// <summary> dispose </summary>
        private void Dispose(bool disposing)
        {
            if (this.disposed == true)
            {
                return;
            }

            if (disposing)
            {
                // Clearing isStart makes later Pause, Resume and the idle and forced Reset calls
                // return early instead of working on timers that are about to be dropped.
                this.isStart = false;
                this.frame = null;

                if (null != this.idleTimer)
                {
                    this.idleTimer.Stop();
                    this.idleTimer = null;
                }

                if (null != this.forcedTimer)
                {
                    this.forcedTimer.Stop();
                    this.forcedTimer = null;
                }
                
                if (null != this.dramezaSpaceTimer)
                {
                    this.dramezaSpaceTimer.Stop();
                    this.dramezaSpaceTimer = null;
                }
            }

            this.disposed = true;
        }

        #endregion.

        #region Method.

        /// <summary> 자동저장 현재설정을 초기화 한다. </summary>
        public void Init(bool isIdle, int idleTime, bool isForced, int forcedTime)
        {
            // Example: Init(true, 30, true, 10) sets a 30 second idle span and a 10 minute forced
            // span; any value stored earlier through SetIdleTime or SetForcedTime is replaced
            // here.
            this.idleTime = new TimeSpan(0, 0, idleTime);
            this.forcedTime = new TimeSpan(0, forcedTime, 0);
            intervalDramezaSpace = GetAutoSaveIntervalDramezaSpace();

            // SetIdle and SetForced do not check isStart, so they start or stop the timers even
            // though isStart is only set afterward.
            SetIdle(isIdle);        
            SetForced(isForced);
            // The space-document interval is read again from configuration, and its timer is
            // started or stopped by the configuration flag rather than by Init's arguments.
            ResetAutoSaveDramezaSpace();
            
            // isIdle값이 false여도 isStart를 false로 전환하면 안됨.
            // Timer instance가 소멸되는 문제 수정
            this.isStart = true;
        }

        /// <summary> 자동저장 timer resume </summary>
        public void Resume()
        {
            if (this.isStart == false)
            {
                return;
            }

            ResumeIdle();
            ResumeForced();
            ResumeAutoSaveDramezaSpace();
        }

        /// <summary> 자동저장 timer pause </summary>
        public void Pause()
        {
            if (this.isStart == false)
            {
                return;
            }

            // Every timer is stopped regardless of its use flag; Resume relies on the flags and
            // configuration to decide which ones to restart.
            if (this.idleTimer != null)
            {
                this.idleTimer.Stop();
            }

            if (this.forcedTimer != null)
            {
                this.forcedTimer.Stop();
            }

            if(this.dramezaSpaceTimer != null)
            {
                this.dramezaSpaceTimer.Stop();
            }
        }

        #region 제어.

        /// <summary> 유휴 자동저장을 설정한다. </summary>
        public void SetIdle(bool isAutoSave)
        {
            if (this.idleTimer == null)
            {
                return;
            }

            this.isUseIdleTimer = isAutoSave;

            if (isAutoSave == true)
            {
                // Both arguments of Change receive the full idle span, restarting the countdown
                // from the beginning.
                this.idleTimer.Change(this.idleTime, this.idleTime);
            }
            else
            {
                this.idleTimer.Stop();
            }
        }

        /// <summary> 유휴 자동저장  timer reset </summary>
        public void ResetIdle()
        {
            if (this.idleTimer == null)
            {
                return;
            }

            if (this.isStart == false)
            {
                return;
            }

            if (this.isUseIdleTimer == true)
            {
                this.idleTimer.Change(this.idleTime, this.idleTime);
            }
            else
            {
                this.idleTimer.Stop();
            }

            // Resetting the idle timer also restarts the space-document timer from its full
            // configured interval.
            ResetAutoSaveDramezaSpace();
        }

        /// <summary> 유휴 자동저장  timer resume </summary>
        public void ResumeIdle()
        {
            if (this.idleTimer == null)
            {
                return;
            }

            if (this.isStart == false)
            {
                return;
            }

            if (this.isUseIdleTimer == true)
            {
                // A positive remaining span is passed to Change as it is, for example 12 s left of
                // 30 gives Change(12 s, 12 s); zero or less restarts with the full idleTime.
                TimeSpan span = this.idleTimer.GetDueTime();

                if (span <= TimeSpan.Zero)
                {
                    this.idleTimer.Change(this.idleTime, this.idleTime);
                }
                else
                {
                    this.idleTimer.Change(span, span);
                }
            }
            else
            {
                this.idleTimer.Stop();
            }
        }

        /// <summary> 유휴 자동저장 시간을 설정한다 </summary>
        public void SetIdleTime(int period)
        {
            if (this.idleTimer == null)
            {
                return;
            }

            // The new span is stored even before Init, but Init then overwrites it with its own
            // idleTime argument.
            this.idleTime = new TimeSpan(0, 0, period);

            if (this.isStart == false)
            {
                return;
            }

            if (this.isUseIdleTimer == true)
            {
                this.idleTimer.Change(this.idleTime, this.idleTime);
            }
            else
            {
                this.idleTimer.Stop();
            }
        }

        /// <summary> 강제 자동저장을 설정한다. </summary>
        public void SetForced(bool isAutoSave)
        {
            if (this.forcedTimer == null)
            {
                return;
            }

            this.isUseForcedTimer = isAutoSave;

            if (isAutoSave == true)
            {
                this.forcedTimer.Change(this.forcedTime, this.forcedTime);
            }
            else
            {
                this.forcedTimer.Stop();
            }
        }

        /// <summary> 강제 자동저장 timer reset </summary>
        public void ResetForced()
        {
            if (this.forcedTimer == null)
            {
                return;
            }

            if (this.isStart == false)
            {
                return;
            }

            if (this.isUseForcedTimer == true)
            {
                this.forcedTimer.Change(this.forcedTime, this.forcedTime);
            }
            else
            {
                this.forcedTimer.Stop();
            }
        }

        /// <summary> 강제 자동저장 timer resume </summary>
        public void ResumeForced()
        {
            if (this.forcedTimer == null)
            {
                return;
            }

            if (this.isStart == false)
            {
                return;
            }

            if (this.isUseForcedTimer == true)
            {
                // Same rule as the idle resume: a positive remaining span is reused, otherwise the
                // full forcedTime in minutes.
                TimeSpan span = this.forcedTimer.GetDueTime();

                if (span <= TimeSpan.Zero)
                {
                    this.forcedTimer.Change(this.forcedTime, this.forcedTime);
                }
                else
                {
                    this.forcedTimer.Change(span, span);
                }
            }
            else
            {
                this.forcedTimer.Stop();
            }
        }
        /// <summary> 강제 자동저장 시간을 설정한다 </summary>
        public void SetForcedTime(int period)
        {
            if (this.forcedTimer == null)
            {
                return;
            }

            // period is in minutes here, unlike SetIdleTime where it is in seconds:
            // SetForcedTime(5) gives 5 minutes.
            this.forcedTime = new TimeSpan(0, period, 0);

            if (this.isStart == false)
            {
                return;
            }

            if (this.isUseForcedTimer == true)
            {
                this.forcedTimer.Change(this.forcedTime, this.forcedTime);
            }
            else
            {
                this.forcedTimer.Stop();
            }
        }

        #endregion
        #endregion.

        #region Function.

        /// <summary> 유휴 자동저장 Timer </summary>
        private void ExecuteIdleTimer()
        {
            // Pausing first stops all three timers for the length of the save; Resume then
            // restarts only those whose flags or configuration allow it. After Dispose both calls
            // return early because isStart is false.
            Pause();
            
            SaveAutoSave();
            
            Resume();
        }

        /// <summary> 강제 자동저장 Timer </summary>
        private void ExecuteForcedTimer()
        {
            Pause();
            
            SaveAutoSave();
            
            Resume();
        }

        /// <summary> 스페이스 문서 유휴시 자동 저장 Timer </summary>
        private void ExecuteAutoSaveDramezaSpaceTimer()
        {
            // The space-document save uses its own FrameProxy call but the same pause and resume
            // around it.
            Pause();

            SaveAutoSave_DramezaSpace();

            Resume();
        }

        #endregion
        #endregion

        /// <summary> 자동저장 함수 </summary>
        private void SaveAutoSave()
        {
            // These checks make a tick that arrives after Dispose, or before the frame has a
            // proxy, return without saving.
            if (frame == null)
            {
                return;
            }
            if (frame.FrameProxy == null)
            {
                return;
            }

            frame.FrameProxy.SaveAutoSaveDocument();
        }

		/// <summary> 스페이스 문서 자동저장 함수 </summary>
        private void SaveAutoSave_DramezaSpace()
        {
            if (frame == null)
            {
                return;
            }
            if (frame.FrameProxy == null)
            {
                return;
            }

            frame.FrameProxy.SaveAutoSaveDocument_DramezaSpace();
        }

        private bool IsAutoSaveDramezaSpace()
        {
            //Office DocumentOpen시 AppProperty setSite되므로 위치옮김.
            Hnc.Office.Controls.OfficeControlEngine engine = HslApp.ControlEngine as Hnc.Office.Controls.OfficeControlEngine;
            // Returns false when the control engine is not an OfficeControlEngine or has no space
            // configuration, which keeps the space timer stopped.
            if (engine != null && engine.HncSpaceConfigManager != null)
            {
                return engine.HncSpaceConfigManager.IsIdleAutoSaveOnline();
            }

            return false;
        }

        private TimeSpan GetAutoSaveIntervalDramezaSpace()
        {
            //Office DocumentOpen시 AppProperty setSite되므로 위치옮김.
            Hnc.Office.Controls.OfficeControlEngine engine = HslApp.ControlEngine as Hnc.Office.Controls.OfficeControlEngine;
            if (engine != null && engine.HncSpaceConfigManager != null)
            {
                // The configured value is treated as minutes; without configuration the default of
                // 10 minutes is used.
                return new TimeSpan(0, engine.HncSpaceConfigManager.GetIdleAutoSaveOnlineInterval(), 0);
            }
            return new TimeSpan(0, (int)DefaultAutoSaveTime.intervalDramezaSpace, 0);
        }

        /// <summary> 스페이스 문서 자동저장  timer reset </summary>
        public void ResetAutoSaveDramezaSpace()
        {
            // Unlike the idle and forced resets, this has no isStart check, so it acts during Init
            // before isStart is set and whenever ResetIdle calls it.
            if (this.dramezaSpaceTimer == null)
            {
                return;
            }

            // The interval is reread on every reset, so a changed configuration takes effect here
            // rather than at construction.
            intervalDramezaSpace = GetAutoSaveIntervalDramezaSpace();

            if (IsAutoSaveDramezaSpace() == true)
            {
                this.dramezaSpaceTimer.Change(intervalDramezaSpace, intervalDramezaSpace);
            }
            else
            {
                this.dramezaSpaceTimer.Stop();
            }
        }

        /// <summary> 스페이스 문서 자동저장  timer resume </summary>
        public void ResumeAutoSaveDramezaSpace()
        {
            if (this.dramezaSpaceTimer == null)
            {
                return;
            }

            // The enable flag is read from configuration again on each resume, so the timer stays
            // stopped if space autosave has been turned off since the last reset.
            if (IsAutoSaveDramezaSpace() == true)
            {
                TimeSpan span = this.dramezaSpaceTimer.GetDueTime();

                if (span <= TimeSpan.Zero)
                {
                    // A non-positive remaining time restarts the full interval last read by
                    // ResetAutoSaveDramezaSpace.
                    this.dramezaSpaceTimer.Change(intervalDramezaSpace, intervalDramezaSpace);
                }
                else
                {
                    this.dramezaSpaceTimer.Change(span, span);
                }
            }
            else
            {
                this.dramezaSpaceTimer.Stop();
            }
        }
    }
}
