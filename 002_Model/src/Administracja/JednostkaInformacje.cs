/*
 * A package component that carries a unit's address and contact people. The constructor taking a
 * Jednostka fills it on the sending side, and the serializer writes and reads it as XML. On the
 * receiving side, Przetworz writes the non-empty values into the current version of that unit in
 * ad_Jednostka, using the shared connection and transaction. An empty value never overwrites a
 * stored one.
 */
using System;
using System.Data.SqlClient;
using System.Xml;
using Model.Common;
using Velletec.Library.DbWrapper;

namespace Model.Administracja
{
    /// <summary>
    /// Składnik paczki z danymi adresowymi i osobami jednostki; u odbiorcy uzupełnia nimi bieżącą
    /// wersję tej jednostki (puste wartości niczego nie zmieniają).
    /// </summary>
    public class JednostkaInformacje : ISkladnikPaczkiKom
    {
        private bool _zbudowanyZXml;

        /// <summary>
        /// Leaves every property at its default until WczytajZXml fills it.
        /// </summary>
        public JednostkaInformacje()
        {
        }

        public JednostkaInformacje(Jednostka jednostka)
        {
            // For a unit that does not exist, JednostkaConstId stays Guid.Empty and every string
            // stays null. Przetworz then finds nothing to write and runs no update.
            if (!jednostka.CzyIstnieje)
                return;
            JednostkaConstId = jednostka.ConstID;
            Adresat = jednostka.NazwaUrzedu;
            Adres = jednostka.Ulica;
            KodPocztowy = jednostka.KodPocztowy;
            Miejscowosc = jednostka.Miejscowosc;
            Telefon = jednostka.Telefon;
            Fax = jednostka.Fax;
            Email = jednostka.Email;
            Nip = jednostka.NIP;
            Regon = jednostka.Regon;
            OsobaKontaktowa = jednostka.OsobaKontaktowa;
            TelefonDoKontaktu = jednostka.TelefonDoKontaktu;
            PrzewodniczacyRady = jednostka.PrzewodniczacyRady;
            PrzewodniczacyZarzadu = jednostka.PrzywodniczacyZarzadu;
            Skarbnik = jednostka.Skarbnik;
            Kierownik = jednostka.Kierownik;
        }

        public Guid JednostkaConstId { get; set; }
        public string Adresat { get; set; }
        public string Adres { get; set; }
        public string KodPocztowy { get; set; }
        public string Miejscowosc { get; set; }
        public string Telefon { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string Nip { get; set; }
        public string Regon { get; set; }
        public string OsobaKontaktowa { get; set; }
        public string TelefonDoKontaktu { get; set; }
        public string PrzewodniczacyRady { get; set; }
        public string PrzewodniczacyZarzadu { get; set; }
        public string Skarbnik { get; set; }
        public string Kierownik { get; set; }

        public void PobierzXml(XmlWriter xml)
        {
            SerializatorJednostkaInformacje.ZapiszXmlZObiektu(this, xml);
        }

        public void WczytajZXml(XmlReader xml, int WersjaSkladnika)
        {
            SerializatorJednostkaInformacje.ZaladujObiektZXmla(this, xml);
        }

        public string PobierzNazwe()
        {
            return "Informacje o jednostce";
        }

        public string PobierzNazweKlasy()
        {
            return ToString();
        }

        public int PobierzWersje()
        {
            // Reports component version 1.
            return 1;
        }

        public bool ZbudowanyZXmlWSkrzynce
        {
            set { _zbudowanyZXml = value; }
        }

        public bool DostepnyPodglad
        {
            get { return false; }
        }

        /// <summary>
        /// Nadpisuje niepuste dane wersji jednostki, która nie ma daty końca.
        /// </summary>
        public object Przetworz(PrzetworzInfo info)
        {
            // Each row pairs a column name with its new value. The row index also names the SQL
            // parameter.
            string[,] kolumny =
            {
                { "jst_AdrNazwa", Adresat }, { "jst_AdrUlica", Adres }, { "jst_AdrKodPocztowy", KodPocztowy },
                { "jst_AdrMiejscowosc", Miejscowosc }, { "jst_AdrTelefon", Telefon }, { "jst_AdrFax", Fax },
                { "jst_AdrEmail", Email }, { "jst_NIP", Nip }, { "jst_Regon", Regon }, { "jst_OsobaKontaktowa", OsobaKontaktowa },
                { "jst_TelefonDoKontaktu", TelefonDoKontaktu }, { "jst_PrzewRady", PrzewodniczacyRady },
                { "jst_PrzewZarzadu", PrzewodniczacyZarzadu }, { "jst_Skarbnik", Skarbnik }, { "jst_Kierownik", Kierownik }
            };
            using (SqlCommand cmd = new SqlCommand(string.Empty, AbstractMSSQLWrapper.Connection, AbstractMSSQLWrapper._transaction))
            {
                string zmiany = string.Empty;
                // Only non-empty values become SET items. Parameter names keep the row index, so
                // gaps are allowed: with only Telefon and Email set, the SET part is
                // "jst_AdrTelefon = @p4, jst_AdrEmail = @p6".
                for (int i = 0; i < kolumny.GetLength(0); i++)
                {
                    if (string.IsNullOrEmpty(kolumny[i, 1]))
                        continue;
                    zmiany += (zmiany.Length > 0 ? ", " : string.Empty) + kolumny[i, 0] + " = @p" + i;
                    cmd.Parameters.AddWithValue("@p" + i, kolumny[i, 1]);
                }
                // When every value is empty, no command is run.
                if (zmiany.Length == 0)
                    return null;
                // jst_DataDo IS NULL selects only the version with no end date, so older versions
                // keep their data. Values are passed as parameters; only the fixed column names
                // from the table above appear in the SQL text.
                cmd.CommandText = "UPDATE ad_Jednostka SET " + zmiany + " WHERE jst_ConstID = @constID AND jst_DataDo IS NULL";
                cmd.Parameters.AddWithValue("@constID", JednostkaConstId);
                cmd.ExecuteNonQuery();
            }
            // Returns null on both paths.
            return null;
        }
    }
}
