/*
 * Holds a second DBF export record with the same eleven header columns as DBFStruct_Rbuz (same
 * names, widths and types for REGON through WERSJA), followed by thirty-five decimal amounts
 * instead of sixteen. The amounts form five groups of seven: one group with no digit, then groups
 * 1 to 4. Each group uses the suffixes O, PL, EU, US, CH, PW and PWSA in that order. Every
 * property is a plain wrapper over a private field with a column attribute, so nothing here
 * computes, validates or links the groups to each other.
 */
using System;
using Flex.Export.Dbf;

namespace Model.Administracja
{
    /// <summary>
    /// Shares a base with DBFStruct_Rbuz but does not inherit from it, so a change to the header
    /// columns has to be made in both classes.
    /// </summary>
    class DBFStruct_Rbuzsw : Field_NAZWAJST
    {
        /// <summary>
        /// Header codes; the declared widths are 14 for REGON, 2 for WK through PT and for ROK, 4
        /// for KODMSWIA and 5 for KWARTAL, with no length check on assignment.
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
        /// <summary>
        /// Never null; when left unset it holds default(DateTime).
        /// </summary>
        private DateTime _dat_skw;

        /// <summary>
        /// Width 2 with 0 decimals: 0 to 99 fit, while negatives go only down to -9 under the dBase
        /// layout.
        /// </summary>
        private int _wersja;

        /// <summary>
        /// The unnumbered group of seven amounts; the column name is taken from the attribute's
        /// first argument, not from the field or property name.
        /// </summary>
        private decimal _bo;
        private decimal _bpl;
        private decimal _beu;
        private decimal _bus;
        private decimal _bch;
        private decimal _bpw;
        private decimal _bpwsa;
        /// <summary>
        /// Group 1 repeats the same seven suffixes in the same order, and groups 2 to 4 follow the
        /// identical pattern. Adding a suffix therefore means five new fields and five new
        /// properties, one per group.
        /// </summary>
        private decimal _b1o;
        private decimal _b1pl;
        private decimal _b1eu;
        private decimal _b1us;
        private decimal _b1ch;
        private decimal _b1pw;
        private decimal _b1pwsa;
        private decimal _b2o;
        private decimal _b2pl;
        private decimal _b2eu;
        private decimal _b2us;
        private decimal _b2ch;
        private decimal _b2pw;
        private decimal _b2pwsa;
        private decimal _b3o;
        private decimal _b3pl;
        private decimal _b3eu;
        private decimal _b3us;
        private decimal _b3ch;
        private decimal _b3pw;
        private decimal _b3pwsa;
        private decimal _b4o;
        private decimal _b4pl;
        private decimal _b4eu;
        private decimal _b4us;
        private decimal _b4ch;
        private decimal _b4pw;
        private decimal _b4pwsa;
        
        /// <summary>
        /// REGON is the widest text column here at 14 characters; a longer value is still stored
        /// unchanged by this property.
        /// </summary>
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
        [ExportAsDateColumn("DAT_SKW")] 
        public DateTime DAT_SKW { get => _dat_skw; set => _dat_skw = value; }

        [ExportAsNumericColumn("WERSJA", 2, 0)]
        public int WERSJA { get => _wersja; set => _wersja = value; }

