/*
 * Holds the constant name strings for the record kind whose identifier name is "jst_ID", the text
 * several other classes here append after their own prefix. The names cover identifiers and
 * versions, validity dates, several codes, a run of Adr names, contact and bank names, and flags
 * such as Aktywna. Each static getter returns one literal, so there is no state, no lazy setup and
 * no call order.
 */
using Velletec.Module.DBWrapper.Reflection.DBDefaultValue;
using Velletec.Module.DBWrapper.Reflection.DBInsertProcedure;
using Velletec.Module.DBWrapper.Reflection.DBRelation;
using Velletec.Module.DBWrapper.Reflection.DBTable;
using Velletec.Module.DBWrapper.Reflection.DBUniqueIndex;
using Velletec.Module.DBWrapper.Reflection.Extension;
using Velletec.Module.DBWrapper.Resource;

namespace DBWrapper.NameFactory
{
    public class ad_Jednostka
    {
        /// <summary>
        /// The single private constructor keeps the class from being instantiated or derived from
        /// outside.
        /// </summary>
        private ad_Jednostka()
        {

        }
        
        /// <summary>
        /// ID
        /// </summary>
        public static string ID
        {
            // "jst_ID" is appended by ad_CechaJst, ad_DanaKontrolnaPozycja, ad_GrupaJst,
            // ad_GrupaParagrafow, ad_GrupowanieParagrafDefinicja, ad_SlownikUzupelnien and
            // uch_UkladDokumentowPlanistycznych. Those copies are separate literals, so changing
            // this one leaves them as they are.
            get { return "jst_ID"; }
        }

        /// <summary>
        /// ConstID
        /// </summary>
        public static string ConstID
        {
            // "jst_ConstID" appears as a suffix in ad_JednostkaOdbiorca,
            // ad_JednostkaDodatkoweOsoby and ad_OkresyRachunku, among others, again as independent
            // literals.
            get { return "jst_ConstID"; }
        }

        /// <summary>
        /// Nazwa
        /// </summary>
        public static string Nazwa
        {
            get { return "jst_Nazwa"; }
        }

        /// <summary>
        /// NazwaSkr
        /// </summary>
        public static string NazwaSkr
        {
            // NazwaSkr is its own name, "jst_NazwaSkr", and is not derived from Nazwa.
            get { return "jst_NazwaSkr"; }
        }

        /// <summary>
        /// WK
        /// </summary>
        public static string WK
        {
            // WK, PK, GK, GT and PT each return "jst_" followed by the same two letters, for
            // example "jst_GT".
            get { return "jst_WK"; }
        }

        /// <summary>
        /// PK
        /// </summary>
        public static string PK
        {
            get { return "jst_PK"; }
        }

        /// <summary>
        /// GK
        /// </summary>
        public static string GK
        {
            get { return "jst_GK"; }
        }

        /// <summary>
        /// GT
        /// </summary>
        public static string GT
        {
            get { return "jst_GT"; }
        }

        /// <summary>
        /// PT
        /// </summary>
        public static string PT
        {
            get { return "jst_PT"; }
        }

        /// <summary>
        /// Typ_slo_ID
        /// </summary>
        public static string Typ_slo_ID
        {
            // Typ_slo_ID and Podtyp_slo_ID are separate names, and neither getter combines them.
            get { return "jst_Typ_slo_ID"; }
        }

        /// <summary>
        /// Podtyp_slo_ID
        /// </summary>
        public static string Podtyp_slo_ID
        {
            get { return "jst_Podtyp_slo_ID"; }
        }

        /// <summary>
        /// KodGUS
        /// </summary>
        public static string KodGUS
        {
            // KodGUS and KodMSWiA keep the property's capitalisation in the string, for example
            // "jst_KodMSWiA". Case matters wherever the text is compared exactly.
            get { return "jst_KodGUS"; }
        }

        /// <summary>
        /// KodMSWiA
        /// </summary>
        public static string KodMSWiA
        {
            get { return "jst_KodMSWiA"; }
        }

        /// <summary>
        /// Regon
        /// </summary>
        public static string Regon
        {
            get { return "jst_Regon"; }
        }

