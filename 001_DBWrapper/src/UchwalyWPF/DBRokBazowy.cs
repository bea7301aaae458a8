/*
 * Manages uch_RokBazowyWPF rows. The constructor sets the key column to rbwpf_ID and registers
 * reads of all years (newest first), of a single year, of the highest year and of an id count,
 * plus a delete command. UsunRok asks DBDokument whether any documents are linked to the year
 * before it deletes anything.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;
using DBWrapper;
using DBWrapper.Uchwaly;
using DBWrapper.UchwalyWPF;

namespace DBWrapper.UchwalyWPF
{
    public class DBRokBazowy : AbstractMSSQLWrapper
    {
        private const string PODAJ_OSTATNI_ROK = "podajOstatniRok";
        private const string PODAJ_ROK = "podajRok";

        public DBRokBazowy() : base()
        {
            this.config.PrimaryKeyColumnName = "rbwpf_ID";
            this.selectCommand = this.createSelectCommand("uch_RokBazowyWPF");

            #region wstawienie domyslnych komend
            this.setExtendedSelectCommand(
                new SqlCommand("SELECT * FROM uch_RokBazowyWPF ORDER BY rbwpf_Rok DESC;"),
                "rbwpf_ID"
                );

            this.setExtendedSelectCommand(PODAJ_ROK,
                new SqlCommand("SELECT * FROM uch_RokBazowyWPF WHERE rbwpf_Rok=@rok"),
                "rbwpf_ID"
                );
            this.attachParametersToExtendedCommand(PODAJ_ROK, new SqlParameter("@rok", System.Data.SqlDbType.Int));


            this.setCustomCommand("usuniecie",
                new SqlCommand("DELETE FROM [uch_RokBazowyWPF] WHERE [rbwpf_ID] = @rbwpf_ID"));

            this.setCustomCommand(PODAJ_OSTATNI_ROK,
                new SqlCommand("SELECT MAX(rbwpf_Rok) FROM uch_RokBazowyWPF"));

            // Registered as an extended select, so the count arrives as a one-row, one-column
            // table that CzyRokBazowyIstniejeGuid reads.
            this.setExtendedSelectCommand(CZY_ISTNIEJE_GUID,
                new SqlCommand("SELECT COUNT(*) FROM uch_RokBazowyWPF WHERE rbwpf_ID = @rbwpf_ID"));
            this.attachParametersToExtendedCommand(CZY_ISTNIEJE_GUID, new SqlParameter("@rbwpf_ID", SqlDbType.UniqueIdentifier));
            #endregion
        }

        private const string CZY_ISTNIEJE_GUID = "CzyRokBazowyIstniejeGuid";

        /// <summary>
        /// The values are Ok 0, IstniejaPowiazaneDokumenty 1 and Nie 2, and Error is set to 1, so
        /// Error and IstniejaPowiazaneDokumenty compare equal.
        /// </summary>
        public enum ReturnCode { Ok, IstniejaPowiazaneDokumenty, Nie, Error = IstniejaPowiazaneDokumenty };

        public DataTable GetTable(int rok)
        {
            this.attachParameterToExtendedCommand(PODAJ_ROK, "@rok", rok);
            return this.GetExtendedTable(PODAJ_ROK);
        }

        /// <summary>
        /// MAX over an empty table gives DBNull; then 2011.
        /// </summary>
        public int PodajOstatniRok()
        {
            object value = this.executeScalar(PODAJ_OSTATNI_ROK);
            if (value == null || value is DBNull) return 2011;
            return (int)value;
        }

        /// <summary>
        /// Deletes the year only when DBDokument.SprawdzCzyRokBazowyPowiazany reports no linked
        /// documents. Otherwise the row stays and IstniejaPowiazaneDokumenty is returned. This
        /// method never returns Nie.
        /// </summary>
        public ReturnCode UsunRok(Guid id)
        {
            ReturnCode result = new ReturnCode();
            result = ReturnCode.Ok;
            DBDokument dbdokument = new DBDokument();
            if (dbdokument.SprawdzCzyRokBazowyPowiazany(id))
                result = ReturnCode.IstniejaPowiazaneDokumenty;
            if (result == ReturnCode.Ok)
            {
                SqlParameter p = new SqlParameter("@rbwpf_ID", id);
                this.attachParameterToCustomCommand("usuniecie", p);
                this.executeNonQuery("usuniecie");
            }
            return result;
        }

        public bool CzyRokBazowyIstniejeGuid(Guid rbwpf_ID)
        {
            SimpleParameterCollection spc = new SimpleParameterCollection();
            spc.Add(new SimpleParameter("rbwpf_ID", rbwpf_ID));
            try
            {
                DataTable dt = this.GetExtendedTable(spc, CZY_ISTNIEJE_GUID);
                // The single cell holds the COUNT(*) result, and any non-zero count means a row
                // with that id exists.
                int count = Convert.ToInt32(dt.Rows[0][0]);
                return (count == 0) ? false : true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
