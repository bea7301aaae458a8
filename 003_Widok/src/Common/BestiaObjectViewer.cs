using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Windows.Forms;
using Model.Common;
using PelveVia.Ui;
using Velletec.Library.DbWrapper;

namespace Widok.Common
{
	/// <summary>
	/// Otwiera obiekty dziedzinowe: ekran albo raport, który tabela ad_WidokObiektu przypisuje klasie
	/// obiektu i czynności na dzień obiektu, w obszarze roboczym okna głównego.
	/// </summary>
	public static partial class BestiaObjectViewer
	{
		private const string ZapytanieWidokow =
			"SELECT w.wo_NazwaKlasyWidoku, w.wo_rp_ID, w.wo_NazwaWidoku " +
			"FROM ad_WidokObiektu w " +
			"INNER JOIN ad_Slownik o ON o.slo_ID = w.wo_Obiekt_slo_ID " +
			"INNER JOIN ad_Slownik c ON c.slo_ID = w.wo_Czynnosc_slo_ID " +
			"LEFT OUTER JOIN uch_Rozporzadzenie r ON r.rzp_ID = w.wo_rzp_ID " +
			"WHERE o.slo_Kod = @klasa AND c.slo_Kod = @czynnosc " +
			"AND (w.wo_DataOd IS NULL OR w.wo_DataOd <= @data) AND (w.wo_DataDo IS NULL OR w.wo_DataDo >= @data) " +
			"AND (@tag IS NULL OR w.wo_rzp_ID IS NULL OR r.rzp_Symbol = @tag) " +
			"ORDER BY w.wo_Kolejnosc, w.wo_DataOd DESC";

		/// <summary>
		/// Otwiera ekran edycji obiektu.
		/// </summary>
		public static void DisplayObject(object obiekt)
		{
			DisplayObject(obiekt, null);
		}

		/// <summary>
		/// Otwiera ekran edycji obiektu, z zawartością, z której go otwarto.
		/// </summary>
		public static void DisplayObject(object obiekt, AbstractContent parent)
		{
			if (obiekt == null)
				return;
			// The shared list of subordinate units loads its rows once; each opening reads the units ticked now.
			if (obiekt is Model.Administracja.ListaJednostekPodleglych)
				obiekt = new ListaWierszy(new Model.Administracja.ListaJednostekPodleglych().Pozycje.Table);
			else if (obiekt is Model.Administracja.ListaRejestrPism)
				obiekt = new ListaWierszy(((Model.Administracja.ListaRejestrPism)obiekt).ListaRejestrPismTable);
			DataTable widoki = null;
			for (Type typ = obiekt.GetType(); typ != null && typ != typeof(object); typ = typ.BaseType)
			{
				widoki = PodajWidoki(typ.FullName, "Edycja", DzienObiektu(obiekt), null);
				if (widoki.Rows.Count > 0)
					break;
			}
			if (widoki == null || widoki.Rows.Count == 0)
				throw new InvalidOperationException(string.Format("Brak widoku dla obiektu klasy {0}.", obiekt.GetType().FullName));
			AbstractContent content = UtworzWidok((string)widoki.Rows[0]["wo_NazwaKlasyWidoku"], obiekt, parent);
			Pokaz(content);
		}

		/// <summary>
		/// Wiersze obiektu, który nie jest listą, jako lista do przeglądania w ekranie listy.
		/// </summary>
		private class ListaWierszy : Lista
		{
			public ListaWierszy(DataTable tabela)
			{
				Tabela = tabela;
			}

			public override bool PrawoDodawanie { get { return false; } }
			public override bool PrawoEdytowanie { get { return false; } }
			public override bool PrawoCzytanie { get { return false; } }
			public override bool PrawoUsuwanie { get { return false; } }
			public override Element Dodaj() { return null; }
			public override Element Edytuj(Guid ID) { return null; }
			public override void Usun(Guid ID) { }
		}

		/// <summary>
		/// Podgląd wydruku obiektu raportem o podanym ID.
		/// </summary>
		public static void DisplayObject(object obiekt, AbstractContent parent, Guid raportId)
		{
			DisplayObject(obiekt, parent, raportId, ViewType.PodgladWydruku);
		}

