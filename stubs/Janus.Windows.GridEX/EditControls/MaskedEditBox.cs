// Replaces Janus.Windows.GridEX.EditControls.MaskedEditBox: a text box that takes only the characters its mask allows (0 and 9 digits, L and ? letters, A and a letters or digits, & and C any) or only digits when Numeric.
using System.ComponentModel;
using System.Windows.Forms;

namespace Janus.Windows.GridEX.EditControls
{
	public class MaskedEditBox : EditBox
	{
		string _mask = "";

		[DefaultValue("")]
		public string Mask
		{
			get { return _mask; }
			set
			{
				_mask = value ?? "";
				if (_mask.Length > 0) MaxLength = _mask.Length;
			}
		}

		/// <summary>The character shown in place of a missing one; '\0' shows none.</summary>
		[DefaultValue('_')]
		public char PromptChar { get; set; } = '_';

		/// <summary>Only digits may be typed.</summary>
		[DefaultValue(false)]
		public bool Numeric { get; set; }

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (e.Handled || char.IsControl(e.KeyChar) || ReadOnly) return;
			if (Numeric && !char.IsDigit(e.KeyChar)) { e.Handled = true; return; }
			if (_mask.Length == 0) return;
			int pos = SelectionStart;
			if (pos >= _mask.Length || !Allows(_mask[pos], e.KeyChar)) e.Handled = true;
		}

		static bool Allows(char maskChar, char c)
		{
			switch (maskChar)
			{
				case '0':
				case '9':
				case '#': return char.IsDigit(c) || (maskChar == '#' && (c == '+' || c == '-' || c == ' '));
				case 'L':
				case '?': return char.IsLetter(c);
				case 'A':
				case 'a': return char.IsLetterOrDigit(c);
				case '&':
				case 'C': return true;
				default: return c == maskChar;
			}
		}
	}
}
