/*
 * Registers the SQL commands used to read and delete rows of uch_UkladDokumentowPlanistycznych on
 * top of the AbstractMSSQLWrapper command registry. The constructor builds a default extended
 * select joined to unit and dictionary tables, a named lookup by unit, year, level and layout
 * type, and a scalar command that picks a layout type for a document type. Callers run these by
 * name through the base class. UsunUklad runs its own batch on the wrapper's connection and shared
 * transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Microsoft.SqlServer.Management.Smo;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Uchwaly
{
    public class DBUkladDokumentowPlanistycznych : AbstractMSSQLWrapper
    {
        public DBUkladDokumentowPlanistycznych()
        {
            this.primaryKeyColumnName = "udp_ID";
            this.selectCommand = this.createSelectCommand("uch_UkladDokumentowPlanistycznych");

            #region wstawienie domyslnych komend

            string cmd;
            // Reads the temporary table #zaznaczoneJst, so that table must exist on the connection
            // when the command runs, and only layouts whose unit ConstID is listed there come
            // back. The udp_DataOd column of the result holds YEAR(udp_DataOd), an integer year,
            // not a date. Passing NULL for @id returns every such layout.
            cmd = @"SELECT     udp_ID, jst_Nazwa, jst_KodGUS, jst_KodMSWiA, 
						YEAR(udp_DataOd) AS udp_DataOd, SlownikPoziomu.slo_Kod AS poziom,
						SlownikTypuUkladu.slo_Nazwa as typukladu,
						udp_UchwalyPelnaSzczegolowosc,
						udp_GrupyWPlanachFinansowych
						FROM uch_UkladDokumentowPlanistycznych INNER JOIN
						ad_Jednostka ON uch_UkladDokumentowPlanistycznych.udp_jst_ID = ad_Jednostka.jst_ID INNER JOIN
						#zaznaczoneJst ON ad_Jednostka.jst_ConstID = #zaznaczoneJst.jst_ConstId INNER JOIN
						ad_Slownik SlownikPoziomu ON uch_UkladDokumentowPlanistycznych.udp_PoziomSystemu_slo_ID = SlownikPoziomu.slo_ID INNER JOIN
						ad_Slownik SlownikTypuUkladu ON uch_UkladDokumentowPlanistycznych.udp_TypUkladuDokPlanistycznych_slo_ID = SlownikTypuUkladu.slo_ID
									WHERE (udp_ID = @id or @id IS NULL)";
            SqlCommand cmdSelect = new SqlCommand(cmd);
            this.setExtendedSelectCommand(cmdSelect, "udp_ID");
            this.attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@id", SqlDbType.UniqueIdentifier));

            // The comparison uses YEAR(udp_DataOd), so @rokOd is a whole year such as 2020 and
            // matches any date within that year.
            cmd =
				"select * from uch_UkladDokumentowPlanistycznych where udp_jst_ConstID = @jstConstID and year(udp_DataOd)=@rokOd " +
                        "AND udp_PoziomSystemu_slo_ID = @poziom AND udp_TypUkladuDokPlanistycznych_slo_ID=@typukladu ";
            cmdSelect = new SqlCommand(cmd);
            this.setExtendedSelectCommand(PODAJ_UKLAD_DLA_JST, cmdSelect, "udp_ID");
            this.attachParametersToExtendedCommand(PODAJ_UKLAD_DLA_JST, new SqlParameter("@jstConstID", SqlDbType.UniqueIdentifier));
            this.attachParametersToExtendedCommand(PODAJ_UKLAD_DLA_JST, new SqlParameter("@rokOd", SqlDbType.Int));
            this.attachParametersToExtendedCommand(PODAJ_UKLAD_DLA_JST, new SqlParameter("@poziom", SqlDbType.UniqueIdentifier));
            this.attachParametersToExtendedCommand(PODAJ_UKLAD_DLA_JST, new SqlParameter("@typukladu", SqlDbType.UniqueIdentifier));

            // Pairs dictionary rows by a bitwise AND. A layout type with slo_Atrybut 6 (binary
            // 110) matches a document type whose slo_WartoscBitowa is 2, because 6 & 2 = 2 > 0,
            // but not one whose value is 1, because 6 & 1 = 0. Only layout types valid in @rokOd
            // are kept, and a NULL slo_DataDo counts as open-ended.
            cmd = @"SELECT typyUkladu.slo_ID
						FROM ad_Slownik typyUkladu INNER JOIN
						ad_Slownik typDokumentu ON (typyUkladu.slo_Atrybut & typDokumentu.[slo_WartoscBitowa]) >0
						WHERE  typyUkladu.[slo_mslo_ID]='{8093b17c-b265-4608-a0f5-16ee48b31775}' 
						AND typDokumentu.[slo_mslo_ID]='{DF2FE14E-C566-4BDA-86F7-D1E8C98D68A2}' 
						AND YEAR(typyUkladu.[slo_DataOd])  <= @rokOd AND (YEAR(typyUkladu.[slo_DataDo]) >= @rokOd OR typyUkladu.[slo_DataDo] IS NULL)
						AND typDokumentu.[slo_ID]=@typdokumentu";
            SqlCommand cmdX = new SqlCommand(cmd);
            this.setCustomCommand(DAJ_TYP_UKLADU_NA_PODSTAWIE_TYPU_DOK, cmdX);
            this.attachParameterToCustomCommand(DAJ_TYP_UKLADU_NA_PODSTAWIE_TYPU_DOK, new SqlParameter("@rokOd", SqlDbType.Int));
            this.attachParameterToCustomCommand(DAJ_TYP_UKLADU_NA_PODSTAWIE_TYPU_DOK, new SqlParameter("@typdokumentu", SqlDbType.UniqueIdentifier));
            #endregion
        }
        public const string PODAJ_UKLAD_DLA_JST = "PodajUkladDlaJst";
        public const string DAJ_TYP_UKLADU_NA_PODSTAWIE_TYPU_DOK = "PodajTypUkladuNaPodstawieTypuDokumentu";

        public object PodajTypUkladuNaPodstawieTypuDokumentu(SimpleParameterCollection spc)
        {
            return base.ExecuteScalar(DAJ_TYP_UKLADU_NA_PODSTAWIE_TYPU_DOK, spc);
        }

        public void UsunUklad(Guid id)
        {
            // Both DELETE statements run as one batch inside the shared static transaction. Rows
            // in uch_SzczegolowoscZalacznikow that point at the layout through sz_udp_ID are
            // removed before the layout row itself.
            SqlCommand cmd = new SqlCommand("delete from uch_SzczegolowoscZalacznikow where (sz_udp_ID =@IdUkladu)" +
                           "delete from uch_UkladDokumentowPlanistycznych where udp_ID=@IdUkladu ", this._connection, AbstractMSSQLWrapper._transaction);
            cmd.Parameters.Add("@IdUkladu", SqlDbType.UniqueIdentifier);
            cmd.Parameters["@IdUkladu"].Value = id;
            cmd.ExecuteNonQuery();

        }
    }
}
