/*
 * Defines the row layouts of five DBF export formats, one class per format, each deriving from
 * Field_NAZWAJST. Every public property is one column, and its attribute gives the column name
 * and, for character and numeric columns, the width and decimal places. All five classes repeat
 * the same header columns, REGON through DAT_SKW. Four of them follow that with WERSJA. The
 * format-specific columns come after the header. The header members are copied into each class
 * rather than inherited, so a change to a shared column must be repeated in every class for the
 * formats to stay consistent.
 */
using System;
using Excel = Microsoft.Office.Interop.Excel;
using Flex.Export.Dbf;

namespace Model.Administracja
{
    #region klasy do eksportu i formatów plików

    /// <summary>
    /// Row layout made of the shared header, WERSJA and 28 amount columns. The amounts form four
    /// blocks, B1 to B4, and each block has the same seven suffixes: O, FP, G1, G2, G3, G4 and PP.
    /// All 28 columns are declared as 15,2.
    /// </summary>
    internal class DBFStruct_Rbnpg : Field_NAZWAJST
    {
        /// <summary>
        /// Character column of width 14. In the dBASE character layout a shorter value is padded
        /// with spaces to the full width. How a longer value is handled depends on the exporter, so
        /// callers should not rely on it.
        /// </summary>
        private string _regon;

        [ExportAsCharacterColumn("REGON", 14)]
        public string REGON
        {
            get { return _regon; }
            set { _regon = value; }
        }

        /// <summary>
        /// WK, PK, GK, GT and PT are five consecutive character columns, each two characters wide.
        /// They have identical declarations in all five classes.
        /// </summary>
        private string _wk;

        [ExportAsCharacterColumn("WK", 2)]
        public string WK
        {
            get { return _wk; }
            set { _wk = value; }
        }

        private string _pk;

        [ExportAsCharacterColumn("PK", 2)]
        public string PK
        {
            get { return _pk; }
            set { _pk = value; }
        }

        private string _gk;

        [ExportAsCharacterColumn("GK", 2)]
        public string GK
        {
            get { return _gk; }
            set { _gk = value; }
        }

        private string _gt;

        [ExportAsCharacterColumn("GT", 2)]
        public string GT
        {
            get { return _gt; }
            set { _gt = value; }
        }

        private string _pt;

        [ExportAsCharacterColumn("PT", 2)]
        public string PT
        {
            get { return _pt; }
            set { _pt = value; }
        }

        private string _KODMSWIA;

        /// <summary>
        /// Four-character column, the widest header code after REGON and KWARTAL.
        /// </summary>
        [ExportAsCharacterColumn("KODMSWIA", 4)]
        public string KODMSWIA
        {
            get { return _KODMSWIA; }
            set { _KODMSWIA = value; }
        }

        private string _rok;

        /// <summary>
        /// Only two characters are reserved here. A value assigned to ROK must already fit that
        /// width before export.
        /// </summary>
        [ExportAsCharacterColumn("ROK", 2)]
        public string ROK
        {
            get { return _rok; }
            set { _rok = value; }
        }

        private string _kwartal;

        /// <summary>
        /// Five characters wide, so KWARTAL holds a short string rather than a number. Nothing in
        /// this class checks its contents.
        /// </summary>
        [ExportAsCharacterColumn("KWARTAL", 5)]
        public string KWARTAL
        {
            get { return _kwartal; }
            set { _kwartal = value; }
        }

        private DateTime _dat_skw;

        /// <summary>
        /// Date columns take no width because a dBASE date field has a fixed width of eight
        /// characters (YYYYMMDD). DateTime is a value type, so a row that never sets DAT_SKW
        /// carries DateTime.MinValue, not an empty date.
        /// </summary>
        [ExportAsDateColumn("DAT_SKW")]
        public DateTime DAT_SKW
        {
            get { return _dat_skw; }
            set { _dat_skw = value; }
        }

        private int _wersja;

