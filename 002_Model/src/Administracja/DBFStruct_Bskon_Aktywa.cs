/*
 * Defines the shape of one DBF record: each public auto-property carries a Flex.Export.Dbf column
 * attribute that names its column, so an instance holds one row of values and the attributes hold
 * the layout. Text identifier columns come first, then a date column and a small version number. A
 * long run of two-decimal amount columns follows, with names that come in pairs ending in p and k.
 * The class has no logic of its own: callers fill the properties, and anything else in a row comes
 * from the inherited Field_NAZWAJST.
 */
using System;
using Flex.Export.Dbf;

using ROW = Model.WnioskiRow;
using DB_ = Model.PrzedsiebiorstwoMalegoTysRow;
using Model;

namespace Model.Administracja
{
    #region DBFStruct_Bskon_Aktywa
    /// <summary>
    /// Derives from Field_NAZWAJST, so the members declared here add to that base rather than
    /// replace it.
    /// </summary>
    class DBFStruct_Bskon_Aktywa : Field_NAZWAJST
    {
        /// <summary>
        /// The constructor sets nothing, so strings start as null, the decimals and WERSJA start at
        /// 0, and DAT_SKW starts at DateTime.MinValue until a caller assigns them.
        /// </summary>
        public DBFStruct_Bskon_Aktywa()
        {

        }
        /// <summary>
        /// A character column takes a name and a width, the DBF character field length; callers
        /// should keep REGON to 14 characters, because the exporter decides what happens to longer
        /// text.
        /// </summary>
        [ExportAsCharacterColumn("REGON", 14)]
        public string REGON
        {
            set;
            get;
        }

        /// <summary>
        /// WK, PK, GK, GT and PT are 3 characters wide here but 2 in the 2013 structures, so one
        /// code value fits both layouts only if it has at most 2 characters.
        /// </summary>
        [ExportAsCharacterColumn("WK", 3)]
        public string WK
        {
            set;
            get;
        }

        [ExportAsCharacterColumn("PK", 3)]
        public string PK
        {
            set;
            get;
        }

        [ExportAsCharacterColumn("GK", 3)]
        public string GK
        {
            set;
            get;
        }

        [ExportAsCharacterColumn("GT", 3)]
        public string GT
        {
            set;
            get;
        }

        [ExportAsCharacterColumn("PT", 3)]
        public string PT
        {
            set;
            get;
        }

        /// <summary>
        /// KODMSWIA is 15 characters wide here, while the 2013 structures give it 4.
        /// </summary>
        [ExportAsCharacterColumn("KODMSWIA", 15)]
        public string KODMSWIA
        {
            set;
            get;
        }

        /// <summary>
        /// ROK is held as text, not as a number, in a 10-character column.
        /// </summary>
        [ExportAsCharacterColumn("ROK", 10)]
        public string ROK
        {
            set;
            get;
        }
        /// <summary>
        /// A date column takes no width, since DBF date fields have a fixed size; an unassigned
        /// DAT_SKW still holds DateTime.MinValue rather than an empty value.
        /// </summary>
        [ExportAsDateColumn("DAT_SKW")]
        public DateTime DAT_SKW
        {
            set;
            get;
        }
        /// <summary>
        /// Width 2 with no decimals limits a non-negative version to 0 through 99, and because the
        /// property is an int it can't hold a fractional version.
        /// </summary>
        [ExportAsNumericColumn("WERSJA", 2, 0)]
        public int WERSJA
        {
            set;
            get;
        }
        /// <summary>
        /// Every amount column from here on is numeric 15 with 2 decimals, and the DBF width counts
        /// the point and both decimal digits; that leaves 12 places for the sign and integer part,
        /// so 123456789012.34 fills the column exactly. The column names are lower case while the
        /// properties are upper case, and the attribute string, not the property name, sets the
        /// column name.
        /// </summary>
        [ExportAsNumericColumn("aap", 15, 2)]
        public decimal AAP
        {
            set;
            get;
        }

        [ExportAsNumericColumn("aak", 15, 2)]     
        public decimal AAK
        {
            set;
            get;
        }

        [ExportAsNumericColumn("aaip", 15, 2)]
        public decimal AAIP
        {
            set;
            get;
        }

        [ExportAsNumericColumn("aaik", 15, 2)]
        public decimal AAIK
        {
            set;
            get;
        }

        [ExportAsNumericColumn("aaiip", 15, 2)]
        public decimal AAIIP
        {
            set;
            get;
        }

        [ExportAsNumericColumn("aaiik", 15, 2)]
        public decimal AAIIK
        {
            set;
            get;
        }

        [ExportAsNumericColumn("aaiiip", 15, 2)]
        public decimal AAIIIP
        {
            set;
            get;
        }

        [ExportAsNumericColumn("aaiiik", 15, 2)]
        public decimal AAIIIK
        {
            set;
            get;
        }

        /// <summary>
        /// AAIII11 to AAIII15 and the AAIV1x columns below keep the p/k pairing with a two-digit
        /// suffix, and names up to eight characters such as aaiii11p stay within the ten-character
        /// DBF field name limit.
        /// </summary>
        [ExportAsNumericColumn("aaiii11p", 15, 2)]
        public decimal AAIII11P
        {
            set;
            get;
        }

        [ExportAsNumericColumn("aaiii11k", 15, 2)]
        public decimal AAIII11K
        {
            set;
            get;
        }

