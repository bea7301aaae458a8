/*
 * Holds one flat record for a dBase (DBF) table: each public property maps to one column, and its
 * attribute gives the column name, its kind (character, date or numeric) and its size. Callers
 * fill an instance through the setters, and export code that reads these attributes can then lay
 * out the table. No property validates, trims, pads or rounds what it is given, so every width and
 * decimal limit has to be met before export. The numeric columns come in numbered groups that
 * repeat one suffix pattern, with a few groups leaving some columns out.
 */
using CsvHelper;
using Flex.Export.Dbf;
using Microsoft.Win32;
using Velletec.DbWrapper;
using Velletec.Library.UserAccess;
using Velletec.Library.Utils2;
using Velletec.Utils;
using System;
using System.Windows.Forms;

namespace Model.Administracja
{
    /// <summary>
    /// Inherits from Field_NAZWAJST and adds the columns below. In every attribute the first
    /// argument spells out the property name exactly, so renaming a property in C# leaves the
    /// exported column name unchanged unless that string is edited as well.
    /// </summary>
    internal class DBFStruct_Rbpdp : Field_NAZWAJST
    {
        /// <summary>
        /// Plain backing fields. String fields start as null and decimal fields as 0 until they are
        /// set, and nothing here rejects null or out-of-range values. A property that is never
        /// assigned therefore still holds that default when the record is exported.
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
        /// If it is never assigned, this holds default(DateTime), which is DateTime.MinValue.
        /// Nothing in this class replaces that with an empty date.
        /// </summary>
        private System.DateTime _dat_skw;

        /// <summary>
        /// Version number stored as an int. Its column is numeric with width 2 and no decimals, so
        /// under dBase numeric rules only 0 to 99 fit, or -9 to -1 once the sign takes one
        /// character.
        /// </summary>
        private int _wersja;

        /// <summary>
        /// Group 1 is the only group whose names carry a trailing P: A1WP, A1WRP, U1, UU1P, UUU1P,
        /// UUU1PZ, UUU1PR. A C# decimal can hold more fractional digits than these 2-decimal
        /// columns, so a value such as 10.005 has a third decimal the column cannot represent.
        /// </summary>
        private decimal _a1wp;

        private decimal _a1wrp;

        private decimal _u1;

        private decimal _uu1p;

        private decimal _uuu1p;

        private decimal _uuu1pz;

        private decimal _uuu1pr;

        /// <summary>
        /// Groups 2 and 3 are a single column each, A2W and A3W, with none of the WR, U, Z or R
        /// companions the other groups have.
        /// </summary>
        private decimal _A2W;

        private decimal _A3W;

        /// <summary>
        /// Groups 4 to 7 share one seven-column pattern: AnW, AnWR, Un, UUn, UUUn, UUUnZ and UUUnR.
        /// </summary>
        private decimal _A4W;

        private decimal _A4WR;

        private decimal _U4;

        private decimal _UU4;

        private decimal _UUU4;

        private decimal _UUU4Z;

        private decimal _UUU4R;

        private decimal _A5W;

        private decimal _A5WR;

        private decimal _U5;

        private decimal _UU5;

        private decimal _UUU5;

        private decimal _UUU5Z;

        private decimal _UUU5R;

        private decimal _A6W;

        private decimal _A6WR;

        private decimal _U6;

        private decimal _UU6;

        private decimal _UUU6;

        private decimal _UUU6Z;

        private decimal _UUU6R;

        private decimal _A7W;

        private decimal _A7WR;

        private decimal _U7;

        private decimal _UU7;

        private decimal _UUU7;

        private decimal _UUU7Z;

        private decimal _UUU7R;

        /// <summary>
        /// From group 8 on, group 111 included, there is no Un column, which leaves six per group:
        /// AnW, AnWR, UUn, UUUn, UUUnZ, UUUnR.
        /// </summary>
        private decimal _A8W;

        private decimal _A8WR;

        private decimal _UU8;

        private decimal _UUU8;

        private decimal _UUU8Z;

