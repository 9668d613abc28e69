/*
 * Carries one transition step's Delta, absolute Value and clamped ElapsedTime to event handlers.
 */
using System;

namespace DalveRio.Pos.Terminal.UI.Motion
{
    public class TransitionEventArgs : EventArgs
    {
        public double Delta;
        public double Value;
        public double ElapsedTime;

        public TransitionEventArgs()
        {

        }
    }
}
