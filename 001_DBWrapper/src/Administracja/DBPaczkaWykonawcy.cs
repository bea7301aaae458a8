/*
 * Keeps a register of contractor packages in ad_PaczkaWykonawcy, with a list query ordered by send
 * date, an insert and a delete by id. It also offers a pass-through that runs any SQL text.
 */
using System;
using System.Linq;

using System.Data.SqlClient;
using System.Data;
using System.Data.SqlTypes;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
    public class DBPaczkaWykonawcy : AbstractMSSQLWrapper
    {
        public DBPaczkaWykonawcy()
        {
            // The commands are built only when isInCache() returns false.
            if (isInCache() == false)
            {
                SqlCommand sqlCmd =
                    new SqlCommand(
                    @"
                        SELECT [paw_ID]      ,[paw_DataWyslania]      ,[paw_DataPrzetworzenia]      ,[paw_Opis]  FROM [ad_PaczkaWykonawcy]
                            order by  paw_DataWyslania 	 ");
                setExtendedSelectCommand(sqlCmd, "paw_ID");

                sqlCmd =
                    new SqlCommand(
                        @"insert into ad_PaczkaWykonawcy(paw_ID, paw_DataWyslania, paw_DataPrzetworzenia, paw_Opis)
												   values(@ID, @DataWyslania, @DataPrzetworzenia, @Opis)");
                sqlCmd.Parameters.Add("@id", SqlDbType.UniqueIdentifier);
                sqlCmd.Parameters.Add("@DataWyslania", SqlDbType.DateTime);
                sqlCmd.Parameters.Add("@DataPrzetworzenia", SqlDbType.DateTime);
                sqlCmd.Parameters.Add("@Opis", SqlDbType.NVarChar);
                setCustomCommand("ZapiszDoRejestru", sqlCmd);

                setCustomCommand("usun", new SqlCommand(@"delete from ad_PaczkaWykonawcy where paw_ID = @id"));
                attachParameterToCustomCommand("usun", new SqlParameter("@id", SqlDbType.UniqueIdentifier));
        
            }
        }

        public bool DodajDoRejestru(Guid ID, object DataWyslania, object dataPrzetworzenia, string text)
        {
            attachParameterValueToCustomCommand("ZapiszDoRejestru", "@id", ID);
            attachParameterValueToCustomCommand("ZapiszDoRejestru", "@DataWyslania", DataWyslania);
            attachParameterValueToCustomCommand("ZapiszDoRejestru", "@DataPrzetworzenia", dataPrzetworzenia);
            attachParameterValueToCustomCommand("ZapiszDoRejestru", "@Opis", text);
            
            // Returns true only when exactly one row was inserted.
            return executeNonQuery("ZapiszDoRejestru") == 1;



        }
        /// <summary>
        /// Runs the caller's text exactly as given, with no parameters, under the custom name
        /// "Polecenie". Returns the count from executeNonQuery.
        /// </summary>
        public int WykonajPolecenie(string commandText)
        {
            SqlCommand sqlCmd = new SqlCommand(commandText);
            setCustomCommand("Polecenie", sqlCmd);
            return executeNonQuery("Polecenie");
        }
        /// <summary>
        /// The affected count is discarded, so deleting an id that does not exist raises no error
        /// and changes nothing.
        /// </summary>
        public void Usun(Guid id)
        {
            this.attachParameterValueToCustomCommand("usun", "@id", id);
            this.executeNonQuery("usun");
        }

    }
}