        private decimal _UUU8R;

        private decimal _A9W;

        private decimal _A9WR;

        private decimal _UU9;

        private decimal _UUU9;

        private decimal _UUU9Z;

        private decimal _UUU9R;

        private decimal _A10W;

        private decimal _A10WR;

        private decimal _UU10;

        private decimal _UUU10;

        private decimal _UUU10Z;

        private decimal _UUU10R;

        private decimal _A11W;

        private decimal _A11WR;

        private decimal _UU11;

        private decimal _UUU11;

        private decimal _UUU11Z;

        private decimal _UUU11R;

        /// <summary>
        /// Group 111 uses the same six-column pattern as groups 8 to 11. Its number is part of each
        /// name, so A111W is a separate column from A11W.
        /// </summary>
        private decimal _A111W;

        private decimal _A111WR;

        private decimal _UU111;

        private decimal _UUU111;

        private decimal _UUU111Z;

        private decimal _UUU111R;

        /// <summary>
        /// Character column of width 14. Under dBase rules a shorter value is padded with spaces up
        /// to the width, and a longer one exceeds the declared width; this property passes the
        /// string through untouched.
        /// </summary>
        [ExportAsCharacterColumnAttribute("REGON", ((byte)(14)))]
        public string REGON
        {
            get
            {
                return this._regon;
            }
            // Every getter and setter in this class is direct field access with no validation or
            // change notification. Assignment order between properties therefore never matters,
            // and the last value assigned to a property wins.
            set
            {
                this._regon = value;
            }
        }

        /// <summary>
        /// WK, PK, GK, GT and PT are each 2-character columns. Padding adds spaces, not zeros, so
        /// if a two-digit form is wanted the caller must pass "07" rather than "7".
        /// </summary>
        [ExportAsCharacterColumnAttribute("WK", ((byte)(2)))]
        public string WK
        {
            get
            {
                return this._wk;
            }
            set
            {
                this._wk = value;
            }
        }

        [ExportAsCharacterColumnAttribute("PK", ((byte)(2)))]
        public string PK
        {
            get
            {
                return this._pk;
            }
            set
            {
                this._pk = value;
            }
        }

        [ExportAsCharacterColumnAttribute("GK", ((byte)(2)))]
        public string GK
        {
            get
            {
                return this._gk;
            }
            set
            {
                this._gk = value;
            }
        }

        [ExportAsCharacterColumnAttribute("GT", ((byte)(2)))]
        public string GT
        {
            get
            {
                return this._gt;
            }
            set
            {
                this._gt = value;
            }
        }

        [ExportAsCharacterColumnAttribute("PT", ((byte)(2)))]
        public string PT
        {
            get
            {
                return this._pt;
            }
            set
            {
                this._pt = value;
            }
        }

        /// <summary>
        /// Four-character column. A five-character value does not fit the declared width, and
        /// nothing here shortens it.
        /// </summary>
        [ExportAsCharacterColumnAttribute("KODMSWIA", ((byte)(4)))]
        public string KODMSWIA
        {
            get
            {
                return this._KODMSWIA;
            }
            set
            {
                this._KODMSWIA = value;
            }
        }

        /// <summary>
        /// Only 2 characters wide, and the property does no conversion, so the caller must already
        /// store a value of at most two characters.
        /// </summary>
        [ExportAsCharacterColumnAttribute("ROK", ((byte)(2)))]
        public string ROK
        {
            get
            {
                return this._rok;
            }
            set
            {
                this._rok = value;
            }
        }

        /// <summary>
        /// Five-character column stored as a string. Any formatting of the value into five
        /// characters is left to the caller.
        /// </summary>
        [ExportAsCharacterColumnAttribute("KWARTAL", ((byte)(5)))]
        public string KWARTAL
        {
            get
            {
                return this._kwartal;
            }
            set
            {
                this._kwartal = value;
            }
        }

