/*
 * Dialog listing the signing roles offered for a certificate subject, with the first role
 * preselected. WybierzRole serves as the event handler: it shows the dialog modally and copies
 * SelectedRole into the event arguments. That value stays null unless OK or a double-click picked
 * a role.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Model.Administracja;
using Model.Common;

namespace Widok.Common
{
	/// <summary>
	/// Wybór roli, w której podpisuje właściciel certyfikatu.
	/// </summary>
	public class SignerRolesForm : Form
	{
		private readonly ListBox _uiRoleListBox = new ListBox();

		public SignerRolesForm(List<PodpisXades.SignRole> roles, string certSubject)
		{
			Label opis = new Label();
			opis.Dock = DockStyle.Top;
			opis.Height = 36;
			opis.Text = "Podpisujący: " + certSubject + "\nWybierz rolę, w której składasz podpis:";
			_uiRoleListBox.Dock = DockStyle.Fill;
			_uiRoleListBox.DisplayMember = "Name";
			// A null role list leaves the list empty; then nothing is selected and OK cannot close
			// the dialog, only Anuluj can.
			if (roles != null)
				foreach (PodpisXades.SignRole rola in roles)
					_uiRoleListBox.Items.Add(rola);
			if (_uiRoleListBox.Items.Count > 0)
				_uiRoleListBox.SelectedIndex = 0;
			// Double-click runs the same handler as OK, so it picks the role and closes in one
			// step.
			_uiRoleListBox.DoubleClick += new EventHandler(ok_Click);

			Panel przyciski = new Panel();
			przyciski.Dock = DockStyle.Bottom;
			przyciski.Size = new Size(380, 36);
			BestiaUIButton ok = new BestiaUIButton();
			ok.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			ok.Location = new Point(214, 6);
			ok.Size = new Size(75, 23);
			ok.Text = "OK";
			ok.Click += new EventHandler(ok_Click);
			BestiaUIButton anuluj = new BestiaUIButton();
			anuluj.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			anuluj.DialogResult = DialogResult.Cancel;
			anuluj.Location = new Point(295, 6);
			anuluj.Size = new Size(75, 23);
			anuluj.Text = "Anuluj";
			przyciski.Controls.Add(ok);
			przyciski.Controls.Add(anuluj);

			Controls.Add(_uiRoleListBox);
			Controls.Add(opis);
			Controls.Add(przyciski);
			CancelButton = anuluj;
			ClientSize = new Size(380, 260);
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Rola podpisującego";
		}

		/// <summary>
		/// Rola wybrana przyciskiem OK; null, gdy okno zamknięto inaczej.
		/// </summary>
		public PodpisXades.SignRole SelectedRole { get; private set; }

		/// <summary>
		/// Obsługa WyborRoli dokumentu: rola wybrana w oknie; zamknięcie okna bez wyboru zostawia dokument
		/// niepodpisany.
		/// </summary>
		public static void WybierzRole(object sender, Model.Uchwaly.WyborRoliEventArgs e)
		{
			using (SignerRolesForm okno = new SignerRolesForm(e.Roles, e.CertSubject))
			{
				okno.ShowDialog();
				// Read after ShowDialog returns and before the using block disposes the form.
				e.SelectedRole = okno.SelectedRole;
			}
		}

		private void ok_Click(object sender, EventArgs e)
		{
			// With nothing selected, SelectedRole becomes null and the dialog stays open; only a
			// selected role sets DialogResult to OK.
			SelectedRole = _uiRoleListBox.SelectedItem as PodpisXades.SignRole;
			if (SelectedRole != null)
				DialogResult = DialogResult.OK;
		}
	}
}
