/*
 * Shows XML text in a read-only, unwrapped monospace box with both scrollbars; null text shows as
 * empty.
 */
using System.Drawing;
using System.Windows.Forms;
using PelveVia.Ui;

namespace Widok.Komunikacja
{
	/// <summary>
	/// Okno z treścią XML (tylko do odczytu).
	/// </summary>
	public class XmlContent : Form
	{
		private readonly TextBox _uiXmlTextBox = new TextBox();

		public XmlContent(string xml, AbstractContent parent)
		{
			_uiXmlTextBox.Dock = DockStyle.Fill;
			_uiXmlTextBox.Font = new Font(FontFamily.GenericMonospace, 9f);
			_uiXmlTextBox.Multiline = true;
			_uiXmlTextBox.ReadOnly = true;
			_uiXmlTextBox.ScrollBars = ScrollBars.Both;
			_uiXmlTextBox.WordWrap = false;
			_uiXmlTextBox.Text = xml ?? "";
			Controls.Add(_uiXmlTextBox);
			ClientSize = new Size(760, 540);
			StartPosition = FormStartPosition.CenterParent;
			// The title is the parent's caption plus " - XML", or just "XML" when there is no
			// parent or its caption is empty.
			Text = parent != null && parent.Caption.Length > 0 ? parent.Caption + " - XML" : "XML";
		}
	}
}
