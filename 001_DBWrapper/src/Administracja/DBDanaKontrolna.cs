/*
 * Queries control data kept in ad_DanaKontrolna and its position rows. The constructor registers
 * the SQL commands with their typed parameters under the string keys declared as constants. Each
 * public method then fills a SimpleParameterCollection by name and runs a command through the base
 * ExecuteScalar or GetExtendedTable. The two ID lookups return null without querying when the
 * period text contains an uppercase M.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
    public class DBDanaKontrolna : AbstractMSSQLWrapper
    {
        public DBDanaKontrolna()
        {
            // Builds a generic select over the whole ad_DanaKontrolna table.
            base.selectCommand = createSelectCommand("ad_DanaKontrolna");
            
            // A NULL @id or @typ disables that filter, so one command serves lookups by ID, by
            // type, by both or by neither. The two joins add the type name and the level code from
            // ad_Slownik.
            SqlCommand _extendedSelectCommand = new SqlCommand(
                @"SELECT ad_DanaKontrolna.*,
				sloTyp.slo_Nazwa AS Typ ,SlownikPoziomu.slo_Kod AS poziom
				FROM ad_DanaKontrolna	
                        LEFT JOIN ad_Slownik sloTyp			ON sloTyp.slo_ID = dk_Typ_slo_ID
                        LEFT JOIN ad_Slownik SlownikPoziomu ON dk_PoziomSystemu_slo_ID = SlownikPoziomu.slo_ID     
				WHERE (dk_ID = @id OR @id IS NULL)
                    and (dk_Typ_slo_ID = @typ OR @typ IS NULL)");
            _extendedSelectCommand.Parameters.Add("@id", SqlDbType.UniqueIdentifier);
            _extendedSelectCommand.Parameters.Add("@typ", SqlDbType.UniqueIdentifier);
            // Registered under the NameFactory.ad_DanaKontrolna.ID key, not under a constant of
            // this class.
            setExtendedSelectCommand(_extendedSelectCommand, NameFactory.ad_DanaKontrolna.ID);

            // All four filters are exact matches, so type, year, quarter and level must all be
            // supplied.
            setExtendedSelectCommand(DANE_KONTROLNE_DLA_OKRESU, new SqlCommand(@"	SELECT	ad_DanaKontrolna.*
																						FROM	ad_DanaKontrolna
																						WHERE	(ad_DanaKontrolna.dk_Typ_slo_ID = @typ) AND
																								(ad_DanaKontrolna.dk_Rok = @rok) AND
																								(ad_DanaKontrolna.dk_Kwartal = @kwartal) AND
                                                                                                (ad_DanaKontrolna.dk_PoziomSystemu_slo_ID = @poziom)"));
            attachParametersToExtendedCommand(DANE_KONTROLNE_DLA_OKRESU, new SqlParameter("@rok", SqlDbType.Int));
            attachParametersToExtendedCommand(DANE_KONTROLNE_DLA_OKRESU, new SqlParameter("@typ", SqlDbType.UniqueIdentifier));
            attachParametersToExtendedCommand(DANE_KONTROLNE_DLA_OKRESU, new SqlParameter("@kwartal", SqlDbType.Int));
            attachParametersToExtendedCommand(DANE_KONTROLNE_DLA_OKRESU, new SqlParameter("@poziom", SqlDbType.UniqueIdentifier));

            // Looks up a reporting period by year and the period's dictionary ID. Here @kwartal is
            // a uniqueidentifier, unlike the integer quarter in the other commands.
            setCustomCommand(SPRAWDZ_CZY_OKRES_SPRAWOZDAWCZY_ISTNIEJE, new SqlCommand(@"SELECT * FROM sb_OkresSprawozdawczy WHERE oks_Rok = @rok AND oks_Okres_slo_ID = @kwartal"));
            attachParameterToCustomCommand(SPRAWDZ_CZY_OKRES_SPRAWOZDAWCZY_ISTNIEJE, new SqlParameter("@rok", SqlDbType.Int));
            attachParameterToCustomCommand(SPRAWDZ_CZY_OKRES_SPRAWOZDAWCZY_ISTNIEJE, new SqlParameter("@kwartal", SqlDbType.UniqueIdentifier));
            


            // Finds headers with a position for the given unit constant ID, year and quarter,
            // limited to two fixed type IDs. With no TOP or ORDER BY, several matches come back in
            // no set order.
            setCustomCommand(GUID_DANEJ_KONTROLNEJ_DLA_JST_WG_OKRESU, new SqlCommand(@"	SELECT	ad_DanaKontrolna.dk_ID
																						FROM	ad_DanaKontrolnaPozycja INNER JOIN
																								ad_DanaKontrolna ON ad_DanaKontrolnaPozycja.dkp_dk_ID = ad_DanaKontrolna.dk_ID
																						WHERE	(ad_DanaKontrolnaPozycja.dkp_jst_ConstID = @jstConstID) AND
																								(ad_DanaKontrolna.dk_Rok = @rok) AND
																								(ad_DanaKontrolna.dk_Kwartal = @kwartal) AND
                                                                                                (dk_Typ_slo_ID in ('ADAA0BD2-B0C7-4DEC-A826-F6048E49FB51','4008DBE1-831B-4EA3-8280-1A772C84B721'))"));
            attachParameterToCustomCommand(GUID_DANEJ_KONTROLNEJ_DLA_JST_WG_OKRESU, new SqlParameter("@jstConstID", SqlDbType.UniqueIdentifier));
            attachParameterToCustomCommand(GUID_DANEJ_KONTROLNEJ_DLA_JST_WG_OKRESU, new SqlParameter("@rok", SqlDbType.Int));
            attachParameterToCustomCommand(GUID_DANEJ_KONTROLNEJ_DLA_JST_WG_OKRESU, new SqlParameter("@kwartal", SqlDbType.Int));

            // A NULL @typ matches any type. TOP 1 after sorting dk_PoziomSystemu_slo_ID in
            // descending order yields a single ID even when several headers match.
            setCustomCommand(GUID_DANEJ_KONTROLNEJ_DLA_JST_WG_OKRESU_WG_TYPU, new SqlCommand(@"	SELECT	top 1 ad_DanaKontrolna.dk_ID
																						FROM	ad_DanaKontrolnaPozycja INNER JOIN
																								ad_DanaKontrolna ON ad_DanaKontrolnaPozycja.dkp_dk_ID = ad_DanaKontrolna.dk_ID
																						WHERE	(ad_DanaKontrolnaPozycja.dkp_jst_ConstID = @jstConstID) AND
																								(ad_DanaKontrolna.dk_Rok = @rok) AND
																								(ad_DanaKontrolna.dk_Kwartal = @kwartal) AND
                                                                                                (@typ is null or (@typ is not null and dk_Typ_slo_ID=@typ))
                                                                                                order by dk_PoziomSystemu_slo_ID desc "));
            attachParameterToCustomCommand(GUID_DANEJ_KONTROLNEJ_DLA_JST_WG_OKRESU_WG_TYPU, new SqlParameter("@jstConstID", SqlDbType.UniqueIdentifier));
            attachParameterToCustomCommand(GUID_DANEJ_KONTROLNEJ_DLA_JST_WG_OKRESU_WG_TYPU, new SqlParameter("@rok", SqlDbType.Int));
            attachParameterToCustomCommand(GUID_DANEJ_KONTROLNEJ_DLA_JST_WG_OKRESU_WG_TYPU, new SqlParameter("@kwartal", SqlDbType.Int));
            attachParameterToCustomCommand(GUID_DANEJ_KONTROLNEJ_DLA_JST_WG_OKRESU_WG_TYPU, new SqlParameter("@typ", SqlDbType.UniqueIdentifier));
        }

        /// <summary>
        /// These keys link the registrations in the constructor to the calls in the methods below,
        /// so both sides must use the same constant.
        /// </summary>
        public const String DANE_KONTROLNE_DLA_OKRESU = "DaneDlaOkresu";
        public const String GUID_DANEJ_KONTROLNEJ_DLA_JST_WG_OKRESU = "GuidDanejKontrolnejDlaJSTWgOkresu";
        public const String GUID_DANEJ_KONTROLNEJ_DLA_JST_WG_OKRESU_WG_TYPU = "GuidDanejKontrolnejDlaJSTWgOkresuWgTypu";
        public const String SPRAWDZ_CZY_OKRES_SPRAWOZDAWCZY_ISTNIEJE = "CzyOkresSprawozdawczyIstnieje";


        /// <summary>
        /// kwartal must not be null, because Contains is called on it. The check is ordinal and
        /// case-sensitive: "M2" returns null at once, while "m2" or "2" reaches the query.
        /// </summary>
        public Object PodajGuidDanejKontrolnejDlaJSTWgOkresu(Guid jstConstID, Int32 rok, String kwartal)
        {
            if (kwartal.Contains("M"))
            {
                return null;
            }
            SimpleParameterCollection parameters = new SimpleParameterCollection();
            parameters.Add("jstConstID", jstConstID);
            parameters.Add("rok", rok);
            parameters.Add("kwartal", kwartal);
            try
            {
                return ExecuteScalar(GUID_DANEJ_KONTROLNEJ_DLA_JST_WG_OKRESU, parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Applies the same period check as above; the type filter is optional.
        /// </summary>
        public Object PodajGuidDanejKontrolnejDlaJSTWgOkresuWgTypu(Guid jstConstID, Int32 rok, String kwartal, Object typ)
        {
            if (kwartal.Contains("M"))
            {
                return null;
            }
            SimpleParameterCollection parameters = new SimpleParameterCollection();
            parameters.Add("jstConstID", jstConstID);
            parameters.Add("rok", rok);
            parameters.Add("kwartal", kwartal);
            // When typ is null it is left out of the collection, and the query is written so that
            // a NULL @typ matches every type.
            if (typ != null)
            {
                parameters.Add("typ", typ);
            }
            
            try
            {
                return ExecuteScalar(GUID_DANEJ_KONTROLNEJ_DLA_JST_WG_OKRESU_WG_TYPU, parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns every header whose type, year, quarter and level all equal the arguments, with
        /// all ad_DanaKontrolna columns.
        /// </summary>
        public DataTable PodajDaneKontrolneDlaOkresu(Guid typ, Int32 rok, Int32 kwartal, Guid poziom)
        {
            SimpleParameterCollection parameters = new SimpleParameterCollection();
            parameters.Add("typ", typ);
            parameters.Add("rok", rok);
            parameters.Add("kwartal", kwartal);
            parameters.Add("poziom", poziom);
            return GetExtendedTable(parameters, DANE_KONTROLNE_DLA_OKRESU);
        }

        /// <summary>
        /// Passes the ExecuteScalar result on unchanged. The query selects whole
        /// sb_OkresSprawozdawczy rows for the year and the period dictionary ID.
        /// </summary>
        public Object CzyOkresSprawozdawczyIstnieje(Int32 rok, Guid kwartal)
        {
            SimpleParameterCollection parameters = new SimpleParameterCollection();
            parameters.Add("rok", rok);
            parameters.Add("kwartal", kwartal);
            return ExecuteScalar(SPRAWDZ_CZY_OKRES_SPRAWOZDAWCZY_ISTNIEJE, parameters);
        }
    }
}