        /// <summary>
        /// This date column takes no width argument because dBase date fields have a fixed
        /// 8-character YYYYMMDD layout. That layout has no room for the time-of-day part of a
        /// DateTime.
        /// </summary>
        [ExportAsDateColumnAttribute("DAT_SKW")]
        public System.DateTime DAT_SKW
        {
            get
            {
                return this._dat_skw;
            }
            set
            {
                this._dat_skw = value;
            }
        }

        /// <summary>
        /// Numeric with 0 decimals and backed by an int, so unlike the decimal columns no
        /// fractional part can arise here.
        /// </summary>
        [ExportAsNumericColumnAttribute("WERSJA", ((byte)(2)), ((byte)(0)))]
        public int WERSJA
        {
            get
            {
                return this._wersja;
            }
            set
            {
                this._wersja = value;
            }
        }

        /// <summary>
        /// Every decimal column from here to the end is declared with width 15 and 2 decimals.
        /// Under dBase numeric rules the width counts the sign and the decimal point. That makes
        /// 999999999999.99 (12 digits, the point and 2 digits) the largest value that fits and
        /// -99999999999.99 the smallest. None of these properties check that range.
        /// </summary>
        [ExportAsNumericColumnAttribute("A1WP", ((byte)(15)), ((byte)(2)))]
        public decimal A1WP
        {
            get
            {
                return this._a1wp;
            }
            set
            {
                this._a1wp = value;
            }
        }

        [ExportAsNumericColumnAttribute("A1WRP", ((byte)(15)), ((byte)(2)))]
        public decimal A1WRP
        {
            get
            {
                return this._a1wrp;
            }
            set
            {
                this._a1wrp = value;
            }
        }

        /// <summary>
        /// U1 is the only group-1 name without the trailing P, so group 1 does not follow one
        /// uniform suffix.
        /// </summary>
        [ExportAsNumericColumnAttribute("U1", ((byte)(15)), ((byte)(2)))]
        public decimal U1
        {
            get
            {
                return this._u1;
            }
            set
            {
                this._u1 = value;
            }
        }

        /// <summary>
        /// UU1P and UUU1P line up with the UUn and UUUn columns of later groups, but with the
        /// group's extra P on the end.
        /// </summary>
        [ExportAsNumericColumnAttribute("UU1P", ((byte)(15)), ((byte)(2)))]
        public decimal UU1P
        {
            get
            {
                return this._uu1p;
            }
            set
            {
                this._uu1p = value;
            }
        }

        [ExportAsNumericColumnAttribute("UUU1P", ((byte)(15)), ((byte)(2)))]
        public decimal UUU1P
        {
            get
            {
                return this._uuu1p;
            }
            set
            {
                this._uuu1p = value;
            }
        }

        /// <summary>
        /// The Z and R variants come right after the plain UUU column in every group that has them.
        /// The declared order within a group is therefore W, WR, U or UU, UUU, Z, R.
        /// </summary>
        [ExportAsNumericColumnAttribute("UUU1PZ", ((byte)(15)), ((byte)(2)))]
        public decimal UUU1PZ
        {
            get
            {
                return this._uuu1pz;
            }
            set
            {
                this._uuu1pz = value;
            }
        }

        [ExportAsNumericColumnAttribute("UUU1PR", ((byte)(15)), ((byte)(2)))]
        public decimal UUU1PR
        {
            get
            {
                return this._uuu1pr;
            }
            set
            {
                this._uuu1pr = value;
            }
        }

        /// <summary>
        /// A2W is a lone column: no A2WR, U2 or UU2 exists, so code that walks the groups by number
        /// finds only this one value for group 2.
        /// </summary>
        [ExportAsNumericColumnAttribute("A2W", ((byte)(15)), ((byte)(2)))]
        public decimal A2W
        {
            get
            {
                return this._A2W;
            }
            set
            {
                this._A2W = value;
            }
        }

        /// <summary>
        /// A3W is a lone column, like A2W.
        /// </summary>
        [ExportAsNumericColumnAttribute("A3W", ((byte)(15)), ((byte)(2)))]
        public decimal A3W
        {
            get
            {
                return this._A3W;
            }
            set
            {
                this._A3W = value;
            }
        }

