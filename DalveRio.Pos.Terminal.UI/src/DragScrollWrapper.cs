/*
 * Adds touch-style drag scrolling, kinetic glide and focus-following scrolling to a
 * ScrollableControl by hooking mouse and focus events on it and on every descendant. A left press
 * records the cursor and creates a fresh motion model. Moves past a small threshold scroll the
 * control directly and sample the drag velocity. Release averages those samples and starts a 16 ms
 * timer whose ticks, marshalled onto the UI thread, place the control along the motion curve until
 * its duration ends. Focus changes on any descendant start a short animated transition that brings
 * that control into view. Offsets are kept as positive values, the negation of
 * AutoScrollPosition.Y.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using DalveRio.Pos.Terminal.UI.Motion;
using System.Timers;


namespace DalveRio.Pos.Terminal.UI
{
    public class DragScrollWrapper : IDisposable
    {
        /// <summary>
        /// Minimum vertical cursor travel in pixels, measured from the last processed point, before
        /// a drag begins scrolling.
        /// </summary>
        private const int SCROLL_THRESHOLD = 10;
        /// <summary>
        /// Set as the acceleration of each new motion model; the drag velocities fed to that model
        /// are in pixels per millisecond.
        /// </summary>
        private const double SCROLL_ACCELERATION = -1e-4;
        private const int SCROLL_SMOOTHNESS = 60;
        /// <summary>
        /// Only the last five non-zero velocity samples are kept, so the release speed reflects the
        /// end of the drag.
        /// </summary>
        private const int SCROLL_VELOCITY_SAMPLES = 5;
        private const int SCROLL_TRANSITION_DURATION = 250;
        /// <summary>
        /// Total vertical span in pixels the cursor must cover during one press before
        /// PassedClickThreshold turns true.
        /// </summary>
        private const int CLICK_THRESHOLD = 25;

        /// <summary>
        /// Screen coordinates of the last cursor position that was acted on; both the drag delta
        /// and the velocity are measured from it.
        /// </summary>
        private System.Drawing.Point _lastAbsolutePosition = System.Drawing.Point.Empty;
        private System.Drawing.Point _relativeMouseDownPosition = System.Drawing.Point.Empty;
        /// <summary>
        /// Lowest and highest cursor screen Y seen during the current press, used only for the
        /// click threshold.
        /// </summary>
        private int _minScrollPosition;
        private int _maxScrollPosition;
        /// <summary>
        /// True once a move has actually changed the scroll offset during this press; only then
        /// does release start a kinetic glide.
        /// </summary>
        private bool _scrolling = false;
        private bool _passedClickThreshold = false;
        private System.Timers.Timer _kineticScrollTimer;
        private ParabolicMotion1D _motion = null;
        private ScrollableControl _scrollable;
        /// <summary>
        /// Time origin: the last processed mouse event while dragging, then the release time while
        /// gliding; MinValue means no glide is pending.
        /// </summary>
        private DateTime _lastEventTime = DateTime.MinValue;
        /// <summary>
        /// Positive scroll offset captured at release; glide positions are subtracted from it.
        /// </summary>
        private int _initialAutoScrollYPosition = 0;
        private Queue<double> _velocities = new Queue<double>();
        private ParabolicTransition1D _autoScrollTransition = null;
        /// <summary>
        /// Serializes the subtree walks that attach and detach handlers.
        /// </summary>
        private object _eventLock = new object();

        public DragScrollWrapper(ScrollableControl control)
        {
            // Assigning through the property subscribes the whole control tree and turns on
            // AutoScroll before the timer is created.
            Scrollable = control;
            _kineticScrollTimer = new System.Timers.Timer();
            _kineticScrollTimer.Elapsed += KineticScrollTimer_Elapsed;
            _kineticScrollTimer.Interval = 16; // Mimic 60 FPS
        }

        /// <summary>
        /// Reset on every left press; becomes true once the press has spanned more than 25 pixels
        /// vertically, so callers can tell a drag from a tap. Example: press at Y 300, move to 290
        /// and then to 320, giving a span of 30.
        /// </summary>
        public bool PassedClickThreshold
        {
            get { return _passedClickThreshold; }
        }

        /// <summary>
        /// Animates the scroll offset so the control becomes visible with 20 pixels of padding.
        /// Nothing happens for null or for a control lying strictly inside the viewport. Screen
        /// rectangles are compared, so the control's nesting depth does not matter.
        /// </summary>
        public void ScrollToControl(Control control)
        {
            if (control == null)
                return;

            int padding = 20;

            var scrollableScreenPos = Scrollable.PointToScreen(new System.Drawing.Point(0, 0));
            var controlScreenPos = control.PointToScreen(new System.Drawing.Point(0, 0));
            var scrollableScreenRectangle = new Rectangle(scrollableScreenPos, Scrollable.Size);
            var controlScreenRectangle = new Rectangle(controlScreenPos, control.Size);

            if (scrollableScreenRectangle.Top < controlScreenRectangle.Top &&
                scrollableScreenRectangle.Bottom > controlScreenRectangle.Bottom)
            {
                // The control is fully encompassed by the scrollable control's client rectangle
                return;
            }
            else if (controlScreenRectangle.Height > scrollableScreenRectangle.Height ||
                controlScreenRectangle.Top < scrollableScreenRectangle.Top)
            {
                // This branch is also taken when the control is taller than the viewport, and the
                // value can then be negative, so the view scrolls down until the control's top
                // sits 20 pixels below the viewport top. Example: viewport top 100 and control top
                // 300 give -180, and the offset grows by 180.
                int pixelsToScrollUp = ((scrollableScreenRectangle.Top -
                    controlScreenRectangle.Top) + padding);

                // Any running transition is unhooked and disposed first, so two transitions never
                // write the offset at the same time.
                if (_autoScrollTransition != null)
                    AutoScrollTransition_Finished(this, new TransitionEventArgs());

                // Initial and Final are positive offsets; each step value is written straight to
                // AutoScrollPosition.
                _autoScrollTransition =
                    new ParabolicTransition1D
                    {
                        Initial = -Scrollable.AutoScrollPosition.Y,
                        Final = (-Scrollable.AutoScrollPosition.Y) - pixelsToScrollUp,
                        Duration = SCROLL_TRANSITION_DURATION,
                        Frequency = SCROLL_SMOOTHNESS,
                        AccelerationEndTime = 82.5,
                        DecelerationBeginTime = 82.5
                    };

                _autoScrollTransition.StepOccurred += AutoScrollPosition_ChangeY;
                _autoScrollTransition.TransitionFinished +=
                    new Transition1D.TransitionEventHandler(AutoScrollTransition_Finished);

                _autoScrollTransition.Start();
            }
            else if (controlScreenRectangle.Bottom > scrollableScreenRectangle.Bottom)
            {
                // Example: control bottom 550 and viewport bottom 500 give 70, which leaves the
                // control's bottom 20 pixels above the viewport's bottom.
                int pixelsToScrollDown = ((controlScreenRectangle.Bottom -
                    scrollableScreenRectangle.Bottom) + padding);

                if (_autoScrollTransition != null)
                    AutoScrollTransition_Finished(this, new TransitionEventArgs());

                _autoScrollTransition =
                    new ParabolicTransition1D
                    {
                        Initial = -Scrollable.AutoScrollPosition.Y,
                        Final = (-Scrollable.AutoScrollPosition.Y) + pixelsToScrollDown,
                        Duration = SCROLL_TRANSITION_DURATION,
                        Frequency = SCROLL_SMOOTHNESS,
                        AccelerationEndTime = 82.5,
                        DecelerationBeginTime = 82.5
                    };

                _autoScrollTransition.StepOccurred += AutoScrollPosition_ChangeY;
                _autoScrollTransition.TransitionFinished +=
                    new Transition1D.TransitionEventHandler(AutoScrollTransition_Finished);

                _autoScrollTransition.Start();
            }
        }

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected ScrollableControl Scrollable
        {
            get { return _scrollable; }
            set
            {
                if (_scrollable == value)
                    return;

                if (_scrollable != null)
                {
                    UnsubscribeFromEvents(_scrollable);
                }

                _scrollable = value;

                if (_scrollable != null)
                {
                    SubscribeToEvents(_scrollable);
                }

                _scrollable.AutoScroll = true;
            }
        }

        protected delegate void NoArgsDelegate();

        /// <summary>
        /// Runs on the timer thread, so it re-invokes itself on the control's UI thread before
        /// touching AutoScrollPosition. Each tick places the control at the motion's position for
        /// the whole milliseconds since release. Once that time reaches the motion's duration, it
        /// snaps to the final position and clears the glide state, and the next tick stops the
        /// timer.
        /// </summary>
        private void DoKineticScroll()
        {
            if (Scrollable.InvokeRequired)
                Scrollable.Invoke(new NoArgsDelegate(DoKineticScroll));
            else
            {
                try
                {
                    if (_motion != null && _lastEventTime > DateTime.MinValue)
                    {
                        // Whole milliseconds since release; the int cast drops the fraction.
                        double milliseconds = (int)(DateTime.UtcNow - _lastEventTime).TotalMilliseconds;
                        if (milliseconds < _motion.Duration)
                        {
                            double position = _motion.GetPosition(milliseconds);
                            Scrollable.AutoScrollPosition =
                                new Point(0, (_initialAutoScrollYPosition - (int)position));
                        }
                        else
                        {
                            Scrollable.AutoScrollPosition =
                                new Point(0, (_initialAutoScrollYPosition - (int)_motion.FinalPosition));
                            _motion = null;
                            _lastEventTime = DateTime.MinValue;
                            _initialAutoScrollYPosition = 0;
                        }
                    }
                    else
                    {
                        // No glide is pending, either because it finished or because a new press
                        // cleared it, so ticking stops.
                        _kineticScrollTimer.Stop();
                    }
                }
                catch
                {
                    // Any failure during a tick ends the glide and resets its state, so later
                    // ticks do nothing.
                    _kineticScrollTimer.Stop();
                    _motion = null;
                    _lastEventTime = DateTime.MinValue;
                    _initialAutoScrollYPosition = 0;
                }
            }
        }

        /// <summary>
        /// Walks the tree breadth-first from root and hooks each control; through ControlAdded,
        /// controls added later get the same handlers.
        /// </summary>
        private void SubscribeToEvents(Control root)
        {
            lock (_eventLock)
            {
                var toSubscribe = new Queue<Control>();
                toSubscribe.Enqueue(root);

                while (toSubscribe.Count > 0)
                {
                    var control = toSubscribe.Dequeue();

                    foreach (Control child in control.Controls)
                    {
                        toSubscribe.Enqueue(child);
                    }

                    // Removing before adding keeps each handler attached at most once, even when a
                    // control is visited again, for example by a repeated ControlAdded.
                    control.ControlAdded -= ControlAdded;
                    control.ControlAdded += ControlAdded;

                    control.ControlRemoved -= ControlRemoved;
                    control.ControlRemoved += ControlRemoved;

                    control.MouseDown -= Descendant_MouseDown;
                    control.MouseDown += Descendant_MouseDown;

                    control.MouseMove -= Descendant_MouseMove;
                    control.MouseMove += Descendant_MouseMove;

                    control.MouseUp -= Descendant_MouseUp;
                    control.MouseUp += Descendant_MouseUp;

                    // Both leaving and entering a control trigger ScrollToControl for that
                    // control.
                    control.Leave -= Descendant_FocusChanged;
                    control.Leave += Descendant_FocusChanged;

                    control.Enter -= Descendant_FocusChanged;
                    control.Enter += Descendant_FocusChanged;
                }
            }
        }

        /// <summary>
        /// Walks the same subtree breadth-first and detaches the mouse and focus handlers.
        /// </summary>
        private void UnsubscribeFromEvents(Control root)
        {
            lock (_eventLock)
            {
                var toUnsubscribe = new Queue<Control>();
                toUnsubscribe.Enqueue(root);

                while (toUnsubscribe.Count > 0)
                {
                    var control = toUnsubscribe.Dequeue();

                    foreach (Control child in control.Controls)
                    {
                        toUnsubscribe.Enqueue(child);
                    }

                    control.MouseDown -= Descendant_MouseDown;
                    control.MouseMove -= Descendant_MouseMove;
                    control.MouseUp -= Descendant_MouseUp;

                    control.Leave -= Descendant_FocusChanged;
                    control.Enter -= Descendant_FocusChanged;
                }
            }
        }

        /// <summary>
        /// Newly added controls and their children get the drag and focus handlers.
        /// </summary>
        private void ControlAdded(object sender, ControlEventArgs e)
        {
            SubscribeToEvents(e.Control);
        }

        private void ControlRemoved(object sender, ControlEventArgs e)
        {
            UnsubscribeFromEvents(e.Control);
        }

        /// <summary>
        /// A left press resets all drag state, stops any running glide so a tap halts it, and
        /// prepares a fresh motion model. The press time becomes the origin of the first velocity
        /// sample. Other buttons are ignored.
        /// </summary>
        public void Descendant_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                _lastAbsolutePosition = Cursor.Position;

                _relativeMouseDownPosition = new System.Drawing.Point(e.X, e.Y);
                _minScrollPosition = Cursor.Position.Y;
                _maxScrollPosition = Cursor.Position.Y;
                _scrolling = false;
                _passedClickThreshold = false;
                _kineticScrollTimer.Stop();
                _motion = new ParabolicMotion1D(SCROLL_SMOOTHNESS);
                _motion.Acceleration = SCROLL_ACCELERATION;
                _lastEventTime = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Only moves with the left button held count. Screen coordinates from Cursor.Position are
        /// used because the sender can be any descendant. Until scrolling starts, the cursor must
        /// be more than 10 pixels from the press point; after that, every move scrolls. Example:
        /// press at Y 400 with offset 100, then move to 412: the delta of 12 passes, the offset
        /// becomes 88, and 12 pixels over 40 ms adds a sample of 0.3.
        /// </summary>
        public void Descendant_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                _minScrollPosition = Math.Min(_minScrollPosition, Cursor.Position.Y);
                _maxScrollPosition = Math.Max(_maxScrollPosition, Cursor.Position.Y);

                if (_scrolling ||
                    Math.Abs(_lastAbsolutePosition.Y - Cursor.Position.Y) > SCROLL_THRESHOLD)
                {
                    // Determine how much we have moved
                    var yDelta = (Cursor.Position.Y - _lastAbsolutePosition.Y);
                    var yInitial = -Scrollable.AutoScrollPosition.Y;
                    var yFinal = yInitial - yDelta;

                    Scrollable.AutoScrollPosition = new Point(0, yFinal);

                    DateTime currentEventTime = DateTime.UtcNow;

                    double elapsedMs = (currentEventTime - _lastEventTime).TotalMilliseconds;
                    double currentVelocity = elapsedMs > 0 ? ((double)Cursor.Position.Y - (double)_lastAbsolutePosition.Y) / 
                        elapsedMs : 0;

                    // Zero samples, including events in the same millisecond, are not queued.
                    if (currentVelocity != 0)
                        _velocities.Enqueue(currentVelocity);

                    if (_velocities.Count > SCROLL_VELOCITY_SAMPLES)
                        _velocities.Dequeue();

                    _lastAbsolutePosition = Cursor.Position;
                    _lastEventTime = currentEventTime;
                    // Scrolling counts as started only when the offset really moved, so a drag
                    // against a scroll limit does not arm the glide.
                    _scrolling = (_scrolling || yInitial != -Scrollable.AutoScrollPosition.Y);
                    _passedClickThreshold = (_passedClickThreshold ||
                        (Math.Abs(_maxScrollPosition - _minScrollPosition) > CLICK_THRESHOLD));
                }
            }
        }

        /// <summary>
        /// Handles a release of any button. After real scrolling, it averages the queued velocities
        /// into the motion's initial velocity and starts the glide from the current offset, with
        /// the release as its time origin. The finally block clears the per-press positions and
        /// samples whether or not a glide starts.
        /// </summary>
        public void Descendant_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (_scrolling && _motion != null)
                {
                    double velocityMagnitude = 0.0;

                    foreach (var velocity in _velocities)
                    {
                        velocityMagnitude += velocity;
                    }

                    // Example: samples 0.2, 0.4 and 0.3 average to 0.3 pixels per millisecond.
                    velocityMagnitude /= _velocities.Count;

                    _motion.InitialVelocity = velocityMagnitude;
                    _lastEventTime = DateTime.UtcNow;
                    _initialAutoScrollYPosition = -Scrollable.AutoScrollPosition.Y;
                    _kineticScrollTimer.Start();
                }
            }

            finally
            {

                _lastAbsolutePosition = System.Drawing.Point.Empty;
                _relativeMouseDownPosition = System.Drawing.Point.Empty;
                _velocities.Clear();
            }
        }

        /// <summary>
        /// Sender is the control that gained or lost focus; anything that is not a Control becomes
        /// null, which ScrollToControl ignores.
        /// </summary>
        public void Descendant_FocusChanged(object sender, EventArgs e)
        {
            ScrollToControl(sender as Control);
        }

        private void KineticScrollTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            DoKineticScroll();
        }

        /// <summary>
        /// Transition steps can arrive off the UI thread, so the handler re-invokes itself there
        /// before writing the step value as the new offset.
        /// </summary>
        private void AutoScrollPosition_ChangeY(object sender, TransitionEventArgs e)
        {
            if (Scrollable.InvokeRequired)
            {
                Scrollable.Invoke(new Transition1D.TransitionEventHandler(
                    AutoScrollPosition_ChangeY), new object[] { sender, e });
            }
            else
                Scrollable.AutoScrollPosition = new Point(0, (int)e.Value);
        }

        /// <summary>
        /// Unhooks and disposes the current transition and does nothing when none exists; it is
        /// also called directly before a new transition starts.
        /// </summary>
        private void AutoScrollTransition_Finished(object sender, TransitionEventArgs e)
        {
            if (_autoScrollTransition != null)
            {
                _autoScrollTransition.StepOccurred -= AutoScrollPosition_ChangeY;
                _autoScrollTransition.TransitionFinished -= AutoScrollTransition_Finished;
                _autoScrollTransition.Dispose();
                _autoScrollTransition = null;
            }
        }

        /// <summary>
        /// Detaches the mouse and focus handlers from the current control tree.
        /// </summary>
        public void Dispose()
        {
            UnsubscribeFromEvents(_scrollable);
        }
    }
}
