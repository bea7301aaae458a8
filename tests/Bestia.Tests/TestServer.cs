using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Data.SqlClient;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using Janus.Windows.GridEX;
using Velletec.Library.DbWrapper;
using Velletec.Utils.ReportTool.DbWrapper;
using System.Windows.Forms;
using Xunit;

namespace Bestia.Tests
{
	/// <summary>The SQL Server stand-in that .ci/run starts (stubs/SqlServer): a fresh database for a test.</summary>
	public static class TestServer
	{
		public static string Port => Environment.GetEnvironmentVariable("BESTIA_SQL_PORT") ?? "1433";
		public static string Password => Environment.GetEnvironmentVariable("BESTIA_SQL_PASSWORD") ?? "Bestia#2026";

		public static string ConnectionString(string database) => new SqlConnectionStringBuilder
		{
			DataSource = "127.0.0.1," + Port,
			InitialCatalog = database,
			UserID = "sa",
			Password = Password,
			ConnectTimeout = 15
		}.ConnectionString;

		/// <summary>
		/// Drops the database of that name if it exists, creates it anew and returns its connection string. The test goes on
		/// under the windows' synchronization context, as the program's window thread: what the program posts to it (the
		/// notifications of DbNotifier) runs on this thread, not on a worker thread beside it as under xunit's own context.
		/// </summary>
		public static string CreateDatabase(string name)
		{
			OdlaczZamknieteOkna();
			SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			SqlConnection.ClearAllPools();
			using (var c = new SqlConnection(ConnectionString("master")))
			using (var cmd = c.CreateCommand())
			{
				c.Open();
				cmd.CommandText =
					"IF DB_ID(@name) IS NOT NULL BEGIN DECLARE @drop nvarchar(300) = N'DROP DATABASE ' + QUOTENAME(@name); EXEC(@drop) END; " +
					"DECLARE @create nvarchar(300) = N'CREATE DATABASE ' + QUOTENAME(@name) + N' COLLATE Polish_CI_AS'; EXEC(@create);";
				cmd.Parameters.AddWithValue("@name", name);
				cmd.ExecuteNonQuery();
			}
			return ConnectionString(name);
		}

		/// <summary>
		/// The module trees and the lists of the main windows closed so far leave the model's static events: the program makes one
		/// window a process, the tests one a test, and each change would rebuild every former tree and list on the new database.
		/// </summary>
		public static void OdlaczZamknieteOkna()
		{
			global::PelveVia.Ui.AbstractMainForm[] okna = Application.OpenForms.OfType<global::PelveVia.Ui.AbstractMainForm>().ToArray();
			HashSet<object> drzewka = new HashSet<object>(okna.OfType<global::Bestia.MainForm>().SelectMany(o => o.Nawigatory).Select(n => n.Drzewko));
			Func<object, bool> zamkniete = o => o is global::Model.Common.AbstractDrzewko && !drzewka.Contains(o) || o is global::Model.Common.Lista && okna.Length == 0;
			foreach (Type typ in typeof(global::Model.Common.AbstractDrzewko).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters))
				foreach (FieldInfo pole in typ.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (typeof(Delegate).IsAssignableFrom(pole.FieldType))
						Odlacz(pole, null, zamkniete);
					else if (pole.FieldType == typ && pole.GetValue(null) is object jedyny)
						foreach (FieldInfo zdarzenie in typ.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Where(z => typeof(Delegate).IsAssignableFrom(z.FieldType)))
							Odlacz(zdarzenie, jedyny, zamkniete);
		}

		private static void Odlacz(FieldInfo pole, object obiekt, Func<object, bool> zamkniete)
		{
			Delegate[] sluchacze = ((Delegate)pole.GetValue(obiekt))?.GetInvocationList() ?? new Delegate[0];
			Delegate[] zostaja = sluchacze.Where(d => !zamkniete(d.Target)).ToArray();
			if (zostaja.Length < sluchacze.Length)
				pole.SetValue(obiekt, Delegate.Combine(zostaja));
		}