        /// <summary>
        /// Declared as 2,0 and backed by an int. The column has two character positions and no
        /// decimals, so non-negative values from 0 to 99 fit.
        /// </summary>
        [ExportAsNumericColumn("WERSJA", 2, 0)]
        public int WERSJA
        {
            get { return _wersja; }
            set { _wersja = value; }
        }

        private decimal _b1o;

        /// <summary>
        /// In the dBASE numeric layout the width counts the decimal point and any minus sign. With
        /// 15,2, two positions hold the decimals and one holds the point, which leaves 12 for the
        /// integer part. The largest value is therefore 999999999999.99, and a negative value gives
        /// one of those 12 positions to its sign.
        /// </summary>
        [ExportAsNumericColumn("B1O", 15, 2)]
        public decimal B1O
        {
            get { return _b1o; }
            set { _b1o = value; }
        }

        private decimal _b1fp;

        [ExportAsNumericColumn("B1FP", 15, 2)]
        public decimal B1FP
        {
            get { return _b1fp; }
            set { _b1fp = value; }
        }

        private decimal _b1g1;

        [ExportAsNumericColumn("B1G1", 15, 2)]
        public decimal B1G1
        {
            get { return _b1g1; }
            set { _b1g1 = value; }
        }

        private decimal _b1g2;

        [ExportAsNumericColumn("B1G2", 15, 2)]
        public decimal B1G2
        {
            get { return _b1g2; }
            set { _b1g2 = value; }
        }

        private decimal _b1g3;

        [ExportAsNumericColumn("B1G3", 15, 2)]
        public decimal B1G3
        {
            get { return _b1g3; }
            set { _b1g3 = value; }
        }

        private decimal _b1g4;

        [ExportAsNumericColumn("B1G4", 15, 2)]
        public decimal B1G4
        {
            get { return _b1g4; }
            set { _b1g4 = value; }
        }

        private decimal _b1pp;

        [ExportAsNumericColumn("B1PP", 15, 2)]
        public decimal B1PP
        {
            get { return _b1pp; }
            set { _b1pp = value; }
        }

        private decimal _b2o;

        /// <summary>
        /// Second block, with the same seven suffixes and the same 15,2 format as the B1 block
        /// above.
        /// </summary>
        [ExportAsNumericColumn("B2O", 15, 2)]
        public decimal B2O
        {
            get { return _b2o; }
            set { _b2o = value; }
        }

        private decimal _b2fp;

        [ExportAsNumericColumn("B2FP", 15, 2)]
        public decimal B2FP
        {
            get { return _b2fp; }
            set { _b2fp = value; }
        }

        private decimal _b2g1;

        [ExportAsNumericColumn("B2G1", 15, 2)]
        public decimal B2G1
        {
            get { return _b2g1; }
            set { _b2g1 = value; }
        }

        private decimal _b2g2;

        [ExportAsNumericColumn("B2G2", 15, 2)]
        public decimal B2G2
        {
            get { return _b2g2; }
            set { _b2g2 = value; }
        }

        private decimal _b2g3;

        [ExportAsNumericColumn("B2G3", 15, 2)]
        public decimal B2G3
        {
            get { return _b2g3; }
            set { _b2g3 = value; }
        }

        private decimal _b2g4;

        [ExportAsNumericColumn("B2G4", 15, 2)]
        public decimal B2G4
        {
            get { return _b2g4; }
            set { _b2g4 = value; }
        }

        private decimal _b2pp;

        [ExportAsNumericColumn("B2PP", 15, 2)]
        public decimal B2PP
        {
            get { return _b2pp; }
            set { _b2pp = value; }
        }

        private decimal _b3o;

        /// <summary>
        /// Third block, declared exactly like B1 and B2.
        /// </summary>
        [ExportAsNumericColumn("B3O", 15, 2)]
        public decimal B3O
        {
            get { return _b3o; }
            set { _b3o = value; }
        }

        private decimal _b3fp;

