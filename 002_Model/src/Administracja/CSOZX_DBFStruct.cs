/*
 * Holds one record's values for a dBase table export. Each public property wraps a private field
 * and carries a Flex.Export.Dbf attribute giving its column name, type and width. Nine properties
 * are character columns, one is a date and one is a small integer. The rest form thirteen numbered
 * groups, C1 to C13, each with four decimal columns suffixed KWL, K01, K15 and KP5, all 15 wide
 * with 2 decimals. The class only adds these columns to whatever its base class Field_NAZWAJST
 * declares. Nothing here validates, converts or computes a value, so whoever fills an instance
 * must supply values that fit the declared widths.
 */
using System;
using Flex.Export.Dbf;

namespace Model.Administracja
{
    /// <summary>
    /// With no access modifier the class is internal, so only code in the same assembly, or in one
    /// it names as a friend, can refer to it by type.
    /// </summary>
    class 
    DBFStruct_Rbuzc1234 : Field_NAZWAJST
    {
        /// <summary>
        /// The backing string fields have no initializer, so an unset property stays null; how a
        /// null character column is written is decided outside this class.
        /// </summary>
        private string _regon;
        
        /// <summary>
        /// A dBase character column of width 14 holds at most 14 characters, yet the setter stores
        /// a longer string unchanged, so trimming or rejecting overlong values is left to the
        /// caller or the exporter.
        /// </summary>
        [ExportAsCharacterColumn("REGON", 14)]
        public string REGON
        {
            get { return _regon; }
            set { _regon = value; }
        }

        /// <summary>
        /// WK, PK, GK, GT and PT share one shape: a two-character column backed by a plain string
        /// with no padding, so a one-character value such as "5" stays one character long unless
        /// the caller supplies "05".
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
        /// <summary>
        /// Width 4 here, unlike the two-character code columns before it; the column name KODMSWIA
        /// has eight characters, within the ten that the dBase format allows for a field name.
        /// </summary>
        private string _KODMSWIA;
        
        [ExportAsCharacterColumn("KODMSWIA", 4)]
        public string KODMSWIA
        {
            get { return _KODMSWIA; }
            set { _KODMSWIA = value; }
        }
        /// <summary>
        /// A two-character column, so a four-character value exceeds the declared width by two; the
        /// property does not shorten it.
        /// </summary>
        private string _rok;
        
        [ExportAsCharacterColumn("ROK", 2)]
        public string ROK
        {
            get { return _rok; }
            set { _rok = value; }
        }
        /// <summary>
        /// At width 5 this is wider than the other short code columns; only REGON, at 14, is wider
        /// among the character columns.
        /// </summary>
        private string _kwartal;
        
        [ExportAsCharacterColumn("KWARTAL", 5)]
        public string KWARTAL
        {
            get { return _kwartal; }
            set { _kwartal = value; }
        }
        /// <summary>
        /// A dBase date column stores eight characters in year, month, day order with no time part,
        /// so any time of day in this DateTime has no place in the column; an unassigned value
        /// stays DateTime.MinValue, the struct default.
        /// </summary>
        private DateTime _dat_skw;

        [ExportAsDateColumn("DAT_SKW")]
        public DateTime DAT_SKW
        {
            get { return _dat_skw; }
            set { _dat_skw = value; }
        }
        /// <summary>
        /// Numeric width 2 with 0 decimals fits 0 through 99, or -9 through -1 with the minus sign
        /// taking one place, while the int property accepts any 32-bit value, so larger numbers
        /// here need a wider column.
        /// </summary>
        private int _wersja;

        [ExportAsNumericColumn("WERSJA", 2, 0)]
        public int WERSJA
        {
            get { return _wersja; }
            set { _wersja = value; }
        }
        /// <summary>
        /// In a dBase numeric column the width counts the decimal point and any sign, so 15 with 2
        /// decimals leaves 12 places before the point: the largest value is 999999999999.99, and a
        /// negative value can have at most 11 integer digits.
        /// </summary>
        private decimal _c1kwl;

        [ExportAsNumericColumn("C1KWL", 15, 2)]
        public decimal C1KWL
        {
            get { return _c1kwl; }
            set { _c1kwl = value; }
        }
        private decimal _c1k01;

        [ExportAsNumericColumn("C1K01", 15, 2)]
        public decimal C1K01
        {
            get { return _c1k01; }
            set { _c1k01 = value; }
        }
        private decimal _c1k15;

        [ExportAsNumericColumn("C1K15", 15, 2)]
        public decimal C1K15
        {
            get { return _c1k15; }
            set { _c1k15 = value; }
        }
        private decimal _c1kp5;

        [ExportAsNumericColumn("C1KP5", 15, 2)]
        public decimal C1KP5
        {
            get { return _c1kp5; }
            set { _c1kp5 = value; }
        }
        /// <summary>
        /// Group C2 repeats C1's four columns with the same suffixes and format, as every later
        /// group does; a new group needs all four properties, each with its own backing field and
        /// attribute.
        /// </summary>
        private decimal _c2kwl;

        [ExportAsNumericColumn("C2KWL", 15, 2)]
        public decimal C2KWL
        {
            get { return _c2kwl; }
            set { _c2kwl = value; }
        }
        private decimal _c2k01;

        [ExportAsNumericColumn("C2K01", 15, 2)]
        public decimal C2K01
        {
            get { return _c2k01; }
            set { _c2k01 = value; }
        }
        private decimal _c2k15;

        [ExportAsNumericColumn("C2K15", 15, 2)]
        public decimal C2K15
        {
            get { return _c2k15; }
            set { _c2k15 = value; }
        }
        private decimal _c2kp5;

        [ExportAsNumericColumn("C2KP5", 15, 2)]
        public decimal C2KP5
        {
            get { return _c2kp5; }
            set { _c2kp5 = value; }
        }
        /// <summary>
        /// A decimal can carry far more fractional digits than the column's two, so a value such as
        /// 10.005 has one digit too many; whether it is rounded or cut off is decided outside this
        /// class.
        /// </summary>
        private decimal _c3kwl;

        [ExportAsNumericColumn("C3KWL", 15, 2)]
        public decimal C3KWL
        {
            get { return _c3kwl; }
            set { _c3kwl = value; }
        }
        private decimal _c3k01;

        [ExportAsNumericColumn("C3K01", 15, 2)]
        public decimal C3K01
        {
            get { return _c3k01; }
            set { _c3k01 = value; }
        }
        private decimal _c3k15;

        [ExportAsNumericColumn("C3K15", 15, 2)]
        public decimal C3K15
        {
            get { return _c3k15; }
            set { _c3k15 = value; }
        }
        private decimal _c3kp5;

        [ExportAsNumericColumn("C3KP5", 15, 2)]
        public decimal C3KP5
        {
            get { return _c3kp5; }
            set { _c3kp5 = value; }
        }
        private decimal _c4kwl;

        [ExportAsNumericColumn("C4KWL", 15, 2)]
        public decimal C4KWL
        {
            get { return _c4kwl; }
            set { _c4kwl = value; }
        }
        private decimal _c4k01;

        [ExportAsNumericColumn("C4K01", 15, 2)]
        public decimal C4K01
        {
            get { return _c4k01; }
            set { _c4k01 = value; }
        }
        private decimal _c4k15;

        [ExportAsNumericColumn("C4K15", 15, 2)]
        public decimal C4K15
        {
            get { return _c4k15; }
            set { _c4k15 = value; }
        }
        private decimal _c4kp5;

        [ExportAsNumericColumn("C4KP5", 15, 2)]
        public decimal C4KP5
        {
            get { return _c4kp5; }
            set { _c4kp5 = value; }
        }
        /// <summary>
        /// Each property name and its attribute's column name are written separately, so renaming a
        /// property leaves the exported column name as it was, and a typo in an attribute string
        /// exports the value under a different column name.
        /// </summary>
        private decimal _c5kwl;

        [ExportAsNumericColumn("C5KWL", 15, 2)]
        public decimal C5KWL
        {
            get { return _c5kwl; }
            set { _c5kwl = value; }
        }
        private decimal _c5k01;

        [ExportAsNumericColumn("C5K01", 15, 2)]
        public decimal C5K01
        {
            get { return _c5k01; }
            set { _c5k01 = value; }
        }
        private decimal _c5k15;

        [ExportAsNumericColumn("C5K15", 15, 2)]
        public decimal C5K15
        {
            get { return _c5k15; }
            set { _c5k15 = value; }
        }
        private decimal _c5kp5;

        [ExportAsNumericColumn("C5KP5", 15, 2)]
        public decimal C5KP5
        {
            get { return _c5kp5; }
            set { _c5kp5 = value; }
        }
        /// <summary>
        /// Decimal fields default to 0 and cannot be null, so a column never assigned exports the
        /// same as one set to zero; telling "no data" apart from zero would need a nullable type.
        /// </summary>
        private decimal _c6kwl;

        [ExportAsNumericColumn("C6KWL", 15, 2)]
        public decimal C6KWL
        {
            get { return _c6kwl; }
            set { _c6kwl = value; }
        }
        private decimal _c6k01;

        [ExportAsNumericColumn("C6K01", 15, 2)]
        public decimal C6K01
        {
            get { return _c6k01; }
            set { _c6k01 = value; }
        }
        private decimal _c6k15;

        [ExportAsNumericColumn("C6K15", 15, 2)]
        public decimal C6K15
        {
            get { return _c6k15; }
            set { _c6k15 = value; }
        }
        private decimal _c6kp5;

        [ExportAsNumericColumn("C6KP5", 15, 2)]
        public decimal C6KP5
        {
            get { return _c6kp5; }
            set { _c6kp5 = value; }
        }
        private decimal _c7kwl;

        [ExportAsNumericColumn("C7KWL", 15, 2)]
        public decimal C7KWL
        {
            get { return _c7kwl; }
            set { _c7kwl = value; }
        }
        private decimal _c7k01;

        [ExportAsNumericColumn("C7K01", 15, 2)]
        public decimal C7K01
        {
            get { return _c7k01; }
            set { _c7k01 = value; }
        }
        private decimal _c7k15;

        [ExportAsNumericColumn("C7K15", 15, 2)]
        public decimal C7K15
        {
            get { return _c7k15; }
            set { _c7k15 = value; }
        }
        private decimal _c7kp5;

        [ExportAsNumericColumn("C7KP5", 15, 2)]
        public decimal C7KP5
        {
            get { return _c7kp5; }
            set { _c7kp5 = value; }
        }
        private decimal _c8kwl;

        [ExportAsNumericColumn("C8KWL", 15, 2)]
        public decimal C8KWL
        {
            get { return _c8kwl; }
            set { _c8kwl = value; }
        }
        private decimal _c8k01;

        [ExportAsNumericColumn("C8K01", 15, 2)]
        public decimal C8K01
        {
            get { return _c8k01; }
            set { _c8k01 = value; }
        }
        private decimal _c8k15;

        [ExportAsNumericColumn("C8K15", 15, 2)]
        public decimal C8K15
        {
            get { return _c8k15; }
            set { _c8k15 = value; }
        }
        private decimal _c8kp5;

        [ExportAsNumericColumn("C8KP5", 15, 2)]
        public decimal C8KP5
        {
            get { return _c8kp5; }
            set { _c8kp5 = value; }
        }
        private decimal _c9kwl;

        [ExportAsNumericColumn("C9KWL", 15, 2)]
        public decimal C9KWL
        {
            get { return _c9kwl; }
            set { _c9kwl = value; }
        }
        private decimal _c9k01;

        [ExportAsNumericColumn("C9K01", 15, 2)]
        public decimal C9K01
        {
            get { return _c9k01; }
            set { _c9k01 = value; }
        }
        private decimal _c9k15;

        [ExportAsNumericColumn("C9K15", 15, 2)]
        public decimal C9K15
        {
            get { return _c9k15; }
            set { _c9k15 = value; }
        }
        private decimal _c9kp5;

        [ExportAsNumericColumn("C9KP5", 15, 2)]
        public decimal C9KP5
        {
            get { return _c9kp5; }
            set { _c9kp5 = value; }
        }
        /// <summary>
        /// From C10 on the column names grow to six characters, such as C10KWL, still within the
        /// ten-character field-name limit; the backing fields follow the same pattern in lower
        /// case.
        /// </summary>
        private decimal _c10kwl;

        [ExportAsNumericColumn("C10KWL", 15, 2)]
        public decimal C10KWL
        {
            get { return _c10kwl; }
            set { _c10kwl = value; }
        }
        private decimal _c10k01;

        [ExportAsNumericColumn("C10K01", 15, 2)]
        public decimal C10K01
        {
            get { return _c10k01; }
            set { _c10k01 = value; }
        }
        private decimal _c10k15;

        [ExportAsNumericColumn("C10K15", 15, 2)]
        public decimal C10K15
        {
            get { return _c10k15; }
            set { _c10k15 = value; }
        }
        private decimal _c10kp5;

        [ExportAsNumericColumn("C10KP5", 15, 2)]
        public decimal C10KP5
        {
            get { return _c10kp5; }
            set { _c10kp5 = value; }
        }
        private decimal _c11kwl;

        [ExportAsNumericColumn("C11KWL", 15, 2)]
        public decimal C11KWL
        {
            get { return _c11kwl; }
            set { _c11kwl = value; }
        }
        private decimal _c11k01;

        [ExportAsNumericColumn("C11K01", 15, 2)]
        public decimal C11K01
        {
            get { return _c11k01; }
            set { _c11k01 = value; }
        }
        private decimal _c11k15;

        [ExportAsNumericColumn("C11K15", 15, 2)]
        public decimal C11K15
        {
            get { return _c11k15; }
            set { _c11k15 = value; }
        }
        private decimal _c11kp5;

        [ExportAsNumericColumn("C11KP5", 15, 2)]
        public decimal C11KP5
        {
            get { return _c11kp5; }
            set { _c11kp5 = value; }
        }
        private decimal _c12kwl;

        [ExportAsNumericColumn("C12KWL", 15, 2)]
        public decimal C12KWL
        {
            get { return _c12kwl; }
            set { _c12kwl = value; }
        }
        private decimal _c12k01;

        [ExportAsNumericColumn("C12K01", 15, 2)]
        public decimal C12K01
        {
            get { return _c12k01; }
            set { _c12k01 = value; }
        }
        private decimal _c12k15;

        [ExportAsNumericColumn("C12K15", 15, 2)]
        public decimal C12K15
        {
            get { return _c12k15; }
            set { _c12k15 = value; }
        }
        private decimal _c12kp5;

        [ExportAsNumericColumn("C12KP5", 15, 2)]
        public decimal C12KP5
        {
            get { return _c12kp5; }
            set { _c12kp5 = value; }
        }
        /// <summary>
        /// C13 is the last group, giving 52 decimal columns, 13 groups of 4, at 15 bytes each, or
        /// 780 bytes per row. With 35 bytes of character columns (14 + 5 × 2 + 4 + 2 + 5), 8 for
        /// the date and 2 for WERSJA, this class's columns take 825 bytes per row. The base class's
        /// columns and the one-byte deletion flag that opens every dBase record come on top of
        /// that.
        /// </summary>
        private decimal _c13kwl;

        [ExportAsNumericColumn("C13KWL", 15, 2)]
        public decimal C13KWL
        {
            get { return _c13kwl; }
            set { _c13kwl = value; }
        }
        private decimal _c13k01;

        [ExportAsNumericColumn("C13K01", 15, 2)]
        public decimal C13K01
        {
            get { return _c13k01; }
            set { _c13k01 = value; }
        }
        private decimal _c13k15;

        [ExportAsNumericColumn("C13K15", 15, 2)]
        public decimal C13K15
        {
            get { return _c13k15; }
            set { _c13k15 = value; }
        }
        private decimal _c13kp5;

        [ExportAsNumericColumn("C13KP5", 15, 2)]
        public decimal C13KP5
        {
            get { return _c13kp5; }
            set { _c13kp5 = value; }
        }
    }
}
