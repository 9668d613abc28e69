using System;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using System.Collections.Generic;
using DalveRio.Pos.Terminal.UI.Motion;

namespace DalveRio.Pos.Terminal.UI.Dialogs
{
    public partial class CommonDialog : Form
    {
        public const string defaultFont = "Segoe UI";

        #region Member Variables

        /// <summary>
        /// This is used to do smooth continuous scrolling in the message area.
        /// </summary>
        private System.Timers.Timer _kineticScrollTimer;
        private const int SCROLL_THRESHOLD = 10; //Number of pixels mouse has to move before triggering scrolling
        private const double SCROLL_ACCELERATION = -0.0001; //pixels per millisecond per millisecond
        private const int SCROLL_SMOOTHNESS = 60; //Number of milliseconds the scrolling animation should take
        private const int SCROLL_VELOCITY_SAMPLES = 5; //Number of previous scroll values to look at for getting initial y-velocity
        
        private Point _lastAbsolutePosition = Point.Empty;
        private Point _relativeMouseDownPosition = Point.Empty;
        private bool _scrolling = false;

        private ParabolicMotion1D _motion = null;
        private DateTime _lastEventTime = DateTime.MinValue;
        private int _initialAutoScrollYPosition = 0;

        private Queue<double> _velocities = new Queue<double>();

        #endregion
    
        #region Constructors

        public CommonDialog()
        {
            InitializeComponent();
            
            _titlePanel.BackColor = PtaColor.Blue4;
            _buttonPanel.BackColor = PtaColor.Blue4;
            _cancelButton.BackColor = PtaColor.Blue6;
            _okButton.BackColor = PtaColor.Blue6;
            _titleLabel.ForeColor = PtaColor.Black;
            _messagePanel.BackColor = PtaColor.Gray1;
        }

        /// <summary>
        /// Constructor for when we want to permit dialogs without a visible mouse pointer to have scrolling ability.
        /// We can't always show a visible mouse pointer on every dialog (i.e., a modal dialog with some fancy spinning icon 
        /// on top of the mouse pointer), but we still want messages in this modal dialog to be scrollable.  You can do that now.
        /// </summary>
        /// <param name="showMousePointer"></param>
        public CommonDialog(bool showMousePointer)
            : this()
        {
            _okButton.ShowMouseOverEffects = showMousePointer;            
        }

        #endregion

        #region Properties

        public string Title
        {
            set 
            {
                this.Text = value;
                _titleLabel.Text = value;
            }
        }

        public string OKButtonText
        {
            set 
            {
                _okButton.Text = value;
            }
        }

        public string CancelButtonText
        {
            set 
            {
                _cancelButton.Text = value;
            }
        }

        /// <summary>
        /// Without Cancel the OK button moves into Cancel's right-hand spot. Setting false does not
        /// hide a Cancel button that was already shown.
        /// </summary>
        public bool IncludeCancelButton
        {
            set
            {
                if (value)
                {
                    _okButton.Location = new Point(161, 13);
                    _cancelButton.Visible = true;
                    _cancelButton.Location = new Point(277, 13);
                }
                else
                {
                    _okButton.Location = new Point(277, 13);
                }
            }            
        }

        public Image DialogIcon
        {
            set { _titlePictureBox.Image = value; }
        }

        #endregion

        #region OK / Cancel Button Event Handlers
        
        void OkButton_Click(object sender, EventArgs e)
        {            
            this.DialogResult = DialogResult.OK;
            Close();
        }

        void _cancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion

        #region Event Handlers

        private void ButtonPanel_Paint(object sender, PaintEventArgs e)
        {
            Rectangle border = _buttonPanel.ClientRectangle;

            //control, width, style, color, style, color, style, color, style, color, style            
            ControlPaint.DrawBorder(e.Graphics, _buttonPanel.ClientRectangle,
                Color.Transparent, 0, ButtonBorderStyle.Solid,   //left
                Color.FromArgb(230, 230, 230), 1, ButtonBorderStyle.Solid,   //top
                Color.Transparent, 0, ButtonBorderStyle.Solid,  //right
                Color.Transparent, 0, ButtonBorderStyle.Solid);  //bottom                   
        }


