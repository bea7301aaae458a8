/*
 * Describes the layout of one RBND output record as a set of public properties, each tagged with a
 * Flex.Export.Dbf attribute that gives a DBF column name and size. The class holds no logic:
 * callers fill the properties, and whatever export code consumes the attributes turns them into
 * columns. It is internal by default and inherits from Field_NAZWAJST, whose members are not
 * declared here. Text columns come first, then one date and one version number, then a long run of
 * decimal amounts paired by name suffix.
 */
using Flex.Export.Dbf;
using System;

namespace Model.Administracja
{
  /// <summary>
  /// Klasa definiująca strukturę pliku wynikowego RBND
  /// </summary>
  class DBFStruct_Rbnds : Field_NAZWAJST
  {
    /// <summary>
    /// The first argument of each attribute repeats the property name, so renaming a property
    /// leaves its column name unchanged unless the string is edited too. Every column name in this
    /// class fits the 10-character limit on DBF field names. REGON is the widest text column at 14
    /// characters, and string properties stay null until set.
    /// </summary>
    [ExportAsCharacterColumn("REGON", 14)]
    public String REGON
    { get; set; }

    /// <summary>
    /// WK, PK, GK, GT and PT all share a width of 2, so each holds at most a two-character code.
    /// </summary>
    [ExportAsCharacterColumn("WK", 2)]
    public String WK
    { get; set; }

    [ExportAsCharacterColumn("PK", 2)]
    public String PK
    { get; set; }

    [ExportAsCharacterColumn("GK", 2)]
    public String GK
    { get; set; }

    [ExportAsCharacterColumn("GT", 2)]
    public String GT
    { get; set; }

    [ExportAsCharacterColumn("PT", 2)]
    public String PT
    { get; set; }

    [ExportAsCharacterColumn("KODMSWIA", 4)]
    public String KODMSWIA
    { get; set; }

    /// <summary>
    /// ROK is only 2 characters wide, so a year fits only in a two-digit form such as 07, not a
    /// four-digit one.
    /// </summary>
    [ExportAsCharacterColumn("ROK", 2)]
    public String ROK
    { get; set; }

    /// <summary>
    /// KWARTAL is a 5-character text column rather than a number, so the caller decides how the
    /// quarter is written within those five characters.
    /// </summary>
    [ExportAsCharacterColumn("KWARTAL", 5)]
    public String KWARTAL
    { get; set; }

    /// <summary>
    /// DAT_SKW is a non-nullable DateTime, so a record whose date is never set carries
    /// DateTime.MinValue rather than an empty value.
    /// </summary>
    [ExportAsDateColumn("DAT_SKW")]
    public DateTime DAT_SKW
    { get; set; }

    /// <summary>
    /// WERSJA is numeric with width 2 and no decimals. In DBF layout the width counts every
    /// character, including a sign, so only values from -9 to 99 fit.
    /// </summary>
    [ExportAsNumericColumn("WERSJA", 2, 0)]
    public Int32 WERSJA
    { get; set; }

    /// <summary>
    /// Every amount from here to the end of the class uses width 15 with 2 decimals. In DBF numeric
    /// layout the width includes the decimal point and any sign, so a value like 123456789012.34
    /// uses all 15 characters. That leaves at most 12 digits before the point for a positive value
    /// and 11 for a negative one. Decimal properties that are never set hold 0, not an empty value.
    /// </summary>
    [ExportAsNumericColumn("AP", 15, 2)]
    public decimal AP
    { get; set; }

    /// <summary>
    /// Amounts come in pairs sharing one stem, and the name ending in P is always declared just
    /// before the one ending in W.
    /// </summary>
    [ExportAsNumericColumn("AW", 15, 2)]
    public decimal AW
    { get; set; }

    [ExportAsNumericColumn("BP", 15, 2)]
    public decimal BP
    { get; set; }

    [ExportAsNumericColumn("BW", 15, 2)]
    public decimal BW
    { get; set; }

    [ExportAsNumericColumn("B3P", 15, 2)]
    public decimal B3P
    { get; set; }

    [ExportAsNumericColumn("B3W", 15, 2)]
    public decimal B3W
    { get; set; }

    [ExportAsNumericColumn("A1P", 15, 2)]
    public decimal A1P
    { get; set; }

    [ExportAsNumericColumn("A1W", 15, 2)]
    public decimal A1W
    { get; set; }

    [ExportAsNumericColumn("A2P", 15, 2)]
    public decimal A2P
    { get; set; }

    [ExportAsNumericColumn("A2W", 15, 2)]
    public decimal A2W
    { get; set; }

    [ExportAsNumericColumn("A21P", 15, 2)]
    public decimal A21P
    { get; set; }

