/*
 * Holds one flat export record of eleven header values (nine strings, a date, an int) and 133
 * decimals. Each value is a public property tagged with a Flex.Export column attribute that gives
 * a column name and size. Every property is a plain get/set over its own private field, so callers
 * assign values and read back exactly what they assigned; nothing is calculated, rounded, trimmed
 * or checked. Attributes are only metadata in .NET, and code that reads them through reflection is
 * what turns these properties into columns. Unset members keep C# defaults: null strings, zero
 * numbers and DateTime.MinValue.
 */
using Flex.Export;
using Flex.Export.Dbf;
using System;

namespace Model.Administracja
{
	/// <summary>
	/// Internal, so only code in the same assembly can use it directly, and it adds its columns to
	/// whatever Field_NAZWAJST already declares. The 133 decimals come in seven blocks of 19, named
	/// N4, N41, N42, N5, N51, N52 and N53. Each block is a base value followed by the same 18
	/// suffixes in the same order: KO, KF, KR, KP, KS, KU, G4, KC, KK, ZO, ZZ, ZF, IF, PN, GD, IN,
	/// SE, PZ. Fields are listed first in that order, then properties in the same order.
	/// </summary>
	internal class DBFStruct_Rbn4 : Field_NAZWAJST
	{
		#region Combined fields

		/// <summary>
		/// Backing store for REGON. Like every string field here it starts as null, and no member
		/// turns null into an empty string, so an unset REGON is handed out as null. Each member
		/// sits alone in a region; regions only fold text in the editor and leave the compiled
		/// class unchanged.
		/// </summary>
		private string _regon;

		#endregion


		#region Combined fields

		/// <summary>
		/// _wk, _pk, _gk, _gt and _pt back five separate codes whose attributes all give size 2.
		/// They are stored exactly as assigned with no padding, so a one-character value such as
		/// "7" stays one character in this class.
		/// </summary>
		private string _wk;

		#endregion


		#region Combined fields

		private string _pk;

		#endregion


		#region Combined fields

		private string _gk;

		#endregion


		#region Combined fields

		private string _gt;

		#endregion


		#region Combined fields

		private string _pt;

		#endregion


		#region Combined fields

		/// <summary>
		/// Backing store for KODMSWIA. Unlike its neighbours, the field keeps the upper-case
		/// spelling of its column, which has no effect on behaviour since the property reads and
		/// writes it in the same way.
		/// </summary>
		private string _KODMSWIA;

		#endregion


		#region Combined fields

		/// <summary>
		/// ROK is held as a string rather than a number, so the class checks neither that it is
		/// numeric nor that it fits the size of 2 in its attribute; a longer value passes through
		/// unchanged.
		/// </summary>
		private string _rok;

		#endregion


		#region Combined fields

		/// <summary>
		/// Backing store for KWARTAL, size 5 in its attribute; as with the other strings, content
		/// and length are not checked here.
		/// </summary>
		private string _kwartal;

		#endregion


		#region Combined fields

		/// <summary>
		/// DateTime is a value type, so an unset _dat_skw holds DateTime.MinValue, never null. The
		/// property returns that value like any real date, so code that treats an unset date as
		/// missing must test for MinValue itself.
		/// </summary>
		private System.DateTime _dat_skw;

		#endregion


		#region Combined fields

		/// <summary>
		/// Defaults to 0. Its attribute gives sizes 2 and 0, which suits an int having no fraction,
		/// but nothing limits the int itself: 100 or -5 is stored and returned unchanged.
		/// </summary>
		private int _wersja;

		#endregion


		#region Combined fields

		/// <summary>
		/// First field of the N4 block. Every decimal field starts at 0m, so a record that is never
		/// filled still reports 0 from each numeric property rather than a missing value, and a
		/// caller cannot tell an assigned zero from an unset one.
		/// </summary>
		private decimal _n4;

		#endregion


		#region Combined fields

		private decimal _n4ko;

		#endregion


		#region Combined fields

		private decimal _n4kf;

		#endregion


		#region Combined fields

		private decimal _n4kr;

		#endregion


		#region Combined fields

		private decimal _n4kp;

		#endregion


		#region Combined fields

		private decimal _n4ks;

		#endregion


		#region Combined fields

		private decimal _n4ku;

		#endregion


		#region Combined fields

		/// <summary>
		/// The G4 suffix ends in a digit, so names overlap across blocks: N4G4 belongs to the N4
		/// block, while N41 and N42 start blocks of their own. Matching members by the prefix "N4"
		/// therefore picks up all three N4-series blocks, not just this one.
		/// </summary>
		private decimal _n4g4;

		#endregion


		#region Combined fields

		private decimal _n4kc;

		#endregion


