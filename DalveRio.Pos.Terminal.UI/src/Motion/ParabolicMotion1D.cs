using System;
using System.Collections;

namespace DalveRio.Pos.Terminal.UI.Motion
{
    /// <summary>
    /// Represents the relative, parabolic, linear, one-dimensional motion of a particle.
    /// </summary>
    public class ParabolicMotion1D : IEnumerable
    {
        /// <summary>
        /// Dictates which value is to be calculated at completion of other values. Either Duration or Acceleration is to be calculated.
        /// </summary>
        public enum Pivot
        {
            Duration,
            Acceleration
        }

        private double _initialVelocity = 0;

        private double _acceleration;
        private double _duration = 1000;

        private double _smoothness;
        private Pivot _pivot = Pivot.Duration;


        /// <summary>
        /// Smoothness is the number of steps per second of Duration; with the default Duration of
        /// 1000 ms, a smoothness of 20 gives 20 steps.
        /// </summary>
        public ParabolicMotion1D(int smoothness)
        {
            _smoothness = smoothness;
        }


        /// <summary>
        /// Gets or sets the initial velocity of the particle.
        /// </summary>
        public double InitialVelocity
        {
            get
            {
                return _initialVelocity;
            }

            set
            {
                _initialVelocity = value;

                // Recomputes whichever of Duration or Acceleration was not set last, so the motion
                // always ends at zero velocity.
                CalculateNonPivot();
            }
        }

        /// <summary>
        /// Gets or sets the amount of time the particle will accelerate. Also can be thought of as the duration of the motion.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">The value specified for the set operation is smaller than 1.</exception>
        public double Duration
        {
            get
            {
                return _duration;
            }

            set
            {
                if (value < 1)
                    throw new ArgumentOutOfRangeException("Duration must be greater than 0 milliseconds.");

                _duration = value;

                // Setting Duration makes Acceleration the derived value from now on.
                CalculationPivot = Pivot.Duration;

                CalculateNonPivot();
            }
        }

        /// <summary>
        /// Gets or sets the rate of acceleration of the particle.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">The value specified for the set operation is not negative.</exception>
        public double Acceleration
        {
            get
            {
                return _acceleration;
            }

            set
            {
                if (value >= 0)
                    throw new ArgumentOutOfRangeException("Acceleration must be negative.");

                _acceleration = value;

                // Setting Acceleration makes Duration the derived value from now on.
                CalculationPivot = Pivot.Acceleration;

                CalculateNonPivot();
            }
        }

        /// <summary>
        /// Gets or sets the smoothness of the motion, which determines how many steps (positions) to step through for each second of the duration of the motion's path.
        /// </summary>
        public double Smoothness
        {
            get
            {
                return _smoothness;
            }

            set
            {
                _smoothness = value;
            }
        }

        /// <summary>
        /// Gets the final position of the particle once the motion has completed.
        /// </summary>
        public double FinalPosition
        {
            get
            {
                return GetPosition(_duration);
            }
        }


        /// <summary>
        /// Returns the position of the particle at the specified elapsed time.
        /// </summary>
        /// <param name="time">The elapsed time since the start of the motion.</param>
        public double GetPosition(double time)
        {
            // With a negative initial velocity the acceleration sign is flipped, so the parabola
            // still decelerates toward zero speed in the direction of travel.
            if (InitialVelocity < 0)
            {
                return (InitialVelocity * time) + ((-Acceleration / 2) * time * time);
            }
            else
            {
                return (InitialVelocity * time) + ((Acceleration / 2) * time * time);
            }
        }


        #region Private Methods

        private Pivot CalculationPivot
        {
            get
            {
                return _pivot;
            }

            set
            {
                _pivot = value;
            }
        }

        private void CalculateNonPivot()
        {
            if (CalculationPivot == Pivot.Acceleration)
            {
                _duration = CalculateDuration(InitialVelocity, Acceleration);
            }
            else
            {
                _acceleration = CalculateAcceleration(InitialVelocity, Duration);
            }
        }

        private static double CalculateAcceleration(double initialVelocity, double duration)
        {
            // The velocity reaches zero exactly at the end; for example, velocity 2 over 1000 ms
            // gives -0.002 per ms.
            return -Math.Abs(initialVelocity) / duration;
        }

        private static double CalculateDuration(double initialVelocity, double acceleration)
        {
            // The absolute value keeps the duration positive, because Acceleration is always
            // negative.
            return -Math.Abs(initialVelocity) / acceleration;
        }

        /// <summary>
        /// Returns per-step increments that start with 0 and end with the remainder needed to reach
        /// FinalPosition.
        /// </summary>
        private double[] GetDeltas()
        {
            try
            {
                // For example, Duration 2000 and Smoothness 30 give 60 steps spaced about 33.3 ms
                // apart.
                var steps = ((Duration / 1000) * Smoothness); // 1 second * Smoothness = number of steps.
                var frequency = Duration / steps;

                var position = frequency;

                var deltas = new double[(int)steps + 1];
                var previous = 0.0;

                deltas[0] = 0;
                for (var i = 0; i < (int)steps - 1; i++)
                {
                    // The time is truncated to whole milliseconds before the position is
                    // evaluated.
                    var current = GetPosition((int)position);
                    deltas[i + 1] = current - previous;
                    previous = current;
                    position += frequency;
                }

                deltas[(int)steps] = FinalPosition - previous;


                return deltas;
            }
            catch
            {
                return new double[] { 0, FinalPosition };
            }
        }

        public IEnumerator GetEnumerator()
        {
            // Enumerating the motion yields step deltas rather than absolute positions.
            return this.GetDeltas().GetEnumerator();
        }

        #endregion
    }
}
