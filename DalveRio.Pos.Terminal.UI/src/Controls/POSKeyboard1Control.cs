/*
 * On-screen keyboard control that gives each keypad button a key code for a letter, comma, hyphen
 * or space, and raises KeyClick with the sender and key arguments from its KeyDown handler.
 * ShowMouseOverEffects copies one flag to its GlassButton children.
 */
using System.Windows.Forms;
using DalveRio.Pos.Terminal.UI.Buttons;

namespace DalveRio.Pos.Terminal.UI.Controls;

public partial class POSKeyboard1Control : UserControl
{
	public POSKeyboard1Control()
	{
		InitializeComponent();
		_aKeyPadButton.Keys = Keys.A;
		_bKeyPadButton.Keys = Keys.B;
		_cKeyPadButton.Keys = Keys.C;
		_dKeyPadButton.Keys = Keys.D;
		_eKeyPadButton.Keys = Keys.E;
		_fKeyPadButton.Keys = Keys.F;
		_gKeyPadButton.Keys = Keys.G;
		_hKeyPadButton.Keys = Keys.H;
		_iKeyPadButton.Keys = Keys.I;
		_jKeyPadButton.Keys = Keys.J;
		_kKeyPadButton.Keys = Keys.K;
		_lKeyPadButton.Keys = Keys.L;
		_mKeyPadButton.Keys = Keys.M;
		_nKeyPadButton.Keys = Keys.N;
		_oKeyPadButton.Keys = Keys.O;
		_pKeyPadButton.Keys = Keys.P;
		_qKeyPadButton.Keys = Keys.Q;
		_rKeyPadButton.Keys = Keys.R;
		_sKeyPadButton.Keys = Keys.S;
		_tKeyPadButton.Keys = Keys.T;
		_uKeyPadButton.Keys = Keys.U;
		_vKeyPadButton.Keys = Keys.V;
		_wKeyPadButton.Keys = Keys.W;
		_xKeyPadButton.Keys = Keys.X;
		_yKeyPadButton.Keys = Keys.Y;
		_zKeyPadButton.Keys = Keys.Z;
		// Punctuation uses OEM key codes, so subscribers receive Keys.Oemcomma and Keys.OemMinus
		// rather than characters.
		_commaKeyPadButton.Keys = Keys.Oemcomma;
		_hyphenKeyPadButton.Keys = Keys.OemMinus;
		_spaceKeyPadButton.Keys = Keys.Space;
	}

	public bool ShowMouseOverEffects
	{
		// Write-only: there is no getter to read the flag back.
		set
		{
			// Only direct children are visited; a GlassButton nested inside another container
			// keeps its old setting.
			foreach (Control control in base.Controls)
			{
				if (control is GlassButton)
				{
					((GlassButton)(object)control).ShowMouseOverEffects = value;
				}
			}
		}
	}

	public event KeyEventHandler KeyClick;

	private void POSKeyboard1Control_KeyDown(object sender, KeyEventArgs e)
	{
		// The null check prevents an exception when no handler is subscribed.
		if (this.KeyClick != null)
		{
			this.KeyClick(sender, e);
		}
	}

	protected override void Dispose(bool disposing)
	{
		// When disposing is false, only base.Dispose(false) runs.
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
}
