namespace DalveRio.Pos.Terminal.UI.Controls
{
	public class POSKeypad1Control : System.Windows.Forms.UserControl
	{
		private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton _clearKeyPadButton;
		private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton _nineKeyPadButton;
		private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton _eightKeyPadButton;
		private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton _sevenKeyPadButton;
		private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton _backKeyPadButton;
		private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton _sixKeyPadButton;
		private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton _fiveKeyPadButton;
		private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton _fourKeyPadButton;
		private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton _threeKeyPadButton;
		private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton _twoKeyPadButton;
		private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton _oneKeyPadButton;
		private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton _enterKeyPadButton;
		private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton _incrementKeyPadButton;
		private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton _zeroKeyPadButton;
		private DalveRio.Pos.Terminal.UI.Buttons.KeypadButton _decrementKeyPadButton;

        private System.ComponentModel.IContainer components = null;

		public POSKeypad1Control()
		{
			InitializeComponent();

			_decrementKeyPadButton.Keys = System.Windows.Forms.Keys.Subtract;
			_incrementKeyPadButton.Keys = System.Windows.Forms.Keys.Add;
			_enterKeyPadButton.Keys = System.Windows.Forms.Keys.Return;
			_backKeyPadButton.Keys = System.Windows.Forms.Keys.Back;
			_clearKeyPadButton.Keys = System.Windows.Forms.Keys.Delete;
			_zeroKeyPadButton.Keys = System.Windows.Forms.Keys.NumPad0;
			_oneKeyPadButton.Keys = System.Windows.Forms.Keys.NumPad1;
			_twoKeyPadButton.Keys = System.Windows.Forms.Keys.NumPad2;
			_threeKeyPadButton.Keys = System.Windows.Forms.Keys.NumPad3;
			_fourKeyPadButton.Keys = System.Windows.Forms.Keys.NumPad4;
			_fiveKeyPadButton.Keys = System.Windows.Forms.Keys.NumPad5;
			_sixKeyPadButton.Keys = System.Windows.Forms.Keys.NumPad6;
			_sevenKeyPadButton.Keys = System.Windows.Forms.Keys.NumPad7;
			_eightKeyPadButton.Keys = System.Windows.Forms.Keys.NumPad8;
			_nineKeyPadButton.Keys = System.Windows.Forms.Keys.NumPad9;
		    
		}

		// suppress the mouse over event
		public bool ShowMouseOverEffects
		{
			set
			{
				_decrementKeyPadButton.ShowMouseOverEffects = value;
				_incrementKeyPadButton.ShowMouseOverEffects = value;
				_enterKeyPadButton.ShowMouseOverEffects = value;
				_backKeyPadButton.ShowMouseOverEffects = value;
				_clearKeyPadButton.ShowMouseOverEffects = value;
				_zeroKeyPadButton.ShowMouseOverEffects = value;
				_oneKeyPadButton.ShowMouseOverEffects = value;
				_twoKeyPadButton.ShowMouseOverEffects = value;
				_threeKeyPadButton.ShowMouseOverEffects = value;
				_fourKeyPadButton.ShowMouseOverEffects = value;
				_fiveKeyPadButton.ShowMouseOverEffects = value;
				_sixKeyPadButton.ShowMouseOverEffects = value;
				_sevenKeyPadButton.ShowMouseOverEffects = value;
				_eightKeyPadButton.ShowMouseOverEffects = value;
				_nineKeyPadButton.ShowMouseOverEffects = value;
			}
		}

		public string EnterText
		{
			get
			{
				return _enterKeyPadButton.Text;
			}
			set
			{
				_enterKeyPadButton.Text = value;
			}
		}

		public string ClearText
		{
			get
			{
				return _clearKeyPadButton.Text;
			}
			set
			{
				_clearKeyPadButton.Text = value;
			}
		}

		public event System.Windows.Forms.KeyEventHandler KeyClick;

		private void POSKeypad1Control_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (KeyClick != null)
			{
				KeyClick(sender, e);
			}
		}

