/*
 * Describes another DBF export record in the same way. The first eleven columns, REGON through
 * WERSJA, repeat DBFStruct_Rbndsfd's names, types and widths exactly. These are followed by a
 * 10-wide JST_GUS text column and four decimal columns, KZ, P1, P2 and OP, each 15 wide with 2
 * decimals.
 */
using System;
using Velletec;
using System.Windows.Forms;
using System.Data.OleDb;
using Flex.Export.Dbf;

namespace Model.Administracja
{
    /// <summary>
    /// Each class declares its own copy of the shared leading columns, so changing a width or name
    /// in one is not carried over to the other.
    /// </summary>
    class DBFStruct_Rbndskz : Field_NAZWAJST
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
 

        /// <summary>
        /// An unset DAT_SKW is DateTime.MinValue rather than null, because DateTime is a value
        /// type.
        /// </summary>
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

        /// <summary>
        /// JST_GUS is this class's only text column that the other record lacks. It is 10 wide and
        /// null until assigned.
        /// </summary>
        private string _jst_gus;
        [ExportAsCharacterColumn("JST_GUS", 10)]
	   public string JST_GUS
	   {
		get { return _jst_gus; }
		set { _jst_gus = value; }
	   }

        /// <summary>
        /// KZ, P1, P2 and OP each start at 0m, so an amount that is never assigned is exported as
        /// zero, not left empty.
        /// </summary>
        private decimal _kz;
        [ExportAsNumericColumn("KZ", 15, 2)]
	   public decimal KZ
	   {
		get { return _kz; }
		set { _kz = value; }
	   }

        private decimal _p1;
        [ExportAsNumericColumn("P1", 15, 2)]
	   public decimal P1
	   {
		get { return _p1; }
		set { _p1 = value; }
	   }

        private decimal _p2;
        [ExportAsNumericColumn("P2", 15, 2)]
	   public decimal P2
	   {
		get { return _p2; }
		set { _p2 = value; }
	   }

        private decimal _op;
        [ExportAsNumericColumn("OP", 15, 2)]
        public decimal OP
	   {
		get { return _op; }
		set { _op = value; }
	   }

    }
}