        [ExportAsNumericColumn("B3FP", 15, 2)]
        public decimal B3FP
        {
            get { return _b3fp; }
            set { _b3fp = value; }
        }

        private decimal _b3g1;

        [ExportAsNumericColumn("B3G1", 15, 2)]
        public decimal B3G1
        {
            get { return _b3g1; }
            set { _b3g1 = value; }
        }

        private decimal _b3g2;

        [ExportAsNumericColumn("B3G2", 15, 2)]
        public decimal B3G2
        {
            get { return _b3g2; }
            set { _b3g2 = value; }
        }

        private decimal _b3g3;

        [ExportAsNumericColumn("B3G3", 15, 2)]
        public decimal B3G3
        {
            get { return _b3g3; }
            set { _b3g3 = value; }
        }

        private decimal _b3g4;

        [ExportAsNumericColumn("B3G4", 15, 2)]
        public decimal B3G4
        {
            get { return _b3g4; }
            set { _b3g4 = value; }
        }

        private decimal _b3pp;

        [ExportAsNumericColumn("B3PP", 15, 2)]
        public decimal B3PP
        {
            get { return _b3pp; }
            set { _b3pp = value; }
        }

        private decimal _b4o;

        /// <summary>
        /// Fourth and last block of the series. Adding a fifth block would mean declaring seven
        /// more field and property pairs by hand.
        /// </summary>
        [ExportAsNumericColumn("B4O", 15, 2)]
        public decimal B4O
        {
            get { return _b4o; }
            set { _b4o = value; }
        }

        private decimal _b4fp;

        [ExportAsNumericColumn("B4FP", 15, 2)]
        public decimal B4FP
        {
            get { return _b4fp; }
            set { _b4fp = value; }
        }

        private decimal _b4g1;

        [ExportAsNumericColumn("B4G1", 15, 2)]
        public decimal B4G1
        {
            get { return _b4g1; }
            set { _b4g1 = value; }
        }

        private decimal _b4g2;

        [ExportAsNumericColumn("B4G2", 15, 2)]
        public decimal B4G2
        {
            get { return _b4g2; }
            set { _b4g2 = value; }
        }

        private decimal _b4g3;

        [ExportAsNumericColumn("B4G3", 15, 2)]
        public decimal B4G3
        {
            get { return _b4g3; }
            set { _b4g3 = value; }
        }

        private decimal _b4g4;

        [ExportAsNumericColumn("B4G4", 15, 2)]
        public decimal B4G4
        {
            get { return _b4g4; }
            set { _b4g4 = value; }
        }

        private decimal _b4pp;

        /// <summary>
        /// Closes the B4 block and the class. There are no computed or derived members, so every
        /// value comes from whoever fills the row.
        /// </summary>
        [ExportAsNumericColumn("B4PP", 15, 2)]
        public decimal B4PP
        {
            get { return _b4pp; }
            set { _b4pp = value; }
        }
    }

    /// <summary>
    /// Row layout made of the shared header, WERSJA, the LP column and twelve 15,2 amount columns.
    /// The amount names form three groups of four: KPB, KPBD, KPI and KPID, then the same names
    /// with suffix 1, then with suffix 2.
    /// </summary>
    internal class DBFStruct_Rbzkp : Field_NAZWAJST
    {
        private string _regon;

        [ExportAsCharacterColumn("REGON", 14)]
        public string REGON
        {
            get { return _regon; }
            set { _regon = value; }
        }

        private string _wk;

        [ExportAsCharacterColumn("WK", 2)]
        public string WK
        {
            get { return _wk; }
            set { _wk = value; }
        }

        private string _pk;

        [ExportAsCharacterColumn("PK", 2)]
        public string PK
        {
            get { return _pk; }
            set { _pk = value; }
        }

        private string _gk;

        [ExportAsCharacterColumn("GK", 2)]
        public string GK
        {
            get { return _gk; }
            set { _gk = value; }
        }

        private string _gt;

