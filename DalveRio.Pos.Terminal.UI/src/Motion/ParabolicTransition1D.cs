using System;
using System.Collections.Generic;
using System.Linq;

namespace DalveRio.Pos.Terminal.UI.Motion
{
    /// <summary>
    /// A three-phase transition that accelerates, cruises at MaximumVelocity and then decelerates.
    /// Once any two of the curve values are set, the third is derived.
    /// </summary>
    public class ParabolicTransition1D : Transition1D
    {
        /// <summary>
        /// Determines which two values of the velocity-time curve will be specified by the user with the third being calculated when needed.
        /// </summary>
        private enum VelocityTimeCurveValue
        {
            MaximumVelocity,
            AccelerationEndTime,
            DecelerationBeginTime
        }


        #region Fields

        private double _accelerationEndTime = 0;
        private double _decelerationEndTime = 2000;
        private double _maximumVelocity;

        /// <summary>
        /// Holds the two curve values set most recently; the value absent from the queue is the one
        /// that gets calculated.
        /// </summary>
        private Queue<VelocityTimeCurveValue> _valueSetQueue = new Queue<VelocityTimeCurveValue>(2);

        #endregion Fields


        #region Properties (3)

        /// <summary>
        /// Gets or sets the maximum velocity of the particle.
        /// </summary>
        /// <exception cref="ArgumentException">The value is less than 0.</exception>
        public double MaximumVelocity
        {
            get
            {
                return _maximumVelocity;
            }

            set
            {
                if (value < 0)
                    throw new ArgumentException("MaximumVelocity must not be negative.");

                _maximumVelocity = value;

                LastValueSet(VelocityTimeCurveValue.MaximumVelocity);

                if (_valueSetQueue.Count == 2)
                    CalculateThirdValue();
            }
        }

        /// <summary>
        /// Gets or sets the instantaneous time in milliseconds at which the particle ceases to accelerate.
        /// </summary>
        /// <exception cref="ArgumentException">The value is less than 0, or greater than DecelerationBeginTime or Duration.</exception>
        public double AccelerationEndTime
        {
            get
            {
                return _accelerationEndTime;
            }

            set
            {
                if ((value < 0 || value > Duration) || value > DecelerationBeginTime)
                    throw new ArgumentException("AccelerationEndTime must not be negative and must be no greater than " +
                                                      "DecelerationBeginTime or Duration.");

                _accelerationEndTime = value;

                LastValueSet(VelocityTimeCurveValue.AccelerationEndTime);

                if (_valueSetQueue.Count == 2)
                    CalculateThirdValue();
            }
        }

        /// <summary>
        /// Gets or sets the instantaneous time in milliseconds at which the particle ceases to stop accelerating (if applicable) and begins decelerating.
        /// </summary>
        /// <exception cref="ArgumentException">The value is less than 0, or less than AccelerationEndTime, or greater than the Duration.</exception>
        public double DecelerationBeginTime
        {
            get
            {
                return _decelerationEndTime;
            }

            set
            {
                if ((value < 0 || value > Duration) || value < AccelerationEndTime)
                    throw new ArgumentException("DecelerationBeginTime must not be negative and must be no smaller than " +
                                                      "AccelerationEndTime and no greater than Duration.");

                _decelerationEndTime = value;

                LastValueSet(VelocityTimeCurveValue.DecelerationBeginTime);

                if (_valueSetQueue.Count == 2)
                    CalculateThirdValue();
            }
        }

        #endregion Properties


        #region Private Methods

        /// <summary>
        /// Records which value was set. A value already in the queue is only moved to the back when
        /// it is at the head; a new value evicts the oldest once two are held.
        /// </summary>
        private void LastValueSet(VelocityTimeCurveValue value)
        {
            if (_valueSetQueue.Contains(value))
            {
                if (_valueSetQueue.Peek() == value) // If the value to be enqueued is at the head of the queue (meaning second in queue).
                {
                    _valueSetQueue.Dequeue(); // Remove the head of the queue.
                    _valueSetQueue.Enqueue(value); // Enqueue the new value again so the the queue size remains 2.
                }
            }
            else
            {
                if (_valueSetQueue.Count > 1)
                {
                    _valueSetQueue.Dequeue();
                }

                _valueSetQueue.Enqueue(value);
            }
        }

