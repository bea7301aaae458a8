/*
 * Describes one row of a DBF table as a plain data holder. Each public property wraps a private
 * field and carries a Flex.Export.Dbf attribute that gives the column name, and for text and
 * numeric columns also the size. The class has no logic of its own: a caller fills the properties
 * and hands the instances to an exporter built for this type, the way EksportDoDbf.Eksport builds
 * a DBFExporterWrapper from a Type and adds each object as a row. The identification text columns
 * come first, then a date and a version, then many decimal columns in pairs whose names end in p
 * and k.
 */
using Flex.Export.Dbf;

namespace Model.Administracja
{
    /// <summary>
    /// Extends Field_NAZWAJST, so any columns that base class declares belong to the same row as
    /// the ones below. With no accessibility modifier, the class is internal to its assembly.
    /// </summary>
    class DBFStruct_Bskon_Pasywa:Field_NAZWAJST
    {
        /// <summary>
        /// Backing fields for the text columns start as null. Nothing in this class trims or pads
        /// them to the sizes given on the properties.
        /// </summary>
        private string _regon;
        private string _wk;
        private string _pk;
        private string _gk;
        private string _gt;
        private string _pt;
        private string _KODMSWIA;
        private string _rok;
        /// <summary>
        /// If left unset, this holds DateTime.MinValue and every decimal field below holds 0, so a
        /// partly filled row still has a value for these columns.
        /// </summary>
        private System.DateTime _dat_skw;
        private int _wersja;
        /// <summary>
        /// There is one field per decimal column, kept in the same order as the properties, so each
        /// p field sits next to its k partner.
        /// </summary>
        private decimal _pap;
        private decimal _pak;
        private decimal _paip;
        private decimal _paik;
        private decimal _paiip;
        private decimal _paiik;
        private decimal _paiiip;
        private decimal _paiiik;
        private decimal _paivp;
        private decimal _paivk;
        private decimal _paiv11p;
        private decimal _paiv11k;
        private decimal _paiv12p;
        private decimal _paiv12k;
        private decimal _pavp;
        private decimal _pavk;
        private decimal _pav11p;
        private decimal _pav11k;
        private decimal _pav12p;
        private decimal _pav12k;
        private decimal _pavip;
        private decimal _pavik;
        private decimal _paviip;
        private decimal _paviik;
        private decimal _pbp;
        private decimal _pbk;
        private decimal _pbip;
        private decimal _pbik;
        private decimal _pbiip;
        private decimal _pbiik;
        private decimal _pcp;
        private decimal _pck;
        private decimal _pcip;
        private decimal _pcik;
        private decimal _pciip;
        private decimal _pciik;
        private decimal _pciiip;
        private decimal _pciiik;
        private decimal _pcivp;
        private decimal _pcivk;
        private decimal _pdp;
        private decimal _pdk;
        private decimal _pep;
        private decimal _pek;
        private decimal _pfp;
        private decimal _pfk;
        private decimal _psp;
        private decimal _psk;

