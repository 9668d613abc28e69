using System;
using System.Timers;

namespace DalveRio.Pos.Terminal.UI.Motion
{
    /// <summary>
    /// Performs a transition of a position from an inital value to a final value through a specified range and duration.
    /// </summary>
    public abstract class Transition1D : IDisposable
    {
        public enum ETimeType
        {
            Actual,
            Calculated,
            Mean
        }

        private double _initial = 0;
        /// <summary>
        /// The previous relative offset, used to compute each step's Delta.
        /// </summary>
        protected double _previous = 0;
        private double _final = 0;
        private int _frequency = 10;
        private int _duration = 2000;

        private DateTime _startTime = DateTime.Now;

        public Transition1D Next = null;
        public ETimeType ElapsedTimeType = ETimeType.Mean;

        protected Timer _stepTimer = new Timer();

        protected int _elapsedSteps = 0;

        private object _eventLock = new object();


        public Transition1D()
        {
            _stepTimer = new Timer();
            _stepTimer.AutoReset = true;
            _stepTimer.Elapsed += new ElapsedEventHandler(Timer_Elapsed);
        }



        #region Events

        public delegate void TransitionEventHandler(object sender, TransitionEventArgs e);


        /// <summary>
        /// Occurs when a new step resulting in movement has been taken. 
        /// </summary>
        public event TransitionEventHandler StepOccurred
        {
            // Removing before adding means a handler is never registered twice.
            add { lock (_eventLock) { Step -= value; Step += value; } }
            remove { lock (_eventLock) { Step -= value; } }
        }

        /// <summary>
        /// Occurs when the transition has finished completely all of its steps.
        /// </summary>
        public event TransitionEventHandler TransitionFinished
        {
            add { lock (_eventLock) { Finished -= value; Finished += value; } }
            remove { lock (_eventLock) { Finished -= value; } }
        }

        #endregion


        #region Properties

        /// <summary>
        /// Specifies the value to start the transition with.
        /// </summary>
        public double Initial
        {
            get
            {
                return this._initial;
            }

            set
            {
                this._initial = value;
            }
        }

        /// <summary>
        /// Specifies the value to end the transition with.
        /// </summary>
        public double Final
        {
            get
            {
                return this._final;
            }

            set
            {
                this._final = value;
            }
        }

        /// <summary>
        /// The number of steps taken per second. This frequency determines the smoothness of a transition.
        /// </summary>
        public int Frequency
        {
            get
            {
                return this._frequency;
            }

            set
            {
                this._frequency = value;

                // Integer division: for example, a frequency of 30 gives a 33 ms interval. A value
                // of 0 throws.
                this._stepTimer.Interval = 1000 / value;
            }
        }

        /// <summary>
        /// The length of time in milliseconds that the transition will take to make all of its movements. For example, how long it takes to accelerate.
        /// </summary>
        public int Duration
        {
            get
            {
                return this._duration;
            }

            set
            {
                this._duration = value;
            }
        }

        #endregion

        /// <summary>
        /// Returns the offset from Initial at the given time in milliseconds, where 0 is the start
        /// and Duration is the end.
        /// </summary>
        public abstract double GetRelativeValue(double elapsedTime);


        public virtual void Start()
        {
            if (_stepTimer == null)
                return;

            // The timer starts before the state is reset, so a very short interval could elapse
            // before the reset happens.
            _stepTimer.Start();

            _startTime = DateTime.Now;

            _previous = 0;

            _elapsedSteps = 0;
        }

        public virtual void Stop()
        {
            if (_stepTimer == null)
                return;

            _stepTimer.Stop();
        }


        #region Protected Methods

        protected event TransitionEventHandler Step;
        protected event TransitionEventHandler Finished;

        protected void OnStep(object sender, TransitionEventArgs e)
        {
            _elapsedSteps++;

            if (Step != null)
            {
                Step(sender, e);
            }
        }

        /// <summary>
        /// Stops this transition and starts the chained Next transition before Finished listeners
        /// run.
        /// </summary>
        protected void OnFinished(object sender, TransitionEventArgs e)
        {
            Stop();

            if (Next != null)
                Next.Start();

            if (Finished != null)
            {
                Finished(sender, e);
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread, not the UI thread.
        /// </summary>
        protected virtual void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            double t = (DateTime.Now - _startTime).TotalMilliseconds;

            switch (ElapsedTimeType)
            {
                case ETimeType.Mean:
                    // Averages the wall-clock time with the scheduled time of the next tick, which
                    // smooths out timer jitter.
                    t = (t + ((_elapsedSteps + 2) * _stepTimer.Interval)) / 2;

                    break;
                case ETimeType.Calculated:
                    t = (_elapsedSteps + 1) * _stepTimer.Interval;

                    break;
            }


            // Clamping ensures the final tick lands exactly on the end value.
            if (t > Duration)
                t = Duration;


            double relativeValue = GetRelativeValue(t);

            var args = new TransitionEventArgs()
            {
                Delta = relativeValue - _previous,
                Value = relativeValue + _initial,
                ElapsedTime = t
            };


            OnStep(this, args);

            // This must be updated after the event is raised so that the Delta of the next step is
            // relative to this one.
            _previous = relativeValue;

            // Rounding absorbs fractional milliseconds, so a t just short of Duration still
            // finishes.
            if (Math.Round(t) >= Duration)
            {
                OnFinished(this, args);
            }
        }

        #endregion

        #region IDispose Members

        public virtual void Dispose()
        {
            if (_stepTimer != null)
            {
                _stepTimer.Stop();

                _stepTimer.Elapsed -= new ElapsedEventHandler(Timer_Elapsed);
                _stepTimer.Dispose();
                _stepTimer = null;
            }
        }

        #endregion
    }
}
