using System;
using Flex.Export.Dbf;

namespace Model.Administracja
{
    /// <summary>
    /// One row of the Rb31 export file; each attributed property becomes a column with the name and
    /// width in its attribute, so renaming a column string or changing a size changes the file
    /// layout the receiver expects.
    /// </summary>
    class DBFStruct_Rb31 : Field_NAZWAJST
    {
        #region Pola
        /// <summary>
        /// Backing fields hold whatever is assigned; no length or format check happens here, so
        /// widths are enforced only by the export attributes, if at all.
        /// </summary>
        private string _regon;
        private string _wk;
        private string _pk;
        private string _gk;
        private string _gt;
        private string _pt;
        private string _KODMSWIA;
        /// <summary>
        /// Stored as text rather than a number so the two-character column keeps any leading zero
        /// the caller supplies.
        /// </summary>
        private string _rok;
        private string _kwartal;
        /// <summary>
        /// A DateTime is a value type, so an unset row carries DateTime.MinValue rather than null
        /// into the date column.
        /// </summary>
        private DateTime _dat_skw;
        private string _rodz;
        private string _dzial;
        private string _rozdzial;
        private string _kod;
        private string _par;
        /// <summary>
        /// Decimals default to zero, so a row with no amount assigned still exports 0 in these
        /// columns rather than an empty value.
        /// </summary>
        private decimal _r1;
        private decimal _r4;
        private decimal _r5;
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
        /// KOD and PAR4 are one character wide; a longer value does not fit the declared column.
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
        /// PAR is seven characters wide, wider than DZIAL (3) or ROZDZIAL (5).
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
        /// Numeric column of width 15 with 2 decimals; for example 1234.5 is written with two
        /// decimal places as 1234.50, and the whole figure must fit in 15 positions including the
        /// point.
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
        /// Same 15,2 layout as R1; this layout has R1, R4 and R5 but no R2 or R3.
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
        /// R5 is present here and in Rb33 but not in Rb32 or Rb34, so those two files have one
        /// fewer amount column.
        /// </summary>
        [ExportAsNumericColumn("R5", 15, 2)]
        public decimal R5
        {
            set
            {
                this._r5 = value;
            }
            get
            {
                return _r5;
            }
        }
        /// <summary>
        /// Last column of the record.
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
