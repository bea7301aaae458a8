using System;
using Flex.Export.Dbf;

namespace Model.Administracja
{
    /// <summary>
    /// One row of the Rb32 export file; same columns and widths as Rb31 except that there is no R5.
    /// </summary>
    class DBFStruct_Rb32 : Field_NAZWAJST
    {
        #region Pola
        /// <summary>
        /// Fields only store values; sizes are defined by the attributes on the properties.
        /// </summary>
        private string _regon;
        private string _wk;
        private string _pk;
        private string _gk;
        private string _gt;
        private string _pt;
        private string _KODMSWIA;
        /// <summary>
        /// Kept as text so the two-character year column keeps leading zeros supplied by the
        /// caller.
        /// </summary>
        private string _rok;
        private string _kwartal;
        /// <summary>
        /// Unassigned, this stays DateTime.MinValue, which is what the date column receives.
        /// </summary>
        private DateTime _dat_skw;
        private string _rodz;
        private string _dzial;
        private string _rozdzial;
        private string _kod;
        private string _par;
        /// <summary>
        /// Decimal amounts default to zero when not set.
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
            set
            {
                this._regon = value;
            }
            get
            {
                return _regon;
            }
        }
        /// <summary>
        /// Kod terytorialnej struktury sprawozdawczej - wojewodztwo - kody wg bazy TERYT
        /// </summary>
        [ExportAsCharacterColumn("WK", 2)]
        public string WK
        {
            set
            {
                this._wk = value;
            }
            get
            {
                return _wk;
            }
        }
        /// <summary>
        /// Kod terytorialnej struktury sprawozdawczej – powiat - kody wg bazy TERYT
        /// </summary>
        [ExportAsCharacterColumn("PK", 2)]
        public string PK
        {
            set
            {
                this._pk = value;
            }
            get
            {
                return _pk;
            }
        }
        /// <summary>
        /// Kod terytorialnej struktury sprawozdawczej - gmina - kody wg bazy TERYT
        /// </summary>
        [ExportAsCharacterColumn("GK", 2)]
        public string GK
        {
            set
            {
                this._gk = value;
            }
            get
            {
                return _gk;
            }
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
            set
            {
                this._gt = value;
            }
            get
            {
                return _gt;
            }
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
            set
            {
                this._pt = value;
            }
            get
            {
                return _pt;
            }
        }
        /// <summary>
        /// Kod jednostki module: BE_KODSAMORZADU, BE_KODZAD1, BE_KODZAD2, BE_KODZAD3, BE_KODZAD5, BE_PLACOWKA
        /// </summary>
        [ExportAsCharacterColumn("KODMSWIA", 4)]
        public string KODMSWIA
        {
            set
            {
                this._KODMSWIA = value;
            }
            get
            {
                return _KODMSWIA;
            }
        }
        /// <summary>
        /// Sprawozdanie za rok ROK_OBR
        /// </summary>
        [ExportAsCharacterColumn("ROK", 2)]
        public string ROK
        {
            set
            {
                this._rok = value;
            }
            get
            {
                return _rok;
            }
        }
        /// <summary>
        /// Kwartał
        /// </summary>
        [ExportAsCharacterColumn("KWARTAL", 5)]
        public string KWARTAL
        {
            set
            {
                this._kwartal = value;
            }
            get
            {
                return _kwartal;
            }
        }
        /// <summary>
        /// Data sporządzenia wyciagu
        /// </summary>
        [ExportAsDateColumn("DAT_SKW")]
        public DateTime DAT_SKW
        {
            set
            {
                this._dat_skw = value;
            }
            get
            {
                return _dat_skw;
            }
        }
        /// <summary>
        /// - rodzaj zadania budzetowego: 
        /// - D - wydatki bieżące na zadania zlecone;
        /// - K - wydatki majątkowe na zadania zlecone; 
        /// </summary>
        [ExportAsCharacterColumn("RODZ", 3)]
        public string RODZ
        {
            set
            {
                this._rodz = value;
            }
            get
            {
                return _rodz;
            }
        }
        /// <summary>
        /// Dział klasyfikacji:
        /// 750 – administracja publiczna; 
        /// 752 – obrona narodowa.
        /// </summary>
        [ExportAsCharacterColumn("DZIAL", 3)]
        public string DZIAL
        {
            set
            {
                this._dzial = value;
            }
            get
            {
                return _dzial;
            }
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
            set
            {
                this._rozdzial = value;
            }
            get
            {
                return _rozdzial;
            }
        }
        /// <summary>
        /// One-character column.
        /// </summary>
        [ExportAsCharacterColumn("KOD", 1)]
        public string KOD
        {
            set
            {
                this._kod = value;
            }
            get
            {
                return _kod;
            }
        }
        /// <summary>
        /// Seven-character column.
        /// </summary>
        [ExportAsCharacterColumn("PAR", 7)]
        public string PAR
        {
            set
            {
                this._par = value;
            }
            get
            {
                return _par;
            }
        }
        /// <summary>
        /// 15 wide with 2 decimals; for example 250 is written as 250.00.
        /// </summary>
        [ExportAsNumericColumn("R1", 15, 2)]
        public decimal R1
        {
            set
            {
                this._r1 = value;
            }
            get
            {
                return _r1;
            }
        }
        /// <summary>
        /// Last amount column in this layout; Rb32 has no R5, unlike Rb31 and Rb33.
        /// </summary>
        [ExportAsNumericColumn("R4", 15, 2)]
        public decimal R4
        {
            set
            {
                this._r4 = value;
            }
            get
            {
                return _r4;
            }
        }

        /// <summary>
        /// One-character column closing the record.
        /// </summary>
        [ExportAsCharacterColumn("PAR4", 1)]
        public string PAR4
        {
            set
            {
                this._par4 = value;
            }
            get
            {
                return _par4;
            }
        }
        #endregion Wlasciwosci
    }
}