		/// <summary>A new database with the program's schema (DbUpdater), set as the program's connection, its rights read anew.</summary>
		public static string CreateProgramDatabase(string name)
		{
			string cs = CreateDatabase(name);
			AbstractMSSQLWrapper.DefaultConnectionProvider.ConnectionString = cs;
			WrapperFactory.Instance.ConnectionString = cs;
			new DbUpdater(cs).UpdateDatabase();
			global::Model.Administracja.SlownikHelper.Odswiez();
			global::DBWrapper.ACL.Manager.Acl.Refresh();
			return cs;
		}

		/// <summary>Certyfikat z kluczem (PFX w base64, hasło "test") dodany do magazynu użytkownika tak, jak użytkownik Mono go importuje (certmgr).</summary>
		public static X509Certificate2 DodajCertyfikat(string pfx)
		{
			string plik = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pfx");
			File.WriteAllBytes(plik, Convert.FromBase64String(pfx));
			try
			{
				using (System.Diagnostics.Process certmgr = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("certmgr", "-add -c -p test My " + plik) { UseShellExecute = false, RedirectStandardOutput = true }))
				{
					certmgr.StandardOutput.ReadToEnd();
					certmgr.WaitForExit();
				}
				return new X509Certificate2(plik, "test");
			}
			finally
			{
				File.Delete(plik);
			}
		}

		/// <summary>Magazyn zaufanych głównych urzędów certyfikacji użytkownika otwarty do zmiany.</summary>
		public static void Zaufane(Action<X509Store> zmiana)
		{
			X509Store zaufane = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
			zaufane.Open(OpenFlags.ReadWrite);
			zmiana(zaufane);
			zaufane.Close();
		}

		/// <summary>
		/// Dokument podpisany przyciskiem "Podpisz" swojego ekranu certyfikatem z magazynu użytkownika (samopodpisany, tu dodany do
		/// zaufanych głównych), w roli (domyślnie "Skarbnik") wybranej w oknie SignerRolesForm; odpowiedzi testu wstrzymane na ten czas.
		/// </summary>
		public static void Podpisz(Control dokument, X509Certificate2 certyfikat, System.Windows.Forms.Timer odpowiedzi, string rola = "Skarbnik")
		{
			Zaufane(zaufane => zaufane.Add(new X509Certificate2(certyfikat.RawData)));
			odpowiedzi.Stop();
			using (System.Windows.Forms.Timer okna = new System.Windows.Forms.Timer { Interval = 200 })
			{
				okna.Tick += delegate
				{
					foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
					{
						ListBox lista = Potomne(f).OfType<ListBox>().SingleOrDefault();
						if (f is global::Widok.Common.SignerRolesForm)
						{
							lista.SelectedItem = lista.Items.Cast<global::Model.Administracja.PodpisXades.SignRole>().Single(r => r.Name == rola);
							Potomne(f).OfType<Janus.Windows.EditControls.UIButton>().Single(b => b.Text == "OK").PerformClick();
						}
						else if (f.Text == "Wybierz certyfikat")
						{
							lista.SelectedIndex = lista.FindString(certyfikat.Subject);
							f.DialogResult = DialogResult.OK;
						}
						else
							f.DialogResult = DialogResult.Yes;
					}
				};
				okna.Start();
				Przycisk(dokument, "uiDodajPodpisButton");
			}
			odpowiedzi.Start();
		}

		/// <summary>Certyfikaty usunięte z magazynu użytkownika.</summary>
		public static void UsunCertyfikaty(IEnumerable<X509Certificate2> certyfikaty)
		{
			X509Store magazyn = new X509Store(StoreName.My, StoreLocation.CurrentUser);
			magazyn.Open(OpenFlags.ReadWrite);
			foreach (X509Certificate2 certyfikat in certyfikaty)
				magazyn.Remove(certyfikat);
			magazyn.Close();
		}