        /// <summary>
        /// Group 4 is the first to use the seven-column pattern. A4WR follows A4W just as A1WRP
        /// follows A1WP, only without the P.
        /// </summary>
        [ExportAsNumericColumnAttribute("A4W", ((byte)(15)), ((byte)(2)))]
        public decimal A4W
        {
            get
            {
                return this._A4W;
            }
            set
            {
                this._A4W = value;
            }
        }

        [ExportAsNumericColumnAttribute("A4WR", ((byte)(15)), ((byte)(2)))]
        public decimal A4WR
        {
            get
            {
                return this._A4WR;
            }
            set
            {
                this._A4WR = value;
            }
        }

        /// <summary>
        /// U4 has no P suffix, unlike U1, which is the first naming difference between group 1 and
        /// groups 4 to 7.
        /// </summary>
        [ExportAsNumericColumnAttribute("U4", ((byte)(15)), ((byte)(2)))]
        public decimal U4
        {
            get
            {
                return this._U4;
            }
            set
            {
                this._U4 = value;
            }
        }

        [ExportAsNumericColumnAttribute("UU4", ((byte)(15)), ((byte)(2)))]
        public decimal UU4
        {
            get
            {
                return this._UU4;
            }
            set
            {
                this._UU4 = value;
            }
        }

        [ExportAsNumericColumnAttribute("UUU4", ((byte)(15)), ((byte)(2)))]
        public decimal UUU4
        {
            get
            {
                return this._UUU4;
            }
            set
            {
                this._UUU4 = value;
            }
        }

        /// <summary>
        /// UUU4Z and UUU4R follow UUU4. The same trio reappears under each later group number.
        /// </summary>
        [ExportAsNumericColumnAttribute("UUU4Z", ((byte)(15)), ((byte)(2)))]
        public decimal UUU4Z
        {
            get
            {
                return this._UUU4Z;
            }
            set
            {
                this._UUU4Z = value;
            }
        }

        [ExportAsNumericColumnAttribute("UUU4R", ((byte)(15)), ((byte)(2)))]
        public decimal UUU4R
        {
            get
            {
                return this._UUU4R;
            }
            set
            {
                this._UUU4R = value;
            }
        }

        /// <summary>
        /// Group 5 repeats group 4's seven columns with the number changed.
        /// </summary>
        [ExportAsNumericColumnAttribute("A5W", ((byte)(15)), ((byte)(2)))]
        public decimal A5W
        {
            get
            {
                return this._A5W;
            }
            set
            {
                this._A5W = value;
            }
        }

        [ExportAsNumericColumnAttribute("A5WR", ((byte)(15)), ((byte)(2)))]
        public decimal A5WR
        {
            get
            {
                return this._A5WR;
            }
            set
            {
                this._A5WR = value;
            }
        }

        [ExportAsNumericColumnAttribute("U5", ((byte)(15)), ((byte)(2)))]
        public decimal U5
        {
            get
            {
                return this._U5;
            }
            set
            {
                this._U5 = value;
            }
        }

        [ExportAsNumericColumnAttribute("UU5", ((byte)(15)), ((byte)(2)))]
        public decimal UU5
        {
            get
            {
                return this._UU5;
            }
            set
            {
                this._UU5 = value;
            }
        }

        [ExportAsNumericColumnAttribute("UUU5", ((byte)(15)), ((byte)(2)))]
        public decimal UUU5
        {
            get
            {
                return this._UUU5;
            }
            set
            {
                this._UUU5 = value;
            }
        }

        [ExportAsNumericColumnAttribute("UUU5Z", ((byte)(15)), ((byte)(2)))]
        public decimal UUU5Z
        {
            get
            {
                return this._UUU5Z;
            }
            set
            {
                this._UUU5Z = value;
            }
        }

        [ExportAsNumericColumnAttribute("UUU5R", ((byte)(15)), ((byte)(2)))]
        public decimal UUU5R
        {
            get
            {
                return this._UUU5R;
            }
            set
            {
                this._UUU5R = value;
            }
        }