		#region Windows Form Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this._clearKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
			this._nineKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
			this._eightKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
			this._sevenKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
			this._backKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
			this._sixKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
			this._fiveKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
			this._fourKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
			this._threeKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
			this._twoKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
			this._oneKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
			this._enterKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
			this._incrementKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
			this._zeroKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
			this._decrementKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
			this.SuspendLayout();
			// 
			// _clearKeyPadButton
			// 
			this._clearKeyPadButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this._clearKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(229, 229, 229);
			this._clearKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(229, 229, 229);
			this._clearKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this._clearKeyPadButton.FlatAppearance.BorderSize = 0;
			this._clearKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this._clearKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this._clearKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._clearKeyPadButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._clearKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
			this._clearKeyPadButton.GlassAlpha = 50;
			this._clearKeyPadButton.HighlightAlpha = 150;
			this._clearKeyPadButton.Location = new System.Drawing.Point(185, 2);
			this._clearKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
			this._clearKeyPadButton.Name = "_clearKeyPadButton";
			this._clearKeyPadButton.Size = new System.Drawing.Size(65, 60);
			this._clearKeyPadButton.TabIndex = 11;
			this._clearKeyPadButton.Text = "CLEAR";
			this._clearKeyPadButton.UseVisualStyleBackColor = false;
			this._clearKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeypad1Control_KeyDown);
			// 
			// _nineKeyPadButton
			// 
			this._nineKeyPadButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this._nineKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(229, 229, 229);
			this._nineKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(229, 229, 229);
			this._nineKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this._nineKeyPadButton.FlatAppearance.BorderSize = 0;
			this._nineKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this._nineKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this._nineKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._nineKeyPadButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._nineKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
			this._nineKeyPadButton.GlassAlpha = 50;
			this._nineKeyPadButton.HighlightAlpha = 150;
			this._nineKeyPadButton.Location = new System.Drawing.Point(124, 2);
			this._nineKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
			this._nineKeyPadButton.Name = "_nineKeyPadButton";
			this._nineKeyPadButton.Size = new System.Drawing.Size(60, 60);
			this._nineKeyPadButton.TabIndex = 10;
			this._nineKeyPadButton.Text = "9";
			this._nineKeyPadButton.UseVisualStyleBackColor = false;
			this._nineKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeypad1Control_KeyDown);
			// 
			// _eightKeyPadButton
			// 
			this._eightKeyPadButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this._eightKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(229, 229, 229);
			this._eightKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(229, 229, 229);
			this._eightKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this._eightKeyPadButton.FlatAppearance.BorderSize = 0;
			this._eightKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this._eightKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this._eightKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._eightKeyPadButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._eightKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
			this._eightKeyPadButton.GlassAlpha = 50;
			this._eightKeyPadButton.HighlightAlpha = 150;
			this._eightKeyPadButton.Location = new System.Drawing.Point(63, 2);
			this._eightKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
			this._eightKeyPadButton.Name = "_eightKeyPadButton";
			this._eightKeyPadButton.Size = new System.Drawing.Size(60, 60);
			this._eightKeyPadButton.TabIndex = 9;
			this._eightKeyPadButton.Text = "8";
			this._eightKeyPadButton.UseVisualStyleBackColor = false;
			this._eightKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeypad1Control_KeyDown);
			// 
			// _sevenKeyPadButton
			// 
			this._sevenKeyPadButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this._sevenKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(229, 229, 229);
			this._sevenKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(229, 229, 229);
			this._sevenKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this._sevenKeyPadButton.FlatAppearance.BorderSize = 0;
			this._sevenKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this._sevenKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this._sevenKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._sevenKeyPadButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._sevenKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
			this._sevenKeyPadButton.GlassAlpha = 50;
			this._sevenKeyPadButton.HighlightAlpha = 150;
			this._sevenKeyPadButton.Location = new System.Drawing.Point(2, 2);
			this._sevenKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
			this._sevenKeyPadButton.Name = "_sevenKeyPadButton";
			this._sevenKeyPadButton.Size = new System.Drawing.Size(60, 60);
			this._sevenKeyPadButton.TabIndex = 8;
			this._sevenKeyPadButton.Text = "7";
			this._sevenKeyPadButton.UseVisualStyleBackColor = false;
			this._sevenKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeypad1Control_KeyDown);
			// 
			// _backKeyPadButton
			// 
			this._backKeyPadButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this._backKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(229, 229, 229);
			this._backKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(229, 229, 229);
			this._backKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this._backKeyPadButton.FlatAppearance.BorderSize = 0;
			this._backKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this._backKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this._backKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._backKeyPadButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._backKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
			this._backKeyPadButton.GlassAlpha = 50;
			this._backKeyPadButton.HighlightAlpha = 150;
			this._backKeyPadButton.Location = new System.Drawing.Point(185, 63);
			this._backKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
			this._backKeyPadButton.Name = "_backKeyPadButton";
			this._backKeyPadButton.Size = new System.Drawing.Size(65, 60);
			this._backKeyPadButton.TabIndex = 12;
			this._backKeyPadButton.Text = "<<";
			this._backKeyPadButton.UseVisualStyleBackColor = false;
			this._backKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeypad1Control_KeyDown);
			// 
			// _sixKeyPadButton
			// 
			this._sixKeyPadButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this._sixKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(229, 229, 229);
			this._sixKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(229, 229, 229);
			this._sixKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this._sixKeyPadButton.FlatAppearance.BorderSize = 0;
			this._sixKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this._sixKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this._sixKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._sixKeyPadButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._sixKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
			this._sixKeyPadButton.GlassAlpha = 50;
			this._sixKeyPadButton.HighlightAlpha = 150;
			this._sixKeyPadButton.Location = new System.Drawing.Point(124, 63);
			this._sixKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
			this._sixKeyPadButton.Name = "_sixKeyPadButton";
			this._sixKeyPadButton.Size = new System.Drawing.Size(60, 60);
			this._sixKeyPadButton.TabIndex = 7;
			this._sixKeyPadButton.Text = "6";
			this._sixKeyPadButton.UseVisualStyleBackColor = false;
			this._sixKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeypad1Control_KeyDown);
			// 
			// _fiveKeyPadButton
			// 
			this._fiveKeyPadButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this._fiveKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(229, 229, 229);
			this._fiveKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(229, 229, 229);
			this._fiveKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this._fiveKeyPadButton.FlatAppearance.BorderSize = 0;
			this._fiveKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this._fiveKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this._fiveKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._fiveKeyPadButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._fiveKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
			this._fiveKeyPadButton.GlassAlpha = 50;
			this._fiveKeyPadButton.HighlightAlpha = 150;
			this._fiveKeyPadButton.Location = new System.Drawing.Point(63, 63);
			this._fiveKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
			this._fiveKeyPadButton.Name = "_fiveKeyPadButton";
			this._fiveKeyPadButton.Size = new System.Drawing.Size(60, 60);
			this._fiveKeyPadButton.TabIndex = 6;
			this._fiveKeyPadButton.Text = "5";
			this._fiveKeyPadButton.UseVisualStyleBackColor = false;
			this._fiveKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeypad1Control_KeyDown);
			// 
			// _fourKeyPadButton
			// 
			this._fourKeyPadButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this._fourKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(229, 229, 229);
			this._fourKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(229, 229, 229);
			this._fourKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this._fourKeyPadButton.FlatAppearance.BorderSize = 0;
			this._fourKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this._fourKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this._fourKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._fourKeyPadButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._fourKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
			this._fourKeyPadButton.GlassAlpha = 50;
			this._fourKeyPadButton.HighlightAlpha = 150;
			this._fourKeyPadButton.Location = new System.Drawing.Point(2, 63);
			this._fourKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
			this._fourKeyPadButton.Name = "_fourKeyPadButton";
			this._fourKeyPadButton.Size = new System.Drawing.Size(60, 60);
			this._fourKeyPadButton.TabIndex = 5;
			this._fourKeyPadButton.Text = "4";
			this._fourKeyPadButton.UseVisualStyleBackColor = false;
			this._fourKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeypad1Control_KeyDown);
			// 
			// _threeKeyPadButton
			// 
			this._threeKeyPadButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this._threeKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(229, 229, 229);
			this._threeKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(229, 229, 229);
			this._threeKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this._threeKeyPadButton.FlatAppearance.BorderSize = 0;
			this._threeKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this._threeKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this._threeKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._threeKeyPadButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._threeKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
			this._threeKeyPadButton.GlassAlpha = 50;
			this._threeKeyPadButton.HighlightAlpha = 150;
			this._threeKeyPadButton.Location = new System.Drawing.Point(124, 124);
			this._threeKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
			this._threeKeyPadButton.Name = "_threeKeyPadButton";
			this._threeKeyPadButton.Size = new System.Drawing.Size(60, 60);
			this._threeKeyPadButton.TabIndex = 4;
			this._threeKeyPadButton.Text = "3";
			this._threeKeyPadButton.UseVisualStyleBackColor = false;
			this._threeKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeypad1Control_KeyDown);
			// 
			// _twoKeyPadButton
			// 
			this._twoKeyPadButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this._twoKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(229, 229, 229);
			this._twoKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(229, 229, 229);
			this._twoKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this._twoKeyPadButton.FlatAppearance.BorderSize = 0;
			this._twoKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this._twoKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this._twoKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._twoKeyPadButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._twoKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
			this._twoKeyPadButton.GlassAlpha = 50;
			this._twoKeyPadButton.HighlightAlpha = 150;
			this._twoKeyPadButton.Location = new System.Drawing.Point(63, 124);
			this._twoKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
			this._twoKeyPadButton.Name = "_twoKeyPadButton";
			this._twoKeyPadButton.Size = new System.Drawing.Size(60, 60);
			this._twoKeyPadButton.TabIndex = 3;
			this._twoKeyPadButton.Text = "2";
			this._twoKeyPadButton.UseVisualStyleBackColor = false;
			this._twoKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeypad1Control_KeyDown);
			// 
			// _oneKeyPadButton
			// 
			this._oneKeyPadButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this._oneKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(229, 229, 229);
			this._oneKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(229, 229, 229);
			this._oneKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this._oneKeyPadButton.FlatAppearance.BorderSize = 0;
			this._oneKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this._oneKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this._oneKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._oneKeyPadButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._oneKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
			this._oneKeyPadButton.GlassAlpha = 50;
			this._oneKeyPadButton.HighlightAlpha = 150;
			this._oneKeyPadButton.Location = new System.Drawing.Point(2, 124);
			this._oneKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
			this._oneKeyPadButton.Name = "_oneKeyPadButton";
			this._oneKeyPadButton.Size = new System.Drawing.Size(60, 60);
			this._oneKeyPadButton.TabIndex = 2;
			this._oneKeyPadButton.Text = "1";
			this._oneKeyPadButton.UseVisualStyleBackColor = false;
			this._oneKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeypad1Control_KeyDown);
			// 
			// _enterKeyPadButton
			// 
			this._enterKeyPadButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom 
                            | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this._enterKeyPadButton.AutoEllipsis = true;
			this._enterKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(229, 229, 229);
			this._enterKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(229, 229, 229);
			this._enterKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this._enterKeyPadButton.FlatAppearance.BorderSize = 0;
			this._enterKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this._enterKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this._enterKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._enterKeyPadButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._enterKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
			this._enterKeyPadButton.GlassAlpha = 50;
			this._enterKeyPadButton.HighlightAlpha = 150;
			this._enterKeyPadButton.Location = new System.Drawing.Point(185, 124);
			this._enterKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
			this._enterKeyPadButton.Name = "_enterKeyPadButton";
			this._enterKeyPadButton.Size = new System.Drawing.Size(65, 121);
			this._enterKeyPadButton.TabIndex = 0;
			this._enterKeyPadButton.Text = "ENTER";
			this._enterKeyPadButton.UseVisualStyleBackColor = false;
			this._enterKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeypad1Control_KeyDown);
			// 
			// _incrementKeyPadButton
			// 
			this._incrementKeyPadButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this._incrementKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(229, 229, 229);
			this._incrementKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(229, 229, 229);
			this._incrementKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this._incrementKeyPadButton.FlatAppearance.BorderSize = 0;
			this._incrementKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this._incrementKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this._incrementKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._incrementKeyPadButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._incrementKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
			this._incrementKeyPadButton.GlassAlpha = 50;
			this._incrementKeyPadButton.HighlightAlpha = 150;
			this._incrementKeyPadButton.Location = new System.Drawing.Point(124, 185);
			this._incrementKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
			this._incrementKeyPadButton.Name = "_incrementKeyPadButton";
			this._incrementKeyPadButton.Size = new System.Drawing.Size(60, 60);
			this._incrementKeyPadButton.TabIndex = 14;
			this._incrementKeyPadButton.Text = "+";
			this._incrementKeyPadButton.UseVisualStyleBackColor = false;
			this._incrementKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeypad1Control_KeyDown);
			// 
			// _zeroKeyPadButton
			// 
			this._zeroKeyPadButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this._zeroKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(229, 229, 229);
			this._zeroKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(229, 229, 229);
			this._zeroKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this._zeroKeyPadButton.FlatAppearance.BorderSize = 0;
			this._zeroKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this._zeroKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this._zeroKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._zeroKeyPadButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._zeroKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
			this._zeroKeyPadButton.GlassAlpha = 50;
			this._zeroKeyPadButton.HighlightAlpha = 150;
			this._zeroKeyPadButton.Location = new System.Drawing.Point(63, 185);
			this._zeroKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
			this._zeroKeyPadButton.Name = "_zeroKeyPadButton";
			this._zeroKeyPadButton.Size = new System.Drawing.Size(60, 60);
			this._zeroKeyPadButton.TabIndex = 1;
			this._zeroKeyPadButton.Text = "0";
			this._zeroKeyPadButton.UseVisualStyleBackColor = false;
			this._zeroKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeypad1Control_KeyDown);
			// 
			// _decrementKeyPadButton
			// 
			this._decrementKeyPadButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this._decrementKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(229, 229, 229);
			this._decrementKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(229, 229, 229);
			this._decrementKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this._decrementKeyPadButton.FlatAppearance.BorderSize = 0;
			this._decrementKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this._decrementKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this._decrementKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._decrementKeyPadButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._decrementKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
			this._decrementKeyPadButton.GlassAlpha = 50;
			this._decrementKeyPadButton.HighlightAlpha = 150;
			this._decrementKeyPadButton.Location = new System.Drawing.Point(2, 185);
			this._decrementKeyPadButton.Margin = new System.Windows.Forms.Padding(2);
			this._decrementKeyPadButton.Name = "_decrementKeyPadButton";
			this._decrementKeyPadButton.Size = new System.Drawing.Size(60, 60);
			this._decrementKeyPadButton.TabIndex = 13;
			this._decrementKeyPadButton.Text = "-";
			this._decrementKeyPadButton.UseVisualStyleBackColor = false;
			this._decrementKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeypad1Control_KeyDown);
			// 
			// POSKeypad1Control
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this._clearKeyPadButton);
			this.Controls.Add(this._nineKeyPadButton);
			this.Controls.Add(this._eightKeyPadButton);
			this.Controls.Add(this._sevenKeyPadButton);
			this.Controls.Add(this._backKeyPadButton);
			this.Controls.Add(this._sixKeyPadButton);
			this.Controls.Add(this._fiveKeyPadButton);
			this.Controls.Add(this._fourKeyPadButton);
			this.Controls.Add(this._threeKeyPadButton);
			this.Controls.Add(this._twoKeyPadButton);
			this.Controls.Add(this._oneKeyPadButton);
			this.Controls.Add(this._enterKeyPadButton);
			this.Controls.Add(this._incrementKeyPadButton);
			this.Controls.Add(this._zeroKeyPadButton);
			this.Controls.Add(this._decrementKeyPadButton);
			this.MaximumSize = new System.Drawing.Size(252, 248);
			this.MinimumSize = new System.Drawing.Size(252, 248);
			this.Name = "POSKeypad1Control";
			this.Size = new System.Drawing.Size(252, 248);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeypad1Control_KeyDown);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