    [ExportAsNumericColumn("A21W", 15, 2)]
    public decimal A21W
    { get; set; }

    [ExportAsNumericColumn("B1P", 15, 2)]
    public decimal B1P
    { get; set; }

    [ExportAsNumericColumn("B1W", 15, 2)]
    public decimal B1W
    { get; set; }

    [ExportAsNumericColumn("B2P", 15, 2)]
    public decimal B2P
    { get; set; }

    [ExportAsNumericColumn("B2W", 15, 2)]
    public decimal B2W
    { get; set; }

    [ExportAsNumericColumn("CP", 15, 2)]
    public decimal CP
    { get; set; }

    [ExportAsNumericColumn("CW", 15, 2)]
    public decimal CW
    { get; set; }

    [ExportAsNumericColumn("C1P", 15, 2)]
    public decimal C1P
    { get; set; }

    [ExportAsNumericColumn("C1W", 15, 2)]
    public decimal C1W
    { get; set; }

    [ExportAsNumericColumn("DP", 15, 2)]
    public decimal DP
    { get; set; }

    [ExportAsNumericColumn("DW", 15, 2)]
    public decimal DW
    { get; set; }

    [ExportAsNumericColumn("D1P", 15, 2)]
    public decimal D1P
    { get; set; }

    [ExportAsNumericColumn("D1W", 15, 2)]
    public decimal D1W
    { get; set; }

    [ExportAsNumericColumn("D11P", 15, 2)]
    public decimal D11P
    { get; set; }

    [ExportAsNumericColumn("D11W", 15, 2)]
    public decimal D11W
    { get; set; }

    [ExportAsNumericColumn("D111P", 15, 2)]
    public decimal D111P
    { get; set; }

    [ExportAsNumericColumn("D111W", 15, 2)]
    public decimal D111W
    { get; set; }

    [ExportAsNumericColumn("D1111P", 15, 2)]
    public decimal D1111P
    { get; set; }

    [ExportAsNumericColumn("D1111W", 15, 2)]
    public decimal D1111W
    { get; set; }

    [ExportAsNumericColumn("D112P", 15, 2)]
    public decimal D112P
    { get; set; }

    [ExportAsNumericColumn("D112W", 15, 2)]
    public decimal D112W
    { get; set; }

    [ExportAsNumericColumn("D12P", 15, 2)]
    public decimal D12P
    { get; set; }

    [ExportAsNumericColumn("D12W", 15, 2)]
    public decimal D12W
    { get; set; }

    [ExportAsNumericColumn("D13P", 15, 2)]
    public decimal D13P
    { get; set; }

    [ExportAsNumericColumn("D13W", 15, 2)]
    public decimal D13W
    { get; set; }

    /// <summary>
    /// D13aP and D13aW are the only column names containing a lower-case letter, and the attribute
    /// string keeps that letter as written.
    /// </summary>
    [ExportAsNumericColumn("D13aP", 15, 2)]
    public decimal D13aP
    { get; set; }

    [ExportAsNumericColumn("D13aW", 15, 2)]
    public decimal D13aW
    { get; set; }

    [ExportAsNumericColumn("D131P", 15, 2)]
    public decimal D131P
    { get; set; }

    [ExportAsNumericColumn("D131W", 15, 2)]
    public decimal D131W
    { get; set; }

    [ExportAsNumericColumn("D14P", 15, 2)]
    public decimal D14P
    { get; set; }

    [ExportAsNumericColumn("D14W", 15, 2)]
    public decimal D14W
    { get; set; }

    [ExportAsNumericColumn("D141P", 15, 2)]
    public decimal D141P
    { get; set; }

    [ExportAsNumericColumn("D141W", 15, 2)]
    public decimal D141W
    { get; set; }

    [ExportAsNumericColumn("D142P", 15, 2)]
    public decimal D142P
    { get; set; }

    [ExportAsNumericColumn("D142W", 15, 2)]
    public decimal D142W
    { get; set; }

    [ExportAsNumericColumn("D15P", 15, 2)]
    public decimal D15P
    { get; set; }

    [ExportAsNumericColumn("D15W", 15, 2)]
    public decimal D15W
    { get; set; }

    [ExportAsNumericColumn("D151P", 15, 2)]
    public decimal D151P
    { get; set; }

    [ExportAsNumericColumn("D151W", 15, 2)]
    public decimal D151W
    { get; set; }

    [ExportAsNumericColumn("D152P", 15, 2)]
    public decimal D152P
    { get; set; }

    [ExportAsNumericColumn("D152W", 15, 2)]
    public decimal D152W
    { get; set; }

    [ExportAsNumericColumn("D16P", 15, 2)]
    public decimal D16P
    { get; set; }

    [ExportAsNumericColumn("D16W", 15, 2)]
    public decimal D16W
    { get; set; }