        [ExportAsCharacterColumn("GT", 2)]
        public string GT
        {
            get { return _gt; }
            set { _gt = value; }
        }

        private string _pt;

        [ExportAsCharacterColumn("PT", 2)]
        public string PT
        {
            get { return _pt; }
            set { _pt = value; }
        }

        private string _KODMSWIA;

        [ExportAsCharacterColumn("KODMSWIA", 4)]
        public string KODMSWIA
        {
            get { return _KODMSWIA; }
            set { _KODMSWIA = value; }
        }

        private string _rok;

        [ExportAsCharacterColumn("ROK", 2)]
        public string ROK
        {
            get { return _rok; }
            set { _rok = value; }
        }

        private string _kwartal;

        [ExportAsCharacterColumn("KWARTAL", 5)]
        public string KWARTAL
        {
            get { return _kwartal; }
            set { _kwartal = value; }
        }

        private DateTime _dat_skw;

        [ExportAsDateColumn("DAT_SKW")]
        public DateTime DAT_SKW
        {
            get { return _dat_skw; }
            set { _dat_skw = value; }
        }

        private int _wersja;

        [ExportAsNumericColumn("WERSJA", 2, 0)]
        public int WERSJA
        {
            get { return _wersja; }
            set { _wersja = value; }
        }

        private decimal _lp;

        /// <summary>
        /// Declared as 3,0, so the column fits non-negative whole numbers up to 999. The backing
        /// type is decimal, so the property accepts fractions that a zero-decimal column cannot
        /// show.
        /// </summary>
        [ExportAsNumericColumn("LP", 3, 0)]
        public decimal LP
        {
            get { return _lp; }
            set { _lp = value; }
        }

        private decimal _kpb;

        /// <summary>
        /// First group of four amounts. Each name appears once without and once with a trailing D:
        /// KPB, KPBD, KPI, KPID.
        /// </summary>
        [ExportAsNumericColumn("KPB", 15, 2)]
        public decimal KPB
        {
            get { return _kpb; }
            set { _kpb = value; }
        }

        private decimal _kpbd;

        [ExportAsNumericColumn("KPBD", 15, 2)]
        public decimal KPBD
        {
            get { return _kpbd; }
            set { _kpbd = value; }
        }

        private decimal _kpi;

        [ExportAsNumericColumn("KPI", 15, 2)]
        public decimal KPI
        {
            get { return _kpi; }
            set { _kpi = value; }
        }

        private decimal _kpid;

        [ExportAsNumericColumn("KPID", 15, 2)]
        public decimal KPID
        {
            get { return _kpid; }
            set { _kpid = value; }
        }

        private decimal _kpb1;

        /// <summary>
        /// Second group, repeating the first group's pattern with 1 inserted before the trailing D.
        /// </summary>
        [ExportAsNumericColumn("KPB1", 15, 2)]
        public decimal KPB1
        {
            get { return _kpb1; }
            set { _kpb1 = value; }
        }

        private decimal _kpb1d;

        [ExportAsNumericColumn("KPB1D", 15, 2)]
        public decimal KPB1D
        {
            get { return _kpb1d; }
            set { _kpb1d = value; }
        }

        private decimal _kpi1;

        [ExportAsNumericColumn("KPI1", 15, 2)]
        public decimal KPI1
        {
            get { return _kpi1; }
            set { _kpi1 = value; }
        }

        private decimal _kpi1d;

        [ExportAsNumericColumn("KPI1D", 15, 2)]
        public decimal KPI1D
        {
            get { return _kpi1d; }
            set { _kpi1d = value; }
        }

        private decimal _kpb2;

        /// <summary>
        /// Third group, identical in layout to the second but with 2 in place of 1.
        /// </summary>
        [ExportAsNumericColumn("KPB2", 15, 2)]
        public decimal KPB2
        {
            get { return _kpb2; }
            set { _kpb2 = value; }
        }

        private decimal _kpb2d;

