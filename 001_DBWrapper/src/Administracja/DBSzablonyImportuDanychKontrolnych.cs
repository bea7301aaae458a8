/*
 * Gives the import of control data its database side: the constructor registers named commands
 * once, and the public methods only bind values to them and run them. The template list shows one
 * template by @id or the user's templates that point to a pattern, while pattern templates are
 * listed apart, and a pattern's stored text is read by its id. The day-dependent classification
 * filters and the data sets per system level and type support the import, and each imported line
 * is written by one insert.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// Import templates of control data (sid_ok_SzablonImportuDanychKontrolnych): a pattern
	/// template has no sid_Wzorzec_sid_ID, a user's template points to its pattern. Imported lines
	/// go to ad_DanaKontrolnaPozycja.
	/// </summary>
	public class DBSzablonyImportuDanychKontrolnych : AbstractMSSQLWrapper
	{
		/// <summary>
		/// One name links the insert's registration with WprowadzPozycje, so both must use this
		/// constant.
		/// </summary>
		private const string WSTAW_POZYCJE = "WstawPozycje";

		public DBSzablonyImportuDanychKontrolnych()
		{
			// Commands are added only when isInCache() is false; otherwise the constructor
			// registers nothing here.
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("sid_ok_SzablonImportuDanychKontrolnych");

				// With @id NULL the user's templates of the type (and unit type code, where given), with the name of their pattern.
				SqlCommand cmd = new SqlCommand(@"SELECT s.*, w.sid_Nazwa AS Szablon
					FROM sid_ok_SzablonImportuDanychKontrolnych s
						LEFT OUTER JOIN sid_ok_SzablonImportuDanychKontrolnych w ON s.sid_Wzorzec_sid_ID = w.sid_ID
					WHERE s.sid_ID = @id OR (@id IS NULL AND s.sid_Wzorzec_sid_ID IS NOT NULL
						AND (s.sid_TypDanejKontrolnej_slo_ID = @sid_TypDanejKontrolnej_slo_ID OR @sid_TypDanejKontrolnej_slo_ID IS NULL)
						AND (s.sid_Kod = @sid_Kod OR @sid_Kod IS NULL))
					ORDER BY s.sid_Nazwa");
				cmd.Parameters.Add("@id", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@sid_TypDanejKontrolnej_slo_ID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@sid_Kod", SqlDbType.NVarChar, 255);
				this.setExtendedSelectCommand(cmd, NameFactory.sid_ok_SzablonImportuDanychKontrolnych.ID);

				// A pattern is a template with NULL sid_Wzorzec_sid_ID; PobierzWzorce reads this
				// list by column position, id first, then name.
				this.setCustomCommand("ListaWzorcow", new SqlCommand(@"SELECT sid_ID, sid_Nazwa FROM sid_ok_SzablonImportuDanychKontrolnych
					WHERE sid_Wzorzec_sid_ID IS NULL ORDER BY sid_Nazwa"));

				// The id is a pattern's, so a user's template can take its pattern's sid_Szablon
				// text.
				cmd = new SqlCommand("SELECT sid_Szablon FROM sid_ok_SzablonImportuDanychKontrolnych WHERE sid_ID = @wzorzecID");
				cmd.Parameters.Add("@wzorzecID", SqlDbType.UniqueIdentifier);
				this.setCustomCommand("SzablonWzorca", cmd);

				cmd = new SqlCommand("DELETE FROM sid_ok_SzablonImportuDanychKontrolnych WHERE sid_ID = @id");
				cmd.Parameters.Add("@id", SqlDbType.UniqueIdentifier);
				this.setCustomCommand("Usun", cmd);

				// The columns of the control data, each with the name of the source column mapped to it.
				cmd = new SqlCommand(@"SELECT slo_ID, '' AS NazwaKolumny FROM ad_Slownik
					WHERE slo_mslo_ID = (SELECT TOP 1 mslo_ID FROM ad_MetaSlownik WHERE mslo_Kod = 'kolumnyDanychKontrolnych')
					ORDER BY slo_Kolejnosc");
				// NazwaKolumny is an empty string in every row, so the caller can fill in the
				// mapping; the table has no key column.
				this.setExtendedSelectCommand("kolumny", cmd, null);

				// The classification valid on the day, all ticked for the import filter.
				this.DodajFiltr("dzialy", "SELECT CONVERT(bit, 1) AS Zaznacz, dz_Symbol AS Symbol, dz_Tekst AS Nazwa FROM ad_Dzial WHERE dz_DataOd <= @stanNa AND (dz_DataDo >= @stanNa OR dz_DataDo IS NULL) ORDER BY dz_Symbol");
				// Each filter passes through DodajFiltr, which adds @stanNa, and every query uses
				// it twice. A row counts when its DataOd is not after the day and its DataDo is
				// NULL or not before it.
				this.DodajFiltr("rozdzialy", "SELECT CONVERT(bit, 1) AS Zaznacz, roz_Symbol AS Symbol, roz_Tekst AS Nazwa FROM ad_Rozdzial WHERE roz_DataOd <= @stanNa AND (roz_DataDo >= @stanNa OR roz_DataDo IS NULL) ORDER BY roz_Symbol");
				this.DodajFiltr("paragrafy", "SELECT CONVERT(bit, 1) AS Zaznacz, par_Symbol AS Symbol, par_Tekst AS Nazwa FROM ad_Paragraf WHERE par_DataOd <= @stanNa AND (par_DataDo >= @stanNa OR par_DataDo IS NULL) ORDER BY par_Symbol");
				this.DodajFiltr("finansowania", "SELECT CONVERT(bit, 1) AS Zaznacz, fp_Symbol AS Symbol, fp_Tekst AS Nazwa FROM ad_FinansowanieParagrafu WHERE fp_DataOd <= @stanNa AND (fp_DataDo >= @stanNa OR fp_DataDo IS NULL) ORDER BY fp_Symbol");

				// The control data sets of the type made at the level of the system (RIO, MF), newest first.
				cmd = new SqlCommand(@"SELECT dk_ID, dk_Rok, dk_Kwartal, dk_Data, dk_Status_slo_ID FROM ad_DanaKontrolna
					WHERE dk_PoziomSystemu_slo_ID = @poziom AND dk_Typ_slo_ID = @typ
					ORDER BY dk_Rok DESC, dk_Kwartal DESC");
				cmd.Parameters.Add("@poziom", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@typ", SqlDbType.UniqueIdentifier);
				// Year and quarter both sort descending, so the first row is the latest set.
				this.setExtendedSelectCommand("RokKwartal", cmd, NameFactory.ad_DanaKontrolna.ID);

				// One imported line; the dispenser is given by its budget part.
				cmd = new SqlCommand(@"INSERT INTO ad_DanaKontrolnaPozycja (dkp_ID, dkp_dk_ID, dkp_jst_ID, dkp_jst_ConstID, dkp_Dzial, dkp_Rozdzial, dkp_Paragraf, dkp_FinPar,
						dkp_Plan, dkp_Wykonanie, dkp_Naleznosci, dkp_Potracenia, dkp_DochodyPrzekazane, dkp_NaleznosciPozostale, dkp_ZaleglosciNetto, dkp_Nadplaty,
						dkp_Dysponent_jst_ID, dkp_UrzadSkarbowy)
					VALUES (NEWID(), @dkp_dk_ID, @dkp_jst_ID, @dkp_jst_ConstID, @dkp_Dzial, @dkp_Rozdzial, @dkp_Paragraf, @dkp_FinPar,
						@dkp_Plan, @dkp_Wykonanie, @dkp_Naleznosci, @dkp_Potracenia, @dkp_DochodyPrzekazane, @dkp_NaleznosciPozostale, @dkp_ZaleglosciNetto, @dkp_Nadplaty,
						(SELECT TOP 1 jst_ID FROM ad_Jednostka WHERE ISNULL(@SymbolDysponenta, '') <> '' AND jst_CzescBudzetowa = @SymbolDysponenta ORDER BY jst_DataOd DESC),
						@dkp_UrzadSkarbowy)");
				// @SymbolDysponenta has no column of its own. The subquery takes the unit with
				// that jst_CzescBudzetowa and the latest jst_DataOd. A NULL or empty symbol finds
				// no unit, so dkp_Dysponent_jst_ID stays NULL.
				cmd.Parameters.Add("@dkp_dk_ID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@dkp_jst_ID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@dkp_jst_ConstID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@dkp_Dzial", SqlDbType.NVarChar, 255);
				cmd.Parameters.Add("@dkp_Rozdzial", SqlDbType.NVarChar, 255);
				cmd.Parameters.Add("@dkp_Paragraf", SqlDbType.NVarChar, 255);
				cmd.Parameters.Add("@dkp_FinPar", SqlDbType.NVarChar, 255);
				cmd.Parameters.Add("@dkp_Plan", SqlDbType.Money);
				cmd.Parameters.Add("@dkp_Wykonanie", SqlDbType.Money);
				cmd.Parameters.Add("@dkp_Naleznosci", SqlDbType.Money);
				cmd.Parameters.Add("@dkp_Potracenia", SqlDbType.Money);
				cmd.Parameters.Add("@dkp_DochodyPrzekazane", SqlDbType.Money);
				cmd.Parameters.Add("@dkp_NaleznosciPozostale", SqlDbType.Money);
				cmd.Parameters.Add("@dkp_ZaleglosciNetto", SqlDbType.Money);
				cmd.Parameters.Add("@dkp_Nadplaty", SqlDbType.Money);
				cmd.Parameters.Add("@SymbolDysponenta", SqlDbType.NVarChar, 255);
				cmd.Parameters.Add("@dkp_UrzadSkarbowy", SqlDbType.NVarChar, 255);
				this.setCustomCommand(WSTAW_POZYCJE, cmd);
			}
		}

		private void DodajFiltr(string nazwa, string sql)
		{
			SqlCommand cmd = new SqlCommand(sql);
			cmd.Parameters.Add("@stanNa", SqlDbType.DateTime);
			this.setExtendedSelectCommand(nazwa, cmd, null);
		}

		/// <summary>
		/// The name is given without the @ prefix, as GetRokKwartal gives its names.
		/// </summary>
		private DataTable Filtr(string nazwa, DateTime stanNa)
		{
			SimpleParameterCollection pc = new SimpleParameterCollection();
			pc.Add("stanNa", stanNa);
			return this.GetExtendedTable(pc, nazwa);
		}

		/// <summary>
		/// Returns true whenever executeNonQuery returns; the row count is not checked.
		/// </summary>
		public bool WprowadzPozycje(SimpleParameterCollection spc)
		{
			this.executeNonQuery(WSTAW_POZYCJE, spc);
			return true;
		}

		/// <summary>
		/// The as cast gives null when no row comes back or the column is not a string.
		/// </summary>
		public string PobierzSzablonWzorca(Guid wzorzecID)
		{
			this.attachParameterValueToCustomCommand("SzablonWzorca", "@wzorzecID", wzorzecID);
			return this.executeScalar("SzablonWzorca") as string;
		}

		/// <summary>
		/// The pattern templates: key the id as text, value the name.
		/// </summary>
		public Hashtable PobierzWzorce()
		{
			// Keys are Guid.ToString() text and a NULL name becomes an empty string; Hashtable.Add
			// would throw on a repeated id.
			Hashtable ht = new Hashtable();
			using (SqlDataReader dr = this.executeReader("ListaWzorcow"))
			{
				while (dr.Read())
					ht.Add(dr.GetGuid(0).ToString(), dr.IsDBNull(1) ? string.Empty : dr.GetString(1));
			}
			return ht;
		}

		public bool Usun(Guid id)
		{
			this.attachParameterValueToCustomCommand("Usun", "@id", id);
			// True only when exactly one row was deleted, so an unknown id gives false.
			return this.executeNonQuery("Usun") == 1;
		}

		public DataTable PodajKolumny()
		{
			return this.GetExtendedTable("kolumny");
		}

		public DataTable PodajDzialy(DateTime stanNa)
		{
			return Filtr("dzialy", stanNa);
		}

		public DataTable PodajRozdzialy(DateTime stanNa)
		{
			return Filtr("rozdzialy", stanNa);
		}

		public DataTable PodajParagrafy(DateTime stanNa)
		{
			return Filtr("paragrafy", stanNa);
		}

		public DataTable PodajFinansowania(DateTime stanNa)
		{
			return Filtr("finansowania", stanNa);
		}

		/// <summary>
		/// Both values must be set, since the query compares with = and a NULL matches no row.
		/// </summary>
		public DataTable GetRokKwartal(Guid poziomSystemu, Guid typ)
		{
			SimpleParameterCollection pc = new SimpleParameterCollection();
			pc.Add("poziom", poziomSystemu);
			pc.Add("typ", typ);
			return this.GetExtendedTable(pc, "RokKwartal");
		}
	}
}
