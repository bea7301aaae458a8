/*
 * Models one report whose positions live in a single detail table: classification IDs (division,
 * chapter, paragraph, financing, group), their symbols, and two amounts P and W. The constructor
 * builds and configures that table. From then on, the RowChanged handler keeps symbols, row IDs
 * and column defaults in step with each edit. Validation checks the RodzajZadania value and looks
 * for duplicate reports per dispositor and RodzajZadania. UzupelnijDaneSprawozdania saves this
 * report first and then loads and saves a related report. XML loading detaches the row handler so
 * imported rows are not rewritten.
 */
namespace Model.Sprawozdania
{
	using System;
	using System.Collections;
	using System.Xml;
	using System.Xml.Schema;
	using System.Data;

	using Velletec.Library.DbWrapper;

	using DBWrapper;
	using DBWrapper.Sprawozdania;
	using DBWrapper.Administracja;
	using Model.Common;
	using Model.Administracja;
	using Model.Sprawozdania.Serializacja;

	/// <summary>
	/// Sprawozdanie Rb-50X.
	/// </summary>
	public class Rb50x : SprawozdanieDysponent
	{
		#region Constructors

		/// <summary>
		/// Each parameterless instance gets a fresh Guid and default parameters, so two new objects
		/// never share an identity.
		/// </summary>
		public Rb50x() : this(Guid.NewGuid())
		{
		}

		public Rb50x(Guid id) : this(id, new SprawozdanieParameters())
		{
		}

		/// <summary>
		/// The detail source is added here and then reached through DDSL_POZYCJE (0), so the column
		/// setup below relies on this Add putting it first in the list.
		/// </summary>
		public Rb50x(Guid id, SprawozdanieParameters sp)
			: base(id, sp)
		{
			// RodzajZadania holds the whole dictionary as of StanSlownikaNaDzien; the narrower
			// lists come from the RodzajZadania* properties below.
			RodzajZadania =	Administracja.SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajSlownik( SlownikHelper.Kod.czesciBudzetu);
			DetailDataSourceList.Add(new DetailDataSource(new DBRb50x(), _sprParameters));
			DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.TableName = "Rb-50_Pozycje";
			DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.ExtendedProperties.Add("1", KCSP_DDSL_POZYCJE);

			// The constructor attaches the handler directly; later, UsunZdarzeniaTabel and
			// PodepnijZdarzeniaTabel detach and reattach the same delegate in pairs.
			DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.RowChanged		+= _detailDataTable_RowChanged;

			// ID may be null because the RowChanged handler assigns a new Guid only after the row
			// has been added; the classification and symbol columns may be null so partly filled
			// rows are accepted.
			DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb50.ID].AllowDBNull = true;
			// New rows default to this report's ID, which is the key of the relation built in
			// StworzRelacje.
			DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb50.spr_ID].DefaultValue = ID;
			DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb50.dz_ID].AllowDBNull = true;
			DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb50.Dzial].AllowDBNull = true;
			DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb50.roz_ID].AllowDBNull = true;
			DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb50.Rozdzial].AllowDBNull = true;
			DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb50.par_ID].AllowDBNull = true;
			DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb50.Paragraf].AllowDBNull = true;
			DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb50.FinPar].AllowDBNull = true;
			DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb50.fp_ID].AllowDBNull = true;
			DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb50.gp_ID].AllowDBNull = true;
			DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb50.Grupa].AllowDBNull = true;
			// P and W start at 0, so a new row never has an empty amount.
			DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb50.P].DefaultValue = 0;
			DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb50.W].DefaultValue = 0;
		}

		/// <summary>
		/// Hook value handed to Rb50w.DostepneGrupyParagrafow in UzupelnijDaneSprawozdania; here it
		/// is DBNull, and derived classes may override it.
		/// </summary>
		protected virtual object PodajCzyDostepneGrupyParagrafow()
		{
			return DBNull.Value;
		}
		#endregion

		#region Constants

		public const int	DDSL_POZYCJE		= 0;
		/// <summary>
		/// Both constants name the one detail table, so code that uses either one reaches the same
		/// DataTable.
		/// </summary>
		public const int	DDSL_DZIALY			= DDSL_POZYCJE;
		public const string	KCSP_DDSL_POZYCJE	= "Rb-50";

		/// <summary>
		/// Integration is enabled only when CzySprawozdanieJo is false.
		/// </summary>
		public override bool CzyIntegrowacZSystememTrezor()
		{
			return !CzySprawozdanieJo;
		}


		#endregion

		#region Properties

		/// <summary>
		/// Plain field-backed properties with no validation or change notification.
		/// </summary>
		private string		_nazwaSprawozdania;
		public string NazwaSprawozdania
		{
			get
			{return this._nazwaSprawozdania;}
			set
			{this._nazwaSprawozdania = value;}
		}