        [ExportAsNumericColumn("KPB2D", 15, 2)]
        public decimal KPB2D
        {
            get { return _kpb2d; }
            set { _kpb2d = value; }
        }

        private decimal _kpi2;

        [ExportAsNumericColumn("KPI2", 15, 2)]
        public decimal KPI2
        {
            get { return _kpi2; }
            set { _kpi2 = value; }
        }

        private decimal _kpi2d;

        [ExportAsNumericColumn("KPI2D", 15, 2)]
        public decimal KPI2D
        {
            get { return _kpi2d; }
            set { _kpi2d = value; }
        }
    }

    /// <summary>
    /// Row layout made of the shared header, WERSJA, LP and two parallel groups, A and B. Each
    /// group has one 15,2 amount (N), three dates (P, S, Z) and one 2,0 number (U), giving ten
    /// columns after LP.
    /// </summary>
    internal class DBFStruct_Rbzzu : Field_NAZWAJST
    {
        private string _regon;

        [ExportAsCharacterColumn("REGON", 14)]
        public string REGON
        {
            get { return _regon; }
            set { _regon = value; }
        }

        private string _wk;

        [ExportAsCharacterColumn("WK", 2)]
        public string WK
        {
            get { return _wk; }
            set { _wk = value; }
        }

        private string _pk;

        [ExportAsCharacterColumn("PK", 2)]
        public string PK
        {
            get { return _pk; }
            set { _pk = value; }
        }

        private string _gk;

        [ExportAsCharacterColumn("GK", 2)]
        public string GK
        {
            get { return _gk; }
            set { _gk = value; }
        }

        private string _gt;

        [ExportAsCharacterColumn("GT", 2)]
        public string GT
        {
            get { return _gt; }
            set { _gt = value; }
        }

        private string _pt;

        [ExportAsCharacterColumn("PT", 2)]
        public string PT
        {
            get { return _pt; }
            set { _pt = value; }
        }

        private string _KODMSWIA;

        [ExportAsCharacterColumn("KODMSWIA", 4)]
        public string KODMSWIA
        {
            get { return _KODMSWIA; }
            set { _KODMSWIA = value; }
        }

        private string _rok;

        [ExportAsCharacterColumn("ROK", 2)]
        public string ROK
        {
            get { return _rok; }
            set { _rok = value; }
        }

        private string _kwartal;

        [ExportAsCharacterColumn("KWARTAL", 5)]
        public string KWARTAL
        {
            get { return _kwartal; }
            set { _kwartal = value; }
        }

        private DateTime _dat_skw;

        [ExportAsDateColumn("DAT_SKW")]
        public DateTime DAT_SKW
        {
            get { return _dat_skw; }
            set { _dat_skw = value; }
        }

        private int _wersja;

        [ExportAsNumericColumn("WERSJA", 2, 0)]
        public int WERSJA
        {
            get { return _wersja; }
            set { _wersja = value; }
        }

        private decimal _lp;

        /// <summary>
        /// Declared as 5,0 here but as 3,0 in DBFStruct_Rbzkp. Values up to 99999 fit this column,
        /// so the two LP columns are not interchangeable.
        /// </summary>
        [ExportAsNumericColumn("LP", 5, 0)]
        public decimal LP
        {
            get { return _lp; }
            set { _lp = value; }
        }

        private decimal _ZBAN;

        /// <summary>
        /// First column of group A, an amount in the same 15,2 format as the amount columns of the
        /// other classes.
        /// </summary>
        [ExportAsNumericColumn("ZBAN", 15, 2)]
        public decimal ZBAN
        {
            get { return _ZBAN; }
            set { _ZBAN = value; }
        }

        private DateTime _ZBAP;

        /// <summary>
        /// ZBAP, ZBAS and ZBAZ are three eight-character date columns. An unassigned date still
        /// exports as DateTime.MinValue, so rows without a date here need a caller-side decision.
        /// </summary>
        [ExportAsDateColumn("ZBAP")]
        public DateTime ZBAP
        {
            get { return _ZBAP; }
            set { _ZBAP = value; }
        }

