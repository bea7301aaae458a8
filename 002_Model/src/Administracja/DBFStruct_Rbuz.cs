/*
 * Holds one record for DBF export as a plain property bag. Each public property wraps a private
 * field and carries an attribute giving a column name and its size. The record has no logic or
 * checks of its own. Eleven header columns (text codes, a date and a small integer) come before
 * sixteen decimal amounts that share one numeric layout. Values never set keep their defaults:
 * null for strings, zero for numbers, default(DateTime) for the date.
 */
using System;
using Flex.Export.Dbf;

namespace Model.Administracja
{
    /// <summary>
    /// Internal, since no access modifier is given; the columns declared here come in addition to
    /// whatever Field_NAZWAJST supplies.
    /// </summary>
    class DBFStruct_Rbuz : Field_NAZWAJST
    {
        /// <summary>
        /// Text codes whose declared widths run from 2 up to 14 for REGON; nothing here checks a
        /// value's length before storing it.
        /// </summary>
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
        /// Declared as width 2 with no decimals, so under the dBase numeric layout it fits 0 to 99,
        /// or only down to -9 once a sign takes a place.
        /// </summary>
        private int _wersja;

        /// <summary>
        /// Sixteen amounts, each declared as width 15 with 2 decimals; the point and two decimals
        /// take three places, leaving twelve integer digits, e.g. 999999999999.99.
        /// </summary>
        private decimal _z;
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

        [ExportAsCharacterColumn("REGON", 14)] 
        public string REGON { get => _regon; set => _regon = value; }
        [ExportAsCharacterColumn("WK", 2)] 
        public string WK { get => _wk; set => _wk = value; }
        [ExportAsCharacterColumn("PK", 2)] 
        public string PK { get => _pk; set => _pk = value; }
        [ExportAsCharacterColumn("GK", 2)] 
        public string GK { get => _gk; set => _gk = value; }
        [ExportAsCharacterColumn("GT", 2)] 
        public string GT { get => _gt; set => _gt = value; }
        [ExportAsCharacterColumn("PT", 2)] 
        public string PT { get => _pt; set => _pt = value; }
        [ExportAsCharacterColumn("KODMSWIA", 4)] 
        public string KODMSWIA { get => _KODMSWIA; set => _KODMSWIA = value; }
        [ExportAsCharacterColumn("ROK", 2)] 
        public string ROK { get => _rok; set => _rok = value; }
        [ExportAsCharacterColumn("KWARTAL", 5)] 
        public string KWARTAL { get => _kwartal; set => _kwartal = value; }
        /// <summary>
        /// DateTime is a value type, so an unset date is default(DateTime) rather than null.
        /// </summary>
        [ExportAsDateColumn("DAT_SKW")] 
        public DateTime DAT_SKW { get => _dat_skw; set => _dat_skw = value; }

        [ExportAsNumericColumn("WERSJA", 2, 0)]
        public int WERSJA { get => _wersja; set => _wersja = value; }

        [ExportAsNumericColumn("Z", 15, 2)] 
        public decimal Z { get => _z; set => _z = value; }
        [ExportAsNumericColumn("KO", 15, 2)] 
        public decimal KO { get => _ko; set => _ko = value; }
        [ExportAsNumericColumn("KFP", 15, 2)] 
        public decimal KFP { get => _kfp; set => _kfp = value; }
        [ExportAsNumericColumn("kg1", 15, 2)] 
        public decimal KG1 { get => _kg1; set => _kg1 = value; }
        [ExportAsNumericColumn("KG2", 15, 2)] 
        public decimal KG2 { get => _kg2; set => _kg2 = value; }
        [ExportAsNumericColumn("KG3", 15, 2)] 
        public decimal KG3 { get => _kg3; set => _kg3 = value; }
        [ExportAsNumericColumn("KG4", 15, 2)] 
        public decimal KG4 { get => _kg4; set => _kg4 = value; }
        [ExportAsNumericColumn("KBC", 15, 2)] 
        public decimal KBC { get => _kbc; set => _kbc = value; }
        [ExportAsNumericColumn("KBK", 15, 2)] 
        public decimal KBK { get => _kbk; set => _kbk = value; }
        [ExportAsNumericColumn("KIF", 15, 2)] 
        public decimal KIF { get => _kif; set => _kif = value; }
        [ExportAsNumericColumn("KPN", 15, 2)] 
        public decimal KPN { get => _kpn; set => _kpn = value; }
        [ExportAsNumericColumn("KGD", 15, 2)] 
        public decimal KGD { get => _kgd; set => _kgd = value; }
        [ExportAsNumericColumn("KIN", 15, 2)] 
        public decimal KIN { get => _kin; set => _kin = value; }
        [ExportAsNumericColumn("ZO", 15, 2)] 
        public decimal ZO { get => _zo; set => _zo = value; }
        [ExportAsNumericColumn("ZSE", 15, 2)] 
        public decimal ZSE { get => _zse; set => _zse = value; }
        [ExportAsNumericColumn("ZPZ", 15, 2)] 
        public decimal ZPZ { get => _zpz; set => _zpz = value; }
    }
}