        /// <summary>
        /// RegonUrzedu
        /// </summary>
        public static string RegonUrzedu
        {
            // RegonUrzedu is distinct from Regon and from API_Regon further down; the three return
            // different literals.
            get { return "jst_RegonUrzedu"; }
        }

        /// <summary>
        /// NIP
        /// </summary>
        public static string NIP
        {
            get { return "jst_NIP"; }
        }

        /// <summary>
        /// Wersja
        /// </summary>
        public static string Wersja
        {
            // Wersja, DataOd and DataDo form the same trio used in ad_Dzial and
            // ad_GrupaParagrafow.
            get { return "jst_Wersja"; }
        }

        /// <summary>
        /// DataOd
        /// </summary>
        public static string DataOd
        {
            get { return "jst_DataOd"; }
        }

        /// <summary>
        /// DataDo
        /// </summary>
        public static string DataDo
        {
            get { return "jst_DataDo"; }
        }

        /// <summary>
        /// DataLikwidacji
        /// </summary>
        public static string DataLikwidacji
        {
            // DataLikwidacji is a separate date name from DataDo.
            get { return "jst_DataLikwidacji"; }
        }

        /// <summary>
        /// Atrybut
        /// </summary>
        public static string Atrybut
        {
            get { return "jst_Atrybut"; }
        }

        /// <summary>
        /// AdrNazwa
        /// </summary>
        public static string AdrNazwa
        {
            // This starts the run of names whose suffix begins with "Adr". Each is a plain
            // literal, such as "jst_AdrUlica".
            get { return "jst_AdrNazwa"; }
        }

        /// <summary>
        /// AdrNazwaOdbiorca
        /// </summary>
        public static string AdrNazwaOdbiorca
        {
            get { return "jst_AdrNazwaOdbiorca"; }
        }

        /// <summary>
        /// AdrMiejscowosc
        /// </summary>
        public static string AdrMiejscowosc
        {
            get { return "jst_AdrMiejscowosc"; }
        }

        /// <summary>
        /// AdrKodPocztowy
        /// </summary>
        public static string AdrKodPocztowy
        {
            get { return "jst_AdrKodPocztowy"; }
        }

        /// <summary>
        /// AdrUlica
        /// </summary>
        public static string AdrUlica
        {
            get { return "jst_AdrUlica"; }
        }

        /// <summary>
        /// AdrNazwaUrzedu
        /// </summary>
        public static string AdrNazwaUrzedu
        {
            // The Urzedu variants repeat AdrNazwa, AdrMiejscowosc, AdrKodPocztowy and AdrUlica
            // with "Urzedu" appended, as four more literals.
            get { return "jst_AdrNazwaUrzedu"; }
        }

        /// <summary>
        /// AdrMiejscowoscUrzedu
        /// </summary>
        public static string AdrMiejscowoscUrzedu
        {
            get { return "jst_AdrMiejscowoscUrzedu"; }
        }

        /// <summary>
        /// AdrKodPocztowyUrzedu
        /// </summary>
        public static string AdrKodPocztowyUrzedu
        {
            get { return "jst_AdrKodPocztowyUrzedu"; }
        }

        /// <summary>
        /// AdrUlicaUrzedu
        /// </summary>
        public static string AdrUlicaUrzedu
        {
            get { return "jst_AdrUlicaUrzedu"; }
        }

        /// <summary>
        /// AdrTelefon
        /// </summary>
        public static string AdrTelefon
        {
            get { return "jst_AdrTelefon"; }
        }

        /// <summary>
        /// AdrFax
        /// </summary>
        public static string AdrFax
        {
            get { return "jst_AdrFax"; }
        }

        /// <summary>
        /// AdrEmail
        /// </summary>
        public static string AdrEmail
        {
            get { return "jst_AdrEmail"; }
        }

        /// <summary>
        /// OsobaKontaktowa
        /// </summary>
        public static string OsobaKontaktowa
        {
            get { return "jst_OsobaKontaktowa"; }
        }

        /// <summary>
        /// TelefonDoKontaktu
        /// </summary>
        public static string TelefonDoKontaktu
        {
            // TelefonDoKontaktu is separate from AdrTelefon; both are independent literals.
            get { return "jst_TelefonDoKontaktu"; }
        }