        [ExportAsNumericColumn("aaiii12p", 15, 2)]
        public decimal AAIII12P
        {
            set;
            get;
        }

        [ExportAsNumericColumn("aaiii12k", 15, 2)]
        public decimal AAIII12K
        {
            set;
            get;
        }

        [ExportAsNumericColumn("aaiii13p", 15, 2)]
        public decimal AAIII13P
        {
            set;
            get;
        }

        [ExportAsNumericColumn("aaiii13k", 15, 2)]
        public decimal AAIII13K
        {
            set;
            get;
        }

        [ExportAsNumericColumn("aaiii14p", 15, 2)]
        public decimal AAIII14P
        {
            set;
            get;
        }

        [ExportAsNumericColumn("aaiii14k", 15, 2)]
        public decimal AAIII14K
        {
            set;
            get;
        }

        [ExportAsNumericColumn("aaiii15p", 15, 2)]
        public decimal AAIII15P
        {
            set;
            get;
        }

        [ExportAsNumericColumn("aaiii15k", 15, 2)]
        public decimal AAIII15K
        {
            set;
            get;
        }

        [ExportAsNumericColumn("aaivp", 15, 2)]
        public decimal AAIVP
        {
            set;
            get;
        }

        [ExportAsNumericColumn("aaivk", 15, 2)]
        public decimal AAIVK
        {
            set;
            get;
        }

        [ExportAsNumericColumn("aaiv11p", 15, 2)]
        public decimal AAIV11P
        {
            set;
            get;
        }

        [ExportAsNumericColumn("aaiv11k", 15, 2)]
        public decimal AAIV11K
        {
            set;
            get;
        }

        [ExportAsNumericColumn("aaiv12p", 15, 2)]
        public decimal AAIV12P
        {
            set;
            get;
        }

        [ExportAsNumericColumn("aaiv12k", 15, 2)]
        public decimal AAIV12K
        {
            set;
            get;
        }

        [ExportAsNumericColumn("aaiv13p", 15, 2)]
        public decimal AAIV13P
        {
            set;
            get;
        }

        [ExportAsNumericColumn("aaiv13k", 15, 2)]
        public decimal AAIV13K
        {
            set;
            get;
        }

        [ExportAsNumericColumn("aavp", 15, 2)]
        public decimal AAVP
        {
            set;
            get;
        }

        [ExportAsNumericColumn("aavk", 15, 2)]
        public decimal AAVK
        {
            set;
            get;
        }

        [ExportAsNumericColumn("aavip", 15, 2)]
        public decimal AAVIP
        {
            set;
            get;
        }

        [ExportAsNumericColumn("aavik", 15, 2)]
        public decimal AAVIK
        {
            set;
            get;
        }

        /// <summary>
        /// The ab group repeats the p/k pairing of the aa group with fewer entries.
        /// </summary>
        [ExportAsNumericColumn("abp", 15, 2)]
        public decimal ABP
        {
            set;
            get;
        }

        [ExportAsNumericColumn("abk", 15, 2)]
        public decimal ABK
        {
            set;
            get;
        }

        [ExportAsNumericColumn("abip", 15, 2)]
        public decimal ABIP
        {
            set;
            get;
        }

        [ExportAsNumericColumn("abik", 15, 2)]
        public decimal ABIK
        {
            set;
            get;
        }

        [ExportAsNumericColumn("abiip", 15, 2)]
        public decimal ABIIP
        {
            set;
            get;
        }

        [ExportAsNumericColumn("abiik", 15, 2)]
        public decimal ABIIK
        {
            set;
            get;
        }

        [ExportAsNumericColumn("abiiip", 15, 2)]
        public decimal ABIIIP
        {
            set;
            get;
        }

        [ExportAsNumericColumn("abiiik", 15, 2)]
        public decimal ABIIIK
        {
            set;
            get;
        }

        [ExportAsNumericColumn("abvip", 15, 2)]
        public decimal ABIVP
        {
            set;
            get;
        }

        [ExportAsNumericColumn("abvik", 15, 2)]
        public decimal ABIVK
        {
            set;
            get;
        }

        [ExportAsNumericColumn("abvp", 15, 2)]
        public decimal ABVP
        {
            set;
            get;
        }

        [ExportAsNumericColumn("abvk", 15, 2)]
        public decimal ABVK
        {
            set;
            get;
        }

        /// <summary>
        /// ac, ad and as close the record as single p/k pairs with no subdivisions.
        /// </summary>
        [ExportAsNumericColumn("acp", 15, 2)]
        public decimal ACP
        {
            set;
            get;
        }

        [ExportAsNumericColumn("ack", 15, 2)]
        public decimal ACK
        {
            set;
            get;
        }

        [ExportAsNumericColumn("adp", 15, 2)]
        public decimal ADP
        {
            set;
            get;
        }

        [ExportAsNumericColumn("adk", 15, 2)]
        public decimal ADK
        {
            set;
            get;
        }

        /// <summary>
        /// Like every amount here, ASP and ASK are decimal, so cents stay exact with no binary
        /// floating-point rounding before export.
        /// </summary>
        [ExportAsNumericColumn("asp", 15, 2)]
        public decimal ASP
        {
            set;
            get;
        }

        [ExportAsNumericColumn("ask", 15, 2)]
        public decimal ASK
        {
            set;
            get;
        }
    } 
    #endregion
}
