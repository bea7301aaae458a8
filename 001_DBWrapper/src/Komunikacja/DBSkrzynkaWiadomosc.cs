using System;
using Velletec.Library.DbWrapper;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Security.Cryptography;
using Velletec.Library.DataAccess;


namespace DBWrapper.Komunikacja
{
	/// <summary>
	/// Podsumowanie opisu klasy DBSkrzynkaWiadomosc.
	/// </summary>
	public class DBSkrzynkaWiadomosc : AbstractMSSQLWrapper
	{
		/// <summary>
		/// Metoda ustawia identyfikator wiadomoci 
		/// </summary>
		public object GuidDanych
		{
			get
			{
				return _guidDanych;
			}
			// Setting the id binds it to every parameterised command at once, so it must be set
			// before any Pobierz or UstawPodpis call.
			set
			{
				_guidDanych = value;
				attachParameterToExtendedCommand("defaultExtendedAdapter", "@guidDanych", value);
				attachParameterValueToCustomCommand("UstawPodpisNaDobry", "@guidDanych", value);
				attachParameterValueToCustomCommand("UstawPodpisNaNieModyfikowany", "@guidDanych", value);
				attachParameterValueToCustomCommand("UstawPodpisNaZmodyfikowany", "@guidDanych", value);
				// The same value is used as the sender unit id (@od), so PobierzNazweNadawcy looks
				// up a unit whose ConstID equals this value.
				attachParameterValueToCustomCommand("NazwaJednostki", "@od", value);
			}
		}
		private object _guidDanych;
		#region Konstruktor
		/// <summary>
		/// Konstruktor.
		/// </summary>
		public DBSkrzynkaWiadomosc() 
		{
			// Caching is enabled, so commands built here are shared by later instances.
			useCache = true;
			if ( !isInCache() )
			{
				// Lists recipients of one message; only the current unit version (jst_DataDo is
				// null) is joined, so a recipient with no open version is omitted.
				SqlCommand expandedCommand = new SqlCommand(@"select di_ID, slo_Nazwa, jst_Nazwa, jst_KodGUS, di_DataOdbioru from kom_DaneInfo, ad_Jednostka, ad_Slownik
																 where di_dn_ID = @guidDanych and jst_ConstID = di_Do and jst_DataDo is null and jst_TypOdbiorcy_slo_ID = slo_ID");
				setExtendedSelectCommand(expandedCommand, "di_ID");
				attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@guidDanych", SqlDbType.UniqueIdentifier));

				deleteCommand = new SqlCommand("delete from kom_DaneInfo where di_ID=@di_ID");
				deleteCommand.Parameters.Add("@di_ID", SqlDbType.UniqueIdentifier, 16, "di_ID");

				identifierParameterName = "@guidDanych";

				expandedCommand = new SqlCommand("select dn_ID, dn_Dane from kom_Dane where dn_ID = @guidDanych");
				setExtendedSelectCommand("wiadomosc", expandedCommand, "dn_ID");


				expandedCommand = new SqlCommand("select dn_ID, dn_Zawartosc from kom_Dane where dn_ID = @guidDanych");
				setExtendedSelectCommand("wiadomoscTrezor", expandedCommand, "dn_ID");


				expandedCommand = new SqlCommand("select dn_ID, dn_Zawartosc from kom_Dane where dn_ID = @guidDanych");
				setExtendedSelectCommand("wiadomoscGus", expandedCommand, "dn_ID");

				expandedCommand = new SqlCommand("select dn_ID, dn_Podpis, dn_NazwaKlasy, dn_Zawartosc, dn_Nazwa, dn_Data, dn_Od from kom_Dane where dn_ID = @guidDanych");
				setExtendedSelectCommand("zawartoscWiad", expandedCommand, "dn_ID");

				// dn_Podpis values used here: 2 good, 3 unmodified, 4 modified.
				expandedCommand = new SqlCommand("update kom_Dane set dn_Podpis = 2 where dn_ID = @guidDanych");
				expandedCommand.Parameters.Add("@guidDanych", SqlDbType.UniqueIdentifier);
				setCustomCommand("UstawPodpisNaDobry", expandedCommand);


				expandedCommand = new SqlCommand("update kom_Dane set dn_Podpis = 3 where dn_ID = @guidDanych");
				expandedCommand.Parameters.Add("@guidDanych", SqlDbType.UniqueIdentifier);
				setCustomCommand("UstawPodpisNaNieModyfikowany", expandedCommand);


				expandedCommand = new SqlCommand("update kom_Dane set dn_Podpis = 4 where dn_ID = @guidDanych");
				expandedCommand.Parameters.Add("@guidDanych", SqlDbType.UniqueIdentifier);
				setCustomCommand("UstawPodpisNaZmodyfikowany", expandedCommand);

				expandedCommand = new SqlCommand("select jst_Nazwa from ad_Jednostka where jst_ConstID = @od and jst_DataDo is null");
				expandedCommand.Parameters.Add("@od", SqlDbType.UniqueIdentifier);
				setCustomCommand("NazwaJednostki", expandedCommand);

				expandedCommand = new SqlCommand("update kom_Dane set dn_Dane = @dane where dn_ID = @guidDanych");
				expandedCommand.Parameters.Add("@guidDanych", SqlDbType.UniqueIdentifier);
				expandedCommand.Parameters.Add("@dane", SqlDbType.Image);
				setCustomCommand("ZmienPaczke", expandedCommand);
			}
		}
		#endregion

		#region Publiczne metody
		/// <summary>
		/// Metoda dowolnie zmienia zawarto paczki w bazie.
		/// </summary>
		/// <param name="id">Identyfikator wiadomoci.</param>
		/// <param name="dane">Tablica typu byte.</param>
		/// <exception cref="DBWrapperException">Problem z wykonaniem zapytania.</exception>
		public void ZmienDane(Guid id, byte[] dane)
		{
			attachParameterValueToCustomCommand("ZmienPaczke", "@guidDanych", id);
			attachParameterValueToCustomCommand("ZmienPaczke", "@dane", dane);
			executeNonQuery("ZmienPaczke");
		}

		/// <summary>
		/// Pobieranie danych wiadomoci.
		/// </summary>
		/// <param name="mem">Potok z danymi wiadomoci.</param>
		/// <exception cref="DBWrapperException">Problem z wykonaniem zapytania.</exception>
		public void PobierzWiadomosc(out MemoryStream mem)
		{
			// Throws if the message does not exist, and an InvalidCastException if dn_Dane is
			// NULL.
			DataRow row = GetExtendedItem("wiadomosc", _guidDanych).Rows[0];
			mem = new MemoryStream((byte[])row["dn_Dane"]);
		}	

		/// <summary>
		/// Pobieranie trezoru wiadomoci.
		/// </summary>
		/// <returns>Zawarto wiadomoci jako string.</returns>
		/// <exception cref="DBWrapperException">Problem z wykonaniem zapytania.</exception>
		public string PobierzWiadomoscTrezor()
		{
			// Throws when the id is not found; a NULL content becomes an empty string.
			return GetExtendedItem("wiadomoscTrezor", _guidDanych).Rows[0]["dn_Zawartosc"].ToString();
		}

		/// <summary>
		/// Pobieranie trezoru wiadomoci gus.
		/// </summary>
		/// <returns>Zawarto wiadomoci jako string.</returns>
		/// <exception cref="DBWrapperException">Problem z wykonaniem zapytania.</exception>
		public string PobierzWiadomoscGus()
		{
			return GetExtendedItem("wiadomoscGus", _guidDanych).Rows[0]["dn_Zawartosc"].ToString();
		}

		/// <summary>
		/// Pobieranie informacji o nadawcy.
		/// </summary>
		/// <returns>Nazwa nadawcy wiadomoci typu string.</returns>
		/// <exception cref="DBWrapperException">Problem z wykonaniem zapytania.</exception>
		public string PobierzNazweNadawcy()
		{
			return (string)executeScalar("NazwaJednostki");
		}

		/// <summary>
		/// Pobiera zawarto i dane ogolne wiadomoci.
		/// </summary>
		/// <param name="tekst">Zawarto wiadomoci.</param>
		/// <param name="podpis">Stan podpisu.</param>
		/// <param name="nazwaKlasy">Nazwa klasy wiadomoci.</param>
		/// <param name="nazwaPaczki">Nazwa paczki.</param>
		/// <param name="dnData">Data wiadomoci.</param>
		/// <param name="od">Identyfikator nadawcy.</param>
		/// <exception cref="DBWrapperException">Problem z wykonaniem zapytania.</exception>
		public void PobierzZawartosc(out string tekst, out byte podpis, out string nazwaKlasy, out string nazwaPaczki, out DateTime dnData, out Guid od)
		{
			// Defaults are assigned first because all out parameters must be set; only dn_Data
			// keeps its default when NULL.
			dnData = DateTime.MinValue;
			tekst = nazwaKlasy = String.Empty;
			podpis = 0;

			DataTable table = GetExtendedItem("zawartoscWiad", _guidDanych);
			DataRow row = null;
			row = table.Rows[0];
			// The other columns are cast directly, so a NULL in any of them throws.
			podpis = (byte)row["dn_Podpis"];
			nazwaKlasy = (string)row["dn_NazwaKlasy"];
			tekst = (string)row["dn_Zawartosc"];
			nazwaPaczki = (string)row["dn_Nazwa"];
			if (row["dn_Data"] != null && row["dn_Data"] != DBNull.Value)
				dnData = (DateTime)row["dn_Data"];
			od = (Guid)row["dn_Od"];
		}

		/// <summary>
		/// Metohda ustawia flag informujc o dobrej zawartoci paczki.
		/// </summary>
		/// <exception cref="DBWrapperException">Problem z wykonaniem zapytania.</exception>
		public void UstawPodpisNaDobry()
		{
			executeNonQuery("UstawPodpisNaDobry");
		}

		/// <summary>
		/// Metoda ustawia flag informujc o dobrej paczce wysanej jako odpowied na sprawdzenie.
		/// </summary>
		/// <exception cref="DBWrapperException">Problem z wykonaniem zapytania.</exception>
		public void UstawPodpisNaNieModyfikowany()
		{
			executeNonQuery("UstawPodpisNaNieModyfikowany");
		}

		/// <summary>
		/// Metoda ustawia flag informujc o niedobrej paczce.
		/// </summary>
		/// <exception cref="DBWrapperException">Problem z wykonaniem zapytania.</exception>
		public void UstawPodpisNaZmodyfikowany()
		{
			executeNonQuery("UstawPodpisNaZmodyfikowany");
		}
		#endregion

	}
}