        /// <summary>
        /// Group 6 repeats the same seven-column pattern.
        /// </summary>
        [ExportAsNumericColumnAttribute("A6W", ((byte)(15)), ((byte)(2)))]
        public decimal A6W
        {
            get
            {
                return this._A6W;
            }
            set
            {
                this._A6W = value;
            }
        }

        [ExportAsNumericColumnAttribute("A6WR", ((byte)(15)), ((byte)(2)))]
        public decimal A6WR
        {
            get
            {
                return this._A6WR;
            }
            set
            {
                this._A6WR = value;
            }
        }

        [ExportAsNumericColumnAttribute("U6", ((byte)(15)), ((byte)(2)))]
        public decimal U6
        {
            get
            {
                return this._U6;
            }
            set
            {
                this._U6 = value;
            }
        }

        [ExportAsNumericColumnAttribute("UU6", ((byte)(15)), ((byte)(2)))]
        public decimal UU6
        {
            get
            {
                return this._UU6;
            }
            set
            {
                this._UU6 = value;
            }
        }

        [ExportAsNumericColumnAttribute("UUU6", ((byte)(15)), ((byte)(2)))]
        public decimal UUU6
        {
            get
            {
                return this._UUU6;
            }
            set
            {
                this._UUU6 = value;
            }
        }

        [ExportAsNumericColumnAttribute("UUU6Z", ((byte)(15)), ((byte)(2)))]
        public decimal UUU6Z
        {
            get
            {
                return this._UUU6Z;
            }
            set
            {
                this._UUU6Z = value;
            }
        }

        [ExportAsNumericColumnAttribute("UUU6R", ((byte)(15)), ((byte)(2)))]
        public decimal UUU6R
        {
            get
            {
                return this._UUU6R;
            }
            set
            {
                this._UUU6R = value;
            }
        }

        /// <summary>
        /// Group 7 is the last group that has a Un column.
        /// </summary>
        [ExportAsNumericColumnAttribute("A7W", ((byte)(15)), ((byte)(2)))]
        public decimal A7W
        {
            get
            {
                return this._A7W;
            }
            set
            {
                this._A7W = value;
            }
        }

        [ExportAsNumericColumnAttribute("A7WR", ((byte)(15)), ((byte)(2)))]
        public decimal A7WR
        {
            get
            {
                return this._A7WR;
            }
            set
            {
                this._A7WR = value;
            }
        }

        [ExportAsNumericColumnAttribute("U7", ((byte)(15)), ((byte)(2)))]
        public decimal U7
        {
            get
            {
                return this._U7;
            }
            set
            {
                this._U7 = value;
            }
        }

        [ExportAsNumericColumnAttribute("UU7", ((byte)(15)), ((byte)(2)))]
        public decimal UU7
        {
            get
            {
                return this._UU7;
            }
            set
            {
                this._UU7 = value;
            }
        }

        [ExportAsNumericColumnAttribute("UUU7", ((byte)(15)), ((byte)(2)))]
        public decimal UUU7
        {
            get
            {
                return this._UUU7;
            }
            set
            {
                this._UUU7 = value;
            }
        }

        [ExportAsNumericColumnAttribute("UUU7Z", ((byte)(15)), ((byte)(2)))]
        public decimal UUU7Z
        {
            get
            {
                return this._UUU7Z;
            }
            set
            {
                this._UUU7Z = value;
            }
        }

        [ExportAsNumericColumnAttribute("UUU7R", ((byte)(15)), ((byte)(2)))]
        public decimal UUU7R
        {
            get
            {
                return this._UUU7R;
            }
            set
            {
                this._UUU7R = value;
            }
        }

        /// <summary>
        /// Group 8 starts the six-column layout with no U8 column. A routine that fills every group
        /// the same way would find no Un target here.
        /// </summary>
        [ExportAsNumericColumnAttribute("A8W", ((byte)(15)), ((byte)(2)))]
        public decimal A8W
        {
            get
            {
                return this._A8W;
            }
            set
            {
                this._A8W = value;
            }
        }

