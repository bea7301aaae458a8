using System;
using Flex.Export.Dbf;

namespace Model.Administracja
{
    /// <summary>
    /// One row of the Rb34s export file; unlike Rb34 it adds a WERSJA column after DAT_SKW and a
    /// GRUPA column after ROZDZIAL, so column order and count differ from Rb34.
    /// </summary>
    class DBFStruct_Rb34s : Field_NAZWAJST
    {
        #region Pola
        private string _regon;
        private string _wk;
        private string _pk;
        private string _gk;
        private string _gt;
        private string _pt;
        private string _KODMSWIA;
        private string _rok;
        private string _kwartal;
        private DateTime _dat_skw;
        /// <summary>
        /// Integer version number exported as a two-digit numeric column with no decimals, so
        /// values from 0 to 99 fit.
        /// </summary>
        private int _wersja;
        private string _rodz;
        private string _dzial;
        private string _rozdzial;
        /// <summary>
        /// Text of up to five characters, placed between ROZDZIAL and KOD.
        /// </summary>
        private string _grupa;
        private string _kod;
        private string _par;
        /// <summary>
        /// Amounts default to zero if unset.
        /// </summary>
        private decimal _r1;
        private decimal _r4;
        private string _par4;
        #endregion Pola

        #region Wlasciwosci
        /// <summary>
        /// Regon jednostki sprawozdającej
        /// </summary>
        [ExportAsCharacterColumn("REGON", 14)]
        public string REGON
        {
            set { this._regon = value; }
            get { return _regon; }
        }
        /// <summary>
        /// Kod terytorialnej struktury sprawozdawczej - wojewodztwo - kody wg bazy TERYT
        /// </summary>
        [ExportAsCharacterColumn("WK", 2)]
        public string WK
        {
            set { this._wk = value; }
            get { return _wk; }
        }
        /// <summary>
        /// Kod terytorialnej struktury sprawozdawczej – powiat - kody wg bazy TERYT
        /// </summary>
        [ExportAsCharacterColumn("PK", 2)]
        public string PK
        {
            set { this._pk = value; }
            get { return _pk; }
        }
        /// <summary>
        /// Kod terytorialnej struktury sprawozdawczej - gmina - kody wg bazy TERYT
        /// </summary>
        [ExportAsCharacterColumn("GK", 2)]
        public string GK
        {
            set { this._gk = value; }
            get { return _gk; }
        }
        /// <summary>
        /// - Kod terytorialnej struktury statystycznej – rodzaj gminy społeczno-ekonomicznej
        /// 1 - miasta
        /// 2 - obszar wiejski gmin miejsko-wiejskich
        /// 3 - obszar miejski gmin miejsko-wiejskich
        /// 4 - miasto st. woj.
        /// 5 - miasto powyżej 100 tys. ludnosci
        /// 6 - gmina miejska
        /// 7 - gmina wiejska
        /// 8 - gmina miejsko - wiejska
        /// 9 - dzielnica
        /// </summary>
        [ExportAsCharacterColumn("GT", 2)]
        public string GT
        {
            set { this._gt = value; }
            get { return _gt; }
        }
        /// <summary>
        /// Kod terytorialnej struktury statystycznej – charakter terytorialny gmin i powiatów
        /// 1 - miasto
        /// 2 - obszar wiejski gmin miejsko-wiejskich
        /// 3 - obszar miejski gmin miejsko-wiejskich
        /// 4 - miasto stolęczne, siedziba władz woj.
        /// 5 - miasto powyzej 100 tys. ludnosci
        /// 6 - gmina miejska
        /// 7 - gmina wiejska
        /// 8 - gmina miejsko-wiejska
        /// 9 - dzielnica
        /// </summary>
        [ExportAsCharacterColumn("PT", 2)]
        public string PT
        {
            set { this._pt = value; }
            get { return _pt; }
        }
        /// <summary>
        /// Kod jednostki module: BE_KODSAMORZADU, BE_KODZAD1, BE_KODZAD2, BE_KODZAD3, BE_KODZAD5, BE_PLACOWKA
        /// </summary>
        [ExportAsCharacterColumn("KODMSWIA", 4)]
        public string KODMSWIA
        {
            set { this._KODMSWIA = value; }
            get { return _KODMSWIA; }
        }
        /// <summary>
        /// Sprawozdanie za rok ROK_OBR
        /// </summary>
        [ExportAsCharacterColumn("ROK", 2)]
        public string ROK
        {
            set { this._rok = value; }
            get { return _rok; }
        }
        /// <summary>
        /// Kwartał
        /// </summary>
        [ExportAsCharacterColumn("KWARTAL", 5)]
        public string KWARTAL
        {
            set { this._kwartal = value; }
            get { return _kwartal; }
        }
        /// <summary>
        /// Data sporządzenia wyciagu
        /// </summary>
        [ExportAsDateColumn("DAT_SKW")]
        public DateTime DAT_SKW
        {
            set { this._dat_skw = value; }
            get { return _dat_skw; }
        }
        /// <summary>
        /// Numer wersji
        /// </summary>
        [ExportAsNumericColumn("WERSJA", 2, 0)]
        public int WERSJA
        {
            set { this._wersja = value; }
            get { return _wersja; }
        }
        /// <summary>
        /// - rodzaj zadania budzetowego: 
        /// - D - wydatki bieżące na zadania zlecone;
        /// - K - wydatki majątkowe na zadania zlecone; 
        /// </summary>
        [ExportAsCharacterColumn("RODZ", 3)]
        public string RODZ
        {
            set { this._rodz = value; }
            get { return _rodz; }
        }
        /// <summary>
        /// Dział klasyfikacji:
        /// 750 – administracja publiczna; 
        /// 752 – obrona narodowa.
        /// </summary>
        [ExportAsCharacterColumn("DZIAL", 3)]
        public string DZIAL
        {
            set { this._dzial = value; }
            get { return _dzial; }
        }
        /// <summary>
        /// Rozdział klasyfikacji:
        /// 75011 – urzędy wojewódzkie; 
        /// 75019 – rady wojewódzkie; 
        /// 75020 – starostwa powiatowe;
        /// 75056 – spis powszechny i inne.
        /// </summary>
        [ExportAsCharacterColumn("ROZDZIAL", 5)]
        public string ROZDZIAL
        {
            set { this._rozdzial = value; }
            get { return _rozdzial; }
        }
        /// <summary>
        /// Grupa wydatków klasyfikacji budzetowej z wiersza w formularzu
        /// </summary>
        [ExportAsCharacterColumn("GRUPA", 5)]
        public string GRUPA
        {
            set { this._grupa = value; }
            get { return _grupa; }
        }
        [ExportAsCharacterColumn("KOD", 1)]
        public string KOD
        {
            set { this._kod = value; }
            get { return _kod; }
        }
        [ExportAsCharacterColumn("PAR", 7)]
        public string PAR
        {
            set { this._par = value; }
            get { return _par; }
        }
        /// <summary>
        /// Kwota ogołem
        /// </summary>
        [ExportAsNumericColumn("R1", 15, 2)]
        public decimal R1
        {
            set { this._r1 = value; }
            get { return _r1; }
        }
        /// <summary>
        /// W tym z podatków i opłat
        /// </summary>
        [ExportAsNumericColumn("R4", 15, 2)]
        public decimal R4
        {
            set { this._r4 = value; }
            get { return _r4; }
        }
        /// <summary>
        /// Pole rozliczeniowe: 
        /// b) 1 - wynik sumowania wydatków majątkowych - wiersze: 41, 42, 43, 44, 45, 46;
        /// 0 - pozostałe grupy wydatków.
        /// </summary>
        [ExportAsCharacterColumn("PAR4", 1)]
        public string PAR4
        {
            set { this._par4 = value; }
            get { return _par4; }
        }
        #endregion Wlasciwosci
    }
}
