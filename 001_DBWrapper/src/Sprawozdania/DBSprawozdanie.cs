using Velletec.Library.DataAccess;
using System.Data.SqlClient;
using System.Xml.XPath;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
    public partial class DBSprawozdanie : AbstractMSSQLWrapper
    {
        #region Dane

        /// <summary>
        /// Nazwa operacji pobierania danych dotyczących wszystkich sprawozdań.
        /// </summary>
        public const string WSZYSTKIE_DANE = "WszystkieDane";

        /// <summary>
        /// Nazwa operacji pobierania danych dotyczących sprawozdania.
        /// </summary>
        public const string SPRAWOZDANIE = "Sprawozdanie";


        #endregion
        #region Inne

        #region Sprawozdania dotyczące JO

        /// <summary>
        /// The value is an operation name, not a SQL identifier; it must match the key under which
        /// the wrapper registers this operation, so renaming the string breaks lookup.
        /// </summary>
        public const string STWORZ_TABELE_TYMCZASOWA_ADRESAT = "StworzTabeleTymczasowaAdresat";

        public const string WSTAW_JAKO_ADRESATA_ODBIORCE = "WstawJakoAdresataOdbiorce";

        public const string PODAJ_ID_SPRAWOZDANIA_W_OKRESIE = "PodajIdSprawozdaniaWOkresie";

        public const string PODAJ_STATUS_SPRAWOZDANIA = "PodajStatusSprawozdania";

        #region sprawozdania do agregacji

        /// <summary>
        /// Zatwierdzone and Wszystkie pairs differ only in whether unapproved unit reports are
        /// included; keep each list operation consistent with its matching count operation.
        /// </summary>
        public const string SPRAWOZDANIA_JO_DO_AGREGACJI_ZATWIERDZONE = "SprawozdaniaJODoAgregacjiZatwierdzone";

        public const string SPRAWOZDANIA_JO_DO_AGREGACJI_WSZYSTKIE = "SprawozdaniaJODoAgregacjiWszystkie";

        /// <summary>
        /// The constant name says ILOSC_SPRAWOZDAN but the value reads IloscSprawozdaniaJO...; the
        /// value is what is looked up, so keep it exactly as written.
        /// </summary>
        public const string ILOSC_SPRAWOZDAN_JO_DO_AGREGACJI_WSZYSTKIE = "IloscSprawozdaniaJODoAgregacjiWszystkie";

        public const string ILOSC_SPRAWOZDAN_JO_DO_AGREGACJI_ZATWIERDZONE = "IloscSprawozdaniaJODoAgregacjiZatwierdzone";

        #endregion

        #region sprawozdania do wysyłania

        /// <summary>
        /// The Wszystkie and Zaznaczone variants are paired with the LiczbaSprawozdanWPaczce counts
        /// below; changing one of a pair without the other makes the list and its count disagree.
        /// </summary>
        public const string SPRAWOZDANIA_DO_WYSLANIA_WSZYSTKIE_JST = "SprawozdaniaDoWyslaniaWszystkieJST";

        public const string SPRAWOZDANIA_DO_WYSLANIA_ZAZNACZONE_JST = "SprawozdaniaDoWyslaniaZaznaczoneJST";

        public const string LICZBA_SPRAWOZDAN_W_PACZCE_WSZYSTKIE_JST = "LiczbaSprawozdanWPaczceWszystkieJST";

        public const string LICZBA_SPRAWOZDAN_W_PACZCE_ZAZNACZONE_JST = "LiczbaSprawozdanWPaczceZaznaczoneJST";

        #endregion

        #endregion
        #region Sprawozdania dotyczące SOLTENOR

        public const string CZY_DOSTEPNE_GRUPY_PAR = "CzyDostepneGrupyPar";

        public const string SOLTENOR_CZY_DOSTEPNE_GRUPY_PAR = "CzyWTymSOLTENORDostepneGrupyPar";

        public const string SOLTENOR_CZY_DOSTEPNE_GRUPY_PAR_LISTA_SPRAWOZDAN = "CzyWTymSOLTENORDostepneGrupyParListaSprawozdan";

        public const string RB28S_LISTA_WG_SZCZEGOLOWOSCI_Z_POZ = "Rb28sListaWgSzczegolowosciZPozycjami";

        public const string RB50W_LISTA_WG_SZCZEGOLOWOSCI_Z_POZ = "Rb50wListaWgSzczegolowosciZPozycjami";

        public const string RB34s_LISTA_WG_SZCZEGOLOWOSCI_Z_POZ = "Rb34sListaWgSzczegolowosciZPozycjami";

        /// <summary>
        /// One operation name serves both Rb28s and Rb50w listings, unlike the per-report variants
        /// with positions above.
        /// </summary>
        public const string LISTA_WG_SZCZEGOLOWOSCI = "Rb28sRb50wListaWgSzczegolowosci";

        public const string LISTA_ZATWIERDZONYCH = "ListaZatwierdzonych";

        public const string LISTA_FINF = "ListaFinf";

        public const string LISTA_PlanowDoPorownan = "ListaPlanowDoPorownan";

        public const string RB27S_LISTA_PorownaniePlan = "Rb27sPorownaniePlan";

        public const string RB28S_LISTA_PorownaniePlan = "Rb28sPorownaniePlan";

        #endregion
        #endregion
    }
}
