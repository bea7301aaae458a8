/*
 * Reads transitions between positions of two templates from uch_WPFPrzejsciaWzorca. Each
 * transition's pair of symbols is resolved to the matching uch_WPFPozycjaWzorca IDs. The
 * constructor registers one query with two parameters, and PodajTabelePrzejsc binds both template
 * IDs and returns a new table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.UchwalyWPF
{
    /// <summary>
    /// Summary description for DBWPFPrzejsciaWzorca.
    /// </summary>
    public class DBWPFPrzejsciaWzorca : AbstractMSSQLWrapper
    {
        private string PODAJ_PRZEJSCIA_DLA_WZORZCOW = "PodaPrzejsciaDlaWzorcow";


        public DBWPFPrzejsciaWzorca()
            : base()
        {
            // Commands are built on every construction; there is no isInCache check here.
            createCommands();
        }

        /// <summary>
        /// Funkcja tworzy cache'my elementy
        /// </summary>
        private void createCommands()
        {
            selectCommand = createSelectCommand("uch_WPFPrzejsciaWzorca");
            string selectString;

            // Both inner joins match on template ID plus symbol, so a transition whose symbol has
            // no position in its template is dropped. Each row pairs wpfpw_ID_1 from template 1
            // with wpfpw_ID_2 from template 2.
            selectString = @"SELECT pz1.wpfpw_ID wpfpw_ID_1 ,pz2.wpfpw_ID wpfpw_ID_2 ,wpfprw_Symbol_1,wpfprw_Symbol_2   FROM uch_WPFPrzejsciaWzorca 
                                INNER JOIN uch_WPFPozycjaWzorca pz1 ON pz1.wpfpw_wpfw_ID=uch_WPFPrzejsciaWzorca.wpfprw_wpfw_ID_1  AND pz1.wpfpw_Symbol = wpfprw_Symbol_1
                                INNER JOIN uch_WPFPozycjaWzorca pz2 ON pz2.wpfpw_wpfw_ID=uch_WPFPrzejsciaWzorca.wpfprw_wpfw_ID_2  AND pz2.wpfpw_Symbol = wpfprw_Symbol_2
                           WHERE    wpfprw_wpfw_ID_1=@wzorzecID_1 AND 
                                    wpfprw_wpfw_ID_2=@wzorzecID_2
                          order by wpfprw_Symbol_1,wpfprw_Symbol_2 ";

            // Registered without a key column, unlike the keyed queries in the sibling wrappers.
            setExtendedSelectCommand(PODAJ_PRZEJSCIA_DLA_WZORZCOW, new SqlCommand(selectString));
            // The two parameters are attached in separate calls, each without a value until
            // PodajTabelePrzejsc binds it.
            attachParametersToExtendedCommand(PODAJ_PRZEJSCIA_DLA_WZORZCOW, new SqlParameter[] { new SqlParameter("@wzorzecID_1", SqlDbType.UniqueIdentifier) });
            attachParametersToExtendedCommand(PODAJ_PRZEJSCIA_DLA_WZORZCOW, new SqlParameter[] { new SqlParameter("@wzorzecID_2", SqlDbType.UniqueIdentifier) });

            
        }


        /// <summary>
        /// Funkcja zwraca tabele przejść miedzy symbolami wzorców
        /// </summary>
        public DataTable PodajTabelePrzejsc(Guid wzorzecID_1, Guid wzorzecID_2)
        {
            // Both template IDs are bound before the read, since the WHERE clause needs a value
            // for each.
            attachParameterToExtendedCommand(PODAJ_PRZEJSCIA_DLA_WZORZCOW, "@wzorzecID_1", wzorzecID_1);
            attachParameterToExtendedCommand(PODAJ_PRZEJSCIA_DLA_WZORZCOW, "@wzorzecID_2", wzorzecID_2);
            DataTable table=GetExtendedTable(PODAJ_PRZEJSCIA_DLA_WZORZCOW);
            return table;
        }

        

    }
}