        [ExportAsNumericColumnAttribute("A8WR", ((byte)(15)), ((byte)(2)))]
        public decimal A8WR
        {
            get
            {
                return this._A8WR;
            }
            set
            {
                this._A8WR = value;
            }
        }

        [ExportAsNumericColumnAttribute("UU8", ((byte)(15)), ((byte)(2)))]
        public decimal UU8
        {
            get
            {
                return this._UU8;
            }
            set
            {
                this._UU8 = value;
            }
        }

        [ExportAsNumericColumnAttribute("UUU8", ((byte)(15)), ((byte)(2)))]
        public decimal UUU8
        {
            get
            {
                return this._UUU8;
            }
            set
            {
                this._UUU8 = value;
            }
        }

        [ExportAsNumericColumnAttribute("UUU8Z", ((byte)(15)), ((byte)(2)))]
        public decimal UUU8Z
        {
            get
            {
                return this._UUU8Z;
            }
            set
            {
                this._UUU8Z = value;
            }
        }

        [ExportAsNumericColumnAttribute("UUU8R", ((byte)(15)), ((byte)(2)))]
        public decimal UUU8R
        {
            get
            {
                return this._UUU8R;
            }
            set
            {
                this._UUU8R = value;
            }
        }

        /// <summary>
        /// Group 9 uses the same six columns as group 8.
        /// </summary>
        [ExportAsNumericColumnAttribute("A9W", ((byte)(15)), ((byte)(2)))]
        public decimal A9W
        {
            get
            {
                return this._A9W;
            }
            set
            {
                this._A9W = value;
            }
        }

        [ExportAsNumericColumnAttribute("A9WR", ((byte)(15)), ((byte)(2)))]
        public decimal A9WR
        {
            get
            {
                return this._A9WR;
            }
            set
            {
                this._A9WR = value;
            }
        }

        [ExportAsNumericColumnAttribute("UU9", ((byte)(15)), ((byte)(2)))]
        public decimal UU9
        {
            get
            {
                return this._UU9;
            }
            set
            {
                this._UU9 = value;
            }
        }

        [ExportAsNumericColumnAttribute("UUU9", ((byte)(15)), ((byte)(2)))]
        public decimal UUU9
        {
            get
            {
                return this._UUU9;
            }
            set
            {
                this._UUU9 = value;
            }
        }

        [ExportAsNumericColumnAttribute("UUU9Z", ((byte)(15)), ((byte)(2)))]
        public decimal UUU9Z
        {
            get
            {
                return this._UUU9Z;
            }
            set
            {
                this._UUU9Z = value;
            }
        }

        [ExportAsNumericColumnAttribute("UUU9R", ((byte)(15)), ((byte)(2)))]
        public decimal UUU9R
        {
            get
            {
                return this._UUU9R;
            }
            set
            {
                this._UUU9R = value;
            }
        }

        /// <summary>
        /// Group 10 follows the same layout. Its names have a two-digit number, so A10W differs
        /// from A1WP by more than the suffix.
        /// </summary>
        [ExportAsNumericColumnAttribute("A10W", ((byte)(15)), ((byte)(2)))]
        public decimal A10W
        {
            get
            {
                return this._A10W;
            }
            set
            {
                this._A10W = value;
            }
        }

        [ExportAsNumericColumnAttribute("A10WR", ((byte)(15)), ((byte)(2)))]
        public decimal A10WR
        {
            get
            {
                return this._A10WR;
            }
            set
            {
                this._A10WR = value;
            }
        }

        [ExportAsNumericColumnAttribute("UU10", ((byte)(15)), ((byte)(2)))]
        public decimal UU10
        {
            get
            {
                return this._UU10;
            }
            set
            {
                this._UU10 = value;
            }
        }

        [ExportAsNumericColumnAttribute("UUU10", ((byte)(15)), ((byte)(2)))]
        public decimal UUU10
        {
            get
            {
                return this._UUU10;
            }
            set
            {
                this._UUU10 = value;
            }
        }

