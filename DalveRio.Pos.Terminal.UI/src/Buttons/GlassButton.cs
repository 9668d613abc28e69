/*
 * Draws a WinForms button entirely by hand as layered rounded shapes. The layers are a base fill,
 * the clipped background image, a translucent glass tint, a top-half highlight gradient, the text,
 * a glare that follows the mouse, a border and, when disabled, a gray wash. Mouse and enabled
 * handlers wired in InitializeComponent update a private State value and the last mouse point, and
 * OnPaint reads both to decide which layers to draw. Every property setter ends in DoPaint, and
 * all rounded paths share the four corner radius fields.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DalveRio.Pos.Terminal.UI.Shapes;

namespace DalveRio.Pos.Terminal.UI.Buttons
{
    public class GlassButton : FontFitButton
    {
        /// <summary>
        /// ResizeRedraw makes any size change repaint the whole control, which the layers need
        /// because each is sized from the current client area; double buffering keeps the many
        /// overlapping fills from flickering.
        /// </summary>
        public GlassButton()
        {
            InitializeComponent();

            // We will take care of this stuff
            //
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        #region Button State
        /// <summary>
        /// MouseEnter sets Highlight, MouseDown sets Pressed, MouseUp sets Highlight or Normal,
        /// MouseLeave sets Normal, and EnabledChanged sets Normal or Disabled. OnPaint draws the
        /// glare only for Highlight and Pressed, and Disabled swaps the top highlight for a gray
        /// wash.
        /// </summary>
        private enum State
        {
            Normal = 0,
            Highlight = 1,
            Pressed = 2,
            Disabled = 3
        };
        #endregion

        #region Properties

        /// <summary>
        /// Color of the glass overlay to paint on the button
        /// </summary>
        public Color GlassColor
        {
            get { return _glassColor; }
            set
            {
                _glassColor = value;
                // Each setter in this region stores the value and then calls DoPaint, so the
                // change shows on the next paint unless BlockInvalidate is set.
                DoPaint();
            }
        }

        /// <summary>
        /// The base color of the button
        /// </summary>
        public Color BaseColor
        {
            get { return _baseColor; }
            set
            {
                _baseColor = value;
                DoPaint();
            }
        }

        /// <summary>
        /// Sets the value of for all corners.
        /// </summary>
        public float CornerRadius
        {
            // Write-only: it copies one value into all four corner fields and repaints once, so
            // reading back has to go through the per-corner properties; setting 8 gives every
            // corner a radius of 8.
            set
            {
                _tlCornerRadius = value;
                _trCornerRadius = value;
                _brCornerRadius = value;
                _blCornerRadius = value;
                DoPaint();
            }
        }

        /// <summary>
        /// Sets/Gets the value of the Top-Left corner when rounded.
        /// </summary>
        public float TopLeftCornerRadius
        {
            get { return _tlCornerRadius; }
            set
            {
                _tlCornerRadius = value;
                DoPaint();
            }
        }

        /// <summary>
        /// Sets/Gets the value of the Top-Right corner when rounded.
        /// </summary>
        public float TopRightCornerRadius
        {
            get { return _trCornerRadius; }
            set
            {
                _trCornerRadius = value;
                DoPaint();
            }
        }

        /// <summary>
        /// Sets/Gets the value of the Bottom-Right corner when rounded.
        /// </summary>
        public float BottomRightCornerRadius
        {
            get { return _brCornerRadius; }
            set
            {
                _brCornerRadius = value;
                DoPaint();
            }
        }

        /// <summary>
        /// Sets/Gets the value of the Bottom-Left corner when rounded.
        /// </summary>
        public float BottomLeftCornerRadius
        {
            get { return _blCornerRadius; }
            set
            {
                _blCornerRadius = value;
                DoPaint();
            }
        }

        /// <summary>
        /// Opacity of the overlay glass (0-255)
        /// Default alpha is 50
        /// </summary>
        public int GlassAlpha
        {
            get { return _glassAlpha; }
            set
            {
                // Used as the alpha argument of Color.FromArgb in OnPaint, so a value outside
                // 0–255 makes that call throw during painting, and the exception lands in
                // OnPaint's message box.
                _glassAlpha = value;
                DoPaint();
            }
        }

        /// <summary>
        /// Color of the mouse-over highlight
        /// Default color is Color.White
        /// </summary>
        public Color HighlightColor
        {
            get { return _highlightColor; }
            set
            {
                _highlightColor = value;
                DoPaint();
            }
        }

        /// <summary>
        /// Opacity of the mouse-over highlight (0-255)
        /// Default alpha is 150
        /// </summary>
        public int HighlightAlpha
        {
            get { return _highlightAlpha; }
            set
            {
                // Also divided by 3 for the lower end of the top-half gradient: the default 150
                // fades from 150 at the top to 50 at the middle of the button.
                _highlightAlpha = value;
                DoPaint();
            }

        }

        #endregion
        #region Other Attributes
        /// <summary>
        /// Current state of the button
        /// </summary>
        private State _buttonState = State.Normal;

        /// <summary>
        /// Opacity of the glassoverlay
        /// </summary>
        private int _glassAlpha = 50;

        /// <summary>
        /// Color of the mouse-over highlight
        /// </summary>
        private Color _highlightColor = Color.White;

        /// <summary>
        /// Opacity of the mouse-over highlight
        /// </summary>
        private int _highlightAlpha = 150;

        /// <summary>
        /// Mouse position - used to position the glare
        /// </summary>
        private Point _mousePoint = Point.Empty;
        #endregion
        #region Private Methods
        /// <summary>
        /// Returns a format object that aligns a string as given
        /// </summary>
        /// <returns></returns>
        private StringFormat StringFormatAlignment(ContentAlignment textalign)
        {
            // The first switch picks the vertical LineAlignment from the row of the
            // ContentAlignment, the second the horizontal Alignment from its column; BottomRight
            // gives Far and Far, and a value outside the nine leaves the StringFormat defaults.
            StringFormat drawformat = new StringFormat();

            // Set Alignment
            switch (textalign)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.TopCenter:
                case ContentAlignment.TopRight:
                    drawformat.LineAlignment = StringAlignment.Near;
                    break;
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.MiddleRight:
                    drawformat.LineAlignment = StringAlignment.Center;
                    break;
                case ContentAlignment.BottomLeft:
                case ContentAlignment.BottomCenter:
                case ContentAlignment.BottomRight:
                    drawformat.LineAlignment = StringAlignment.Far;
                    break;
            }

            switch (textalign)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.BottomLeft:
                    drawformat.Alignment = StringAlignment.Near;
                    break;
                case ContentAlignment.TopCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.BottomCenter:
                    drawformat.Alignment = StringAlignment.Center;
                    break;
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight:
                    drawformat.Alignment = StringAlignment.Far;
                    break;
            }
            return drawformat;
        }

        private void DoPaint()
        {
            // Setting BlockInvalidate lets a caller change several properties without a repaint
            // for each; clearing it does not repaint by itself, so the caller has to invalidate
            // afterwards.
            if (!this.BlockInvalidate) this.Invalidate();
        }
        #endregion
        #region Events

        /// <summary>
        /// Refresh the control when the mouse enters
        /// </summary>
        private void GlassButton_MouseEnter(object sender, EventArgs e)
        {
            if (ShowMouseOverEffects)
            {
                _buttonState = State.Highlight;
                // MouseEnter's EventArgs carries no position, so the cursor's screen position is
                // converted to client coordinates to place the glare; with ShowMouseOverEffects
                // off the state is left as it was.
                _mousePoint = this.PointToClient(Cursor.Position);
                DoPaint();
            }
        }

        /// <summary>
        /// Refresh the control when the mouse button goes down
        /// </summary>
        private void GlassButton_MouseDown(object sender, MouseEventArgs e)
        {
            // Runs for any mouse button and regardless of ShowMouseOverEffects, and the press
            // point becomes the centre of the Pressed glare.
            _buttonState = State.Pressed;
            _mousePoint = e.Location;
            DoPaint();
        }

        /// <summary>
        /// Refresh the control when the mouse moves
        /// </summary>
        private void GlassButton_MouseMove(object sender, MouseEventArgs e)
        {
            // Repaints on every move, so the Highlight glare follows the cursor horizontally and
            // the Pressed glare follows it in both axes.
            _mousePoint = e.Location;
            DoPaint();
        }

        /// <summary>
        /// Refresh the control when the mouse button is released
        /// </summary>
        private void GlassButton_MouseUp(object sender, MouseEventArgs e)
        {
            // After release the pointer is taken to still be over the button, so the state returns
            // to Highlight when effects are on and to Normal otherwise.
            if (ShowMouseOverEffects)
            {
                _buttonState = State.Highlight;
            }
            else
            {
                _buttonState = State.Normal;
            }
            DoPaint();

        }

        /// <summary>
        /// Refresh the control when the mouse moves out
        /// </summary>
        private void GlassButton_MouseLeave(object sender, EventArgs e)
        {
            // With effects off nothing changes here, so a Pressed state set by MouseDown is
            // cleared only by the following MouseUp.
            if (ShowMouseOverEffects)
            {
                _buttonState = State.Normal;
                DoPaint();
            }
        }

        /// <summary>
        /// Properly repaint the button when it is Enabled or Disabled
        /// </summary>
        private void GlassButton_EnabledChanged(object sender, EventArgs e)
        {
            if (this.Enabled)
                _buttonState = State.Normal;
            else
                _buttonState = State.Disabled;
            DoPaint();

        }

        #endregion
        #region Overridden methods

        /// <summary>
        /// Paints the button
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                // The base paint runs first and each block below draws over the ones before it, so
                // moving a block changes which layer covers which.
                base.OnPaint(e);

                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;

                // Draw background
                Rectangle r = this.ClientRectangle;
                // Shrinks the rectangle by one pixel so its right and bottom edges fall inside the
                // client area: a 100×40 button gives a path from (0,0) to (99,39).
                r.Width--;
                r.Height--;

                using (RoundedRectangle rr = new RoundedRectangle())
                {
                    rr.Rectangle = r;
                    rr.TopLeftCornerRadius = TopLeftCornerRadius;
                    rr.TopRightCornerRadius = TopRightCornerRadius;
                    rr.BottomLeftCornerRadius = BottomLeftCornerRadius;
                    rr.BottomRightCornerRadius = BottomRightCornerRadius;
                    using (SolidBrush brush = new SolidBrush(BaseColor))
                    {
                        e.Graphics.FillPath(brush, rr.GraphicsPath);
                    }

                }


                // Insets one more pixel on every side for the image and glass layers, leaving the
                // outer ring for the border: 0,0,99,39 becomes 1,1,97,37.
                r.X++;
                r.Y++;
                r.Width -= 2;
                r.Height -= 2;


                using (RoundedRectangle rr = new RoundedRectangle())
                {
                    rr.Rectangle = r;
                    rr.TopLeftCornerRadius = TopLeftCornerRadius;
                    rr.TopRightCornerRadius = TopRightCornerRadius;
                    rr.BottomLeftCornerRadius = BottomLeftCornerRadius;
                    rr.BottomRightCornerRadius = BottomRightCornerRadius;

                    // The image is stretched over the full client rectangle, but this clip trims
                    // it to the inset rounded shape so it does not spill past the corners.
                    e.Graphics.SetClip(rr.GraphicsPath);

                    // Draw the standard windows forms button background image
                    if (this.BackgroundImage != null)
                    {
                        e.Graphics.DrawImage(this.BackgroundImage, this.ClientRectangle);
                    }
                    e.Graphics.ResetClip();


                }


                // Draw "glass" effect
                using (RoundedRectangle rr = new RoundedRectangle())
                {
                    rr.Rectangle = r;
                    rr.TopLeftCornerRadius = TopLeftCornerRadius;
                    rr.TopRightCornerRadius = TopRightCornerRadius;
                    rr.BottomLeftCornerRadius = BottomLeftCornerRadius;
                    rr.BottomRightCornerRadius = BottomRightCornerRadius;

                    using (SolidBrush sb = new SolidBrush(Color.FromArgb(GlassAlpha, GlassColor)))
                    {
                        e.Graphics.FillPath(sb, rr.GraphicsPath);
                    }

                }


                // Draw highlight
                if (_buttonState != State.Disabled)
                {
                    // The highlight spans the top half of the full client area rather than the
                    // inset, so a 100×40 button gets 0,0,100,20; only its top corners are rounded,
                    // giving a straight lower edge across the middle.
                    r = new Rectangle(0, 0, this.Width, (this.Height / 2));

                    using (RoundedRectangle rr = new RoundedRectangle())
                    {
                        rr.Rectangle = r;
                        rr.TopLeftCornerRadius = TopLeftCornerRadius;
                        rr.TopRightCornerRadius = TopRightCornerRadius;
                        rr.BottomRightCornerRadius = 0.0f;
                        rr.BottomLeftCornerRadius = 0.0f;

                        // The vertical gradient runs over the path's bounds from HighlightAlpha at
                        // the top to a third of it at the bottom, using integer division: 150
                        // fades to 50, and 100 fades to 33.
                        using (LinearGradientBrush brush = new LinearGradientBrush(
                                rr.GraphicsPath.GetBounds(),
                                Color.FromArgb(HighlightAlpha, HighlightColor),
                                Color.FromArgb(HighlightAlpha / 3, HighlightColor),
                                LinearGradientMode.Vertical))
                        {
                            e.Graphics.FillPath(brush, rr.GraphicsPath);
                        }
                    }
                }

                // Draw text

                StringFormat format = StringFormatAlignment(this.TextAlign);
                // Text is laid out in the client area minus Padding: a 100×40 button with 5 on
                // each side gives 5,5,90,30.
                r = new Rectangle(this.Padding.Left, this.Padding.Top, this.ClientRectangle.Width-(this.Padding.Left+this.Padding.Right), this.ClientRectangle.Height-(this.Padding.Top+this.Padding.Bottom));

                e.Graphics.DrawString(Text, this.Font, new SolidBrush(this.ForeColor), r, format);


                // Draw mouse highlight
                if (_buttonState == State.Highlight || _buttonState == State.Pressed)
                {

                    using (RoundedRectangle rr = new RoundedRectangle())
                    {
                        // The glare is clipped to a rounded shape over the padded text rectangle
                        // r, not the full button, so Padding also narrows the area where the glare
                        // can appear.
                        rr.Rectangle = r;
                        rr.TopLeftCornerRadius = TopLeftCornerRadius;
                        rr.TopRightCornerRadius = TopRightCornerRadius;
                        rr.BottomLeftCornerRadius = BottomLeftCornerRadius;
                        rr.BottomRightCornerRadius = BottomRightCornerRadius;
                        e.Graphics.SetClip(rr.GraphicsPath);

                        using (GraphicsPath gp = new GraphicsPath())
                        {
                            if (_buttonState == State.Highlight)
                            {
                                // Hover glare: an ellipse twice the button's width, centred on the
                                // mouse X, starting 10 pixels above the middle and Height+11 tall,
                                // so mouse Y does not move it. For 100×40 with the mouse at x=30
                                // it spans x −70 to 130 and y 10 to 61.
                                gp.AddEllipse(_mousePoint.X - this.Width, this.Height / 2 - 10,
                                    this.Width * 2, this.Height + 11);
                            }
                            if (_buttonState == State.Pressed)
                            {
                                // Pressed glare: a 2W×2H ellipse centred on the last mouse point;
                                // with the mouse at (30,20) on a 100×40 button it spans x −70 to
                                // 130 and y −20 to 60.
                                gp.AddEllipse(_mousePoint.X - this.Width, _mousePoint.Y - this.Height,
                                    this.Width * 2, this.Height * 2);
                            }
                            using (PathGradientBrush brush = new PathGradientBrush(gp))
                            {
                                // The colour is strongest at the ellipse centre and fades to fully
                                // transparent HighlightColor at its edge.
                                brush.CenterColor = Color.FromArgb(this.HighlightAlpha, this.HighlightColor);

                                if (_buttonState == State.Highlight)
                                    brush.SurroundColors = new Color[] { Color.FromArgb(0, this.HighlightColor) };
                                if (_buttonState == State.Pressed)
                                    brush.SurroundColors = new Color[] { Color.FromArgb(0, this.HighlightColor) };

                                e.Graphics.FillPath(brush, gp);
                            }
                        }

                        e.Graphics.ResetClip();
                    }

                }

                // Draw the border
                r = this.ClientRectangle;
                r.Width--;
                r.Height--;

                using (RoundedRectangle rr = new RoundedRectangle())
                {
                    rr.Rectangle = r;
                    rr.TopLeftCornerRadius = TopLeftCornerRadius;
                    rr.TopRightCornerRadius = TopRightCornerRadius;
                    rr.BottomLeftCornerRadius = BottomLeftCornerRadius;
                    rr.BottomRightCornerRadius = BottomRightCornerRadius;
                    // With UseBorderColor set, the outline takes FlatAppearance.BorderColor;
                    // otherwise it takes BaseColor and so matches the fill.
                    using (Pen p = new Pen(UseBorderColor ? FlatAppearance.BorderColor : BaseColor))
                    {
                        e.Graphics.DrawPath(p, rr.GraphicsPath);
                    }
                }

                // Is it disabled?
                if (_buttonState == State.Disabled)
                {
                    // The disabled wash is LightGray at alpha 150, drawn over every earlier layer
                    // including the text and border.
                    int grayLevel = 150;
                    r = this.ClientRectangle;
                    r.Width--;
                    r.Height--;


                    using (RoundedRectangle rr = new RoundedRectangle())
                    {
                        rr.Rectangle = r;
                        rr.TopLeftCornerRadius = TopLeftCornerRadius;
                        rr.TopRightCornerRadius = TopRightCornerRadius;
                        rr.BottomLeftCornerRadius = BottomLeftCornerRadius;
                        rr.BottomRightCornerRadius = BottomRightCornerRadius;

                        using (SolidBrush brush = new SolidBrush(Color.FromArgb(grayLevel, Color.LightGray)))
                        {
                            e.Graphics.FillPath(brush, rr.GraphicsPath);
                        }
                    }

                }

            }
            catch (Exception ex)
            {
                // Any exception raised while painting is shown in a message box instead of
                // propagating out of OnPaint.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Reads always return Transparent, while writes are routed into the base fill colour
        /// without calling DoPaint, so assigning BackColor changes the fill only at the next
        /// repaint.
        /// </summary>
        public override Color BackColor
        {

            get { return Color.Transparent; }
            set { _baseColor = value; }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// These are public fields, not properties, so changing them does not trigger a repaint.
        /// </summary>
        public bool UseBorderColor = false;
        /// <summary>
        /// When false, entering and leaving the button leave the state alone, so no hover glare is
        /// drawn; pressing still shows the Pressed glare.
        /// </summary>
        public bool ShowMouseOverEffects = true;
        public bool BlockInvalidate = false;

        private Color _glassColor;

        /// <summary>
        /// The default Color has zero alpha, so the base fill and the default border draw nothing
        /// visible until BaseColor or BackColor is set.
        /// </summary>
        private Color _baseColor;

        private float _tlCornerRadius = 0.0f;

        private float _trCornerRadius = 0.0f;

        private float _brCornerRadius = 0.0f;

        private float _blCornerRadius = 0.0f;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // GlassButton
            // 
            this.FlatAppearance.BorderSize = 0;
            this.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.EnabledChanged += new System.EventHandler(this.GlassButton_EnabledChanged);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GlassButton_MouseDown);
            this.MouseEnter += new System.EventHandler(this.GlassButton_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.GlassButton_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GlassButton_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GlassButton_MouseUp);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