        /// <summary>
        /// The number on each character attribute is the size handed to the exporter: 14 here, 3
        /// for the next five codes, 15 for KODMSWIA and 10 for ROK.
        /// </summary>
        [ExportAsCharacterColumn("REGON", 14)]
        public string REGON
        {
            get { return _regon; }
            set { _regon = value; }
        }
        /// <summary>
        /// WK, PK, GK, GT and PT share one shape: a three-character text column whose name equals
        /// the property name.
        /// </summary>
        [ExportAsCharacterColumn("WK", 3)]
        public string WK
        {
            get { return _wk; }
            set { _wk = value; }
        }
        [ExportAsCharacterColumn("PK", 3)]
        public string PK
        {
            get { return _pk; }
            set { _pk = value; }
        }
        [ExportAsCharacterColumn("GK", 3)]
        public string GK
        {
            get { return _gk; }
            set { _gk = value; }
        }
        [ExportAsCharacterColumn("GT", 3)]
        public string GT
        {
            get { return _gt; }
            set { _gt = value; }
        }
        [ExportAsCharacterColumn("PT", 3)]
        public string PT
        {
            get { return _pt; }
            set { _pt = value; }
        }
        /// <summary>
        /// This backing field keeps the upper-case spelling of the column name, unlike every other
        /// field in the class.
        /// </summary>
        [ExportAsCharacterColumn("KODMSWIA", 15)]
        public string KODMSWIA
        {
            get { return _KODMSWIA; }
            set { _KODMSWIA = value; }
        }
        /// <summary>
        /// ROK is held as text rather than a number, so the class does no numeric check on what the
        /// caller puts here.
        /// </summary>
        [ExportAsCharacterColumn("ROK", 10)]
        public string ROK
        {
            get { return _rok; }
            set { _rok = value; }
        }
        /// <summary>
        /// This date column has no size argument. A DBF date field stores year, month and day, so
        /// the time part of the DateTime has no place in it.
        /// </summary>
        [ExportAsDateColumn("DAT_SKW")]
        public System.DateTime DAT_SKW
        {
            get { return _dat_skw; }
            set { _dat_skw = value; }
        }
        /// <summary>
        /// This numeric column has width 2 and no decimals, so under DBF rules it holds whole
        /// numbers up to 99. A WERSJA of 100 or more cannot be written within that width.
        /// </summary>
        [ExportAsNumericColumn("WERSJA", 2, 0)]
        public int WERSJA
        {
            get { return _wersja; }
            set { _wersja = value; }
        }
        /// <summary>
        /// Every column from here on is numeric with width 15 and 2 decimals. In a DBF numeric
        /// field the width counts the sign, the point and the decimals, so the largest values are
        /// 999999999999.99 or -99999999999.99.
        /// </summary>
        [ExportAsNumericColumn("pap", 15, 2)]
        public decimal PAP
        {
            get { return _pap; }
            set { _pap = value; }
        }
        [ExportAsNumericColumn("pak", 15, 2)]
        public decimal PAK
        {
            get { return _pak; }
            set { _pak = value; }
        }
        [ExportAsNumericColumn("paip", 15, 2)]
        public decimal PAIP
        {
            get { return _paip; }
            set { _paip = value; }
        }
        [ExportAsNumericColumn("paik", 15, 2)]
        public decimal PAIK
        {
            get { return _paik; }
            set { _paik = value; }
        }
        [ExportAsNumericColumn("paiip", 15, 2)]
        public decimal PAIIP
        {
            get { return _paiip; }
            set { _paiip = value; }
        }
        [ExportAsNumericColumn("paiik", 15, 2)]
        public decimal PAIIK
        {
            get { return _paiik; }
            set { _paiik = value; }
        }
        [ExportAsNumericColumn("paiiip", 15, 2)]
        public decimal PAIIIP
        {
            get { return _paiiip; }
            set { _paiiip = value; }
        }
        [ExportAsNumericColumn("paiiik", 15, 2)]
        public decimal PAIIIK
        {
            get { return _paiiik; }
            set { _paiiik = value; }
        }
        [ExportAsNumericColumn("paivp", 15, 2)]
        public decimal PAIVP
        {
            get { return _paivp; }
            set { _paivp = value; }
        }
        [ExportAsNumericColumn("paivk", 15, 2)]
        public decimal PAIVK
        {
            get { return _paivk; }
            set { _paivk = value; }
        }
        /// <summary>
        /// paiv11 and paiv12, like pav11 and pav12 below, are separate columns beside paiv and pav.
        /// The class neither derives paiv from them nor checks any sum between them.
        /// </summary>
        [ExportAsNumericColumn("paiv11p", 15, 2)]
        public decimal PAIV11P
        {
            get { return _paiv11p; }
            set { _paiv11p = value; }
        }
        [ExportAsNumericColumn("paiv11k", 15, 2)]
        public decimal PAIV11K
        {
            get { return _paiv11k; }
            set { _paiv11k = value; }
        }
        [ExportAsNumericColumn("paiv12p", 15, 2)]
        public decimal PAIV12P
        {
            get { return _paiv12p; }
            set { _paiv12p = value; }
        }
        [ExportAsNumericColumn("paiv12k", 15, 2)]
        public decimal PAIV12K
        {
            get { return _paiv12k; }
            set { _paiv12k = value; }
        }
        [ExportAsNumericColumn("pavp", 15, 2)]
        public decimal PAVP
        {
            get { return _pavp; }
            set { _pavp = value; }
        }
        [ExportAsNumericColumn("pavk", 15, 2)]
        public decimal PAVK
        {
            get { return _pavk; }
            set { _pavk = value; }
        }
        [ExportAsNumericColumn("pav11p", 15, 2)]
        public decimal PAV11P
        {
            get { return _pav11p; }
            set { _pav11p = value; }
        }
        [ExportAsNumericColumn("pav11k", 15, 2)]
        public decimal PAV11K
        {
            get { return _pav11k; }
            set { _pav11k = value; }
        }
        [ExportAsNumericColumn("pav12p", 15, 2)]
        public decimal PAV12P
        {
            get { return _pav12p; }
            set { _pav12p = value; }
        }
        [ExportAsNumericColumn("pav12k", 15, 2)]
        public decimal PAV12K
        {
            get { return _pav12k; }
            set { _pav12k = value; }
        }
        [ExportAsNumericColumn("pavip", 15, 2)]
        public decimal PAVIP
        {
            get { return _pavip; }
            set { _pavip = value; }
        }
        [ExportAsNumericColumn("pavik", 15, 2)]
        public decimal PAVIK
        {
            get { return _pavik; }
            set { _pavik = value; }
        }
        [ExportAsNumericColumn("paviip", 15, 2)]
        public decimal PAVIIP
        {
            get { return _paviip; }
            set { _paviip = value; }
        }
        [ExportAsNumericColumn("paviik", 15, 2)]
        public decimal PAVIIK
        {
            get { return _paviik; }
            set { _paviik = value; }
        }
        /// <summary>
        /// The pb, pc, pd, pe and pf groups repeat the same 15,2 numeric shape. No property
        /// validates or rounds, so a value with more than two decimals reaches the exporter
        /// unchanged.
        /// </summary>
        [ExportAsNumericColumn("pbp", 15, 2)]
        public decimal PBP
        {
            get { return _pbp; }
            set { _pbp = value; }
        }
        [ExportAsNumericColumn("pbk", 15, 2)]
        public decimal PBK
        {
            get { return _pbk; }
            set { _pbk = value; }
        }
        [ExportAsNumericColumn("pbip", 15, 2)]
        public decimal PBIP
        {
            get { return _pbip; }
            set { _pbip = value; }
        }
        [ExportAsNumericColumn("pbik", 15, 2)]
        public decimal PBIK
        {
            get { return _pbik; }
            set { _pbik = value; }
        }
        [ExportAsNumericColumn("pbiip", 15, 2)]
        public decimal PBIIP
        {
            get { return _pbiip; }
            set { _pbiip = value; }
        }
        [ExportAsNumericColumn("pbiik", 15, 2)]
        public decimal PBIIK
        {
            get { return _pbiik; }
            set { _pbiik = value; }
        }
        [ExportAsNumericColumn("pcp", 15, 2)]
        public decimal PCP
        {
            get { return _pcp; }
            set { _pcp = value; }
        }
        [ExportAsNumericColumn("pck", 15, 2)]
        public decimal PCK
        {
            get { return _pck; }
            set { _pck = value; }
        }
        [ExportAsNumericColumn("pcip", 15, 2)]
        public decimal PCIP
        {
            get { return _pcip; }
            set { _pcip = value; }
        }
        [ExportAsNumericColumn("pcik", 15, 2)]
        public decimal PCIK
        {
            get { return _pcik; }
            set { _pcik = value; }
        }
        [ExportAsNumericColumn("pciip", 15, 2)]
        public decimal PCIIP
        {
            get { return _pciip; }
            set { _pciip = value; }
        }
        [ExportAsNumericColumn("pciik", 15, 2)]
        public decimal PCIIK
        {
            get { return _pciik; }
            set { _pciik = value; }
        }
        [ExportAsNumericColumn("pciiip", 15, 2)]
        public decimal PCIIIP
        {
            get { return _pciiip; }
            set { _pciiip = value; }
        }
        [ExportAsNumericColumn("pciiik", 15, 2)]
        public decimal PCIIIK
        {
            get { return _pciiik; }
            set { _pciiik = value; }
        }
        [ExportAsNumericColumn("pcivp", 15, 2)]
        public decimal PCIVP
        {
            get { return _pcivp; }
            set { _pcivp = value; }
        }
        [ExportAsNumericColumn("pcivk", 15, 2)]
        public decimal PCIVK
        {
            get { return _pcivk; }
            set { _pcivk = value; }
        }
        [ExportAsNumericColumn("pdp", 15, 2)]
        public decimal PDP
        {
            get { return _pdp; }
            set { _pdp = value; }
        }
        [ExportAsNumericColumn("pdk", 15, 2)]
        public decimal PDK
        {
            get { return _pdk; }
            set { _pdk = value; }
        }
        [ExportAsNumericColumn("pep", 15, 2)]
        public decimal PEP
        {
            get { return _pep; }
            set { _pep = value; }
        }
        [ExportAsNumericColumn("pek", 15, 2)]
        public decimal PEK
        {
            get { return _pek; }
            set { _pek = value; }
        }
        [ExportAsNumericColumn("pfp", 15, 2)]
        public decimal PFP
        {
            get { return _pfp; }
            set { _pfp = value; }
        }
        [ExportAsNumericColumn("pfk", 15, 2)]
        public decimal PFK
        {
            get { return _pfk; }
            set { _pfk = value; }
        }
        /// <summary>
        /// ps is the last pair. The class keeps no total or cross-check linking it to the other
        /// columns, so any consistency between them is up to the caller.
        /// </summary>
        [ExportAsNumericColumn("psp", 15, 2)]
        public decimal PSP
        {
            get { return _psp; }
            set { _psp = value; }
        }
        [ExportAsNumericColumn("psk", 15, 2)]
        public decimal PSK
        {
            get { return _psk; }
            set { _psk = value; }
        }
    }
}