		#region Combined fields

		private decimal _n4kk;

		#endregion


		#region Combined fields

		private decimal _n4zo;

		#endregion


		#region Combined fields

		private decimal _n4zz;

		#endregion


		#region Combined fields

		private decimal _n4zf;

		#endregion


		#region Combined fields

		private decimal _n4if;

		#endregion


		#region Combined fields

		private decimal _n4pn;

		#endregion


		#region Combined fields

		private decimal _n4gd;

		#endregion


		#region Combined fields

		private decimal _n4in;

		#endregion


		#region Combined fields

		private decimal _n4se;

		#endregion


		#region Combined fields

		private decimal _n4pz;

		#endregion


		#region Combined fields

		/// <summary>
		/// First field of the N41 block, laid out exactly like N4. Each block is written out in
		/// full, so a suffix added to one block must be added by hand to the other six, as a field,
		/// a property and an attribute each.
		/// </summary>
		private decimal _n41;

		#endregion


		#region Combined fields

		private decimal _n41ko;

		#endregion


		#region Combined fields

		private decimal _n41kf;

		#endregion


		#region Combined fields

		private decimal _n41kr;

		#endregion


		#region Combined fields

		private decimal _n41kp;

		#endregion


		#region Combined fields

		private decimal _n41ks;

		#endregion


		#region Combined fields

		private decimal _n41ku;

		#endregion


		#region Combined fields

		private decimal _n41g4;

		#endregion


		#region Combined fields

		private decimal _n41kc;

		#endregion


		#region Combined fields

		private decimal _n41kk;

		#endregion


		#region Combined fields

		private decimal _n41zo;

		#endregion


		#region Combined fields

		private decimal _n41zz;

		#endregion


		#region Combined fields

		private decimal _n41zf;

		#endregion


		#region Combined fields

		private decimal _n41if;

		#endregion


		#region Combined fields

		private decimal _n41pn;

		#endregion


		#region Combined fields

		private decimal _n41gd;

		#endregion


		#region Combined fields

		private decimal _n41in;

		#endregion


		#region Combined fields

		private decimal _n41se;

		#endregion


		#region Combined fields

		private decimal _n41pz;

		#endregion


		#region Combined fields

		/// <summary>
		/// First field of the N42 block. No member derives one value from another, so setting a
		/// base value such as N42 does not change N42KO or any other suffix, and no total across a
		/// block is kept in step.
		/// </summary>
		private decimal _n42;

		#endregion


		#region Combined fields

		private decimal _n42ko;

		#endregion


		#region Combined fields

		private decimal _n42kf;

		#endregion


		#region Combined fields

		private decimal _n42kr;

		#endregion


		#region Combined fields

		private decimal _n42kp;

		#endregion


		#region Combined fields

		private decimal _n42ks;

		#endregion


		#region Combined fields

		private decimal _n42ku;

		#endregion


		#region Combined fields

		private decimal _n42g4;

		#endregion


		#region Combined fields

		private decimal _n42kc;

		#endregion


		#region Combined fields

		private decimal _n42kk;

		#endregion


		#region Combined fields

		private decimal _n42zo;

		#endregion


		#region Combined fields

		private decimal _n42zz;

		#endregion


		#region Combined fields

		private decimal _n42zf;

		#endregion


		#region Combined fields

		private decimal _n42if;

		#endregion


		#region Combined fields

		private decimal _n42pn;

		#endregion


		#region Combined fields

		private decimal _n42gd;

		#endregion


		#region Combined fields

		private decimal _n42in;

		#endregion


		#region Combined fields

		private decimal _n42se;

		#endregion


		#region Combined fields

		private decimal _n42pz;

		#endregion


		#region Combined fields

		/// <summary>
		/// First field of the N5 block, which starts a second series: N5, N51, N52 and N53. That
		/// series has four blocks where the N4 series has three, so N53 has no N4-series
		/// counterpart.
		/// </summary>
		private decimal _n5;

		#endregion


		#region Combined fields

		private decimal _n5ko;

		#endregion


		#region Combined fields

		private decimal _n5kf;

		#endregion


		#region Combined fields

		private decimal _n5kr;

		#endregion


		#region Combined fields

		private decimal _n5kp;

		#endregion


		#region Combined fields

		private decimal _n5ks;

		#endregion


		#region Combined fields

		private decimal _n5ku;

		#endregion


		#region Combined fields

		private decimal _n5g4;

		#endregion


		#region Combined fields

		private decimal _n5kc;

		#endregion


		#region Combined fields

		private decimal _n5kk;

		#endregion


		#region Combined fields

		private decimal _n5zo;

		#endregion


		#region Combined fields

		private decimal _n5zz;

		#endregion


