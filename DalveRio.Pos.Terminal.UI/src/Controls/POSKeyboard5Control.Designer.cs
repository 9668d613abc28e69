using System;
using System.Windows.Forms;
using System.Drawing;
using DalveRio.Pos.Terminal.UI.Buttons;
using DalveRio.Pos.Terminal.UI.Controls;

namespace DalveRio.Pos.Terminal.UI.Controls
{
	public class POSKeyboard5Control : UserControl
	{
        private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton pKeyPadButton;
        private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton kKeyPadButton;
        private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton commaKeyPadButton;
        private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton spaceKeyPadButton;
        private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton qKeyPadButton;
        private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton wKeyPadButton;
        private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton eKeyPadButton;
        private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton rKeyPadButton;
        private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton tKeyPadButton;
        private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton yKeyPadButton;
        private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton uKeyPadButton;
        private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton iKeyPadButton;
        private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton oKeyPadButton;
        private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton aKeyPadButton;
        private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton sKeyPadButton;
        private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton dKeyPadButton;
        private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton lKeyPadButton;
        private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton fKeyPadButton;
        private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton gKeyPadButton;
        private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton hKeyPadButton;
        private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton jKeyPadButton;
        private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton hyphenKeyPadButton;
        private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton mKeyPadButton;
        private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton nKeyPadButton;
        private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton bKeyPadButton;
        private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton vKeyPadButton;
        private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton cKeyPadButton;
        private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton xKeyPadButton;
        private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton zKeyPadButton;
        private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton sevenKeyPadButton;
        private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton eightKeyPadButton;
        private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton nineKeyPadButton;
        private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton clearKeyPadButton;
        private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton backKeyPadButton;
        private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton sixKeyPadButton;
        private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton fiveKeyPadButton;
        private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton fourKeyPadButton;
        private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton threeKeyPadButton;
        private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton twoKeyPadButton;
        private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton oneKeyPadButton;
        private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton enterKeyPadButton;
        private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton zeroKeyPadButton;
        private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton shiftKeyPadButton;
        private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton colonKeyPadButton;
        private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton forwardSlashKeyPadButton;
        private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton hashSlashKeyPadButton;

        public POSKeyboard5Control()
        {
            InitializeComponent();
            zeroKeyPadButton.Keys = Keys.D0;
            oneKeyPadButton.Keys = Keys.D1;
            twoKeyPadButton.Keys = Keys.D2;
            threeKeyPadButton.Keys = Keys.D3;
            fourKeyPadButton.Keys = Keys.D4;
            fiveKeyPadButton.Keys = Keys.D5;
            sixKeyPadButton.Keys = Keys.D6;
            sevenKeyPadButton.Keys = Keys.D7;
            eightKeyPadButton.Keys = Keys.D8;
            nineKeyPadButton.Keys = Keys.D9;
            aKeyPadButton.Keys = Keys.A;
            bKeyPadButton.Keys = Keys.B;
            cKeyPadButton.Keys = Keys.C;
            dKeyPadButton.Keys = Keys.D;
            eKeyPadButton.Keys = Keys.E;
            fKeyPadButton.Keys = Keys.F;
            gKeyPadButton.Keys = Keys.G;
            hKeyPadButton.Keys = Keys.H;
            iKeyPadButton.Keys = Keys.I;
            jKeyPadButton.Keys = Keys.J;
            kKeyPadButton.Keys = Keys.K;
            lKeyPadButton.Keys = Keys.L;
            mKeyPadButton.Keys = Keys.M;
            nKeyPadButton.Keys = Keys.N;
            oKeyPadButton.Keys = Keys.O;
            pKeyPadButton.Keys = Keys.P;
            qKeyPadButton.Keys = Keys.Q;
            rKeyPadButton.Keys = Keys.R;
            sKeyPadButton.Keys = Keys.S;
            tKeyPadButton.Keys = Keys.T;
            uKeyPadButton.Keys = Keys.U;
            vKeyPadButton.Keys = Keys.V;
            wKeyPadButton.Keys = Keys.W;
            xKeyPadButton.Keys = Keys.X;
            yKeyPadButton.Keys = Keys.Y;
            zKeyPadButton.Keys = Keys.Z;
            backKeyPadButton.Keys = Keys.Back;
            hyphenKeyPadButton.Keys = Keys.OemMinus;
            commaKeyPadButton.Keys = Keys.Oemcomma;
            forwardSlashKeyPadButton.Keys = Keys.OemQuestion;
            colonKeyPadButton.Keys = Keys.OemSemicolon;
            hashSlashKeyPadButton.Keys = (Keys)272;
            shiftKeyPadButton.Keys = Keys.Shift;
            clearKeyPadButton.Keys = Keys.Delete;
            spaceKeyPadButton.Keys = Keys.Space;
            enterKeyPadButton.Keys = Keys.Enter;
        }

        public bool ShowMouseOverEffects
        {
            set
            {
                foreach (Control control in Controls)
                {
                    if (control is DalveRio.Pos.Terminal.UI.Buttons.GlassButton)
                    {
                        DalveRio.Pos.Terminal.UI.Buttons.GlassButton glassButton = (DalveRio.Pos.Terminal.UI.Buttons.GlassButton)control;
                        glassButton.ShowMouseOverEffects = value;
                    }
                }
            }
        }

		#region Overriden Properties

        private Color borderColor = Color.Transparent;
        public Color BorderColor
        {
            set
            {
                borderColor = value;
                Invalidate();
            }
        }

        public string EnterText
        {
            set
            {
                enterKeyPadButton.Text = value;
            }
        }

        public string ClearText
        {
            set
            {
                clearKeyPadButton.Text = value;
            }
        }
        #endregion

		#region Overriden Methods
        private bool shiftindicator = false;
        private void HandleShiftClick()
        {
            if (shiftindicator)
            {
                shiftindicator = false;
            }
            else
            {
                shiftindicator = true;
            }
        }
        private string HandleShiftable(string theKey)
        {
            if (shiftindicator)
            {
                return "+" + theKey;
            }
            else
            {
                return theKey;
            }
        }

        private string HandleTheMouseClick(KeyEventArgs e)
        {
            string keyString = null;
            return keyString;
        }

        public event KeyEventHandler KeyClick;

        private void POSKeyboard5Control_KeyDown(object sender, KeyEventArgs e)
        {
            if (KeyClick != null)
            {
                KeyClick(sender, e);
            }
        }
        protected override void OnPaint(PaintEventArgs e)
		{
			try
			{
				base.OnPaint(e);
				if (borderColor == Color.Transparent)
					return;

				e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
				e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;


				System.Drawing.Rectangle rect = ClientRectangle;
				rect.Width--;
				rect.Height--;
				using (DalveRio.Pos.Terminal.UI.Shapes.RoundedRectangle r = new DalveRio.Pos.Terminal.UI.Shapes.RoundedRectangle())
				{
					r.Rectangle = rect;
					r.CornerRadius = 0;
					using (Pen pen = new Pen(borderColor))
					{
						e.Graphics.DrawPath(pen, r.GraphicsPath);
					}

				}
			}
			catch (Exception)
			{

			}
		}
		#endregion

