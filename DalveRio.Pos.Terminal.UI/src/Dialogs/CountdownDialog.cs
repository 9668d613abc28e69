using System.Windows.Forms;
using System.Timers;

namespace DalveRio.Pos.Terminal.UI.Dialogs
{
    public partial class CountdownDialog : CommonDialog
    {
        private System.Timers.Timer _countdownTimer;
        private int _timeRemaining;

        public CountdownDialog(int duration) : this(duration, true)
        {}

        public CountdownDialog(int duration, bool showMousePointer)
            : base(showMousePointer)
        {            
            InitializeComponent();

            // A System.Timers.Timer ticks on a thread-pool thread, so each tick is passed through
            // Countdown to the UI thread.
            _countdownTimer = new System.Timers.Timer();
            _countdownTimer.Elapsed += CountdownTimer_Elapsed;
            _countdownTimer.Interval = 1000;

            _timeRemaining = duration;
            _countdownLabel.Text = _timeRemaining.ToString();

            //all wired up and ready -- let's kick off the timer!
            _countdownTimer.Start();
        }

        public string PreCountdownMessage
        {
            set {_preCountdownLabel.Text = value;}
        }

        public string PostCountdownMessage
        {
            set {_postCountdownLabel.Text = value;}
        }
        private void Countdown()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new NoArgCallback(this.Countdown));
            }
            else
            {
                //decrement the counter
                _timeRemaining--;

                //if we have reached zero, shut down and close the dialog
                if (_timeRemaining < 0)
                {
                    _countdownTimer.Stop();
                    // A timeout closes with DialogResult.Abort, so callers can tell it apart from
                    // OK or Cancel (closing a modal form turns None into Cancel).
                    this.DialogResult = System.Windows.Forms.DialogResult.Abort;
                    this.Close();
                }

                //and update the display...
                else _countdownLabel.Text = _timeRemaining.ToString();
            }
        }

        private void CountdownTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            Countdown();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_countdownTimer != null)
                {
                    _countdownTimer.Stop();
                    _countdownTimer.Dispose();
                    _countdownTimer = null;
                }

                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Member Classes and Delegates
        private delegate void NoArgCallback();

        #endregion
    }
}
