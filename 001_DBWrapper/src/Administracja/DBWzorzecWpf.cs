/*
 * Gives the uch_WPFWzorzec tables their SQL Server access: it reads wzorzec rows, their pozycje,
 * rozporzadzenie rows, their links and the przejscia table, and it copies or updates wzorzec and
 * pozycja rows. The constructor builds every SQL command once and registers it under a string key.
 * Selects go through setExtendedSelectCommand and writes through setCustomCommand, and the public
 * methods later find them by that same key, so the two spellings must stay in step. The copy and
 * update methods take a DataRow and read it by column index. That only works when the row comes
 * from the matching select with its column order unchanged.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
    /// <summary>
    /// Holds no fields of its own; all state is the base wrapper's selectCommand and the commands
    /// registered under keys. Each write command is built once and reused on every call to its
    /// method.
    /// </summary>
    public class DBWzorzecWpf : AbstractMSSQLWrapper
    {
        #region Constructors

        /// <summary>
        /// Registers every query and write command under its key; each public method below fails to
        /// find its command unless the key it uses was registered here with the same spelling.
        /// </summary>
        public DBWzorzecWpf()
        {
            #region Ustawienia domyą¶lne

            // Base select for the wrapper, built from the table name; the public methods below do
            // not use it and read through the named extended selects instead.
            selectCommand = createSelectCommand("uch_WPFPozycjaWzorca");

            #endregion

            #region Ustawienia rozszerzone

            // Pobranie wszystkich pozycji
            SqlCommand AdapterPozycje =
              new SqlCommand(@"SELECT wpfpw_ID, wpfpw_wpfw_ID, wpfpw_Symbol, wpfpw_Formula, wpfpw_Lp, wpfpw_Wyszczegolnienie, wpfpw_Wymagane, wpfpw_Kolejnosc, 
                            wpfpw_Format, wpfpw_Wyliczany, wpfpw_Weryfikowany, wpfpw_TylkoOdczyt, wpfpw_MaPodrzedne, wpfpw_KategoriaPodrzednych, wpfpw_StylWiersza, 
                            wpfpw_DotyczyWskSplaty, wpfpw_Ma3Poziomy, wpfpw_FormulaOpis, wpfpw_NieDrukowac, wpfpw_Niedostepny, wpfpw_WypelniaSieDlaLat, wpfpw_Grupa, 
                            wpfpw_Techniczny, wpfpw_Opis, wpfpw_MozliwaEdycja,wpfpw_WplywaNaPozycje,wpfpw_WyszczegolnienieHtml, wpfpw_Ukryty
                            FROM uch_WPFPozycjaWzorca
                            WHERE (wpfpw_wpfw_ID = @wpfw_ID)
                            ORDER BY wpfpw_Kolejnosc");
            // The only parameter of this select; GetPozycjeWzorca supplies its value, and the rows
            // come back sorted by wpfpw_Kolejnosc.
            AdapterPozycje.Parameters.Add("@wpfw_ID", SqlDbType.UniqueIdentifier);
            // The selected column order runs from wpfpw_ID at index 0 to wpfpw_Ukryty at 27.
            // InsertCopiedRowPozycjeWzorca and UpdateWzorzecPozycjeRow read rows by exactly these
            // indexes, so adding, removing or moving a column here shifts every index there.
            setExtendedSelectCommand("Pozycje", AdapterPozycje, "wpfpw_ID");

            // Pobranie wszystkich rozporz¹dzeñ
            SqlCommand AdapterRozporzadzenie =
              new SqlCommand(@"SELECT *
                FROM uch_Rozporzadzenie");
            // Both Rozporzadzenie and Rozporzadzenia read uch_Rozporzadzenie: this one returns
            // every column with SELECT *, and the later one returns only five named columns.
            setExtendedSelectCommand("Rozporzadzenie", AdapterRozporzadzenie, "rzp_ID");

            // Pobranie wszystkich wzorców
            SqlCommand AdapterWzorzec =
              new SqlCommand(@"SELECT wpfw_ID, wpfw_DlaTabeli, wpfw_RokOd, wpfw_RokDo, wpfw_Kod, wpfw_DataOd, wpfw_DataDo, wpfw_rzp_ID
                FROM uch_WPFWzorzec");
            // The columns in table order, which the insert and update below read by index.
            setExtendedSelectCommand("Wzorzec", AdapterWzorzec, "wpfw_ID");

            // Pobranie rozporz¹dzeñ
            SqlCommand AdapterRozporzadzenia = new SqlCommand(@"SELECT rzp_ID, rzp_Opis, rzp_DataOd, rzp_DataDo, rzp_Symbol FROM uch_Rozporzadzenie");
            // Lists rzp_ID, rzp_Opis, rzp_DataOd, rzp_DataDo and rzp_Symbol by name, so its column
            // set and order stay fixed even if the table gains columns.
            setExtendedSelectCommand("Rozporzadzenia", AdapterRozporzadzenia, "rzp_ID");

            // Pobranie powi¹zañ
            SqlCommand AdapterPowiazania = new SqlCommand(@"SELECT * FROM uch_RozpWPFWzr");
            // SELECT * returns whatever columns uch_RozpWPFWzr has, in the table's own order, so
            // any code indexing these rows depends on the table definition.
            setExtendedSelectCommand("Powiazania", AdapterPowiazania, "rwz_ID");

            // Pobranie tablicy przejsæ wzorca
            SqlCommand AdapterPrzejsciaWzorca = new SqlCommand(@"SELECT * FROM uch_WPFPrzejsciaWzorca");
            // Also SELECT *, with wpfprw_ID passed as the key column; there is no filter, so every
            // row of uch_WPFPrzejsciaWzorca is read.
            setExtendedSelectCommand("PrzejsciaWzorca", AdapterPrzejsciaWzorca, "wpfprw_ID");

            // Dodanie wiersza do wzorca
            SqlCommand DodWzorzec =
                new SqlCommand(
                    @"INSERT INTO uch_WPFWzorzec (wpfw_ID, wpfw_DlaTabeli, wpfw_RokOd, wpfw_RokDo, wpfw_Kod, wpfw_DataOd, wpfw_DataDo, wpfw_rzp_ID) VALUES(@wpfw_ID, @wpfw_DlaTabeli, @wpfw_RokOd, @wpfw_RokDo, @wpfw_Kod, @wpfw_DataOd, @wpfw_DataDo, @wpfw_rzp_ID)");
            // The eight parameters are declared in the INSERT's column order, but SqlClient binds
            // them by name. The values attached in InsertCopiedRowWzorzec reach the right column
            // whatever order they are added in.
            DodWzorzec.Parameters.Add("@wpfw_ID", SqlDbType.UniqueIdentifier);
            DodWzorzec.Parameters.Add("@wpfw_DlaTabeli", SqlDbType.NVarChar);
            DodWzorzec.Parameters.Add("@wpfw_RokOd", SqlDbType.Int);
            DodWzorzec.Parameters.Add("@wpfw_RokDo", SqlDbType.Int);
            DodWzorzec.Parameters.Add("@wpfw_Kod", SqlDbType.NVarChar);
            DodWzorzec.Parameters.Add("@wpfw_DataOd", SqlDbType.DateTime);
            DodWzorzec.Parameters.Add("@wpfw_DataDo", SqlDbType.DateTime);
            DodWzorzec.Parameters.Add("@wpfw_rzp_ID", SqlDbType.UniqueIdentifier);
            // Stored under the key dodanieWzorca, the key InsertCopiedRowWzorzec fills and
            // executes.
            setCustomCommand("dodanieWzorca", DodWzorzec);

            // Dodanie wiersza do pozycji wzorca
            SqlCommand DodPozycjeWzorca = new SqlCommand(@"INSERT INTO uch_WPFPozycjaWzorca VALUES(@wpfpw_ID, @wpfpw_wpfw_ID, @wpfpw_Symbol, @wpfpw_Formula, @wpfpw_Lp, @wpfpw_Wyszczegolnienie, @wpfpw_Wymagane, @wpfpw_Kolejnosc, @wpfpw_Format, @wpfpw_Wyliczany, @wpfpw_Weryfikowany, @wpfpw_TylkoOdczyt, @wpfpw_MaPodrzedne, @wpfpw_KategoriaPodrzednych, @wpfpw_StylWiersza, @wpfpw_DotyczyWskSplaty, @wpfpw_Ma3Poziomy, @wpfpw_FormulaOpis, @wpfpw_NieDrukowac, @wpfpw_Niedostepny, @wpfpw_WypelniaSieDlaLat, @wpfpw_Grupa, @wpfpw_Techniczny, @wpfpw_Opis, @wpfpw_MozliwaEdycja,@wpfpw_WplywaNaPozycje,@wpfpw_WyszczegolnienieHtml,@wpfpw_Ukryty)");
            // The INSERT above names no columns, so SQL Server assigns the VALUES in the table's
            // physical column order. The 28 parameters must match uch_WPFPozycjaWzorca's columns
            // in count and order. A column added to the table makes this insert stop matching
            // until it is added here.
            DodPozycjeWzorca.Parameters.Add("@wpfpw_ID", SqlDbType.UniqueIdentifier);
            DodPozycjeWzorca.Parameters.Add("@wpfpw_wpfw_ID", SqlDbType.UniqueIdentifier);
            DodPozycjeWzorca.Parameters.Add("@wpfpw_Symbol", SqlDbType.NVarChar);
            DodPozycjeWzorca.Parameters.Add("@wpfpw_Formula", SqlDbType.NVarChar);
            DodPozycjeWzorca.Parameters.Add("@wpfpw_Lp", SqlDbType.NVarChar);
            DodPozycjeWzorca.Parameters.Add("@wpfpw_Wyszczegolnienie", SqlDbType.NVarChar);
            DodPozycjeWzorca.Parameters.Add("@wpfpw_Wymagane", SqlDbType.Bit);
            DodPozycjeWzorca.Parameters.Add("@wpfpw_Kolejnosc", SqlDbType.Int);
            DodPozycjeWzorca.Parameters.Add("@wpfpw_Format", SqlDbType.NVarChar);
            DodPozycjeWzorca.Parameters.Add("@wpfpw_Wyliczany", SqlDbType.Bit);
            DodPozycjeWzorca.Parameters.Add("@wpfpw_Weryfikowany", SqlDbType.Bit);
            DodPozycjeWzorca.Parameters.Add("@wpfpw_TylkoOdczyt", SqlDbType.Bit);
            DodPozycjeWzorca.Parameters.Add("@wpfpw_MaPodrzedne", SqlDbType.Bit);
            // KategoriaPodrzednych is the only BigInt parameter; Grupa and Techniczny are Int, so
            // the row values bound to each must fit those sizes.
            DodPozycjeWzorca.Parameters.Add("@wpfpw_KategoriaPodrzednych", SqlDbType.BigInt);
            DodPozycjeWzorca.Parameters.Add("@wpfpw_StylWiersza", SqlDbType.NVarChar);
            DodPozycjeWzorca.Parameters.Add("@wpfpw_DotyczyWskSplaty", SqlDbType.Bit);
            DodPozycjeWzorca.Parameters.Add("@wpfpw_Ma3Poziomy", SqlDbType.Bit);
            DodPozycjeWzorca.Parameters.Add("@wpfpw_FormulaOpis", SqlDbType.NVarChar);
            DodPozycjeWzorca.Parameters.Add("@wpfpw_NieDrukowac", SqlDbType.Bit);
            DodPozycjeWzorca.Parameters.Add("@wpfpw_Niedostepny", SqlDbType.Bit);
            DodPozycjeWzorca.Parameters.Add("@wpfpw_WypelniaSieDlaLat", SqlDbType.NVarChar);
            DodPozycjeWzorca.Parameters.Add("@wpfpw_Grupa", SqlDbType.Int);
            DodPozycjeWzorca.Parameters.Add("@wpfpw_Techniczny", SqlDbType.Int);
            DodPozycjeWzorca.Parameters.Add("@wpfpw_Opis", SqlDbType.NVarChar);
            DodPozycjeWzorca.Parameters.Add("@wpfpw_MozliwaEdycja", SqlDbType.Bit);
            DodPozycjeWzorca.Parameters.Add("@wpfpw_WplywaNaPozycje", SqlDbType.NVarChar);
            DodPozycjeWzorca.Parameters.Add("@wpfpw_WyszczegolnienieHtml", SqlDbType.NVarChar);
            DodPozycjeWzorca.Parameters.Add("@wpfpw_Ukryty", SqlDbType.Bit);
            // Stored under the key DodajPozycje, the key InsertCopiedRowPozycjeWzorca uses.
            setCustomCommand("DodajPozycje", DodPozycjeWzorca);

            // Aktualizacja wiersza wzorca
            SqlCommand AktWzorzec = new SqlCommand(@"UPDATE uch_WPFWzorzec SET 
                    wpfw_DlaTabeli = @wpfw_DlaTabeli,
                    wpfw_RokOd = @wpfw_RokOd,
                    wpfw_RokDo = @wpfw_RokDo,
                    wpfw_Kod = @wpfw_Kod,
                    wpfw_DataOd = @wpfw_DataOd,
                    wpfw_DataDo = @wpfw_DataDo,
                    wpfw_rzp_ID = @wpfw_rzp_ID
                    WHERE wpfw_ID = @wpfw_ID");
            // The UPDATE rewrites every column except wpfw_ID, which only picks the row. An ID
            // that matches no row makes the statement affect zero rows.
            AktWzorzec.Parameters.Add("@wpfw_DlaTabeli", SqlDbType.NVarChar);
            AktWzorzec.Parameters.Add("@wpfw_RokOd", SqlDbType.Int);
            AktWzorzec.Parameters.Add("@wpfw_RokDo", SqlDbType.Int);
            AktWzorzec.Parameters.Add("@wpfw_Kod", SqlDbType.NVarChar);
            AktWzorzec.Parameters.Add("@wpfw_DataOd", SqlDbType.DateTime);
            AktWzorzec.Parameters.Add("@wpfw_DataDo", SqlDbType.DateTime);
            AktWzorzec.Parameters.Add("@wpfw_rzp_ID", SqlDbType.UniqueIdentifier);
            // Declared last to mirror the WHERE clause; binding is by name, so its position here
            // does not matter.
            AktWzorzec.Parameters.Add("@wpfw_ID", SqlDbType.UniqueIdentifier);
            setCustomCommand("AktualizacjaWzorca", AktWzorzec);

            // Aktualizacja wiersza pozycji wzorca
            SqlCommand AktPozycjeWzorca = new SqlCommand(@"UPDATE uch_WPFPozycjaWzorca SET 
                    wpfpw_wpfw_ID = @wpfpw_wpfw_ID,
                    wpfpw_Symbol = @wpfpw_Symbol,
                    wpfpw_Formula = @wpfpw_Formula,
                    wpfpw_Lp = @wpfpw_Lp,
                    wpfpw_Wyszczegolnienie = @wpfpw_Wyszczegolnienie,
                    wpfpw_Wymagane = @wpfpw_Wymagane,
                    wpfpw_Kolejnosc = @wpfpw_Kolejnosc,
                    wpfpw_Format = @wpfpw_Format,
                    wpfpw_Wyliczany = @wpfpw_Wyliczany,
                    wpfpw_Weryfikowany = @wpfpw_Weryfikowany,
                    wpfpw_TylkoOdczyt = @wpfpw_TylkoOdczyt,
                    wpfpw_MaPodrzedne = @wpfpw_MaPodrzedne,
                    wpfpw_KategoriaPodrzednych = @wpfpw_KategoriaPodrzednych,
                    wpfpw_StylWiersza = @wpfpw_StylWiersza,
                    wpfpw_DotyczyWskSplaty = @wpfpw_DotyczyWskSplaty,
                    wpfpw_Ma3Poziomy = @wpfpw_Ma3Poziomy,
                    wpfpw_FormulaOpis = @wpfpw_FormulaOpis,
                    wpfpw_NieDrukowac = @wpfpw_NieDrukowac,
                    wpfpw_Niedostepny = @wpfpw_Niedostepny,
                    wpfpw_WypelniaSieDlaLat = @wpfpw_WypelniaSieDlaLat,
                    wpfpw_Grupa = @wpfpw_Grupa,
                    wpfpw_Techniczny = @wpfpw_Techniczny,
                    wpfpw_Opis = @wpfpw_Opis,
                    wpfpw_MozliwaEdycja = @wpfpw_MozliwaEdycja,
                    wpfpw_WplywaNaPozycje = @wpfpw_WplywaNaPozycje,
                    wpfpw_WyszczegolnienieHtml = @wpfpw_WyszczegolnienieHtml,
                    wpfpw_Ukryty = @wpfpw_Ukryty
                    WHERE wpfpw_ID = @wpfpw_ID");
            // Unlike the wzorzec update, this one also sets wpfpw_wpfw_ID. A row whose column 1
            // was changed therefore moves the pozycja under another wzorzec.
            AktPozycjeWzorca.Parameters.Add("@wpfpw_ID", SqlDbType.UniqueIdentifier);
            AktPozycjeWzorca.Parameters.Add("@wpfpw_wpfw_ID", SqlDbType.UniqueIdentifier);
            AktPozycjeWzorca.Parameters.Add("@wpfpw_Symbol", SqlDbType.NVarChar);
            AktPozycjeWzorca.Parameters.Add("@wpfpw_Formula", SqlDbType.NVarChar);
            AktPozycjeWzorca.Parameters.Add("@wpfpw_Lp", SqlDbType.NVarChar);
            AktPozycjeWzorca.Parameters.Add("@wpfpw_Wyszczegolnienie", SqlDbType.NVarChar);
            AktPozycjeWzorca.Parameters.Add("@wpfpw_Wymagane", SqlDbType.Bit);
            AktPozycjeWzorca.Parameters.Add("@wpfpw_Kolejnosc", SqlDbType.Int);
            AktPozycjeWzorca.Parameters.Add("@wpfpw_Format", SqlDbType.NVarChar);
            AktPozycjeWzorca.Parameters.Add("@wpfpw_Wyliczany", SqlDbType.Bit);
            AktPozycjeWzorca.Parameters.Add("@wpfpw_Weryfikowany", SqlDbType.Bit);
            AktPozycjeWzorca.Parameters.Add("@wpfpw_TylkoOdczyt", SqlDbType.Bit);
            AktPozycjeWzorca.Parameters.Add("@wpfpw_MaPodrzedne", SqlDbType.Bit);
            AktPozycjeWzorca.Parameters.Add("@wpfpw_KategoriaPodrzednych", SqlDbType.BigInt);
            AktPozycjeWzorca.Parameters.Add("@wpfpw_StylWiersza", SqlDbType.NVarChar);
            AktPozycjeWzorca.Parameters.Add("@wpfpw_DotyczyWskSplaty", SqlDbType.Bit);
            AktPozycjeWzorca.Parameters.Add("@wpfpw_Ma3Poziomy", SqlDbType.Bit);
            AktPozycjeWzorca.Parameters.Add("@wpfpw_FormulaOpis", SqlDbType.NVarChar);
            AktPozycjeWzorca.Parameters.Add("@wpfpw_NieDrukowac", SqlDbType.Bit);
            AktPozycjeWzorca.Parameters.Add("@wpfpw_Niedostepny", SqlDbType.Bit);
            AktPozycjeWzorca.Parameters.Add("@wpfpw_WypelniaSieDlaLat", SqlDbType.NVarChar);
            AktPozycjeWzorca.Parameters.Add("@wpfpw_Grupa", SqlDbType.Int);
            AktPozycjeWzorca.Parameters.Add("@wpfpw_Techniczny", SqlDbType.Int);
            AktPozycjeWzorca.Parameters.Add("@wpfpw_Opis", SqlDbType.NVarChar);
            AktPozycjeWzorca.Parameters.Add("@wpfpw_MozliwaEdycja", SqlDbType.Bit);
            AktPozycjeWzorca.Parameters.Add("@wpfpw_WplywaNaPozycje", SqlDbType.NVarChar);
            AktPozycjeWzorca.Parameters.Add("@wpfpw_WyszczegolnienieHtml", SqlDbType.NVarChar);
            AktPozycjeWzorca.Parameters.Add("@wpfpw_Ukryty", SqlDbType.Bit);
            // Stored under the key AktualizujPozycjeWzorca, the key UpdateWzorzecPozycjeRow uses.
            setCustomCommand("AktualizujPozycjeWzorca", AktPozycjeWzorca);

            #endregion
        }

        #endregion

        #region Metody publiczne

        /// <summary>
        /// Metoda pobiera pozycje wzorca WPF
        /// </summary>
        ///
        /// <param name="wpfwID">
        /// Identyfikator wzorca WPF.
        /// </param>
        ///
        /// <returns>
        /// Tablica pozycji wzorca.
        /// </returns>
        public DataTable GetPozycjeWzorca(Guid wpfwID)
        {
            // Passes wpfwID as the value of the select's single parameter; only pozycje of that
            // wzorzec come back, sorted by wpfpw_Kolejnosc.
            return GetExtendedTable(new SimpleParameterCollection {new SimpleParameter("wpfw_ID", wpfwID)}, "Pozycje");
        }

        public DataTable GetRozporzadzenie()
        {
            // Every row of uch_Rozporzadzenie with all columns; GetRozporzadzenia reads the same
            // table with five named columns.
            return GetExtendedTable("Rozporzadzenie");
        }

        public DataTable GetWzorzec()
        {
            // Returns all uch_WPFWzorzec rows in the column order that InsertCopiedRowWzorzec and
            // UpdateWzorzecRow index into.
            return GetExtendedTable("Wzorzec");
        }

        public DataTable GetRozporzadzenia()
        {
            // Same table as GetRozporzadzenie, but with the fixed five-column set, so indexes into
            // these rows do not move when the table changes.
            return GetExtendedTable("Rozporzadzenia");
        }

        public DataTable GetPowiazania()
        {
            // Unfiltered read of uch_RozpWPFWzr with all its columns.
            return GetExtendedTable("Powiazania");
        }

        public DataTable GetPrzejsciaWzorca()
        {
            // Unfiltered read of uch_WPFPrzejsciaWzorca with all its columns.
            return GetExtendedTable("PrzejsciaWzorca");
        }

        /// <summary>
        /// Creates a new wzorzec row from a row in GetWzorzec order. It keeps DlaTabeli (index 1)
        /// and rzp_ID (index 7), puts an asterisk before Kod (index 4), and starts the copy in the
        /// current year with open end values. Example: a source with Kod ABC, copied in year Y,
        /// gives Kod *ABC, RokOd Y, DataOd January 1 of Y, and RokDo and DataDo null. The new ID is
        /// a fresh Guid that is not returned, so callers cannot learn it from this call.
        /// </summary>
        public void InsertCopiedRowWzorzec(DataRow row)
        {
            // A fresh Guid each call, so copying the same source twice gives two separate rows.
            attachParameterValueToCustomCommand("dodanieWzorca", "@wpfw_ID", Guid.NewGuid());
            attachParameterValueToCustomCommand("dodanieWzorca", "@wpfw_DlaTabeli", row[1]);
            // RokOd comes from the clock, not from the source row; the source's RokOd and RokDo
            // (indexes 2 and 3) are not read.
            attachParameterValueToCustomCommand("dodanieWzorca", "@wpfw_RokOd", DateTime.Now.Year);
            attachParameterValueToCustomCommand("dodanieWzorca", "@wpfw_RokDo", DBNull.Value);
            // A null Kod yields just an asterisk, because DBNull turns into an empty string when
            // concatenated.
            attachParameterValueToCustomCommand("dodanieWzorca", "@wpfw_Kod", "*" + row[4]);
            // DataOd is January 1 of the same year as RokOd, so both mark the copy's first year.
            attachParameterValueToCustomCommand("dodanieWzorca", "@wpfw_DataOd", new DateTime(DateTime.Now.Year, 1, 1));
            attachParameterValueToCustomCommand("dodanieWzorca", "@wpfw_DataDo", DBNull.Value);
            attachParameterValueToCustomCommand("dodanieWzorca", "@wpfw_rzp_ID", row[7]);

            // Every one of the eight declared parameters has been set above, so no value from an
            // earlier call is left on the reused command.
            executeNonQuery("dodanieWzorca");
        }

        /// <summary>
        /// Copies one pozycja row given in GetPozycjeWzorca order (index 0 ID to 27 Ukryty) under a
        /// fresh Guid. Every other value is taken as it is, including the parent wzorzec ID at
        /// index 1, so the copy joins whichever wzorzec that column names. Only Wyszczegolnienie
        /// changes, gaining a leading asterisk.
        /// </summary>
        public void InsertCopiedRowPozycjeWzorca(DataRow row)
        {
            attachParameterValueToCustomCommand("DodajPozycje", "@wpfpw_ID", Guid.NewGuid());
            attachParameterValueToCustomCommand("DodajPozycje", "@wpfpw_wpfw_ID", row[1]);
            attachParameterValueToCustomCommand("DodajPozycje", "@wpfpw_Symbol", row[2]);
            attachParameterValueToCustomCommand("DodajPozycje", "@wpfpw_Formula", row[3]);
            attachParameterValueToCustomCommand("DodajPozycje", "@wpfpw_Lp", row[4]);
            // Same asterisk marking as Kod in InsertCopiedRowWzorzec; a null Wyszczegolnienie
            // becomes a lone asterisk.
            attachParameterValueToCustomCommand("DodajPozycje", "@wpfpw_Wyszczegolnienie", "*" + row[5]);
            attachParameterValueToCustomCommand("DodajPozycje", "@wpfpw_Wymagane", row[6]);
            attachParameterValueToCustomCommand("DodajPozycje", "@wpfpw_Kolejnosc", row[7]);
            attachParameterValueToCustomCommand("DodajPozycje", "@wpfpw_Format", row[8]);
            attachParameterValueToCustomCommand("DodajPozycje", "@wpfpw_Wyliczany", row[9]);
            attachParameterValueToCustomCommand("DodajPozycje", "@wpfpw_Weryfikowany", row[10]);
            attachParameterValueToCustomCommand("DodajPozycje", "@wpfpw_TylkoOdczyt", row[11]);
            attachParameterValueToCustomCommand("DodajPozycje", "@wpfpw_MaPodrzedne", row[12]);
            attachParameterValueToCustomCommand("DodajPozycje", "@wpfpw_KategoriaPodrzednych", row[13]);
            attachParameterValueToCustomCommand("DodajPozycje", "@wpfpw_StylWiersza", row[14]);
            attachParameterValueToCustomCommand("DodajPozycje", "@wpfpw_DotyczyWskSplaty", row[15]);
            attachParameterValueToCustomCommand("DodajPozycje", "@wpfpw_Ma3Poziomy", row[16]);
            attachParameterValueToCustomCommand("DodajPozycje", "@wpfpw_FormulaOpis", row[17]);
            attachParameterValueToCustomCommand("DodajPozycje", "@wpfpw_NieDrukowac", row[18]);
            attachParameterValueToCustomCommand("DodajPozycje", "@wpfpw_Niedostepny", row[19]);
            attachParameterValueToCustomCommand("DodajPozycje", "@wpfpw_WypelniaSieDlaLat", row[20]);
            attachParameterValueToCustomCommand("DodajPozycje", "@wpfpw_Grupa", row[21]);
            attachParameterValueToCustomCommand("DodajPozycje", "@wpfpw_Techniczny", row[22]);
            attachParameterValueToCustomCommand("DodajPozycje", "@wpfpw_Opis", row[23]);
            attachParameterValueToCustomCommand("DodajPozycje", "@wpfpw_MozliwaEdycja", row[24]);
            attachParameterValueToCustomCommand("DodajPozycje", "@wpfpw_WplywaNaPozycje", row[25]);
            attachParameterValueToCustomCommand("DodajPozycje", "@wpfpw_WyszczegolnienieHtml", row[26]);
            attachParameterValueToCustomCommand("DodajPozycje", "@wpfpw_Ukryty", row[27]);

            // All 28 parameters are set before this runs, so each call binds values only from the
            // row it was given.
            executeNonQuery("DodajPozycje");
        }

        /// <summary>
        /// Writes every column of the row back by index, 0 ID to 7 rzp_ID; the row must have the
        /// full table column order, as the "Wzorzec" select gives it.
        /// </summary>
        public void UpdateWzorzecRow(DataRow row)
        {
            attachParameterValueToCustomCommand("AktualizacjaWzorca", "@wpfw_DlaTabeli", row[1]);
            attachParameterValueToCustomCommand("AktualizacjaWzorca", "@wpfw_RokOd", row[2]);
            attachParameterValueToCustomCommand("AktualizacjaWzorca", "@wpfw_RokDo", row[3]);
            attachParameterValueToCustomCommand("AktualizacjaWzorca", "@wpfw_Kod", row[4]);
            attachParameterValueToCustomCommand("AktualizacjaWzorca", "@wpfw_DataOd", row[5]);
            attachParameterValueToCustomCommand("AktualizacjaWzorca", "@wpfw_DataDo", row[6]);
            attachParameterValueToCustomCommand("AktualizacjaWzorca", "@wpfw_rzp_ID", row[7]);
            // row[0] is the WHERE key, so changing it in the row targets a different wzorzec
            // rather than renaming this one.
            attachParameterValueToCustomCommand("AktualizacjaWzorca", "@wpfw_ID", row[0]);

            // Affects zero rows when row[0] names no existing wzorzec.
            executeNonQuery("AktualizacjaWzorca");
        }

        /// <summary>
        /// Writes all 28 columns of a pozycja back by index, in GetPozycjeWzorca order. row[0]
        /// picks the row by wpfpw_ID, and every other column, the parent ID included, is
        /// overwritten, so unedited values in the row still replace what is stored.
        /// </summary>
        public void UpdateWzorzecPozycjeRow(DataRow row)
        {
            attachParameterValueToCustomCommand("AktualizujPozycjeWzorca", "@wpfpw_ID", row[0]);
            attachParameterValueToCustomCommand("AktualizujPozycjeWzorca", "@wpfpw_wpfw_ID", row[1]);
            attachParameterValueToCustomCommand("AktualizujPozycjeWzorca", "@wpfpw_Symbol", row[2]);
            attachParameterValueToCustomCommand("AktualizujPozycjeWzorca", "@wpfpw_Formula", row[3]);
            attachParameterValueToCustomCommand("AktualizujPozycjeWzorca", "@wpfpw_Lp", row[4]);
            attachParameterValueToCustomCommand("AktualizujPozycjeWzorca", "@wpfpw_Wyszczegolnienie", row[5]);
            attachParameterValueToCustomCommand("AktualizujPozycjeWzorca", "@wpfpw_Wymagane", row[6]);
            attachParameterValueToCustomCommand("AktualizujPozycjeWzorca", "@wpfpw_Kolejnosc", row[7]);
            attachParameterValueToCustomCommand("AktualizujPozycjeWzorca", "@wpfpw_Format", row[8]);
            attachParameterValueToCustomCommand("AktualizujPozycjeWzorca", "@wpfpw_Wyliczany", row[9]);
            attachParameterValueToCustomCommand("AktualizujPozycjeWzorca", "@wpfpw_Weryfikowany", row[10]);
            attachParameterValueToCustomCommand("AktualizujPozycjeWzorca", "@wpfpw_TylkoOdczyt", row[11]);
            attachParameterValueToCustomCommand("AktualizujPozycjeWzorca", "@wpfpw_MaPodrzedne", row[12]);
            attachParameterValueToCustomCommand("AktualizujPozycjeWzorca", "@wpfpw_KategoriaPodrzednych", row[13]);
            attachParameterValueToCustomCommand("AktualizujPozycjeWzorca", "@wpfpw_StylWiersza", row[14]);
            attachParameterValueToCustomCommand("AktualizujPozycjeWzorca", "@wpfpw_DotyczyWskSplaty", row[15]);
            attachParameterValueToCustomCommand("AktualizujPozycjeWzorca", "@wpfpw_Ma3Poziomy", row[16]);
            attachParameterValueToCustomCommand("AktualizujPozycjeWzorca", "@wpfpw_FormulaOpis", row[17]);
            attachParameterValueToCustomCommand("AktualizujPozycjeWzorca", "@wpfpw_NieDrukowac", row[18]);
            attachParameterValueToCustomCommand("AktualizujPozycjeWzorca", "@wpfpw_Niedostepny", row[19]);
            attachParameterValueToCustomCommand("AktualizujPozycjeWzorca", "@wpfpw_WypelniaSieDlaLat", row[20]);
            attachParameterValueToCustomCommand("AktualizujPozycjeWzorca", "@wpfpw_Grupa", row[21]);
            attachParameterValueToCustomCommand("AktualizujPozycjeWzorca", "@wpfpw_Techniczny", row[22]);
            attachParameterValueToCustomCommand("AktualizujPozycjeWzorca", "@wpfpw_Opis", row[23]);
            attachParameterValueToCustomCommand("AktualizujPozycjeWzorca", "@wpfpw_MozliwaEdycja", row[24]);
            attachParameterValueToCustomCommand("AktualizujPozycjeWzorca", "@wpfpw_WplywaNaPozycje", row[25]);
            attachParameterValueToCustomCommand("AktualizujPozycjeWzorca", "@wpfpw_WyszczegolnienieHtml", row[26]);
            attachParameterValueToCustomCommand("AktualizujPozycjeWzorca", "@wpfpw_Ukryty", row[27]);

            // Affects zero rows when row[0] is not a wpfpw_ID in the table.
            executeNonQuery("AktualizujPozycjeWzorca");
        }

        #endregion
    }
}