		#region "Component Designer generated code"

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this.kKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this.commaKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this.spaceKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this.qKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this.wKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this.eKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this.rKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this.tKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this.yKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this.uKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this.iKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this.oKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this.aKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this.sKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this.dKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this.lKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this.fKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this.gKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this.hKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this.jKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this.hyphenKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this.mKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this.nKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this.bKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this.vKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this.cKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this.xKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this.zKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this.sevenKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this.eightKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this.nineKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this.clearKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this.backKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this.sixKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this.fiveKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this.fourKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this.threeKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this.twoKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this.oneKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this.enterKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this.zeroKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this.shiftKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this.colonKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this.forwardSlashKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this.hashSlashKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this.SuspendLayout();
            // 
            // pKeyPadButton
            // 
            this.pKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.pKeyPadButton.BottomLeftCornerRadius = 1F;
            this.pKeyPadButton.BottomRightCornerRadius = 1F;
            this.pKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.pKeyPadButton.FlatAppearance.BorderSize = 0;
            this.pKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.pKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.pKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96326F, System.Drawing.FontStyle.Bold);
            this.pKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.pKeyPadButton.GlassAlpha = 50;
            this.pKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.pKeyPadButton.HighlightAlpha = 150;
            this.pKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this.pKeyPadButton.Location = new System.Drawing.Point(505, 56);
            this.pKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this.pKeyPadButton.Name = "_pKeyPadButton";
            this.pKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this.pKeyPadButton.TabIndex = 8;
            this.pKeyPadButton.Text = "P";
            this.pKeyPadButton.TopLeftCornerRadius = 1F;
            this.pKeyPadButton.TopRightCornerRadius = 1F;
            this.pKeyPadButton.UseVisualStyleBackColor = false;
            this.pKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard5Control_KeyDown);
            // 
            // kKeyPadButton
            // 
            this.kKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.kKeyPadButton.BottomLeftCornerRadius = 1F;
            this.kKeyPadButton.BottomRightCornerRadius = 1F;
            this.kKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.kKeyPadButton.FlatAppearance.BorderSize = 0;
            this.kKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.kKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.kKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96326F, System.Drawing.FontStyle.Bold);
            this.kKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.kKeyPadButton.GlassAlpha = 50;
            this.kKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.kKeyPadButton.HighlightAlpha = 150;
            this.kKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this.kKeyPadButton.Location = new System.Drawing.Point(449, 112);
            this.kKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this.kKeyPadButton.Name = "_kKeyPadButton";
            this.kKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this.kKeyPadButton.TabIndex = 5;
            this.kKeyPadButton.Text = "K";
            this.kKeyPadButton.TopLeftCornerRadius = 1F;
            this.kKeyPadButton.TopRightCornerRadius = 1F;
            this.kKeyPadButton.UseVisualStyleBackColor = false;
            this.kKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard5Control_KeyDown);
            // 
            // commaKeyPadButton
            // 
            this.commaKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.commaKeyPadButton.BottomLeftCornerRadius = 1F;
            this.commaKeyPadButton.BottomRightCornerRadius = 1F;
            this.commaKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.commaKeyPadButton.FlatAppearance.BorderSize = 0;
            this.commaKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.commaKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.commaKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.commaKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96326F, System.Drawing.FontStyle.Bold);
            this.commaKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.commaKeyPadButton.GlassAlpha = 50;
            this.commaKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.commaKeyPadButton.HighlightAlpha = 150;
            this.commaKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this.commaKeyPadButton.Location = new System.Drawing.Point(1, 112);
            this.commaKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this.commaKeyPadButton.Name = "_commaKeyPadButton";
            this.commaKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this.commaKeyPadButton.TabIndex = 2;
            this.commaKeyPadButton.Text = ",";
            this.commaKeyPadButton.TopLeftCornerRadius = 1F;
            this.commaKeyPadButton.TopRightCornerRadius = 1F;
            this.commaKeyPadButton.UseVisualStyleBackColor = false;
            this.commaKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard5Control_KeyDown);
            // 
            // spaceKeyPadButton
            // 
            this.spaceKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.spaceKeyPadButton.BottomLeftCornerRadius = 1F;
            this.spaceKeyPadButton.BottomRightCornerRadius = 1F;
            this.spaceKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.spaceKeyPadButton.FlatAppearance.BorderSize = 0;
            this.spaceKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.spaceKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.spaceKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.spaceKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.spaceKeyPadButton.GlassAlpha = 50;
            this.spaceKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.spaceKeyPadButton.HighlightAlpha = 150;
            this.spaceKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this.spaceKeyPadButton.Location = new System.Drawing.Point(113, 224);
            this.spaceKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this.spaceKeyPadButton.Name = "_spaceKeyPadButton";
            this.spaceKeyPadButton.Size = new System.Drawing.Size(391, 55);
            this.spaceKeyPadButton.TabIndex = 1;
            this.spaceKeyPadButton.TopLeftCornerRadius = 1F;
            this.spaceKeyPadButton.TopRightCornerRadius = 1F;
            this.spaceKeyPadButton.UseVisualStyleBackColor = false;
            this.spaceKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard5Control_KeyDown);
            // 
            // qKeyPadButton
            // 
            this.qKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.qKeyPadButton.BottomLeftCornerRadius = 1F;
            this.qKeyPadButton.BottomRightCornerRadius = 1F;
            this.qKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.qKeyPadButton.FlatAppearance.BorderSize = 0;
            this.qKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.qKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.qKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.qKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96251F, System.Drawing.FontStyle.Bold);
            this.qKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.qKeyPadButton.GlassAlpha = 50;
            this.qKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.qKeyPadButton.HighlightAlpha = 150;
            this.qKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this.qKeyPadButton.Location = new System.Drawing.Point(1, 56);
            this.qKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this.qKeyPadButton.Name = "_qKeyPadButton";
            this.qKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this.qKeyPadButton.TabIndex = 15;
            this.qKeyPadButton.Text = "Q";
            this.qKeyPadButton.TopLeftCornerRadius = 1F;
            this.qKeyPadButton.TopRightCornerRadius = 1F;
            this.qKeyPadButton.UseVisualStyleBackColor = false;
            this.qKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard5Control_KeyDown);
            // 
            // wKeyPadButton
            // 
            this.wKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.wKeyPadButton.BottomLeftCornerRadius = 1F;
            this.wKeyPadButton.BottomRightCornerRadius = 1F;
            this.wKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.wKeyPadButton.FlatAppearance.BorderSize = 0;
            this.wKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.wKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.wKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96195F, System.Drawing.FontStyle.Bold);
            this.wKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.wKeyPadButton.GlassAlpha = 50;
            this.wKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.wKeyPadButton.HighlightAlpha = 150;
            this.wKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this.wKeyPadButton.Location = new System.Drawing.Point(57, 56);
            this.wKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this.wKeyPadButton.Name = "_wKeyPadButton";
            this.wKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this.wKeyPadButton.TabIndex = 16;
            this.wKeyPadButton.Text = "W";
            this.wKeyPadButton.TopLeftCornerRadius = 1F;
            this.wKeyPadButton.TopRightCornerRadius = 1F;
            this.wKeyPadButton.UseVisualStyleBackColor = false;
            this.wKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard5Control_KeyDown);
            // 
            // eKeyPadButton
            // 
            this.eKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.eKeyPadButton.BottomLeftCornerRadius = 1F;
            this.eKeyPadButton.BottomRightCornerRadius = 1F;
            this.eKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.eKeyPadButton.FlatAppearance.BorderSize = 0;
            this.eKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.eKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.eKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.eKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96195F, System.Drawing.FontStyle.Bold);
            this.eKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.eKeyPadButton.GlassAlpha = 50;
            this.eKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.eKeyPadButton.HighlightAlpha = 150;
            this.eKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this.eKeyPadButton.Location = new System.Drawing.Point(113, 56);
            this.eKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this.eKeyPadButton.Name = "_eKeyPadButton";
            this.eKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this.eKeyPadButton.TabIndex = 17;
            this.eKeyPadButton.Text = "E";
            this.eKeyPadButton.TopLeftCornerRadius = 1F;
            this.eKeyPadButton.TopRightCornerRadius = 1F;
            this.eKeyPadButton.UseVisualStyleBackColor = false;
            this.eKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard5Control_KeyDown);
            // 
            // rKeyPadButton
            // 
            this.rKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.rKeyPadButton.BottomLeftCornerRadius = 1F;
            this.rKeyPadButton.BottomRightCornerRadius = 1F;
            this.rKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.rKeyPadButton.FlatAppearance.BorderSize = 0;
            this.rKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.rKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.rKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96195F, System.Drawing.FontStyle.Bold);
            this.rKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.rKeyPadButton.GlassAlpha = 50;
            this.rKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.rKeyPadButton.HighlightAlpha = 150;
            this.rKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this.rKeyPadButton.Location = new System.Drawing.Point(169, 56);
            this.rKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this.rKeyPadButton.Name = "_rKeyPadButton";
            this.rKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this.rKeyPadButton.TabIndex = 18;
            this.rKeyPadButton.Text = "R";
            this.rKeyPadButton.TopLeftCornerRadius = 1F;
            this.rKeyPadButton.TopRightCornerRadius = 1F;
            this.rKeyPadButton.UseVisualStyleBackColor = false;
            this.rKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard5Control_KeyDown);
            // 
            // tKeyPadButton
            // 
            this.tKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.tKeyPadButton.BottomLeftCornerRadius = 1F;
            this.tKeyPadButton.BottomRightCornerRadius = 1F;
            this.tKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.tKeyPadButton.FlatAppearance.BorderSize = 0;
            this.tKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.tKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.tKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96195F, System.Drawing.FontStyle.Bold);
            this.tKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.tKeyPadButton.GlassAlpha = 50;
            this.tKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.tKeyPadButton.HighlightAlpha = 150;
            this.tKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this.tKeyPadButton.Location = new System.Drawing.Point(225, 56);
            this.tKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this.tKeyPadButton.Name = "_tKeyPadButton";
            this.tKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this.tKeyPadButton.TabIndex = 19;
            this.tKeyPadButton.Text = "T";
            this.tKeyPadButton.TopLeftCornerRadius = 1F;
            this.tKeyPadButton.TopRightCornerRadius = 1F;
            this.tKeyPadButton.UseVisualStyleBackColor = false;
            this.tKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard5Control_KeyDown);
            // 
            // yKeyPadButton
            // 
            this.yKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.yKeyPadButton.BottomLeftCornerRadius = 1F;
            this.yKeyPadButton.BottomRightCornerRadius = 1F;
            this.yKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.yKeyPadButton.FlatAppearance.BorderSize = 0;
            this.yKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.yKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.yKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.yKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96195F, System.Drawing.FontStyle.Bold);
            this.yKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.yKeyPadButton.GlassAlpha = 50;
            this.yKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.yKeyPadButton.HighlightAlpha = 150;
            this.yKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this.yKeyPadButton.Location = new System.Drawing.Point(281, 56);
            this.yKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this.yKeyPadButton.Name = "_yKeyPadButton";
            this.yKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this.yKeyPadButton.TabIndex = 20;
            this.yKeyPadButton.Text = "Y";
            this.yKeyPadButton.TopLeftCornerRadius = 1F;
            this.yKeyPadButton.TopRightCornerRadius = 1F;
            this.yKeyPadButton.UseVisualStyleBackColor = false;
            this.yKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard5Control_KeyDown);
            // 
            // uKeyPadButton
            // 
            this.uKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.uKeyPadButton.BottomLeftCornerRadius = 1F;
            this.uKeyPadButton.BottomRightCornerRadius = 1F;
            this.uKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.uKeyPadButton.FlatAppearance.BorderSize = 0;
            this.uKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.uKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.uKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.uKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96195F, System.Drawing.FontStyle.Bold);
            this.uKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.uKeyPadButton.GlassAlpha = 50;
            this.uKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.uKeyPadButton.HighlightAlpha = 150;
            this.uKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this.uKeyPadButton.Location = new System.Drawing.Point(337, 56);
            this.uKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this.uKeyPadButton.Name = "_uKeyPadButton";
            this.uKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this.uKeyPadButton.TabIndex = 21;
            this.uKeyPadButton.Text = "U";
            this.uKeyPadButton.TopLeftCornerRadius = 1F;
            this.uKeyPadButton.TopRightCornerRadius = 1F;
            this.uKeyPadButton.UseVisualStyleBackColor = false;
            this.uKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard5Control_KeyDown);
            // 
            // iKeyPadButton
            // 
            this.iKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.iKeyPadButton.BottomLeftCornerRadius = 1F;
            this.iKeyPadButton.BottomRightCornerRadius = 1F;
            this.iKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.iKeyPadButton.FlatAppearance.BorderSize = 0;
            this.iKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.iKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.iKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.iKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96251F, System.Drawing.FontStyle.Bold);
            this.iKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.iKeyPadButton.GlassAlpha = 50;
            this.iKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.iKeyPadButton.HighlightAlpha = 150;
            this.iKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this.iKeyPadButton.Location = new System.Drawing.Point(393, 56);
            this.iKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this.iKeyPadButton.Name = "_iKeyPadButton";
            this.iKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this.iKeyPadButton.TabIndex = 22;
            this.iKeyPadButton.Text = "I";
            this.iKeyPadButton.TopLeftCornerRadius = 1F;
            this.iKeyPadButton.TopRightCornerRadius = 1F;
            this.iKeyPadButton.UseVisualStyleBackColor = false;
            this.iKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard5Control_KeyDown);
            // 
            // oKeyPadButton
            // 
            this.oKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.oKeyPadButton.BottomLeftCornerRadius = 1F;
            this.oKeyPadButton.BottomRightCornerRadius = 1F;
            this.oKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.oKeyPadButton.FlatAppearance.BorderSize = 0;
            this.oKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.oKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.oKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.oKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96251F, System.Drawing.FontStyle.Bold);
            this.oKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.oKeyPadButton.GlassAlpha = 50;
            this.oKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.oKeyPadButton.HighlightAlpha = 150;
            this.oKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this.oKeyPadButton.Location = new System.Drawing.Point(449, 56);
            this.oKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this.oKeyPadButton.Name = "_oKeyPadButton";
            this.oKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this.oKeyPadButton.TabIndex = 23;
            this.oKeyPadButton.Text = "O";
            this.oKeyPadButton.TopLeftCornerRadius = 1F;
            this.oKeyPadButton.TopRightCornerRadius = 1F;
            this.oKeyPadButton.UseVisualStyleBackColor = false;
            this.oKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard5Control_KeyDown);
            // 
            // aKeyPadButton
            // 
            this.aKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.aKeyPadButton.BottomLeftCornerRadius = 1F;
            this.aKeyPadButton.BottomRightCornerRadius = 1F;
            this.aKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.aKeyPadButton.FlatAppearance.BorderSize = 0;
            this.aKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.aKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.aKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.aKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96251F, System.Drawing.FontStyle.Bold);
            this.aKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.aKeyPadButton.GlassAlpha = 50;
            this.aKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.aKeyPadButton.HighlightAlpha = 150;
            this.aKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this.aKeyPadButton.Location = new System.Drawing.Point(57, 112);
            this.aKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this.aKeyPadButton.Name = "_aKeyPadButton";
            this.aKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this.aKeyPadButton.TabIndex = 24;
            this.aKeyPadButton.Text = "A";
            this.aKeyPadButton.TopLeftCornerRadius = 1F;
            this.aKeyPadButton.TopRightCornerRadius = 1F;
            this.aKeyPadButton.UseVisualStyleBackColor = false;
            this.aKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard5Control_KeyDown);
            // 
            // sKeyPadButton
            // 
            this.sKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.sKeyPadButton.BottomLeftCornerRadius = 1F;
            this.sKeyPadButton.BottomRightCornerRadius = 1F;
            this.sKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.sKeyPadButton.FlatAppearance.BorderSize = 0;
            this.sKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.sKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.sKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96251F, System.Drawing.FontStyle.Bold);
            this.sKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.sKeyPadButton.GlassAlpha = 50;
            this.sKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.sKeyPadButton.HighlightAlpha = 150;
            this.sKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this.sKeyPadButton.Location = new System.Drawing.Point(113, 112);
            this.sKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this.sKeyPadButton.Name = "_sKeyPadButton";
            this.sKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this.sKeyPadButton.TabIndex = 25;
            this.sKeyPadButton.Text = "S";
            this.sKeyPadButton.TopLeftCornerRadius = 1F;
            this.sKeyPadButton.TopRightCornerRadius = 1F;
            this.sKeyPadButton.UseVisualStyleBackColor = false;
            this.sKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard5Control_KeyDown);
            // 
            // dKeyPadButton
            // 
            this.dKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.dKeyPadButton.BottomLeftCornerRadius = 1F;
            this.dKeyPadButton.BottomRightCornerRadius = 1F;
            this.dKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.dKeyPadButton.FlatAppearance.BorderSize = 0;
            this.dKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.dKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.dKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96251F, System.Drawing.FontStyle.Bold);
            this.dKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.dKeyPadButton.GlassAlpha = 50;
            this.dKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.dKeyPadButton.HighlightAlpha = 150;
            this.dKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this.dKeyPadButton.Location = new System.Drawing.Point(169, 112);
            this.dKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this.dKeyPadButton.Name = "_dKeyPadButton";
            this.dKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this.dKeyPadButton.TabIndex = 26;
            this.dKeyPadButton.Text = "D";
            this.dKeyPadButton.TopLeftCornerRadius = 1F;
            this.dKeyPadButton.TopRightCornerRadius = 1F;
            this.dKeyPadButton.UseVisualStyleBackColor = false;
            this.dKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard5Control_KeyDown);
            // 
            // lKeyPadButton
            // 
            this.lKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.lKeyPadButton.BottomLeftCornerRadius = 1F;
            this.lKeyPadButton.BottomRightCornerRadius = 1F;
            this.lKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.lKeyPadButton.FlatAppearance.BorderSize = 0;
            this.lKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.lKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.lKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96251F, System.Drawing.FontStyle.Bold);
            this.lKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lKeyPadButton.GlassAlpha = 50;
            this.lKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.lKeyPadButton.HighlightAlpha = 150;
            this.lKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this.lKeyPadButton.Location = new System.Drawing.Point(505, 112);
            this.lKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this.lKeyPadButton.Name = "_lKeyPadButton";
            this.lKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this.lKeyPadButton.TabIndex = 27;
            this.lKeyPadButton.Text = "L";
            this.lKeyPadButton.TopLeftCornerRadius = 1F;
            this.lKeyPadButton.TopRightCornerRadius = 1F;
            this.lKeyPadButton.UseVisualStyleBackColor = false;
            this.lKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard5Control_KeyDown);
            // 
            // fKeyPadButton
            // 
            this.fKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.fKeyPadButton.BottomLeftCornerRadius = 1F;
            this.fKeyPadButton.BottomRightCornerRadius = 1F;
            this.fKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.fKeyPadButton.FlatAppearance.BorderSize = 0;
            this.fKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.fKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.fKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96251F, System.Drawing.FontStyle.Bold);
            this.fKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.fKeyPadButton.GlassAlpha = 50;
            this.fKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.fKeyPadButton.HighlightAlpha = 150;
            this.fKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this.fKeyPadButton.Location = new System.Drawing.Point(225, 112);
            this.fKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this.fKeyPadButton.Name = "_fKeyPadButton";
            this.fKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this.fKeyPadButton.TabIndex = 28;
            this.fKeyPadButton.Text = "F";
            this.fKeyPadButton.TopLeftCornerRadius = 1F;
            this.fKeyPadButton.TopRightCornerRadius = 1F;
            this.fKeyPadButton.UseVisualStyleBackColor = false;
            this.fKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard5Control_KeyDown);
            // 
            // gKeyPadButton
            // 
            this.gKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.gKeyPadButton.BottomLeftCornerRadius = 1F;
            this.gKeyPadButton.BottomRightCornerRadius = 1F;
            this.gKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.gKeyPadButton.FlatAppearance.BorderSize = 0;
            this.gKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.gKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.gKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96251F, System.Drawing.FontStyle.Bold);
            this.gKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.gKeyPadButton.GlassAlpha = 50;
            this.gKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.gKeyPadButton.HighlightAlpha = 150;
            this.gKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this.gKeyPadButton.Location = new System.Drawing.Point(281, 112);
            this.gKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this.gKeyPadButton.Name = "_gKeyPadButton";
            this.gKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this.gKeyPadButton.TabIndex = 29;
            this.gKeyPadButton.Text = "G";
            this.gKeyPadButton.TopLeftCornerRadius = 1F;
            this.gKeyPadButton.TopRightCornerRadius = 1F;
            this.gKeyPadButton.UseVisualStyleBackColor = false;
            this.gKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard5Control_KeyDown);
            // 
            // hKeyPadButton
            // 
            this.hKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.hKeyPadButton.BottomLeftCornerRadius = 1F;
            this.hKeyPadButton.BottomRightCornerRadius = 1F;
            this.hKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.hKeyPadButton.FlatAppearance.BorderSize = 0;
            this.hKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.hKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.hKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.hKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96251F, System.Drawing.FontStyle.Bold);
            this.hKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.hKeyPadButton.GlassAlpha = 50;
            this.hKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.hKeyPadButton.HighlightAlpha = 150;
            this.hKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this.hKeyPadButton.Location = new System.Drawing.Point(337, 112);
            this.hKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this.hKeyPadButton.Name = "_hKeyPadButton";
            this.hKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this.hKeyPadButton.TabIndex = 30;
            this.hKeyPadButton.Text = "H";
            this.hKeyPadButton.TopLeftCornerRadius = 1F;
            this.hKeyPadButton.TopRightCornerRadius = 1F;
            this.hKeyPadButton.UseVisualStyleBackColor = false;
            this.hKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard5Control_KeyDown);
            // 
            // jKeyPadButton
            // 
            this.jKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.jKeyPadButton.BottomLeftCornerRadius = 1F;
            this.jKeyPadButton.BottomRightCornerRadius = 1F;
            this.jKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.jKeyPadButton.FlatAppearance.BorderSize = 0;
            this.jKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.jKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.jKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.jKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96251F, System.Drawing.FontStyle.Bold);
            this.jKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.jKeyPadButton.GlassAlpha = 50;
            this.jKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.jKeyPadButton.HighlightAlpha = 150;
            this.jKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this.jKeyPadButton.Location = new System.Drawing.Point(393, 112);
            this.jKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this.jKeyPadButton.Name = "_jKeyPadButton";
            this.jKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this.jKeyPadButton.TabIndex = 31;
            this.jKeyPadButton.Text = "J";
            this.jKeyPadButton.TopLeftCornerRadius = 1F;
            this.jKeyPadButton.TopRightCornerRadius = 1F;
            this.jKeyPadButton.UseVisualStyleBackColor = false;
            this.jKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard5Control_KeyDown);
            // 
            // hyphenKeyPadButton
            // 
            this.hyphenKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.hyphenKeyPadButton.BottomLeftCornerRadius = 1F;
            this.hyphenKeyPadButton.BottomRightCornerRadius = 1F;
            this.hyphenKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.hyphenKeyPadButton.FlatAppearance.BorderSize = 0;
            this.hyphenKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.hyphenKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.hyphenKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.hyphenKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96251F, System.Drawing.FontStyle.Bold);
            this.hyphenKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.hyphenKeyPadButton.GlassAlpha = 50;
            this.hyphenKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.hyphenKeyPadButton.HighlightAlpha = 150;
            this.hyphenKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this.hyphenKeyPadButton.Location = new System.Drawing.Point(561, 56);
            this.hyphenKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this.hyphenKeyPadButton.Name = "_hyphenKeyPadButton";
            this.hyphenKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this.hyphenKeyPadButton.TabIndex = 32;
            this.hyphenKeyPadButton.Text = "-";
            this.hyphenKeyPadButton.TopLeftCornerRadius = 1F;
            this.hyphenKeyPadButton.TopRightCornerRadius = 1F;
            this.hyphenKeyPadButton.UseVisualStyleBackColor = false;
            this.hyphenKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard5Control_KeyDown);
            // 
            // mKeyPadButton
            // 
            this.mKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.mKeyPadButton.BottomLeftCornerRadius = 1F;
            this.mKeyPadButton.BottomRightCornerRadius = 1F;
            this.mKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.mKeyPadButton.FlatAppearance.BorderSize = 0;
            this.mKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.mKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.mKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96251F, System.Drawing.FontStyle.Bold);
            this.mKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.mKeyPadButton.GlassAlpha = 50;
            this.mKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.mKeyPadButton.HighlightAlpha = 150;
            this.mKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this.mKeyPadButton.Location = new System.Drawing.Point(449, 168);
            this.mKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this.mKeyPadButton.Name = "_mKeyPadButton";
            this.mKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this.mKeyPadButton.TabIndex = 33;
            this.mKeyPadButton.Text = "M";
            this.mKeyPadButton.TopLeftCornerRadius = 1F;
            this.mKeyPadButton.TopRightCornerRadius = 1F;
            this.mKeyPadButton.UseVisualStyleBackColor = false;
            this.mKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard5Control_KeyDown);
            // 
            // nKeyPadButton
            // 
            this.nKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.nKeyPadButton.BottomLeftCornerRadius = 1F;
            this.nKeyPadButton.BottomRightCornerRadius = 1F;
            this.nKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.nKeyPadButton.FlatAppearance.BorderSize = 0;
            this.nKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.nKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.nKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.nKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96251F, System.Drawing.FontStyle.Bold);
            this.nKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.nKeyPadButton.GlassAlpha = 50;
            this.nKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.nKeyPadButton.HighlightAlpha = 150;
            this.nKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this.nKeyPadButton.Location = new System.Drawing.Point(393, 168);
            this.nKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this.nKeyPadButton.Name = "_nKeyPadButton";
            this.nKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this.nKeyPadButton.TabIndex = 34;
            this.nKeyPadButton.Text = "N";
            this.nKeyPadButton.TopLeftCornerRadius = 1F;
            this.nKeyPadButton.TopRightCornerRadius = 1F;
            this.nKeyPadButton.UseVisualStyleBackColor = false;
            this.nKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard5Control_KeyDown);
            // 
            // bKeyPadButton
            // 
            this.bKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.bKeyPadButton.BottomLeftCornerRadius = 1F;
            this.bKeyPadButton.BottomRightCornerRadius = 1F;
            this.bKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.bKeyPadButton.FlatAppearance.BorderSize = 0;
            this.bKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96251F, System.Drawing.FontStyle.Bold);
            this.bKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.bKeyPadButton.GlassAlpha = 50;
            this.bKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.bKeyPadButton.HighlightAlpha = 150;
            this.bKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this.bKeyPadButton.Location = new System.Drawing.Point(337, 168);
            this.bKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this.bKeyPadButton.Name = "_bKeyPadButton";
            this.bKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this.bKeyPadButton.TabIndex = 35;
            this.bKeyPadButton.Text = "B";
            this.bKeyPadButton.TopLeftCornerRadius = 1F;
            this.bKeyPadButton.TopRightCornerRadius = 1F;
            this.bKeyPadButton.UseVisualStyleBackColor = false;
            this.bKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard5Control_KeyDown);
            // 
            // vKeyPadButton
            // 
            this.vKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.vKeyPadButton.BottomLeftCornerRadius = 1F;
            this.vKeyPadButton.BottomRightCornerRadius = 1F;
            this.vKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.vKeyPadButton.FlatAppearance.BorderSize = 0;
            this.vKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.vKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.vKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.vKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96251F, System.Drawing.FontStyle.Bold);
            this.vKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.vKeyPadButton.GlassAlpha = 50;
            this.vKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.vKeyPadButton.HighlightAlpha = 150;
            this.vKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this.vKeyPadButton.Location = new System.Drawing.Point(281, 168);
            this.vKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this.vKeyPadButton.Name = "_vKeyPadButton";
            this.vKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this.vKeyPadButton.TabIndex = 36;
            this.vKeyPadButton.Text = "V";
            this.vKeyPadButton.TopLeftCornerRadius = 1F;
            this.vKeyPadButton.TopRightCornerRadius = 1F;
            this.vKeyPadButton.UseVisualStyleBackColor = false;
            this.vKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard5Control_KeyDown);
            // 
            // cKeyPadButton
            // 
            this.cKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.cKeyPadButton.BottomLeftCornerRadius = 1F;
            this.cKeyPadButton.BottomRightCornerRadius = 1F;
            this.cKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.cKeyPadButton.FlatAppearance.BorderSize = 0;
            this.cKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96251F, System.Drawing.FontStyle.Bold);
            this.cKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.cKeyPadButton.GlassAlpha = 50;
            this.cKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.cKeyPadButton.HighlightAlpha = 150;
            this.cKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this.cKeyPadButton.Location = new System.Drawing.Point(225, 168);
            this.cKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this.cKeyPadButton.Name = "_cKeyPadButton";
            this.cKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this.cKeyPadButton.TabIndex = 37;
            this.cKeyPadButton.Text = "C";
            this.cKeyPadButton.TopLeftCornerRadius = 1F;
            this.cKeyPadButton.TopRightCornerRadius = 1F;
            this.cKeyPadButton.UseVisualStyleBackColor = false;
            this.cKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard5Control_KeyDown);
            // 
            // xKeyPadButton
            // 
            this.xKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.xKeyPadButton.BottomLeftCornerRadius = 1F;
            this.xKeyPadButton.BottomRightCornerRadius = 1F;
            this.xKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.xKeyPadButton.FlatAppearance.BorderSize = 0;
            this.xKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.xKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.xKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.xKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96251F, System.Drawing.FontStyle.Bold);
            this.xKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.xKeyPadButton.GlassAlpha = 50;
            this.xKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.xKeyPadButton.HighlightAlpha = 150;
            this.xKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this.xKeyPadButton.Location = new System.Drawing.Point(169, 168);
            this.xKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this.xKeyPadButton.Name = "_xKeyPadButton";
            this.xKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this.xKeyPadButton.TabIndex = 38;
            this.xKeyPadButton.Text = "X";
            this.xKeyPadButton.TopLeftCornerRadius = 1F;
            this.xKeyPadButton.TopRightCornerRadius = 1F;
            this.xKeyPadButton.UseVisualStyleBackColor = false;
            this.xKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard5Control_KeyDown);
            // 
            // zKeyPadButton
            // 
            this.zKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.zKeyPadButton.BottomLeftCornerRadius = 1F;
            this.zKeyPadButton.BottomRightCornerRadius = 1F;
            this.zKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.zKeyPadButton.FlatAppearance.BorderSize = 0;
            this.zKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.zKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.zKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96195F, System.Drawing.FontStyle.Bold);
            this.zKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.zKeyPadButton.GlassAlpha = 50;
            this.zKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.zKeyPadButton.HighlightAlpha = 150;
            this.zKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this.zKeyPadButton.Location = new System.Drawing.Point(113, 168);
            this.zKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this.zKeyPadButton.Name = "_zKeyPadButton";
            this.zKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this.zKeyPadButton.TabIndex = 39;
            this.zKeyPadButton.Text = "Z";
            this.zKeyPadButton.TopLeftCornerRadius = 1F;
            this.zKeyPadButton.TopRightCornerRadius = 1F;
            this.zKeyPadButton.UseVisualStyleBackColor = false;
            this.zKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard5Control_KeyDown);
            // 
            // sevenKeyPadButton
            // 
            this.sevenKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.sevenKeyPadButton.BottomLeftCornerRadius = 1F;
            this.sevenKeyPadButton.BottomRightCornerRadius = 1F;
            this.sevenKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.sevenKeyPadButton.FlatAppearance.BorderSize = 0;
            this.sevenKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.sevenKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.sevenKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sevenKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96251F, System.Drawing.FontStyle.Bold);
            this.sevenKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.sevenKeyPadButton.GlassAlpha = 50;
            this.sevenKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.sevenKeyPadButton.HighlightAlpha = 150;
            this.sevenKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this.sevenKeyPadButton.Location = new System.Drawing.Point(337, 0);
            this.sevenKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this.sevenKeyPadButton.Name = "_sevenKeyPadButton";
            this.sevenKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this.sevenKeyPadButton.TabIndex = 40;
            this.sevenKeyPadButton.Text = "7";
            this.sevenKeyPadButton.TopLeftCornerRadius = 1F;
            this.sevenKeyPadButton.TopRightCornerRadius = 1F;
            this.sevenKeyPadButton.UseVisualStyleBackColor = false;
            this.sevenKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard5Control_KeyDown);
            // 
            // eightKeyPadButton
            // 
            this.eightKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.eightKeyPadButton.BottomLeftCornerRadius = 1F;
            this.eightKeyPadButton.BottomRightCornerRadius = 1F;
            this.eightKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.eightKeyPadButton.FlatAppearance.BorderSize = 0;
            this.eightKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.eightKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.eightKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.eightKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96251F, System.Drawing.FontStyle.Bold);
            this.eightKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.eightKeyPadButton.GlassAlpha = 50;
            this.eightKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.eightKeyPadButton.HighlightAlpha = 150;
            this.eightKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this.eightKeyPadButton.Location = new System.Drawing.Point(393, 0);
            this.eightKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this.eightKeyPadButton.Name = "_eightKeyPadButton";
            this.eightKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this.eightKeyPadButton.TabIndex = 41;
            this.eightKeyPadButton.Text = "8";
            this.eightKeyPadButton.TopLeftCornerRadius = 1F;
            this.eightKeyPadButton.TopRightCornerRadius = 1F;
            this.eightKeyPadButton.UseVisualStyleBackColor = false;
            this.eightKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard5Control_KeyDown);
            // 
            // nineKeyPadButton
            // 
            this.nineKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.nineKeyPadButton.BottomLeftCornerRadius = 1F;
            this.nineKeyPadButton.BottomRightCornerRadius = 1F;
            this.nineKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.nineKeyPadButton.FlatAppearance.BorderSize = 0;
            this.nineKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.nineKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.nineKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.nineKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96251F, System.Drawing.FontStyle.Bold);
            this.nineKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.nineKeyPadButton.GlassAlpha = 50;
            this.nineKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.nineKeyPadButton.HighlightAlpha = 150;
            this.nineKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this.nineKeyPadButton.Location = new System.Drawing.Point(449, 0);
            this.nineKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this.nineKeyPadButton.Name = "_nineKeyPadButton";
            this.nineKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this.nineKeyPadButton.TabIndex = 42;
            this.nineKeyPadButton.Text = "9";
            this.nineKeyPadButton.TopLeftCornerRadius = 1F;
            this.nineKeyPadButton.TopRightCornerRadius = 1F;
            this.nineKeyPadButton.UseVisualStyleBackColor = false;
            this.nineKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard5Control_KeyDown);
            // 
            // clearKeyPadButton
            // 
            this.clearKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.clearKeyPadButton.BottomLeftCornerRadius = 1F;
            this.clearKeyPadButton.BottomRightCornerRadius = 1F;
            this.clearKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.clearKeyPadButton.FlatAppearance.BorderSize = 0;
            this.clearKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.clearKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.clearKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.clearKeyPadButton.Font = new System.Drawing.Font("Arial", 11.57938F, System.Drawing.FontStyle.Bold);
            this.clearKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.clearKeyPadButton.GlassAlpha = 50;
            this.clearKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.clearKeyPadButton.HighlightAlpha = 150;
            this.clearKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this.clearKeyPadButton.Location = new System.Drawing.Point(1, 224);
            this.clearKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this.clearKeyPadButton.Name = "_clearKeyPadButton";
            this.clearKeyPadButton.Size = new System.Drawing.Size(111, 55);
            this.clearKeyPadButton.TabIndex = 43;
            this.clearKeyPadButton.Text = "Clear";
            this.clearKeyPadButton.TopLeftCornerRadius = 1F;
            this.clearKeyPadButton.TopRightCornerRadius = 1F;
            this.clearKeyPadButton.UseVisualStyleBackColor = false;
            this.clearKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard5Control_KeyDown);
            // 
            // backKeyPadButton
            // 
            this.backKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.backKeyPadButton.BottomLeftCornerRadius = 1F;
            this.backKeyPadButton.BottomRightCornerRadius = 1F;
            this.backKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.backKeyPadButton.FlatAppearance.BorderSize = 0;
            this.backKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.backKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.backKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.backKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96195F, System.Drawing.FontStyle.Bold);
            this.backKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.backKeyPadButton.GlassAlpha = 50;
            this.backKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.backKeyPadButton.HighlightAlpha = 150;
            this.backKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this.backKeyPadButton.Location = new System.Drawing.Point(561, 0);
            this.backKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this.backKeyPadButton.Name = "_backKeyPadButton";
            this.backKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this.backKeyPadButton.TabIndex = 47;
            this.backKeyPadButton.Text = "<<";
            this.backKeyPadButton.TopLeftCornerRadius = 1F;
            this.backKeyPadButton.TopRightCornerRadius = 1F;
            this.backKeyPadButton.UseVisualStyleBackColor = false;
            this.backKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard5Control_KeyDown);
            // 
            // sixKeyPadButton
            // 
            this.sixKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.sixKeyPadButton.BottomLeftCornerRadius = 1F;
            this.sixKeyPadButton.BottomRightCornerRadius = 1F;
            this.sixKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.sixKeyPadButton.FlatAppearance.BorderSize = 0;
            this.sixKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.sixKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.sixKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sixKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96195F, System.Drawing.FontStyle.Bold);
            this.sixKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.sixKeyPadButton.GlassAlpha = 50;
            this.sixKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.sixKeyPadButton.HighlightAlpha = 150;
            this.sixKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this.sixKeyPadButton.Location = new System.Drawing.Point(281, 0);
            this.sixKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this.sixKeyPadButton.Name = "_sixKeyPadButton";
            this.sixKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this.sixKeyPadButton.TabIndex = 46;
            this.sixKeyPadButton.Text = "6";
            this.sixKeyPadButton.TopLeftCornerRadius = 1F;
            this.sixKeyPadButton.TopRightCornerRadius = 1F;
            this.sixKeyPadButton.UseVisualStyleBackColor = false;
            this.sixKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard5Control_KeyDown);
            // 
            // fiveKeyPadButton
            // 
            this.fiveKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.fiveKeyPadButton.BottomLeftCornerRadius = 1F;
            this.fiveKeyPadButton.BottomRightCornerRadius = 1F;
            this.fiveKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.fiveKeyPadButton.FlatAppearance.BorderSize = 0;
            this.fiveKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.fiveKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.fiveKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fiveKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96195F, System.Drawing.FontStyle.Bold);
            this.fiveKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.fiveKeyPadButton.GlassAlpha = 50;
            this.fiveKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.fiveKeyPadButton.HighlightAlpha = 150;
            this.fiveKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this.fiveKeyPadButton.Location = new System.Drawing.Point(225, 0);
            this.fiveKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this.fiveKeyPadButton.Name = "_fiveKeyPadButton";
            this.fiveKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this.fiveKeyPadButton.TabIndex = 45;
            this.fiveKeyPadButton.Text = "5";
            this.fiveKeyPadButton.TopLeftCornerRadius = 1F;
            this.fiveKeyPadButton.TopRightCornerRadius = 1F;
            this.fiveKeyPadButton.UseVisualStyleBackColor = false;
            this.fiveKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard5Control_KeyDown);
            // 
            // fourKeyPadButton
            // 
            this.fourKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.fourKeyPadButton.BottomLeftCornerRadius = 1F;
            this.fourKeyPadButton.BottomRightCornerRadius = 1F;
            this.fourKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.fourKeyPadButton.FlatAppearance.BorderSize = 0;
            this.fourKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.fourKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.fourKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fourKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96195F, System.Drawing.FontStyle.Bold);
            this.fourKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.fourKeyPadButton.GlassAlpha = 50;
            this.fourKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.fourKeyPadButton.HighlightAlpha = 150;
            this.fourKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this.fourKeyPadButton.Location = new System.Drawing.Point(169, 0);
            this.fourKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this.fourKeyPadButton.Name = "_fourKeyPadButton";
            this.fourKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this.fourKeyPadButton.TabIndex = 44;
            this.fourKeyPadButton.Text = "4";
            this.fourKeyPadButton.TopLeftCornerRadius = 1F;
            this.fourKeyPadButton.TopRightCornerRadius = 1F;
            this.fourKeyPadButton.UseVisualStyleBackColor = false;
            this.fourKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard5Control_KeyDown);
            // 
            // threeKeyPadButton
            // 
            this.threeKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.threeKeyPadButton.BottomLeftCornerRadius = 1F;
            this.threeKeyPadButton.BottomRightCornerRadius = 1F;
            this.threeKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.threeKeyPadButton.FlatAppearance.BorderSize = 0;
            this.threeKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.threeKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.threeKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.threeKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96195F, System.Drawing.FontStyle.Bold);
            this.threeKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.threeKeyPadButton.GlassAlpha = 50;
            this.threeKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.threeKeyPadButton.HighlightAlpha = 150;
            this.threeKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this.threeKeyPadButton.Location = new System.Drawing.Point(113, 0);
            this.threeKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this.threeKeyPadButton.Name = "_threeKeyPadButton";
            this.threeKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this.threeKeyPadButton.TabIndex = 50;
            this.threeKeyPadButton.Text = "3";
            this.threeKeyPadButton.TopLeftCornerRadius = 1F;
            this.threeKeyPadButton.TopRightCornerRadius = 1F;
            this.threeKeyPadButton.UseVisualStyleBackColor = false;
            this.threeKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard5Control_KeyDown);
            // 
            // twoKeyPadButton
            // 
            this.twoKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.twoKeyPadButton.BottomLeftCornerRadius = 1F;
            this.twoKeyPadButton.BottomRightCornerRadius = 1F;
            this.twoKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.twoKeyPadButton.FlatAppearance.BorderSize = 0;
            this.twoKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.twoKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.twoKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.twoKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96195F, System.Drawing.FontStyle.Bold);
            this.twoKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.twoKeyPadButton.GlassAlpha = 50;
            this.twoKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.twoKeyPadButton.HighlightAlpha = 150;
            this.twoKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this.twoKeyPadButton.Location = new System.Drawing.Point(57, 0);
            this.twoKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this.twoKeyPadButton.Name = "_twoKeyPadButton";
            this.twoKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this.twoKeyPadButton.TabIndex = 49;
            this.twoKeyPadButton.Text = "2";
            this.twoKeyPadButton.TopLeftCornerRadius = 1F;
            this.twoKeyPadButton.TopRightCornerRadius = 1F;
            this.twoKeyPadButton.UseVisualStyleBackColor = false;
            this.twoKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard5Control_KeyDown);
            // 
            // oneKeyPadButton
            // 
            this.oneKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.oneKeyPadButton.BottomLeftCornerRadius = 1F;
            this.oneKeyPadButton.BottomRightCornerRadius = 1F;
            this.oneKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.oneKeyPadButton.FlatAppearance.BorderSize = 0;
            this.oneKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.oneKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.oneKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.oneKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96195F, System.Drawing.FontStyle.Bold);
            this.oneKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.oneKeyPadButton.GlassAlpha = 50;
            this.oneKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.oneKeyPadButton.HighlightAlpha = 150;
            this.oneKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this.oneKeyPadButton.Location = new System.Drawing.Point(1, 0);
            this.oneKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this.oneKeyPadButton.Name = "_oneKeyPadButton";
            this.oneKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this.oneKeyPadButton.TabIndex = 48;
            this.oneKeyPadButton.Text = "1";
            this.oneKeyPadButton.TopLeftCornerRadius = 1F;
            this.oneKeyPadButton.TopRightCornerRadius = 1F;
            this.oneKeyPadButton.UseVisualStyleBackColor = false;
            this.oneKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard5Control_KeyDown);
            // 
            // enterKeyPadButton
            // 
            this.enterKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.enterKeyPadButton.BottomLeftCornerRadius = 1F;
            this.enterKeyPadButton.BottomRightCornerRadius = 1F;
            this.enterKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.enterKeyPadButton.FlatAppearance.BorderSize = 0;
            this.enterKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.enterKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.enterKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.enterKeyPadButton.Font = new System.Drawing.Font("Arial", 11.76194F, System.Drawing.FontStyle.Bold);
            this.enterKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.enterKeyPadButton.GlassAlpha = 50;
            this.enterKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.enterKeyPadButton.HighlightAlpha = 150;
            this.enterKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this.enterKeyPadButton.Location = new System.Drawing.Point(505, 224);
            this.enterKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this.enterKeyPadButton.Name = "_enterKeyPadButton";
            this.enterKeyPadButton.Size = new System.Drawing.Size(111, 55);
            this.enterKeyPadButton.TabIndex = 55;
            this.enterKeyPadButton.Text = "ENTER";
            this.enterKeyPadButton.TopLeftCornerRadius = 1F;
            this.enterKeyPadButton.TopRightCornerRadius = 1F;
            this.enterKeyPadButton.UseVisualStyleBackColor = false;
            this.enterKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard5Control_KeyDown);
            // 
            // zeroKeyPadButton
            // 
            this.zeroKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.zeroKeyPadButton.BottomLeftCornerRadius = 1F;
            this.zeroKeyPadButton.BottomRightCornerRadius = 1F;
            this.zeroKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.zeroKeyPadButton.FlatAppearance.BorderSize = 0;
            this.zeroKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.zeroKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.zeroKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zeroKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96195F, System.Drawing.FontStyle.Bold);
            this.zeroKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.zeroKeyPadButton.GlassAlpha = 50;
            this.zeroKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.zeroKeyPadButton.HighlightAlpha = 150;
            this.zeroKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this.zeroKeyPadButton.Location = new System.Drawing.Point(505, 0);
            this.zeroKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this.zeroKeyPadButton.Name = "_zeroKeyPadButton";
            this.zeroKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this.zeroKeyPadButton.TabIndex = 53;
            this.zeroKeyPadButton.Text = "0";
            this.zeroKeyPadButton.TopLeftCornerRadius = 1F;
            this.zeroKeyPadButton.TopRightCornerRadius = 1F;
            this.zeroKeyPadButton.UseVisualStyleBackColor = false;
            this.zeroKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard5Control_KeyDown);
            // 
            // shiftKeyPadButton
            // 
            this.shiftKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.shiftKeyPadButton.BottomLeftCornerRadius = 1F;
            this.shiftKeyPadButton.BottomRightCornerRadius = 1F;
            this.shiftKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.shiftKeyPadButton.FlatAppearance.BorderSize = 0;
            this.shiftKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.shiftKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.shiftKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.shiftKeyPadButton.Font = new System.Drawing.Font("Arial", 11.5746F, System.Drawing.FontStyle.Bold);
            this.shiftKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.shiftKeyPadButton.GlassAlpha = 50;
            this.shiftKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.shiftKeyPadButton.HighlightAlpha = 150;
            this.shiftKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this.shiftKeyPadButton.Location = new System.Drawing.Point(1, 168);
            this.shiftKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this.shiftKeyPadButton.Name = "_shiftKeyPadButton";
            this.shiftKeyPadButton.Size = new System.Drawing.Size(111, 55);
            this.shiftKeyPadButton.TabIndex = 56;
            this.shiftKeyPadButton.Text = "Shift";
            this.shiftKeyPadButton.TopLeftCornerRadius = 1F;
            this.shiftKeyPadButton.TopRightCornerRadius = 1F;
            this.shiftKeyPadButton.UseVisualStyleBackColor = false;
            this.shiftKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard5Control_KeyDown);
            // 
            // colonKeyPadButton
            // 
            this.colonKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.colonKeyPadButton.BottomLeftCornerRadius = 1F;
            this.colonKeyPadButton.BottomRightCornerRadius = 1F;
            this.colonKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.colonKeyPadButton.FlatAppearance.BorderSize = 0;
            this.colonKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.colonKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.colonKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colonKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96195F, System.Drawing.FontStyle.Bold);
            this.colonKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.colonKeyPadButton.GlassAlpha = 50;
            this.colonKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.colonKeyPadButton.HighlightAlpha = 150;
            this.colonKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this.colonKeyPadButton.Location = new System.Drawing.Point(505, 168);
            this.colonKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this.colonKeyPadButton.Name = "_colonKeyPadButton";
            this.colonKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this.colonKeyPadButton.TabIndex = 57;
            this.colonKeyPadButton.Text = ":";
            this.colonKeyPadButton.TopLeftCornerRadius = 1F;
            this.colonKeyPadButton.TopRightCornerRadius = 1F;
            this.colonKeyPadButton.UseVisualStyleBackColor = false;
            this.colonKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard5Control_KeyDown);
            // 
            // forwardSlashKeyPadButton
            // 
            this.forwardSlashKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.forwardSlashKeyPadButton.BottomLeftCornerRadius = 1F;
            this.forwardSlashKeyPadButton.BottomRightCornerRadius = 1F;
            this.forwardSlashKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.forwardSlashKeyPadButton.FlatAppearance.BorderSize = 0;
            this.forwardSlashKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.forwardSlashKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.forwardSlashKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.forwardSlashKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96195F, System.Drawing.FontStyle.Bold);
            this.forwardSlashKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.forwardSlashKeyPadButton.GlassAlpha = 50;
            this.forwardSlashKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.forwardSlashKeyPadButton.HighlightAlpha = 150;
            this.forwardSlashKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this.forwardSlashKeyPadButton.Location = new System.Drawing.Point(561, 112);
            this.forwardSlashKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this.forwardSlashKeyPadButton.Name = "_forwardSlashKeyPadButton";
            this.forwardSlashKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this.forwardSlashKeyPadButton.TabIndex = 58;
            this.forwardSlashKeyPadButton.Text = "/";
            this.forwardSlashKeyPadButton.TopLeftCornerRadius = 1F;
            this.forwardSlashKeyPadButton.TopRightCornerRadius = 1F;
            this.forwardSlashKeyPadButton.UseVisualStyleBackColor = false;
            this.forwardSlashKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard5Control_KeyDown);
            // 
            // hashSlashKeyPadButton
            // 
            this.hashSlashKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.hashSlashKeyPadButton.BottomLeftCornerRadius = 1F;
            this.hashSlashKeyPadButton.BottomRightCornerRadius = 1F;
            this.hashSlashKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.hashSlashKeyPadButton.FlatAppearance.BorderSize = 0;
            this.hashSlashKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.hashSlashKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.hashSlashKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.hashSlashKeyPadButton.Font = new System.Drawing.Font("Arial", 11.96153F, System.Drawing.FontStyle.Bold);
            this.hashSlashKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.hashSlashKeyPadButton.GlassAlpha = 50;
            this.hashSlashKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.hashSlashKeyPadButton.HighlightAlpha = 150;
            this.hashSlashKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this.hashSlashKeyPadButton.Location = new System.Drawing.Point(561, 168);
            this.hashSlashKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
            this.hashSlashKeyPadButton.Name = "_hashSlashKeyPadButton";
            this.hashSlashKeyPadButton.Size = new System.Drawing.Size(55, 55);
            this.hashSlashKeyPadButton.TabIndex = 59;
            this.hashSlashKeyPadButton.Text = "#";
            this.hashSlashKeyPadButton.TopLeftCornerRadius = 1F;
            this.hashSlashKeyPadButton.TopRightCornerRadius = 1F;
            this.hashSlashKeyPadButton.UseVisualStyleBackColor = false;
            this.hashSlashKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard5Control_KeyDown);
            // 
            // POSKeyboard5Control
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.hashSlashKeyPadButton);
            this.Controls.Add(this.forwardSlashKeyPadButton);
            this.Controls.Add(this.colonKeyPadButton);
            this.Controls.Add(this.shiftKeyPadButton);
            this.Controls.Add(this.enterKeyPadButton);
            this.Controls.Add(this.zeroKeyPadButton);
            this.Controls.Add(this.threeKeyPadButton);
            this.Controls.Add(this.twoKeyPadButton);
            this.Controls.Add(this.oneKeyPadButton);
            this.Controls.Add(this.backKeyPadButton);
            this.Controls.Add(this.sixKeyPadButton);
            this.Controls.Add(this.fiveKeyPadButton);
            this.Controls.Add(this.fourKeyPadButton);
            this.Controls.Add(this.clearKeyPadButton);
            this.Controls.Add(this.nineKeyPadButton);
            this.Controls.Add(this.eightKeyPadButton);
            this.Controls.Add(this.sevenKeyPadButton);
            this.Controls.Add(this.zKeyPadButton);
            this.Controls.Add(this.xKeyPadButton);
            this.Controls.Add(this.cKeyPadButton);
            this.Controls.Add(this.vKeyPadButton);
            this.Controls.Add(this.bKeyPadButton);
            this.Controls.Add(this.nKeyPadButton);
            this.Controls.Add(this.mKeyPadButton);
            this.Controls.Add(this.hyphenKeyPadButton);
            this.Controls.Add(this.jKeyPadButton);
            this.Controls.Add(this.hKeyPadButton);
            this.Controls.Add(this.gKeyPadButton);
            this.Controls.Add(this.fKeyPadButton);
            this.Controls.Add(this.lKeyPadButton);
            this.Controls.Add(this.dKeyPadButton);
            this.Controls.Add(this.sKeyPadButton);
            this.Controls.Add(this.aKeyPadButton);
            this.Controls.Add(this.oKeyPadButton);
            this.Controls.Add(this.iKeyPadButton);
            this.Controls.Add(this.uKeyPadButton);
            this.Controls.Add(this.yKeyPadButton);
            this.Controls.Add(this.tKeyPadButton);
            this.Controls.Add(this.rKeyPadButton);
            this.Controls.Add(this.eKeyPadButton);
            this.Controls.Add(this.wKeyPadButton);
            this.Controls.Add(this.qKeyPadButton);
            this.Controls.Add(this.pKeyPadButton);
            this.Controls.Add(this.kKeyPadButton);
            this.Controls.Add(this.commaKeyPadButton);
            this.Controls.Add(this.spaceKeyPadButton);
            this.MinimumSize = new System.Drawing.Size(617, 225);
            this.Name = "POSKeyboard5Control";
            this.Size = new System.Drawing.Size(617, 280);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeyboard5Control_KeyDown);
            this.ResumeLayout(false);
        }

		#endregion

    }
}
