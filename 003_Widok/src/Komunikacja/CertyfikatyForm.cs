/*
 * Lists the current user's personal-store certificates that have a private key, showing subject,
 * issuer and expiry date. It returns the chosen certificate through WybranyCertyfikat when OK is
 * pressed with a row selected.
 */
using System;
using System.Drawing;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Widok.Common;

namespace Widok.Komunikacja
{
	/// <summary>
	/// Wybór certyfikatu do podpisu: certyfikaty z kluczem prywatnym z osobistego magazynu
	/// użytkownika.
	/// </summary>
	public class CertyfikatyForm : Form
	{
		private readonly ListView _uiCertyfikatyList = new ListView();

		public CertyfikatyForm()
		{
			_uiCertyfikatyList.Dock = DockStyle.Fill;
			_uiCertyfikatyList.FullRowSelect = true;
			_uiCertyfikatyList.MultiSelect = false;
			_uiCertyfikatyList.View = View.Details;
			_uiCertyfikatyList.Columns.Add("Wystawiony dla", 260);
			_uiCertyfikatyList.Columns.Add("Wystawca", 200);
			_uiCertyfikatyList.Columns.Add("Ważny do", 90);
			// StoreName.My under CurrentUser is the user's personal store. It is opened read-only
			// and closed in finally, even if enumeration throws.
			X509Store magazyn = new X509Store(StoreName.My, StoreLocation.CurrentUser);
			try
			{
				magazyn.Open(OpenFlags.ReadOnly);
				foreach (X509Certificate2 certyfikat in magazyn.Certificates)
				{
					// Certificates without a private key never appear in the list.
					if (!certyfikat.HasPrivateKey)
						continue;
					// GetNameInfo with false reads the subject's simple name and with true the
					// issuer's; the expiry uses the current culture's short date format.
					ListViewItem pozycja = new ListViewItem(new[] { certyfikat.GetNameInfo(X509NameType.SimpleName, false), certyfikat.GetNameInfo(X509NameType.SimpleName, true), certyfikat.NotAfter.ToShortDateString() });
					// The certificate object is kept in Tag so ok_Click can return it directly.
					pozycja.Tag = certyfikat;
					_uiCertyfikatyList.Items.Add(pozycja);
				}
			}
			finally
			{
				magazyn.Close();
			}

			Panel przyciski = new Panel();
			przyciski.Dock = DockStyle.Bottom;
			przyciski.Height = 36;
			BestiaUIButton ok = new BestiaUIButton();
			ok.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			ok.Location = new Point(394, 6);
			ok.Size = new Size(75, 23);
			ok.Text = "OK";
			ok.Click += new EventHandler(ok_Click);
			BestiaUIButton anuluj = new BestiaUIButton();
			anuluj.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			anuluj.DialogResult = DialogResult.Cancel;
			anuluj.Location = new Point(475, 6);
			anuluj.Size = new Size(75, 23);
			anuluj.Text = "Anuluj";
			przyciski.Controls.Add(ok);
			przyciski.Controls.Add(anuluj);

			Controls.Add(_uiCertyfikatyList);
			Controls.Add(przyciski);
			CancelButton = anuluj;
			ClientSize = new Size(560, 300);
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Wybór certyfikatu";
		}

		/// <summary>
		/// Certyfikat wybrany przyciskiem OK.
		/// </summary>
		public X509Certificate2 WybranyCertyfikat { get; private set; }

		private void ok_Click(object sender, EventArgs e)
		{
			// With no row selected, OK does nothing and the dialog stays open. MultiSelect is off,
			// so index 0 is the only possible selection.
			if (_uiCertyfikatyList.SelectedItems.Count == 0)
				return;
			WybranyCertyfikat = (X509Certificate2)_uiCertyfikatyList.SelectedItems[0].Tag;
			DialogResult = DialogResult.OK;
		}
	}
}