		/// <summary>
		/// Wydruk obiektu raportem o podanym ID: podgląd albo plik PDF. Raport dostaje ID obiektu
		/// w parametrze ID.
		/// </summary>
		public static void DisplayObject(object obiekt, AbstractContent parent, Guid raportId, ViewType widok)
		{
			if (obiekt == null)
				return;
			SimpleParameterCollection parametry = new SimpleParameterCollection();
			Element element = obiekt as Element;
			if (element != null)
				parametry.Add(new SimpleParameter("ID", element.ID));
			PokazRaport(parent, raportId, parametry, widok);
		}

		/// <summary>
		/// Pokazuje raport narzędzia raportowego z podanymi parametrami w zakładce okna głównego.
		/// </summary>
		public static void DisplayReport(AbstractContent parent, Guid raportId, SimpleParameterCollection parametry)
		{
			PokazRaport(parent, raportId, parametry, ViewType.PodgladWydruku);
		}

		private static void PokazRaport(AbstractContent parent, Guid raportId, SimpleParameterCollection parametry, ViewType widok)
		{
			bool pokazano = false;
			PokazRaportNarzedziem(parent, raportId, parametry, widok, ref pokazano);
			if (!pokazano)
				throw new NotSupportedException("Narzędzie raportowe nie jest dostępne w tej wersji programu.");
		}

		/// <summary>
		/// Pokazanie raportu narzędziem raportowym (BestiaObjectViewer.Raporty.cs).
		/// </summary>
		static partial void PokazRaportNarzedziem(AbstractContent parent, Guid raportId, SimpleParameterCollection parametry, ViewType widok, ref bool pokazano);

		/// <summary>
		/// Raporty (ReportGuid, ReportName) przypisane klasie na 1 stycznia roku.
		/// </summary>
		public static DataView AvailableReports(string nazwaKlasy, int rok)
		{
			return AvailableReports(nazwaKlasy, new DateTime(rok, 1, 1), null, null);
		}

		public static DataView AvailableReports(string nazwaKlasy, DateTime data)
		{
			return AvailableReports(nazwaKlasy, data, null, null);
		}

		public static DataView AvailableReports(string nazwaKlasy, DateTime data, string tag)
		{
			return AvailableReports(nazwaKlasy, data, tag, null);
		}

		/// <summary>
		/// Jak wyżej dla daty z pola obiektu (DateTime albo brak: dzień bieżący).
		/// </summary>
		public static DataView AvailableReports(string nazwaKlasy, object data, string tag)
		{
			return AvailableReports(nazwaKlasy, data is DateTime ? (DateTime)data : DateTime.Today, tag, null);
		}

		public static DataView AvailableReports(string nazwaKlasy, int rok, string tag, string rodzaj)
		{
			return AvailableReports(nazwaKlasy, new DateTime(rok, 1, 1), tag, rodzaj);
		}

		/// <summary>
		/// Raporty (ReportGuid, ReportName) przypisane klasie na dzień: podglądy wydruku, a gdy podano
		/// rodzaj, raporty tej czynności (StanBudzetu, PorownanieZPlanem). Tag (symbol rozporządzenia)
		/// zawęża je do raportów bez rozporządzenia i raportów tego rozporządzenia.
		/// </summary>
		public static DataView AvailableReports(string nazwaKlasy, DateTime data, string tag, string rodzaj)
		{
			DataTable widoki = PodajWidoki(nazwaKlasy, string.IsNullOrEmpty(rodzaj) ? "PodgladWydruku" : rodzaj, data, string.IsNullOrEmpty(tag) ? null : tag);
			DataTable raporty = new DataTable("Raporty");
			raporty.Columns.Add("ReportGuid", typeof(Guid));
			raporty.Columns.Add("ReportName", typeof(string));
			foreach (DataRow row in widoki.Rows)
				if (row["wo_rp_ID"] != DBNull.Value)
					raporty.Rows.Add(row["wo_rp_ID"], Convert.ToString(row["wo_NazwaWidoku"]));
			return raporty.DefaultView;
		}

