/*
 * Fetches text for a document by ID: its body from uch_Tekst, its explanation from
 * uch_Objasnienie, and a signature line built in T-SQL from ad_PodpisXades. The constructor
 * registers three parameterised queries under the keys Tekst, Objasnienie and Podpis. Each public
 * method passes one Guid through a SimpleParameterCollection and reads the first cell of the
 * result.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.UchwalyWPF
{

    /// <summary>
    /// DB wraper dla projektu WPF
    /// </summary>
    public class DBeWpf : AbstractMSSQLWrapper
    {
        public DBeWpf():base()
        {
            selectCommand = createSelectCommand("uch_Tekst");

            // GetDokumentTekst supplies the value for @dokID as dokID through a
            // SimpleParameterCollection.
            SqlCommand spColTekst = new SqlCommand("SELECT txt_zawartosc FROM uch_Tekst WHERE (txt_pl_ID = @dokID)");
            spColTekst.Parameters.Add("@dokID", SqlDbType.UniqueIdentifier);
            setExtendedSelectCommand("Tekst", spColTekst);

            SqlCommand spColObj = new SqlCommand("SELECT obj_zawartosc FROM uch_Objasnienie WHERE (obj_pl_ID = @dokID)");
            spColObj.Parameters.Add("@dokID", SqlDbType.UniqueIdentifier);
            setExtendedSelectCommand("Objasnienie", spColObj);

            // Returns one row. If the document has verified signatures and none has a pxs_Valid
            // other than 1, the result lists each signature's role name plus pxs_SubjectShort,
            // each followed by a line break. It ends with a copy notice dated yyyy.mm.dd.
            // Otherwise it states the document is not electronically signed and adds the print
            // date and hh:mi time. Rows with a NULL pxs_Valid are not counted as invalid, because
            // != does not match NULL. Example: two valid signatures give two role lines and then
            // the notice.
            string sqlPodpis = @"
                DECLARE @result varchar(4000)
                SET @result = ''
                if ((select count(*) from ad_PodpisXades WHERE pxs_VerificationData is not null and   pxs_Plan_pl_ID=@pl_ID)!=0 )  -- czyli ma jakieś zweryfikowane podpisy
                begin
                    if ((select count(*) from ad_PodpisXades WHERE  pxs_Plan_pl_ID=@pl_ID and pxs_Valid!=1 ) =0)  -- czyli wszystkie jego podpisy są poprawne 
                    select @result = @result + InfoOPodpisie +'
                ' from 
                    (   select 1 as lp,rola.slo_Nazwa COLLATE Polish_CI_AS + ' ' + pxs_SubjectShort as InfoOPodpisie  from ad_PodpisXades inner join ad_Slownik  rola
                    on pxs_Role_slo_ID = rola.slo_ID
                    WHERE  pxs_Plan_pl_ID=@pl_ID  
                    union all
                    select 2,'Kopia z dokumentu podpisanego elektronicznie wygenerowana dnia '+CONVERT(VARCHAR(10), GETDATE(), 102)
                    ) f 
                    order by lp
                    else
                    select @result = @result +  'Niepodpisany elektronicznie (wydrukowano '+CONVERT(VARCHAR(10), GETDATE(), 102)+'-'+LEFT(CONVERT(VARCHAR(8),GETDATE(), 108), 5)+')' 
   

                end
                else
                begin
 
                            select @result = @result +  'Niepodpisany elektronicznie (wydrukowano '+CONVERT(VARCHAR(10), GETDATE(), 102)+'-'+LEFT(CONVERT(VARCHAR(8),GETDATE(), 108), 5)+')' 
                end
                SELECT @result";

            SqlCommand spColPodpis = new SqlCommand(sqlPodpis);
            spColPodpis.Parameters.Add("@pl_ID", SqlDbType.UniqueIdentifier);
            // Registered as an extended select, so the one-row result is read as a table.
            setExtendedSelectCommand("Podpis", spColPodpis);
        }

        /// <summary>
        /// Funkcja zwracająca tekst dokumentu
        /// </summary>
        /// <param name="dokID">ID dokumentu</param>
        /// <returns>tekst definicji</returns>
        public String GetDokumentTekst(Guid dokID)
        {
            SimpleParameterCollection spc = new SimpleParameterCollection();
            spc.Add(new SimpleParameter("dokID", dokID));
            // Only the first row is used if there are several; a document without a text row has
            // an empty text.
            DataTable dt = GetExtendedTable(spc, "Tekst");
            return dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : string.Empty;
        }

        /// <summary>
        /// Funkcja zwracająca tekst objasnienia
        /// </summary>
        /// <param name="dokID">ID dokumentu</param>
        /// <returns>tekst objaśnienia</returns>
        public String GetDokumentObjasnienie(Guid dokID)
        {
            SimpleParameterCollection spc = new SimpleParameterCollection();
            spc.Add(new SimpleParameter("dokID", dokID));
            // Same rule as the text: a document without an explanation row has an empty explanation.
            DataTable dt = GetExtendedTable(spc, "Objasnienie");
            return dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : string.Empty;
        }

        /// <summary>
        /// Funkcja zwracająca informacje o podpisie dokumentu
        /// </summary>
        /// <param name="dokID">ID dokumentu</param>
        /// <returns>tekst o podpisie - tekst</returns>
        public String GetDokumentPodpis(Guid dokID)
        {
            SimpleParameterCollection spc = new SimpleParameterCollection();
            // The key is pl_ID to match the @pl_ID parameter of the Podpis query, unlike the dokID
            // used by the other two methods.
            spc.Add(new SimpleParameter("pl_ID", dokID));
            // The batch ends with an unconditional SELECT @result, so row 0 exists whenever the
            // query succeeds.
            return GetExtendedTable(spc, "Podpis").Rows[0][0].ToString();
        }
    }
}
