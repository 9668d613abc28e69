/*
 * Shows a text message in the common dialog, with an optional message ID line above it, OK and
 * optional Cancel buttons, and drag scrolling over the text. Every constructor runs through the
 * showMousePointer constructor, which builds the labels, hooks their mouse events to the base
 * class's drag handlers, and hooks the message label's resize to MessageLabel_Resize. When the
 * message label changes height, the panel and the form change by the same amount, so the buttons
 * stay below the text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalveRio.Pos.Terminal.UI.Dialogs
{
    public partial class MessageDialog : CommonDialog
    {    
        /// <summary>
        /// Height seen at the last resize, kept so MessageLabel_Resize can work out the change
        /// rather than a size.
        /// </summary>
        private int _lastLabelHeight;

        public MessageDialog() : this(true)
        {
        }

        public MessageDialog(bool showMousePointer)
            : base(showMousePointer)
        {
            // Must run before the wiring below, since it creates both labels.
            InitializeComponent();

            //Wire up supporting events
            _idLabel.MouseDown += new MouseEventHandler(MessagePanel_MouseDown);
            // The labels are children of the message panel and get the mouse events over their own
            // area, so they pass them to the same drag-scroll handlers.
            _idLabel.MouseMove += new MouseEventHandler(MessagePanel_MouseMove);
            _idLabel.MouseUp   += new MouseEventHandler(MessagePanel_MouseUp);
            _messageLabel.MouseDown += new MouseEventHandler(MessagePanel_MouseDown);
            _messageLabel.MouseMove += new MouseEventHandler(MessagePanel_MouseMove);
            _messageLabel.MouseUp   += new MouseEventHandler(MessagePanel_MouseUp);

            _messageLabel.Resize += new EventHandler(MessageLabel_Resize);
            // Seeded from the height InitializeComponent left, so the first resize is measured
            // from there.
            _lastLabelHeight = _messageLabel.Height;
        }

        public MessageDialog(string message, string title, bool includeCancelButton, string[] buttonText)
            : this(message, true, title, includeCancelButton, buttonText)
        {
        }

        /// <summary>
        /// Drag scrolling and the resize for long text are wired as in the other constructors.
        /// </summary>
        private MessageDialog(string message, bool showMousePointer, string title, bool includeCancelButton, string[] buttonText)
            : this(showMousePointer)
        {
            // Message is set after the resize wiring, so long text fires MessageLabel_Resize and
            // enlarges the form.
            Title = title;
            Message = message;
            IncludeCancelButton = includeCancelButton;

            // Null or empty keeps the designer texts; the first entry renames OK, the second
            // renames Cancel, and any further entries are ignored.
            if (buttonText != null && buttonText.Length > 0)
            {
                OKButtonText = buttonText[0];
                if (buttonText.Length > 1)
                    CancelButtonText = buttonText[1];
            }
        }

        protected void MessageLabel_Resize(object sender, EventArgs e)
        {
            //Calculate how much our label resized
            int newLabelHeight = _messageLabel.Height;
            // A label that grows from 16 to 48 pixels gives a diff of 32, so the panel and the
            // form each gain 32; shrinking gives a negative diff.
            int diff = newLabelHeight - _lastLabelHeight;
            _lastLabelHeight = newLabelHeight;

            //Enlarge the panel that the message is in to "push" the buttons (OK/Cancel, etc.) away
            _messagePanel.Height += diff;
            this.Height += diff;
        }


        #region Properties

        public string Message
        {
            set {_messageLabel.Text = value;}
        }

        public string MessageID
        {
            set 
            { 
                _idLabel.Text = value;

                if (_idLabel.Text == string.Empty)
                {
                    _idLabel.Visible = false;
                    _messageLabel.Location = new Point(21, 21);
                }
                else
                {
                    _idLabel.Visible = true;
                    // With the ID label 16 pixels high, the message starts at y = 58.
                    _messageLabel.Location = new Point(21,42 + _idLabel.ClientRectangle.Height);
                }
            }
        }


        #endregion

        #region Public Static Methods

        public static DialogResult Show(string message, bool showMousePointer, string title, bool includeCancelButton, string[] buttonText)
        {
            MessageDialog dlg = new MessageDialog(message, showMousePointer, title, includeCancelButton, buttonText);
            // The OK and Cancel handlers in the base class set OK or Cancel before closing.
            return dlg.ShowDialog();
        }


        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // New delegate instances still remove the handlers, because delegates compare
                // equal by target and method.
                _idLabel.MouseDown -= new MouseEventHandler(MessagePanel_MouseDown);
                _idLabel.MouseMove -= new MouseEventHandler(MessagePanel_MouseMove);
                _idLabel.MouseUp -= new MouseEventHandler(MessagePanel_MouseUp);
                _messageLabel.MouseDown -= new MouseEventHandler(MessagePanel_MouseDown);
                _messageLabel.MouseMove -= new MouseEventHandler(MessagePanel_MouseMove);
                _messageLabel.MouseUp -= new MouseEventHandler(MessagePanel_MouseUp);
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