		private static DataTable PodajWidoki(string nazwaKlasy, string czynnosc, DateTime data, string tag)
		{
			DataTable wynik = new DataTable("ad_WidokObiektu");
			using (SqlConnection polaczenie = new SqlConnection(AbstractMSSQLWrapper.ConnectionString))
			using (SqlCommand polecenie = new SqlCommand(ZapytanieWidokow, polaczenie))
			{
				polecenie.Parameters.Add("@klasa", SqlDbType.NVarChar, 255).Value = nazwaKlasy;
				polecenie.Parameters.Add("@czynnosc", SqlDbType.NVarChar, 255).Value = czynnosc;
				polecenie.Parameters.Add("@data", SqlDbType.DateTime).Value = data;
				polecenie.Parameters.Add("@tag", SqlDbType.NVarChar, 255).Value = (object)tag ?? DBNull.Value;
				new SqlDataAdapter(polecenie).Fill(wynik);
			}
			return wynik;
		}

		private static DateTime DzienObiektu(object obiekt)
		{
			AbstractDomainClass obiektDziedzinowy = obiekt as AbstractDomainClass;
			return obiektDziedzinowy != null ? obiektDziedzinowy.StanSlownikaNaDzien : DateTime.Today;
		}

		/// <summary>
		/// Tworzy ekran klasy o podanej nazwie konstruktorem (obiekt, zawartość nadrzędna), a gdy go
		/// nie ma, konstruktorem (obiekt).
		/// </summary>
		private static AbstractContent UtworzWidok(string nazwaKlasy, object obiekt, AbstractContent parent)
		{
			Type typ = typeof(BestiaObjectViewer).Assembly.GetType(nazwaKlasy, false);
			if (typ == null)
			{
				foreach (Assembly zestaw in AppDomain.CurrentDomain.GetAssemblies())
				{
					typ = zestaw.GetType(nazwaKlasy, false);
					if (typ != null)
						break;
				}
			}
			if (typ == null)
				throw new InvalidOperationException(string.Format("Brak klasy widoku {0}.", nazwaKlasy));
			foreach (object[] argumenty in new object[][] { new object[] { obiekt, parent }, new object[] { obiekt } })
			{
				ConstructorInfo konstruktor = typ.GetConstructor(TypyArgumentow(argumenty, typ));
				if (konstruktor != null)
					return (AbstractContent)konstruktor.Invoke(argumenty);
			}
			throw new InvalidOperationException(string.Format("Klasa widoku {0} nie ma konstruktora dla obiektu {1}.", nazwaKlasy, obiekt.GetType().FullName));
		}

		/// <summary>
		/// Typy argumentów do wyboru konstruktora; zawartość nadrzędna null pasuje do pierwszego
		/// konstruktora, który przyjmuje obiekt i zawartość.
		/// </summary>
		private static Type[] TypyArgumentow(object[] argumenty, Type typ)
		{
			if (argumenty.Length == 1 || argumenty[1] != null)
				return Array.ConvertAll(argumenty, a => a.GetType());
			foreach (ConstructorInfo konstruktor in typ.GetConstructors())
			{
				ParameterInfo[] parametry = konstruktor.GetParameters();
				if (parametry.Length == 2 && parametry[0].ParameterType.IsInstanceOfType(argumenty[0]) && typeof(AbstractContent).IsAssignableFrom(parametry[1].ParameterType))
					return new Type[] { parametry[0].ParameterType, parametry[1].ParameterType };
			}
			return new Type[] { argumenty[0].GetType(), typeof(AbstractContent) };
		}

		/// <summary>
		/// Pokazuje zawartość w zakładce okna głównego; bez okna głównego w osobnym oknie.
		/// </summary>
		private static void Pokaz(AbstractContent content)
		{
			if (AbstractMainForm.MainForm != null && !AbstractMainForm.MainForm.IsDisposed)
			{
				AbstractMainForm.MainForm.ShowContent(content);
				return;
			}
			Form okno = new Form();
			okno.Text = content.Caption;
			okno.Size = new System.Drawing.Size(content.Width + 16, content.Height + 39);
			content.Dock = DockStyle.Fill;
			okno.Controls.Add(content);
			content.Closed += delegate { okno.Close(); };
			okno.Show();
		}
	}
}