		#region Combined fields

		private decimal _n5zf;

		#endregion


		#region Combined fields

		private decimal _n5if;

		#endregion


		#region Combined fields

		private decimal _n5pn;

		#endregion


		#region Combined fields

		private decimal _n5gd;

		#endregion


		#region Combined fields

		private decimal _n5in;

		#endregion


		#region Combined fields

		private decimal _n5se;

		#endregion


		#region Combined fields

		private decimal _n5pz;

		#endregion


		#region Combined fields

		/// <summary>
		/// First field of the N51 block. A decimal holds 28 to 29 significant digits, so storage
		/// loses nothing. The class also does not round to the 2 decimals named in the attributes,
		/// so 12.345m is kept as 12.345m.
		/// </summary>
		private decimal _n51;

		#endregion


		#region Combined fields

		private decimal _n51ko;

		#endregion


		#region Combined fields

		private decimal _n51kf;

		#endregion


		#region Combined fields

		private decimal _n51kr;

		#endregion


		#region Combined fields

		private decimal _n51kp;

		#endregion


		#region Combined fields

		private decimal _n51ks;

		#endregion


		#region Combined fields

		private decimal _n51ku;

		#endregion


		#region Combined fields

		private decimal _n51g4;

		#endregion


		#region Combined fields

		private decimal _n51kc;

		#endregion


		#region Combined fields

		private decimal _n51kk;

		#endregion


		#region Combined fields

		private decimal _n51zo;

		#endregion


		#region Combined fields

		private decimal _n51zz;

		#endregion


		#region Combined fields

		private decimal _n51zf;

		#endregion


		#region Combined fields

		private decimal _n51if;

		#endregion


		#region Combined fields

		private decimal _n51pn;

		#endregion


		#region Combined fields

		private decimal _n51gd;

		#endregion


		#region Combined fields

		private decimal _n51in;

		#endregion


		#region Combined fields

		private decimal _n51se;

		#endregion


		#region Combined fields

		private decimal _n51pz;

		#endregion


		#region Combined fields

		/// <summary>
		/// First field of the N52 block. Fields are declared in the same order as the properties
		/// further down, block by block, which makes it easy to check that each property reads and
		/// writes its own field and not a neighbour's.
		/// </summary>
		private decimal _n52;

		#endregion


		#region Combined fields

		private decimal _n52ko;

		#endregion


		#region Combined fields

		private decimal _n52kf;

		#endregion


		#region Combined fields

		private decimal _n52kr;

		#endregion


		#region Combined fields

		private decimal _n52kp;

		#endregion


		#region Combined fields

		private decimal _n52ks;

		#endregion


		#region Combined fields

		private decimal _n52ku;

		#endregion


		#region Combined fields

		private decimal _n52g4;

		#endregion


		#region Combined fields

		private decimal _n52kc;

		#endregion


		#region Combined fields

		private decimal _n52kk;

		#endregion


		#region Combined fields

		private decimal _n52zo;

		#endregion


		#region Combined fields

		private decimal _n52zz;

		#endregion


		#region Combined fields

		private decimal _n52zf;

		#endregion


		#region Combined fields

		private decimal _n52if;

		#endregion


		#region Combined fields

		private decimal _n52pn;

		#endregion


		#region Combined fields

		private decimal _n52gd;

		#endregion


		#region Combined fields

		private decimal _n52in;

		#endregion


		#region Combined fields

		private decimal _n52se;

		#endregion


		#region Combined fields

		private decimal _n52pz;

		#endregion


		#region Combined fields

		/// <summary>
		/// First field of the N53 block, the last of the seven, with the same 19-field layout and
		/// 0m default as the others.
		/// </summary>
		private decimal _n53;

		#endregion


		#region Combined fields

		private decimal _n53ko;

		#endregion


		#region Combined fields

		private decimal _n53kf;

		#endregion


		#region Combined fields

		private decimal _n53kr;

		#endregion


		#region Combined fields

		private decimal _n53kp;

		#endregion


		#region Combined fields

		private decimal _n53ks;

		#endregion


		#region Combined fields

		private decimal _n53ku;

		#endregion


		#region Combined fields

		private decimal _n53g4;

		#endregion


		#region Combined fields

		private decimal _n53kc;

		#endregion


		#region Combined fields

		private decimal _n53kk;

		#endregion


		#region Combined fields

		private decimal _n53zo;

		#endregion


		#region Combined fields

		private decimal _n53zz;

		#endregion


		#region Combined fields

		private decimal _n53zf;

		#endregion


		#region Combined fields

		private decimal _n53if;

		#endregion


		#region Combined fields

		private decimal _n53pn;

		#endregion


		#region Combined fields