        /// <summary>
        /// Every amount is declared as width 15 with 2 decimals, so 123456789012.34 fits and a
        /// larger magnitude does not; a decimal with more than two places is stored as given, since
        /// the property does not round.
        /// </summary>
        [ExportAsNumericColumn("BO", 15, 2)] 
        public decimal BO { get => _bo; set => _bo = value; }
        [ExportAsNumericColumn("BPL", 15, 2)] 
        public decimal BPL { get => _bpl; set => _bpl = value; }
        [ExportAsNumericColumn("BEU", 15, 2)] 
        public decimal BEU { get => _beu; set => _beu = value; }
        [ExportAsNumericColumn("bus", 15, 2)] 
        public decimal BUS { get => _bus; set => _bus = value; }
        [ExportAsNumericColumn("BCH", 15, 2)] 
        public decimal BCH { get => _bch; set => _bch = value; }
        [ExportAsNumericColumn("BPW", 15, 2)] 
        public decimal BPW { get => _bpw; set => _bpw = value; }
        [ExportAsNumericColumn("BPWSA", 15, 2)] 
        public decimal BPWSA { get => _bpwsa; set => _bpwsa = value; }
        [ExportAsNumericColumn("B1O", 15, 2)] 
        public decimal B1O { get => _b1o; set => _b1o = value; }
        [ExportAsNumericColumn("B1PL", 15, 2)] 
        public decimal B1PL { get => _b1pl; set => _b1pl = value; }
        [ExportAsNumericColumn("B1EU", 15, 2)] 
        public decimal B1EU { get => _b1eu; set => _b1eu = value; }
        [ExportAsNumericColumn("b1us", 15, 2)] 
        public decimal B1US { get => _b1us; set => _b1us = value; }
        [ExportAsNumericColumn("B1CH", 15, 2)] 
        public decimal B1CH { get => _b1ch; set => _b1ch = value; }
        [ExportAsNumericColumn("B1PW", 15, 2)] 
        public decimal B1PW { get => _b1pw; set => _b1pw = value; }
        [ExportAsNumericColumn("B1PWSA", 15, 2)] 
        public decimal B1PWSA { get => _b1pwsa; set => _b1pwsa = value; }
        [ExportAsNumericColumn("B2O", 15, 2)] 
        public decimal B2O { get => _b2o; set => _b2o = value; }
        [ExportAsNumericColumn("B2PL", 15, 2)] 
        public decimal B2PL { get => _b2pl; set => _b2pl = value; }
        [ExportAsNumericColumn("B2EU", 15, 2)] 
        public decimal B2EU { get => _b2eu; set => _b2eu = value; }
        [ExportAsNumericColumn("b2us", 15, 2)] 
        public decimal B2US { get => _b2us; set => _b2us = value; }
        [ExportAsNumericColumn("B2CH", 15, 2)] 
        public decimal B2CH { get => _b2ch; set => _b2ch = value; }
        [ExportAsNumericColumn("B2PW", 15, 2)] 
        public decimal B2PW { get => _b2pw; set => _b2pw = value; }
        [ExportAsNumericColumn("B2PWSA", 15, 2)] 
        public decimal B2PWSA { get => _b2pwsa; set => _b2pwsa = value; }
        [ExportAsNumericColumn("B3O", 15, 2)] 
        public decimal B3O { get => _b3o; set => _b3o = value; }
        [ExportAsNumericColumn("B3PL", 15, 2)] 
        public decimal B3PL { get => _b3pl; set => _b3pl = value; }
        [ExportAsNumericColumn("B3EU", 15, 2)] 
        public decimal B3EU { get => _b3eu; set => _b3eu = value; }
        [ExportAsNumericColumn("b3us", 15, 2)] 
        public decimal B3US { get => _b3us; set => _b3us = value; }
        [ExportAsNumericColumn("B3CH", 15, 2)] 
        public decimal B3CH { get => _b3ch; set => _b3ch = value; }
        [ExportAsNumericColumn("B3PW", 15, 2)] 
        public decimal B3PW { get => _b3pw; set => _b3pw = value; }
        [ExportAsNumericColumn("B3PWSA", 15, 2)] 
        public decimal B3PWSA { get => _b3pwsa; set => _b3pwsa = value; }
        [ExportAsNumericColumn("B4O", 15, 2)] 
        public decimal B4O { get => _b4o; set => _b4o = value; }
        [ExportAsNumericColumn("B4PL", 15, 2)] 
        public decimal B4PL { get => _b4pl; set => _b4pl = value; }
        [ExportAsNumericColumn("B4EU", 15, 2)] 
        public decimal B4EU { get => _b4eu; set => _b4eu = value; }
        [ExportAsNumericColumn("b4us", 15, 2)] 
        public decimal B4US { get => _b4us; set => _b4us = value; }
        [ExportAsNumericColumn("B4CH", 15, 2)] 
        public decimal B4CH { get => _b4ch; set => _b4ch = value; }
        [ExportAsNumericColumn("B4PW", 15, 2)] 
        public decimal B4PW { get => _b4pw; set => _b4pw = value; }
        /// <summary>
        /// Last column of the record; like all thirty-five amounts it stays zero when never
        /// assigned.
        /// </summary>
        [ExportAsNumericColumn("B4PWSA", 15, 2)] 
        public decimal B4PWSA { get => _b4pwsa; set => _b4pwsa = value; }

        
    }
}