        [ExportAsNumericColumnAttribute("UUU10Z", ((byte)(15)), ((byte)(2)))]
        public decimal UUU10Z
        {
            get
            {
                return this._UUU10Z;
            }
            set
            {
                this._UUU10Z = value;
            }
        }

        [ExportAsNumericColumnAttribute("UUU10R", ((byte)(15)), ((byte)(2)))]
        public decimal UUU10R
        {
            get
            {
                return this._UUU10R;
            }
            set
            {
                this._UUU10R = value;
            }
        }

        /// <summary>
        /// Group 11 repeats the six-column layout.
        /// </summary>
        [ExportAsNumericColumnAttribute("A11W", ((byte)(15)), ((byte)(2)))]
        public decimal A11W
        {
            get
            {
                return this._A11W;
            }
            set
            {
                this._A11W = value;
            }
        }

        [ExportAsNumericColumnAttribute("A11WR", ((byte)(15)), ((byte)(2)))]
        public decimal A11WR
        {
            get
            {
                return this._A11WR;
            }
            set
            {
                this._A11WR = value;
            }
        }

        [ExportAsNumericColumnAttribute("UU11", ((byte)(15)), ((byte)(2)))]
        public decimal UU11
        {
            get
            {
                return this._UU11;
            }
            set
            {
                this._UU11 = value;
            }
        }

        [ExportAsNumericColumnAttribute("UUU11", ((byte)(15)), ((byte)(2)))]
        public decimal UUU11
        {
            get
            {
                return this._UUU11;
            }
            set
            {
                this._UUU11 = value;
            }
        }

        [ExportAsNumericColumnAttribute("UUU11Z", ((byte)(15)), ((byte)(2)))]
        public decimal UUU11Z
        {
            get
            {
                return this._UUU11Z;
            }
            set
            {
                this._UUU11Z = value;
            }
        }

        [ExportAsNumericColumnAttribute("UUU11R", ((byte)(15)), ((byte)(2)))]
        public decimal UUU11R
        {
            get
            {
                return this._UUU11R;
            }
            set
            {
                this._UUU11R = value;
            }
        }

        /// <summary>
        /// Group 111 repeats the six-column layout of groups 8 to 11 under its own number.
        /// </summary>
        [ExportAsNumericColumnAttribute("A111W", ((byte)(15)), ((byte)(2)))]
        public decimal A111W
        {
            get
            {
                return this._A111W;
            }
            set
            {
                this._A111W = value;
            }
        }

        [ExportAsNumericColumnAttribute("A111WR", ((byte)(15)), ((byte)(2)))]
        public decimal A111WR
        {
            get
            {
                return this._A111WR;
            }
            set
            {
                this._A111WR = value;
            }
        }

        [ExportAsNumericColumnAttribute("UU111", ((byte)(15)), ((byte)(2)))]
        public decimal UU111
        {
            get
            {
                return this._UU111;
            }
            set
            {
                this._UU111 = value;
            }
        }

        [ExportAsNumericColumnAttribute("UUU111", ((byte)(15)), ((byte)(2)))]
        public decimal UUU111
        {
            get
            {
                return this._UUU111;
            }
            set
            {
                this._UUU111 = value;
            }
        }

        [ExportAsNumericColumnAttribute("UUU111Z", ((byte)(15)), ((byte)(2)))]
        public decimal UUU111Z
        {
            get
            {
                return this._UUU111Z;
            }
            set
            {
                this._UUU111Z = value;
            }
        }

        /// <summary>
        /// Last column of the record. The class holds no other state, so an instance is fully
        /// described by these properties plus what it inherits from Field_NAZWAJST.
        /// </summary>
        [ExportAsNumericColumnAttribute("UUU111R", ((byte)(15)), ((byte)(2)))]
        public decimal UUU111R
        {
            get
            {
                return this._UUU111R;
            }
            set
            {
                this._UUU111R = value;
            }
        }
    }
}