        private void CalculateThirdValue()
        {
            if (_valueSetQueue.Count != 2)
                throw new ArgumentException("Two (and only two) of the velocity-time curve values must be set. " +
                                                  "The values are: MaximumVelocity, AccelerationEndTime, and DecelerationBeginTime.");

            if (!_valueSetQueue.Contains(VelocityTimeCurveValue.MaximumVelocity)) // We are calculating MaximumVelocity.
            {
                var t1 = AccelerationEndTime/Duration;
                var t3 = DecelerationBeginTime/Duration;

                // Keeps the area under the normalized velocity curve equal to 1. For example, t1 =
                // 0.25 and t3 = 0.75 give a maximum velocity of 2 / 1.5, about 1.33.
                _maximumVelocity = 2/(t3 - t1 + 1);

                return;
            }
            else if (!_valueSetQueue.Contains(VelocityTimeCurveValue.AccelerationEndTime)) // We are calculating AccelerationEndTime.
            {
                var vmax = MaximumVelocity;
                var t3 = DecelerationBeginTime/Duration;

                // The normalized result is scaled back to milliseconds.
                _accelerationEndTime = (t3 + 1 - (2/vmax))*Duration;

                return;
            }
            else                                // We are calculating DecelerationBeginTime.
            {
                var vmax = MaximumVelocity;
                var t1 = AccelerationEndTime/Duration;

                // The normalized result is scaled back to milliseconds.
                _decelerationEndTime = (t1 - 1 + (2/vmax))*Duration;

                return;
            }
        }


        private double GetAccelerationPeriodPercent(double elapsedTime)
        {
            var vmax = MaximumVelocity;
            var t = elapsedTime/Duration;
            var t1 = AccelerationEndTime/Duration;

            // The area under the linear ramp up to t, as a fraction of the whole travel.
            var y = (vmax * t * t) / (2 * t1);


            if (t > 1 || t1 > 1 || t > t1 || y > 1)
            {
                throw new Exception("One of the velocity-time curve values is out of range.");
            }

            return y;
        }

        private double GetConstantPeriodPercent(double elapsedTime)
        {
            var vmax = MaximumVelocity;
            var t = elapsedTime/Duration;
            var t1 = AccelerationEndTime/Duration;
            var t2 = DecelerationBeginTime/Duration;

            // The area of the full ramp plus the cruise time so far.
            var y = ((vmax * t1) / 2) + (vmax * (t - t1));

            if (t > 1 || t1 > 1 || t2 > 1 || t1 > t || t > t2 || y > 1)
            {
                throw new Exception("One of the velocity-time curve values is out of range.");
            }

            return y;
        }

        private double GetDecelerationPeriodPercent(double elapsedTime)
        {
            var vmax = MaximumVelocity;

            var t = elapsedTime / Duration;
            var t1 = AccelerationEndTime / Duration;
            var t2 = DecelerationBeginTime / Duration;

            // Adds the distance covered while velocity falls linearly from vmax toward zero at t =
            // 1.
            var y = ((vmax * t1) / 2) + (vmax * (t2 - t1)) + (vmax * (1 - ((t - t2) / (1 - t2)) / 2)) * (t - t2);

            if (t > 1 || t1 > 1 || t2 > 1 || t1 > t || t2 > t || y > 1)
            {
                throw new Exception("One of the velocity-time curve values is out of range.");
            }

            return y;
        }

        #endregion

        public override double GetRelativeValue(double elapsedTime)
        {
            double relativePosition;

            // Times outside 0 to Duration clamp to the start or end of the travel.
            if (elapsedTime <= 0)
            {
                relativePosition = 0;
            }
            else if (0 < elapsedTime && elapsedTime <= AccelerationEndTime)
            {
                relativePosition = GetAccelerationPeriodPercent(elapsedTime);
            }
            else if (AccelerationEndTime < elapsedTime && elapsedTime <= DecelerationBeginTime)
            {
                relativePosition = GetConstantPeriodPercent(elapsedTime);
            }
            else if (DecelerationBeginTime < elapsedTime && elapsedTime <= Duration)
            {
                relativePosition = GetDecelerationPeriodPercent(elapsedTime);
            }
            else
            {
                relativePosition = 1;
            }

            // Returns the offset from Initial, not an absolute value.
            return relativePosition * (Final - Initial);
        }
    }
}