        private DateTime _ZBAS;

        [ExportAsDateColumn("ZBAS")]
        public DateTime ZBAS
        {
            get { return _ZBAS; }
            set { _ZBAS = value; }
        }

        private DateTime _ZBAZ;

        [ExportAsDateColumn("ZBAZ")]
        public DateTime ZBAZ
        {
            get { return _ZBAZ; }
            set { _ZBAZ = value; }
        }

        private decimal _ZBAU;

        /// <summary>
        /// Two positions and no decimals, so whole numbers from 0 to 99 fit. The backing type is
        /// decimal, unlike WERSJA, which uses int for the same 2,0 shape.
        /// </summary>
        [ExportAsNumericColumn("ZBAU", 2, 0)]
        public decimal ZBAU
        {
            get { return _ZBAU; }
            set { _ZBAU = value; }
        }

        private decimal _ZBBN;

        /// <summary>
        /// Group B mirrors group A column for column, with the letter A replaced by B in each name.
        /// </summary>
        [ExportAsNumericColumn("ZBBN", 15, 2)]
        public decimal ZBBN
        {
            get { return _ZBBN; }
            set { _ZBBN = value; }
        }

        private DateTime _ZBBP;

        [ExportAsDateColumn("ZBBP")]
        public DateTime ZBBP
        {
            get { return _ZBBP; }
            set { _ZBBP = value; }
        }

        private DateTime _ZBBS;

        [ExportAsDateColumn("ZBBS")]
        public DateTime ZBBS
        {
            get { return _ZBBS; }
            set { _ZBBS = value; }
        }

        private DateTime _ZBBZ;

        [ExportAsDateColumn("ZBBZ")]
        public DateTime ZBBZ
        {
            get { return _ZBBZ; }
            set { _ZBBZ = value; }
        }

        private decimal _ZBBU;

        /// <summary>
        /// Last column of group B and of the class, in the same 2,0 format as ZBAU.
        /// </summary>
        [ExportAsNumericColumn("ZBBU", 2, 0)]
        public decimal ZBBU
        {
            get { return _ZBBU; }
            set { _ZBBU = value; }
        }
    }

    /// <summary>
    /// Row layout made of the shared header with no WERSJA column, then classification codes and
    /// three amounts. It is the only class here without WERSJA, so its column set differs from
    /// DBFStruct_Rb30s by more than the DZ and ROZ columns.
    /// </summary>
    internal class DBFStruct_Rb30 : Field_NAZWAJST
    {
        private string _regon;

        [ExportAsCharacterColumn("REGON", 14)]
        public string REGON
        {
            get { return _regon; }
            set { _regon = value; }
        }

        private string _wk;

        [ExportAsCharacterColumn("WK", 2)]
        public string WK
        {
            get { return _wk; }
            set { _wk = value; }
        }

        private string _pk;

        [ExportAsCharacterColumn("PK", 2)]
        public string PK
        {
            get { return _pk; }
            set { _pk = value; }
        }

        private string _gk;

        [ExportAsCharacterColumn("GK", 2)]
        public string GK
        {
            get { return _gk; }
            set { _gk = value; }
        }

        private string _gt;

        [ExportAsCharacterColumn("GT", 2)]
        public string GT
        {
            get { return _gt; }
            set { _gt = value; }
        }

        private string _pt;

        [ExportAsCharacterColumn("PT", 2)]
        public string PT
        {
            get { return _pt; }
            set { _pt = value; }
        }

        private string _KODMSWIA;

        [ExportAsCharacterColumn("KODMSWIA", 4)]
        public string KODMSWIA
        {
            get { return _KODMSWIA; }
            set { _KODMSWIA = value; }
        }

        private string _rok;

        [ExportAsCharacterColumn("ROK", 2)]
        public string ROK
        {
            get { return _rok; }
            set { _rok = value; }
        }

