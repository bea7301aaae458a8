/*
 * Edits, validates and saves one organisational unit held in a DataRow, with its recipients,
 * additional persons and account-223 periods, keeping dated versions of it. An opened unit is
 * edited as a detached copy in Row while oldRow keeps the stored row; the Dodawanie, Usuwanie,
 * Przywracanie and Nadpisz modes decide whether ZapiszDane inserts, ends, restores, overwrites or
 * adds a version. Setters of type, department and codes cascade into dictionary filters,
 * attributes and KodGUS, and WeryfikujDane must pass before anything is written. Static
 * DodajDoBazy overloads import data, and the REGON methods query ApiRegonKlient.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DBWrapper;
using DBWrapper.Administracja;
using Model.Administracja.Kreatory;
using Model.Common;
using Model.EF;
using Velletec.Library.DbWrapper;
using Velletec.Library.UserAccess;
using Velletec.Library.Utils2;

namespace Model.Administracja
{
	/// <summary>
	/// Form model of one unit version. Every field property reads or writes Row, and most come with
	/// Enabled and ReadOnly flags that the form binds to. Row is never the stored row of an opened
	/// unit: the constructor swaps in a detached copy with a fresh ID, so edits stay out of the
	/// stored table until ZapiszDane copies them over, adds the copy as a new version or writes the
	/// end date into oldRow.
	/// </summary>
	public class JednostkaOrganizacyjna : Element
    {
        /// <summary>
        /// Bits of the attribute mask kept in Atrybuty. The Typ setter writes them as sums: 4 + 8 +
        /// 16 = 28 sets all three bits, 4 + 16 = 20 leaves out bit 8, and 4 + 8 = 12 leaves out bit
        /// 16. WeryfikujDane reads its bit values from the attribute dictionary by code instead of
        /// from these constants.
        /// </summary>
        public const int ATTR_JednostkaSprawzdawcza = 4;
        public const int ATTR_WystepujeWCzesciFSprRbZ = 8;
        public const int ATTR_JednostkaPlanistyczna = 16;

        /// <summary>
        /// Fixed dictionary IDs of four unit types, compared with Typ through new Guid(...). Other
        /// types are compared through dictionary codes looked up for StanSlownikaNaDzien, or
        /// through GUID literals written inside the properties.
        /// </summary>
        public const string TYP_ZAKLAD_BUDZETOWY = "E7A6A137-A8FF-46E3-BFF0-DCC5D7FA7932";
        public const string TYP_JOP = "002257F5-768D-4F09-8B0D-B6D189131CBD";
        public const string TYP_ORG = "FF0746AD-251B-4E61-ACA0-8ACA34B723B8";
        public const string TYP_WRSJO = "4E46652E-7103-4CF4-8FAD-1F1FBA3E4671";

        /// <summary>
        /// The mask as read at the end of the constructor and as read at the start of
        /// WeryfikujDane. Comparing the two tells WeryfikujDane whether the user changed
        /// attributes, which decides whether the per-type attribute rules apply at all.
        /// </summary>
        private long atrybutyPrzyOtwieraniu;
        private long atrybutyPrzyZapisywaniu;

        /// <summary>
        /// The stored row of an opened unit, or null for a unit being added, which is exactly what
        /// Dodawanie tests. ZapiszDane writes edits back through it, writes the end date into it,
        /// or links a new version to it.
        /// </summary>
        private DataRow oldRow;

        /// <summary>
        /// Mode flags set before saving. Deleting writes an end date into the stored row, restoring
        /// rewrites that end date, and nadpisz overwrites the stored version in place instead of
        /// starting a new one.
        /// </summary>
        private bool usuwanie;
        private bool przywracanie;
        private bool nadpisz;

		/// <summary>
		/// Dictionary views bound to the form lists. SlownikPodtypy picks one of the subtype views
		/// according to Typ; the department and chapter views are replaced by
		/// UstawSlownikiKlasyfikacji whenever DataOd changes.
		/// </summary>
		private DataView slownikTypyOdbiorcow;
		private DataView slownikTypyJST;
		private DataView slownikPodtypyJST;
		private DataView slownikPodtypyFC;
        private DataView slownikPodtypyZB;
        private DataView slownikPodtypyGP;
		private DataView slownikPodtypySS;
		private DataView slownikPodtypyRDW;
		private DataView slownikPodtypyJOP;
		private DataView slownikDzialy;
        private DataView slownikRozdzialy;
        private DataView slownikPodlegaLikwidacji;

        /// <summary>
        /// The filter each view had when the constructor loaded it. Setters append a parent
        /// condition to these base strings, so each new filter replaces the previous one instead of
        /// stacking another AND onto it.
        /// </summary>
        private string slownikTypyRowFilter;
		private string slownikPodtypyJSTRowFilter;
		private string slownikPodtypyFCRowFilter;
        private string slownikPodtypyZBRowFilter;
		private string slownikPodtypyGPRowFilter;
		private string slownikPodtypySSRowFilter;
		private string slownikPodtypyRDWRowFilter;
		private string slownikPodtypyJOPRowFilter;
		private string slownikRozdzialyRowFilter;

		/// <summary>
		/// Wrappers and tables for the unit's recipients, additional persons and account-223
		/// periods; ZapiszDane saves them after the unit row. okresy223Table stays null until near
		/// the end of the constructor, after Typ may already have been set.
		/// </summary>
		private DBJednostkaOdbiorca dbJednostkaOdbiorca;
		private DBJednostkaDodatkoweOsoby dbJednostkaDodatkoweOsoby;
        private DBOkresyRachunku dbOkresyRachunku;
        private DataTable slownikOdbiorcyTable;
		private DataTable odbiorcyTable;
		private DataTable dodatkoweOsobyTable;
		private DataTable okresy223Table;
		private DataView slownikOkresyView;

        /// <summary>
        /// _kreatory is created on first read of Kreatory. _czyJednostkaOd2023r caches
        /// CzyJednostkaOd2023r on its first read and is not recomputed when DataOd changes later.
        /// </summary>
        private KoleckcjaKreatorow _kreatory;
        private object _czyJednostkaOd2023r;

        /// <summary>
        /// Static, so every listener hears about every unit; OnDatabaseChanged raises it after each
        /// successful write with the unit as sender.
        /// </summary>
        public static event DomainObjectChangedEventHandler DatabaseChanged;

        public bool Dodawanie
        {
            get
            {
                // Only a unit created with an empty ID is left with a null oldRow by the
                // constructor.
                return oldRow == null;
            }
        }

        /// <summary>
        /// An edited unit is changed when its copy differs from the stored row (the copy's own ID aside) or its tables changed.
        /// </summary>
        public override bool IsDirty
        {
            get
            {
                // A new unit has no stored row to compare with, and a forced save prompt is
                // honoured as the base decides, so both fall back to the base test.
                if (Dodawanie || WymusZapytanieOZapis)
                    return base.IsDirty;
                // Columns are compared with Equals, so DBNull in both rows counts as equal. The ID
                // column is skipped because the edit copy received a fresh GUID in the constructor
                // and would always differ.
                foreach (DataColumn col in Row.Table.Columns)
                    if (col.ColumnName != NameFactory.ad_Jednostka.ID && !Equals(Row[col], oldRow[col]))
                        return true;
                // Recipients, persons and periods count as changed when any of their rows passes
                // CzyZmieniony.
                foreach (DataTable tabela in new[] { odbiorcyTable, dodatkoweOsobyTable, okresy223Table })
                    if (tabela.Rows.Cast<DataRow>().Any(CzyZmieniony))
                        return true;
                return false;
            }
        }
        
        public bool Usuwanie
		{
			get { return usuwanie; }
			// Setting the flag, to either value, also proposes an end date: 31 December of the
			// newest reporting year, or of the current year when there is none. For RDW, GP and FC
			// types the year is capped at 2010, and it is never earlier than the year of DataOd.
			// Example: newest year 2024, type GP, DataOd 2008-03-01 gives 2010-12-31; the same
			// with DataOd 2012-01-01 gives 2012-12-31.
			set
			{
                usuwanie = value;
                // The result is cast to int below, so PodajNajnowszyRok has to return a boxed int
                // or null.
                object najnowszyRok = Sprawozdania.Okres.PodajNajnowszyRok();
                if (najnowszyRok == null)
                {
                    najnowszyRok = DateTime.Today.Year;
                }
                // wyjątki
                if (Typ != DBNull.Value)
                {
                    if (((Guid)Typ == SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "RDW")) || ((Guid)Typ == SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "GP")) || ((Guid)Typ == SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "FC")))
                    {
                        if ((int)najnowszyRok > 2010)
                        {
                            najnowszyRok = 2010;
                        }
                    }
                }
                if ((int)najnowszyRok < DataOd.Year)
                {
                    najnowszyRok = DataOd.Year;
                }
                DataDo = new DateTime((int)najnowszyRok, 12, 31);
            }
		}

        public bool Przywracanie
		{
			get { return przywracanie; }
			set
			{
				przywracanie = value;
			}
		}

		public bool Historia
		{
			get
			{
                // The highest version stored under this ConstID; with none stored the unit does
                // not count as historical.
                object wersja = ((DBJednostkaOrganizacyjna)dbWrapper).WersjaJednostki(ConstID);
				if (wersja == null) return false;
				// True for a loaded row that is the latest version, already has an end date and is
				// not being deleted. Such a unit is locked by ReadOnly, shows its end date, and
				// starts with overwrite mode switched on.
				return (DataDo > DateTime.MinValue && !Usuwanie && (int)Row[NameFactory.ad_Jednostka.Wersja] == (int)wersja);
			}
		}

		public override bool ReadOnly
		{
			// Locks the form for a historical version, during deletion, under the JO subsystem,
			// and under RIO for units whose recipient type is the MF, JST or JO one. ReadOnlyWeak
			// below drops only the Historia term, so contact persons and officials stay editable
			// on a historical version.
			get { return Historia || Usuwanie || (RIO && (EdycjaMF || EdycjaJST || EdycjaJO)) || JO; }
		}

		public bool ReadOnlyWeak
		{
			get { return Usuwanie || (RIO && (EdycjaMF || EdycjaJST || EdycjaJO)) || JO; }
		}

		public bool CzyToOstatniaWersjaJednostki
		{
			get
			{
				// With no stored version the comparison is against 0, so a new unit at version 0
				// counts as the latest one.
				return (Wersja == (int)(((DBJednostkaOrganizacyjna)dbWrapper).WersjaJednostki(ConstID) ?? 0));
			}
		}

        /// <summary>
        /// Each tests the concrete subsystem factory by type; ReadOnly and the field flags combine
        /// them with the Edycja properties below.
        /// </summary>
        public bool MF { get { return SubSystemFactory.Concrete is MfFactory; } }
        public bool RIO { get { return SubSystemFactory.Concrete is RioFactory; } }
        public bool JST { get { return SubSystemFactory.Concrete is JstFactory; } }
        public bool JO { get { return SubSystemFactory.Concrete is JoFactory; } }

        /// <summary>
        /// Set only by SprawdzRegonUrzedu after a successful lookup. WeryfikujDane refuses to save
        /// a JST-recipient unit that has a REGON under a JST licence until it is true.
        /// </summary>
        public bool CzySprawdzonoRegonUrzedu { get;set; }
        public string NazwaWgRegonUrzedu { get; set; }

        /// <summary>
        /// The REGON import is required for exactly the units that get the wizards; while it is
        /// true, name, NIP and address fields are locked so that only the import fills them.
        /// </summary>
        public bool CzyWymusPobieranieAPI_REGON
        {
            get { return CzyDostepneKreatory; }
        }

        public bool CzyJednostkaOd2023r
        {
            get
            {
                // Decided once from DataOd, e.g. DataOd 2023-01-01 gives true and 2022-12-31 gives
                // false; a later change of DataOd keeps the cached answer.
                if (_czyJednostkaOd2023r == null)
                {
                    _czyJednostkaOd2023r = DataOd.Year >= 2023;
                }
                return (bool) _czyJednostkaOd2023r;
            }
        }

        /// <summary>
        /// Each compares TypOdbiorcy with its own fixed dictionary GUID; the four GUIDs differ, so
        /// at most one of these is true for a unit.
        /// </summary>
        public bool EdycjaMF { get { return TypOdbiorcy == new Guid("C73510C8-88CB-431F-BAC3-318FA21F1FAD"); } }
        public bool EdycjaRIO { get { return TypOdbiorcy == new Guid("BAA6230A-D5D2-4139-BF5F-DA3085CEBE13"); } }
        public bool EdycjaJST { get { return TypOdbiorcy == new Guid("5D07DE69-A056-403D-A32C-AE08B2343A44"); } }
        public bool EdycjaJO { get { return TypOdbiorcy == new Guid("67BDDC0D-91E7-4CC7-8B5F-0F80CC1F1338"); } }

		public Guid OldID
		{
			get
			{
				// For a new unit oldRow is null and indexing it throws, so the catch falls back to
				// the current ID.
				try { return (Guid)oldRow[DBWrapper.NameFactory.ad_Jednostka.ID]; }
				catch (Exception) { return ID; }
			}
		}

		/// <summary>
		/// ConstID is copied into every version of a unit while ID and Wersja change per version;
		/// recipients, persons and periods are keyed by ConstID and so follow all versions.
		/// </summary>
		public Guid ConstID { get { return (Guid)Row[NameFactory.ad_Jednostka.ConstID]; } }
		public int Wersja { get { return (int)Row[NameFactory.ad_Jednostka.Wersja]; } }

		public string NazwaOnTab
        {
			get
			{
				// A DBNull name reads as an empty string, so an unnamed unit also shows the
				// generic caption.
				if (Nazwa != String.Empty)
					return Nazwa;
				return "Jednostka";
			}
		}

		/// <summary>
		/// Names are locked for read-only units, for JST-recipient units under the JST subsystem,
		/// and wherever the REGON import must supply them.
		/// </summary>
		public bool NazwaReadOnly { get { return ReadOnly || (JST && EdycjaJST) || CzyWymusPobieranieAPI_REGON; } }
		public bool NazwaEnabled { get { return !NazwaReadOnly; } }

		/// <summary>
		/// The short name is offered only under a JST licence and not for the licensed unit itself;
		/// WeryfikujDane requires it only where this is true.
		/// </summary>
		public bool NazwaSkrEnabled { get { return Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JST && Licencja.Instance.ConstID != ConstID; } }
		public bool NazwaSkrReadOnly { get { return ReadOnly || (JST && EdycjaJST); } }

		public string Nazwa
		{
            get { return Row[NameFactory.ad_Jednostka.Nazwa].ToString(); }
            // This setter and the other string setters below store an empty string as DBNull; the
            // getters read DBNull back through ToString as an empty string, so empty and missing
            // values round-trip alike.
            set
            {
				if (value == String.Empty)
					Row[NameFactory.ad_Jednostka.Nazwa] = DBNull.Value;
				else
					Row[NameFactory.ad_Jednostka.Nazwa] = value;
            }
		}

		public string NazwaSkr
		{
            get { return Row[NameFactory.ad_Jednostka.NazwaSkr].ToString(); }
            set
			{
				if (value == String.Empty)
					Row[NameFactory.ad_Jednostka.NazwaSkr] = DBNull.Value;
				else
					Row[NameFactory.ad_Jednostka.NazwaSkr] = value;
            }
		}

		public bool TypGminyEnabled { get { return !EdycjaMF; } }
		public bool TypGminyReadOnly { get { return ReadOnly || (JST && EdycjaJO); } }
		public string TypGminy
		{
            get { return Row[NameFactory.ad_Jednostka.GT].ToString(); }
            // Setting the province, county or municipality code or the municipality type rebuilds
            // KodGUS by joining the four in that order. Example: codes 02, 01, 01 and type 1 give
            // 0201011. TypPowiatu takes no part in KodGUS.
            set
            {
                if (value == string.Empty)
                    Row[NameFactory.ad_Jednostka.GT] = DBNull.Value;
                else
                    Row[NameFactory.ad_Jednostka.GT] = value;
                KodGUS = KodWojewodztwa + KodPowiatu + KodGminy + TypGminy;
            }
		}

        public bool TypPowiatuEnabled { get { return !EdycjaMF; } }
		public bool TypPowiatuReadOnly { get { return ReadOnly || (JST && EdycjaJO); } }
		public string TypPowiatu
		{
            get { return Row[NameFactory.ad_Jednostka.PT].ToString(); }
			set
			{
				if (value == String.Empty)
					Row[NameFactory.ad_Jednostka.PT] = DBNull.Value;
				else
					Row[NameFactory.ad_Jednostka.PT] = value;
            }
		}

        public bool KodWojewodztwaEnabled { get { return !EdycjaMF; } }
		public bool KodWojewodztwaReadOnly { get { return ReadOnly || (JST && (EdycjaJO || EdycjaJST)); } }
		public string KodWojewodztwa
		{
            get { return Row[NameFactory.ad_Jednostka.WK].ToString(); }
            set
            {
                if (value == string.Empty)
                    Row[NameFactory.ad_Jednostka.WK] = DBNull.Value;
                else
                    Row[NameFactory.ad_Jednostka.WK] = value;
                KodGUS = KodWojewodztwa + KodPowiatu + KodGminy + TypGminy;
            }
		}

        public bool KodPowiatuEnabled { get { return !EdycjaMF; } }
		public bool KodPowiatuReadOnly { get { return ReadOnly || (JST && (EdycjaJO || EdycjaJST)); } }
		public string KodPowiatu
		{
            get { return Row[NameFactory.ad_Jednostka.PK].ToString(); }
            set
            {
                if (value == string.Empty)
                    Row[NameFactory.ad_Jednostka.PK] = DBNull.Value;
                else
                    Row[NameFactory.ad_Jednostka.PK] = value;
                KodGUS = KodWojewodztwa + KodPowiatu + KodGminy + TypGminy;
            }
		}

        public bool KodGminyEnabled { get { return !EdycjaMF; } }
		public bool KodGminyReadOnly { get { return ReadOnly || (JST && (EdycjaJO || EdycjaJST)); } }
		public string KodGminy
		{
            get { return Row[NameFactory.ad_Jednostka.GK].ToString(); }
            set
            {
                if (value == string.Empty)
                    Row[NameFactory.ad_Jednostka.GK] = DBNull.Value;
                else
                    Row[NameFactory.ad_Jednostka.GK] = value;
                KodGUS = KodWojewodztwa + KodPowiatu + KodGminy + TypGminy;
            }
		}

		public bool KodGUSEnabled { get { return !EdycjaMF; } }
		/// <summary>
		/// Normally derived by the code setters above; a value written here directly is replaced at
		/// the next code change.
		/// </summary>
		public string KodGUS
		{
            get { return Row[NameFactory.ad_Jednostka.KodGUS].ToString(); }
            set
			{
				if (value == String.Empty)
					Row[NameFactory.ad_Jednostka.KodGUS] = DBNull.Value;
				else
					Row[NameFactory.ad_Jednostka.KodGUS] = value;
            }
		}

		/// <summary>
		/// Required by WeryfikujDane only where enabled: for MF and RIO recipient types, and for
		/// JST-recipient units of one fixed type.
		/// </summary>
		public bool KodMSWiAEnabled { get { return EdycjaMF || EdycjaRIO || (EdycjaJST && Typ != DBNull.Value && ((Guid)Typ == new Guid("2D276BD9-E437-4317-821C-1616374060AA"))); } }
		public bool KodMSWiAReadOnly { get { return ReadOnly || (JST && EdycjaJST); } }

        public string REGONLabelText
        {
            // JST-recipient units also show the office REGON field, so the unit's own field is
            // labelled as the JST's.
            get { if (RegonUrzeduVisible) { return "REGON JST"; } else { return "REGON"; }}
        }

		public string KodMSWiA
		{
            get { return Row[NameFactory.ad_Jednostka.KodMSWiA].ToString(); }
            set
			{
				if (value == String.Empty)
					Row[NameFactory.ad_Jednostka.KodMSWiA] = DBNull.Value;
				else
					Row[NameFactory.ad_Jednostka.KodMSWiA] = value;
            }
		}

		/// <summary>
		/// Disabled for the JP type, whose Typ setter also clears the REGON; any other type, or no
		/// type, leaves it enabled.
		/// </summary>
		public bool REGONEnabled { get { return (Typ == DBNull.Value || (Guid)Typ != (SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "JP"))); } }
		public bool REGONReadOnly { get { return ReadOnly; } }
		public string REGON
		{
            get { return Row[NameFactory.ad_Jednostka.Regon].ToString(); }
            set
			{
				if (value == String.Empty)
					Row[NameFactory.ad_Jednostka.Regon] = DBNull.Value;
				else
					Row[NameFactory.ad_Jednostka.Regon] = value;
            }
		}

		public bool RegonUrzeduEnabled { get { return !RegonUrzeduReadOnly; } }
        public bool RegonUrzeduReadOnly { get { return ReadOnly; } }
        /// <summary>
        /// Only JST-recipient units carry an office REGON, which SprawdzRegonUrzedu checks and
        /// WeryfikujDane requires for the licensed unit.
        /// </summary>
        public bool RegonUrzeduVisible { get { return EdycjaJST; } }

		public string RegonUrzedu
		{
			get { return Row[NameFactory.ad_Jednostka.RegonUrzedu].ToString(); }
			set
			{
				if (value == String.Empty)
					Row[NameFactory.ad_Jednostka.RegonUrzedu] = DBNull.Value;
				else
					Row[NameFactory.ad_Jednostka.RegonUrzedu] = value;
			}
		}

        public bool API_RegonVisible { get { return Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JST && Licencja.Instance.ConstID != ConstID; } }

        /// <summary>
        /// DBNull counts as false, so only units marked by the REGON import, or imported with the
        /// flag, are treated as API-sourced.
        /// </summary>
        public bool CzyAPI_Regon { get { return API_Regon != DBNull.Value && (bool)API_Regon; } }
        public object API_Regon
        {
            get { return Row[NameFactory.ad_Jednostka.API_Regon]; }
            set { Row[NameFactory.ad_Jednostka.API_Regon] = value; }
        }

		/// <summary>
		/// Locked when the REGON import must provide the value and for JP-type units; the address
		/// fields below use the same rule.
		/// </summary>
		public bool NIPReadOnly { get { return ReadOnly || CzyWymusPobieranieAPI_REGON || CzyTypJP; } }
        public bool NIPEnabled { get { return !NIPReadOnly; } }
        public string NIP
        {
            get { return Row[NameFactory.ad_Jednostka.NIP].ToString(); }
            set
            {
                if (value == String.Empty)
                    Row[NameFactory.ad_Jednostka.NIP] = DBNull.Value;
                else
                    Row[NameFactory.ad_Jednostka.NIP] = value;
            }
        }

		public bool BankReadOnly { get { return ReadOnly; } }
        public string Bank
        {
            get { return Row[NameFactory.ad_Jednostka.Bank].ToString(); }
            set
            {
                if (value == String.Empty)
                    Row[NameFactory.ad_Jednostka.Bank] = DBNull.Value;
                else
                    Row[NameFactory.ad_Jednostka.Bank] = value;
            }
        }

        public bool NazwaRachunkuReadOnly { get { return ReadOnly; } }
        public string NazwaRachunku
        {
            get { return Row[NameFactory.ad_Jednostka.NazwaRachunku].ToString(); }
            set
            {
                if (value == String.Empty)
                    Row[NameFactory.ad_Jednostka.NazwaRachunku] = DBNull.Value;
                else
                    Row[NameFactory.ad_Jednostka.NazwaRachunku] = value;
            }
        }

        public string CzescBudzetowa
        {
            get { return Row[NameFactory.ad_Jednostka.CzescBudzetowa].ToString(); }
            set
            {
                if (value == String.Empty)
                    Row[NameFactory.ad_Jednostka.CzescBudzetowa] = DBNull.Value;
                else
                    Row[NameFactory.ad_Jednostka.CzescBudzetowa] = value;
            }
        }

		public bool NrRachJSTReadOnly { get { return ReadOnly; } }
        public string NrRachJST
        {
            get { return Row[NameFactory.ad_Jednostka.NumerRachunku].ToString(); }
            set
            {
                if (value == String.Empty)
                    Row[NameFactory.ad_Jednostka.NumerRachunku] = DBNull.Value;
                else
                    Row[NameFactory.ad_Jednostka.NumerRachunku] = value;
            }
        }

		public DataView SlownikTypyOdbiorcow
		{
			get { return slownikTypyOdbiorcow; }
		}

		public Guid TypOdbiorcy
		{
			// The cast requires a GUID in the column; the constructor always assigns one to a new
			// unit.
			get { return (Guid)Row[NameFactory.ad_Jednostka.TypOdbiorcy_slo_ID]; }
			set
			{
				// The type list is narrowed to positions whose parent is the chosen recipient
				// type, so TypEnabled turns false when that type has no children, and the
				// department is cleared.
				Row[NameFactory.ad_Jednostka.TypOdbiorcy_slo_ID] = value;
				SlownikTypy.RowFilter = slownikTypyRowFilter + " AND slo_Nadrzedny_slo_ID = '" + value.ToString() + "'";
                Typ = DBNull.Value;
				Dzial = DBNull.Value;
			}
		}

		public DataView SlownikTypy
		{
			get { return slownikTypyJST; }
		}

        public bool TypEnabled { get { return SlownikTypy.Count > 0; } }
		/// <summary>
		/// Under the JST subsystem, a JO-recipient unit may pick its type only while it is being
		/// added.
		/// </summary>
		public bool TypReadOnly { get { return ReadOnly || (JST && EdycjaJST) || (JST && EdycjaJO && !Dodawanie); } }
		public object Typ
		{
			get { return Row[NameFactory.ad_Jednostka.Typ_slo_ID]; }
			// Acts only on GUID values. A new type re-filters the subtype list, preselects the
			// only subtype or clears it, clears KodMSWiA, and for the listed types resets the
			// attribute mask; types not listed keep the mask they had.
			set
			{
				if ((Row[NameFactory.ad_Jednostka.Typ_slo_ID] != value) && (value is Guid))
				{
					Row[DBWrapper.NameFactory.ad_Jednostka.Typ_slo_ID] = value;
					// SlownikPodtypy is read after the column is written, so it already returns
					// the view that belongs to the new type, with its own base filter.
					SlownikPodtypy.RowFilter = SlownikPodtypyRowFilter + " AND slo_Nadrzedny_slo_ID = '" + Typ.ToString() + "'";
					// Example: a type with one subtype gets it preselected; with none or several
					// the subtype is cleared and has to be chosen.
					if (SlownikPodtypy.Count == 1)
						Podtyp = SlownikPodtypy[0][DBWrapper.NameFactory.ad_Slownik.ID];
					else
						Podtyp = DBNull.Value;
					KodMSWiA = "";
                    //atrybut = jednostka sprawozdawcza
                    if (((Guid)value == SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "G")) || ((Guid)value == SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "M")) || ((Guid)value == SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "P")) || ((Guid)value == SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "W")) || ((Guid)value == SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "Z")))
                    {
                        // 28 sets the ATTR_JednostkaSprawzdawcza, ATTR_WystepujeWCzesciFSprRbZ and
                        // ATTR_JednostkaPlanistyczna bits together.
                        Atrybuty = 4 + 8 + 16;
                    }
                    // ORG and WRSJO get bits 4 and 16 only and lose their 223 periods; a new unit
                    // of these types is fixed to 2022, ended on its last day and closed by the
                    // system, matching the 2022-only rule in WeryfikujDane.
                    if (((Guid) value == new Guid(TYP_ORG)) || ((Guid)value == new Guid(TYP_WRSJO)))
                    {
                        Atrybuty = 4 + 16;
                        // The period table may still be null when the constructor passes a type,
                        // which is why the guarded helper is used.
                        _okresy223TableClear();

                        if (IsNew)
                        {
                            DataOd = new DateTime(2022, 1, 1);
                            DataDo = new DateTime(2022, 12, 31);
                            DataLikwidacji = DataDo;
                            ZamknietaSystemowo = true;
                        }

                    }
                    if (((Guid)value == (SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "JB"))))
                    {
                        Atrybuty = 4 + 8 + 16;
                    }
                    if ((Guid)value == (SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "ZB")))
                    {
                        Atrybuty = 4 + 8 + 16;
                        // ZB gets the full mask like JB and starts as not liquidated, the value
                        // the PodlegaLikwidacji list offers as the second choice.
                        PodlegaLikwidacji = false;
                        _okresy223TableClear();
                    }
                    if ((Guid)value == (SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "JOP")))
                    {
                        // JOP gets bits 4 and 8 and loses department and chapter, which
                        // DzialRozdzialEnabled keeps disabled for this type.
                        Atrybuty = 4 + 8;
                        Dzial = DBNull.Value;
                        Rozdzial = DBNull.Value;
                        _okresy223TableClear();
                    }

                    if ((Guid)value == (SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "JP")))
                    {
                        // JP keeps only bit 16 and an empty REGON, which REGONEnabled then
                        // disables and WeryfikujDane no longer requires.
                        Atrybuty = 16;
                        REGON = "";
                        _okresy223TableClear();
                    }
                }
			}
		}

		public DataView SlownikPodtypy
		{
			get
			{
                // Picks the subtype dictionary for the current type; WRSJO shares the RDW list,
                // and any other type or no type falls back to the general list.
                // SlownikPodtypyRowFilter below must follow the same mapping, so that each filter
                // is built on its own view's base string.
                if (Typ != DBNull.Value)
                {
                    if ((Guid)Typ == new Guid("2514A8D9-CEA1-4AB4-9115-1797C18593CD"))
                        return slownikPodtypyFC;
                    if ((Guid)Typ == new Guid(TYP_ZAKLAD_BUDZETOWY))
                        return slownikPodtypyZB;
                    if ((Guid)Typ == new Guid("AA41E3AC-0B83-4686-B468-733A496073F3"))
                        return slownikPodtypyGP;
                    if ((Guid)Typ == new Guid("74EB00BE-FDC1-4C60-99DE-B10BA450119B"))
                        return slownikPodtypySS;
                    if ((Guid)Typ == new Guid("8A2AE532-80BA-4003-9567-9C43373B9F8C"))
                        return slownikPodtypyRDW;
                    if ((Guid)Typ == new Guid(TYP_WRSJO))
                        return slownikPodtypyRDW; // taki sam slownik jak dla typu 'Rachunki dochodów własnych'
                    if ((Guid)Typ == new Guid(TYP_JOP))
                        return slownikPodtypyJOP;
                }
				return slownikPodtypyJST;
            }
		}

		public string SlownikPodtypyRowFilter
		{
			get
			{
                if (Typ != DBNull.Value)
                {
                    if ((Guid)Typ == new Guid("2514A8D9-CEA1-4AB4-9115-1797C18593CD"))
                        return slownikPodtypyFCRowFilter;
                    if ((Guid)Typ == new Guid(TYP_ZAKLAD_BUDZETOWY))
                        return slownikPodtypyZBRowFilter;
                    if ((Guid)Typ == new Guid("AA41E3AC-0B83-4686-B468-733A496073F3"))
                        return slownikPodtypyGPRowFilter;
                    if ((Guid)Typ == new Guid("74EB00BE-FDC1-4C60-99DE-B10BA450119B"))
                        return slownikPodtypySSRowFilter;
                    if ((Guid)Typ == new Guid("8A2AE532-80BA-4003-9567-9C43373B9F8C"))
                        return slownikPodtypyRDWRowFilter;
                    if ((Guid)Typ == new Guid(TYP_WRSJO))
                        return slownikPodtypyRDWRowFilter; // taki sam slownik jak dla typu 'Rachunki dochodów własnych'
                    if ((Guid)Typ == new Guid(TYP_JOP))
                        return slownikPodtypyJOPRowFilter;
                }
				return slownikPodtypyJSTRowFilter;
			}
		}

        /// <summary>
        /// ZB never asks for a subtype even when its list has entries; the Guid cast is reached
        /// only when the list is non-empty.
        /// </summary>
        public bool PodtypEnabled { get { return SlownikPodtypy.Count > 0 && (Guid)Typ != new Guid(TYP_ZAKLAD_BUDZETOWY); } }
		public bool PodtypReadOnly { get { return ReadOnly || (JST && EdycjaJST); } }
		public object Podtyp
		{
			get
			{
				// The stored subtype is reported only if it belongs to the subtype list currently
				// selected. A subtype left over from another type therefore reads as DBNull, even
				// though the column still holds it. The list is searched as it is: a change of its
				// sort would reset the choice of a list bound to it.
				foreach (DataRowView podtyp in SlownikPodtypy)
					if (Equals(podtyp[DBWrapper.NameFactory.ad_Slownik.ID], Row[DBWrapper.NameFactory.ad_Jednostka.Podtyp_slo_ID]))
						return Row[DBWrapper.NameFactory.ad_Jednostka.Podtyp_slo_ID];
				return DBNull.Value;
			}
			set
			{
				// Non-GUID values, including the DBNull the Typ setter passes when no single
				// subtype exists, blank the column.
				if (value is Guid)
					Row[DBWrapper.NameFactory.ad_Jednostka.Podtyp_slo_ID] = value;
				else
					Row[DBWrapper.NameFactory.ad_Jednostka.Podtyp_slo_ID] = DBNull.Value;
			}
		}

		public DataView SlownikDzialy
		{
			get { return slownikDzialy; }
		}

		public bool DzialRozdzialEnabled
		{
			get
			{
                // Department and chapter apply only to JO-recipient units before 2023 that were
                // not filled from the REGON API and whose type is set and is not JOP, JB or JP. In
                // every other case both stay disabled, and WeryfikujDane skips their required
                // checks.
                if(CzyJednostkaOd2023r)
                    return false;
                if (CzyAPI_Regon)
                    return false;
                return (EdycjaJO && Typ != DBNull.Value && (Guid)Typ != new Guid(TYP_JOP) && (Guid)Typ != (SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "JB")) && !CzyTypJP);
            }
        }
		public bool DzialEnabled { get { return DzialRozdzialEnabled; } }
        public bool DzialReadOnly { get { return ReadOnly || (JST && EdycjaJST) ; } }
		public object Dzial
		{
			get
			{
                return Row[NameFactory.ad_Jednostka.dz_ID];
			}
			set
			{
                // A non-GUID clears the department. A GUID is stored, the chapter list is narrowed
                // to that department's symbol found in the full department table, and a single
                // remaining chapter is selected while otherwise the chapter is cleared.
                if (!(value is Guid))
                    Row[DBWrapper.NameFactory.ad_Jednostka.dz_ID] = DBNull.Value;
                if (Row[DBWrapper.NameFactory.ad_Jednostka.dz_ID] != value && value is Guid)
                {
                    Row[DBWrapper.NameFactory.ad_Jednostka.dz_ID] = value;
                    // A fresh random GUID matches no chapter symbol, so the list is emptied first
                    // and stays empty if the department ID is not in the table.
                    SlownikRozdzialy.RowFilter = slownikRozdzialyRowFilter + " AND roz_SymbolDzialu ='" + Guid.NewGuid().ToString() + "'";
                    foreach (DataRow dzial in SlownikDzialy.Table.Rows)
                    {
                        if ((Guid)dzial[DBWrapper.NameFactory.ad_Dzial.ID] == (Guid)value)
                        {
                            // Example: a department with symbol 801 leaves only chapters whose
                            // roz_SymbolDzialu is 801.
                            SlownikRozdzialy.RowFilter = slownikRozdzialyRowFilter + " AND roz_SymbolDzialu ='" +
                                                         dzial[DBWrapper.NameFactory.ad_Dzial.Symbol] + "'";
                            break;
                        }
                    }
                    if (SlownikRozdzialy.Count == 1)
                    {
                        Rozdzial = SlownikRozdzialy[0][DBWrapper.NameFactory.ad_Rozdzial.ID];
                    }
                    else
                    {
                        Rozdzial = DBNull.Value;
                    }
                }
			}
		}

		public object SymbolDzialu
		{
			get
			{
				// Searches the whole department table rather than the filtered view; DBNull when
				// unset or not found. WeryfikujDane compares its string form with 852 for WRSJO
				// units.
				if (Dzial == DBNull.Value)
					return DBNull.Value;
				foreach (DataRow dzialRow in SlownikDzialy.Table.Rows)
				{
					if ((Guid)dzialRow[NameFactory.ad_Dzial.ID] == (Guid)Dzial)
						return dzialRow[NameFactory.ad_Dzial.Symbol];
				}
				return DBNull.Value;
			}
		}

		public DataView SlownikRozdzialy
		{
			get { return slownikRozdzialy; }
		}

        public DataView WszystkieRozdzialy
        {
            get
            {
                // A new view over the chapter table, so it lists chapters regardless of the filter
                // that Dzial puts on SlownikRozdzialy.
                return new DataView(Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajRozdzialy().Table);
            }
        }

        public bool RozdzialEnabled
		{
            get
            {
                // An empty chapter list, e.g. before a department is chosen, disables the chapter
                // and with it its required check in WeryfikujDane.
                if (SlownikRozdzialy.Count == 0)
                {
                    return false;
                }
                return DzialRozdzialEnabled;
            }
		}
		public bool RozdzialReadOnly { get { return ReadOnly || (JST && EdycjaJST); } }
        public object Rozdzial
		{
			get { return Row[DBWrapper.NameFactory.ad_Jednostka.roz_ID]; }
			set
			{
				if (value is Guid)
					Row[DBWrapper.NameFactory.ad_Jednostka.roz_ID] = value;
				else
					Row[DBWrapper.NameFactory.ad_Jednostka.roz_ID] = DBNull.Value;
			}
		}


		public DataView SlownikOrganWykonawczy
		{
            // Unlike the type lookups, this list comes from the dictionary instance taken without
            // a date.
            get { return SlownikHelper.GetInstance().PodajSlownik(SlownikHelper.Kod.organWykonawczy); }
		}
		
		public bool OrganWykonawczyEnabled { get { return EdycjaJST; } }
		/// <summary>
		/// Only the MF subsystem may edit the executive body.
		/// </summary>
		public bool OrganWykonawczyReadOnly { get { return ReadOnly || !MF; } }
		public object OrganWykonawczy
		{
			get { return Row[NameFactory.ad_Jednostka.OrganWykonawczy_slo_ID]; }
			set
			{
				// Non-GUID values are ignored, so the field cannot be cleared through this setter.
				if (value is Guid)
					Row[DBWrapper.NameFactory.ad_Jednostka.OrganWykonawczy_slo_ID] = value;
			}
		}

        /// <summary>
        /// ZapiszDane sets this column to the licence ConstID for JO-recipient units saved under
        /// JST or JO.
        /// </summary>
        public object JednostkaNadrzednaID { get { return Row[NameFactory.ad_Jednostka.JednostkaNadrzedna_jst_ID]; } }
        public object IdentyfikatorReadOnly { get { return ReadOnly; } }

		public object PodlegaLikwidacji
        {
			get { return Row[NameFactory.ad_Jednostka.PodlegaLikwidacji]; }
			// Holds true, false or DBNull; the ZB date rule in WeryfikujDane fires only on true.
			set { Row[NameFactory.ad_Jednostka.PodlegaLikwidacji] = value; }
		}

		/// <summary>
		/// The states of a budget establishment to choose from (Okres.SprawdzZakladyBudzetowe asks for one).
		/// </summary>
		public DataView SlownikPodlegaLikwidacji
		{
			get
			{
				// Built on first read and cached, so every binding shares one view; the Wartosc
				// column holds the bool written to PodlegaLikwidacji.
				if (slownikPodlegaLikwidacji == null)
				{
					DataTable stany = new DataTable();
					stany.Columns.Add("Nazwa", typeof(string));
					stany.Columns.Add("Wartosc", typeof(bool));
					stany.Rows.Add("likwidacja w 2010 r. (ustawowa)", true);
					stany.Rows.Add("działa od 2011 r. (lub wcześniej)", false);
					slownikPodlegaLikwidacji = stany.DefaultView;
				}
				return slownikPodlegaLikwidacji;
			}
		}

		public bool PodlegaLikwidacjiVisible
        {
			get
			{
                // Only the ZB type shows the choice, and only for it does the Typ setter reset the
                // value.
                if (Typ != DBNull.Value && (Guid)Typ == new Guid(TYP_ZAKLAD_BUDZETOWY))
					return true;
				return false;
			}
		}

		public bool AdresNazwaReadOnly { get { return ReadOnly || CzyWymusPobieranieAPI_REGON || CzyTypJP; } }
		public bool AdresNazwaEnabled { get { return !AdresNazwaReadOnly; } }
		public string AdresNazwa
		{
            get { return Row[NameFactory.ad_Jednostka.AdrNazwa].ToString(); }
            set
			{
				if (value == String.Empty)
					Row[NameFactory.ad_Jednostka.AdrNazwa] = DBNull.Value;
				else
					Row[NameFactory.ad_Jednostka.AdrNazwa] = value;
            }
		}

		public bool AdresNazwaOdbiorcaReadOnly
		{
			// Only JST-recipient units edit a recipient address name; JO-recipient units see the
			// parent unit's value through AdresNazwaOdbiorcaJST instead.
			get { return ReadOnly || !EdycjaJST; }
		}
        public bool AdresNazwaOdbiorcaEnabled { get { return !AdresNazwaOdbiorcaReadOnly; } }
		public string AdresNazwaOdbiorca
		{
            get { return Row[NameFactory.ad_Jednostka.AdrNazwaOdbiorca].ToString(); }
            set
			{
				if (value == String.Empty)
					Row[NameFactory.ad_Jednostka.AdrNazwaOdbiorca] = DBNull.Value;
				else
					Row[NameFactory.ad_Jednostka.AdrNazwaOdbiorca] = value;
            }
		}

		public bool AdresNazwaOdbiorcaJSTEnabled
		{
			get { return false; }
		}
        public bool AdresNazwaOdbiorcaVisible
        {
			get { return EdycjaJST; }
        }

        public bool AdresNazwaOdbiorcaJSTVisible
        {
			get { return EdycjaJO; }
        }

        private object _adresNazwaOdbiorcaJST;
        public string AdresNazwaOdbiorcaJST
        {
            get
            {
                // Loaded once through Entity Framework from the unit whose ID equals
                // JednostkaNadrzednaID and then cached. Without a parent, or when no such unit is
                // found, nothing is cached and an empty string is returned, so the next read
                // queries again.
                if (_adresNazwaOdbiorcaJST == null && JednostkaNadrzednaID != DBNull.Value)
                {
                    {
                        using (Entities context = new Entities(Entities.ConnectionString))
                        {
                            var jednPrzObiekt = context.Jednostki.Where(p => p.ID == (Guid)JednostkaNadrzednaID).
                                Select(jednostki => jednostki).FirstOrDefault();
                            if (jednPrzObiekt != null)
                            {
                                _adresNazwaOdbiorcaJST = jednPrzObiekt.AdrNazwaOdbiorca;
                            }
                        }
                    }
                }
                return (_adresNazwaOdbiorcaJST ?? "").ToString();
            }
        }

		public bool AdresKodPocztowyReadOnly { get { return ReadOnly || CzyWymusPobieranieAPI_REGON || CzyTypJP; } }
        public bool AdresKodPocztowyEnabled { get { return !AdresKodPocztowyReadOnly; } }
        public string AdresKodPocztowy
        {
            get { return Row[NameFactory.ad_Jednostka.AdrKodPocztowy].ToString(); }
            set
            {
                if (value == String.Empty)
                    Row[NameFactory.ad_Jednostka.AdrKodPocztowy] = DBNull.Value;
                else
                    Row[NameFactory.ad_Jednostka.AdrKodPocztowy] = value;
            }
        }

        public bool AdresMiejscowoscReadOnly { get { return ReadOnly || CzyWymusPobieranieAPI_REGON || CzyTypJP; } }
        public bool AdresMiejscowoscEnabled { get { return !AdresMiejscowoscReadOnly; } }
        public string AdresMiejscowosc
        {
            get { return Row[NameFactory.ad_Jednostka.AdrMiejscowosc].ToString(); }
            set
            {
                if (value == String.Empty)
                    Row[NameFactory.ad_Jednostka.AdrMiejscowosc] = DBNull.Value;
                else
                    Row[NameFactory.ad_Jednostka.AdrMiejscowosc] = value;
            }
        }

        public bool AdresReadOnly { get { return ReadOnly || CzyWymusPobieranieAPI_REGON || CzyTypJP; } }
        public bool AdresEnabled { get { return !AdresReadOnly; } }
        public string Adres
        {
            get { return Row[NameFactory.ad_Jednostka.AdrUlica].ToString(); }
            set
            {
                if (value == String.Empty)
                    Row[NameFactory.ad_Jednostka.AdrUlica] = DBNull.Value;
                else
                    Row[NameFactory.ad_Jednostka.AdrUlica] = value;
            }
        }

        /// <summary>
        /// The office address is never edited in the form; SprawdzRegonUrzedu fills these four
        /// fields from the register.
        /// </summary>
        public bool AdresNazwaUrzeduReadOnly{get { return true; }}
        public bool AdresNazwaUrzeduEnabled { get { return !AdresNazwaUrzeduReadOnly; } }
        public string AdresNazwaUrzedu
        {
            get { return Row[NameFactory.ad_Jednostka.AdrNazwaUrzedu].ToString(); }
            set
            {
                if (value == String.Empty)
                    Row[NameFactory.ad_Jednostka.AdrNazwaUrzedu] = DBNull.Value;
                else
                    Row[NameFactory.ad_Jednostka.AdrNazwaUrzedu] = value;
            }
        }

        public bool AdresUrzeduReadOnly { get { return true; } }
        public bool AdresUrzeduEnabled { get { return !AdresUrzeduReadOnly; } }
        public string AdresUrzedu
        {
            get { return Row[NameFactory.ad_Jednostka.AdrUlicaUrzedu].ToString(); }
            set
            {
                if (value == String.Empty)
                    Row[NameFactory.ad_Jednostka.AdrUlicaUrzedu] = DBNull.Value;
                else
                    Row[NameFactory.ad_Jednostka.AdrUlicaUrzedu] = value;
            }
        }

        public bool AdresKodPocztowyUrzeduReadOnly { get { return true; } }
        public bool AdresKodPocztowyUrzeduEnabled { get { return !AdresKodPocztowyUrzeduReadOnly; } }
        public string AdresKodPocztowyUrzedu
        {
            get { return Row[NameFactory.ad_Jednostka.AdrKodPocztowyUrzedu].ToString(); }
            set
            {
                if (value == String.Empty)
                    Row[NameFactory.ad_Jednostka.AdrKodPocztowyUrzedu] = DBNull.Value;
                else
                    Row[NameFactory.ad_Jednostka.AdrKodPocztowyUrzedu] = value;
            }
        }

        public bool AdresMiejscowoscUrzeduReadOnly { get { return true; } }
        public bool AdresMiejscowoscUrzeduEnabled { get { return !AdresMiejscowoscUrzeduReadOnly; } }
        public string AdresMiejscowoscUrzedu
        {
            get { return Row[NameFactory.ad_Jednostka.AdrMiejscowoscUrzedu].ToString(); }
            set
            {
                if (value == String.Empty)
                    Row[NameFactory.ad_Jednostka.AdrMiejscowoscUrzedu] = DBNull.Value;
                else
                    Row[NameFactory.ad_Jednostka.AdrMiejscowoscUrzedu] = value;
            }
        }

		public bool AdresTelefonReadOnly { get { return ReadOnly || CzyWymusPobieranieAPI_REGON || CzyTypJP; } }
        public bool AdresTelefonEnabled { get { return !AdresTelefonReadOnly; } }
        public string AdresTelefon
        {
            get { return Row[NameFactory.ad_Jednostka.AdrTelefon].ToString(); }
            set
            {
                if (value == String.Empty)
                    Row[NameFactory.ad_Jednostka.AdrTelefon] = DBNull.Value;
                else
                    Row[NameFactory.ad_Jednostka.AdrTelefon] = value;
            }
        }

		public bool AdresFaxReadOnly { get { return ReadOnly || CzyWymusPobieranieAPI_REGON || CzyTypJP; } }
        public bool AdresFaxEnabled { get { return !AdresFaxReadOnly; } }
        public string AdresFax
        {
            get { return Row[NameFactory.ad_Jednostka.AdrFax].ToString(); }
            set
            {
                if (value == String.Empty)
                    Row[NameFactory.ad_Jednostka.AdrFax] = DBNull.Value;
                else
                    Row[NameFactory.ad_Jednostka.AdrFax] = value;
            }
        }

		public bool AdresEmailReadOnly { get { return ReadOnly || CzyWymusPobieranieAPI_REGON || CzyTypJP; } }
        public bool AdresEmailEnabled { get { return !AdresEmailReadOnly; } }
        public string AdresEmail
        {
            get { return Row[NameFactory.ad_Jednostka.AdrEmail].ToString(); }
            set
            {
                if (value == String.Empty)
                    Row[NameFactory.ad_Jednostka.AdrEmail] = DBNull.Value;
                else
                    Row[NameFactory.ad_Jednostka.AdrEmail] = value;
            }
        }

		/// <summary>
		/// Contact data and officials use ReadOnlyWeak, so they stay editable on a historical
		/// version, unlike the identifying fields.
		/// </summary>
		public bool OsobaKontaktowaReadOnly { get { return ReadOnlyWeak; } }
		public string OsobaKontaktowa
		{
			get { return Row[NameFactory.ad_Jednostka.OsobaKontaktowa].ToString(); }
			set
			{
				if (value == String.Empty)
					Row[NameFactory.ad_Jednostka.OsobaKontaktowa] = DBNull.Value;
				else
					Row[NameFactory.ad_Jednostka.OsobaKontaktowa] = value;
			}
		}

		public bool TelefonOsobyKontaktowejReadOnly { get { return ReadOnlyWeak;} }
		public string TelefonOsobyKontaktowej
		{
			get { return Row[NameFactory.ad_Jednostka.TelefonDoKontaktu].ToString(); }
			set
			{
				if (value == String.Empty)
					Row[NameFactory.ad_Jednostka.TelefonDoKontaktu] = DBNull.Value;
				else
					Row[NameFactory.ad_Jednostka.TelefonDoKontaktu] = value;
			}
		}

		/// <summary>
		/// Council and board chairs are enabled for JST-recipient units only; treasurer and manager
		/// also for JO-recipient ones.
		/// </summary>
		public bool PrzewodniczacyRadyEnabled { get { return EdycjaJST; } }
        public bool PrzewodniczacyRadyReadOnly { get { return ReadOnlyWeak; } }
        public object PrzewodniczacyRady
		{
			get { return Row[NameFactory.ad_Jednostka.PrzewRady]; }
			set { Row[NameFactory.ad_Jednostka.PrzewRady] = value; }
		}

        public bool PrzewodniczacyZarzaduEnabled { get { return EdycjaJST; } }
		public bool PrzewodniczacyZarzaduReadOnly { get { return ReadOnlyWeak; } }

        public object PrzewodniczacyZarzadu
        {
            get { return Row[NameFactory.ad_Jednostka.PrzewZarzadu]; }
            set { Row[NameFactory.ad_Jednostka.PrzewZarzadu] = value; }
        }

        public bool SkarbnikEnabled { get { return EdycjaJO || EdycjaJST; } }
        public bool SkarbnikReadOnly { get { return ReadOnlyWeak; } }
        public string Skarbnik
        {
            get { return Row[NameFactory.ad_Jednostka.Skarbnik].ToString(); }
            // This setter and Kierownik's store an empty string as it is, not as DBNull.
            set { Row[NameFactory.ad_Jednostka.Skarbnik] = value; }
        }

        public bool KierownikEnabled { get { return EdycjaJO || EdycjaJST; } }
        public bool KierownikReadOnly { get { return ReadOnlyWeak; } }
        public string Kierownik
        {
            get { return Row[NameFactory.ad_Jednostka.Kierownik].ToString(); }
            set { Row[NameFactory.ad_Jednostka.Kierownik] = value; }
        }

		public DataTable DodatkoweOsoby
		{
			get { return dodatkoweOsobyTable; }
		}

		public DataView SlownikOkresow
		{
			get { return slownikOkresyView; }
		}

        public bool OkresyRachunku223AllowEdit
        {
			get 
			{
                // Periods are editable only in the JST subsystem, for a unit other than the
                // licensed one, with a type set that is not ORG, WRSJO, ZB, JOP or JP;
                // WeryfikujDane further accepts periods only for JB.
                return !ReadOnly && JST && Licencja.Instance.ConstID != ConstID && Typ != DBNull.Value 
                    && (Guid)Typ != new Guid(TYP_ORG) && (Guid)Typ != new Guid(TYP_WRSJO)
                    && (Guid)Typ != (SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "ZB"))
                    && (Guid)Typ != (SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "JOP"))
                    && (Guid)Typ != (SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "JP"));
			}
        }

        
        public bool AtrybutyReadOnly
        {
            // Under a JST licence only JO-recipient units may change attributes, and units
            // starting in 2023 or later never may.
            get { return (ReadOnly || (Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JST && !EdycjaJO) || CzyJednostkaOd2023r); }
		}
        public long Atrybuty
        {
            get { return (long)Row[NameFactory.ad_Jednostka.Atrybut]; }
            set {
                    Row[NameFactory.ad_Jednostka.Atrybut] = value;
                    // Raising a property change lets bound controls refresh when the Typ setter
                    // resets the mask behind the user's back.
                    onPropertyChanged();
	            }
        }

        public DataView SlownikAtrybuty
		{
            get { return SlownikHelper.GetInstance().PodajSlownik(SlownikHelper.Kod.atrybutyJednostki); }
		}

		public bool DataOdReadOnly
		{
			// Older versions cannot move their start, nor can JST-recipient units under the JST
			// subsystem.
			get { return ReadOnly || (JST && EdycjaJST) || !CzyToOstatniaWersjaJednostki; }
		}
		public DateTime DataOdMin
		{
			get
			{
				// An opened unit may not start before its stored start, except while restoring or
				// when a JO-recipient unit at version 0 is overwritten; those cases and a new unit
				// accept dates from 1900-01-01.
				if (!Dodawanie && !Przywracanie && !(EdycjaJO && Convert.ToInt32(Row[NameFactory.ad_Jednostka.Wersja]) == 0 && Nadpisz))
					return (DateTime)oldRow[NameFactory.ad_Jednostka.DataOd];
				return new DateTime(1900, 1, 1);
			}
		}

		public DateTime DataOd
		{
			get { return (DateTime)Row[NameFactory.ad_Jednostka.DataOd]; }
			set
			{
				// The time part is dropped, and the dictionaries move to the new date: department
				// and chapter views are replaced by those valid on it, and type lookups through
				// StanSlownikaNaDzien follow. CzyJednostkaOd2023r keeps its first answer.
				Row[NameFactory.ad_Jednostka.DataOd] = value.Date;
				StanSlownikaNaDzien = value.Date;
				UstawSlownikiKlasyfikacji();
			}
		}
        public bool DataDoVisible { get { return Historia || Usuwanie; } }
		/// <summary>
		/// The end date is editable only while deleting or restoring; the Usuwanie setter proposes
		/// one.
		/// </summary>
		public bool DataDoReadOnly { get { return !Usuwanie && !Przywracanie; } }
		public DateTime DataDo
		{
			get
			{
				// DateTime.MinValue marks an open end: the getter returns it for DBNull and the
				// setter stores DBNull for it; other values lose their time part.
				if (Row[NameFactory.ad_Jednostka.DataDo] != DBNull.Value)
					return (DateTime)Row[NameFactory.ad_Jednostka.DataDo];
				return DateTime.MinValue;
			}
			set
			{
				if (value == DateTime.MinValue)
					Row[NameFactory.ad_Jednostka.DataDo] = DBNull.Value;
				else
					Row[NameFactory.ad_Jednostka.DataDo] = value.Date;
			}
		}

        public bool DataLikwidacjiVisible { get { return Historia || Usuwanie; } }
        public bool DataLikwidacji_OldRowVisible { get { return DataLikwidacjiVisible; } }
        public bool DataLikwidacji_OldRowReadOnly { get { return !Usuwanie; } }
        
        public object DataLikwidacji_OldRow
        {
            get
            {
                // Reads and writes the liquidation date of the stored row directly; a new unit
                // reads DBNull and ignores writes. Deletion later copies this value into Row after
                // it was set here.
                if (oldRow == null)
                {
                    return DBNull.Value;
                }
                return oldRow[NameFactory.ad_Jednostka.DataLikwidacji];
            }
            set
            {
                if (oldRow != null)
                {
                    oldRow[NameFactory.ad_Jednostka.DataLikwidacji] = value;
                }
            }
        }

        public object DataLikwidacji
        {
            get { return Row[NameFactory.ad_Jednostka.DataLikwidacji]; }
            set
            {
                Row[NameFactory.ad_Jednostka.DataLikwidacji] = value;
            }
        }

		/// <summary>
		/// Offered to MF on JST-recipient units and to JST on JO-recipient units, only when editing
		/// an existing version that is neither being deleted nor historical.
		/// </summary>
		public bool NadpiszVisible { get { return ((MF && EdycjaJST || (JST && EdycjaJO)) && (!Dodawanie && !Usuwanie && !Historia)); } }
		public bool Nadpisz
		{
			get { return nadpisz; }
			set
			{
				// Leaving overwrite mode lifts a start that is too early up to DataOdMin. Example:
				// stored start 2021-01-01, DataOd set to 2020-06-01 while overwriting; switching
				// overwrite off gives back 2021-01-01.
				nadpisz = value;
				if (!nadpisz && DataOdMin > DataOd)
					DataOd = DataOdMin;
			}
		}

        /// <summary>
        /// Saving is always offered outside RIO; under RIO only for a RIO-recipient unit that is
        /// the licensed unit.
        /// </summary>
        public bool ZapiszVisible { get { return !RIO || (EdycjaRIO && Licencja.Instance.ConstID == (Guid)Row[DBWrapper.NameFactory.ad_Jednostka.ConstID]); } }

		public bool AktywnaVisible { get { return DataDoVisible; } }
		public bool AktywnaReadOnly { get { return !Usuwanie; } }
		public bool Aktywna
		{
			get { return Convert.ToBoolean(Row[DBWrapper.NameFactory.ad_Jednostka.Aktywna]); }
			set { Row[DBWrapper.NameFactory.ad_Jednostka.Aktywna] = value; }
		}
        public bool ZamknietaSystemowo
        {
            // Convert.ToBoolean needs a value in the column; the constructor, the Typ setter and
            // the imports always write one.
            get { return Convert.ToBoolean(Row[DBWrapper.NameFactory.ad_Jednostka.ZamknietaSystemowo]); }
            set { Row[DBWrapper.NameFactory.ad_Jednostka.ZamknietaSystemowo] = value; }
        }

        public bool CzyWidocznaSekcjaRach223
        {
            get
            {
                // Hidden for ORG and WRSJO; otherwise shown where the wizards are available or
                // under a JO licence.
                if (CzyOrganLubRach223WOkresiePrzejsciowym)
                    return false;
                return (CzyDostepneKreatory || Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JO);
            }
        }

        public bool CzyOrganLubRach223WOkresiePrzejsciowym {
                get
                {


                    // ORG and WRSJO are held to 2022: WeryfikujDane keeps their DataOd inside 2022
                    // and blocks creating them after 2023-03-31.
                    return Typ != DBNull.Value && ((Guid) Typ == new Guid(TYP_ORG) || (Guid) Typ == new Guid(TYP_WRSJO));
                }
        }

        public bool CzyDostepneKreatory {
            get
            {
                // REGON wizards apply under a JST licence to every unit except the licensed one
                // and the ORG, WRSJO, JOP and JP types; a unit without a type passes the type
                // tests.
                if (CzyOrganLubRach223WOkresiePrzejsciowym)
                    return false;
                if (Typ != null && Typ != DBNull.Value && ((Guid) Typ == SlownikHelper.GetInstance(StanSlownikaNaDzien)
                        .PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "JOP")))
                    return false;

                if (CzyTypJP)
                    return false;

                return Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JST &&
                       Licencja.Instance.ConstID != ConstID;
            }
        }

        public bool CzyTypJP {
            get
            {
                if (Typ != null && Typ != DBNull.Value && ((Guid) Typ == SlownikHelper.GetInstance(StanSlownikaNaDzien)
                                                               .PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst,
                                                                   "JP")))
                    return true;

                return false;
            }
        }

        public KoleckcjaKreatorow Kreatory
        {
            get
            {
                // Created on first read, so the constructor can add wizards without preparing the
                // collection.
                if (_kreatory == null)
                {
                    _kreatory = new KoleckcjaKreatorow();
                }

                return _kreatory;
            }
            set { _kreatory = value; }
        }

        public DataView SlownikOdbiorcy
        {
            get { return slownikOdbiorcyTable.DefaultView; }
        }

		public DataView OkresyRachunku223
		{
			get { return okresy223Table.DefaultView; }
		} 

		public DataView Odbiorcy
		{
			get { return odbiorcyTable.DefaultView; }
		}

        public bool OdbiorcyReadOnly
        {
            get { return !ReadOnly; }
        }

		/// <summary>
		/// Leaves Row, the wrapper and the tables unset; DodajDoBazy uses it and assigns Row and
		/// dbWrapper itself, while other members need the full constructor.
		/// </summary>
		public JednostkaOrganizacyjna()
        {
        }

		/// <summary>
		/// Empty GUIDs mean that the subsystem chooses the recipient type and that no type is
		/// preset.
		/// </summary>
		public JednostkaOrganizacyjna(Guid guid)
			: this(guid, Guid.Empty)
		{ }

		public JednostkaOrganizacyjna(Guid guid, Guid typObbiorcy)
			: this(guid, typObbiorcy, Guid.Empty)
		{ }

        public static void DodajDoBazy(SortedList<int, JednostkaContainer> listaWersjiJednostki)
        {
            // Versions are written in ascending key order, so earlier versions exist before later
            // ones are written.
            foreach (JednostkaContainer wersja in listaWersjiJednostki.Values)
            {
                DodajDoBazy(wersja);
            }
            // The selector is refreshed only if it already exists, and DatabaseChanged is raised
            // once, for a fresh load of the version with the lowest key.
            if (jstSelector.InstanceExists())
            {
                jstSelector.GetInstance().OdswiezListe();
                var jednostka = new JednostkaOrganizacyjna(listaWersjiJednostki.Values[0].ID);
                var eventArgs = new DomainObjectChangedEventArgs();
                eventArgs.ModifiedObject = jednostka;
                eventArgs.Type = DomainObjectChangedEventArgs.ActionType.updated;
                jednostka.OnDatabaseChanged(eventArgs);
            }
        }

        public static void DodajDoBazy(JednostkaContainer jednostkaContainer)
        {
            // Upserts one version by its ID. No stored row gives a new row filled below; one
            // stored row with an end date gets only status, names, identifiers, addresses,
            // persons, account and dates refreshed; one open row is fully overwritten; several
            // rows throw. Type, codes, attributes and links of an ended row are therefore kept as
            // stored.
            var jednostka = new JednostkaOrganizacyjna();
            // The object comes from the parameterless constructor, so the wrapper is assigned
            // here.
            jednostka.dbWrapper = new DBJednostkaOrganizacyjna();
            DataTable istniejace = new DBJednostkaOrganizacyjna().GetItem(jednostkaContainer.ID);
            if (istniejace.Rows.Count == 0)
            {
                jednostka.Row = jednostka.dbWrapper.GetEmptyTable().NewRow();
            }
            else if (istniejace.Rows.Count == 1)
            {
                if (istniejace.Rows[0][NameFactory.ad_Jednostka.DataDo] != DBNull.Value)
                {
                    jednostka.Row = istniejace.Rows[0];
                    jednostka.Row[NameFactory.ad_Jednostka.Aktywna] = jednostkaContainer.Aktywna;
                    jednostka.Row[NameFactory.ad_Jednostka.ZamknietaSystemowo] = jednostkaContainer.ZamknietaSystemowo;
                    jednostka.Row[NameFactory.ad_Jednostka.API_Regon] = jednostkaContainer.API_Regon ?? DBNull.Value;
                    jednostka.Row[NameFactory.ad_Jednostka.Nazwa] = jednostkaContainer.Nazwa;
                    jednostka.Row[NameFactory.ad_Jednostka.Regon] = jednostkaContainer.Regon ?? DBNull.Value;
                    jednostka.Row[NameFactory.ad_Jednostka.RegonUrzedu] = jednostkaContainer.RegonUrzedu ?? DBNull.Value;
                    jednostka.Row[NameFactory.ad_Jednostka.NIP] = jednostkaContainer.NIP ?? DBNull.Value;
                    jednostka.Row[NameFactory.ad_Jednostka.AdrNazwa] = jednostkaContainer.AdresNazwa ?? DBNull.Value;
                    jednostka.Row[NameFactory.ad_Jednostka.AdrNazwaOdbiorca] = jednostkaContainer.AdresNazwaOdbiorca ?? DBNull.Value;
                    jednostka.Row[NameFactory.ad_Jednostka.AdrMiejscowosc] = jednostkaContainer.AdresMiejscowosc ?? DBNull.Value;
                    jednostka.Row[NameFactory.ad_Jednostka.AdrKodPocztowy] = jednostkaContainer.AdresKodPocztowy ?? DBNull.Value;
                    jednostka.Row[NameFactory.ad_Jednostka.AdrUlica] = jednostkaContainer.AdresUlica ?? DBNull.Value;
                    jednostka.Row[NameFactory.ad_Jednostka.AdrTelefon] = jednostkaContainer.AdresTelefon ?? DBNull.Value;
                    jednostka.Row[NameFactory.ad_Jednostka.AdrFax] = jednostkaContainer.AdresFax ?? DBNull.Value;
                    jednostka.Row[NameFactory.ad_Jednostka.AdrEmail] = jednostkaContainer.AdresEmail ?? DBNull.Value;
                    jednostka.Row[NameFactory.ad_Jednostka.OsobaKontaktowa] = jednostkaContainer.OsobaKontaktowa ?? DBNull.Value;
                    jednostka.Row[NameFactory.ad_Jednostka.TelefonDoKontaktu] = jednostkaContainer.TelefonOsobyKontaktowej ?? DBNull.Value;
                    jednostka.Row[NameFactory.ad_Jednostka.PrzewRady] = jednostkaContainer.PrzewodniczacyRady ?? DBNull.Value;
                    jednostka.Row[NameFactory.ad_Jednostka.PrzewZarzadu] = jednostkaContainer.PrzewodniczacyZarzadu ?? DBNull.Value;
                    jednostka.Row[NameFactory.ad_Jednostka.Skarbnik] = jednostkaContainer.Skarbnik ?? DBNull.Value;
                    jednostka.Row[NameFactory.ad_Jednostka.Kierownik] = jednostkaContainer.Kierownik ?? DBNull.Value;
                    jednostka.Row[NameFactory.ad_Jednostka.NumerRachunku] = jednostkaContainer.NumerRachunku ?? DBNull.Value;
                    jednostka.Row[NameFactory.ad_Jednostka.Bank] = jednostkaContainer.Bank ?? DBNull.Value;
                    jednostka.Row[NameFactory.ad_Jednostka.NazwaRachunku] = jednostkaContainer.NazwaRachunku ?? DBNull.Value;
                    jednostka.Row[NameFactory.ad_Jednostka.DataOd] = jednostkaContainer.DataOd;
                    jednostka.Row[NameFactory.ad_Jednostka.DataDo] = jednostkaContainer.DataDo ?? DBNull.Value;
                    // The ended row is saved and the method returns, skipping the full mapping
                    // below.
                    jednostka.dbWrapper.UpdateRow(jednostka.Row);
                    return;
                }
                jednostka.Row = istniejace.Rows[0];
            }
            else
            {
                throw new InvalidOperationException();
            }
            // Null container values become DBNull so that the typed row accepts them.
            jednostka.Row[NameFactory.ad_Jednostka.ID] = jednostkaContainer.ID;
            jednostka.Row[NameFactory.ad_Jednostka.ConstID] = jednostkaContainer.ConstID;
            jednostka.Row[NameFactory.ad_Jednostka.NazwaSkr] = jednostkaContainer.NazwaSkr;
            jednostka.Row[NameFactory.ad_Jednostka.Nazwa] = jednostkaContainer.Nazwa;
            jednostka.Row[NameFactory.ad_Jednostka.WK] = jednostkaContainer.WK ?? DBNull.Value;
            jednostka.Row[NameFactory.ad_Jednostka.PK] = jednostkaContainer.PK ?? DBNull.Value;
            jednostka.Row[NameFactory.ad_Jednostka.GK] = jednostkaContainer.GK ?? DBNull.Value;
            jednostka.Row[NameFactory.ad_Jednostka.GT] = jednostkaContainer.GT ?? DBNull.Value;
            jednostka.Row[NameFactory.ad_Jednostka.PT] = jednostkaContainer.PT ?? DBNull.Value;
            jednostka.Row[NameFactory.ad_Jednostka.Typ_slo_ID] = jednostkaContainer.TypID ?? DBNull.Value;
            jednostka.Row[NameFactory.ad_Jednostka.Podtyp_slo_ID] = jednostkaContainer.PodtypID ?? DBNull.Value;
            jednostka.Row[NameFactory.ad_Jednostka.KodGUS] = jednostkaContainer.KodGUS ?? DBNull.Value;
            jednostka.Row[NameFactory.ad_Jednostka.KodMSWiA] = jednostkaContainer.KodMSWiA ?? DBNull.Value;
            jednostka.Row[NameFactory.ad_Jednostka.Regon] = jednostkaContainer.Regon ?? DBNull.Value;
            jednostka.Row[NameFactory.ad_Jednostka.RegonUrzedu] = jednostkaContainer.RegonUrzedu ?? DBNull.Value;
            jednostka.Row[NameFactory.ad_Jednostka.NIP] = jednostkaContainer.NIP ?? DBNull.Value;
            jednostka.Row[NameFactory.ad_Jednostka.Wersja] = jednostkaContainer.Wersja;
            jednostka.Row[NameFactory.ad_Jednostka.DataOd] = jednostkaContainer.DataOd;
            jednostka.Row[NameFactory.ad_Jednostka.DataDo] = jednostkaContainer.DataDo ?? DBNull.Value;
            jednostka.Row[NameFactory.ad_Jednostka.Atrybut] = jednostkaContainer.Atrybut;
            jednostka.Row[NameFactory.ad_Jednostka.AdrNazwa] = jednostkaContainer.AdresNazwa ?? DBNull.Value;
            jednostka.Row[NameFactory.ad_Jednostka.AdrNazwaOdbiorca] = jednostkaContainer.AdresNazwaOdbiorca ?? DBNull.Value;
            jednostka.Row[NameFactory.ad_Jednostka.AdrMiejscowosc] = jednostkaContainer.AdresMiejscowosc ?? DBNull.Value;
            jednostka.Row[NameFactory.ad_Jednostka.AdrKodPocztowy] = jednostkaContainer.AdresKodPocztowy ?? DBNull.Value;
            jednostka.Row[NameFactory.ad_Jednostka.AdrUlica] = jednostkaContainer.AdresUlica ?? DBNull.Value;
            jednostka.Row[NameFactory.ad_Jednostka.AdrTelefon] = jednostkaContainer.AdresTelefon ?? DBNull.Value;
            jednostka.Row[NameFactory.ad_Jednostka.AdrFax] = jednostkaContainer.AdresFax ?? DBNull.Value;
            jednostka.Row[NameFactory.ad_Jednostka.AdrEmail] = jednostkaContainer.AdresEmail ?? DBNull.Value;
            jednostka.Row[NameFactory.ad_Jednostka.OsobaKontaktowa] = jednostkaContainer.OsobaKontaktowa ?? DBNull.Value;
            jednostka.Row[NameFactory.ad_Jednostka.TelefonDoKontaktu] = jednostkaContainer.TelefonOsobyKontaktowej ?? DBNull.Value;
            jednostka.Row[NameFactory.ad_Jednostka.PrzewRady] = jednostkaContainer.PrzewodniczacyRady ?? DBNull.Value;
            jednostka.Row[NameFactory.ad_Jednostka.PrzewZarzadu] = jednostkaContainer.PrzewodniczacyZarzadu ?? DBNull.Value;
            jednostka.Row[NameFactory.ad_Jednostka.Skarbnik] = jednostkaContainer.Skarbnik ?? DBNull.Value;
            jednostka.Row[NameFactory.ad_Jednostka.Kierownik] = jednostkaContainer.Kierownik ?? DBNull.Value;
            jednostka.Row[NameFactory.ad_Jednostka.PoprzedniaWersja_jst_ID] = jednostkaContainer.PoprzedniaWersjaID ?? DBNull.Value;
            jednostka.Row[NameFactory.ad_Jednostka.dz_ID] = jednostkaContainer.DzialID ?? DBNull.Value;
            jednostka.Row[NameFactory.ad_Jednostka.roz_ID] = jednostkaContainer.RozdzialID ?? DBNull.Value;
            jednostka.Row[NameFactory.ad_Jednostka.TypOdbiorcy_slo_ID] = jednostkaContainer.TypOdbiorcyID ?? DBNull.Value;
            jednostka.Row[NameFactory.ad_Jednostka.JednostkaNadrzedna_jst_ID] = jednostkaContainer.JednostkaNadrzednaConstID ?? DBNull.Value;
            jednostka.Row[NameFactory.ad_Jednostka.NumerRachunku] = jednostkaContainer.NumerRachunku ?? DBNull.Value;
            jednostka.Row[NameFactory.ad_Jednostka.Bank] = jednostkaContainer.Bank ?? DBNull.Value;
            jednostka.Row[NameFactory.ad_Jednostka.NazwaRachunku] = jednostkaContainer.NazwaRachunku ?? DBNull.Value;
            jednostka.Row[NameFactory.ad_Jednostka.CzescBudzetowa] = jednostkaContainer.CzescBudzetowa ?? DBNull.Value;
            jednostka.Row[NameFactory.ad_Jednostka.OrganWykonawczy_slo_ID] = jednostkaContainer.OrganWykonawczyID ?? DBNull.Value;
            jednostka.Row[NameFactory.ad_Jednostka.Aktywna] = jednostkaContainer.Aktywna;
            jednostka.Row[NameFactory.ad_Jednostka.PodlegaLikwidacji] = jednostkaContainer.PodlegaLikwidacji ?? DBNull.Value;
            jednostka.Row[NameFactory.ad_Jednostka.API_Regon] = jednostkaContainer.API_Regon ?? DBNull.Value;
            jednostka.Row[NameFactory.ad_Jednostka.DataLikwidacji] = jednostkaContainer.DataLikwidacji ?? DBNull.Value;
            jednostka.Row[NameFactory.ad_Jednostka.ZamknietaSystemowo] = jednostkaContainer.ZamknietaSystemowo;
            // A row made by NewRow is still detached and is added to its table before UpdateRow; a
            // stored row is already in it.
            if (jednostka.Row.RowState == DataRowState.Detached)
            {
                jednostka.Row.Table.Rows.Add(jednostka.Row);
            }
            jednostka.dbWrapper.UpdateRow(jednostka.Row);
        }

        public void PodepnijZdarzeniaTabeliOdbiorcow()
        {
            // The handler stamps IDs and ConstIDs on recipient rows; it has to be detached
            // whenever rows are written with IDs of their own.
            odbiorcyTable.RowChanged += new DataRowChangeEventHandler(odbiorcyTable_RowChanged);
        }

        public void UsunZdarzeniaTabeliOdbiorcow()
        {
            odbiorcyTable.RowChanged -= new DataRowChangeEventHandler(odbiorcyTable_RowChanged);
        }

        public static void DodajDoBazy(Guid jstID, SortedList<Guid, Guid> listaOdbiorcowJednostkiM)
        {
            // Replaces the unit's recipients: stored ones are deleted by ConstID, the loaded rows
            // are removed from memory, and each list pair becomes a row with the key as ID and the
            // value as recipient ConstID. The stamping handler stays off meanwhile, since it would
            // replace those IDs.
            var jednostka = new JednostkaOrganizacyjna(jstID);
            jednostka.UsunZdarzeniaTabeliOdbiorcow();
            new DBJednostkaOdbiorca().DeleteOdbiorcy(jednostka.ConstID);
            foreach (DataRow row in jednostka.Odbiorcy.Table.Rows)
                row.Delete();
            // AcceptChanges drops the rows just marked deleted, so UpdateOdbiorcy sends only the
            // new rows.
            jednostka.Odbiorcy.Table.AcceptChanges();
            foreach (KeyValuePair<Guid, Guid> odbiorca in listaOdbiorcowJednostkiM)
            {
                DataRow nowyWiersz = jednostka.Odbiorcy.Table.NewRow();
                nowyWiersz[NameFactory.ad_JednostkaOdbiorca.ID] = odbiorca.Key;
                nowyWiersz[NameFactory.ad_JednostkaOdbiorca.Jednostka_jst_ConstID] = jednostka.ConstID;
                nowyWiersz[NameFactory.ad_JednostkaOdbiorca.Odbiorca_jst_ConstID] = odbiorca.Value;
                jednostka.Odbiorcy.Table.Rows.Add(nowyWiersz);
            }
            new DBJednostkaOdbiorca().UpdateOdbiorcy(jednostka.Odbiorcy.Table);
            jednostka.PodepnijZdarzeniaTabeliOdbiorcow();
        }

        public static void DodajDoBazy(Guid jstID, List<OkresyRachunku> listOkresowRachunku)
        {
            // Replaces all account periods of the unit in one SaveChanges: every stored period
            // with its ConstID is removed and each listed one is added with that ConstID.
            var jednostka = new JednostkaOrganizacyjna(jstID);
            using (Entities ctx = new Entities(Entities.ConnectionString))
            {
                foreach (var okres in ctx.OkresyRachunku.Where(p => p.jst_ConstID == jednostka.ConstID).
                    Select(okresRachunku => okresRachunku).ToList())
                {
                    ctx.OkresyRachunku.Remove(okres);
                }
                foreach (var okres in listOkresowRachunku)
                {
                    okres.jst_ConstID = jednostka.ConstID;
                    ctx.OkresyRachunku.Add(okres);
                }
                ctx.SaveChanges();
            }
        }

        private void _okresy223TableClear()
        {
            // The Typ setter can run from the constructor before okresy223Table exists, hence the
            // null test.
            if (okresy223Table != null)
            {
                okresy223Table.Clear();
            }
        }

        private void UstawSlownikiKlasyfikacji()
        {
            // The views are replaced, not re-filtered, so a chapter filter set earlier does not
            // carry over to the new view.
            slownikDzialy = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajDzialy();
            slownikRozdzialy = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajRozdzialy();
        }

		public JednostkaOrganizacyjna(Guid guid, Guid typObbiorcy, Guid typ)
			: base(guid, new DBJednostkaOrganizacyjna())
        {
			// For a stored unit, dictionaries are read as of its start date; any exception is
			// swallowed and the date stays as the base left it.
			try
			{
				if (!IsNew)
				{
					StanSlownikaNaDzien = DataOd;
				}
			}
			catch (Exception)
			{
				
			}
			var czyNowy = CzyNowy;
			// Type and subtype dictionaries come from the undated instance, while departments and
			// chapters use StanSlownikaNaDzien.
			slownikTypyOdbiorcow = SlownikHelper.GetInstance().PodajSlownik(SlownikHelper.Kod.typyOdbiorcow);
			slownikTypyJST = SlownikHelper.GetInstance().PodajSlownik(SlownikHelper.Kod.typyJst);
			slownikPodtypyJST = SlownikHelper.GetInstance().PodajSlownik(SlownikHelper.Kod.podtypJednostki);
			slownikPodtypyFC = SlownikHelper.GetInstance().PodajSlownik(SlownikHelper.Kod.funduszeCelowe);
			slownikPodtypyZB = SlownikHelper.GetInstance().PodajSlownik(SlownikHelper.Kod.zakladyBudzetowe);
			slownikPodtypyGP = SlownikHelper.GetInstance().PodajSlownik(SlownikHelper.Kod.gospodarstwaPomocnicze);
			slownikPodtypySS = SlownikHelper.GetInstance().PodajSlownik(SlownikHelper.Kod.srodkiSpecjalne);
			slownikPodtypyRDW = SlownikHelper.GetInstance().PodajSlownik(SlownikHelper.Kod.rachunkiDochodowWlanych);
			slownikPodtypyJOP = SlownikHelper.GetInstance().PodajSlownik(SlownikHelper.Kod.jednostkiZOsobowosciaPrawna);
            UstawSlownikiKlasyfikacji();
			// Base filters are captured before anything appends to them; every later filter is
			// built from these strings.
			slownikTypyRowFilter = SlownikTypy.RowFilter;
			slownikPodtypyJSTRowFilter = slownikPodtypyJST.RowFilter;
			slownikPodtypyFCRowFilter = slownikPodtypyFC.RowFilter;
			slownikPodtypyZBRowFilter = slownikPodtypyZB.RowFilter;
			slownikPodtypyGPRowFilter = slownikPodtypyGP.RowFilter;
			slownikPodtypySSRowFilter = slownikPodtypySS.RowFilter;
			slownikPodtypyRDWRowFilter = slownikPodtypyRDW.RowFilter;
			slownikPodtypyJOPRowFilter = slownikPodtypyJOP.RowFilter;
			slownikRozdzialyRowFilter = SlownikRozdzialy.RowFilter;
			// A new unit gets a fresh ConstID, version 0, an empty mask, and is active and not
			// closed by the system.
			if (guid == System.Guid.Empty)
			{
				oldRow = null;
				Row[NameFactory.ad_Jednostka.ConstID] = System.Guid.NewGuid();
				Row[NameFactory.ad_Jednostka.Wersja] = 0;
                Row[NameFactory.ad_Jednostka.Atrybut] = 0;
				Row[NameFactory.ad_Jednostka.Aktywna] = true;
			    ZamknietaSystemowo = false;
				if (typObbiorcy == System.Guid.Empty)
				{
					// Without an explicit recipient type the subsystem supplies its default one.
					typObbiorcy = SubSystemFactory.Concrete.getAdministracjaJednostkiTypOdbiorcy();
				}
				TypOdbiorcy = typObbiorcy;
				// A JO-recipient unit starts on 2023-01-01 or on the type's first dictionary date
				// if later, as reported before the optional type below is set; any other unit
				// starts on 1 January of the current year.
				if (EdycjaJO)
				{
					DataOd = new DateTime(2023,1,1);
					var dataOd = MinDataOdTypuJednostkiWgSlownika();
					if (dataOd > DataOd)
					{
						DataOd = dataOd;
					}
				}
                else
                {
					DateTime today = DateTime.Today;
	                DataOd = new DateTime(today.Year, 1, 1);
				}

			    // The type is set after the dates, so changes its setter makes, such as the 2022
			    // dates of a new ORG or WRSJO unit, win over the defaults above.
			    if (typ != Guid.Empty)
			    {
			        Typ = typ;
			    }

			}
			else
			{
				// An opened unit is edited on a detached copy with a new ID while oldRow keeps the
				// stored row, as IsDirty, OldID and ZapiszDane expect.
				oldRow = Row.Table.NewRow();
				foreach (DataColumn col in Row.Table.Columns)
					oldRow[col.ColumnName] = Row[col.ColumnName];
				oldRow[NameFactory.ad_Jednostka.ID] = System.Guid.NewGuid();
				DataRow tmpRow = Row;
				Row = oldRow;
				oldRow = tmpRow;
			}
			// Lists are narrowed to the current recipient type and type; the chapter list starts
			// empty through a random symbol and is narrowed only when the stored department is
			// found.
			SlownikTypy.RowFilter = slownikTypyRowFilter + " AND slo_Nadrzedny_slo_ID = '" + TypOdbiorcy.ToString() + "'";
			SlownikPodtypy.RowFilter = SlownikPodtypyRowFilter + " AND slo_Nadrzedny_slo_ID = '" + Typ.ToString() + "'";
			SlownikRozdzialy.RowFilter = slownikRozdzialyRowFilter + " AND roz_SymbolDzialu ='" + System.Guid.NewGuid().ToString() + "'";
			if (Dzial != DBNull.Value)
			{
				foreach (DataRow row in SlownikDzialy.Table.Rows)
					if ((Guid)row[DBWrapper.NameFactory.ad_Dzial.ID] == (Guid)Dzial)
					{
						SlownikRozdzialy.RowFilter = slownikRozdzialyRowFilter + " AND roz_SymbolDzialu ='" + row[DBWrapper.NameFactory.ad_Dzial.Symbol] + "'";
						break;
					}
			}
			// A JO unit inherits its territorial codes (province, county, municipality and their
			// types) from the licensed JST row. This applies when the unit is new or starts no
			// earlier than that row. Under the MF's licence the licensed unit is the MF itself,
			// and a JO unit keeps its own codes.
			if (EdycjaJO && !MF)
			{
				var row = new DBJednostkaOrganizacyjna().GetItem(Licencja.Instance.JstID).Rows[0];
				if ((DateTime)row[NameFactory.ad_Jednostka.DataOd] <= DataOd || guid == Guid.Empty)
				{
					KodWojewodztwa = row[NameFactory.ad_Jednostka.WK].ToString();
					KodPowiatu = row[NameFactory.ad_Jednostka.PK].ToString();
					KodGminy = row[NameFactory.ad_Jednostka.GK].ToString();
					TypGminy = row[NameFactory.ad_Jednostka.GT].ToString();
					TypPowiatu = row[NameFactory.ad_Jednostka.PT].ToString();
				}
				// For a new unit whose licensed row has a previous version with an end date, codes
				// come from that previous version while today is on or before its end date, and
				// from the licensed row afterwards.
				var poprzWersjaID = row[NameFactory.ad_Jednostka.PoprzedniaWersja_jst_ID];
				if (poprzWersjaID != null)
				{
					var poprzRow = new DBJednostkaOrganizacyjna().GetItem(poprzWersjaID).Rows[0];
					if (guid == Guid.Empty && poprzRow[NameFactory.ad_Jednostka.DataDo].ToString() != "")
					{
						if (DateTime.Now <= (DateTime)poprzRow[NameFactory.ad_Jednostka.DataDo])
						{
							KodWojewodztwa = poprzRow[NameFactory.ad_Jednostka.WK].ToString();
							KodPowiatu = poprzRow[NameFactory.ad_Jednostka.PK].ToString();
							KodGminy = poprzRow[NameFactory.ad_Jednostka.GK].ToString();
							TypGminy = poprzRow[NameFactory.ad_Jednostka.GT].ToString();
							TypPowiatu = poprzRow[NameFactory.ad_Jednostka.PT].ToString();
						}
						else
						{
							KodWojewodztwa = row[NameFactory.ad_Jednostka.WK].ToString();
							KodPowiatu = row[NameFactory.ad_Jednostka.PK].ToString();
							KodGminy = row[NameFactory.ad_Jednostka.GK].ToString();
							TypGminy = row[NameFactory.ad_Jednostka.GT].ToString();
							TypPowiatu = row[NameFactory.ad_Jednostka.PT].ToString();
						}
					}
				}
			}
			// Overwrite starts on where it is offered and for a historical version; the Nadpisz
			// setter may lift DataOd to DataOdMin.
			Nadpisz = NadpiszVisible || Historia;
			dbJednostkaOdbiorca = new DBJednostkaOdbiorca();
			slownikOdbiorcyTable = dbJednostkaOdbiorca.getOdbiorcy();
			// Recipients of an opened unit are loaded by the ConstID that Jednostka reports for
			// the stored ID; a new unit passes the empty GUID.
			if (guid != Guid.Empty)
			{
				guid = new Jednostka(OldID).ConstID;
			}
			odbiorcyTable = (System.Data.DataTable)dbJednostkaOdbiorca.getOdbiorcyJednostki(guid);
			// Nullable columns let the form add a recipient row before the handler fills in its
			// IDs.
			foreach (DataColumn column in odbiorcyTable.Columns)
				column.AllowDBNull = true;
			odbiorcyTable.RowChanged += new DataRowChangeEventHandler(odbiorcyTable_RowChanged);

			// Persons and periods are keyed by ConstID, and their new rows get IDs and ConstID
			// through the TableNewRow handlers.
			dbJednostkaDodatkoweOsoby = new DBJednostkaDodatkoweOsoby(this.ConstID);
			dodatkoweOsobyTable = dbJednostkaDodatkoweOsoby.GetTable();
			dodatkoweOsobyTable.TableNewRow += new DataTableNewRowEventHandler(dodatkoweOsobyTable_TableNewRow);

            dbOkresyRachunku = new DBOkresyRachunku(ConstID);
            okresy223Table = dbOkresyRachunku.GetTable();
			okresy223Table.TableNewRow += new DataTableNewRowEventHandler(okresyRachunkuTable_TableNewRow);
			// Empty start year and start period are allowed in the table so that WeryfikujDane can
			// report them per row instead of the table rejecting them.
			okresy223Table.Columns[NameFactory.ad_OkresyRachunku.RokOd].AllowDBNull = true;
			okresy223Table.Columns[NameFactory.ad_OkresyRachunku.OkresOd_slo_ID].AllowDBNull = true;
			
            // The period list is a copy of the okresyMF dictionary taken for the bit value of the
            // 'Kwartal' position.
            var pozycjaKwartal = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.typyOkresowSprawozdawczychMF, "Kwartal");
			slownikOkresyView = SlownikHelper.GetInstance().PodajKopieSlownika(SlownikHelper.Kod.okresyMF, pozycjaKwartal.WartoscBitowa).DefaultView;
			
            // Snapshot that WeryfikujDane compares with the mask at save time.
            atrybutyPrzyOtwieraniu = Atrybuty;

            // Under a JST licence the REGON import wizard is registered, and the office REGON
            // check too where that field is shown; both require the edit permission.
            if (Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JST)
            {
                var kreator = new PobierzDaneJednostkiZAPIRegonKreator(this);
                kreator.Uprawnienie = this.EdytowanieVerb;
                Kreatory.Add(kreator);
                if (RegonUrzeduVisible)
                    Kreatory.Add(new SprawdzRegonUrzeduKreator(this) { Uprawnienie = this.EdytowanieVerb });
            }
        }

        public AbstractDomainClass WykonajKreator(string key)
        {
            // Runs the wizard found under key and returns its result, or null when the lookup
            // yields nothing.
            var kreator = this.Kreatory[key];
            if (kreator != null)
            {
                return kreator.Wykonaj();
            }
            return null;
        }

        /// <summary>
        /// Pobiera dane jednostki z API REGON
        /// </summary>
        public void PobierzDaneJednostkiZAPIRegon()
        {
            // Does nothing unless the unit must take its data from the REGON API; each failed
            // precondition shows an error and leaves the data unchanged.
            if (!CzyWymusPobieranieAPI_REGON)
            {
                return;
            }

            ApiRegon.ApiRegonKlient client = new ApiRegon.ApiRegonKlient();
            var wynik = false;

            try
            {
                if (Typ == null || Typ == DBNull.Value)
                {
                    onDomainDialog("Nie określono typu jednostki", DomainDialog.MessageType.error);
                    return;
                }
                if (!CzyDostepneKreatory)
                {
                    onDomainDialog("Nie można użyć tej funkcji dla tego typu jednostki", DomainDialog.MessageType.error);
                    return;
                }
                if(ReadOnly)
                {
                    onDomainDialog("Dane tej jednostki nie można edytować.", DomainDialog.MessageType.error);
                    return;
                }
                if (REGON.Length == 0)
                {
                    onDomainDialog("Pole REGON nie może być puste.", DomainDialog.MessageType.error);
                    return;
                }

                // The waiting indicator is stopped in finally as well as on each early exit.
                AbstractDomainClass.onWaitingStart("Trwa pobieranie danych z API REGON");

                // wynik records a successful login, so finally logs out only then.
                wynik = client.Zaloguj();
                if (!wynik)
                {
                    AbstractDomainClass.onWaitingStop();
                    ShowInfoMessage("Nie udało się połączyć z API REGON."
                                                    + Environment.NewLine + "Sprawdź czy dane konfiguracyjne połączenia są prawidłowe.");
                    return;
                }


                bool userDeactivated;
                using (Entities ctx = new Entities(Entities.ConnectionString))
                {
                    var invalidPeriod = ctx.KonfiguracjeKomunikacji.First().Regon_RequestInterval ?? 900; 
                    var dana = client.PodajDaneOsobyPrawnej(REGON.Trim(), out userDeactivated, true, false, true);

                    // Error code 4 is treated as an unknown REGON: the field is cleared so the
                    // user has to enter it again.
                    if (dana.dane.ErrorCode == "4")
                    {
                        AbstractDomainClass.onWaitingStop();
                        onDomainDialog("Brak REGON numer '" + REGON.Trim() + "' w GUS", DomainDialog.MessageType.error);
                        REGON = "";
                        onPropertyChanged();
                        return;
                    }

                    // The financing form symbol decides the type; an unmapped symbol aborts before
                    // any field is changed.
                    var t = PodajTypJednostkiWgAPIREGON(StanSlownikaNaDzien, dana.dane.FormaFinansowaniaSymbol);
                    if (t == null)
                    {
                        AbstractDomainClass.onWaitingStop();
                        onDomainDialog("Nieznany typ jednostki wg formy finansowania: '" + dana.dane.FormaFinansowania + "'", DomainDialog.MessageType.error);
                        REGON = "";
                        onPropertyChanged();
                        return;
                    }

                    if (dana != null && dana.dane != null)
                    {
                        // Setting Typ runs its cascade of subtype, attributes and periods before
                        // the other fields are filled.
                        Typ = t;

                        // An existing short name is kept; otherwise the register's short name is
                        // used, or the full name when that is empty.
                        if (NazwaSkr == "")
                        {
                            NazwaSkr = (dana.dane.NazwaSkrocona == "" ? dana.dane.Nazwa : dana.dane.NazwaSkrocona);
                        }
                        Nazwa = dana.dane.Nazwa;
                        AdresNazwa = dana.dane.Nazwa;
                        // The postal code is reparsed and formatted, e.g. 00950 becomes 950 and
                        // then 00-950, which also passes the six-character check in WeryfikujDane.
                        AdresKodPocztowy = string.Format("{0:00-000}", (Int32.Parse(dana.dane.KodPocztowy)));
                        NIP = dana.dane.Nip;
                        AdresMiejscowosc = dana.dane.Miejscowosc;
                        // Street, number and optional flat are joined, e.g. Polna, 5 and 3 give
                        // Polna 5/3; without a flat, Polna 5.
                        Adres = dana.dane.Ulica + " " + dana.dane.NumerNieruchomosci + (dana.dane.NumerLokalu == "" ? "" : "/" + dana.dane.NumerLokalu);
                        AdresEmail = dana.dane.AdresEmail;
                        AdresTelefon = dana.dane.NumerTelefonu;
                        AdresFax = dana.dane.NumerFaksu;
                        // Marking the unit as API-sourced later disables department and chapter
                        // and forbids a start before 2022.
                        API_Regon = true;
                        // A register change later than the stored start moves DataOd to it and
                        // leaves overwrite mode, so the save creates a new version from that date.
                        if (dana.dane.DataZaistnieniaZmiany != null)
                        {
                            if (oldRow != null && (DateTime) oldRow[NameFactory.ad_Jednostka.DataOd] < dana.dane.DataZaistnieniaZmiany)
                            {
                                DataOd = (DateTime) dana.dane.DataZaistnieniaZmiany;

                                Nadpisz = false;
                            }
                        }

                        onPropertyChanged();
                    }
                }
            }
            catch (Exception exception)
            {
                onDomainDialog("W trakcie importu danych z API REGON wystąpił błąd! "
                    + Environment.NewLine + " " + Environment.NewLine + " " + exception.Message + " "
                    + Environment.NewLine + " " + exception.InnerException?.Message, DomainDialog.MessageType.error);
            }
            finally
            {
                if (wynik)
                {
                    client.Wyloguj();
                }
                AbstractDomainClass.onWaitingStop();
            }
        }

        public  static object PodajTypJednostkiWgAPIREGON(DateTime stanNa, string formaFinansowaniaSymbol)
        {
            // Maps the register's financing form symbol to a type valid on stanNa: 3 gives ZB, 0
            // and 2 give JB, anything else null, which the caller reports as an unknown type.
            var typJBGuid = SlownikHelper.GetInstance(stanNa).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "JB");
            var typZBGuid = SlownikHelper.GetInstance(stanNa).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "ZB");
            switch (formaFinansowaniaSymbol)
            {
                case "3":
                    return typZBGuid;
                case "2": // i tak będzie miała podtyp 3!
                case "0":
                    return typJBGuid;
                default:
                    return null;
            }
        }




        /// <summary>
        /// Funkcja sprawdza przed usunięciem jednostki czy jest ona aktywna w API REGON.
        /// </summary>
        /// <returns></returns>
        public bool SprawdzPrzedUsunieciemCzyAktywanWAPIRegon()
        {
            // JOP and JP units are not checked and return false. A failed login returns true, an
            // unknown REGON clears the field and returns false, a found entity returns true while
            // it has no end-of-activity date, and an exception or an empty answer returns false.
            if ((Guid)Typ ==
                     SlownikHelper.GetInstance(StanSlownikaNaDzien)
                         .PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "JOP") || (Guid)Typ ==
                     SlownikHelper.GetInstance(StanSlownikaNaDzien)
                         .PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "JP"))
            {
                return false;
            }


            ApiRegon.ApiRegonKlient client = new ApiRegon.ApiRegonKlient();
            bool wynik = false;

            try
            {
                AbstractDomainClass.onWaitingStart("Trwa pobieranie danych z API REGON");
                
                wynik = client.Zaloguj();
                if (!wynik)
                {
                    AbstractDomainClass.onWaitingStop();
                    this.ShowInfoMessage("Nie udało się połączyć z API REGON."
                                                    + Environment.NewLine + "Sprawdź czy dane konfiguracyjne połączenia są prawidłowe.");
                    return true;
                }

                bool userDeactivated;
                using (Entities ctx = new Entities(Entities.ConnectionString))
                {
                    var invalidPeriod = ctx.KonfiguracjeKomunikacji.First().Regon_RequestInterval ?? 900; 
                    var dana = client.PodajDaneOsobyPrawnej(REGON.Trim(), out userDeactivated, true, false, true);

                    if (dana.dane.ErrorCode == "4")
                    {
                        AbstractDomainClass.onWaitingStop();
                        onDomainDialog("Brak REGON numer '" + REGON.Trim() + "' w GUS", DomainDialog.MessageType.error);
                        REGON = "";
                        onPropertyChanged();
                        return false;
                    }

                    if (dana != null && dana.dane != null)
                    {
                        if (dana.dane.DataZakonczeniaDzialalnosci == null)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                onDomainDialog("W trakcie sprawdzenia danych w API REGON wystąpił błąd! "
                    + Environment.NewLine + " " + Environment.NewLine + " " + exception.Message + " "
                    + Environment.NewLine + " " + exception.InnerException?.Message, DomainDialog.MessageType.error);
            }
            finally
            {
                if (wynik)
                {
                    client.Wyloguj();
                }
                AbstractDomainClass.onWaitingStop();
            }

            return false;
        }

        public bool SprawdzRegonUrzedu()
        {
            // Looks up the office REGON; on success stores its name, fills the read-only office
            // address and marks the check done for WeryfikujDane. Returns false on an empty field,
            // failed login, unknown number or error, leaving the mark unset.
            ApiRegon.ApiRegonKlient client = new ApiRegon.ApiRegonKlient();
            bool wynik = false;

            if (RegonUrzedu.Length == 0)
            {
                onDomainDialog("Pole REGON URZĘDU nie może być puste.", DomainDialog.MessageType.error);
                return false;
            }

            try
            {
                AbstractDomainClass.onWaitingStart("Trwa pobieranie danych z API REGON");

                wynik = client.Zaloguj();
                if (!wynik)
                {
                    AbstractDomainClass.onWaitingStop();
                    this.ShowInfoMessage("Nie udało się połączyć z API REGON."
                                                    + Environment.NewLine + "Sprawdź czy dane konfiguracyjne połączenia są prawidłowe.");
                    return false;
                }

                bool userDeactivated;
                using (Entities ctx = new Entities(Entities.ConnectionString))
                {
                    var invalidPeriod = ctx.KonfiguracjeKomunikacji.First().Regon_RequestInterval ?? 900; 
                    var dana = client.PodajDaneOsobyPrawnej(RegonUrzedu.Trim(), out userDeactivated, true, false, true);

                    if (dana.dane.ErrorCode == "4")
                    {
                        AbstractDomainClass.onWaitingStop();
                        onDomainDialog("Brak REGON numer '" + RegonUrzedu.Trim() + "' w GUS", DomainDialog.MessageType.error);
                        return false;
                    }

                    if (dana != null && dana.dane != null)
                    {
                        NazwaWgRegonUrzedu = dana.dane.Nazwa;
                        CzySprawdzonoRegonUrzedu = true;
                        AdresNazwaUrzedu = dana.dane.Nazwa;
                        AdresUrzedu = dana.dane.Ulica + " " + dana.dane.NumerNieruchomosci + (dana.dane.NumerLokalu == "" ? "" : "/" + dana.dane.NumerLokalu);
                        AdresMiejscowoscUrzedu = dana.dane.Miejscowosc;
                        AdresKodPocztowyUrzedu = string.Format("{0:00-000}", (Int32.Parse(dana.dane.KodPocztowy)));
                        onPropertyChanged();
                        return true;
                    }
                }
            }
            catch (Exception exception)
            {
                onDomainDialog("W trakcie sprawdzenia danych w API REGON wystąpił błąd! "
                    + Environment.NewLine + " " + Environment.NewLine + " " + exception.Message + " "
                    + Environment.NewLine + " " + exception.InnerException?.Message, DomainDialog.MessageType.error);
            }
            finally
            {
                if (wynik)
                {
                    client.Wyloguj();
                }
                AbstractDomainClass.onWaitingStop();
            }

            return false;
        }

        /// <summary>
        /// Funkcja sprawdza przed przywróceniem czy dane są zgodne z API REGON.
        /// Przywraca gdy dane są zgodne - w przeciwnym wypadku  użytkownik widzi komunikat
        /// </summary>
        /// <returns></returns>
        public bool SprawdzPrzedPrzywroceniemCzyZgodnazAPIRegon()
        {
            ApiRegon.ApiRegonKlient client = new ApiRegon.ApiRegonKlient();
            bool wynik = false;


            // Returns true, letting the restore go ahead, for JOP and JP, after a failed login,
            // for an unknown REGON (which is cleared) and after an exception; otherwise true only
            // if every compared field equals what the import would write.
            if (
                (Guid) Typ == SlownikHelper.GetInstance(StanSlownikaNaDzien)
                    .PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "JOP") ||
                (Guid) Typ == SlownikHelper.GetInstance(StanSlownikaNaDzien)
                    .PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "JP"))
            {
                return true;
            }
            

            try
            {
                AbstractDomainClass.onWaitingStart("Trwa pobieranie danych z API REGON");

                wynik = client.Zaloguj();
                if (!wynik)
                {
                    AbstractDomainClass.onWaitingStop();
                    this.ShowInfoMessage("Nie udało się połączyć z API REGON."
                                                    + Environment.NewLine + "Sprawdź czy dane konfiguracyjne połączenia są prawidłowe.");
                    return true;
                }

                bool userDeactivated;
                using (Entities ctx = new Entities(Entities.ConnectionString))
                {
                    var invalidPeriod = ctx.KonfiguracjeKomunikacji.First().Regon_RequestInterval ?? 900;
                    var dana = client.PodajDaneOsobyPrawnej(REGON.Trim(), out userDeactivated, true, false, true);

                    if (dana.dane.ErrorCode == "4")
                    {
                        AbstractDomainClass.onWaitingStop();
                        onDomainDialog("Brak REGON numer '" + REGON.Trim() + "' w GUS", DomainDialog.MessageType.error);
                        REGON = "";
                        onPropertyChanged();
                        return true;
                    }

                    if (dana != null && dana.dane != null)
                    {
                        // Values are built as PobierzDaneJednostkiZAPIRegon builds them, so
                        // unchanged imported data compares equal; the short name and the start
                        // date are not compared.
                        return (
                            true &&
                            Nazwa == dana.dane.Nazwa &&
                            AdresNazwa == dana.dane.Nazwa &&
                            AdresKodPocztowy == string.Format("{0:00-000}", (Int32.Parse(dana.dane.KodPocztowy))) &&
                            NIP == dana.dane.Nip &&
                            AdresMiejscowosc == dana.dane.Miejscowosc &&
                            Adres == dana.dane.Ulica + " " + dana.dane.NumerNieruchomosci + (dana.dane.NumerLokalu == "" ? "" : "/" + dana.dane.NumerLokalu) &&
                            AdresEmail == dana.dane.AdresEmail &&
                            AdresTelefon == dana.dane.NumerTelefonu &&
                            AdresFax == dana.dane.NumerFaksu);
                    }
                }
            }
            catch (Exception exception)
            {
                onDomainDialog("W trakcie sprawdzenia danych w API REGON wystąpił błąd! "
                    + Environment.NewLine + " " + Environment.NewLine + " " + exception.Message + " "
                    + Environment.NewLine + " " + exception.InnerException?.Message, DomainDialog.MessageType.error);
            }
            finally
            {
                if (wynik)
                {
                    client.Wyloguj();
                }
                AbstractDomainClass.onWaitingStop();
            }

            return true;
        }

        public bool CzyMoznaEksportowacDoXml()
        {
            // Only JOP units are excluded from XML export.
            if (Typ != null)
            {
                if ((Guid) Typ == SlownikHelper.GetInstance(StanSlownikaNaDzien)
                        .PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "JOP"))
                {
                    return false;
                }
            }
            return true;
        }

        void dodatkoweOsobyTable_TableNewRow(object sender, DataTableNewRowEventArgs e)
		{
			// New person and period rows get their own GUID and this unit's ConstID, which all
			// versions share.
			e.Row[DBWrapper.NameFactory.ad_JednostkaDodatkoweOsoby.ID] = System.Guid.NewGuid();
            e.Row[DBWrapper.NameFactory.ad_JednostkaDodatkoweOsoby.Jednostka_jst_ConstID] = this.ConstID;
		}

		void okresyRachunkuTable_TableNewRow(object sender, DataTableNewRowEventArgs e)
		{
			e.Row[DBWrapper.NameFactory.ad_OkresyRachunku.ID] = System.Guid.NewGuid();
            e.Row[DBWrapper.NameFactory.ad_OkresyRachunku.jst_ConstID] = this.ConstID;
		}

        public bool SprawdzawdzAtrybut(long wartoscBitowaWszystkichAtrybutow, long wartoscBitowaDanegoAtrybutu)
        {
           var rezultat = false;

            // True when the two masks share a set bit. Example: (28, 8) gives 28 & 8 = 8, true;
            // (20, 8) gives 0, false. With several bits in the second mask, any one of them is
            // enough.
            if (Convert.ToBoolean(wartoscBitowaDanegoAtrybutu & wartoscBitowaWszystkichAtrybutow))
            {
                rezultat = true;                
            }
            else
            {
                rezultat = false;
            }
            return rezultat;
        }

		public override bool WeryfikujDane()
        {
            // Attribute bits are read from the dictionary by code, not taken from the ATTR
            // constants.
            var wartoscBitowaJednostkaPlanistyczna = SlownikHelper.GetInstance().PodajWartoscBitowaPozycjiSlownika(SlownikHelper.Kod.atrybutyJednostki, "JednostkaPlanistyczna");
            var wartoscBitowaJednostkaSprawozdawcza = SlownikHelper.GetInstance().PodajWartoscBitowaPozycjiSlownika(SlownikHelper.Kod.atrybutyJednostki, "JednostkaSprawozdawcza");
            var wartoscBitowaWestepujeWCzesciFSprRbZ = SlownikHelper.GetInstance().PodajWartoscBitowaPozycjiSlownika(SlownikHelper.Kod.atrybutyJednostki, "WystepujeWCzesciFRb-Z");
            var wartoscBitowaGminaGornicza = SlownikHelper.GetInstance().PodajWartoscBitowaPozycjiSlownika(SlownikHelper.Kod.atrybutyJednostki, "GminaGornicza");
            var wartoscBitowaBilansJednostkowy = SlownikHelper.GetInstance().PodajWartoscBitowaPozycjiSlownika(SlownikHelper.Kod.atrybutyJednostki, "BilansJednostkowy");


            bool rezA = true;
            bool rezB = true;
            // JP units are exempt from the REGON, NIP and address requirements below.
            var czyJednostkaPlanistycznaREGON = (Typ != DBNull.Value && (Guid)Typ == SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "JP"));
            // The mask is captured here, so attribute rules compare what is being saved with what
            // was opened.
            atrybutyPrzyZapisywaniu = Atrybuty;
			// ErrorList is rebuilt on every call; the dialog checks return false without using it.
			ErrorList.Clear();

            // Under a JST licence, a JST-recipient unit with a REGON must have passed
            // SprawdzRegonUrzedu first; this check stops before any other.
            if (!Usuwanie && EdycjaJST && Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JST &&
                !CzySprawdzonoRegonUrzedu && REGON.Length > 0)
            {
                var domainDialogEventArgs = new DomainDialogEventArgs("Nie sprawdzono w API numeru REGON URZĘDU.",
                        DomainDialog.MessageType.error);
                onDomainDialog(this, domainDialogEventArgs);
                return false;
            }

			// Field checks are skipped when deleting, and each applies only where its field is
			// enabled, so disabled fields are never required.
			if (!Usuwanie && Nazwa == string.Empty)
                ErrorList.Add(new Error("Podaj nazwę","Nazwa"));
			if (!Usuwanie && NazwaSkr == string.Empty && NazwaSkrEnabled)
                ErrorList.Add(new Error("Podaj nazwę skróconą","NazwaSkr"));
			if (!Usuwanie && TypEnabled && Typ == DBNull.Value)
                ErrorList.Add(new Error("Podaj typ","Typ"));
			if (!Usuwanie && PodtypEnabled && Podtyp == DBNull.Value)
                ErrorList.Add(new Error("Podaj podtyp","Podtyp"));
			if (!Usuwanie && DzialEnabled && Dzial == DBNull.Value && !CzyJednostkaOd2023r)
                ErrorList.Add(new Error("Podaj dział", "Dzial"));
			if (!Usuwanie && RozdzialEnabled && Rozdzial == DBNull.Value && !CzyJednostkaOd2023r)
                ErrorList.Add(new Error("Podaj rozdział", "Rozdzial"));
			if (!Usuwanie && KodWojewodztwaEnabled && KodWojewodztwa == string.Empty)
                ErrorList.Add(new Error("Podaj kod województwa","KodWojewodztwa"));
			if (!Usuwanie && KodPowiatuEnabled && KodPowiatu == string.Empty)
                ErrorList.Add(new Error("Podaj kod powiatu","KodPowiatu"));
			if (!Usuwanie && KodGminyEnabled && KodGminy == string.Empty)
                ErrorList.Add(new Error("Podaj kod gminy", "KodGminy"));
			if (!Usuwanie && TypGminyEnabled && TypGminy == string.Empty)
                ErrorList.Add(new Error("Podaj typ gminy", "TypGminy"));
			if (!Usuwanie && TypPowiatuEnabled && TypPowiatu == string.Empty)
                ErrorList.Add(new Error("Podaj typ powiatu","TypPowiatu"));
			if (!Usuwanie && KodMSWiAEnabled && KodMSWiA == string.Empty)
                ErrorList.Add(new Error("Podaj kod MSWiA","KodMSWiA"));

			// A non-JP REGON has to pass IdValidator.IsREGON and may not start with a space; an
			// empty REGON is an error for such units.
			if (REGON != string.Empty && !czyJednostkaPlanistycznaREGON)
			{
				if (!Usuwanie && !IdValidator.IsREGON(REGON))
				{
                    ErrorList.Add(new Error(
                                      "Nieprawidłowy numer REGON", "REGON"));
				}                    
				if (!Usuwanie && REGON.StartsWith(" "))
				{
                    ErrorList.Add(new Error(
                                      "Nieprawidłowy numer REGON (powinien zaczynać się od cyfry)", "REGON"));
				}
			}
			else
			{
                if (!Usuwanie && REGON == String.Empty && !czyJednostkaPlanistycznaREGON)
                    ErrorList.Add(new Error("Podaj REGON","REGON"));
			}
            if (!Usuwanie)
            {                
                // The licensed JST unit needs an office REGON that differs, spaces ignored, from
                // its own REGON unless its type is Z; '123 456 785' and '123456785' count as
                // equal. It may not equal the REGON of an open child unit other than ORG or WRSJO
                // either.
                if (Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JST && Licencja.Instance.ConstID == ConstID && !CzyOrganLubRach223WOkresiePrzejsciowym)
                {
                    if (RegonUrzedu == string.Empty)
                        ErrorList.Add(new Error("Podaj REGON URZĘDU", "RegonUrzedu"));
                    else
                        if (REGON.Replace(" ", "") == RegonUrzedu.Replace(" ", "") && (Guid)Typ != SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "Z"))
                            ErrorList.Add(new Error("Numer REGON URZĘDU musi być różny od numeru REGON JST", "RegonUrzedu"));
                    if ((RegonUrzedu != string.Empty) && (!IdValidator.IsREGON(RegonUrzedu)))
                        ErrorList.Add(new Error("Nieprawidłowy numer REGON URZĘDU", "RegonUrzedu"));
                    using (Entities ctx = new Entities(Entities.ConnectionString))
                    {
                        var q = ctx.Jednostki.Where(p => p.JednostkaNadrzednaID != null && p.DataDo == null).
                            Where(p => p.Regon == RegonUrzedu).
                            Where(p => p.Typ.Kod != "ORG").
                            Where(p => p.Typ.Kod != "WRSJO").
                            Select(jednostki => jednostki).FirstOrDefault();
                        if (q != null)
                            ErrorList.Add(new Error("Istnieje jednostka organizacyjna o takim numerze REGON: '" + q.Nazwa + "'", "RegonUrzedu"));
                    }
                }

                // Any other unit under a JST licence may not reuse the licensed office REGON,
                // compared trimmed.
                if (Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JST && Licencja.Instance.ConstID != ConstID && !CzyOrganLubRach223WOkresiePrzejsciowym)
                {
                    if (REGON != string.Empty && REGON.Trim() == Licencja.Instance.RegonUrzedu.Trim())
                        ErrorList.Add(new Error("Jednostka organizacyjna nie może mieć takiego numeru REGON jak numer REGON URZĘDU", "REGON"));
                }
                // For JO-recipient units, q1 finds another child unit with the same trimmed REGON
                // whose period contains DataOd, and q2 applies the second date condition to child
                // units starting on or after DataOd; either hit is reported with its name. ORG and
                // WRSJO take no part on either side.
                if (Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JST && EdycjaJO && !CzyOrganLubRach223WOkresiePrzejsciowym)
                {
                    using (Entities ctx = new Entities(Entities.ConnectionString))
                    {
                        var q1 = ctx.Jednostki.Where(p => p.ConstID != ConstID).
                            Where(p => p.JednostkaNadrzednaID != null).
                            Where(p => p.Regon.Trim() == REGON.Trim()).
                            Where(p => p.DataOd <= DataOd && (p.DataDo == null || (p.DataDo != null && ((DateTime)p.DataDo) >= DataOd))).
                            Where(p => p.Typ.Kod != "ORG").
                            Where(p => p.Typ.Kod != "WRSJO").
                            Select(jednostki => jednostki).FirstOrDefault();
                        var q2 = ctx.Jednostki.Where(p => p.ConstID != ConstID).
                            Where(p => p.JednostkaNadrzednaID != null).
                            Where(p => p.Regon.Trim() == REGON.Trim()).
                            Where(p => p.DataOd >= DataOd && (p.DataDo == null || (p.DataDo != null && ((DateTime)p.DataDo) <= DataOd))).
                            Where(p => p.Typ.Kod != "ORG").
                            Where(p => p.Typ.Kod != "WRSJO").
                            Select(jednostki => jednostki).FirstOrDefault();
                        if (q1 != null || q2 != null)
                        {
                            var nazwa = q1 != null ? q1.Nazwa : q2.Nazwa;
                            ErrorList.Add(new Error("Istnieje w takim okresie jednostka organizacyjna o takim numerze REGON: '" + nazwa + "'", "REGON"));
                        }

                    }
                }
            }
            if ((REGON == "00000000000000") & !Usuwanie) 
				ErrorList.Add(new Error("Nieprawidłowy numer REGON", "REGON"));
			if (((REGON == "00000000000000") & !Usuwanie) || ((REGON == "000000000") & !Usuwanie))
                ErrorList.Add(new Error("Nieprawidłowy numer REGON", "REGON"));
			// NIP is checked only when given and not for JP; the account number only for
			// JST-recipient units.
			if (NIP != string.Empty && !czyJednostkaPlanistycznaREGON && !Usuwanie && !IdValidator.IsNIP(NIP))
                ErrorList.Add(new Error("Nieprawidłowy numer NIP","NIP"));
			if (NrRachJST != string.Empty && !Usuwanie)
			{
				if (EdycjaJST && !IdValidator.IsIBAN(NrRachJST))
                    ErrorList.Add(new Error("Nieprawidłowy numer rachunku","NrRachJST"));
            }

            if (!Usuwanie && AdresNazwa == string.Empty && !czyJednostkaPlanistycznaREGON)
                ErrorList.Add(new Error("Podaj adresata","AdresNazwa"));
			if (!Usuwanie && Adres == string.Empty && !czyJednostkaPlanistycznaREGON)
                ErrorList.Add(new Error("Podaj adres","Adres"));
			// A postal code shorter than six characters counts as missing, e.g. 00950 fails and
			// 00-950 passes.
			if (!Usuwanie && (AdresKodPocztowy.Length < 6 && !czyJednostkaPlanistycznaREGON))
                ErrorList.Add(new Error("Podaj kod pocztowy", "AdresKodPocztowy"));
            if (!Usuwanie && AdresMiejscowosc == string.Empty && !czyJednostkaPlanistycznaREGON)
                ErrorList.Add(new Error("Podaj miejscowość","AdresMiejscowosc"));

            // For WRSJO the department has to be 801, 852 or 854. The view is filtered to those
            // symbols and sorted by ID so FindRows can search by ID, then both settings are
            // restored for the form bound to it.
            if ((Typ != DBNull.Value) && this.Dzial != DBNull.Value && ((Guid)Typ == new Guid(TYP_WRSJO)))
            {
                var oldFilter = SlownikDzialy.RowFilter;
                var oldSort = SlownikDzialy.Sort;
                SlownikDzialy.RowFilter = " dz_Symbol in ('801','852','854')  ";
                SlownikDzialy.Sort = NameFactory.ad_Dzial.ID ; // id jest unikalne
                if (SlownikDzialy.FindRows(this.Dzial).Length == 0)
                    ErrorList.Add(new Error("Dla tego typu jednostki prawidłowe symbole działu to 801, 852 lub 854 ", "Dzial"));
                SlownikDzialy.RowFilter = oldFilter;
                SlownikDzialy.Sort = oldSort;

            }

            // For WRSJO in department 852 the chapter has to be 85201, checked the same way on the
            // chapter view.
            if ((Typ != DBNull.Value) && (this.Dzial != DBNull.Value) && (this.Rozdzial != DBNull.Value) && ((Guid)Typ == new Guid(TYP_WRSJO)) && (this.SymbolDzialu.ToString() == "852"))
            {
                var oldFilter = SlownikRozdzialy.RowFilter;
                var oldSort = SlownikRozdzialy.Sort;
                SlownikRozdzialy.RowFilter = " roz_Symbol in ('85201')  ";
                SlownikRozdzialy.Sort = NameFactory.ad_Rozdzial.ID; // id jest unikalne
                if (SlownikRozdzialy.FindRows(this.Rozdzial).Length == 0)
                    ErrorList.Add(new Error("Dla tego typu jednostki gdy symbolem działu jest 852 prawidłowy symbol rozdziału to 85201 " , "Rozdzial"));
                SlownikRozdzialy.RowFilter = oldFilter;
                SlownikRozdzialy.Sort = oldSort;
            }

            // For an existing JO-recipient unit before 2023, a change of department, chapter or
            // subtype must start a new version on 1 January.
            if (EdycjaJO && !Dodawanie && !Usuwanie && !CzyJednostkaOd2023r)
            {
                if (!Row[NameFactory.ad_Jednostka.dz_ID].Equals(oldRow[NameFactory.ad_Jednostka.dz_ID]) || 
                    !Row[NameFactory.ad_Jednostka.roz_ID].Equals(oldRow[NameFactory.ad_Jednostka.roz_ID]) || 
                    !Row[NameFactory.ad_Jednostka.Podtyp_slo_ID].Equals(oldRow[NameFactory.ad_Jednostka.Podtyp_slo_ID]))
                {
                    if (Nadpisz)
                    {
                        ErrorList.Add(new Error(
                                    "Przy zmianie działu, rozdziału, podtypu nie można nadpisywać danych jednostki." +
                                    "Ustaw datę od której będą obowiązywały nowe dane.", "Nadpisz"));
                    }
                    if (!(DataOd.Month == 1 && DataOd.Day == 1))
                    {
                        ErrorList.Add(new Error(
                                                "Zmiana działu, rozdziału, podtypu jednostki może nastąpić tylko w dniu 1 stycznia.", "DataOd"));
                    }
                }
            }
            // Deactivation, restore and historical versions need an end date of 31 December and a
            // liquidation date in either row, no later than the end date.
            if (Usuwanie || Przywracanie || Historia)
			{
				if (DataDo.Month != 12 || DataDo.Day != 31)
                    ErrorList.Add(new Error("Jednostka może zostać zdezaktywowana tylko w dniu 31 grudnia.","DataDo"));
                if ((DataLikwidacji_OldRow == (object)DBNull.Value) && (DataLikwidacji == (object)DBNull.Value))
                {
                    ErrorList.Add(new Error("Data faktycznej likwidacji jednostki nie może pusta!", "DataLikwidacji_OldRow"));
                }
                if ((DataLikwidacji_OldRow != (object) DBNull.Value) &&(((DateTime)DataLikwidacji_OldRow) > DataDo))
                {
                    ErrorList.Add(new Error("Data faktycznej likwidacji jednostki nie może być późniejsza niż data jej usunięcia!",
                        "DataLikwidacji_OldRow"));
                }
				if (oldRow != null)
				{
					// The end year may not precede the year of the day before the earliest date of
					// possible change. Example: 2024-01-01 becomes 2023-12-31, so an end in 2022
					// is rejected and one in 2023 accepted; MinValue means no limit.
					DateTime dataMozliwejZmiany = ((DBJednostkaOrganizacyjna)dbWrapper).PodajDateMozliwejZmianyDanychJednostki((System.Guid)oldRow[NameFactory.ad_Jednostka.ConstID], out bool czySaSprawozdaniaDlaJednostki);
					if (dataMozliwejZmiany != DateTime.MinValue)
					{
						dataMozliwejZmiany = dataMozliwejZmiany.Subtract(new TimeSpan(1, 0, 0, 0));
						if (DataDo.Year < dataMozliwejZmiany.Year)
						{
							string message = czySaSprawozdaniaDlaJednostki ? "dla jednostki istnieją już sprawozdania." : "istnieją już dokumenty planistyczne powiązane z tą jednostką.";
                            ErrorList.Add(new Error(String.Format("Rok deaktywacji nie może być wcześniejszy niż {0}, ponieważ w tym roku  " + message, dataMozliwejZmiany.Year), "DataDo"));
						}
					}
				}
			}
			else if (!Dodawanie)
			{
				// A plain edit, other than a JO overwrite or a JST-subsystem edit of a
				// JST-recipient unit, may not start before the date that
				// PodajDateMozliwejZmianyDanychJednostkiWgSprawozdan returns.
				if (!EdycjaJO || !Nadpisz)
				{
					if (!JST || !EdycjaJST)
					{
						DateTime dataMozliwejZmiany = ((DBJednostkaOrganizacyjna)dbWrapper).PodajDateMozliwejZmianyDanychJednostkiWgSprawozdan((System.Guid)oldRow[NameFactory.ad_Jednostka.ConstID]);
						if (DataOd < dataMozliwejZmiany)
						{
							string message = "ponieważ za poprzedni okres zostało już wygenerowane sprawozdanie.";
                            ErrorList.Add(new Error(String.Format("Data nie może być wcześniejsza niż {0}, " + message, dataMozliwejZmiany.ToLongDateString()), "DataOd"));
						}
					}
				}
			}
			// Start-date limits follow: the type's first dictionary date, before 2011 for RDW, GP
			// and FC, inside 2022 for ORG and WRSJO, from 2022 for API-sourced units, before 2010
			// for FC subtypes 324 and 325, and before 2011 for a ZB liquidated in 2010; historical
			// versions skip most of them.
			if (!Historia && DataOd < MinDataOdTypuJednostkiWgSlownika())
                ErrorList.Add(new Error(String.Format("Dla tego typu jednostki data nie może być wcześniejsza niż {0}.", MinDataOdTypuJednostkiWgSlownika().ToLongDateString()),"DataOd"));
			if (!Historia && Typ != DBNull.Value)
			{

                if (((Guid)Typ == (SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "RDW")))
					 || ((Guid)Typ == (SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "GP")))
					 || ((Guid)Typ == (SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "FC"))))
					if (DataOd >= new DateTime(2011, 1, 1))
                        ErrorList.Add(new Error(String.Format("Dla tego typu jednostki data musi być wcześniejsza niż {0}.", new DateTime(2011, 1, 1).ToLongDateString()), "DataOd"));
			}
			if (Dodawanie && CzyOrganLubRach223WOkresiePrzejsciowym && DateTime.Now > new DateTime(2023, 3, 31))
                ErrorList.Add(new Error("Jednostka tego typu nie może zostać utworzona", "Typ"));
			if (CzyOrganLubRach223WOkresiePrzejsciowym && DataOd < new DateTime(2022, 1, 1))
                ErrorList.Add(new Error("Dla tego typu jednostki data nie może być wcześniejsza niż " + new DateTime(2022, 1, 1).ToString("dd-MM-yyyy"), "DataOd"));
			if (CzyOrganLubRach223WOkresiePrzejsciowym && DataOd.Year > 2022)
                ErrorList.Add(new Error("Dla tego typu jednostki data musi być w obrębie 2022 roku", "DataOd"));
			if (!Historia && CzyAPI_Regon && DataOd.Year < 2022)
                ErrorList.Add(new Error("Data tej jednostki nie może być mniejsza niż 01.01.2022", "DataOd"));
			if (!Historia && Typ != DBNull.Value && Podtyp != DBNull.Value)
				if ((Guid)Typ == SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "FC"))
					if ((Guid)Podtyp == SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.funduszeCelowe, "324") || (Guid)Podtyp == SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.funduszeCelowe, "325"))
						if (DataOd >= new DateTime(2010, 1, 1))
                            ErrorList.Add(new Error(String.Format("Dla 'Funduszu celowego' o takim podtypie data musi być wcześniejsza niż {0}.", new DateTime(2010, 1, 1).ToLongDateString()), "DataOd"));
			if (!Historia && Typ != DBNull.Value && (Guid)Typ == SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "ZB"))
				if ((PodlegaLikwidacji != (object)DBNull.Value && (bool)PodlegaLikwidacji))
					if (DataOd >= new DateTime(2011, 1, 1))
                        ErrorList.Add(new Error(String.Format("Dla jednostki typu 'Zakład budżetowy', który podlega ustawowej likwidacji w 2010 roku data musi być wcześniejsza niż {0}.", new DateTime(2011, 1, 1).ToLongDateString()), "DataOd"));
			// In overwrite mode DataOd may not change once the version number is above 0, and for
			// a unit in use it may not move later.
			if (!Dodawanie && EdycjaJO && Nadpisz)
			{
				if (DataOd != (DateTime)oldRow[NameFactory.ad_Jednostka.DataOd] && Wersja > 0)
                    ErrorList.Add(new Error("W trybie nadpisywania danych jednostki 'Data od' nie może zostać zmieniona.","DataOd"));
				if (DataOd != (DateTime)oldRow[NameFactory.ad_Jednostka.DataOd] && ((DBJednostkaOrganizacyjna)dbWrapper).SprawdzCzyJednostkaJestWUzyciu(OldID) && DataOd > (DateTime)oldRow[NameFactory.ad_Jednostka.DataOd])
                    ErrorList.Add(new Error("W trybie nadpisywania danych jednostki 'Data od' nie może zostać zmieniona na późniejszą.","DataOd"));
			}
			// Without overwrite, a new version has to start on a different date from the stored
			// one. Ending a unit makes no new version.
			if (!Dodawanie && !Usuwanie && EdycjaJO && !Nadpisz)
				if (DataOd == (DateTime)oldRow[NameFactory.ad_Jednostka.DataOd])
                    ErrorList.Add(new Error("Jeśli nie ma nastąpić nadpisanie danych jednostki należy zmienić datę w polu 'Data od'.","DataOd"));
			// Attribute rules run only when no field error was found; each failure shows a dialog
			// and returns false at once.
			if (ErrorList.Count == 0)
			{
                // An API-sourced unit may not drop the reporting bit it had when opened.
                if ((atrybutyPrzyOtwieraniu != atrybutyPrzyZapisywaniu) && API_Regon != DBNull.Value && (bool)API_Regon)
                {
                    if (SprawdzawdzAtrybut(atrybutyPrzyOtwieraniu, wartoscBitowaJednostkaSprawozdawcza) && !SprawdzawdzAtrybut(atrybutyPrzyZapisywaniu, wartoscBitowaJednostkaSprawozdawcza))
                    {
                        var domainDialogEventArgs = new DomainDialogEventArgs("Atrybutu 'Jednostka sprawozdawcza' nie można wycofać gdy dane jednostki pobrano z API REGON",
                            DomainDialog.MessageType.information);
                        onDomainDialog(this, domainDialogEventArgs);
                        return false;
                    }
                }

                // When the mask changed and the type is neither JB nor ORG, ZB has to keep all
                // three bits and WRSJO the planning and reporting bits; other types are not
                // restricted here.
                if (atrybutyPrzyOtwieraniu != atrybutyPrzyZapisywaniu)
                {
                    if (!((Guid) Typ == (SlownikHelper.GetInstance(StanSlownikaNaDzien)
                              .PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "JB"))))
                    {
                        rezA = false;
                    }

                    if (!((Guid) Typ == new Guid(TYP_ORG)))
                    {
                        rezB = false;
                    }


                    if(!rezB && !rezA)
                    {
                         if ((Guid)Typ ==
                        (SlownikHelper.GetInstance(StanSlownikaNaDzien)
                            .PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "ZB")))
                    {
                        // rodzaj jednostki ZB uwspólnia atrybuty z JB
                         if (!SprawdzawdzAtrybut(atrybutyPrzyZapisywaniu, wartoscBitowaJednostkaPlanistyczna) ||
                            !SprawdzawdzAtrybut(atrybutyPrzyZapisywaniu, wartoscBitowaJednostkaSprawozdawcza) ||
                            !SprawdzawdzAtrybut(atrybutyPrzyZapisywaniu, wartoscBitowaWestepujeWCzesciFSprRbZ))
                        {
                            var domainDialogEventArgs =
                                new DomainDialogEventArgs(
                                    "Atrybuty 'Jednostka planistyczna', 'Jednostka sprawozdawcza', 'występuje w cz. F Rb-Z' można zmieniać tylko dla jednostek typu: 'Jednostka budżetowa' lub 'Organ'",
                                    DomainDialog.MessageType.information);
                            onDomainDialog(this, domainDialogEventArgs);
                            return false;
                        }
                    }
                    else if ((Guid)Typ ==
                             new Guid(TYP_WRSJO))
                    {
                        // rodzaj jednostki WRSJO uwspólnia atrybuty z JB ale bez atrybutu wystepuje w cz F Rb-Z
                        if (!SprawdzawdzAtrybut(atrybutyPrzyZapisywaniu, wartoscBitowaJednostkaPlanistyczna) ||
                            !SprawdzawdzAtrybut(atrybutyPrzyZapisywaniu, wartoscBitowaJednostkaSprawozdawcza))
                        {
                            var domainDialogEventArgs =
                                new DomainDialogEventArgs(
                                    "Atrybuty 'Jednostka planistyczna', 'Jednostka sprawozdawcza', 'występuje w cz. F Rb-Z' można zmieniać tylko dla jednostek typu: 'Jednostka budżetowa' lub 'Organ'",
                                    DomainDialog.MessageType.information);
                            onDomainDialog(this, domainDialogEventArgs);
                            return false;
                        }
                    }
                    }
                }

                // The F Rb-Z bit requires the reporting bit for every type.
                if (Convert.ToBoolean(Atrybuty & wartoscBitowaWestepujeWCzesciFSprRbZ) && !SprawdzawdzAtrybut(Atrybuty, wartoscBitowaJednostkaSprawozdawcza))
                {
                    var domainDialogEventArgs = new DomainDialogEventArgs(
                                                "Atrybut 'występuje w części F Rb-Z' można zaznaczyć gdy zaznaczony jest atrybut 'Jednostka sprawozdawcza'",
                                                    DomainDialog.MessageType.information);
                    onDomainDialog(this, domainDialogEventArgs);
                    return false;
                }

                // For JB the non-short-circuit & evaluates all three tests. Together with the rule
                // above, the accepted masks are planning alone, reporting alone, reporting with F
                // Rb-Z, or all three.
                if ((Guid) Typ ==
                    (SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst,
                        "JB")))
                {
                    if (!SprawdzawdzAtrybut(Atrybuty, wartoscBitowaJednostkaPlanistyczna) &
                        !SprawdzawdzAtrybut(Atrybuty, wartoscBitowaJednostkaSprawozdawcza) &
                        !SprawdzawdzAtrybut(Atrybuty, wartoscBitowaWestepujeWCzesciFSprRbZ))
                    {
                        var domainDialogEventArgs =
                            new DomainDialogEventArgs(
                                "Nieprawidłowa kombinacja atrybutów 'Jednostka planistyczna', 'Jednostka sprawozdawcza' i 'Występuje w części F Rb-Z'",
                                DomainDialog.MessageType.information);
                        onDomainDialog(this, domainDialogEventArgs);
                        return false;
                    }

                    if (SprawdzawdzAtrybut(Atrybuty, wartoscBitowaJednostkaPlanistyczna) &
                        SprawdzawdzAtrybut(Atrybuty, wartoscBitowaJednostkaSprawozdawcza) &
                        !SprawdzawdzAtrybut(Atrybuty, wartoscBitowaWestepujeWCzesciFSprRbZ))
                    {
                        var domainDialogEventArgs =
                            new DomainDialogEventArgs(
                                "Nieprawidłowa kombinacja atrybutów 'Jednostka planistyczna', 'Jednostka sprawozdawcza' i 'występuje w części F Rb-Z'”",
                                DomainDialog.MessageType.information);
                        onDomainDialog(this, domainDialogEventArgs);
                        return false;
                    }

                    if (SprawdzawdzAtrybut(Atrybuty, wartoscBitowaJednostkaPlanistyczna) &
                        !SprawdzawdzAtrybut(Atrybuty, wartoscBitowaJednostkaSprawozdawcza) &
                        SprawdzawdzAtrybut(Atrybuty, wartoscBitowaWestepujeWCzesciFSprRbZ))
                    {
                        var domainDialogEventArgs =
                            new DomainDialogEventArgs(
                                "Nieprawidłowa kombinacja atrybutów 'Jednostka planistyczna', 'Jednostka sprawozdawcza' i 'Występuje w części F Rb-Z'",
                                DomainDialog.MessageType.information);
                        onDomainDialog(this, domainDialogEventArgs);
                        return false;
                    }
                }

                // JOP may not carry the JednostkaPlanistyczna, BilansJednostkowy or GminaGornicza
                // bits.
                if ((Guid) Typ ==
                    (SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst,
                        "JOP")))
                {
                    if (SprawdzawdzAtrybut(Atrybuty, wartoscBitowaJednostkaPlanistyczna))
                    {
                        var domainDialogEventArgs =
                            new DomainDialogEventArgs("Nieprawidłowy atrybut: 'Jednostka planistyczna'",
                                DomainDialog.MessageType.information);
                        onDomainDialog(this, domainDialogEventArgs);
                        return false;
                    }
                    if (SprawdzawdzAtrybut(Atrybuty, wartoscBitowaBilansJednostkowy))
                    {
                        var domainDialogEventArgs = new DomainDialogEventArgs("Nieprawidłowy atrybut: 'Dokonuje się agregacji bilansu jednostkowego'",
                                DomainDialog.MessageType.information);
                        onDomainDialog(this, domainDialogEventArgs);
                        return false;
                    }
                    if (SprawdzawdzAtrybut(Atrybuty, wartoscBitowaGminaGornicza))
                    {
                        var domainDialogEventArgs =
                            new DomainDialogEventArgs("Nieprawidłowy atrybut: 'Gmina górnicza'",
                                DomainDialog.MessageType.information);
                        onDomainDialog(this, domainDialogEventArgs);
                        return false;
                    }
                }


            }

            // Any period rows, counting rows marked for deletion, block the save for types other
            // than JB; this runs even when ErrorList already holds errors.
            if (okresy223Table.Rows.Count > 0 && !((Guid)Typ == (SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "JB"))))
			{
			    var domainDialogEventArgs = new DomainDialogEventArgs("Dane w sekcji 'Rachunek, o którym mowa w art. 223' można uzupełnić tylko dla jednostek typu: 'Jednostka budżetowa'",
			        DomainDialog.MessageType.information);
			    onDomainDialog(this, domainDialogEventArgs);
			    return false;
			}

            // Row errors left by an earlier call are cleared before the rows are checked again.
            foreach (DataRow dataRow in okresy223Table.Rows)
            {
                dataRow.ClearErrors();
            }

            int closedRachunekEndlessPeriods = 0;
			// Deleted rows are skipped because their current values cannot be read. Each error
			// goes into ErrorList and onto the row's column, where the grid shows it.
			foreach (DataRow row in okresy223Table.Rows)
			{
                if (row.RowState != DataRowState.Deleted)
                {

                    if (row[NameFactory.ad_OkresyRachunku.RokOd] == DBNull.Value)
                    {
                        var errorMessage = " Kolumna nie może być pusta";
                        ErrorList.Add(new Error(errorMessage,""));
                        row.SetColumnError(NameFactory.ad_OkresyRachunku.RokOd,errorMessage);
                    }
                    if (row[NameFactory.ad_OkresyRachunku.RokOd] != DBNull.Value && (int)row[NameFactory.ad_OkresyRachunku.RokOd] < 2023)
                    {
                        var errorMessage = "Wartość w kolumnie 'Rok od' musi być wieksza lub równa 2023";
                        ErrorList.Add(new Error(errorMessage, ""));
                        row.SetColumnError(NameFactory.ad_OkresyRachunku.RokOd, errorMessage);
                    }
                    if (row[NameFactory.ad_OkresyRachunku.OkresOd_slo_ID] == DBNull.Value)
                    {
                        var errorMessage = " Kolumna nie może być pusta";
                        ErrorList.Add(new Error(errorMessage, ""));
                        row.SetColumnError(NameFactory.ad_OkresyRachunku.OkresOd_slo_ID, errorMessage);
                    }
                    if (row[NameFactory.ad_OkresyRachunku.RokOd] != DBNull.Value && row[NameFactory.ad_OkresyRachunku.RokDo] != DBNull.Value && ((int)row[NameFactory.ad_OkresyRachunku.RokOd] > (int)row[NameFactory.ad_OkresyRachunku.RokDo]))
                    {
                        var errorMessage = "Wartość w kolumnie 'Rok od' nie może być wieksza od wartości w kolumnie 'Rok do'";
                        ErrorList.Add(new Error(errorMessage, ""));
                        row.SetColumnError(NameFactory.ad_OkresyRachunku.RokOd, errorMessage);
                    }

                    if (row[NameFactory.ad_OkresyRachunku.OkresDo_slo_ID] != DBNull.Value && row[NameFactory.ad_OkresyRachunku.RokDo] == DBNull.Value)
                    {
                        var errorMessage = "Kolumna 'Rok do' nie może być pusta gdy wypełniono kolumne 'Okres do'";
                        ErrorList.Add(new Error(errorMessage, ""));
                        row.SetColumnError(NameFactory.ad_OkresyRachunku.RokDo, errorMessage);
                    }

                    if (row[NameFactory.ad_OkresyRachunku.OkresDo_slo_ID] == DBNull.Value && row[NameFactory.ad_OkresyRachunku.RokDo] != DBNull.Value)
                    {
                        var errorMessage = "Kolumna 'Okres do' nie może być pusta gdy wypełniono kolumne 'Rok do'";
                        ErrorList.Add(new Error(errorMessage, ""));
                        row.SetColumnError(NameFactory.ad_OkresyRachunku.OkresDo_slo_ID, errorMessage);
                    }
                    // Only one open-ended row is allowed: from the second row with an empty end
                    // year on, every row visited gets the error. Example: open, closed, open marks
                    // only the third row; open, open, closed marks the second and the third.
                    if (row[NameFactory.ad_OkresyRachunku.RokDo] == DBNull.Value)
                    {
                        closedRachunekEndlessPeriods++;
                    }
                    if (closedRachunekEndlessPeriods > 1)
                    {
                        var errorMessage = "Wartość w kolumnie 'Rok do' może być pusta tylko w jednej z pozycji.";
                        ErrorList.Add(new Error(errorMessage, ""));
                        row.SetColumnError(NameFactory.ad_OkresyRachunku.RokDo, errorMessage);
                    }
                }
			}

            return ErrorList.Count == 0;
		}

		void odbiorcyTable_RowChanged(object sender, DataRowChangeEventArgs e)
		{
			// Stamps each added or changed recipient row with this unit's ConstID and the
			// recipient ConstID. The handler detaches itself while writing, since each assignment
			// raises RowChanged again and would recurse.
			if (e.Row.RowState != DataRowState.Unchanged)
			{
				odbiorcyTable.RowChanged -= new DataRowChangeEventHandler(odbiorcyTable_RowChanged);
				// A new row gets its ID; a stored one keeps it, as the update finds it by its ID.
				if (e.Row.RowState == DataRowState.Added)
					e.Row[NameFactory.ad_JednostkaOdbiorca.ID] = System.Guid.NewGuid();
				try
				{
					// ConstID casts the column; if that fails the raw column value is written
					// instead.
					e.Row[NameFactory.ad_JednostkaOdbiorca.Jednostka_jst_ConstID] = ConstID;
				}
				catch (System.Exception)
				{
                    e.Row[NameFactory.ad_JednostkaOdbiorca.Jednostka_jst_ConstID] = Row[NameFactory.ad_Jednostka.ConstID];

                }
				// The recipient column is filled from the row's own column named like the unit
				// ConstID column.
				e.Row[NameFactory.ad_JednostkaOdbiorca.Odbiorca_jst_ConstID] = e.Row[NameFactory.ad_Jednostka.ConstID];
				odbiorcyTable.RowChanged += new DataRowChangeEventHandler(odbiorcyTable_RowChanged);
			}
		}

        /// <summary>
        /// Zapis Danych
        /// </summary>
        /// <returns>Zwraca Wynik zapisu</returns>
		public override bool ZapiszDane()
		{
            // Under a JO licence nothing is written and success is reported.
            if (Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JO)
				return true;
			if (!WeryfikujDane())
				return false;
			var eventArgs = new DomainObjectChangedEventArgs();
            eventArgs.ID = Guid.Empty;
            eventArgs.Type = DomainObjectChangedEventArgs.ActionType.updated;
            
            // A JO-recipient unit saved under JST or JO becomes a child of the licensed unit.
            if (JST || JO)
            {

                if (EdycjaJO)
                {
                    Row[NameFactory.ad_Jednostka.JednostkaNadrzedna_jst_ID] = Licencja.Instance.ConstID;
                }
            }
			bool wynik;
			// The branches are tested in order, so exactly one runs: add, delete, restore,
			// otherwise edit.
			if (Dodawanie)
			{
                // Adding ORG or WRSJO needs the user's confirmation unless TrybOdzyskaniaPaczek is
                // set, since such a unit is closed and locked after the save.
                if (!Licencja.Instance.TrybOdzyskaniaPaczek && ((Guid) Typ == new Guid(TYP_ORG) || (Guid) Typ == new Guid(TYP_WRSJO)))
                {
                    var message =
                        "Zakładasz jednostkę, która z powodu zmian w systemie od 2023 r. zostanie teraz przeniesiona automatycznie do gałęzi 'Zamknięte systemowo z końcem roku 2022' i będzie aktywna do dnia 31.12.2022 r. Po zapisaniu danych jednostki nie będzie można już modyfikować."
                        + "\n\nCzy chcesz zapisać dane?";

                    if (DomainDialog.Result.Yes != onDomainDialog(this, new DomainDialogEventArgs(message, "Uwaga",
                            DomainDialog.PossibleInput.YesNo, DomainDialog.Icon.Exclamation)))
                    {
                        return false;
                    }
                }

                wynik = base.ZapiszDane();
				// Recipients are saved right after the unit row, whatever base.ZapiszDane
				// returned.
				dbJednostkaOdbiorca.UpdateOdbiorcy(odbiorcyTable);
                // The role for all units gets access to the new ConstID.
                DBWrapper.ACL.Manager.Acl.Roles["Wszystkie jednostki"].SetInheritedPrivilege(DBWrapper.ACL.JednostkaOrganizacyjna.Dostep, AclPrivilege.Allow,
					(Guid)Row[DBWrapper.NameFactory.ad_Jednostka.ConstID]);

                if (JST || JO)
                {
                    if (EdycjaJO)
                    {
                        dbJednostkaOdbiorca.Tymczasowy_JST_JO((Guid) Row[DBWrapper.NameFactory.ad_Jednostka.ConstID],
                            Licencja.Instance.ConstID);
                    }
                }

                // The addition is logged with ID, type name, name and REGON, and the office REGON
                // when one is given.
                if (wynik)
				{
					OnDatabaseChanged(eventArgs);
					//logowanie operacji dodawania
					Guid typGuidID = Guid.Parse(Typ.ToString());
					string nazwaTypuJednostki = SlownikHelper.GetInstance().PodajNazwePozycjiSlownika(typGuidID).Trim();
                    var logInformaion = String.Format("Dodano nową jednostkę Id='{0}', Typ='{1}', Nazwa='{2}', Regon='{3}'",
                                                    Row[NameFactory.ad_Jednostka.ID], nazwaTypuJednostki, Row[NameFactory.ad_Jednostka.Nazwa], Row[NameFactory.ad_Jednostka.Regon]);
				    if (Row[NameFactory.ad_Jednostka.RegonUrzedu].ToString().Trim() != "")
				    {
				        logInformaion += String.Format(", Regon Urzędu='{0}'", Row[NameFactory.ad_Jednostka.RegonUrzedu]);
				    }

					EventLog.Instance.LogEvent(logInformaion, EventDomain.Administracja);
				}
			}

			else if (Usuwanie)
			{
                // Deletion writes the end date and active flag into the stored row, which already
                // holds any liquidation date edited through DataLikwidacji_OldRow.
                oldRow[NameFactory.ad_Jednostka.Aktywna] = Aktywna;
                oldRow[NameFactory.ad_Jednostka.DataDo] = Row[NameFactory.ad_Jednostka.DataDo];
			    Row[NameFactory.ad_Jednostka.DataLikwidacji] = oldRow[NameFactory.ad_Jednostka.DataLikwidacji];
                wynik = Convert.ToBoolean(dbWrapper.UpdateRow(oldRow));
				if (wynik)
				{
					OnDatabaseChanged(eventArgs);
					//logowanie operacji usuwania jednostki
					string dataDo = (Row[NameFactory.ad_Jednostka.DataDo]).ToString();
					Guid typGuidID = Guid.Parse(Typ.ToString());
					string nazwaTypuJednostki = SlownikHelper.GetInstance().PodajNazwePozycjiSlownika(typGuidID).Trim();
					string nazwa = Row[NameFactory.ad_Jednostka.Nazwa].ToString().Trim();
					string regon = Row[NameFactory.ad_Jednostka.Regon].ToString().Trim();
					string nip = Row[NameFactory.ad_Jednostka.NIP].ToString().Trim();
					DateTime dtdataDo = DateTime.Parse(Row[NameFactory.ad_Jednostka.DataDo].ToString());
					string DataDo = dtdataDo.ToString("dd-MM-yyyy");
					string logInformaion = String.Format("Usunięto jednostkę Id='{0}', Typ='{1}', Nazwa='{2}', Regon='{3}', Data końca obowiązywania='{4}'",
                                                        Row[NameFactory.ad_Jednostka.ID], nazwaTypuJednostki, nazwa, regon, DataDo);
					EventLog.Instance.LogEvent(logInformaion, EventDomain.Administracja);
				}
			}

			else if (Przywracanie)
			{
                // On restore, only the stored row is updated, with the end date chosen in the form.
                oldRow[NameFactory.ad_Jednostka.DataDo] = Row[NameFactory.ad_Jednostka.DataDo];
				wynik = Convert.ToBoolean(dbWrapper.UpdateRow(oldRow));
				if (wynik)
				{
					OnDatabaseChanged(eventArgs);
				}
			}
			else
			{
				// Overwrite copies the edit into the stored row under its old ID and liquidation
				// date; changes of either REGON are logged afterwards.
				if (Nadpisz || (JST && EdycjaJST))
				{
					string oldRegonJednostki = oldRow[NameFactory.ad_Jednostka.Regon].ToString().Trim();
					string oldRegonUrzedu = oldRow[NameFactory.ad_Jednostka.RegonUrzedu].ToString().Trim();
					Row[NameFactory.ad_Jednostka.ID] = oldRow[NameFactory.ad_Jednostka.ID];
					Row[NameFactory.ad_Jednostka.DataLikwidacji] = oldRow[NameFactory.ad_Jednostka.DataLikwidacji];
					foreach (System.Data.DataColumn col in Row.Table.Columns)
						oldRow[col.ColumnName] = Row[col.ColumnName];
					wynik = Convert.ToBoolean(dbWrapper.UpdateRow(oldRow));
					dbJednostkaOdbiorca.UpdateOdbiorcy((DataTable)odbiorcyTable);
					if (wynik)
					{
						//logowanie operacji nadpisywania danych
						var newRegonJednostki = Row[NameFactory.ad_Jednostka.Regon].ToString().Trim();
						var newRegonUrzedu = Row[NameFactory.ad_Jednostka.RegonUrzedu].ToString().Trim();
						Guid typGuidID = Guid.Parse(Typ.ToString());
						string nazwaTypuJednostki = SlownikHelper.GetInstance().PodajNazwePozycjiSlownika(typGuidID).Trim();
						if (newRegonJednostki != oldRegonJednostki)
						{
							string mess = String.Format("Zmieniono 'REGON' dla jednostki Id='{0}', Typ='{1}', Nazwa='{2}', poprzedni Regon='{3}', nowy Regon='{4}'",
														Row[NameFactory.ad_Jednostka.ID], nazwaTypuJednostki, Row[NameFactory.ad_Jednostka.Nazwa], oldRegonJednostki, newRegonJednostki);
							EventLog.Instance.LogEvent(mess, EventDomain.Administracja);
						}
						if (newRegonUrzedu != oldRegonUrzedu)
						{
							string mess = String.Format("Zmieniono 'REGON URZĘDU' dla jednostki Id='{0}', Typ='{1}', Nazwa='{2}', poprzedni Regon Urzędu='{3}', nowy Regon Urzędu='{4}'",
														Row[NameFactory.ad_Jednostka.ID], nazwaTypuJednostki, Row[NameFactory.ad_Jednostka.Nazwa], oldRegonUrzedu, newRegonUrzedu);
							EventLog.Instance.LogEvent(mess, EventDomain.Administracja);
						}
					}
				}
				else
				{
					// A new version gets a new ID, the next version number and a link to the
					// stored row, which ends the day before. Example: a new DataOd of 2024-01-01
					// ends the stored version on 2023-12-31.
					Row[NameFactory.ad_Jednostka.ID] = Guid.NewGuid();
					Row[NameFactory.ad_Jednostka.Wersja] = (int)oldRow[NameFactory.ad_Jednostka.Wersja] + 1;
					Row[NameFactory.ad_Jednostka.PoprzedniaWersja_jst_ID] = oldRow[NameFactory.ad_Jednostka.ID];
					oldRow[NameFactory.ad_Jednostka.DataDo] = ((DateTime)Row[NameFactory.ad_Jednostka.DataOd]).AddDays(-1);
					// Row joins the stored row's table before nowaDanaHistoryczna receives both
					// rows.
					oldRow.Table.Rows.Add(Row);
					wynik = ((DBJednostkaOrganizacyjna)dbWrapper).nowaDanaHistoryczna(oldRow, Row);
					dbJednostkaOdbiorca.UpdateOdbiorcy((DataTable)odbiorcyTable);
					// The saved version is now the stored row, edited further through a detached copy, as when a unit is opened.
					oldRow = Row;
					Row = oldRow.Table.NewRow();
					Row.ItemArray = oldRow.ItemArray;
				}
				if (wynik)
					OnDatabaseChanged(eventArgs);
			}
			// Persons and periods are saved in every branch, whatever wynik is.
			dbJednostkaDodatkoweOsoby.UpdateTable(dodatkoweOsobyTable);
			dbOkresyRachunku.UpdateTable(okresy223Table);
			// Planning documents are relinked by ConstID, and licence data is reloaded when the
			// licensed unit itself was saved.
			if (!Usuwanie)
			{
                ((DBJednostkaOrganizacyjna)dbWrapper).NaprawaPowiazanZJednostkaWDokumentachPlanistycznych((System.Guid)Row[DBWrapper.NameFactory.ad_Jednostka.ConstID]);
				if (Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JST && Licencja.Instance.ConstID == ConstID)
					Licencja.Instance.PobierzInformacjeOJednostce();
			}
			return wynik;
		}

		public bool Usun(bool force = false)
		{
			// Passes no event log, so the default log is written.
			return Usun(null, force);
		}

		public bool Usun(DBEventLog dBEventLog, bool force = false)
		{
			// Removes the unit from the database only when Jednostka reports it as JO and, unless
			// forced, it is not in use. The removal is logged first; a forced removal raises no
			// event, and any exception returns false.
			if (!new Jednostka(OldID).CzyJO) return false;
			if (force || !((DBJednostkaOrganizacyjna)dbWrapper).SprawdzCzyJednostkaJestWUzyciu(OldID))
			{
				try
				{
					var eventArgs = new DomainObjectChangedEventArgs();
					eventArgs.ID = Guid.Empty;
					eventArgs.ModifiedObject = this;
					eventArgs.Type = DomainObjectChangedEventArgs.ActionType.updated;
					Guid typGuidID = Guid.Parse(Typ.ToString());
					string nazwaTypuJednostki = SlownikHelper.GetInstance().PodajNazwePozycjiSlownika(typGuidID);
					var logInformaion = "Usunięto jednostkę z bazy danych Id='" + OldID + "', Nazwa='" + Nazwa.Trim() + "', Regon='" + REGON.Trim() + "', Typ='" + nazwaTypuJednostki.Trim() + "'";
					if (dBEventLog != null)
					{
						EventLog.Instance.LogEvent(dBEventLog, logInformaion, EventDomain.Administracja);
					}
					else
					{
						EventLog.Instance.LogEvent(logInformaion, EventDomain.Administracja);
					}
					((DBJednostkaOrganizacyjna)dbWrapper).Usun(OldID);
					if (!force)
						OnDatabaseChanged(eventArgs);
					return true;
				}
				catch (Exception)
				{ return false; }
			}
			else
				return false;
		}

		public bool Przywroc()
		{
			// Restores through the wrapper for JO units only; any exception returns false.
			if (new Jednostka(OldID).CzyJO)
			{
				try
				{
					var eventArgs = new DomainObjectChangedEventArgs();
					eventArgs.ModifiedObject = this;
					eventArgs.Type = DomainObjectChangedEventArgs.ActionType.updated;
					((DBJednostkaOrganizacyjna)dbWrapper).Przywroc(OldID);
					OnDatabaseChanged(eventArgs);
					return true;
				}
				catch (Exception)
				{ return false; }
			}
			else
				return false;
		}


        public void WypelnijJednostkaContainer(JednostkaContainer jednostkaContainer)
        {
            // Copies the first row held in Row's table, not Row itself; for an opened unit Row is
            // a detached copy outside that table. Name, version, DataOd, mask and both flags are
            // cast directly and must hold values.
            DataRow row = this.Row.Table.Rows[0];
            jednostkaContainer.ID = (System.Guid)row[DBWrapper.NameFactory.ad_Jednostka.ID];
            jednostkaContainer.ConstID = (System.Guid)row[DBWrapper.NameFactory.ad_Jednostka.ConstID];
            jednostkaContainer.NazwaSkr = row[DBWrapper.NameFactory.ad_Jednostka.NazwaSkr].ToString();
            jednostkaContainer.Nazwa = (string)row[DBWrapper.NameFactory.ad_Jednostka.Nazwa];
            jednostkaContainer.WK = row[DBWrapper.NameFactory.ad_Jednostka.WK];
            jednostkaContainer.PK = row[DBWrapper.NameFactory.ad_Jednostka.PK];
            jednostkaContainer.GK = row[DBWrapper.NameFactory.ad_Jednostka.GK];
            jednostkaContainer.GT = row[DBWrapper.NameFactory.ad_Jednostka.GT];
            jednostkaContainer.PT = row[DBWrapper.NameFactory.ad_Jednostka.PT];
            jednostkaContainer.TypID = row[DBWrapper.NameFactory.ad_Jednostka.Typ_slo_ID];
            jednostkaContainer.PodtypID = row[DBWrapper.NameFactory.ad_Jednostka.Podtyp_slo_ID];
            jednostkaContainer.KodGUS = row[DBWrapper.NameFactory.ad_Jednostka.KodGUS];
            jednostkaContainer.KodMSWiA = row[DBWrapper.NameFactory.ad_Jednostka.KodMSWiA];
            jednostkaContainer.Regon = row[DBWrapper.NameFactory.ad_Jednostka.Regon];
            jednostkaContainer.RegonUrzedu = row[DBWrapper.NameFactory.ad_Jednostka.RegonUrzedu];
            jednostkaContainer.NIP = row[DBWrapper.NameFactory.ad_Jednostka.NIP];
            jednostkaContainer.Wersja = (int)row[DBWrapper.NameFactory.ad_Jednostka.Wersja];
            jednostkaContainer.DataOd = (DateTime)row[DBWrapper.NameFactory.ad_Jednostka.DataOd];
            jednostkaContainer.DataDo = row[DBWrapper.NameFactory.ad_Jednostka.DataDo];
            jednostkaContainer.Atrybut = (long)row[DBWrapper.NameFactory.ad_Jednostka.Atrybut];
            jednostkaContainer.AdresNazwa = row[DBWrapper.NameFactory.ad_Jednostka.AdrNazwa];
            jednostkaContainer.AdresNazwaOdbiorca = row[DBWrapper.NameFactory.ad_Jednostka.AdrNazwaOdbiorca];
            jednostkaContainer.AdresMiejscowosc = row[DBWrapper.NameFactory.ad_Jednostka.AdrMiejscowosc];
            jednostkaContainer.AdresKodPocztowy = row[DBWrapper.NameFactory.ad_Jednostka.AdrKodPocztowy];
            jednostkaContainer.AdresUlica = row[DBWrapper.NameFactory.ad_Jednostka.AdrUlica];
            jednostkaContainer.AdresTelefon = row[DBWrapper.NameFactory.ad_Jednostka.AdrTelefon];
            jednostkaContainer.AdresFax = row[DBWrapper.NameFactory.ad_Jednostka.AdrFax];
            jednostkaContainer.AdresEmail = row[DBWrapper.NameFactory.ad_Jednostka.AdrEmail];
            jednostkaContainer.OsobaKontaktowa = row[DBWrapper.NameFactory.ad_Jednostka.OsobaKontaktowa];
            jednostkaContainer.TelefonOsobyKontaktowej = row[DBWrapper.NameFactory.ad_Jednostka.TelefonDoKontaktu];
            jednostkaContainer.PrzewodniczacyRady = row[DBWrapper.NameFactory.ad_Jednostka.PrzewRady];
            jednostkaContainer.PrzewodniczacyZarzadu = row[DBWrapper.NameFactory.ad_Jednostka.PrzewZarzadu];
            jednostkaContainer.Skarbnik = row[DBWrapper.NameFactory.ad_Jednostka.Skarbnik];
            jednostkaContainer.Kierownik = row[DBWrapper.NameFactory.ad_Jednostka.Kierownik];
            jednostkaContainer.PoprzedniaWersjaID = row[DBWrapper.NameFactory.ad_Jednostka.PoprzedniaWersja_jst_ID];
            jednostkaContainer.DzialID = row[DBWrapper.NameFactory.ad_Jednostka.dz_ID];
            jednostkaContainer.RozdzialID = row[DBWrapper.NameFactory.ad_Jednostka.roz_ID];
            jednostkaContainer.TypOdbiorcyID = row[DBWrapper.NameFactory.ad_Jednostka.TypOdbiorcy_slo_ID];
            jednostkaContainer.JednostkaNadrzednaConstID = row[DBWrapper.NameFactory.ad_Jednostka.JednostkaNadrzedna_jst_ID];
            jednostkaContainer.NumerRachunku = row[DBWrapper.NameFactory.ad_Jednostka.NumerRachunku];
            jednostkaContainer.Bank = row[DBWrapper.NameFactory.ad_Jednostka.Bank];
            jednostkaContainer.NazwaRachunku = row[DBWrapper.NameFactory.ad_Jednostka.NazwaRachunku];
            jednostkaContainer.CzescBudzetowa = row[DBWrapper.NameFactory.ad_Jednostka.CzescBudzetowa];
            jednostkaContainer.OrganWykonawczyID = row[DBWrapper.NameFactory.ad_Jednostka.OrganWykonawczy_slo_ID];
            jednostkaContainer.Aktywna = (bool)row[DBWrapper.NameFactory.ad_Jednostka.Aktywna];
            jednostkaContainer.PodlegaLikwidacji = row[DBWrapper.NameFactory.ad_Jednostka.PodlegaLikwidacji];
            jednostkaContainer.DataLikwidacji = row[DBWrapper.NameFactory.ad_Jednostka.DataLikwidacji];
            jednostkaContainer.API_Regon = row[DBWrapper.NameFactory.ad_Jednostka.API_Regon];
            jednostkaContainer.ZamknietaSystemowo = (bool) row[DBWrapper.NameFactory.ad_Jednostka.ZamknietaSystemowo];
        }

        public override void OnDatabaseChanged(DomainObjectChangedEventArgs dbargs)
		{
            // Refreshes the unit selector, raises DatabaseChanged, and during deletion also asks
            // for the reports tree to refresh.
            jstSelector.GetInstance().OdswiezListe();
		    if (DatabaseChanged != null)
		    {
                DatabaseChanged(this, dbargs);
            }
            if(usuwanie)
                Notifier.Instance.Notify(NotifyChannels.SprawozdaniaOdswiezDrzewko);
		}

		public override void Close()
		{
			// Detaches the recipient handler so the table no longer calls back into this unit.
			odbiorcyTable.RowChanged -= new DataRowChangeEventHandler(odbiorcyTable_RowChanged);
		}

		public System.DateTime MinDataOdTypuJednostkiWgSlownika()
		{
			// Reads the start date of the current type from the type dictionary for
			// StanSlownikaNaDzien, setting the filter on the view PodajSlownik returns; 2004-01-01
			// when no position matches.
			var slownik = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajSlownik(SlownikHelper.Kod.typyJst);
			slownik.RowFilter = " slo_ID = '" + Typ?.ToString() + "'  ";
			if (slownik.Count > 0)
                return (DateTime)slownik[0][NameFactory.ad_Slownik.DataOd];
			return new DateTime(2004,1,1);
		}

		public DataTable PobierzJOdlaRIOiJST(Guid idJednostkiTworzacejSprawozdanie, object dataSprawozdania)
		{
            // Looks up the REGON of the reporting unit, then lists the JO units for that unit, the
            // report date and that REGON.
            var regonJST = new DBJednostkaOrganizacyjna().PobierzRegonDlaJst(idJednostkiTworzacejSprawozdanie);
            return new DBJednostkaOrganizacyjna().PobierzJOwJSTiRIO(idJednostkiTworzacejSprawozdanie, dataSprawozdania, regonJST);
		}

	}
}