// Paragraf
		private DataView	_paragrafy;
		public DataView Paragrafy
		{
			get
			{ return this._paragrafy;}
			set
			{ this._paragrafy = value ;}
		}

// Finansowanie
		private DataView	_finansowanie;
		public DataView Finansowanie
		{
			get
			{ return this._finansowanie;}
			set
			{ this._finansowanie = value ;}
		}

		/// <summary>
		/// Czesci budetu
		/// dostepne wszystkie
		/// </summary>
		private DataView	_rodzajZadania;
		public DataView RodzajZadania
		{
			get
			{ return this._rodzajZadania;}
			set
			{ this._rodzajZadania = value ;}
		}

		/// <summary>
		/// Each getter fetches the dictionary again and appends a condition to its existing
		/// RowFilter: Gmina keeps slo_Kolejnosc 1, PowiatGmina keeps 1 and 2, Powiat keeps 2, and
		/// Dzielnica keeps 3.
		/// </summary>
		public DataView RodzajZadaniaGmina
		{
			get
			{
				DataView tmp = Administracja.SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajSlownik(SlownikHelper.Kod.czesciBudzetu);
				tmp.RowFilter += " AND  slo_Kolejnosc = 1";
				return tmp;
			}
		}
		public DataView RodzajZadaniaPowiatGmina
		{
			get
			{
				DataView tmp = Administracja.SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajSlownik(SlownikHelper.Kod.czesciBudzetu);
				tmp.RowFilter += " AND slo_Kolejnosc <= 2";
				return tmp;
			}
		}
		public DataView RodzajZadaniaPowiat
		{
			get
			{
				DataView tmp = Administracja.SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajSlownik(SlownikHelper.Kod.czesciBudzetu);
				tmp.RowFilter += " AND slo_Kolejnosc = 2";
				return tmp;
			}

		}
		public DataView RodzajZadaniaDzielnica
		{
			get
			{
				DataView tmp = Administracja.SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajSlownik(SlownikHelper.Kod.czesciBudzetu);
				tmp.RowFilter += " AND slo_Kolejnosc = 3";
				return tmp;
			}
		}



		/// <summary>
		/// Reads and writes the row column directly. The setter first clears earlier errors for the
		/// column and stores the value, then records an error if the value is neither a Guid nor
		/// DBNull.
		/// </summary>
		public object RodzajZadaniaID
		{
			get { return Row["spr_RodzajZadania_slo_ID"]; }
			set 
			{
					ErrorList.ClearErrorForProperty("spr_RodzajZadania_slo_ID");
					Row["spr_RodzajZadania_slo_ID"] = value;
				if (!(value is Guid) && value != DBNull.Value)
					ErrorList.Add( new Error("Pozycja nie istnieje na liście!", ErrorTypes.Error, "spr_RodzajZadania_slo_ID" ));
			}
		}

		/// <summary>
		/// True when the unit's type code is "M" or the licence TypJST is M; a null Jednostka skips
		/// the first test and falls through to the licence check.
		/// </summary>
		public bool DostepnyRodzajZadania
		{
			get
			{
				if (Jednostka != null && Jednostka.Typ.Kod.ToString() == "M")
					return true;
				if (Licencja.Instance.TypJST == Licencja.TypJSTEnum.M)
					return true;
				return false;
			}
		}
		#endregion

		#region Status & Actions helpers

		/// <summary>
		/// Returns false unconditionally, so for this report the base rule is replaced by a fixed
		/// "do not block".
		/// </summary>
		public override bool ZablokujTworzenieKorektOdGrudnia2013()
		{
			return false;
		}

		#endregion

		#region XML export & import

		/// <summary>
		/// Adds "   RZ:" and the dictionary entry name only when RodzajZadaniaID is set; the cast
		/// requires the stored value to be a Guid.
		/// </summary>
		public override string PodajInfoDoPaczki()
		{
			if (RodzajZadaniaID != DBNull.Value)
				return base.PodajInfoDoPaczki() + "   RZ:" + Administracja.SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)RodzajZadaniaID).Nazwa;
			else
				return base.PodajInfoDoPaczki(); 
		}

		#endregion

		#region Calculations

		#region Publiczne

		/// <summary>
		/// Find searches the view's sort key, so the sort must be set to the unit ID first; if the
		/// dispositor from the parameters is not in the view, nothing is created.
		/// </summary>
		protected override void UzupelnijDaneSprawozdania(DateTime stanNa, Guid jst_ID, DataRow drJednostka, SprawozdanieParameters sp, bool force = false)
		{
			DysponenciDataView.Sort = NameFactory.ad_Jednostka.ID;
			if (DysponenciDataView.Find(sp.DysponentDotacji_jst_ID) == -1)
				return;

			// Outside JO licences, this report is saved first. Only if that save leaves ErrorList
			// empty is the related report of the parameter type loaded with action Podaj,
			// confirmed and saved.
			if (Licencja.Instance.TypJednostki != Licencja.TypJednostkiEnum.JO)
			{
				JstId = drJednostka[NameFactory.ad_Jednostka.ID];
				DysponentDotacjiID = sp.DysponentDotacji_jst_ID;
				// A missing RodzajZadania in the parameters becomes DBNull, so the column is never
				// set to a CLR null.
				RodzajZadaniaID = sp.RodzajZadania_slo_ID ?? DBNull.Value;
				// WeakValidation makes WeryfikujStatusy return true at once, which lets this
				// automatic save skip status checks; it is switched off again straight after
				// ZapiszDane.
				WeakValidation = true;
				PropagujSzczegolowoscPrzyZapisie = false;
				ZapiszDane();
				WeakValidation = false;
				if (ErrorList.Count == 0)
				{
					Sprawozdanie tmpSD = Sprawozdanie._dzialajNaSprawozdaniu(stanNa, ID, (Guid)sp.TypSprawozdania_slo_ID, Sprawozdanie.rodzajAkcji.Podaj);
					SubSystemFactory.Concrete.MakeSprawozdanieHelper(tmpSD).UstawPotwierdzenie();

					// For an Rb50w target, the hook value is passed on and propagation on save is
					// turned off, as it is for this report.
					if (tmpSD is Rb50w)
					{
						((Rb50w)tmpSD).DostepneGrupyParagrafow = PodajCzyDostepneGrupyParagrafow();
						((Rb50w)tmpSD).PropagujSzczegolowoscPrzyZapisie = false;
					}
					tmpSD.WeakValidation = true;
					tmpSD.ZapiszDane();
					tmpSD.WeakValidation = false;
				}
			}
			else
			{
				// For JO licences, work starts only when forced or when a matching report (same
				// type, unit, dispositor and RodzajZadania) existed in the previous period. It
				// then creates one only if none exists yet in the current period, so repeating the
				// call for the same keys does nothing.
				if (force || 
					(new Sprawozdanie().CzySprawozdanieIstnieje((Guid)sp.TypSprawozdania_slo_ID, sp.CzySprawozdanieJednostkowe, new DBOkres().PodajGuidPoprzedniegoOkresu((Guid)OkresId), (Guid)drJednostka[NameFactory.ad_Jednostka.ID], (Guid)sp.DysponentDotacji_jst_ID, sp.RodzajZadania_slo_ID)))
				{
					if (!new Sprawozdanie().CzySprawozdanieIstnieje((Guid)sp.TypSprawozdania_slo_ID, sp.CzySprawozdanieJednostkowe, (Guid)OkresId, (Guid)drJednostka[NameFactory.ad_Jednostka.ID], (Guid)sp.DysponentDotacji_jst_ID, sp.RodzajZadania_slo_ID))
					{
						JstId = drJednostka[NameFactory.ad_Jednostka.ID];
						DysponentDotacjiID = sp.DysponentDotacji_jst_ID;
						RodzajZadaniaID = sp.RodzajZadania_slo_ID ?? DBNull.Value;
						WeakValidation = true;
						PropagujSzczegolowoscPrzyZapisie = false;
						ZapiszDane();
						WeakValidation = false;
						// Unlike the other branch, the related report here is loaded and saved
						// without checking ErrorList after this report's save.
						Sprawozdanie tmpSD = Sprawozdanie._dzialajNaSprawozdaniu(stanNa, ID, (Guid)sp.TypSprawozdania_slo_ID, Sprawozdanie.rodzajAkcji.Podaj);
						SubSystemFactory.Concrete.MakeSprawozdanieHelper(tmpSD).UstawPotwierdzenie();

						if (tmpSD is Rb50w)
						{
							((Rb50w)tmpSD).DostepneGrupyParagrafow = PodajCzyDostepneGrupyParagrafow();
							((Rb50w)tmpSD).PropagujSzczegolowoscPrzyZapisie = false;
						}

						tmpSD.WeakValidation = true;
						tmpSD.ZapiszDane();
						tmpSD.WeakValidation = false;
					}			
				}
			}
		}


		/// <summary>
		/// Rows are deleted from last to first because Delete on a newly added row removes it from
		/// the collection at once; iterating forward would then skip rows. The RowChanged events
		/// these deletions raise carry the Delete action, which the handler ignores.
		/// </summary>
		public override void WyzerujDaneSprawozdania()
		{
			base.WyzerujDaneSprawozdania();
			// wyzeruj dane
			for (int i = DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Rows.Count - 1; i >= 0; i--)
				DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Rows[i].Delete();
		}



		#endregion

		#region Prywatne

		/// <summary>
		/// Passes the dispositor and RodzajZadaniaID along with type, unit and period, so only JO
		/// reports with the same pair are aggregated.
		/// </summary>
		protected override object AgrSprawozdaniaJODoAgregacji(DBSprawozdanie.SprawozdaniaJoDoAgregacjiTypZapytania typ)
		{
			return new DBSprawozdanie().SprawozdaniaJODoAgregacji(typ, (Guid)TypSpr, (Guid)JstId, (Guid)OkresId, DysponentDotacjiID, RodzajZadaniaID);
		}

		/// <summary>
		/// The logical key is the four symbols Dzial, Rozdzial, Paragraf and FinPar. Grupa is not
		/// part of it, and tableIndex is ignored because there is only one detail table.
		/// </summary>
		protected override ArrayList PodajListeKolumnKluczaLogicznego(int tableIndex)
		{
			ArrayList cols = new ArrayList(new string[] 
				{
					NameFactory.sb_Rb50.Dzial, NameFactory.sb_Rb50.Rozdzial, NameFactory.sb_Rb50.Paragraf, NameFactory.sb_Rb50.FinPar
				});

			return cols;
		}

		/// <summary>
		/// Rows are grouped by the four classification ID columns, named literally here, while the
		/// columns listed in AgrPodajListeKolumnAgregowanych are the two amounts.
		/// </summary>
		protected
			override ArrayList AgrPodajListeKolumnGrupowanych(int tableIndex)
		{
			ArrayList cols = new ArrayList(new string[] 
				{
					"rb50_dz_ID", "rb50_roz_ID", "rb50_par_ID", "rb50_fp_ID"
				});
			return cols;
		}

		protected
			override ArrayList AgrPodajListeKolumnAgregowanych(int tableIndex)
		{
			ArrayList cols = new ArrayList(new string[] 
				{
					"rb50_P", "rb50_W"
				});
			return cols;
		}

		#endregion

		#endregion

		#region DataTables Row/Columns events

		/// <summary>
		/// Each call adds one more subscription, so it must be balanced by UsunZdarzeniaTabel, as
		/// WczytajZXml does.
		/// </summary>
		public override void PodepnijZdarzeniaTabel()
		{
			DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.RowChanged			+= _detailDataTable_RowChanged;
		}

		public override void UsunZdarzeniaTabel()
		{
			DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.RowChanged			-= _detailDataTable_RowChanged;
		}


		/// <summary>
		/// Runs after the base setup and puts the header table and the detail table into
		/// SprDataSet, then relates header ID to detail spr_ID so positions belong to their report
		/// row.
		/// </summary>
		protected override void StworzRelacje()
		{
			try
			{
				base.StworzRelacje();

				SprDataSet.Tables.Add(_sourceDataTable);
				SprDataSet.Tables.Add(DetailDataSourceList[DDSL_POZYCJE].DetailDataTable);

				SprDataSet.Relations.Add(
					_sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID],
					DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb50.spr_ID]);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// The handler detaches itself first because its own writes to e.Row raise RowChanged
		/// again; without this, every assignment below would re-enter the handler.
		/// </summary>
		private void _detailDataTable_RowChanged(object sender, DataRowChangeEventArgs e)
		{
			DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.RowChanged			-= _detailDataTable_RowChanged;
			if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
			{
				setDecimalFieldValueToDefault(e.Row);
				// Only added rows get a new Guid, so edits keep the existing row ID.
				if (e.Action == DataRowAction.Add)
					e.Row[NameFactory.sb_Rb50.ID] = Guid.NewGuid();
				// Each symbol column is derived from its ID column through Klasyfikacja as of
				// StanSlownikaNaDzien. For example, a row with dz_ID set and roz_ID null ends up
				// with a Dzial symbol and a null Rozdzial.
				if (e.Row[NameFactory.sb_Rb50.dz_ID] != DBNull.Value)
					e.Row[NameFactory.sb_Rb50.Dzial] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolDzialu((Guid)e.Row[NameFactory.sb_Rb50.dz_ID]);
				else
					e.Row[NameFactory.sb_Rb50.Dzial] = DBNull.Value;

				if (e.Row[NameFactory.sb_Rb50.roz_ID] != DBNull.Value)
					e.Row[NameFactory.sb_Rb50.Rozdzial] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolRozdzialu((Guid)e.Row[NameFactory.sb_Rb50.roz_ID]);
				else
					e.Row[NameFactory.sb_Rb50.Rozdzial] = DBNull.Value;

				if (e.Row[NameFactory.sb_Rb50.par_ID] != DBNull.Value)
					e.Row[NameFactory.sb_Rb50.Paragraf] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolParagrafu((Guid)e.Row[NameFactory.sb_Rb50.par_ID]);
				else
					e.Row[NameFactory.sb_Rb50.Paragraf] = DBNull.Value;

				if (e.Row[NameFactory.sb_Rb50.fp_ID] != DBNull.Value)
					e.Row[NameFactory.sb_Rb50.FinPar] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolFinansowania((Guid)e.Row[NameFactory.sb_Rb50.fp_ID]);
				else
					e.Row[NameFactory.sb_Rb50.FinPar] = DBNull.Value;

				// The group symbol is looked up as a spending-paragraph group of the system type
				// from the regulation.
				if (e.Row[NameFactory.sb_Rb50.gp_ID] != DBNull.Value)
					e.Row[NameFactory.sb_Rb50.Grupa] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolGrupy(Klasyfikacja.TypParagrafu.wydatkowy, Klasyfikacja.TypGrupy.systemowaZRozporzadzenia, (Guid)e.Row[NameFactory.sb_Rb50.gp_ID]);
				else
					e.Row[NameFactory.sb_Rb50.Grupa] = DBNull.Value;

				//ustawianie ostatnio wprowadzonych danych dla nastepnego wiersza
				if (PowtarzajKlasyfikacje)
				{
					// With PowtarzajKlasyfikacje on, the four classification IDs of the row just
					// edited become column defaults, so the next new row starts prefilled with
					// them (gp_ID is not carried over). Otherwise the defaults are reset to null.
					DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb50.dz_ID].DefaultValue = e.Row[NameFactory.sb_Rb50.dz_ID];
					DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb50.roz_ID].DefaultValue = e.Row[NameFactory.sb_Rb50.roz_ID];
					DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb50.par_ID].DefaultValue = e.Row[NameFactory.sb_Rb50.par_ID];
					DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb50.fp_ID].DefaultValue = e.Row[NameFactory.sb_Rb50.fp_ID];
				}
				else
				{
					DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb50.dz_ID].DefaultValue = DBNull.Value;
					DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb50.roz_ID].DefaultValue = DBNull.Value;
					DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb50.par_ID].DefaultValue = DBNull.Value;
					DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_Rb50.fp_ID].DefaultValue = DBNull.Value;
				}
				
				// With online verification on, every added or changed row starts a new
				// verification run.
				if (Weryfikator.WeryfikacjaOnline)
				{
					if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
						Weryfikator.BeginWeryfikuj();
				}
				
				
			}
			
			// Reattached at the end so later edits are processed again.
			DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.RowChanged			+= _detailDataTable_RowChanged;
		}


		#endregion
		#region Weryfikacje i statusy

		public override bool WeryfikujDane()
		{
			// Errors stored earlier, including those from the RodzajZadaniaID setter, are
			// discarded here; the type check below rebuilds that one.
			ErrorList.Clear();

			base.WeryfikujDane();

			if (!(RodzajZadaniaID is Guid) && RodzajZadaniaID != DBNull.Value)
				ErrorList.Add(new Error("Pozycja nie istnieje na liście!", ErrorTypes.Error, "RodzajZadaniaID"));
			// Under an M licence, RodzajZadania is mandatory.
			if(Licencja.Instance.TypJST==Licencja.TypJSTEnum.M && RodzajZadaniaID==DBNull.Value)
				ErrorList.Add(new Error("Rodzaj zadania musi być określony !", ErrorTypes.Error, "RodzajZadaniaID"));
			

			// Duplicate checks run only when both the dispositor and JstConstId are Guids. With
			// RodzajZadania set, the error is recorded twice, once per field, so both inputs are
			// marked; without it, the check is by dispositor alone.
			if (DysponentDotacjiID is Guid && DysponentDotacjiID != DBNull.Value && JstConstId is Guid && JstConstId != DBNull.Value)
			{
					if (RodzajZadaniaID is Guid && RodzajZadaniaID != DBNull.Value)
					{
						if (new DBSprawozdanie().CzySprawozdanieIstnieje((Guid)TypSpr, Jednostkowe, (Guid)OkresId, (Guid)JstConstId, ID, ConstId, null, null, null, null, (Guid)DysponentDotacjiID, (Guid)RodzajZadaniaID))
						{
							ErrorList.Add(new Error("Sprawozdanie dla podanego dysponenta dotacji i rodzaju zadania już istnieje!", ErrorTypes.Error, "DysponentDotacjiID"));
							ErrorList.Add(new Error("Sprawozdanie dla podanego dysponenta dotacji i rodzaju zadania już istnieje!", ErrorTypes.Error, "RodzajZadaniaID"));
						}
					}
					else
					{
						if (new DBSprawozdanie().CzySprawozdanieIstnieje((Guid)TypSpr, Jednostkowe, (Guid)OkresId, (Guid)JstConstId, ID, ConstId, null, null, null, null, (Guid)DysponentDotacjiID, null))
							ErrorList.Add(new Error("Sprawozdanie dla podanego dysponenta dotacji już istnieje!", ErrorTypes.Error, "DysponentDotacjiID"));					
					}
			}
			
			// The status check is called without a dialog because the single message below covers
			// every error.
			WeryfikujStatusy(false);

			if (ErrorList.Count > 0)
			{
				onErrorListChanged(this, new ErrorListChangedEventArgs(ErrorList));
				PoinformujUzytkownika("Nie można zapisać danych, ponieważ wystąpiły błędy", DomainDialog.MessageType.error);
				return false;
			}
			else
				return true;
		}

		/// <summary>
		/// Sprawdza czy dla podanej pary dysponenta i rodzaju zadania stworzone jest juz sprawozdanie
		/// Wyświetla w odpowiednim przypadku komunikat w sprawozdaniu
		/// </summary>
		/// <param name="DysponentDotID">ID typu GUID dysponenta dotacji</param>
		/// <param name="RodzajZadID">ID typu GUID rodzaju zadania</param>
		public void SprawdzRodzajZadania(Guid DysponentDotID, Guid RodzajZadID)
		{
			// Unlike WeryfikujDane, this only shows a dialog and adds nothing to ErrorList; it
			// runs only for a non-empty dispositor and a Guid JstConstId.
			if (DysponentDotID != Guid.Empty && JstConstId is Guid && JstConstId != DBNull.Value)
				if (new DBSprawozdanie().CzySprawozdanieIstnieje((Guid)TypSpr, Jednostkowe, (Guid)OkresId, (Guid)JstConstId, ID, ConstId, null, null, null, null, DysponentDotID, RodzajZadID))
					onDomainDialog("Sprawozdanie dla podanego dysponenta dotacji i rodzaju zadania już istnieje!", DomainDialog.MessageType.error);
		}

		/// <summary>
		/// Sprawdza czy dla podanego dysponenta stworzone jest juz sprawozdanie
		/// Wyświetla w odpowiednim przypadku komunikat w sprawozdaniu
		/// </summary>
		/// <param name="DysponentDotID">ID typu GUID dysponenta dotacji</param>
		public void SprawdzDysponenta(Guid DysponentDotID)
		{
			// No guard here: JstConstId and OkresId are cast directly, so both must already hold
			// Guids.
			if (new DBSprawozdanie().CzySprawozdanieIstnieje((Guid)TypSpr, Jednostkowe, (Guid)OkresId, (Guid)JstConstId, ID, ConstId, null, null, null, null, DysponentDotID, null))
				onDomainDialog("Sprawozdanie dla podanego dysponenta dotacji już istnieje!", DomainDialog.MessageType.error);
		}

		public override bool WeryfikujStatusy()
		{
			// The parameterless overload always asks for a dialog.
			return WeryfikujStatusy(true);
		}

		public override bool WeryfikujStatusy(bool showDialog)
		{
			// During weak validation (automatic saves in UzupelnijDaneSprawozdania), status checks
			// are skipped and reported as passed.
			if (WeakValidation)
				return true;

			if (!base.WeryfikujStatusy(showDialog))
				return false;

			int tmpCount = ErrorList.Count;

			if (ErrorList.Count > tmpCount)
			{
				if (showDialog)
					onDomainDialog("...", DomainDialog.MessageType.error);
				return false;
			}
			return true;
		}

		#endregion

		#region Static

		public static void Usun(Guid id)
		{
			// The event arguments carry a new Rb50x built from the id. The event is raised only
			// after DBSprawozdanie.Usun returns, so if the delete throws, no event is raised.
			DomainObjectChangedEventArgs tmpEventArgs	= new DomainObjectChangedEventArgs();
			tmpEventArgs.ModifiedObject					= new Rb50x(id);
			tmpEventArgs.ID								= id;
			tmpEventArgs.Type							= DomainObjectChangedEventArgs.ActionType.deleted;

			DBRb50x rb50x = new DBRb50x();
			new DBSprawozdanie().Usun(id, rb50x);

			OnDatabaseChangedStatic(tmpEventArgs);
		}
		#endregion

		#region IXMLIO Members

		public override void PobierzXml(XmlWriter xml)
		{
			try
			{
				// All serialisation is delegated to SerializatorRb50x.
				SerializatorRb50x.ZapiszXmlZObiektu(this, xml);
			}
			catch (Exception ex)
			{
				throw ex;
			}

		}

		public override void WczytajZXml(XmlReader xml, int WersjaSkladnika)
		{
			try
			{
				// The row handler is detached during loading so imported rows keep their IDs and
				// symbols as read; the inner finally reattaches it even when loading fails.
				UsunZdarzeniaTabel();
				try
				{
					SerializatorRb50x.ZaladujObiektZXmla(this, xml);
					KonfiguracjaStatusow(new SprawozdanieParameters(false));
				}
				finally
				{
					PodepnijZdarzeniaTabel();
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}


		protected override XmlWriter EksportXMLNaglowekSprawozdaniaEkstraInfo(XmlWriter xml)
		{
			// The RodzajZadania element holds the dictionary name, and it is written only when an
			// ID is set; ImportXMLCzyPrawidloweSprawozdanie compares an imported header against
			// this same name.
			xml = base.EksportXMLNaglowekSprawozdaniaEkstraInfo(xml);
			if(RodzajZadaniaID!=DBNull.Value)
				xml.WriteElementString("RodzajZadania", Administracja.SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)RodzajZadaniaID).Nazwa);
			return xml;
		}

		public override XmlWriter EksportXMLKonkretnegoSprawozdania(XmlWriter xml)
		{
			// Writes nothing when there are no rows. Dzial, Rozdzial, P, W and Uwagi are written
			// for every row, while Grupa, Paragraf and FinPar (as P4) are written only when their
			// text is non-empty; DBNull.ToString() gives an empty string, so null symbols are left
			// out.
			if (DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Rows.Count > 0)
			{
				xml.WriteStartElement("Pozycje");

				foreach (DataRow dr in DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Rows)
				{
					xml.WriteStartElement("Pozycja");
					EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb50.Dzial], "Dzial", true);
					EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb50.Rozdzial], "Rozdzial", true);
					if (!String.IsNullOrEmpty(dr[NameFactory.sb_Rb50.Grupa].ToString()))
						EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb50.Grupa], "Grupa", false);
					if (!String.IsNullOrEmpty(dr[NameFactory.sb_Rb50.Paragraf].ToString()))
						EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb50.Paragraf], "Paragraf", true);

					if (!String.IsNullOrEmpty(dr[NameFactory.sb_Rb50.FinPar].ToString()))
						EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb50.FinPar], "P4", true);
					EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb50.P], "P");
					EksportXMLElementuTypuDecimal(ref xml, dr[NameFactory.sb_Rb50.W], "W");
					EksportXMLElementuTypuString(ref xml, dr[NameFactory.sb_Rb50.UwagaJST], "Uwagi", false);
					xml.WriteEndElement();
				}
				xml.WriteEndElement();
			}
			return xml;
		}

		/// <summary>
		/// Rejestruacja tabel niezbednych dla prawidlowego dzialania walidacji
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public override void Weryfikator_PrzedPierwszaWeryfikacja(object sender, EventArgs e)
		{
			// Looks up related reports for the same unit, period and Jednostkowe flag; JstConstId
			// must be a Guid. Each table is registered only when its lookup returns a Guid.
			object rb27s_id = PodajIDSprawozdania((Guid)JstConstId, "Rb-27s", Okres, Jednostkowe);
			object rb28s_id = PodajIDSprawozdania((Guid)JstConstId, "Rb-28s", Okres, Jednostkowe);
			object rb50d_id = PodajIDSprawozdania((Guid)JstConstId, "Rb-50d", Okres, Jednostkowe);
			object rb50w_id = PodajIDSprawozdania((Guid)JstConstId, "Rb-50w", Okres, Jednostkowe);

			// A second pair of lookups also filters by this report's dispositor and RodzajZadania;
			// these are registered under suffixed names so they do not collide with the general
			// ones.
			object tmpDotacjeFIN = Sprawozdanie.PodajIDSprawozdania(StanSlownikaNaDzien, (Guid)JstConstId, "Rb-50d", Okres, null,null, null, null,
				DysponentDotacjiID, this.RodzajZadaniaID, null, Jednostkowe);
			object tmpWydatkiFIN = Sprawozdanie.PodajIDSprawozdania(StanSlownikaNaDzien, (Guid)JstConstId, "Rb-50w", Okres, null,null, null, null,
				DysponentDotacjiID, this.RodzajZadaniaID, null, Jednostkowe);

			
			DBDanaKontrolna db = new DBDanaKontrolna();
			// Control data is found by unit, year, period-type code and the "dotacja" data type,
			// and registered under its table name plus "_dotacja".
			object tmpOkresTypID = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)Okres.OkresSpr).Kod;
			object tmpObjID = db.PodajGuidDanejKontrolnejDlaJSTWgOkresuWgTypu((Guid)JstConstId, Convert.ToInt32(Okres.Rok), Convert.ToString(tmpOkresTypID),
				SlownikHelper.Instance.PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyDanychKontrolnych, "dotacja"));
			if (tmpObjID is Guid)
			{
				DanaKontrolna tmpDK = new DanaKontrolna((Guid)tmpObjID, JstConstId);
				_weryfikator.RejestrujTabele(tmpDK.PozycjeDataTable, tmpDK.PozycjeDataTable.TableName + "_dotacja");
			}
			// dotacja
			if (rb50d_id is Guid)
			{
				Rb50d tmpRb50d = new Rb50d((Guid)rb50d_id);
				foreach (DetailDataSource ddsTmp in tmpRb50d.DetailDataSourceList)
				{
					// Every detail table of the report shares the fixed name "rb50dotacje", and
					// the Rb50w tables below share "rb50wydatki"; the Rb27s and Rb28s tables keep
					// their own table names.
					_weryfikator.RejestrujTabele(ddsTmp.DetailDataTable, "rb50dotacje");
				}
			}
			// wydatki
			if (rb50w_id is Guid)
			{
				Rb50w tmpRb50w = new Rb50w((Guid)rb50w_id);
				foreach (DetailDataSource ddsTmp in tmpRb50w.DetailDataSourceList)
				{
					_weryfikator.RejestrujTabele(ddsTmp.DetailDataTable, "rb50wydatki");
				}
			}

			// przychody
			if (rb27s_id is Guid)
			{
				Rb27s tmpRb27s = new Rb27s((Guid)rb27s_id);
				foreach (DetailDataSource ddsTmp in tmpRb27s.DetailDataSourceList)
				{
					_weryfikator.RejestrujTabele(ddsTmp.DetailDataTable, ddsTmp.DetailDataTable.TableName);
				}
			}
			// rozchody
			if (rb28s_id is Guid)
			{
				Rb28s tmpRb28s = new Rb28s((Guid)rb28s_id);
				foreach (DetailDataSource ddsTmp in tmpRb28s.DetailDataSourceList)
				{
					_weryfikator.RejestrujTabele(ddsTmp.DetailDataTable, ddsTmp.DetailDataTable.TableName);
				}
			}
			// dotacje FIN
			if (tmpDotacjeFIN is Guid)
			{
				Rb50d tmpRb50d = new Rb50d((Guid)tmpDotacjeFIN);
				foreach (DetailDataSource ddsTmp in tmpRb50d.DetailDataSourceList)
				{
					_weryfikator.RejestrujTabele(ddsTmp.DetailDataTable, ddsTmp.DetailDataTable.TableName + "_rb50dotacje2");
				}
			}

			// wydatki FIN
			if (tmpWydatkiFIN is Guid)
			{
				Rb50w tmpRb50w = new Rb50w((Guid)tmpWydatkiFIN);
				foreach (DetailDataSource ddsTmp in tmpRb50w.DetailDataSourceList)
				{
					_weryfikator.RejestrujTabele(ddsTmp.DetailDataTable, ddsTmp.DetailDataTable.TableName + "_rb50wydatki2");
				}
			}
		}


		protected override bool ImportXMLCzyPrawidloweSprawozdanie(XmlNode node, ref string info, Logger logger)
		{
			// The base check must pass first. For non-M licences, nothing more is checked.
			if (base.ImportXMLCzyPrawidloweSprawozdanie(node, ref info, logger))
			{
				if (Licencja.Instance.TypJST == Licencja.TypJSTEnum.M)
				{
					// Assumes the node has a Naglowek element; only the absence of RodzajZadania
					// inside it is logged and rejected.
					if (node["Naglowek"]["RodzajZadania"] == null)
					{
						logger.LogEvent(LogEventType.error, @"Plik nie posiada elementu 'RodzajZadania' w nagłówku sprawozdania.");
						return false;
					}

					info += string.Format(", Rodzaj zadania: {0}", node["Naglowek"]["RodzajZadania"].FirstChild.Value);
					// The file is accepted only if its RodzajZadania text equals the current
					// dictionary name exactly, by case-sensitive string.Equals; RodzajZadaniaID
					// must hold a Guid for the cast.
					return Administracja.SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)RodzajZadaniaID).Nazwa.Equals(
							   node["Naglowek"]["RodzajZadania"].FirstChild.Value);
				}
				
				return true;
			}
			
			return false;
		}
		#endregion

		#region performance problems solution / workaround - data relations problem

		/// <summary>
		/// Maps the unit type code to a filtered list: "G" to Gmina, "M" to PowiatGmina and "P" to
		/// Powiat. Any other code gets the unfiltered dictionary, so the Dzielnica list is never
		/// returned here.
		/// </summary>
		public System.Data.DataView PodajRodzajZadania(System.Guid JstID)
		{
			Jednostka jst = new Jednostka(JstID);
			if (jst != null)
			{
				if (jst.Typ.Kod.ToString() == "G")
					return RodzajZadaniaGmina;
				else
					if (jst.Typ.Kod.ToString() == "M")
						return RodzajZadaniaPowiatGmina;
					else
						if(jst.Typ.Kod.ToString()=="P")
							return RodzajZadaniaPowiat;

			}
			return Administracja.SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajSlownik(SlownikHelper.Kod.czesciBudzetu);
		}

		/// <summary>
		/// Null gives false and an M licence gives true. Otherwise, false is returned only for the
		/// licence's own JstID, and the cast requires a Guid.
		/// </summary>
		public bool SprawdzCzyDostepnyRodzajZadania(object JstID)
		{
			if (JstID == null)
				return false;

			if (Licencja.Instance.TypJST == Licencja.TypJSTEnum.M)
				return true;
			else
				if ((Guid)JstID == Licencja.Instance.JstID)
					return false;
			return true;
		}

		#endregion
	}
}