        private void ButtonPanel_Resize(object sender, EventArgs e)
        {
            // The whole form is redrawn so the button panel's top border is painted again at its
            // new size.
            this.Invalidate();
        }


        /// <summary>
        /// Handles the MouseDown event of the _messagePanel control.
        /// Essentially, when the mouse is down, it captures the necessary position information
        /// for subsequent "mouse move" events.  If the left button is pressed, this method
        /// resets the scrolling control element so that subsequent motion will enable scrolling.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        protected void MessagePanel_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                _lastAbsolutePosition = System.Windows.Forms.Cursor.Position;
                _relativeMouseDownPosition = new Point(e.X, e.Y);

                _scrolling = false;

                // Pressing stops any running momentum so the finger catches the content in place.
                _kineticScrollTimer.Stop();

                // A fresh motion is built on every press, so MouseUp always has one to give its
                // initial velocity.
                _motion = new ParabolicMotion1D(SCROLL_SMOOTHNESS);
                _motion.Acceleration = SCROLL_ACCELERATION;
                _lastEventTime = DateTime.UtcNow;
            }
        }


        /// <summary>
        /// Handles the MouseMove event of the _messagePanel control.
        /// Essentially, when the mouse is down AND the mouse moves a significant amount, 
        /// this enables scrolling in the message area.  Since a simple "click" of the 
        /// mouse carries with it a trivial amount of movement, we need to distinguish
        /// between intentional scrolling versus a simple click on the nearest button.
        /// That distinction is what the SCROLL_THRESHOLD is used for.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        protected void MessagePanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The threshold applies only until scrolling has begun; after that every move
                // scrolls, so small drags stay treated as clicks but a started drag never stalls.
                if( _scrolling || Math.Abs(_lastAbsolutePosition.Y - Cursor.Position.Y) > SCROLL_THRESHOLD)
                {
                    // dy is measured from the press point within the control, so as the content
                    // moves under the finger the offset keeps the grabbed spot under the pointer.
                    int dy = e.Y - _relativeMouseDownPosition.Y;

                    // AutoScrollPosition reads back negative but is set with positive values, so
                    // the getter is negated to get the offset. For example a read of (0, -40)
                    // means 40 pixels scrolled.
                    int oldAutoScrollY = -_messagePanel.AutoScrollPosition.Y;
                    int newAutoScrollY = oldAutoScrollY - dy;

                    _messagePanel.AutoScrollPosition = new Point(0, newAutoScrollY);

                    //Gather velocities so we can have initial velocity for 
                    //kinectic scrolling appropriate to the user's input.
                    DateTime now = DateTime.UtcNow;
                    // Velocity is in screen pixels per millisecond, comparing cursor positions
                    // between events. _lastEventTime is updated on every move, so each sample is
                    // taken over the last step only.
                    double elapsedMs = (now - _lastEventTime).TotalMilliseconds;
                    double velocity = elapsedMs > 0 ? ((double)(System.Windows.Forms.Cursor.Position.Y - _lastAbsolutePosition.Y)) / 
                        elapsedMs : 0;

                    //only worried about velocities if the mouse actually moved!
                    if (velocity != 0)
                        _velocities.Enqueue(velocity);

                    //Keep track of only so many events
                    if (_velocities.Count > SCROLL_VELOCITY_SAMPLES)
                        _velocities.Dequeue();
                    
                    //update latest position information
                    _lastAbsolutePosition = System.Windows.Forms.Cursor.Position;
                    _lastEventTime = now;

                    // Scrolling starts only once the panel has really moved; a drag past the
                    // threshold on content that cannot scroll leaves this false, so MouseUp starts
                    // no momentum.
                    _scrolling = _scrolling || (oldAutoScrollY != -_messagePanel.AutoScrollPosition.Y);
                }
            }
        }

        /// <summary>
        /// Handles the MouseUp event of the _messagePanel control.
        /// The primary purpose of this event handler is to calculate an initial velocity 
        /// and send it along with the acceleration constant to the kinectic scrolling timer.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        protected void MessagePanel_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (_scrolling)
                {
                    double initialVelocity = 0;
                    foreach (double velocity in _velocities)
                        initialVelocity += velocity;
                    // _velocities can be empty if the cursor never changed screen Y, making this
                    // 0/0 and the velocity NaN; the timer's catch then stops the motion.
                    initialVelocity /= _velocities.Count;

                    _motion.InitialVelocity = initialVelocity;

                    _lastEventTime = DateTime.UtcNow;
                    // The momentum is applied as an offset from where the drag left the panel, in
                    // the same positive units as the setter.
                    _initialAutoScrollYPosition = -_messagePanel.AutoScrollPosition.Y;
                    _kineticScrollTimer.Start();
                }
            }
            finally
            {
                // Reset in finally so that an exception while starting momentum still leaves the
                // next press starting fresh.
                _lastAbsolutePosition = Point.Empty;
                _relativeMouseDownPosition = Point.Empty;
                _scrolling = false;
                _velocities.Clear();
            }
        }

        private void KineticScrollTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            DoKineticScroll();
        }


        private void CommonDialog_Load(object sender, EventArgs e)
        {
            // The timer is made on Load and not in the constructor; a press before Load would
            // reach a null timer in MouseDown.
            if (_kineticScrollTimer == null)
            {
                _kineticScrollTimer = new System.Timers.Timer();
                _kineticScrollTimer.Elapsed += KineticScrollTimer_Elapsed;
                // 16 ms is about 60 ticks a second, roughly one for each redraw of a 60 Hz screen.
                _kineticScrollTimer.Interval = 16; //at least 60 fps
            }
        }

        private void CommonDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The Elapsed handler is removed before the timer is stopped so that no tick already
            // queued runs against a closing form.
            if (_kineticScrollTimer != null)
            {
                _kineticScrollTimer.Elapsed -= KineticScrollTimer_Elapsed;
                _kineticScrollTimer.Stop();
                _kineticScrollTimer.Dispose();
                _kineticScrollTimer = null;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Runs on a thread-pool thread when called from System.Timers.Timer, so the work is sent
        /// to the UI thread. ObjectDisposedException means the form went away between tick and
        /// Invoke.
        /// </summary>
        private void DoKineticScroll()
        {
            if (_messagePanel.InvokeRequired)
            {
                try
                {
                    Invoke(new NoArgsDelegate(DoKineticScroll));
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
            }
            else
            {
                try
                {
                    if (_motion != null && _lastEventTime > DateTime.MinValue)
                    {
                        // Time is measured from MouseUp, so a tick that comes late still puts the
                        // content where the motion curve says it should be.
                        int msPassed = (int)((DateTime.UtcNow - _lastEventTime).TotalMilliseconds);

                        //test to see if we've reached motion to whichever we've surpassed.
                        if (msPassed < _motion.Duration)
                        {
                            double x = _motion.GetPosition(msPassed);
                            _messagePanel.AutoScrollPosition = new Point(0, _initialAutoScrollYPosition - (int)x);
                        }
                        else
                        {
                            // On the last tick the panel is snapped to the final position of the
                            // motion, so rounding over the steps does not leave it short.
                            _messagePanel.AutoScrollPosition = new Point(0, _initialAutoScrollYPosition - (int)(_motion.FinalPosition));
                            _motion = null;
                            _lastEventTime = DateTime.MinValue;
                            _initialAutoScrollYPosition = 0;
                        }
                    }
                    else
                    {
                        // The timer keeps running after the motion ends and is stopped on the next
                        // tick, when _motion is null.
                        _kineticScrollTimer.Stop(); //stop the timer
                    }
                }
                catch
                {
                    _kineticScrollTimer.Stop();
                    _motion = null;
                    _lastEventTime = DateTime.MinValue;
                    _initialAutoScrollYPosition = 0;
                }
            }
        }
        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && _kineticScrollTimer != null)
            {
                _kineticScrollTimer.Elapsed -= KineticScrollTimer_Elapsed;
                _kineticScrollTimer.Stop();
                _kineticScrollTimer.Dispose();
                _kineticScrollTimer = null;
            }

            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Member Delegates
        private delegate void NoArgsDelegate();
        #endregion
    }
}