		private decimal _n53gd;

		#endregion


		#region Combined fields

		private decimal _n53in;

		#endregion


		#region Combined fields

		private decimal _n53se;

		#endregion


		#region Combined fields

		/// <summary>
		/// Last backing field. A new column placed here keeps the field list in the same order as
		/// the property list only if its property also goes after N53PZ.
		/// </summary>
		private decimal _n53pz;

		#endregion




		#region Combined properties

		/// <summary>
		/// The column name comes from the attribute string, not the property name, so renaming the
		/// property leaves the column unchanged and editing the string renames the column. The
		/// compiler does not check the string, so a typo there shows up only in the exported data.
		/// </summary>
		[ExportAsCharacterColumnAttribute("REGON", 14)]
		public string REGON
		{
			// Strings are immutable, so handing out the stored reference lets no caller change the
			// record behind the class's back; only the setter replaces it.
			get { return _regon; }
			// The setter stores the value untouched, with no trim, no case change and no length
			// check. A 15-character string is kept whole although the attribute gives 14, and null
			// is accepted.
			set { _regon = value; }
		}

		#endregion


		#region Combined properties

		/// <summary>
		/// WK, PK, GK, GT and PT share this shape: size-2 character columns with plain accessors.
		/// Because they are strings, leading zeros survive, so "02" stays "02" where an int
		/// property would hold 2.
		/// </summary>
		[ExportAsCharacterColumnAttribute("WK", 2)]
		public string WK
		{
			get { return _wk; }
			set { _wk = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsCharacterColumnAttribute("PK", 2)]
		public string PK
		{
			get { return _pk; }
			set { _pk = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsCharacterColumnAttribute("GK", 2)]
		public string GK
		{
			get { return _gk; }
			set { _gk = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsCharacterColumnAttribute("GT", 2)]
		public string GT
		{
			get { return _gt; }
			set { _gt = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsCharacterColumnAttribute("PT", 2)]
		public string PT
		{
			get { return _pt; }
			set { _pt = value; }
		}

		#endregion


		#region Combined properties

		/// <summary>
		/// The only header string with size 4. Being text, a value such as "0012" keeps its leading
		/// zeros.
		/// </summary>
		[ExportAsCharacterColumnAttribute("KODMSWIA", 4)]
		public string KODMSWIA
		{
			get { return _KODMSWIA; }
			set { _KODMSWIA = value; }
		}

		#endregion


		#region Combined properties

		/// <summary>
		/// Size 2 in the attribute. The accessors do no formatting, so the string is returned
		/// exactly as it was given.
		/// </summary>
		[ExportAsCharacterColumnAttribute("ROK", 2)]
		public string ROK
		{
			get { return _rok; }
			set { _rok = value; }
		}

		#endregion


		#region Combined properties

		/// <summary>
		/// Size 5, the widest header code after REGON; it is returned exactly as assigned.
		/// </summary>
		[ExportAsCharacterColumnAttribute("KWARTAL", 5)]
		public string KWARTAL
		{
			get { return _kwartal; }
			set { _kwartal = value; }
		}

		#endregion


		#region Combined properties

		/// <summary>
		/// Uses the date attribute, which here takes only a column name and no size. The accessors
		/// keep the full DateTime, including any time of day; nothing strips the time part.
		/// </summary>
		[ExportAsDateColumnAttribute("DAT_SKW")]
		public System.DateTime DAT_SKW
		{
			get { return _dat_skw; }
			// The DateTime's Kind (local, UTC or unspecified) is stored as assigned; no conversion
			// between time zones takes place here.
			set { _dat_skw = value; }
		}

		#endregion


		#region Combined properties

		/// <summary>
		/// The only int property; every other number is a decimal. It uses the same numeric
		/// attribute as the decimals, but with sizes 2 and 0 instead of 15 and 2.
		/// </summary>
		[ExportAsNumericColumnAttribute("WERSJA", 2, 0)]
		public int WERSJA
		{
			get { return _wersja; }
			set { _wersja = value; }
		}

		#endregion


		#region Combined properties

		/// <summary>
		/// First of 133 decimal properties, all declared with sizes 15 and 2. In the DBF format a
		/// numeric field's width counts every character, including the sign and the decimal point.
		/// If the exporter follows that rule, 15 with 2 decimals leaves 12 characters before the
		/// point: 999999999999.99 fits, and a negative value gives one of those characters to the
		/// minus sign.
		/// </summary>
		[ExportAsNumericColumnAttribute("N4", 15, 2)]
		public decimal N4
		{
			// Plain field access with no locking. Decimal reads and writes are not atomic in C#,
			// so an instance filled on one thread and read on another needs synchronisation
			// outside this class.
			get { return _n4; }
			// Assignment keeps every digit: with 1.005m set, the getter returns 1.005m. Reducing
			// the value to the attribute's two decimals is not done by this class.
			set { _n4 = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N4KO", 15, 2)]
		public decimal N4KO
		{
			get { return _n4ko; }
			set { _n4ko = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N4KF", 15, 2)]
		public decimal N4KF
		{
			get { return _n4kf; }
			set { _n4kf = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N4KR", 15, 2)]
		public decimal N4KR
		{
			get { return _n4kr; }
			set { _n4kr = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N4KP", 15, 2)]
		public decimal N4KP
		{
			get { return _n4kp; }
			set { _n4kp = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N4KS", 15, 2)]
		public decimal N4KS
		{
			get { return _n4ks; }
			set { _n4ks = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N4KU", 15, 2)]
		public decimal N4KU
		{
			get { return _n4ku; }
			set { _n4ku = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N4G4", 15, 2)]
		public decimal N4G4
		{
			get { return _n4g4; }
			set { _n4g4 = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N4KC", 15, 2)]
		public decimal N4KC
		{
			get { return _n4kc; }
			set { _n4kc = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N4KK", 15, 2)]
		public decimal N4KK
		{
			get { return _n4kk; }
			set { _n4kk = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N4ZO", 15, 2)]
		public decimal N4ZO
		{
			get { return _n4zo; }
			set { _n4zo = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N4ZZ", 15, 2)]
		public decimal N4ZZ
		{
			get { return _n4zz; }
			set { _n4zz = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N4ZF", 15, 2)]
		public decimal N4ZF
		{
			get { return _n4zf; }
			set { _n4zf = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N4IF", 15, 2)]
		public decimal N4IF
		{
			get { return _n4if; }
			set { _n4if = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N4PN", 15, 2)]
		public decimal N4PN
		{
			get { return _n4pn; }
			set { _n4pn = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N4GD", 15, 2)]
		public decimal N4GD
		{
			get { return _n4gd; }
			set { _n4gd = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N4IN", 15, 2)]
		public decimal N4IN
		{
			get { return _n4in; }
			set { _n4in = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N4SE", 15, 2)]
		public decimal N4SE
		{
			get { return _n4se; }
			set { _n4se = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N4PZ", 15, 2)]
		public decimal N4PZ
		{
			get { return _n4pz; }
			set { _n4pz = value; }
		}

		#endregion


		#region Combined properties

		/// <summary>
		/// Starts the N41 properties; each attribute repeats the pattern of block name plus suffix,
		/// with sizes 15 and 2. Attribute arguments must be compile-time constants, so every column
		/// in the class has a fixed name and size that cannot change per record or at run time.
		/// </summary>
		[ExportAsNumericColumnAttribute("N41", 15, 2)]
		public decimal N41
		{
			get { return _n41; }
			set { _n41 = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N41KO", 15, 2)]
		public decimal N41KO
		{
			get { return _n41ko; }
			set { _n41ko = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N41KF", 15, 2)]
		public decimal N41KF
		{
			get { return _n41kf; }
			set { _n41kf = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N41KR", 15, 2)]
		public decimal N41KR
		{
			get { return _n41kr; }
			set { _n41kr = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N41KP", 15, 2)]
		public decimal N41KP
		{
			get { return _n41kp; }
			set { _n41kp = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N41KS", 15, 2)]
		public decimal N41KS
		{
			get { return _n41ks; }
			set { _n41ks = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N41KU", 15, 2)]
		public decimal N41KU
		{
			get { return _n41ku; }
			set { _n41ku = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N41G4", 15, 2)]
		public decimal N41G4
		{
			get { return _n41g4; }
			set { _n41g4 = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N41KC", 15, 2)]
		public decimal N41KC
		{
			get { return _n41kc; }
			set { _n41kc = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N41KK", 15, 2)]
		public decimal N41KK
		{
			get { return _n41kk; }
			set { _n41kk = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N41ZO", 15, 2)]
		public decimal N41ZO
		{
			get { return _n41zo; }
			set { _n41zo = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N41ZZ", 15, 2)]
		public decimal N41ZZ
		{
			get { return _n41zz; }
			set { _n41zz = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N41ZF", 15, 2)]
		public decimal N41ZF
		{
			get { return _n41zf; }
			set { _n41zf = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N41IF", 15, 2)]
		public decimal N41IF
		{
			get { return _n41if; }
			set { _n41if = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N41PN", 15, 2)]
		public decimal N41PN
		{
			get { return _n41pn; }
			set { _n41pn = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N41GD", 15, 2)]
		public decimal N41GD
		{
			get { return _n41gd; }
			set { _n41gd = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N41IN", 15, 2)]
		public decimal N41IN
		{
			get { return _n41in; }
			set { _n41in = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N41SE", 15, 2)]
		public decimal N41SE
		{
			get { return _n41se; }
			set { _n41se = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N41PZ", 15, 2)]
		public decimal N41PZ
		{
			get { return _n41pz; }
			set { _n41pz = value; }
		}

		#endregion


		#region Combined properties

		/// <summary>
		/// Starts the N42 properties. The property, its field and its attribute string spell the
		/// same name in different cases (N42, _n42, "N42"). When copying a block to make a new one,
		/// all three must be changed, or the new property will read a field from the old block.
		/// </summary>
		[ExportAsNumericColumnAttribute("N42", 15, 2)]
		public decimal N42
		{
			get { return _n42; }
			set { _n42 = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N42KO", 15, 2)]
		public decimal N42KO
		{
			get { return _n42ko; }
			set { _n42ko = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N42KF", 15, 2)]
		public decimal N42KF
		{
			get { return _n42kf; }
			set { _n42kf = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N42KR", 15, 2)]
		public decimal N42KR
		{
			get { return _n42kr; }
			set { _n42kr = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N42KP", 15, 2)]
		public decimal N42KP
		{
			get { return _n42kp; }
			set { _n42kp = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N42KS", 15, 2)]
		public decimal N42KS
		{
			get { return _n42ks; }
			set { _n42ks = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N42KU", 15, 2)]
		public decimal N42KU
		{
			get { return _n42ku; }
			set { _n42ku = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N42G4", 15, 2)]
		public decimal N42G4
		{
			get { return _n42g4; }
			set { _n42g4 = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N42KC", 15, 2)]
		public decimal N42KC
		{
			get { return _n42kc; }
			set { _n42kc = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N42KK", 15, 2)]
		public decimal N42KK
		{
			get { return _n42kk; }
			set { _n42kk = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N42ZO", 15, 2)]
		public decimal N42ZO
		{
			get { return _n42zo; }
			set { _n42zo = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N42ZZ", 15, 2)]
		public decimal N42ZZ
		{
			get { return _n42zz; }
			set { _n42zz = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N42ZF", 15, 2)]
		public decimal N42ZF
		{
			get { return _n42zf; }
			set { _n42zf = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N42IF", 15, 2)]
		public decimal N42IF
		{
			get { return _n42if; }
			set { _n42if = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N42PN", 15, 2)]
		public decimal N42PN
		{
			get { return _n42pn; }
			set { _n42pn = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N42GD", 15, 2)]
		public decimal N42GD
		{
			get { return _n42gd; }
			set { _n42gd = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N42IN", 15, 2)]
		public decimal N42IN
		{
			get { return _n42in; }
			set { _n42in = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N42SE", 15, 2)]
		public decimal N42SE
		{
			get { return _n42se; }
			set { _n42se = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N42PZ", 15, 2)]
		public decimal N42PZ
		{
			get { return _n42pz; }
			// Ends the N4 series; the properties that follow belong to the N5 series.
			set { _n42pz = value; }
		}

		#endregion


		#region Combined properties

		/// <summary>
		/// Starts the N5 properties, the second series. Their attributes declare the same sizes as
		/// the N4 series, block for block.
		/// </summary>
		[ExportAsNumericColumnAttribute("N5", 15, 2)]
		public decimal N5
		{
			get { return _n5; }
			set { _n5 = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N5KO", 15, 2)]
		public decimal N5KO
		{
			get { return _n5ko; }
			set { _n5ko = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N5KF", 15, 2)]
		public decimal N5KF
		{
			get { return _n5kf; }
			set { _n5kf = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N5KR", 15, 2)]
		public decimal N5KR
		{
			get { return _n5kr; }
			set { _n5kr = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N5KP", 15, 2)]
		public decimal N5KP
		{
			get { return _n5kp; }
			set { _n5kp = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N5KS", 15, 2)]
		public decimal N5KS
		{
			get { return _n5ks; }
			set { _n5ks = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N5KU", 15, 2)]
		public decimal N5KU
		{
			get { return _n5ku; }
			set { _n5ku = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N5G4", 15, 2)]
		public decimal N5G4
		{
			get { return _n5g4; }
			set { _n5g4 = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N5KC", 15, 2)]
		public decimal N5KC
		{
			get { return _n5kc; }
			set { _n5kc = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N5KK", 15, 2)]
		public decimal N5KK
		{
			get { return _n5kk; }
			set { _n5kk = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N5ZO", 15, 2)]
		public decimal N5ZO
		{
			get { return _n5zo; }
			set { _n5zo = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N5ZZ", 15, 2)]
		public decimal N5ZZ
		{
			get { return _n5zz; }
			set { _n5zz = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N5ZF", 15, 2)]
		public decimal N5ZF
		{
			get { return _n5zf; }
			set { _n5zf = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N5IF", 15, 2)]
		public decimal N5IF
		{
			get { return _n5if; }
			set { _n5if = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N5PN", 15, 2)]
		public decimal N5PN
		{
			get { return _n5pn; }
			set { _n5pn = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N5GD", 15, 2)]
		public decimal N5GD
		{
			get { return _n5gd; }
			set { _n5gd = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N5IN", 15, 2)]
		public decimal N5IN
		{
			get { return _n5in; }
			set { _n5in = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N5SE", 15, 2)]
		public decimal N5SE
		{
			get { return _n5se; }
			set { _n5se = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N5PZ", 15, 2)]
		public decimal N5PZ
		{
			get { return _n5pz; }
			set { _n5pz = value; }
		}

		#endregion


		#region Combined properties

		/// <summary>
		/// Starts the N51 properties. Nothing prevents negative amounts; a negative decimal is
		/// stored and returned like any other.
		/// </summary>
		[ExportAsNumericColumnAttribute("N51", 15, 2)]
		public decimal N51
		{
			get { return _n51; }
			// Decimal keeps the scale it was given: 1.50m and 1.5m compare equal, but ToString
			// shows them as 1.50 and 1.5. This property stores whichever form was assigned.
			set { _n51 = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N51KO", 15, 2)]
		public decimal N51KO
		{
			get { return _n51ko; }
			set { _n51ko = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N51KF", 15, 2)]
		public decimal N51KF
		{
			get { return _n51kf; }
			set { _n51kf = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N51KR", 15, 2)]
		public decimal N51KR
		{
			get { return _n51kr; }
			set { _n51kr = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N51KP", 15, 2)]
		public decimal N51KP
		{
			get { return _n51kp; }
			set { _n51kp = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N51KS", 15, 2)]
		public decimal N51KS
		{
			get { return _n51ks; }
			set { _n51ks = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N51KU", 15, 2)]
		public decimal N51KU
		{
			get { return _n51ku; }
			set { _n51ku = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N51G4", 15, 2)]
		public decimal N51G4
		{
			get { return _n51g4; }
			set { _n51g4 = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N51KC", 15, 2)]
		public decimal N51KC
		{
			get { return _n51kc; }
			set { _n51kc = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N51KK", 15, 2)]
		public decimal N51KK
		{
			get { return _n51kk; }
			set { _n51kk = value; }
		}

		#endregion


		#region Combined properties

		/// <summary>
		/// Setters raise no change notification, so anything holding values read earlier is not
		/// told when an amount here is reassigned.
		/// </summary>
		[ExportAsNumericColumnAttribute("N51ZO", 15, 2)]
		public decimal N51ZO
		{
			get { return _n51zo; }
			set { _n51zo = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N51ZZ", 15, 2)]
		public decimal N51ZZ
		{
			get { return _n51zz; }
			set { _n51zz = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N51ZF", 15, 2)]
		public decimal N51ZF
		{
			get { return _n51zf; }
			set { _n51zf = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N51IF", 15, 2)]
		public decimal N51IF
		{
			get { return _n51if; }
			set { _n51if = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N51PN", 15, 2)]
		public decimal N51PN
		{
			get { return _n51pn; }
			set { _n51pn = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N51GD", 15, 2)]
		public decimal N51GD
		{
			get { return _n51gd; }
			set { _n51gd = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N51IN", 15, 2)]
		public decimal N51IN
		{
			get { return _n51in; }
			set { _n51in = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N51SE", 15, 2)]
		public decimal N51SE
		{
			get { return _n51se; }
			set { _n51se = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N51PZ", 15, 2)]
		public decimal N51PZ
		{
			get { return _n51pz; }
			set { _n51pz = value; }
		}

		#endregion


		#region Combined properties

		/// <summary>
		/// Starts the N52 properties, with the same 19 members in the same suffix order as every
		/// other block. The class is a reference type, so passing a record around shares one set of
		/// values, and a change made through any reference is seen by all.
		/// </summary>
		[ExportAsNumericColumnAttribute("N52", 15, 2)]
		public decimal N52
		{
			get { return _n52; }
			set { _n52 = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N52KO", 15, 2)]
		public decimal N52KO
		{
			get { return _n52ko; }
			set { _n52ko = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N52KF", 15, 2)]
		public decimal N52KF
		{
			get { return _n52kf; }
			set { _n52kf = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N52KR", 15, 2)]
		public decimal N52KR
		{
			get { return _n52kr; }
			set { _n52kr = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N52KP", 15, 2)]
		public decimal N52KP
		{
			get { return _n52kp; }
			set { _n52kp = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N52KS", 15, 2)]
		public decimal N52KS
		{
			get { return _n52ks; }
			set { _n52ks = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N52KU", 15, 2)]
		public decimal N52KU
		{
			get { return _n52ku; }
			set { _n52ku = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N52G4", 15, 2)]
		public decimal N52G4
		{
			get { return _n52g4; }
			set { _n52g4 = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N52KC", 15, 2)]
		public decimal N52KC
		{
			get { return _n52kc; }
			set { _n52kc = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N52KK", 15, 2)]
		public decimal N52KK
		{
			get { return _n52kk; }
			set { _n52kk = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N52ZO", 15, 2)]
		public decimal N52ZO
		{
			get { return _n52zo; }
			set { _n52zo = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N52ZZ", 15, 2)]
		public decimal N52ZZ
		{
			get { return _n52zz; }
			set { _n52zz = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N52ZF", 15, 2)]
		public decimal N52ZF
		{
			get { return _n52zf; }
			set { _n52zf = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N52IF", 15, 2)]
		public decimal N52IF
		{
			get { return _n52if; }
			set { _n52if = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N52PN", 15, 2)]
		public decimal N52PN
		{
			get { return _n52pn; }
			set { _n52pn = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N52GD", 15, 2)]
		public decimal N52GD
		{
			get { return _n52gd; }
			set { _n52gd = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N52IN", 15, 2)]
		public decimal N52IN
		{
			get { return _n52in; }
			set { _n52in = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N52SE", 15, 2)]
		public decimal N52SE
		{
			get { return _n52se; }
			set { _n52se = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N52PZ", 15, 2)]
		public decimal N52PZ
		{
			get { return _n52pz; }
			set { _n52pz = value; }
		}

		#endregion


		#region Combined properties

		/// <summary>
		/// Starts the N53 properties, the last block and the one without an N4-series counterpart.
		/// </summary>
		[ExportAsNumericColumnAttribute("N53", 15, 2)]
		public decimal N53
		{
			get { return _n53; }
			set { _n53 = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N53KO", 15, 2)]
		public decimal N53KO
		{
			get { return _n53ko; }
			set { _n53ko = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N53KF", 15, 2)]
		public decimal N53KF
		{
			get { return _n53kf; }
			set { _n53kf = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N53KR", 15, 2)]
		public decimal N53KR
		{
			get { return _n53kr; }
			set { _n53kr = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N53KP", 15, 2)]
		public decimal N53KP
		{
			get { return _n53kp; }
			set { _n53kp = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N53KS", 15, 2)]
		public decimal N53KS
		{
			get { return _n53ks; }
			set { _n53ks = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N53KU", 15, 2)]
		public decimal N53KU
		{
			get { return _n53ku; }
			set { _n53ku = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N53G4", 15, 2)]
		public decimal N53G4
		{
			get { return _n53g4; }
			set { _n53g4 = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N53KC", 15, 2)]
		public decimal N53KC
		{
			get { return _n53kc; }
			set { _n53kc = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N53KK", 15, 2)]
		public decimal N53KK
		{
			get { return _n53kk; }
			set { _n53kk = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N53ZO", 15, 2)]
		public decimal N53ZO
		{
			get { return _n53zo; }
			set { _n53zo = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N53ZZ", 15, 2)]
		public decimal N53ZZ
		{
			get { return _n53zz; }
			set { _n53zz = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N53ZF", 15, 2)]
		public decimal N53ZF
		{
			get { return _n53zf; }
			set { _n53zf = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N53IF", 15, 2)]
		public decimal N53IF
		{
			get { return _n53if; }
			set { _n53if = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N53PN", 15, 2)]
		public decimal N53PN
		{
			get { return _n53pn; }
			set { _n53pn = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N53GD", 15, 2)]
		public decimal N53GD
		{
			get { return _n53gd; }
			set { _n53gd = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N53IN", 15, 2)]
		public decimal N53IN
		{
			get { return _n53in; }
			set { _n53in = value; }
		}

		#endregion


		#region Combined properties

		[ExportAsNumericColumnAttribute("N53SE", 15, 2)]
		public decimal N53SE
		{
			get { return _n53se; }
			set { _n53se = value; }
		}

		#endregion


		#region Combined properties

		/// <summary>
		/// Last property of the class. Because nothing links properties to each other, a new column
		/// can be added after this one without touching any existing member.
		/// </summary>
		[ExportAsNumericColumnAttribute("N53PZ", 15, 2)]
		public decimal N53PZ
		{
			get { return _n53pz; }
			set { _n53pz = value; }
		}


		#endregion
	}
}
