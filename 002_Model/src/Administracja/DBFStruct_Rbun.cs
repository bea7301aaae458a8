using System;
using Flex.Export.Dbf;

namespace Model.Administracja
{
    /// <summary>
    /// One row of the Rbun export file; it shares the header columns and WERSJA with Rb34s but
    /// replaces the classification and R columns with sixteen amount columns.
    /// </summary>
    class DBFStruct_Rbun : Field_NAZWAJST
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
        /// Exported with width 2 and no decimals, so 0 to 99 fits.
        /// </summary>
        private int _wersja;
        /// <summary>
        /// All amount fields are decimals that default to zero, so any column left unset exports as
        /// 0.
        /// </summary>
        private decimal _n;
        private decimal _ko;
        private decimal _kfp;
        private decimal _kg1;
        private decimal _kg2;
        private decimal _kg3;
        private decimal _kg4;
        private decimal _kbc;
        private decimal _kbk;
        private decimal _kif;
        private decimal _kpn;
        private decimal _kgd;
        private decimal _kin;
        private decimal _zo;
        private decimal _zse;
        private decimal _zpz;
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
        /// Every amount column in this layout uses width 15 with 2 decimals; for example 42 is
        /// written as 42.00.
        /// </summary>
        [ExportAsNumericColumn("N", 15, 2)]
        public decimal N
        {
            set { this._n = value; }
            get { return _n; }
        }
        [ExportAsNumericColumn("KO", 15, 2)]
        public decimal KO
        {
            set { this._ko = value; }
            get { return _ko; }
        }
        [ExportAsNumericColumn("KFP", 15, 2)]
        public decimal KFP
        {
            set { this._kfp = value; }
            get { return _kfp; }
        }
        [ExportAsNumericColumn("KG1", 15, 2)]
        public decimal KG1
        {
            set { this._kg1 = value; }
            get { return _kg1; }
        }
        [ExportAsNumericColumn("KG2", 15, 2)]
        public decimal KG2
        {
            set { this._kg2 = value; }
            get { return _kg2; }
        }
        [ExportAsNumericColumn("KG3", 15, 2)]
        public decimal KG3
        {
            set { this._kg3 = value; }
            get { return _kg3; }
        }
        [ExportAsNumericColumn("KG4", 15, 2)]
        public decimal KG4
        {
            set { this._kg4 = value; }
            get { return _kg4; }
        }
        [ExportAsNumericColumn("KBC", 15, 2)]
        public decimal KBC
        {
            set { this._kbc = value; }
            get { return _kbc; }
        }
        [ExportAsNumericColumn("KBK", 15, 2)]
        public decimal KBK
        {
            set { this._kbk = value; }
            get { return _kbk; }
        }
        [ExportAsNumericColumn("KIF", 15, 2)]
        public decimal KIF
        {
            set { this._kif = value; }
            get { return _kif; }
        }
        [ExportAsNumericColumn("KPN", 15, 2)]
        public decimal KPN
        {
            set { this._kpn = value; }
            get { return _kpn; }
        }
        [ExportAsNumericColumn("KGD", 15, 2)]
        public decimal KGD
        {
            set { this._kgd = value; }
            get { return _kgd; }
        }
        [ExportAsNumericColumn("KIN", 15, 2)]
        public decimal KIN
        {
            set { this._kin = value; }
            get { return _kin; }
        }
        [ExportAsNumericColumn("ZO", 15, 2)]
        public decimal ZO
        {
            set { this._zo = value; }
            get { return _zo; }
        }
        [ExportAsNumericColumn("ZSE", 15, 2)]
        public decimal ZSE
        {
            set { this._zse = value; }
            get { return _zse; }
        }
        /// <summary>
        /// Last column of the record; the order of these properties is the order the amount columns
        /// follow.
        /// </summary>
        [ExportAsNumericColumn("ZPZ", 15, 2)]
        public decimal ZPZ
        {
            set { this._zpz = value; }
            get { return _zpz; }
        }
        #endregion Wlasciwosci
    }
}
