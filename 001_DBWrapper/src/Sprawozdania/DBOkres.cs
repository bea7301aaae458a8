/*
 * Reads and maintains reporting periods in sb_OkresSprawozdawczy. Each period is kept apart by its
 * year, a dictionary period whose slo_Kolejnosc orders periods within a year, and a kind of
 * period. Unless isInCache() is true, the constructor registers named selects and scalar commands.
 * The public methods then only run these by name: lists through GetExtendedTable, and single
 * values through Wartosc, which turns name/value pairs into parameters and DBNull into null.
 * "Newest" means the highest year, then the highest slo_Kolejnosc, while "previous" keeps the kind
 * of period fixed. UsunOkres deletes a period only when no row of sb_Sprawozdanie refers to it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// Reporting periods (sb_OkresSprawozdawczy): a year, a period of the dictionary of periods
	/// (oks_Okres_slo_ID, ordered by its slo_Kolejnosc) and a kind of period (oks_TypOkresu_slo_ID).
	/// </summary>
	public class DBOkres : AbstractMSSQLWrapper
	{
		/// <summary>
		/// UsunOkres gives NoError, IstniejaPowiazaneSprawozdania or BladUsuwania, and
		/// UsunOkresSOLTENOR passes any of these values on.
		/// </summary>
		public enum ReturnCode
		{
			NoError,
			IncorrectPeriod,
			IstniejaPowiazaneSprawozdania,
			BladUsuwania
		}

		// The periods from the newest: the latest year, then the latest period of the year.
		private const string OD_NAJNOWSZEGO = @" FROM sb_OkresSprawozdawczy INNER JOIN ad_Slownik okres ON okres.slo_ID = oks_Okres_slo_ID
			ORDER BY oks_Rok DESC, okres.slo_Kolejnosc DESC";

		// The period before @oks_ID: same kind, an earlier year or an earlier period of the year.
		private const string POPRZEDNI = @"SELECT TOP 1 p.oks_ID FROM sb_OkresSprawozdawczy p
			INNER JOIN sb_OkresSprawozdawczy c ON c.oks_ID = @oks_ID
			INNER JOIN ad_Slownik sp ON sp.slo_ID = p.oks_Okres_slo_ID INNER JOIN ad_Slownik sc ON sc.slo_ID = c.oks_Okres_slo_ID
			WHERE p.oks_TypOkresu_slo_ID = c.oks_TypOkresu_slo_ID
			AND (p.oks_Rok < c.oks_Rok OR (p.oks_Rok = c.oks_Rok AND sp.slo_Kolejnosc < sc.slo_Kolejnosc)) {0}
			ORDER BY p.oks_Rok DESC, sp.slo_Kolejnosc DESC";

		public DBOkres()
		{
			// A command added to this constructor is registered only on the path where isInCache()
			// is false, so new commands belong below this return.
			if (isInCache())
				return;

			this.selectCommand = this.createSelectCommand("sb_OkresSprawozdawczy");
			// Adds the names of the period and of its kind and the period's slo_Kolejnosc as
			// OkresNr. The kind is joined with LEFT OUTER JOIN, so a period without a matching
			// kind row still appears with TypOkresu NULL. The INNER JOIN drops a period whose
			// dictionary period is missing.
			this.setExtendedSelectCommand(new SqlCommand(@"SELECT sb_OkresSprawozdawczy.*, okres.slo_Nazwa AS Okres, typ.slo_Nazwa AS TypOkresu,
				okres.slo_Kolejnosc AS OkresNr, oks_TypOkresu_slo_ID AS TypOkresuID, N'folder otwarty.ico' AS NazwaIkonki
				FROM sb_OkresSprawozdawczy INNER JOIN ad_Slownik okres ON okres.slo_ID = oks_Okres_slo_ID
				LEFT OUTER JOIN ad_Slownik typ ON typ.slo_ID = oks_TypOkresu_slo_ID
				ORDER BY oks_Rok DESC, okres.slo_Kolejnosc DESC"), NameFactory.sb_OkresSprawozdawczy.ID);
			// Nazwa joins the year and the period name with a space, so year 2021 gives "2021 "
			// followed by slo_Nazwa. OD_NAJNOWSZEGO supplies the FROM clause and the newest-first
			// order, and its leading space keeps it apart from the alias.
			this.setExtendedSelectCommand("SlownikOkresow", new SqlCommand(@"SELECT oks_ID, oks_Rok, oks_Okres_slo_ID, oks_TypOkresu_slo_ID, okres.slo_Kod, okres.slo_Nazwa,
				CONVERT(nvarchar(4), oks_Rok) + ' ' + okres.slo_Nazwa AS Nazwa" + OD_NAJNOWSZEGO), NameFactory.sb_OkresSprawozdawczy.ID);
			this.setExtendedSelectCommand("LataSprawozdawcze", new SqlCommand("SELECT DISTINCT oks_Rok FROM sb_OkresSprawozdawczy ORDER BY oks_Rok DESC"), null);
			// Years that have the fourth quarter.
			this.setExtendedSelectCommand("LataSprawozdawcze4kw", new SqlCommand(@"SELECT DISTINCT oks_Rok FROM sb_OkresSprawozdawczy
				INNER JOIN ad_Slownik okres ON okres.slo_ID = oks_Okres_slo_ID WHERE okres.slo_Kod IN ('IV', '4', 'K4', 'IVkw', '4kw') ORDER BY oks_Rok DESC"), null);
			this.setExtendedSelectCommand("SlownikOkresowKwMies", new SqlCommand("SELECT * FROM vOkresKwMiesSlownik"), null);
			this.setExtendedSelectCommand("PierwszyOkres", new SqlCommand(@"SELECT TOP 1 sb_OkresSprawozdawczy.*, okres.slo_Kod, okres.slo_WartoscBitowa FROM sb_OkresSprawozdawczy
				INNER JOIN ad_Slownik okres ON okres.slo_ID = oks_Okres_slo_ID ORDER BY oks_Rok, okres.slo_Kolejnosc"), NameFactory.sb_OkresSprawozdawczy.ID);

			// Counts other periods with the same year, dictionary period and kind. The oks_ID <>
			// @oks_ID test leaves out the row being checked, so a period being edited does not
			// find itself.
			SqlCommand cmd = new SqlCommand(@"SELECT COUNT(*) FROM sb_OkresSprawozdawczy WHERE oks_Rok = @rok AND oks_Okres_slo_ID = @okres
				AND oks_TypOkresu_slo_ID = @typ AND oks_ID <> @oks_ID");
			cmd.Parameters.Add("@rok", SqlDbType.Int);
			cmd.Parameters.Add("@okres", SqlDbType.UniqueIdentifier);
			cmd.Parameters.Add("@typ", SqlDbType.UniqueIdentifier);
			cmd.Parameters.Add("@oks_ID", SqlDbType.UniqueIdentifier);
			this.setCustomCommand("CzyIstniejeOkres", cmd);

			cmd = new SqlCommand("SELECT COUNT(*) FROM sb_OkresSprawozdawczy WHERE oks_TypOkresu_slo_ID = @typ");
			cmd.Parameters.Add("@typ", SqlDbType.UniqueIdentifier);
			this.setCustomCommand("CzyKwartalIstnieje", cmd);

			cmd = new SqlCommand("SELECT COUNT(*) FROM sb_OkresSprawozdawczy WHERE oks_ID = @oks_ID");
			cmd.Parameters.Add("@oks_ID", SqlDbType.UniqueIdentifier);
			this.setCustomCommand("CzyOkresIstniejeGuid", cmd);

			cmd = new SqlCommand("SELECT oks_DataZamkniecia FROM sb_OkresSprawozdawczy WHERE oks_ID = @oks_ID");
			cmd.Parameters.Add("@oks_ID", SqlDbType.UniqueIdentifier);
			this.setCustomCommand("DataKoncaOkresu", cmd);

			cmd = new SqlCommand("SELECT oks_TypOkresu_slo_ID FROM sb_OkresSprawozdawczy WHERE oks_ID = @oks_ID");
			cmd.Parameters.Add("@oks_ID", SqlDbType.UniqueIdentifier);
			this.setCustomCommand("RodzajOkresu", cmd);

			cmd = new SqlCommand("SELECT oks_ID FROM sb_OkresSprawozdawczy WHERE oks_Rok = @rok AND oks_TypOkresu_slo_ID = @typ AND oks_Okres_slo_ID = @okres");
			cmd.Parameters.Add("@rok", SqlDbType.Int);
			cmd.Parameters.Add("@typ", SqlDbType.UniqueIdentifier);
			cmd.Parameters.Add("@okres", SqlDbType.UniqueIdentifier);
			this.setCustomCommand("GuidOkresu", cmd);

			// The year is reduced in SQL, so rok 2021 looks for 2020. The match uses the
			// dictionary period only, not the kind of period.
			cmd = new SqlCommand("SELECT oks_ID FROM sb_OkresSprawozdawczy WHERE oks_Rok = @rok - 1 AND oks_Okres_slo_ID = @okres");
			cmd.Parameters.Add("@rok", SqlDbType.Int);
			cmd.Parameters.Add("@okres", SqlDbType.UniqueIdentifier);
			this.setCustomCommand("GuidOkresuRokuPoprzedniego", cmd);

			// These four commands share OD_NAJNOWSZEGO, so each reads its column from the same
			// first row of the newest-first order.
			this.setCustomCommand("OstatniOkres", new SqlCommand("SELECT TOP 1 oks_ID" + OD_NAJNOWSZEGO));
			this.setCustomCommand("SloOstatniegoOkresu", new SqlCommand("SELECT TOP 1 oks_Okres_slo_ID" + OD_NAJNOWSZEGO));
			this.setCustomCommand("TypOstatniegoOkresu", new SqlCommand("SELECT TOP 1 oks_TypOkresu_slo_ID" + OD_NAJNOWSZEGO));
			this.setCustomCommand("RokOstatniegoOkresu", new SqlCommand("SELECT TOP 1 oks_Rok" + OD_NAJNOWSZEGO));
			// MAX gives NULL on an empty table, which Wartosc turns into null. RokOstatniegoOkresu
			// instead takes the year from the newest row.
			this.setCustomCommand("NajnowszyRok", new SqlCommand("SELECT MAX(oks_Rok) FROM sb_OkresSprawozdawczy"));
			this.setCustomCommand("IloscOkresow", new SqlCommand("SELECT COUNT(*) FROM sb_OkresSprawozdawczy"));

			// An empty filter leaves the plain previous-period query. Example: for a 2021 period
			// with slo_Kolejnosc 1 and no same-kind 2021 period lower than it, the top row is the
			// same-kind 2020 period with the highest slo_Kolejnosc.
			cmd = new SqlCommand(string.Format(POPRZEDNI, ""));
			cmd.Parameters.Add("@oks_ID", SqlDbType.UniqueIdentifier);
			this.setCustomCommand("PoprzedniOkres", cmd);

			// The quarter before: the previous period of the quarterly kind of periods.
			cmd = new SqlCommand(string.Format(POPRZEDNI, "AND sp.slo_Kod IN ('I', 'II', 'III', 'IV', '1', '2', '3', '4', 'K1', 'K2', 'K3', 'K4')"));
			cmd.Parameters.Add("@oks_ID", SqlDbType.UniqueIdentifier);
			this.setCustomCommand("PoprzedniKwartal", cmd);

			// UsunOkres counts these before deleting, so a period that any report points to is not
			// deleted by it.
			cmd = new SqlCommand("SELECT COUNT(*) FROM sb_Sprawozdanie WHERE spr_oks_ID = @oks_ID");
			cmd.Parameters.Add("@oks_ID", SqlDbType.UniqueIdentifier);
			this.setCustomCommand("SprawozdaniaOkresu", cmd);

			cmd = new SqlCommand("DELETE FROM sb_OkresSprawozdawczy WHERE oks_ID = @oks_ID");
			cmd.Parameters.Add("@oks_ID", SqlDbType.UniqueIdentifier);
			this.setCustomCommand("UsunOkres", cmd);
		}

		/// <summary>
		/// Runs a registered scalar command by name. parametry holds names and values in turn, so
		/// ("rok", 2021, "okres", g) gives the two parameters rok and okres, named without the @
		/// sign. A trailing name without a value is skipped by the i + 1 &lt; Length check. A
		/// DBNull result comes back as null, so callers can cast to a nullable type and use ??.
		/// </summary>
		private object Wartosc(string polecenie, params object[] parametry)
		{
			SimpleParameterCollection spc = new SimpleParameterCollection();
			for (int i = 0; i + 1 < parametry.Length; i += 2)
				spc.Add((string)parametry[i], parametry[i + 1]);
			object wynik = executeScalar(polecenie, spc);
			return wynik == DBNull.Value ? null : wynik;
		}

		public bool CzyIstniejeOkres(int rok, Guid okres, Guid typOkresu, Guid oks_ID)
		{
			// COUNT(*) always returns one int row, so there is always a value for the cast to
			// unbox.
			return (int)Wartosc("CzyIstniejeOkres", "rok", rok, "okres", okres, "typ", typOkresu, "oks_ID", oks_ID) > 0;
		}

		public bool CzyKwartalIstnieje(Guid typOkresu)
		{
			return (int)Wartosc("CzyKwartalIstnieje", "typ", typOkresu) > 0;
		}

		public bool CzyOkresIstniejeGuid(Guid oks_ID)
		{
			return (int)Wartosc("CzyOkresIstniejeGuid", "oks_ID", oks_ID) > 0;
		}

		public DataTable DajLataSprawozdawcze()
		{
			return GetExtendedTable("LataSprawozdawcze");
		}

		public DataTable DajLataSprawozdawcze4kw()
		{
			return GetExtendedTable("LataSprawozdawcze4kw");
		}

		public DataTable DajSlownikOkresow()
		{
			return GetExtendedTable("SlownikOkresow");
		}

		public DataTable SlownikOkresowKwMies()
		{
			return GetExtendedTable("SlownikOkresowKwMies");
		}

		public DataTable PodajTablePierwszegoOkresu()
		{
			return GetExtendedTable("PierwszyOkres");
		}

		public DateTime? PodajDateKoncaOkresu(Guid oks_ID)
		{
			// Null when oks_DataZamkniecia is NULL; otherwise the boxed DateTime is unboxed into
			// the nullable.
			return (DateTime?)Wartosc("DataKoncaOkresu", "oks_ID", oks_ID);
		}

		public object PodajGuidRodzajOkresu(Guid oks_ID)
		{
			// Returns the boxed Guid of the kind of period, or null when the column is NULL.
			return Wartosc("RodzajOkresu", "oks_ID", oks_ID);
		}

		/// <summary>
		/// The period of the year, kind and period of the dictionary; null when there is none.
		/// </summary>
		public object PodajGuidOkresu(int rok, Guid typOkresu, Guid okres)
		{
			return Wartosc("GuidOkresu", "rok", rok, "typ", typOkresu, "okres", okres);
		}

		/// <summary>
		/// The same period a year before; Guid.Empty when there is none.
		/// </summary>
		public Guid PodajGuidOkresuRokuPoprzedniego(int rok, Guid okres)
		{
			return (Guid?)Wartosc("GuidOkresuRokuPoprzedniego", "rok", rok, "okres", okres) ?? Guid.Empty;
		}

		public object PodajGuidOstatniegoOkresu()
		{
			return Wartosc("OstatniOkres");
		}

		public Guid? PodajGuidSloOstatniegoOkresu()
		{
			return (Guid?)Wartosc("SloOstatniegoOkresu");
		}

		public Guid? PodajGuidTypuOstatniegoOkresu()
		{
			return (Guid?)Wartosc("TypOstatniegoOkresu");
		}

		/// <summary>
		/// The year of the newest period; 0 without periods.
		/// </summary>
		public int PodajRokOstatniegoOkresu()
		{
			return (int?)Wartosc("RokOstatniegoOkresu") ?? 0;
		}

		public object PodajNajnowszyRok()
		{
			return Wartosc("NajnowszyRok");
		}

		public int PodajIloscOkresow()
		{
			// The count is read straight as int, so an empty table gives 0.
			return (int)Wartosc("IloscOkresow");
		}

		/// <summary>
		/// The period before (same kind); Guid.Empty for the first one.
		/// </summary>
		public Guid PodajGuidPoprzedniegoOkresu(Guid oks_ID)
		{
			return (Guid?)Wartosc("PoprzedniOkres", "oks_ID", oks_ID) ?? Guid.Empty;
		}

		public Guid PodajGuidPoprzedniegoKwartalu(Guid oks_ID)
		{
			// Works like PodajGuidPoprzedniegoOkresu, but a period counts only if its dictionary
			// code is one of the quarter codes of PoprzedniKwartal; Guid.Empty when none is found.
			return (Guid?)Wartosc("PoprzedniKwartal", "oks_ID", oks_ID) ?? Guid.Empty;
		}

		/// <summary>
		/// Deletes a period that has no reports.
		/// </summary>
		public ReturnCode UsunOkres(Guid oks_ID)
		{
			// The report check comes first, so a period still used by reports gets
			// IstniejaPowiazaneSprawozdania without any delete being tried.
			if ((int)Wartosc("SprawozdaniaOkresu", "oks_ID", oks_ID) > 0)
				return ReturnCode.IstniejaPowiazaneSprawozdania;
			try
			{
				// The DELETE runs through Wartosc and its scalar result is not used. Only a
				// SqlException becomes BladUsuwania; any other exception reaches the caller.
				Wartosc("UsunOkres", "oks_ID", oks_ID);
				return ReturnCode.NoError;
			}
			catch (SqlException)
			{
				return ReturnCode.BladUsuwania;
			}
		}

		/// <summary>
		/// Deletes the period whose reports were deleted before (result NoError); another result is
		/// given back as it is.
		/// </summary>
		public ReturnCode UsunOkresSOLTENOR(Guid oks_ID, ReturnCode result)
		{
			// With any other result the method stops here, so neither the report check nor the
			// delete runs.
			if (result != ReturnCode.NoError)
				return result;
			return UsunOkres(oks_ID);
		}
	}
}
