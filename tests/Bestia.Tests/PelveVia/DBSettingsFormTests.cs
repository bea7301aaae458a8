/*
 * Opens the database settings form twice. The first time it opens over settings loaded from a file
 * that does not exist, where every field is empty. The second time it opens over settings built
 * with the second constructor argument true, where the server, login and database are shown but
 * the password box stays empty.
 */
using System;
using System.IO;
using System.Windows.Forms;
using PelveVia.Ui;
using PelveVia.Utils;
using Xunit;

namespace Bestia.Tests.PelveVia
{
	public class DBSettingsFormTests
	{
		/// <summary>
		/// Text of the first control with that name anywhere in the form's control tree, since Find
		/// with true also searches nested containers.
		/// </summary>
		private static string Pole(Form okno, string nazwa)
		{
			return okno.Controls.Find(nazwa, true)[0].Text;
		}

		[Fact]
		public void BezUstawienOknoOtwieraSiePuste_UkryteHasloNiePokazywane()
		{
			DBSettings brak = new DBSettings("ADG-SE0-WER-RT");
			// A fresh GUID file name in the temp folder means no settings file exists, so
			// LoadSettings finds nothing and Open returns false.
			brak.DefaultSettingsFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
			brak.LoadSettings();
			Assert.False(brak.Open());
			using (DBSettingsForm okno = new DBSettingsForm(brak))
			{
				okno.Show();
				// DoEvents lets the form process its pending load messages, so the fields hold
				// their values before the test reads them.
				Application.DoEvents();
				Assert.Equal("Ustawienia - Baza danych", okno.Text);
				foreach (string pole in new[] { "_uiServersComboBox", "_uiLoginTextBox", "_uiPasswordTextBox", "_uiDatabasesComboBox" })
					Assert.Equal("", Pole(okno, pole));
			}

			DBSettings ukryte = new DBSettings("ADG-SE0-WER-RT", true);
			ukryte.Server = "127.0.0.1,14330";
			ukryte.Login = "sa";
			ukryte.Password = "Tajne#Haslo1";
			ukryte.Database = "Bestia";
			using (DBSettingsForm okno = new DBSettingsForm(ukryte))
			{
				okno.Show();
				Application.DoEvents();
				Assert.Equal("127.0.0.1,14330", Pole(okno, "_uiServersComboBox"));
				Assert.Equal("sa", Pole(okno, "_uiLoginTextBox"));
				Assert.Equal("", Pole(okno, "_uiPasswordTextBox"));
				Assert.Equal("Bestia", Pole(okno, "_uiDatabasesComboBox"));
			}
		}
	}
}
