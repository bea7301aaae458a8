/*
 * Backs up the current database to a file and restores it from one, both through DataBaseBackup,
 * with Action 0 for backup and 1 for restore. Restore reads the backup sets stored in the file and
 * lets the user pick one in a grid. It then runs the restore and closes the main window. After a
 * successful restore, open detail screens no longer ask about saving their data.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Model.Administracja;
using Widok.Common;

namespace Bestia
{
	public partial class MainForm
	{
		private const string FiltrKopii = "Kopie bazy danych (*.bak)|*.bak|Wszystkie pliki (*.*)|*.*";

		/// <summary>
		/// Kopia bazy danych do wybranego pliku (domyślnie w folderze kopii z opcji systemowych).
		/// </summary>
		private void UtworzKopieBazy()
		{
			DataBaseBackup kopia = new DataBaseBackup();
			using (SaveFileDialog okno = new SaveFileDialog())
			{
				okno.Title = "Kopia bazy danych";
				okno.Filter = FiltrKopii;
				// With OverwritePrompt off, an existing file name is accepted without a
				// confirmation.
				okno.OverwritePrompt = false;
				okno.InitialDirectory = DBWrapper.ACL.Manager.OpcjeSystemowe.SciezkaBackupu;
				// The default file name is the current database name plus .bak, so a database
				// named Baza gives Baza.bak.
				okno.FileName = kopia.GetCurrentDataBaseName() + ".bak";
				// A cancelled dialog, or a path rejected by CheckIfPatchIsValid, ends here without
				// running a backup.
				if (okno.ShowDialog(this) != DialogResult.OK || !kopia.CheckIfPatchIsValid(okno.FileName))
					return;
				kopia.BackupFileName = okno.FileName;
			}
			kopia.Action = 0;
			kopia.Run();
		}

		/// <summary>
		/// Przywrócenie bazy danych z kopii wybranej z listy kopii w pliku; potem program się zamyka (po udanym bez pytania o zapis ekranów).
		/// </summary>
		private void PrzywrocBaze()
		{
			DataBaseBackup kopia = new DataBaseBackup();
			using (OpenFileDialog okno = new OpenFileDialog())
			{
				okno.Title = "Przywracanie bazy danych";
				okno.Filter = FiltrKopii;
				okno.InitialDirectory = DBWrapper.ACL.Manager.OpcjeSystemowe.SciezkaBackupu;
				if (okno.ShowDialog(this) != DialogResult.OK || !kopia.CheckIfPatchIsValid(okno.FileName))
					return;
				kopia.BackupFileName = okno.FileName;
			}
			DataTable kopie;
			try
			{
				kopie = kopia.PobierzInformacjeOKopiach(kopia.BackupFileName);
			}
			catch (System.Data.SqlClient.SqlException)
			{
				// RESTORE HEADERONLY nie otwiera pliku, który nie jest kopią bazy.
				kopie = null;
			}
			// A failed header read and a file with no sets both end in the same message, with no
			// restore.
			if (kopie == null || kopie.Rows.Count == 0)
			{
				MessageBox.Show(this, "Plik nie zawiera kopii bazy danych.", "Przywracanie bazy danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			DataRow wybrana = WybierzKopie(kopie, kopia.BackupFileName);
			if (wybrana == null)
				return;
			kopia.BackupName = wybrana["BackupName"] as string;
			kopia.BackupDescription = wybrana["BackupDescription"] as string;
			// Position selects the set within the file, so picking the second backup stored in one
			// .bak file passes 2.
			kopia.BackupFileNameNumber = Convert.ToInt32(wybrana["Position"]);
			kopia.Action = 1;
			kopia.Run();
			// Single throws unless exactly one TabControl is a direct child of the form. _uiModuly
			// sits inside _uiNawigatoryPanel and is not counted.
			if (kopia.BackupResult)
				foreach (TabPage zakladka in Controls.OfType<TabControl>().Single().TabPages)
					foreach (BestiaDetailedContent ekran in zakladka.Controls.OfType<BestiaDetailedContent>())
						ekran.CzyPytacOZapisanieDanych = false;
			// The window closes after every restore that was run, successful or not.
			Close();
		}

		/// <summary>
		/// Lista kopii (zestawów) w pliku; zwraca wybraną albo null.
		/// </summary>
		private DataRow WybierzKopie(DataTable kopie, string plik)
		{
			using (Form okno = new Form())
			{
				DataGridView lista = new DataGridView();
				BestiaUIButton ok = new BestiaUIButton();
				BestiaUIButton anuluj = new BestiaUIButton();
				lista.Name = "lista";
				lista.Location = new Point(12, 12);
				lista.Size = new Size(600, 200);
				lista.ReadOnly = true;
				lista.AllowUserToAddRows = false;
				lista.MultiSelect = false;
				lista.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
				// Binding a DataView makes each grid row's DataBoundItem a DataRowView, which is
				// turned back into its DataRow on return.
				lista.DataSource = new DataView(kopie);
				ok.Location = new Point(456, 224);
				ok.Size = new Size(75, 23);
				ok.Text = "OK";
				ok.DialogResult = DialogResult.OK;
				anuluj.Location = new Point(537, 224);
				anuluj.Size = new Size(75, 23);
				anuluj.Text = "Anuluj";
				anuluj.DialogResult = DialogResult.Cancel;
				okno.Controls.AddRange(new Control[] { lista, ok, anuluj });
				okno.AcceptButton = ok;
				okno.CancelButton = anuluj;
				okno.ClientSize = new Size(624, 259);
				okno.FormBorderStyle = FormBorderStyle.FixedDialog;
				okno.MaximizeBox = false;
				okno.MinimizeBox = false;
				okno.ShowInTaskbar = false;
				okno.StartPosition = FormStartPosition.CenterParent;
				okno.Text = "Kopie bazy danych w pliku " + Path.GetFileName(plik);
				// Columns are adjusted in Load, once binding has generated them. Every column not
				// in the list is hidden, and each listed column takes the header at the same
				// index.
				okno.Load += delegate
				{
					string[] kolumny = { "Position", "BackupName", "BackupDescription", "BackupFinishDate", "WielkoscPliku" };
					string[] naglowki = { "Nr", "Nazwa", "Opis", "Data", "Rozmiar" };
					foreach (DataGridViewColumn kolumna in lista.Columns)
					{
						int i = Array.IndexOf(kolumny, kolumna.Name);
						kolumna.Visible = i >= 0;
						if (i >= 0)
							kolumna.HeaderText = naglowki[i];
					}
				};
				// Both cancel and OK with no current row return null.
				if (okno.ShowDialog(this) != DialogResult.OK || lista.CurrentRow == null)
					return null;
				return ((DataRowView)lista.CurrentRow.DataBoundItem).Row;
			}
		}
	}
}
