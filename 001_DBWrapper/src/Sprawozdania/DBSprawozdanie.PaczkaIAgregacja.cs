/*
 * Builds and runs parameterized SQL over report records. It counts and lists the reports of a
 * package in a reporting period, finds unit reports to aggregate, and does single-value lookups.
 * The private builders assemble each query from shared string fragments, so that variants differ
 * only in one spliced fragment. The all-units and selected-units variants differ in one fragment,
 * and so do the row and count variants. Each command is then registered under a constant key, with
 * parameters declared by name and type only. The selected-units variants join the temporary table
 * #zaznaczoneJst, which exists only in its SQL Server session, so it must be created on the same
 * connection before those commands run.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DBWrapper.Sprawozdania
{
	public partial class DBSprawozdanie: Velletec.Library.DbWrapper.AbstractMSSQLWrapper
	{
        public void UsunSprZbiorczeZTabeliAgregacji(Guid id)
        {
            SqlParameter pars = new SqlParameter("@id", id);
            attachParameterToCustomCommand("UsunSprZbiorczeZTabeliAgregacji", pars);
            executeNonQuery("UsunSprZbiorczeZTabeliAgregacji");
        }

		/// <summary>
		/// Returns the id of a report of the given type for a unit, matched on period kind and year
		/// through the join to sb_OkresSprawozdawczy. The SqlCommand is built on _connection at
		/// each call, so that connection must be open before ExecuteScalar runs.
		/// </summary>
		public object CzyIstniejeSprawozdanieWOkresie(Guid jstId, Guid okresID, Guid typSpr, object rok)
		{
			SqlCommand cmdCzySpr = new SqlCommand(
				@"SELECT spr_ID FROM dbo.sb_Sprawozdanie
                                                INNER JOIN dbo.sb_OkresSprawozdawczy ON dbo.sb_Sprawozdanie.spr_oks_ID = dbo.sb_OkresSprawozdawczy.oks_ID
                                                WHERE 
                                                spr_jst_ID=@jstID 
                                                AND oks_Okres_slo_ID=@okresID 
                                                AND spr_TypSprawozdania_slo_ID=@typSpr 
                                                AND oks_Rok=@rok", _connection);

			// Each parameter gets an explicit SQL type before its value is set; @rok is Int, so
			// rok, passed as object, must hold a value SQL Server accepts as an int.
			cmdCzySpr.Parameters.Add(new SqlParameter("@jstID", SqlDbType.UniqueIdentifier));
			cmdCzySpr.Parameters["@jstID"].Value = jstId;
			cmdCzySpr.Parameters.Add(new SqlParameter("@okresID", SqlDbType.UniqueIdentifier));
			cmdCzySpr.Parameters["@okresID"].Value = okresID;
			cmdCzySpr.Parameters.Add(new SqlParameter("@typSpr", SqlDbType.UniqueIdentifier));
			cmdCzySpr.Parameters["@typSpr"].Value = typSpr;
			cmdCzySpr.Parameters.Add(new SqlParameter("@rok", SqlDbType.Int));
			cmdCzySpr.Parameters["@rok"].Value = rok;

			// ExecuteScalar yields the first column of the first row: a spr_ID, or null when
			// nothing matches. With several matches only one id is returned, and without an ORDER
			// BY no particular one is chosen.
			return cmdCzySpr.ExecuteScalar();
		}

        /// <summary>
        /// Registers two count queries for reports in a package, one over all units and one limited
        /// to units listed in #zaznaczoneJst; both share the same opening and closing fragments.
        /// </summary>
        private void _liczbaSprawozdanWPaczce()
        {
            // Ends with INNER JOIN, so whatever fragment is appended next must begin with a table;
            // both concatenations below keep that shape.
            string selectSprPocz = @"	SELECT	COUNT(*)
								FROM	sb_Sprawozdanie INNER JOIN
										ad_Jednostka ON sb_Sprawozdanie.spr_jst_ID = ad_Jednostka.jst_ID INNER JOIN";


            // Matches units by spr_jst_ConstID against jst_ConstId rather than by row id, and ends
            // with INNER JOIN itself so the ad_Slownik fragment can follow it.
            string selectSprZaznaczoneJst = @"				#zaznaczoneJst ON sb_Sprawozdanie.spr_jst_ConstID = #zaznaczoneJst.jst_ConstId INNER JOIN";

            // Here ad_Slownik is the unit-type entry. A JOP flag of 0 keeps reports without a JOP
            // symbol and 1 keeps those with one, so a null flag keeps none. The type must be
            // configured for the period kind and package, with the package bit wholly inside
            // so_Paczka. For example, pa_WartoscBitowa 4 with so_Paczka 6 gives 6 & 4 = 4, a
            // match, while so_Paczka 3 gives 0, no match. The unit type's bit must also overlap
            // so_TypJednostki.
            string selectSprDalej = @"			ad_Slownik ON ad_Jednostka.jst_Typ_slo_ID = slo_ID
								WHERE	sb_Sprawozdanie.spr_oks_ID = @oks_ID AND
										sb_Sprawozdanie.spr_Jednostkowe = 0 AND 
										((@paczkaZawieraJOP=0 and spr_SymbolJOP_slo_ID is  null) OR  (@paczkaZawieraJOP=1 and spr_SymbolJOP_slo_ID is not null)) AND 
										(sb_Sprawozdanie.spr_TypSprawozdania_slo_ID IN (	SELECT	ad_SprawozdanieOkres.so_TypSprawozdania_slo_ID
																							FROM	ad_Paczka INNER JOIN
																									ad_SprawozdanieOkres ON ad_Paczka.pa_WartoscBitowa & ad_SprawozdanieOkres.so_Paczka = ad_Paczka.pa_WartoscBitowa INNER JOIN
																									sb_OkresSprawozdawczy ON ad_SprawozdanieOkres.so_Okres_slo_ID = sb_OkresSprawozdawczy.oks_Okres_slo_ID
																							WHERE	sb_OkresSprawozdawczy.oks_ID = @oks_ID AND 
																									ad_Paczka.pa_ID = @paczka_ID AND
																									ad_SprawozdanieOkres.so_TypJednostki & ad_Slownik.slo_WartoscBitowa > 0 ) )";

            // Parameters carry only a name and type here; values are supplied when the command
            // runs, and each name must match a placeholder in the SQL text.
            base.setExtendedSelectCommand(LICZBA_SPRAWOZDAN_W_PACZCE_WSZYSTKIE_JST, new SqlCommand(selectSprPocz + selectSprDalej));
            base.attachParametersToExtendedCommand(LICZBA_SPRAWOZDAN_W_PACZCE_WSZYSTKIE_JST, new SqlParameter[] { new SqlParameter("@oks_ID", SqlDbType.UniqueIdentifier) });
            base.attachParametersToExtendedCommand(LICZBA_SPRAWOZDAN_W_PACZCE_WSZYSTKIE_JST, new SqlParameter[] { new SqlParameter("@paczka_ID", SqlDbType.UniqueIdentifier) });
            base.attachParametersToExtendedCommand(LICZBA_SPRAWOZDAN_W_PACZCE_WSZYSTKIE_JST, new SqlParameter[] { new SqlParameter("@paczkaZawieraJOP", SqlDbType.Bit)});

            base.setExtendedSelectCommand(LICZBA_SPRAWOZDAN_W_PACZCE_ZAZNACZONE_JST, new SqlCommand(selectSprPocz + selectSprZaznaczoneJst + selectSprDalej));
            base.attachParametersToExtendedCommand(LICZBA_SPRAWOZDAN_W_PACZCE_ZAZNACZONE_JST, new SqlParameter[] { new SqlParameter("@oks_ID", SqlDbType.UniqueIdentifier) });
            base.attachParametersToExtendedCommand(LICZBA_SPRAWOZDAN_W_PACZCE_ZAZNACZONE_JST, new SqlParameter[] { new SqlParameter("@paczka_ID", SqlDbType.UniqueIdentifier) });
            base.attachParametersToExtendedCommand(LICZBA_SPRAWOZDAN_W_PACZCE_ZAZNACZONE_JST, new SqlParameter[] { new SqlParameter("@paczkaZawieraJOP", SqlDbType.Bit) });
        }

        /// <summary>
        /// Registers two queries returning spr_ID and report type for package reports awaiting
        /// sending, again as an all-units and a #zaznaczoneJst variant built from shared fragments.
        /// </summary>
        private void _sprawozdaniaDoWyslania()
        {
            string selectSprPocz = @"	SELECT	sb_Sprawozdanie.spr_ID, sb_Sprawozdanie.spr_TypSprawozdania_slo_ID
								FROM	sb_Sprawozdanie INNER JOIN
										ad_Jednostka ON sb_Sprawozdanie.spr_jst_ID = ad_Jednostka.jst_ID INNER JOIN";

            string selectSprZaznaczoneJst = @"				#zaznaczoneJst ON sb_Sprawozdanie.spr_jst_ConstID = #zaznaczoneJst.jst_ConstId INNER JOIN";

            // Applies the same period, package and JOP filters as the count query, but has no
            // spr_Jednostkowe condition. A report qualifies only if it passes two checks on its
            // ad_BitowaCechaRealizacja rows. At least one row's status entry must share a
            // slo_Atrybut bit with the first fixed attribute entry. No row's status may share a
            // bit with the second fixed entry. Rows are sorted by the unit's code columns, then
            // type and version, so each unit's reports come out together.
            string selectSprDalej = @"			ad_Slownik ON ad_Jednostka.jst_Typ_slo_ID = slo_ID
								WHERE	sb_Sprawozdanie.spr_oks_ID = @oks_ID AND
										(sb_Sprawozdanie.spr_TypSprawozdania_slo_ID IN (	SELECT	ad_SprawozdanieOkres.so_TypSprawozdania_slo_ID
																							FROM	ad_Paczka INNER JOIN
																									ad_SprawozdanieOkres ON ad_Paczka.pa_WartoscBitowa & ad_SprawozdanieOkres.so_Paczka = ad_Paczka.pa_WartoscBitowa INNER JOIN
																									sb_OkresSprawozdawczy ON ad_SprawozdanieOkres.so_Okres_slo_ID = sb_OkresSprawozdawczy.oks_Okres_slo_ID
																							WHERE	sb_OkresSprawozdawczy.oks_ID = @oks_ID AND 
																									ad_Paczka.pa_ID = @paczka_ID AND
																									ad_SprawozdanieOkres.so_TypJednostki & ad_Slownik.slo_WartoscBitowa > 0 ) ) AND
										((@paczkaZawieraJOP=0 and spr_SymbolJOP_slo_ID is  null) OR  (@paczkaZawieraJOP=1 and spr_SymbolJOP_slo_ID is not null)) AND 
										EXISTS (	SELECT	*
													FROM	ad_BitowaCechaRealizacja INNER JOIN
															ad_slownik status ON status.slo_ID = ad_BitowaCechaRealizacja.bcr_Cecha_slo_ID INNER JOIN
															ad_slownik atrybut ON (status.slo_Atrybut & atrybut.slo_WartoscBitowa) > 0
													WHERE	bcr_Obiekt = sb_Sprawozdanie.spr_ID AND
															atrybut.slo_ID = '{779188e8-4b3e-45b4-b914-3bf5658af5d9}') AND
										NOT EXISTS ( SELECT	*
													FROM	ad_BitowaCechaRealizacja INNER JOIN
															ad_slownik status ON status.slo_ID = ad_BitowaCechaRealizacja.bcr_Cecha_slo_ID INNER JOIN
															ad_slownik atrybut ON (status.slo_Atrybut & atrybut.slo_WartoscBitowa) > 0
													WHERE	bcr_Obiekt = sb_Sprawozdanie.spr_ID AND
															atrybut.slo_ID = '{f8755ad2-f634-4110-bf3f-27dfc0e59996}')
										ORDER BY	ad_Jednostka.jst_WK, ad_Jednostka.jst_PK, ad_Jednostka.jst_GK, 
													ad_Jednostka.jst_GT, ad_Jednostka.jst_PT, ad_Jednostka.jst_KodMSWiA,
													sb_Sprawozdanie.spr_TypSprawozdania_slo_ID, sb_Sprawozdanie.spr_Wersja";

            base.setExtendedSelectCommand(SPRAWOZDANIA_DO_WYSLANIA_WSZYSTKIE_JST, new SqlCommand(selectSprPocz + selectSprDalej));
            base.attachParametersToExtendedCommand(SPRAWOZDANIA_DO_WYSLANIA_WSZYSTKIE_JST, new SqlParameter[] { new SqlParameter("@oks_ID", SqlDbType.UniqueIdentifier) });
            base.attachParametersToExtendedCommand(SPRAWOZDANIA_DO_WYSLANIA_WSZYSTKIE_JST, new SqlParameter[] { new SqlParameter("@paczka_ID", SqlDbType.UniqueIdentifier) });
            base.attachParametersToExtendedCommand(SPRAWOZDANIA_DO_WYSLANIA_WSZYSTKIE_JST, new SqlParameter[] { new SqlParameter("@paczkaZawieraJOP", SqlDbType.Bit) });

            base.setExtendedSelectCommand(SPRAWOZDANIA_DO_WYSLANIA_ZAZNACZONE_JST, new SqlCommand(selectSprPocz + selectSprZaznaczoneJst + selectSprDalej));
            base.attachParametersToExtendedCommand(SPRAWOZDANIA_DO_WYSLANIA_ZAZNACZONE_JST, new SqlParameter[] { new SqlParameter("@oks_ID", SqlDbType.UniqueIdentifier) });
            base.attachParametersToExtendedCommand(SPRAWOZDANIA_DO_WYSLANIA_ZAZNACZONE_JST, new SqlParameter[] { new SqlParameter("@paczka_ID", SqlDbType.UniqueIdentifier) });
            base.attachParametersToExtendedCommand(SPRAWOZDANIA_DO_WYSLANIA_ZAZNACZONE_JST, new SqlParameter[] { new SqlParameter("@paczkaZawieraJOP", SqlDbType.Bit) });
        }

		private void _sprawozdaniaDoAgregacji()
		{
			#region SPRAWOZDANIA_JO_DO_AGREGACJI
			// These columns are returned by the row variants; the count variants put COUNT(*) in
			// their place and keep the rest identical, so a list and its count agree for the same
			// parameter values.
			string selectSprFields = @"SELECT	spr_ID, spr_Wersja, jst_Nazwa, jst_Regon";

			string selectSprCount = @"SELECT	COUNT(*)";

			// Unlike the package queries, ad_Slownik is joined on the report's status here, so
			// slo_Atrybut in later fragments is the status attribute.
			string selectSprFrom = @" FROM	sb_Sprawozdanie INNER JOIN
									ad_Jednostka ON spr_jst_ID = jst_ID INNER JOIN
									ad_Slownik ON spr_Status_slo_ID = slo_ID";

			//Atrybut statusu spr Ready
			string readyAtrybut = @" AND (slo_Atrybut & 512) > 0";

			// Excludes the unit's own reports unless spr_Jednostkowe = 1. It keeps only rows whose
			// version equals the highest version among rows sharing their spr_ConstID. Most
			// optional filters are switched off by passing null, but the JOP filter is not: a null
			// JOP keeps only reports without a JOP symbol. With @atrybutyJO 5, a unit with
			// jst_Atrybut 4 passes (4 & 5 = 4) and one with 2 does not.
			string selectSprWhere = @" WHERE	spr_TypSprawozdania_slo_ID = @typSprawozdania_slo_ID AND
								(spr_jst_ID <> @jst_ID OR (spr_jst_ID=@jst_ID AND spr_Jednostkowe=1)) AND
								spr_oks_ID = @oks_ID AND
								spr_Wersja = (	SELECT	MAX(sprKor.spr_Wersja)
												FROM	sb_sprawozdanie sprKor
												WHERE	sprKor.spr_ConstID = sb_Sprawozdanie.spr_ConstID) AND
								(spr_SymbolPozabud_slo_ID = @spr_SymbolPozabud_slo_ID OR @spr_SymbolPozabud_slo_ID IS NULL) AND
								((@spr_SymbolJOP_slo_ID is null and spr_SymbolJOP_slo_ID is null ) Or spr_SymbolJOP_slo_ID = @spr_SymbolJOP_slo_ID ) AND
								(spr_dz_ID = @spr_dz_ID OR @spr_dz_ID IS NULL) AND
								(spr_roz_ID = @spr_roz_ID OR @spr_roz_ID IS NULL) AND
								(spr_AgrJednostki_slo_ID = @spr_AgrJednostki_slo_ID OR @spr_AgrJednostki_slo_ID IS NULL) AND
								(spr_DysponentDotacji_jst_ID = @spr_DysponentDotacji_jst_ID OR @spr_DysponentDotacji_jst_ID IS NULL) AND
								(spr_RodzajZadania_slo_ID = @spr_RodzajZadania_slo_ID OR @spr_RodzajZadania_slo_ID IS NULL) AND
								(((jst_Atrybut & @atrybutyJO) > 0 ) OR @atrybutyJO IS NULL)";
			
			// readyAtrybut begins with AND and is placed right after the FROM fragment, so it
			// becomes part of the ad_Slownik join's ON clause. As the join is inner, a report
			// whose status lacks bit 512 drops out.
			base.setExtendedSelectCommand(SPRAWOZDANIA_JO_DO_AGREGACJI_ZATWIERDZONE, new SqlCommand(selectSprFields + selectSprFrom + readyAtrybut + selectSprWhere));
			base.attachParametersToExtendedCommand(SPRAWOZDANIA_JO_DO_AGREGACJI_ZATWIERDZONE, new SqlParameter[] { new SqlParameter("@typSprawozdania_slo_ID", SqlDbType.UniqueIdentifier) });
			base.attachParametersToExtendedCommand(SPRAWOZDANIA_JO_DO_AGREGACJI_ZATWIERDZONE, new SqlParameter[] { new SqlParameter("@jst_ID", SqlDbType.UniqueIdentifier) });
			base.attachParametersToExtendedCommand(SPRAWOZDANIA_JO_DO_AGREGACJI_ZATWIERDZONE, new SqlParameter[] { new SqlParameter("@oks_ID", SqlDbType.UniqueIdentifier) });
			base.attachParametersToExtendedCommand(SPRAWOZDANIA_JO_DO_AGREGACJI_ZATWIERDZONE, new SqlParameter[] { new SqlParameter("@spr_SymbolPozabud_slo_ID", SqlDbType.UniqueIdentifier) });
			base.attachParametersToExtendedCommand(SPRAWOZDANIA_JO_DO_AGREGACJI_ZATWIERDZONE, new SqlParameter[] { new SqlParameter("@spr_SymbolJOP_slo_ID", SqlDbType.UniqueIdentifier) });
			base.attachParametersToExtendedCommand(SPRAWOZDANIA_JO_DO_AGREGACJI_ZATWIERDZONE, new SqlParameter[] { new SqlParameter("@spr_dz_ID", SqlDbType.UniqueIdentifier) });
			base.attachParametersToExtendedCommand(SPRAWOZDANIA_JO_DO_AGREGACJI_ZATWIERDZONE, new SqlParameter[] { new SqlParameter("@spr_roz_ID", SqlDbType.UniqueIdentifier) });
			base.attachParametersToExtendedCommand(SPRAWOZDANIA_JO_DO_AGREGACJI_ZATWIERDZONE, new SqlParameter[] { new SqlParameter("@spr_AgrJednostki_slo_ID", SqlDbType.UniqueIdentifier) });
			base.attachParametersToExtendedCommand(SPRAWOZDANIA_JO_DO_AGREGACJI_ZATWIERDZONE, new SqlParameter[] { new SqlParameter("@spr_DysponentDotacji_jst_ID", SqlDbType.UniqueIdentifier) });
			base.attachParametersToExtendedCommand(SPRAWOZDANIA_JO_DO_AGREGACJI_ZATWIERDZONE, new SqlParameter[] { new SqlParameter("@spr_RodzajZadania_slo_ID", SqlDbType.UniqueIdentifier) });
			base.attachParametersToExtendedCommand(SPRAWOZDANIA_JO_DO_AGREGACJI_ZATWIERDZONE, new SqlParameter[] { new SqlParameter("@atrybutyJO", SqlDbType.Int) });

			// This variant uses the same SQL without readyAtrybut and declares the same eleven
			// parameters, one for every placeholder in selectSprWhere.
			base.setExtendedSelectCommand(SPRAWOZDANIA_JO_DO_AGREGACJI_WSZYSTKIE, new SqlCommand(selectSprFields + selectSprFrom + selectSprWhere));
			base.attachParametersToExtendedCommand(SPRAWOZDANIA_JO_DO_AGREGACJI_WSZYSTKIE, new SqlParameter[] { new SqlParameter("@typSprawozdania_slo_ID", SqlDbType.UniqueIdentifier) });
			base.attachParametersToExtendedCommand(SPRAWOZDANIA_JO_DO_AGREGACJI_WSZYSTKIE, new SqlParameter[] { new SqlParameter("@jst_ID", SqlDbType.UniqueIdentifier) });
			base.attachParametersToExtendedCommand(SPRAWOZDANIA_JO_DO_AGREGACJI_WSZYSTKIE, new SqlParameter[] { new SqlParameter("@oks_ID", SqlDbType.UniqueIdentifier) });
			base.attachParametersToExtendedCommand(SPRAWOZDANIA_JO_DO_AGREGACJI_WSZYSTKIE, new SqlParameter[] { new SqlParameter("@spr_SymbolPozabud_slo_ID", SqlDbType.UniqueIdentifier) });
			base.attachParametersToExtendedCommand(SPRAWOZDANIA_JO_DO_AGREGACJI_WSZYSTKIE, new SqlParameter[] { new SqlParameter("@spr_SymbolJOP_slo_ID", SqlDbType.UniqueIdentifier) });
			base.attachParametersToExtendedCommand(SPRAWOZDANIA_JO_DO_AGREGACJI_WSZYSTKIE, new SqlParameter[] { new SqlParameter("@spr_dz_ID", SqlDbType.UniqueIdentifier) });
			base.attachParametersToExtendedCommand(SPRAWOZDANIA_JO_DO_AGREGACJI_WSZYSTKIE, new SqlParameter[] { new SqlParameter("@spr_roz_ID", SqlDbType.UniqueIdentifier) });
			base.attachParametersToExtendedCommand(SPRAWOZDANIA_JO_DO_AGREGACJI_WSZYSTKIE, new SqlParameter[] { new SqlParameter("@spr_AgrJednostki_slo_ID", SqlDbType.UniqueIdentifier) });
			base.attachParametersToExtendedCommand(SPRAWOZDANIA_JO_DO_AGREGACJI_WSZYSTKIE, new SqlParameter[] { new SqlParameter("@spr_DysponentDotacji_jst_ID", SqlDbType.UniqueIdentifier) });
			base.attachParametersToExtendedCommand(SPRAWOZDANIA_JO_DO_AGREGACJI_WSZYSTKIE, new SqlParameter[] { new SqlParameter("@spr_RodzajZadania_slo_ID", SqlDbType.UniqueIdentifier) });
			base.attachParametersToExtendedCommand(SPRAWOZDANIA_JO_DO_AGREGACJI_WSZYSTKIE, new SqlParameter[] { new SqlParameter("@atrybutyJO", SqlDbType.Int) });

			// The count variants are stored through setCustomCommand and attach one parameter per
			// call, unlike the row variants stored as extended select commands. Each key therefore
			// lives in a different store of the base wrapper.
			base.setCustomCommand(ILOSC_SPRAWOZDAN_JO_DO_AGREGACJI_WSZYSTKIE, new SqlCommand(selectSprCount + selectSprFrom + selectSprWhere));
			base.attachParameterToCustomCommand(ILOSC_SPRAWOZDAN_JO_DO_AGREGACJI_WSZYSTKIE, new SqlParameter("@typSprawozdania_slo_ID", SqlDbType.UniqueIdentifier));
			base.attachParameterToCustomCommand(ILOSC_SPRAWOZDAN_JO_DO_AGREGACJI_WSZYSTKIE, new SqlParameter("@jst_ID", SqlDbType.UniqueIdentifier));
			base.attachParameterToCustomCommand(ILOSC_SPRAWOZDAN_JO_DO_AGREGACJI_WSZYSTKIE, new SqlParameter("@oks_ID", SqlDbType.UniqueIdentifier));
			base.attachParameterToCustomCommand(ILOSC_SPRAWOZDAN_JO_DO_AGREGACJI_WSZYSTKIE, new SqlParameter("@spr_SymbolPozabud_slo_ID", SqlDbType.UniqueIdentifier));
			base.attachParameterToCustomCommand(ILOSC_SPRAWOZDAN_JO_DO_AGREGACJI_WSZYSTKIE, new SqlParameter("@spr_SymbolJOP_slo_ID", SqlDbType.UniqueIdentifier));
			base.attachParameterToCustomCommand(ILOSC_SPRAWOZDAN_JO_DO_AGREGACJI_WSZYSTKIE, new SqlParameter("@spr_dz_ID", SqlDbType.UniqueIdentifier));
			base.attachParameterToCustomCommand(ILOSC_SPRAWOZDAN_JO_DO_AGREGACJI_WSZYSTKIE, new SqlParameter("@spr_roz_ID", SqlDbType.UniqueIdentifier));
			base.attachParameterToCustomCommand(ILOSC_SPRAWOZDAN_JO_DO_AGREGACJI_WSZYSTKIE, new SqlParameter("@spr_AgrJednostki_slo_ID", SqlDbType.UniqueIdentifier));
			base.attachParameterToCustomCommand(ILOSC_SPRAWOZDAN_JO_DO_AGREGACJI_WSZYSTKIE, new SqlParameter("@spr_DysponentDotacji_jst_ID", SqlDbType.UniqueIdentifier));
			base.attachParameterToCustomCommand(ILOSC_SPRAWOZDAN_JO_DO_AGREGACJI_WSZYSTKIE, new SqlParameter("@spr_RodzajZadania_slo_ID", SqlDbType.UniqueIdentifier));
			base.attachParameterToCustomCommand(ILOSC_SPRAWOZDAN_JO_DO_AGREGACJI_WSZYSTKIE, new SqlParameter("@atrybutyJO", SqlDbType.Int));

			// Counts over ready statuses only. It pairs with
			// SPRAWOZDANIA_JO_DO_AGREGACJI_ZATWIERDZONE, built from the same fragments with
			// COUNT(*) in place of the column list.
			base.setCustomCommand(ILOSC_SPRAWOZDAN_JO_DO_AGREGACJI_ZATWIERDZONE, new SqlCommand(selectSprCount + selectSprFrom + readyAtrybut + selectSprWhere));
			base.attachParameterToCustomCommand(ILOSC_SPRAWOZDAN_JO_DO_AGREGACJI_ZATWIERDZONE, new SqlParameter("@typSprawozdania_slo_ID", SqlDbType.UniqueIdentifier));
			base.attachParameterToCustomCommand(ILOSC_SPRAWOZDAN_JO_DO_AGREGACJI_ZATWIERDZONE, new SqlParameter("@jst_ID", SqlDbType.UniqueIdentifier));
			base.attachParameterToCustomCommand(ILOSC_SPRAWOZDAN_JO_DO_AGREGACJI_ZATWIERDZONE, new SqlParameter("@oks_ID", SqlDbType.UniqueIdentifier));
			base.attachParameterToCustomCommand(ILOSC_SPRAWOZDAN_JO_DO_AGREGACJI_ZATWIERDZONE, new SqlParameter("@spr_SymbolPozabud_slo_ID", SqlDbType.UniqueIdentifier));
			base.attachParameterToCustomCommand(ILOSC_SPRAWOZDAN_JO_DO_AGREGACJI_ZATWIERDZONE, new SqlParameter("@spr_SymbolJOP_slo_ID", SqlDbType.UniqueIdentifier));
			base.attachParameterToCustomCommand(ILOSC_SPRAWOZDAN_JO_DO_AGREGACJI_ZATWIERDZONE, new SqlParameter("@spr_dz_ID", SqlDbType.UniqueIdentifier));
			base.attachParameterToCustomCommand(ILOSC_SPRAWOZDAN_JO_DO_AGREGACJI_ZATWIERDZONE, new SqlParameter("@spr_roz_ID", SqlDbType.UniqueIdentifier));
			base.attachParameterToCustomCommand(ILOSC_SPRAWOZDAN_JO_DO_AGREGACJI_ZATWIERDZONE, new SqlParameter("@spr_AgrJednostki_slo_ID", SqlDbType.UniqueIdentifier));
			base.attachParameterToCustomCommand(ILOSC_SPRAWOZDAN_JO_DO_AGREGACJI_ZATWIERDZONE, new SqlParameter("@spr_DysponentDotacji_jst_ID", SqlDbType.UniqueIdentifier));
			base.attachParameterToCustomCommand(ILOSC_SPRAWOZDAN_JO_DO_AGREGACJI_ZATWIERDZONE, new SqlParameter("@spr_RodzajZadania_slo_ID", SqlDbType.UniqueIdentifier));
			base.attachParameterToCustomCommand(ILOSC_SPRAWOZDAN_JO_DO_AGREGACJI_ZATWIERDZONE, new SqlParameter("@atrybutyJO", SqlDbType.Int));
			#endregion
		}

		/// <summary>
		/// Runs the command stored under PODAJ_STATUS_SPRAWOZDANIA through the base ExecuteScalar,
		/// passing the report id in a name-value collection. The key is written without the @
		/// prefix, and the scalar is returned untyped.
		/// </summary>
		public object PodajStatusSprawozdania(Guid spr_ID)
		{
			Velletec.Library.DbWrapper.SimpleParameterCollection parameters = new Velletec.Library.DbWrapper.SimpleParameterCollection();
			parameters.Add("spr_ID", spr_ID);

			return base.ExecuteScalar(PODAJ_STATUS_SPRAWOZDANIA, parameters);
		}

		/// <summary>
		/// Forwards the unit's constant id, period and report type to the longer overload, with all
		/// eight remaining arguments passed as null.
		/// </summary>
		public object PodajIdSprawozdaniaWOkresie(Guid jst_ConstID, Guid oks_ID, Guid typSpr)
		{
			return PodajIdSprawozdaniaWOkresie(jst_ConstID, oks_ID, typSpr, null, null, null, null, null, null, null, null);
		}
	}
}