        /// <summary>
        /// PrzewRady
        /// </summary>
        public static string PrzewRady
        {
            get { return "jst_PrzewRady"; }
        }

        /// <summary>
        /// PrzewZarzadu
        /// </summary>
        public static string PrzewZarzadu
        {
            get { return "jst_PrzewZarzadu"; }
        }

        /// <summary>
        /// Skarbnik
        /// </summary>
        public static string Skarbnik
        {
            get { return "jst_Skarbnik"; }
        }

        /// <summary>
        /// Kierownik
        /// </summary>
        public static string Kierownik
        {
            get { return "jst_Kierownik"; }
        }

        /// <summary>
        /// NumerRachunku
        /// </summary>
        public static string NumerRachunku
        {
            get { return "jst_NumerRachunku"; }
        }

        /// <summary>
        /// StareID
        /// </summary>
        public static string StareID
        {
            // StareID returns "jst_StareID", a different name from both ID and ConstID.
            get { return "jst_StareID"; }
        }

        /// <summary>
        /// PoprzedniaWersja_jst_ID
        /// </summary>
        public static string PoprzedniaWersja_jst_ID
        {
            // Ends in this class's own ID text, as "jst_PoprzedniaWersja_jst_ID". The suffix is
            // written out, not built from ID.
            get { return "jst_PoprzedniaWersja_jst_ID"; }
        }

        /// <summary>
        /// dz_ID
        /// </summary>
        public static string dz_ID
        {
            // The suffix equals ad_Dzial.ID; roz_ID below has the same shape, with "roz_ID".
            get { return "jst_dz_ID"; }
        }

        /// <summary>
        /// roz_ID
        /// </summary>
        public static string roz_ID
        {
            get { return "jst_roz_ID"; }
        }

        /// <summary>
        /// TypOdbiorcy_slo_ID
        /// </summary>
        public static string TypOdbiorcy_slo_ID
        {
            // TypOdbiorcy_slo_ID is the third "_slo_ID" name in this class, after Typ_slo_ID and
            // Podtyp_slo_ID.
            get { return "jst_TypOdbiorcy_slo_ID"; }
        }

        /// <summary>
        /// JednostkaNadrzedna_jst_ID
        /// </summary>
        public static string JednostkaNadrzedna_jst_ID
        {
            // Another name ending in this class's ID text, here after "JednostkaNadrzedna_".
            get { return "jst_JednostkaNadrzedna_jst_ID"; }
        }

        /// <summary>
        /// Bank
        /// </summary>
        public static string Bank
        {
            get { return "jst_Bank"; }
        }

        /// <summary>
        /// NazwaRachunku
        /// </summary>
        public static string NazwaRachunku
        {
            // NazwaRachunku and NumerRachunku share the "Rachunku" ending but are separate
            // literals, with Bank between them in the class.
            get { return "jst_NazwaRachunku"; }
        }

        /// <summary>
        /// CzescBudzetowa
        /// </summary>
        public static string CzescBudzetowa
        {
            get { return "jst_CzescBudzetowa"; }
        }

        /// <summary>
        /// OrganWykonawczy
        /// </summary>
        public static string OrganWykonawczy_slo_ID
        {
            // The returned text includes "_slo_ID", matching the property name, though the summary
            // above names it OrganWykonawczy.
            get { return "jst_OrganWykonawczy_slo_ID"; }
        }

        /// <summary>
        /// Aktywna
        /// </summary>
        public static string Aktywna
        {
            get { return "jst_Aktywna"; }
        }

        /// <summary>
        /// PodlegaLikwidacji
        /// </summary>
        public static string PodlegaLikwidacji
        {
            get { return "jst_PodlegaLikwidacji"; }
        }

        /// <summary>
        /// API Regon
        /// </summary>
        public static string API_Regon
        {
            // The property name has an underscore where the summary has a space; the string is
            // "jst_API_Regon".
            get { return "jst_API_Regon"; }
        }

        /// <summary>
        /// ZamknietaSystemowo
        /// </summary>
        public static string ZamknietaSystemowo
        {
            // This is the last property. Like Aktywna and PodlegaLikwidacji, it returns the prefix
            // plus its own name.
            get { return "jst_ZamknietaSystemowo"; }
        }

    }
}
