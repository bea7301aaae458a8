/*
 * Reads rows of uch_Przedsiewziecie and answers yes/no questions about them. The constructor
 * registers each SQL command in the base wrapper under a string key. Each public method then binds
 * its arguments to the command under that key and runs it as a scalar or as a table. Several
 * queries join the session temp table #zaznaczoneJst, so they return only rows whose ad_Jednostka
 * is listed there, and that table must already exist on the connection when they run.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;
using DBWrapper;

namespace DBWrapper.UchwalyWPF
{
    public class DBPrzedsiewziecie : AbstractMSSQLWrapper
    {
        /// <summary>
        /// Keys under which the constructor registers commands and the methods look them up; the
        /// key used to register a command and the key used to run it must match exactly.
        /// </summary>
        private const String PODAJ_TABELE_DLA_COMBO = "PODAJ_TABELE_DLA_COMBO";
        private const String MA_WPF = "MA_WPF";
        private const String PODAJ_O_TAKIEJ_NAZWIE_KATEGORII_JEDNOSTCE = "PodajOTakiejNazwieKategoriiIJednostce";
        private const String PODAJ_O_TAKIM_SYMBOLU = "PODAJ_O_TAKIM_SYMBOLU";
        private const String ISTNIEJE_O_TAKIM_ID = "ISTNIEJE_O_TAKIM_ID";

        public DBPrzedsiewziecie()

        {
            selectCommand = createSelectCommand("uch_Przedsiewziecie");

            // Each row carries its ad_Jednostka columns and the category name from ad_Slownik.
            // pds_Nazwa_i_Cel joins name and pds_Cel, and isnull turns a null pds_Cel into an
            // empty string so the name is not lost to a null concatenation. A null @id returns
            // every row.
            SqlCommand createCmd = new SqlCommand(@"SELECT uch_Przedsiewziecie.*, ad_Jednostka.*, 
                    pds_Nazwa+' '+isnull(pds_Cel,'') as pds_Nazwa_i_Cel,
                    sloKat.slo_Nazwa as Kategoria
				FROM uch_Przedsiewziecie
                JOIN ad_Slownik sloKat	ON sloKat.slo_ID = pds_Kategoria_slo_ID
				JOIN ad_Jednostka ON ad_Jednostka.jst_ID = pds_jst_ID
				JOIN #zaznaczoneJst
				    ON ad_Jednostka.jst_ConstID = #zaznaczoneJst.jst_ConstID
				WHERE (pds_ID = @id OR @id IS NULL)");
            createCmd.Parameters.Add("@id", SqlDbType.UniqueIdentifier);
            setExtendedSelectCommand(createCmd, NameFactory.uch_Przedsiewziecie.ID);

            // Counts uch_Zadanie rows whose zad_pds_ID points at the given row; MaZadania reads
            // this count.
            createCmd = new SqlCommand(@"SELECT COUNT(*)
				FROM uch_Zadanie
				WHERE zad_pds_ID = @id");
            createCmd.Parameters.Add("@id", SqlDbType.UniqueIdentifier);
            setCustomCommand("maZadania", createCmd);

            // Counts link rows in uch_WPFPrzedsiewziecieWPF for the given pds_ID; MaWPF reads this
            // count.
            createCmd = new SqlCommand(@"SELECT COUNT(*)
				FROM uch_WPFPrzedsiewziecieWPF
				WHERE wpppw_pds_ID = @id");
            createCmd.Parameters.Add("@id", SqlDbType.UniqueIdentifier);
            setCustomCommand(MA_WPF, createCmd);


            // The LEFT OUTER JOIN keeps rows that have no pds_JO_jst_ID, and for those
            // JO_jst_Nazwa comes back null. The inner join to ad_Slownik drops any row whose
            // category has no match there.
            createCmd = new SqlCommand(@"SELECT p.*, 
                    j.jst_Nazwa, s.slo_WartoscBitowa, jo.jst_Nazwa as JO_jst_Nazwa
				FROM uch_Przedsiewziecie p
				JOIN ad_Slownik s ON slo_ID = pds_Kategoria_slo_ID
				JOIN ad_Jednostka j ON j.jst_ID = pds_jst_ID
				JOIN #zaznaczoneJst
				    ON j.jst_ConstID = #zaznaczoneJst.jst_ConstID
				LEFT OUTER JOIN ad_Jednostka jo 
                    ON jo.jst_ID = pds_JO_jst_ID
                ORDER BY pds_Nazwa");
            setExtendedSelectCommand(PODAJ_TABELE_DLA_COMBO, createCmd, "pds_ID");

            // Looks for a different row (pds_ID != @id) in the same jst_ConstID with the same
            // symbol. Passing the edited record's own ID stops it from matching itself, so the
            // command works as a duplicate-symbol check.
            createCmd = new SqlCommand(@"SELECT pds_ID
				FROM uch_Przedsiewziecie
				WHERE pds_ID != @id 
                        and pds_jst_ConstID=@jst_ConstID
                        and pds_Symbol=@symbol ");
            createCmd.Parameters.Add("@id", SqlDbType.UniqueIdentifier);
            createCmd.Parameters.Add("@jst_ConstID", SqlDbType.UniqueIdentifier);
            createCmd.Parameters.Add("@symbol", SqlDbType.VarChar);
            setCustomCommand(PODAJ_O_TAKIM_SYMBOLU, createCmd);

            createCmd = new SqlCommand(@"SELECT COUNT(*)
				FROM uch_Przedsiewziecie
				WHERE pds_ID = @id  ");
            createCmd.Parameters.Add("@id", SqlDbType.UniqueIdentifier);
            setCustomCommand(ISTNIEJE_O_TAKIM_ID, createCmd);

            // The two UNION branches exclude each other through @JO_jst_ConstID. When it is set,
            // ad_Jednostka is joined on pds_JO_jst_ConstID, so @jst_Nazwa is compared with that
            // unit's name. When it is null, the join goes through pds_jst_ConstID, and @jst_Nazwa
            // must equal the owning unit's name.
            createCmd = new SqlCommand(@"SELECT *
				FROM uch_Przedsiewziecie     
                    inner join ad_Jednostka on pds_JO_jst_ConstID= jst_constID
				WHERE   pds_jst_ConstID=@jst_ConstID
                        and pds_Nazwa=@nazwa
                        and pds_Kategoria_slo_ID = @Kategoria_slo_ID 
                        and @JO_jst_ConstID is not null and pds_JO_jst_ConstID=@JO_jst_ConstID
                        and jst_Nazwa = @jst_Nazwa
            union 
            SELECT *
				FROM uch_Przedsiewziecie     
                    inner join ad_Jednostka on pds_jst_ConstID= jst_constID
				WHERE   pds_jst_ConstID=@jst_ConstID
                        and pds_Nazwa=@nazwa
                       and pds_Kategoria_slo_ID = @Kategoria_slo_ID 
                       and @JO_jst_ConstID is null 
                      and jst_Nazwa = @jst_Nazwa");
            createCmd.Parameters.Add("@jst_ConstID", SqlDbType.UniqueIdentifier);
            createCmd.Parameters.Add("@Kategoria_slo_ID", SqlDbType.UniqueIdentifier);
            createCmd.Parameters.Add("@nazwa", SqlDbType.VarChar);
            createCmd.Parameters.Add("@JO_jst_ConstID", SqlDbType.UniqueIdentifier);
            createCmd.Parameters.Add("@jst_Nazwa", SqlDbType.VarChar);
            setExtendedSelectCommand(PODAJ_O_TAKIEJ_NAZWIE_KATEGORII_JEDNOSTCE, createCmd);
        }

        /// <summary>
        /// COUNT(*) returns an int, which matches the Int32 unboxing cast; any count of 1 or more
        /// gives true.
        /// </summary>
        public bool MaZadania(Guid ID)
        {
            attachParameterValueToCustomCommand("maZadania", "@id", ID);
            Int32 ilosc = (Int32)ExecuteScalar("maZadania");

            return ilosc > 0;
        }

        /// <summary>
        /// Same pattern as MaZadania, applied to the link count from uch_WPFPrzedsiewziecieWPF.
        /// </summary>
        public bool MaWPF(Guid ID)
        {
            attachParameterValueToCustomCommand(MA_WPF, "@id", ID);
            Int32 ilosc = (Int32)ExecuteScalar(MA_WPF);

            return ilosc > 0;
        }
        /// <summary>
        /// The table comes back ordered by pds_Nazwa and named "przedsiewziecia" for binding.
        /// </summary>
        public DataTable PodajTabeleDlaCombo()
        {
            DataTable table = GetExtendedTable(PODAJ_TABELE_DLA_COMBO);
            table.TableName = "przedsiewziecia";

            return table;
        }

        /// <summary>
        /// Returns the first matching pds_ID, or whatever ExecuteScalar yields when no row matches.
        /// IstniejeOTakimSymbolu treats a null result as "no duplicate".
        /// </summary>
        public Object PodajOTakimSymbolu(Guid ID, Guid jst_ConstID, String symbol)
        {
            attachParameterValueToCustomCommand(PODAJ_O_TAKIM_SYMBOLU, "@id", ID);
            attachParameterValueToCustomCommand(PODAJ_O_TAKIM_SYMBOLU, "@jst_ConstID", jst_ConstID);
            attachParameterValueToCustomCommand(PODAJ_O_TAKIM_SYMBOLU, "@symbol", symbol);

            return ExecuteScalar(PODAJ_O_TAKIM_SYMBOLU);
        }

        public Boolean IstniejeOTakimSymbolu(Guid ID, Guid jst_ConstID, String symbol)
        {
            return PodajOTakimSymbolu(ID, jst_ConstID, symbol) != null;
        }

        /// <summary>
        /// True when a row with this pds_ID exists, since the count of that key is greater than
        /// zero.
        /// </summary>
        public Boolean IstniejeOTakimID(Guid ID)
        {
            attachParameterValueToCustomCommand(ISTNIEJE_O_TAKIM_ID, "@id", ID);
            Int32 wynik = (Int32)ExecuteScalar(ISTNIEJE_O_TAKIM_ID);

            return wynik > 0;
        }

        /// <summary>
        /// Binds all five parameters to the UNION query before GetExtendedTable runs it, and names
        /// the result "przedsiewziecia". jst_Nazwa is passed through unchanged.
        /// </summary>
        public DataTable PodajPrzedsiewziecie(Guid jst_ConstID,Guid Kategoria_slo_ID, String nazwa,Object JO_jst_ConstID, Object jst_Nazwa)
        {
            attachParameterToExtendedCommand(PODAJ_O_TAKIEJ_NAZWIE_KATEGORII_JEDNOSTCE, "@jst_ConstID", jst_ConstID);
            attachParameterToExtendedCommand(PODAJ_O_TAKIEJ_NAZWIE_KATEGORII_JEDNOSTCE, "@Kategoria_slo_ID", Kategoria_slo_ID);
            attachParameterToExtendedCommand(PODAJ_O_TAKIEJ_NAZWIE_KATEGORII_JEDNOSTCE, "@nazwa", nazwa);
            // JO_jst_ConstID may be a Guid or any value whose ToString() is Guid text. A null
            // becomes DBNull, which makes only the second UNION branch able to return rows.
            if (JO_jst_ConstID != null)
            {
                attachParameterToExtendedCommand(PODAJ_O_TAKIEJ_NAZWIE_KATEGORII_JEDNOSTCE, "@JO_jst_ConstID", new Guid(JO_jst_ConstID.ToString()));
            }
            else
            {
                attachParameterToExtendedCommand(PODAJ_O_TAKIEJ_NAZWIE_KATEGORII_JEDNOSTCE, "@JO_jst_ConstID", DBNull.Value);
            }
            attachParameterToExtendedCommand(PODAJ_O_TAKIEJ_NAZWIE_KATEGORII_JEDNOSTCE, "@jst_Nazwa", jst_Nazwa);
            DataTable table = GetExtendedTable(PODAJ_O_TAKIEJ_NAZWIE_KATEGORII_JEDNOSTCE);
            table.TableName = "przedsiewziecia";

            return table;
        }


    }
}