        private string _kwartal;

        [ExportAsCharacterColumn("KWARTAL", 5)]
        public string KWARTAL
        {
            get { return _kwartal; }
            set { _kwartal = value; }
        }

        private DateTime _dat_skw;

        [ExportAsDateColumn("DAT_SKW")]
        public DateTime DAT_SKW
        {
            get { return _dat_skw; }
            set { _dat_skw = value; }
        }

        private string _rodz;

        /// <summary>
        /// Three-character code column, the first of the classification columns that follow the
        /// header.
        /// </summary>
        [ExportAsCharacterColumn("RODZ", 3)]
        public string RODZ
        {
            get { return _rodz; }
            set { _rodz = value; }
        }

        private string _dzial;

        [ExportAsCharacterColumn("DZIAL", 3)]
        public string DZIAL
        {
            get { return _dzial; }
            set { _dzial = value; }
        }

        private string _rozdzial;

        /// <summary>
        /// Five characters wide, compared with three for DZIAL. Each code must be formatted to its
        /// own column width.
        /// </summary>
        [ExportAsCharacterColumn("ROZDZIAL", 5)]
        public string ROZDZIAL
        {
            get { return _rozdzial; }
            set { _rozdzial = value; }
        }

        private string _kod;

        /// <summary>
        /// A single-character column, so KOD can carry only one character.
        /// </summary>
        [ExportAsCharacterColumn("KOD", 1)]
        public string KOD
        {
            get { return _kod; }
            set { _kod = value; }
        }

        private string _par;

        /// <summary>
        /// Seven-character column. The same name and width are used in DBFStruct_Rb30s.
        /// </summary>
        [ExportAsCharacterColumn("PAR", 7)]
        public string PAR
        {
            get { return _par; }
            set { _par = value; }
        }

        private decimal _r1;

        /// <summary>
        /// R1, R4 and R5 are the only amount columns, each 15,2. No R2 or R3 column is declared.
        /// </summary>
        [ExportAsNumericColumn("R1", 15, 2)]
        public decimal R1
        {
            get { return _r1; }
            set { _r1 = value; }
        }

        private decimal _r4;

        [ExportAsNumericColumn("R4", 15, 2)]
        public decimal R4
        {
            get { return _r4; }
            set { _r4 = value; }
        }

        private decimal _r5;

        [ExportAsNumericColumn("R5", 15, 2)]
        public decimal R5
        {
            get { return _r5; }
            set { _r5 = value; }
        }

        private string _par4;

        /// <summary>
        /// A one-character column after the amounts. Despite the shared prefix it is far narrower
        /// than PAR.
        /// </summary>
        [ExportAsCharacterColumn("PAR4", 1)]
        public string PAR4
        {
            get { return _par4; }
            set { _par4 = value; }
        }
    }

    /// <summary>
    /// Row layout that extends the DBFStruct_Rb30 column set with WERSJA after the header and DZ
    /// and ROZ before PAR. The remaining columns match DBFStruct_Rb30 in name, type and width.
    /// </summary>
    internal class DBFStruct_Rb30s : Field_NAZWAJST
    {
        private string _regon;

        [ExportAsCharacterColumn("REGON", 14)]
        public string REGON
        {
            get { return _regon; }
            set { _regon = value; }
        }

        private string _wk;

        [ExportAsCharacterColumn("WK", 2)]
        public string WK
        {
            get { return _wk; }
            set { _wk = value; }
        }

        private string _pk;

        [ExportAsCharacterColumn("PK", 2)]
        public string PK
        {
            get { return _pk; }
            set { _pk = value; }
        }

        private string _gk;

        [ExportAsCharacterColumn("GK", 2)]
        public string GK
        {
            get { return _gk; }
            set { _gk = value; }
        }

        private string _gt;

        [ExportAsCharacterColumn("GT", 2)]
        public string GT
        {
            get { return _gt; }
            set { _gt = value; }
        }

