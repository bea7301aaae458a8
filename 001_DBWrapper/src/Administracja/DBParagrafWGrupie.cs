/*
 * Writes links between paragraphs and paragraph groups into ad_GpPar for import.
 * WykonajPrzedImportem deletes the existing links of groups of two group kinds, and Dodaj inserts
 * or updates one link per DataRow. Both work through named custom commands prepared once in the
 * constructor, and each call only sets parameter values before running them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBWrapper;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja 
{
    //EXPORT-IMPORT
    public class DBParagrafWGrupie : AbstractMSSQLWrapper 
    {
        /// <summary>
        /// Keys under which the two custom commands are registered with the base wrapper and later
        /// looked up.
        /// </summary>
        private const string DODAJ = "Dodaj";
        private const string USUN_POZYCJE_ZWIAZANE = "UsunPozycjeZwiazane";

        public DBParagrafWGrupie() 
        {
            createCommands();
        }


        private void createCommands() 
        {
            this.selectCommand = this.createSelectCommand("ad_GpPar");
            

            // Upsert keyed on gpp_ID: an existing row has all four columns overwritten, and
            // otherwise a new row is inserted with the given ID.
            SqlCommand insert = new SqlCommand(@"
                IF EXISTS (SELECT * FROM ad_GpPar WHERE gpp_ID = @gpp_ID)
                    BEGIN
                    UPDATE ad_GpPar
                        SET
                        gpp_ID  = @gpp_ID,
                        gpp_par_ID = @gpp_par_ID, 
                        gpp_gp_ID = @gpp_gp_ID, 
                        gpp_Atrybut4P = @gpp_Atrybut4P         
                    WHERE gpp_ID = @gpp_ID
                    END
                ELSE
                    BEGIN
                    INSERT INTO ad_GpPar
                           (gpp_ID ,gpp_par_ID, gpp_gp_ID, gpp_Atrybut4P)
                    VALUES
                           (@gpp_ID,@gpp_par_ID, @gpp_gp_ID, @gpp_Atrybut4P)
                    END");
            insert.Parameters.Add("@gpp_ID", SqlDbType.UniqueIdentifier);
            insert.Parameters.Add("@gpp_par_ID", SqlDbType.UniqueIdentifier);
            insert.Parameters.Add("@gpp_gp_ID", SqlDbType.UniqueIdentifier);
            insert.Parameters.Add("@gpp_Atrybut4P", SqlDbType.BigInt);
            
            this.setCustomCommand(DODAJ, insert);


            // Removes every ad_GpPar link whose group has a rozporządzenie and belongs to either
            // of the two group kinds named by their dictionary IDs.
            string cmdText = @"delete from ad_GpPar where  gpp_gp_ID IN (
								SELECT ad_GrupaParagrafow.gp_ID
								FROM  ad_GrupaParagrafow INNER JOIN
								ad_Rozporzadzenie ON ad_GrupaParagrafow.gp_rozp_ID = ad_Rozporzadzenie.rozp_ID
									WHERE (ad_GrupaParagrafow.gp_RodzajGrupy_slo_ID = '{ED114A04-92DF-4C6B-8DFD-5535097D5F8F}' OR ad_GrupaParagrafow.gp_RodzajGrupy_slo_ID = '{3D58F320-5B75-45F1-AF6D-C960A1B1A338}'))";
            this.setCustomCommand(USUN_POZYCJE_ZWIAZANE, new SqlCommand(cmdText));
        }

        /// <summary>
        /// Each GUID column is read through ToString, so a DBNull or non-GUID value makes new Guid
        /// throw. Convert.ToInt64 also throws on DBNull, before anything is written.
        /// </summary>
        public void Dodaj(DataRow dr) 
        {
            this.attachParameterValueToCustomCommand(DODAJ, "@gpp_ID", new Guid(dr[NameFactory.ad_GpPar.ID].ToString()));
            this.attachParameterValueToCustomCommand(DODAJ, "@gpp_par_ID", new Guid(dr[NameFactory.ad_GpPar.par_ID].ToString()));
            this.attachParameterValueToCustomCommand(DODAJ, "@gpp_gp_ID", new Guid(dr[NameFactory.ad_GpPar.gp_ID].ToString()));
            this.attachParameterValueToCustomCommand(DODAJ, "@gpp_Atrybut4P", Convert.ToInt64(dr[NameFactory.ad_GpPar.Atrybut4P]));  

            this.ExecuteNonQuery(DODAJ);
        }


        /// <summary>
        /// Returns true whenever the delete finishes; a database error comes out as an exception,
        /// not as false.
        /// </summary>
        public bool WykonajPrzedImportem()
        {
            this.ExecuteNonQuery(USUN_POZYCJE_ZWIAZANE);
            return true;
        }
    }
}