		/// <summary>Kontrolki potomne kontrolki, każda przed swoimi potomnymi.</summary>
		public static IEnumerable<Control> Potomne(Control c)
		{
			foreach (Control dziecko in c.Controls)
			{
				yield return dziecko;
				foreach (Control wnuk in Potomne(dziecko))
					yield return wnuk;
			}
		}

		/// <summary>Pole ekranu (także z klasy bazowej) o podanej nazwie.</summary>
		public static T Kontrolka<T>(Control ekran, string nazwa)
		{
			for (Type typ = ekran.GetType(); typ != null; typ = typ.BaseType)
			{
				FieldInfo pole = typ.GetField(nazwa, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
				if (pole != null)
					return (T)pole.GetValue(ekran);
			}
			throw new ArgumentException(nazwa);
		}

		/// <summary>Węzeł drzewka modułu okna głównego o podanej ścieżce.</summary>
		public static TreeNode Wezel(global::Bestia.MainForm okno, string modul, params string[] sciezka)
		{
			global::Widok.Common.DrzewkoStaticNavigator nawigator = okno.Nawigatory.Single(n => n.Caption == modul);
			TreeNodeCollection wezly = nawigator.Controls.OfType<TreeView>().Single().Nodes;
			TreeNode wezel = null;
			foreach (string nazwa in sciezka)
			{
				wezel = wezly.Cast<TreeNode>().SingleOrDefault(w => w.Text == nazwa);
				Assert.True(wezel != null, modul + ": " + string.Join(" / ", sciezka) + " (są: " + string.Join(", ", wezly.Cast<TreeNode>().Select(w => w.Text)) + ")");
				wezly = wezel.Nodes;
			}
			return wezel;
		}

		/// <summary>Pozycja menu węzła drzewka modułu okna głównego, kliknięta; zwraca ekran wybranej zakładki.</summary>
		public static Control Kliknij(global::Bestia.MainForm okno, string modul, string pozycjaMenu, params string[] sciezka)
		{
			global::Widok.Common.DrzewkoStaticNavigator nawigator = okno.Nawigatory.Single(n => n.Caption == modul);
			nawigator.PodajMenu(nawigator.PodajPozycje(Wezel(okno, modul, sciezka))).Items.Cast<ToolStripItem>().Single(i => i.Text == pozycjaMenu).PerformClick();
			Application.DoEvents();
			return okno.Controls.OfType<TabControl>().Single().SelectedTab.Controls[0];
		}

		/// <summary>Pozycje paska albo menu, każda przed swoimi podrzędnymi.</summary>
		public static IEnumerable<ToolStripItem> Pozycje(ToolStripItemCollection pozycje)
		{
			foreach (ToolStripItem pozycja in pozycje)
			{
				yield return pozycja;
				if (pozycja is ToolStripDropDownItem menu && menu.HasDropDownItems)
					foreach (ToolStripItem podrzedna in Pozycje(menu.DropDownItems))
						yield return podrzedna;
			}
		}

		/// <summary>Pole ogólnego ekranu szczegółów o podanej etykiecie.</summary>
		public static Control Pole(Control ekran, string etykieta)
		{
			Label l = Potomne(ekran).OfType<Label>().Single(x => x.Text == etykieta);
			return l.Parent.Controls.Cast<Control>().Single(c => !(c is Label) && c.Top == l.Top - 3);
		}

		/// <summary>Pole ogólnego ekranu szczegółów o podanej etykiecie, w które użytkownik może wpisać (dostępne).</summary>
		public static T Dostepne<T>(Control ekran, string etykieta) where T : Control
		{
			Control pole = Pole(ekran, etykieta);
			Assert.True(pole.Enabled, etykieta + ": pole niedostępne");
			return (T)pole;
		}

		/// <summary>Tekst wpisany w dostępne pole ogólnego ekranu szczegółów o podanej etykiecie.</summary>
		public static void Wpisz(Control ekran, string etykieta, string tekst)
		{
			Dostepne<Control>(ekran, etykieta).Text = tekst;
		}

		/// <summary>Pozycja dostępnej listy wyboru ogólnego ekranu szczegółów o podanej etykiecie, wybrana.</summary>
		public static void Wybierz(Control ekran, string etykieta, string pozycja)
		{
			ComboBox lista = Dostepne<ComboBox>(ekran, etykieta);
			lista.SelectedIndex = Pozycja(lista, pozycja);
		}

		/// <summary>
		/// Górna data Dziennika zdarzeń ustawiona na dziś, jak przez użytkownika: dziennik jest jeden na proces,
		/// a jego zakres dat ustala pierwsze użycie, w przebiegu testów być może przed północą.
		/// </summary>
		public static void DziennikDoDzisiaj(Control ekran)
		{
			Janus.Windows.CalendarCombo.CalendarCombo doDnia = (Janus.Windows.CalendarCombo.CalendarCombo)ekran.Controls.Find("uiWpisDoCalendar", true)[0];
			doDnia.Value = DateTime.Today;
			doDnia.DataBindings["Value"].WriteValue();
		}

		/// <summary>Przycisk ekranu o podanej nazwie kliknięty.</summary>
		public static void Przycisk(Control ekran, string nazwa)
		{
			((IButtonControl)ekran.Controls.Find(nazwa, true)[0]).PerformClick();
			Application.DoEvents();
		}

		/// <summary>Pozycja listy pól wyboru (AttributeViewer) ekranu zaznaczona jak myszą.</summary>
		public static void Zaznacz(Control ekran, string nazwa, string pozycja)
		{
			CheckedListBox lista = Potomne(ekran.Controls.Find(nazwa, true)[0]).OfType<CheckedListBox>().Single();
			lista.SetItemChecked(lista.Items.Cast<object>().Select(p => p.ToString()).ToList().IndexOf(pozycja), true);
		}

		public static GridEX Siatka(Control ekran, string nazwa = "uiGrid")
		{
			return (GridEX)ekran.Controls.Find(nazwa, true)[0];
		}

		/// <summary>Wartość wpisana w komórce tabeli (DataGridView) jak przez użytkownika; lista wyboru: pozycja o tym tekście.</summary>
		public static void Wpisz(DataGridView tabela, int wiersz, string kolumna, string wartosc)
		{
			tabela.CurrentCell = tabela.Rows[wiersz].Cells[kolumna];
			Assert.True(tabela.BeginEdit(true));
			if (tabela.EditingControl is ComboBox lista)
				lista.SelectedIndex = Pozycja(lista, wartosc);
			else
				tabela.EditingControl.Text = wartosc;
		}

		/// <summary>Indeks pozycji listy wyboru o tym tekście; test nie wybiera pozycji, której użytkownik na liście nie ma.</summary>
		private static int Pozycja(ComboBox lista, string tekst)
		{
			int indeks = lista.FindStringExact(tekst);
			Assert.True(indeks >= 0, "Brak pozycji \"" + tekst + "\" na liście");
			return indeks;
		}

		/// <summary>Komórka kolumny bieżącego wiersza siatki wpisana (lista wyboru: pozycja o tym tekście).</summary>
		public static void Wpisz(GridEX siatka, string kolumna, string tekst)
		{
			siatka.CurrentColumn = siatka.RootTable.Columns[kolumna];
			Assert.True(siatka.BeginEdit(), kolumna);
			ComboBox lista = siatka.EditControl as ComboBox;
			if (lista != null)
				lista.SelectedIndex = Pozycja(lista, tekst);
			else
				siatka.EditControl.Text = tekst;
		}

		/// <summary>Okno pliku (Mono) wypełnione podaną ścieżką i zatwierdzone; inne okna (także wyboru katalogu): false.</summary>
		public static bool OknoPliku(Form f, string sciezka)
		{
			if (!f.GetType().FullName.Contains("DialogForm") || f.Text == "Browse For Folder")
				return false;
			// Okno Mono zaczyna w ostatnim folderze z ~/.mono/mwf_config; gdy tego folderu już nie ma (usunięty katalog testu), odmawia każdej nazwy:
			// przejście do folderu pliku, jak z listy "Look in".
			Control widok = Potomne(f).Single(c => c.GetType().Name == "MWFFileView");
			string folder = (string)widok.GetType().GetProperty("CurrentRealFolder", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(widok, null);
			if (folder != null && !Directory.Exists(folder))
				widok.GetType().GetMethod("ChangeDirectory", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(object), typeof(string) }, null)
					.Invoke(widok, new object[] { null, Path.GetDirectoryName(Path.GetFullPath(sciezka)) });
			Potomne(f).OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = sciezka;
			Potomne(f).OfType<Button>().Single(b => b.Text == "Save" || b.Text == "Open").PerformClick();
			return true;
		}

		/// <summary>
		/// Test data: a unit of the register (typyJst code typ, recipient type typOdbiorcy); its version jst (ConstID: constID or jst),
		/// a JO with its JST's version as parent (nadrzedna), jst_Atrybut given or none.
		/// </summary>
		public static void Jednostka(Guid jst, string nazwa, string typOdbiorcy, Guid? constID = null, string typ = "G", Guid? nadrzedna = null, long? atrybut = null)
		{
			Sql(@"INSERT INTO ad_Jednostka (jst_ID, jst_ConstID, jst_Nazwa, jst_Typ_slo_ID, jst_TypOdbiorcy_slo_ID, jst_DataOd, jst_Wersja, jst_KodGUS, jst_WK, jst_PK, jst_GK,
					jst_GT, jst_PT, jst_Regon, jst_JednostkaNadrzedna_jst_ID, jst_Atrybut)
					SELECT @jst, @const, @nazwa, typ.slo_ID, odb.slo_ID, '20000101', 0, N'0201011', N'02', N'01', N'01', N'1', N'0', N'000123457', @nadrzedna, @atrybut FROM ad_Slownik typ, ad_Slownik odb
					WHERE typ.slo_Kod = @typ AND typ.slo_mslo_ID = (SELECT mslo_ID FROM ad_MetaSlownik WHERE mslo_Kod = 'typyJst')
					AND odb.slo_Kod = @odbiorca AND odb.slo_mslo_ID = (SELECT mslo_ID FROM ad_MetaSlownik WHERE mslo_Kod = 'typyOdbiorcow')",
				"@jst", jst, "@const", constID ?? jst, "@nazwa", nazwa, "@typ", typ, "@odbiorca", typOdbiorcy, "@nadrzedna", (object)nadrzedna ?? DBNull.Value,
				"@atrybut", (object)atrybut ?? DBNull.Value);
		}

		/// <summary>SQL na połączeniu programu, z parametrami (nazwa, wartość, ...).</summary>
		public static void Sql(string sql, params object[] parametry)
		{
			SqlCommand cmd = new SqlCommand(sql, AbstractMSSQLWrapper.Connection);
			for (int i = 0; i < parametry.Length; i += 2)
				cmd.Parameters.AddWithValue((string)parametry[i], parametry[i + 1]);
			cmd.ExecuteNonQuery();
		}

		public static object Wartosc(string sql, Guid id)
		{
			SqlCommand cmd = new SqlCommand(sql, AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@id", id);
			return cmd.ExecuteScalar();
		}

		public static object Wartosc(string sql, params object[] parametry)
		{
			SqlCommand cmd = new SqlCommand(sql, AbstractMSSQLWrapper.Connection);
			for (int i = 0; i < parametry.Length; i += 2)
				cmd.Parameters.AddWithValue((string)parametry[i], parametry[i + 1]);
			return cmd.ExecuteScalar();
		}
	}
}