        private string _pt;

        [ExportAsCharacterColumn("PT", 2)]
        public string PT
        {
            get { return _pt; }
            set { _pt = value; }
        }

        private string _KODMSWIA;

        [ExportAsCharacterColumn("KODMSWIA", 4)]
        public string KODMSWIA
        {
            get { return _KODMSWIA; }
            set { _KODMSWIA = value; }
        }

        private string _rok;

        [ExportAsCharacterColumn("ROK", 2)]
        public string ROK
        {
            get { return _rok; }
            set { _rok = value; }
        }

        private string _kwartal;

        [ExportAsCharacterColumn("KWARTAL", 5)]
        public string KWARTAL
        {
            get { return _kwartal; }
            set { _kwartal = value; }
        }

        private DateTime _dat_skw;

        [ExportAsDateColumn("DAT_SKW")]
        public DateTime DAT_SKW
        {
            get { return _dat_skw; }
            set { _dat_skw = value; }
        }

        private int _wersja;

        /// <summary>
        /// Present here but not in DBFStruct_Rb30, with the same 2,0 int declaration as in the
        /// other three classes.
        /// </summary>
        [ExportAsNumericColumn("WERSJA", 2, 0)]
        public int WERSJA
        {
            get { return _wersja; }
            set { _wersja = value; }
        }

        private string _rodz;

        [ExportAsCharacterColumn("RODZ", 3)]
        public string RODZ
        {
            get { return _rodz; }
            set { _rodz = value; }
        }

        private string _dzial;

        [ExportAsCharacterColumn("DZIAL", 3)]
        public string DZIAL
        {
            get { return _dzial; }
            set { _dzial = value; }
        }

        private string _rozdzial;

        [ExportAsCharacterColumn("ROZDZIAL", 5)]
        public string ROZDZIAL
        {
            get { return _rozdzial; }
            set { _rozdzial = value; }
        }

        private string _kod;

        [ExportAsCharacterColumn("KOD", 1)]
        public string KOD
        {
            get { return _kod; }
            set { _kod = value; }
        }

        private string _dz;

        /// <summary>
        /// DZ and ROZ are seven characters wide, the same width as PAR and wider than DZIAL (3) and
        /// ROZDZIAL (5), the earlier columns with similar names.
        /// </summary>
        [ExportAsCharacterColumn("DZ", 7)]
        public string DZ
        {
            get { return _dz; }
            set { _dz = value; }
        }

        private string _roz;

        [ExportAsCharacterColumn("ROZ", 7)]
        public string ROZ
        {
            get { return _roz; }
            set { _roz = value; }
        }

        private string _par;

        /// <summary>
        /// Same seven-character declaration as PAR in DBFStruct_Rb30, so values prepared for one
        /// format fit the other.
        /// </summary>
        [ExportAsCharacterColumn("PAR", 7)]
        public string PAR
        {
            get { return _par; }
            set { _par = value; }
        }

        private decimal _r1;

        /// <summary>
        /// Same three 15,2 amount columns as DBFStruct_Rb30, with the same gap between R1 and R4.
        /// </summary>
        [ExportAsNumericColumn("R1", 15, 2)]
        public decimal R1
        {
            get { return _r1; }
            set { _r1 = value; }
        }

        private decimal _r4;

        [ExportAsNumericColumn("R4", 15, 2)]
        public decimal R4
        {
            get { return _r4; }
            set { _r4 = value; }
        }

        private decimal _r5;

        [ExportAsNumericColumn("R5", 15, 2)]
        public decimal R5
        {
            get { return _r5; }
            set { _r5 = value; }
        }

        private string _par4;

        /// <summary>
        /// Final column of the class, a single character wide, matching PAR4 in DBFStruct_Rb30.
        /// </summary>
        [ExportAsCharacterColumn("PAR4", 1)]
        public string PAR4
        {
            get { return _par4; }
            set { _par4 = value; }
        }
    }

    #endregion
}
