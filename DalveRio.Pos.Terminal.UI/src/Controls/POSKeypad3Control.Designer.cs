using DalveRio.Pos.Terminal.UI.Buttons;

namespace DalveRio.Pos.Terminal.UI.Controls
{
    partial class POSKeypad3Control
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._hundredsKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._zeroKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._cancelKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._enterKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._threeKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._twoKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._oneKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._backKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._sixKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._fiveKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._fourKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._clearKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._nineKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._eightKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this._sevenKeyPadButton = new DalveRio.Pos.Terminal.UI.Buttons.KeypadButton();
            this.SuspendLayout();
            // 
            // _hundredsKeyPadButton
            // 
            this._hundredsKeyPadButton.BaseColor = System.Drawing.Color.WhiteSmoke;
            this._hundredsKeyPadButton.BottomLeftCornerRadius = 1F;
            this._hundredsKeyPadButton.BottomRightCornerRadius = 1F;
            this._hundredsKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._hundredsKeyPadButton.FlatAppearance.BorderSize = 0;
            this._hundredsKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._hundredsKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._hundredsKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._hundredsKeyPadButton.Font = new System.Drawing.Font("Arial", 15.7274F);
            this._hundredsKeyPadButton.GlassAlpha = 0;
            this._hundredsKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._hundredsKeyPadButton.HighlightAlpha = 0;
            this._hundredsKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._hundredsKeyPadButton.Location = new System.Drawing.Point(160, 180);
            this._hundredsKeyPadButton.Name = "_hundredsKeyPadButton";
            this._hundredsKeyPadButton.Size = new System.Drawing.Size(80, 60);
            this._hundredsKeyPadButton.TabIndex = 14;
            this._hundredsKeyPadButton.Text = "00";
            this._hundredsKeyPadButton.TopLeftCornerRadius = 1F;
            this._hundredsKeyPadButton.TopRightCornerRadius = 1F;
            this._hundredsKeyPadButton.UseVisualStyleBackColor = true;
            this._hundredsKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeypad3Control_KeyDown);
            // 
            // _zeroKeyPadButton
            // 
            this._zeroKeyPadButton.BaseColor = System.Drawing.Color.WhiteSmoke;
            this._zeroKeyPadButton.BottomLeftCornerRadius = 1F;
            this._zeroKeyPadButton.BottomRightCornerRadius = 1F;
            this._zeroKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._zeroKeyPadButton.FlatAppearance.BorderSize = 0;
            this._zeroKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._zeroKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._zeroKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._zeroKeyPadButton.Font = new System.Drawing.Font("Arial", 15.7274F);
            this._zeroKeyPadButton.GlassAlpha = 0;
            this._zeroKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._zeroKeyPadButton.HighlightAlpha = 0;
            this._zeroKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._zeroKeyPadButton.Location = new System.Drawing.Point(80, 180);
            this._zeroKeyPadButton.Name = "_zeroKeyPadButton";
            this._zeroKeyPadButton.Size = new System.Drawing.Size(80, 60);
            this._zeroKeyPadButton.TabIndex = 13;
            this._zeroKeyPadButton.Text = "0";
            this._zeroKeyPadButton.TopLeftCornerRadius = 1F;
            this._zeroKeyPadButton.TopRightCornerRadius = 1F;
            this._zeroKeyPadButton.UseVisualStyleBackColor = true;
            this._zeroKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeypad3Control_KeyDown);
            // 
            // _cancelKeyPadButton
            // 
            this._cancelKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(231)))), ((int)(((byte)(239)))));
            this._cancelKeyPadButton.BottomLeftCornerRadius = 1F;
            this._cancelKeyPadButton.BottomRightCornerRadius = 1F;
            this._cancelKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._cancelKeyPadButton.FlatAppearance.BorderSize = 0;
            this._cancelKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._cancelKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._cancelKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._cancelKeyPadButton.Font = new System.Drawing.Font("Arial", 9.736972F, System.Drawing.FontStyle.Bold);
            this._cancelKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(52)))), ((int)(((byte)(107)))));
            this._cancelKeyPadButton.GlassAlpha = 0;
            this._cancelKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._cancelKeyPadButton.HighlightAlpha = 0;
            this._cancelKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._cancelKeyPadButton.Location = new System.Drawing.Point(0, 180);
            this._cancelKeyPadButton.Name = "_cancelKeyPadButton";
            this._cancelKeyPadButton.Size = new System.Drawing.Size(80, 60);
            this._cancelKeyPadButton.TabIndex = 12;
            this._cancelKeyPadButton.Text = "Cancel";
            this._cancelKeyPadButton.TopLeftCornerRadius = 1F;
            this._cancelKeyPadButton.TopRightCornerRadius = 1F;
            this._cancelKeyPadButton.UseVisualStyleBackColor = true;
            this._cancelKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeypad3Control_KeyDown);
            // 
            // _enterKeyPadButton
            // 
            this._enterKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(231)))), ((int)(((byte)(239)))));
            this._enterKeyPadButton.BottomLeftCornerRadius = 1F;
            this._enterKeyPadButton.BottomRightCornerRadius = 1F;
            this._enterKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._enterKeyPadButton.FlatAppearance.BorderSize = 0;
            this._enterKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._enterKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._enterKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._enterKeyPadButton.Font = new System.Drawing.Font("Arial", 14.24262F);
            this._enterKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(52)))), ((int)(((byte)(107)))));
            this._enterKeyPadButton.GlassAlpha = 0;
            this._enterKeyPadButton.GlassColor = System.Drawing.Color.Empty;
            this._enterKeyPadButton.HighlightAlpha = 0;
            this._enterKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._enterKeyPadButton.Location = new System.Drawing.Point(240, 120);
            this._enterKeyPadButton.Margin = new System.Windows.Forms.Padding(0);
            this._enterKeyPadButton.Name = "_enterKeyPadButton";
            this._enterKeyPadButton.Size = new System.Drawing.Size(80, 120);
            this._enterKeyPadButton.TabIndex = 11;
            this._enterKeyPadButton.Text = "Enter";
            this._enterKeyPadButton.TopLeftCornerRadius = 1F;
            this._enterKeyPadButton.TopRightCornerRadius = 1F;
            this._enterKeyPadButton.UseVisualStyleBackColor = true;
            this._enterKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeypad3Control_KeyDown);
            // 
            // _threeKeyPadButton
            // 
            this._threeKeyPadButton.BaseColor = System.Drawing.Color.WhiteSmoke;
            this._threeKeyPadButton.BottomLeftCornerRadius = 1F;
            this._threeKeyPadButton.BottomRightCornerRadius = 1F;
            this._threeKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._threeKeyPadButton.FlatAppearance.BorderSize = 0;
            this._threeKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._threeKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._threeKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._threeKeyPadButton.Font = new System.Drawing.Font("Arial", 15.7274F);
            this._threeKeyPadButton.GlassAlpha = 0;
            this._threeKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._threeKeyPadButton.HighlightAlpha = 0;
            this._threeKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._threeKeyPadButton.Location = new System.Drawing.Point(160, 120);
            this._threeKeyPadButton.Name = "_threeKeyPadButton";
            this._threeKeyPadButton.Size = new System.Drawing.Size(80, 60);
            this._threeKeyPadButton.TabIndex = 10;
            this._threeKeyPadButton.Text = "3";
            this._threeKeyPadButton.TopLeftCornerRadius = 1F;
            this._threeKeyPadButton.TopRightCornerRadius = 1F;
            this._threeKeyPadButton.UseVisualStyleBackColor = true;
            this._threeKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeypad3Control_KeyDown);
            // 
            // _twoKeyPadButton
            // 
            this._twoKeyPadButton.BaseColor = System.Drawing.Color.WhiteSmoke;
            this._twoKeyPadButton.BottomLeftCornerRadius = 1F;
            this._twoKeyPadButton.BottomRightCornerRadius = 1F;
            this._twoKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._twoKeyPadButton.FlatAppearance.BorderSize = 0;
            this._twoKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._twoKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._twoKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._twoKeyPadButton.Font = new System.Drawing.Font("Arial", 15.7274F);
            this._twoKeyPadButton.GlassAlpha = 0;
            this._twoKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._twoKeyPadButton.HighlightAlpha = 0;
            this._twoKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._twoKeyPadButton.Location = new System.Drawing.Point(80, 120);
            this._twoKeyPadButton.Name = "_twoKeyPadButton";
            this._twoKeyPadButton.Size = new System.Drawing.Size(80, 60);
            this._twoKeyPadButton.TabIndex = 9;
            this._twoKeyPadButton.Text = "2";
            this._twoKeyPadButton.TopLeftCornerRadius = 1F;
            this._twoKeyPadButton.TopRightCornerRadius = 1F;
            this._twoKeyPadButton.UseVisualStyleBackColor = true;
            this._twoKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeypad3Control_KeyDown);
            // 
            // _oneKeyPadButton
            // 
            this._oneKeyPadButton.BaseColor = System.Drawing.Color.WhiteSmoke;
            this._oneKeyPadButton.BottomLeftCornerRadius = 1F;
            this._oneKeyPadButton.BottomRightCornerRadius = 1F;
            this._oneKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._oneKeyPadButton.FlatAppearance.BorderSize = 0;
            this._oneKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._oneKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._oneKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._oneKeyPadButton.Font = new System.Drawing.Font("Arial", 15.7274F);
            this._oneKeyPadButton.GlassAlpha = 0;
            this._oneKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._oneKeyPadButton.HighlightAlpha = 0;
            this._oneKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._oneKeyPadButton.Location = new System.Drawing.Point(0, 120);
            this._oneKeyPadButton.Name = "_oneKeyPadButton";
            this._oneKeyPadButton.Size = new System.Drawing.Size(80, 60);
            this._oneKeyPadButton.TabIndex = 8;
            this._oneKeyPadButton.Text = "1";
            this._oneKeyPadButton.TopLeftCornerRadius = 1F;
            this._oneKeyPadButton.TopRightCornerRadius = 1F;
            this._oneKeyPadButton.UseVisualStyleBackColor = true;
            this._oneKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeypad3Control_KeyDown);
            // 
            // _backKeyPadButton
            // 
            this._backKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(231)))), ((int)(((byte)(239)))));
            this._backKeyPadButton.BottomLeftCornerRadius = 1F;
            this._backKeyPadButton.BottomRightCornerRadius = 1F;
            this._backKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._backKeyPadButton.FlatAppearance.BorderSize = 0;
            this._backKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._backKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._backKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._backKeyPadButton.Font = new System.Drawing.Font("Arial Narrow", 11.98262F, System.Drawing.FontStyle.Bold);
            this._backKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(52)))), ((int)(((byte)(107)))));
            this._backKeyPadButton.GlassAlpha = 0;
            this._backKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._backKeyPadButton.HighlightAlpha = 0;
            this._backKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._backKeyPadButton.Location = new System.Drawing.Point(240, 60);
            this._backKeyPadButton.Name = "_backKeyPadButton";
            this._backKeyPadButton.Size = new System.Drawing.Size(80, 60);
            this._backKeyPadButton.TabIndex = 7;
            this._backKeyPadButton.Text = "<<";
            this._backKeyPadButton.TopLeftCornerRadius = 1F;
            this._backKeyPadButton.TopRightCornerRadius = 1F;
            this._backKeyPadButton.UseVisualStyleBackColor = true;
            this._backKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeypad3Control_KeyDown);
            // 
            // _sixKeyPadButton
            // 
            this._sixKeyPadButton.BaseColor = System.Drawing.Color.WhiteSmoke;
            this._sixKeyPadButton.BottomLeftCornerRadius = 1F;
            this._sixKeyPadButton.BottomRightCornerRadius = 1F;
            this._sixKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._sixKeyPadButton.FlatAppearance.BorderSize = 0;
            this._sixKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._sixKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._sixKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._sixKeyPadButton.Font = new System.Drawing.Font("Arial", 15.7274F);
            this._sixKeyPadButton.GlassAlpha = 0;
            this._sixKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._sixKeyPadButton.HighlightAlpha = 0;
            this._sixKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._sixKeyPadButton.Location = new System.Drawing.Point(160, 60);
            this._sixKeyPadButton.Name = "_sixKeyPadButton";
            this._sixKeyPadButton.Size = new System.Drawing.Size(80, 60);
            this._sixKeyPadButton.TabIndex = 6;
            this._sixKeyPadButton.Text = "6";
            this._sixKeyPadButton.TopLeftCornerRadius = 1F;
            this._sixKeyPadButton.TopRightCornerRadius = 1F;
            this._sixKeyPadButton.UseVisualStyleBackColor = true;
            this._sixKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeypad3Control_KeyDown);
            // 
            // _fiveKeyPadButton
            // 
            this._fiveKeyPadButton.BaseColor = System.Drawing.Color.WhiteSmoke;
            this._fiveKeyPadButton.BottomLeftCornerRadius = 1F;
            this._fiveKeyPadButton.BottomRightCornerRadius = 1F;
            this._fiveKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._fiveKeyPadButton.FlatAppearance.BorderSize = 0;
            this._fiveKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._fiveKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._fiveKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._fiveKeyPadButton.Font = new System.Drawing.Font("Arial", 15.7274F);
            this._fiveKeyPadButton.GlassAlpha = 0;
            this._fiveKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._fiveKeyPadButton.HighlightAlpha = 0;
            this._fiveKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._fiveKeyPadButton.Location = new System.Drawing.Point(80, 60);
            this._fiveKeyPadButton.Name = "_fiveKeyPadButton";
            this._fiveKeyPadButton.Size = new System.Drawing.Size(80, 60);
            this._fiveKeyPadButton.TabIndex = 5;
            this._fiveKeyPadButton.Text = "5";
            this._fiveKeyPadButton.TopLeftCornerRadius = 1F;
            this._fiveKeyPadButton.TopRightCornerRadius = 1F;
            this._fiveKeyPadButton.UseVisualStyleBackColor = true;
            this._fiveKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeypad3Control_KeyDown);
            // 
            // _fourKeyPadButton
            // 
            this._fourKeyPadButton.BaseColor = System.Drawing.Color.WhiteSmoke;
            this._fourKeyPadButton.BottomLeftCornerRadius = 0F;
            this._fourKeyPadButton.BottomRightCornerRadius = 0F;
            this._fourKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._fourKeyPadButton.FlatAppearance.BorderSize = 0;
            this._fourKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._fourKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._fourKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._fourKeyPadButton.Font = new System.Drawing.Font("Arial", 15.7274F);
            this._fourKeyPadButton.GlassAlpha = 0;
            this._fourKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._fourKeyPadButton.HighlightAlpha = 0;
            this._fourKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._fourKeyPadButton.Location = new System.Drawing.Point(0, 60);
            this._fourKeyPadButton.Name = "_fourKeyPadButton";
            this._fourKeyPadButton.Size = new System.Drawing.Size(80, 60);
            this._fourKeyPadButton.TabIndex = 4;
            this._fourKeyPadButton.Text = "4";
            this._fourKeyPadButton.TopLeftCornerRadius = 1F;
            this._fourKeyPadButton.TopRightCornerRadius = 1F;
            this._fourKeyPadButton.UseVisualStyleBackColor = true;
            this._fourKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeypad3Control_KeyDown);
            // 
            // _clearKeyPadButton
            // 
            this._clearKeyPadButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(231)))), ((int)(((byte)(239)))));
            this._clearKeyPadButton.BottomLeftCornerRadius = 0F;
            this._clearKeyPadButton.BottomRightCornerRadius = 0F;
            this._clearKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._clearKeyPadButton.FlatAppearance.BorderSize = 0;
            this._clearKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._clearKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._clearKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._clearKeyPadButton.Font = new System.Drawing.Font("Arial", 9.736972F, System.Drawing.FontStyle.Bold);
            this._clearKeyPadButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(52)))), ((int)(((byte)(107)))));
            this._clearKeyPadButton.GlassAlpha = 0;
            this._clearKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._clearKeyPadButton.HighlightAlpha = 0;
            this._clearKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._clearKeyPadButton.Location = new System.Drawing.Point(240, 0);
            this._clearKeyPadButton.Name = "_clearKeyPadButton";
            this._clearKeyPadButton.Size = new System.Drawing.Size(80, 60);
            this._clearKeyPadButton.TabIndex = 3;
            this._clearKeyPadButton.Text = "Clear";
            this._clearKeyPadButton.TopLeftCornerRadius = 1F;
            this._clearKeyPadButton.TopRightCornerRadius = 1F;
            this._clearKeyPadButton.UseVisualStyleBackColor = true;
            this._clearKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeypad3Control_KeyDown);
            // 
            // _nineKeyPadButton
            // 
            this._nineKeyPadButton.BaseColor = System.Drawing.Color.WhiteSmoke;
            this._nineKeyPadButton.BottomLeftCornerRadius = 0F;
            this._nineKeyPadButton.BottomRightCornerRadius = 0F;
            this._nineKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._nineKeyPadButton.FlatAppearance.BorderSize = 0;
            this._nineKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._nineKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._nineKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._nineKeyPadButton.Font = new System.Drawing.Font("Arial", 15.7274F);
            this._nineKeyPadButton.GlassAlpha = 0;
            this._nineKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._nineKeyPadButton.HighlightAlpha = 0;
            this._nineKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._nineKeyPadButton.Location = new System.Drawing.Point(160, 0);
            this._nineKeyPadButton.Name = "_nineKeyPadButton";
            this._nineKeyPadButton.Size = new System.Drawing.Size(80, 60);
            this._nineKeyPadButton.TabIndex = 2;
            this._nineKeyPadButton.Text = "9";
            this._nineKeyPadButton.TopLeftCornerRadius = 1F;
            this._nineKeyPadButton.TopRightCornerRadius = 1F;
            this._nineKeyPadButton.UseVisualStyleBackColor = true;
            this._nineKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeypad3Control_KeyDown);
            // 
            // _eightKeyPadButton
            // 
            this._eightKeyPadButton.BaseColor = System.Drawing.Color.WhiteSmoke;
            this._eightKeyPadButton.BottomLeftCornerRadius = 0F;
            this._eightKeyPadButton.BottomRightCornerRadius = 0F;
            this._eightKeyPadButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this._eightKeyPadButton.FlatAppearance.BorderSize = 0;
            this._eightKeyPadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._eightKeyPadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._eightKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._eightKeyPadButton.Font = new System.Drawing.Font("Arial", 15.72563F);
            this._eightKeyPadButton.GlassAlpha = 0;
            this._eightKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._eightKeyPadButton.HighlightAlpha = 0;
            this._eightKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._eightKeyPadButton.Location = new System.Drawing.Point(80, 0);
            this._eightKeyPadButton.Name = "_eightKeyPadButton";
            this._eightKeyPadButton.Size = new System.Drawing.Size(80, 60);
            this._eightKeyPadButton.TabIndex = 1;
            this._eightKeyPadButton.Text = "8";
            this._eightKeyPadButton.TopLeftCornerRadius = 1F;
            this._eightKeyPadButton.TopRightCornerRadius = 1F;
            this._eightKeyPadButton.UseVisualStyleBackColor = true;
            this._eightKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeypad3Control_KeyDown);
            // 
            // _sevenKeyPadButton
            // 
            this._sevenKeyPadButton.BaseColor = System.Drawing.Color.WhiteSmoke;
            this._sevenKeyPadButton.BottomLeftCornerRadius = 0F;
            this._sevenKeyPadButton.BottomRightCornerRadius = 0F;
            this._sevenKeyPadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._sevenKeyPadButton.Font = new System.Drawing.Font("Arial", 15.72563F);
            this._sevenKeyPadButton.GlassAlpha = 0;
            this._sevenKeyPadButton.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this._sevenKeyPadButton.HighlightAlpha = 0;
            this._sevenKeyPadButton.HighlightColor = System.Drawing.Color.White;
            this._sevenKeyPadButton.Location = new System.Drawing.Point(0, 0);
            this._sevenKeyPadButton.Name = "_sevenKeyPadButton";
            this._sevenKeyPadButton.Size = new System.Drawing.Size(80, 60);
            this._sevenKeyPadButton.TabIndex = 0;
            this._sevenKeyPadButton.Text = "7";
            this._sevenKeyPadButton.TopLeftCornerRadius = 1F;
            this._sevenKeyPadButton.TopRightCornerRadius = 1F;
            this._sevenKeyPadButton.UseVisualStyleBackColor = true;
            this._sevenKeyPadButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeypad3Control_KeyDown);
            // 
            // POSKeypad3Control
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._hundredsKeyPadButton);
            this.Controls.Add(this._zeroKeyPadButton);
            this.Controls.Add(this._cancelKeyPadButton);
            this.Controls.Add(this._enterKeyPadButton);
            this.Controls.Add(this._threeKeyPadButton);
            this.Controls.Add(this._twoKeyPadButton);
            this.Controls.Add(this._oneKeyPadButton);
            this.Controls.Add(this._backKeyPadButton);
            this.Controls.Add(this._sixKeyPadButton);
            this.Controls.Add(this._fiveKeyPadButton);
            this.Controls.Add(this._fourKeyPadButton);
            this.Controls.Add(this._clearKeyPadButton);
            this.Controls.Add(this._nineKeyPadButton);
            this.Controls.Add(this._eightKeyPadButton);
            this.Controls.Add(this._sevenKeyPadButton);
            this.MaximumSize = new System.Drawing.Size(320, 240);
            this.MinimumSize = new System.Drawing.Size(320, 240);
            this.Name = "POSKeypad3Control";
            this.Size = new System.Drawing.Size(320, 240);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSKeypad3Control_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion

        private KeypadButton _sevenKeyPadButton;
        private KeypadButton _eightKeyPadButton;
        private KeypadButton _nineKeyPadButton;
        private KeypadButton _clearKeyPadButton;
        private KeypadButton _fourKeyPadButton;
        private KeypadButton _fiveKeyPadButton;
        private KeypadButton _sixKeyPadButton;
        private KeypadButton _backKeyPadButton;
        private KeypadButton _oneKeyPadButton;
        private KeypadButton _twoKeyPadButton;
        private KeypadButton _threeKeyPadButton;
        private KeypadButton _enterKeyPadButton;
        private KeypadButton _cancelKeyPadButton;
        private KeypadButton _zeroKeyPadButton;
        private KeypadButton _hundredsKeyPadButton;
    }
}