    [ExportAsNumericColumn("D161P", 15, 2)]
    public decimal D161P
    { get; set; }

    [ExportAsNumericColumn("D161W", 15, 2)]
    public decimal D161W
    { get; set; }

    [ExportAsNumericColumn("D17P", 15, 2)]
    public decimal D17P
    { get; set; }

    [ExportAsNumericColumn("D17W", 15, 2)]
    public decimal D17W
    { get; set; }

    [ExportAsNumericColumn("D171P", 15, 2)]
    public decimal D171P
    { get; set; }

    [ExportAsNumericColumn("D171W", 15, 2)]
    public decimal D171W
    { get; set; }

    [ExportAsNumericColumn("D18P", 15, 2)]
    public decimal D18P
    { get; set; }

    [ExportAsNumericColumn("D18W", 15, 2)]
    public decimal D18W
    { get; set; }

    [ExportAsNumericColumn("D181P", 15, 2)]
    public decimal D181P
    { get; set; }

    [ExportAsNumericColumn("D181W", 15, 2)]
    public decimal D181W
    { get; set; }

    /// <summary>
    /// The D2 group starts here. Like the D1 group, its stems grow one digit per nesting level, as
    /// in D2, D21, D211 and D2111.
    /// </summary>
    [ExportAsNumericColumn("D2P", 15, 2)]
    public decimal D2P
    { get; set; }

    [ExportAsNumericColumn("D2W", 15, 2)]
    public decimal D2W
    { get; set; }

    [ExportAsNumericColumn("D21P", 15, 2)]
    public decimal D21P
    { get; set; }

    [ExportAsNumericColumn("D21W", 15, 2)]
    public decimal D21W
    { get; set; }

    [ExportAsNumericColumn("D211P", 15, 2)]
    public decimal D211P
    { get; set; }

    [ExportAsNumericColumn("D211W", 15, 2)]
    public decimal D211W
    { get; set; }

    [ExportAsNumericColumn("D2111P", 15, 2)]
    public decimal D2111P
    { get; set; }

    [ExportAsNumericColumn("D2111W", 15, 2)]
    public decimal D2111W
    { get; set; }

    [ExportAsNumericColumn("D212P", 15, 2)]
    public decimal D212P
    { get; set; }

    [ExportAsNumericColumn("D212W", 15, 2)]
    public decimal D212W
    { get; set; }

    [ExportAsNumericColumn("D22P", 15, 2)]
    public decimal D22P
    { get; set; }

    [ExportAsNumericColumn("D22W", 15, 2)]
    public decimal D22W
    { get; set; }

    [ExportAsNumericColumn("D23P", 15, 2)]
    public decimal D23P
    { get; set; }

    [ExportAsNumericColumn("D23W", 15, 2)]
    public decimal D23W
    { get; set; }

    [ExportAsNumericColumn("D231P", 15, 2)]
    public decimal D231P
    { get; set; }

    [ExportAsNumericColumn("D231W", 15, 2)]
    public decimal D231W
    { get; set; }

    [ExportAsNumericColumn("D24P", 15, 2)]
    public decimal D24P
    { get; set; }

    [ExportAsNumericColumn("D24W", 15, 2)]
    public decimal D24W
    { get; set; }

    [ExportAsNumericColumn("D241P", 15, 2)]
    public decimal D241P
    { get; set; }

    [ExportAsNumericColumn("D241W", 15, 2)]
    public decimal D241W
    { get; set; }

    [ExportAsNumericColumn("D242P", 15, 2)]
    public decimal D242P
    { get; set; }

    [ExportAsNumericColumn("D242W", 15, 2)]
    public decimal D242W
    { get; set; }

    [ExportAsNumericColumn("D25P", 15, 2)]
    public decimal D25P
    { get; set; }

    [ExportAsNumericColumn("D25W", 15, 2)]
    public decimal D25W
    { get; set; }

    [ExportAsNumericColumn("D251P", 15, 2)]
    public decimal D251P
    { get; set; }

    [ExportAsNumericColumn("D251W", 15, 2)]
    public decimal D251W
    { get; set; }

    [ExportAsNumericColumn("D252P", 15, 2)]
    public decimal D252P
    { get; set; }

    [ExportAsNumericColumn("D252W", 15, 2)]
    public decimal D252W
    { get; set; }

    /// <summary>
    /// D26P and D26W close the record. A new amount column added after them would follow the same
    /// width-15, 2-decimal attribute and the same P-then-W pairing as the rest.
    /// </summary>
    [ExportAsNumericColumn("D26P", 15, 2)]
    public decimal D26P
    { get; set; }

    [ExportAsNumericColumn("D26W", 15, 2)]
    public decimal D26W
    { get; set; }
  }
}
