/*
 * Maintains the membership dictionary ad_SlownikPrzynaleznosci: listing entries, adding, editing
 * and deleting descriptions, and checking whether a description already exists. Each operation is
 * a named custom command prepared in the constructor; the methods fill its parameters and run it.
 */
using System;
using System.Data;
using Velletec.Library.DataAccess;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
    public class DBPrzynaleznoscUzytkownika : AbstractMSSQLWrapper
    {
        public DBPrzynaleznoscUzytkownika(): base()
        {
            selectCommand = createSelectCommand("ad_SlownikPrzynaleznosci");

            SqlCommand cmdSELECT = new SqlCommand(
               @"SELECT * FROM ad_SlownikPrzynaleznosci WHERE sp_ID = @id OR @id IS NULL");
            setExtendedSelectCommand(cmdSELECT, "sp_ID");

            attachParametersToExtendedCommand("defaultExtendedAdapter", new SqlParameter("@id", SqlDbType.UniqueIdentifier));

            SqlCommand cmdINSERT = new SqlCommand(
                @"INSERT INTO ad_SlownikPrzynaleznosci (sp_ID, sp_Opis) VALUES (NEWID(), @sp_Opis)");
            // Descriptions are sized at 500 characters for the insert, the update and the
            // existence check.
            cmdINSERT.Parameters.Add("@sp_Opis", SqlDbType.NVarChar, 500);
            setCustomCommand("dodaj", cmdINSERT);

            SqlCommand cmdUPDATE = new SqlCommand(
                @"UPDATE ad_SlownikPrzynaleznosci SET sp_Opis = @sp_Opis WHERE sp_ID = @ID");
            cmdUPDATE.Parameters.Add("@ID", SqlDbType.UniqueIdentifier);
            cmdUPDATE.Parameters.Add("@sp_Opis", SqlDbType.NVarChar, 500);
            setCustomCommand("edytuj", cmdUPDATE);

            SqlCommand cmdDELETE = new SqlCommand(
                @"DELETE FROM ad_SlownikPrzynaleznosci WHERE sp_ID = @ID");
            cmdDELETE.Parameters.Add("@ID", SqlDbType.UniqueIdentifier);
            setCustomCommand("usuniecie", cmdDELETE);

            // Counts the rows whose description matches exactly.
            SqlCommand cmdSprawdzCzyIstniejePrzynaleznosc = new SqlCommand(@"SELECT COUNT(sp_Opis) FROM ad_SlownikPrzynaleznosci where sp_Opis = @sp_Opis"); 
            cmdSprawdzCzyIstniejePrzynaleznosc.Parameters.Add("@sp_Opis", SqlDbType.NVarChar, 500);
            setCustomCommand("sprawdzCzyIstniejePrzynaleznosc", cmdSprawdzCzyIstniejePrzynaleznosc);
        }

        /// <summary>
        /// Inserts without checking for duplicates; call sprawdzCzyIstniejePrzynaleznosc first to
        /// avoid repeating a description.
        /// </summary>
        public void Dodaj(String Opis)
        {

            attachParameterValueToCustomCommand("dodaj", "@sp_Opis", Opis);
            base.ExecuteNonQuery("dodaj");
        }

        public void Edytuj(Guid sp_ID, String Opis)
        {
            attachParameterValueToCustomCommand("edytuj", "@ID", sp_ID);
            attachParameterValueToCustomCommand("edytuj", "@sp_Opis", Opis);
            base.ExecuteNonQuery("edytuj");
        }

        public void Usun(Guid sp_ID)
        {
            base.attachParameterValueToCustomCommand("usuniecie", "@ID", sp_ID);
            base.ExecuteNonQuery("usuniecie");
        }

        public Boolean sprawdzCzyIstniejePrzynaleznosc(String Opis)
        {
            this.attachParameterValueToCustomCommand("sprawdzCzyIstniejePrzynaleznosc", "@sp_Opis", Opis);
            // Convert.ToBoolean maps a count of 0 to false and any count of 1 or more to true.
            return Convert.ToBoolean(this.executeScalar("sprawdzCzyIstniejePrzynaleznosc"));
        }

        public DataTable getListaSlownikaPrzynaleznosci()
        {
            SimpleParameterCollection pc = new SimpleParameterCollection();
            // A null @ID selects the query's IS NULL branch, so the whole dictionary is returned.
            pc.Add("@ID", DBNull.Value);
            return GetExtendedTable(pc);
        }
    }
}
