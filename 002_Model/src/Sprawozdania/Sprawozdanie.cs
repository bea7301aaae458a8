/*
 * Maps one report's data row to properties for the application. Most setters store DBNull in place
 * of empty values, and several read-only flags decide whether signature placement, GUS sending and
 * the data-consistency check apply. The main constructor must run in a fixed order. The period is
 * applied first, because the dictionary date is derived from it, and that date is then put into
 * the shared SQL parameter collection before the status configuration runs. The period, the report
 * type code, the creator collection and the period dictionary are each loaded lazily and cached on
 * first read. The JstId and JstConstId setters keep the unit's two identifier columns in step and
 * record an error when the value is not a Guid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Velletec.Library.DbWrapper;
using Model.Common;
using System.Data;
using DBWrapper.Sprawozdania;
using DBWrapper;
using DBWrapper.ACL;
using Model.XML.Schemas.Wejscia.Model.v1_0_1.Dane;
using Velletec.Library.Utils2;
using Velletec.Library.Dialogs;
using Velletec.Library.Compression;
using Model.XML;
using Velletec.Library.System;
using Velletec.Library.Utils;
using DBWrapper.Inwentaryzacja;
using Model.Administracja;
using Model.EF;
using Jednostka = Model.Administracja.Jednostka;

namespace Model.Sprawozdania
{
	public partial class Sprawozdanie : Element, ISkladnikPaczkiKom, IObiektWeryfikowalny
	{
		private Model.Common.KoleckcjaKreatorow _kreatory = null;
		#region wlasciwosci
		private Model.Common.Logger _logger;
		private SprawozdanieXmlHelper _helper;
		private string _path;
		private bool _znacznikWeryfikowanyZKoduKreskowego;
		private object _czyKopiowacUwagi;
		private bool _cichaWeryfikacja;
		private bool _filtrPozycjeTylkoBledneWlaczony;
		private DataTable _typyBledowDataTable;
		private bool _weakvalidation;
		/// <summary>
		/// Being static, this flag is shared by every Sprawozdanie instance in the process, not
		/// held per report.
		/// </summary>
		protected static bool trwaUzupelnianieSprawozdan;
		private object _czyKonfiuguracjaWymuszaWylacznaAgregacje;
		private List<PodpisXades> _listaPodpisow;
		public bool CichaWeryfikacja
		{
			get { return _cichaWeryfikacja; }
			set { _cichaWeryfikacja = value; }
		}
		/// <summary>
		/// Created on first read. Assigning null makes the next read create a fresh, empty
		/// collection.
		/// </summary>
		public Model.Common.KoleckcjaKreatorow Kreatory
		{
			get
			{
				if (_kreatory == null)
					_kreatory = new Model.Common.KoleckcjaKreatorow();
				return _kreatory;
			}
			set
			{
				_kreatory = value;
			}
		}
		/// <summary>
		/// Each detail table is checked before the base class. A view filtered to Unchanged rows
		/// counts fewer rows than Rows.Count whenever any row is added, modified or deleted. For
		/// example, 5 rows with one edited give 4 against 5, so the result is true.
		/// </summary>
		public override bool IsDirty
		{
			get
			{
				foreach (DetailDataSource detail in _detailDataSourceList)
				{
					DataView widok = new DataView(detail.DetailDataTable);
					widok.RowStateFilter = DataViewRowState.Unchanged;
					if (widok.Count != detail.DetailDataTable.Rows.Count)
						return true;
				}
				return base.IsDirty;
			}
		}
		#endregion
		#region Wlasciowsci dla FULLREADONLY
		/// <summary>
		/// Outside full read-only mode, fields are locked whenever the row is attached to a table
		/// (not Detached).
		/// </summary>
		public bool FieldReadOnly
		{
			get
			{
				if (DokumentFullReadOnly)
					return true;
				else
					return Row.RowState != DataRowState.Detached;
			}
		}

		#endregion

		/// <summary>
		/// This constructor runs none of the setup in the constructor that takes parameters, so
		/// _sprParameters, _detailDataSourceList and _helper stay null.
		/// </summary>
		public Sprawozdanie()
			: base(System.Guid.Empty, new DBSprawozdanie())
		{
		}
		#region konstruktory
		/// <summary>
		/// Uses a default SprawozdanieParameters, so the loaded row decides the period and the
		/// unit.
		/// </summary>
		public Sprawozdanie(System.Guid id)
			: this(id, new SprawozdanieParameters())
		{
		}

		public Sprawozdanie(System.Guid id, SprawozdanieParameters sp)
			: base(id, new DBSprawozdanie(), Sprawozdania_Sprawozdanie.Domain)
		{
			// A period from the parameters overrides the row only when it is given. Otherwise the
			// stored period is kept, and the dictionary date below depends on that choice.
			if (sp.Okres_ID != null)
			{
				this.OkresId = sp.Okres_ID;
			}
			// The flag from the parameters is used only when the row holds none, so a value loaded
			// from the database wins.
			if (this.Jednostkowe == DBNull.Value)
				this.Jednostkowe = sp.CzySprawozdanieJednostkowe;

			// With a known period, dictionaries are read as of the last day of that reporting
			// period. Without one, today's date is used.
			if (OkresId != DBNull.Value)
				this.StanSlownikaNaDzien = Okres.PodajDateOstatniegoDniaOkresuSprawozdawczego((Guid)OkresId);
			else
				this.StanSlownikaNaDzien = DateTime.Today;

			if (sp.Jst_ID != null)
			{
				this.JstId = sp.Jst_ID;
			}
			// The JO flag is copied from the parameters only for a report that has not yet been
			// saved.
			if (IsNew)
				CzySprawozdanieJo = sp.CzySprawozdanieJednostkowe;
			// Built after StanSlownikaNaDzien is final, so spr_StanNa receives the date chosen
			// above and not an earlier one.
			this._sprParameters = new SimpleParameterCollection();
			this._sprParameters.Add(new SimpleParameter("spr_id", this.ID));
			this._sprParameters.Add(new SimpleParameter("spr_StanNa", this.StanSlownikaNaDzien));
			this._detailDataSourceList = new DetailDataSourceListClass();
			
			KonfiguracjaStatusow(sp);
			
			this._helper = new SprawozdanieXmlHelper();
			HelpCacheInit();
		}

		#endregion
		#region property from row

		/// <summary>
		/// Okresla czy sprawozdanie to sprawozdanie pochodzace od organu JST
		/// </summary>
		public bool CzySprawozdanieOrganu
		{
			// True only when Jednostkowe is set and true, and the unit's recipient type code is
			// "JST". DBNull in Jednostkowe gives false.
			get
			{
				return (Jednostkowe != DBNull.Value && (bool)Jednostkowe && Jednostka.TypOdbiorcy.Kod.Equals("JST"));
			}
        }

        private bool _autoPrzeliczanieWierszy = true;
		private string _typSprKod = string.Empty;

		public DataSet SprDataSet
		{
			get
			{
				return this._sprDataSet;
			}

			set
			{
				this._sprDataSet = value;
			}
		}

		private DataTable _helpCache = new DataTable();

		public DetailDataSourceListClass DetailDataSourceList
		{
			get
			{
				return this._detailDataSourceList;
			}

			set
			{
				this._detailDataSourceList = value;
			}
		}
		/// <summary>
		/// The gates are checked in order, and any failure returns false: a JO report, a period
		/// type other than the okresyMF dictionary item with code "4", no GUS send date while
		/// sending is inactive, no period configuration, and finally the per-year type
		/// configuration.
		/// </summary>
		public virtual bool CzyWysylkaGus
		{
			get
			{
				if (this.CzySprawozdanieJo)
					return false;
				if ((Guid)this.Okres.OkresSpr != SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "4"))
					return false;
				if (this.CzyNull(DataWyslaniaGus) && !WyslijDoGusAktywne)
					return false;
				using (var entity = new Model.EF.Entities(Model.EF.Entities.ConnectionString))
				{
					// The newest configured year for this period type that is not later than the
					// report year is used. If only 2021 exists, a 2020 report is rejected.
					var konfiguracja = entity.OkresySprawozdawcze.Where(okres => okres.Okres.ID == (Guid)this.Okres.OkresSpr && okres.Rok <= (int)this.Okres.Rok).OrderByDescending(okres => okres.Rok).FirstOrDefault();
					if (konfiguracja == null)
						return false;
					if ((int)this.Okres.Rok < konfiguracja.Rok)
						return false;
				}
				// Looks for a configuration whose range RokOd to RokDo covers the report year,
				// where a null RokDo means the range has no end. For example, with RokOd 2019 and
				// RokDo 2021, a 2022 report finds no match and gets false.
				using (var entity = new Model.EF.Entities(Model.EF.Entities.ConnectionString))
				{
					var konfiguracja = entity.KonfiguracjeSprawozdanieRok.FirstOrDefault(konf => konf.RokOd <= (int)this.Okres.Rok && (konf.RokDo == null || konf.RokDo >= (int)this.Okres.Rok) && konf.TypSprawozdania.Kod == this.TypSprKod);
					if (konfiguracja != null)
						return konfiguracja.WysylkaDoGus.Value;
					return false;
				}
			}
        }

		/// <summary>
		/// Okresla czy dla danego sprawozdania można dodac odmowe podpisu.
		/// </summary>
		public virtual bool CzyMoznaDodacOdmowePodpisu
		{
			get
			{
				// Needs both the form's support, which defaults to false here, and a JO or JST
				// license unit type.
				return CzyDostepnaOdmowaPodpisu && (Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JO || Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JST);
			}
		}
		/// <summary>
		/// Okresla czy dla danego sprawozdania dostępna jest opcja dodawania odmowy podpisu.
		/// Przykładowo w fomularzach FIN i BO nie ma takiej funkcjonalnoci dlatego ta własność zwracaa false.
		/// </summary>
		public virtual bool CzyDostepnaOdmowaPodpisu
		{
			get { return false; }
		}
		/// <summary>
		/// Okresla czy funkcjonalność ustalania miejscowości podpisu jest dostępna dla danego sprawozdania.
		/// Przykładowo w fomularzach FIN i BO zwracaa false.
		/// </summary>
		public virtual bool CzyDostepneUstalenieUmiejscowieniaPodpisow
		{
			// Because `is` also matches derived classes, subclasses of these four forms are
			// excluded as well.
			get { return !(this is Bilans) && !(this is SprawozdanieFinansowe) && !(this is FINF) && !(this is SP1); }
		}
		/// <summary>
		/// Wskazuje czy dla bierzącego okresu sprawozdwczego istnieją konfiguracje odmowy podpisu
		/// </summary>
		public virtual bool CzyIstniejeKonfiguracjaOdmowyPodpisow
		{
			get
			{
				// True as soon as the signature-refusal dictionary holds at least one entry.
				if (SlownikHelper.GetInstance().PodajSlownik(Model.Administracja.SlownikHelper.Kod.KonfiguracjaOdmowyPodpisu).Count <= 0)
					return false;
				return true;
			}
		}

		/// <summary>
		/// Zwracamy, ile jest wymaganych minimalnie panów podpisów - dla sprawozdania - 2, dla FIN - 1, dla SP1 - 0 - to wlasciwosc do nadpisania
		/// w poszczegolnych klasach sprawozdan
		/// </summary>
		public virtual int MinimalnaLiczbaPodpisow
		{
			get
			{
				return 2;
			}
		}

		/// <summary>
		/// Indyfikator, czy dla danego sprawozdania nalezy wykonywać weryfikację daty sprawozdania
		/// </summary>
		public virtual bool CzyWeryfikowacDateSprawozdania
		{
			get
			{
				return true;
			}
		}

		private object _czySprawozdaniePosiadaKorekte = null;
		private object _czySprawozdaniePosiadaKorekteBezOdrzuconych = null;
		private object _czySprawozdanieJO = null;

		public bool PrawoCertyfikatPodpisu
		{
			get
			{
				return Manager.UserHasAccess(Sprawozdania_Sprawozdanie.CertyfikatPodpisu);
			}
		}

		/// <summary>
		/// Określa, czy sprawozdanie podlega sprawdzeniu spójności danych.
		/// Sprawdzenie jest konierczne, jeżli sprawozdanie zostało wyeksportowane.
		/// </summary>
		public bool CzyPodlegaSprawdzeniuSpojnosciDanych
		{
			get
			{
				// Needs an exported XML that is marked as input/output XML.
				return this.WyeksportowanyXml != null && CzyWyeksportowanyXmlWejsciaWyjscia;
			}
		}

		public bool CzyDostepnaFunkcjonalnoscSprawdzeniuSpojnosciDanych
		{
			get
			{
				// Uses the same condition as CzyPodlegaSprawdzeniuSpojnosciDanych, but JO and JST
				// installations never get the feature.
				if (Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JO || Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JST)
					return false;
				return this.WyeksportowanyXml != null && CzyWyeksportowanyXmlWejsciaWyjscia;
			}
		}

		private bool _cichaZmianaStatusu = false;
		private bool _bardzoCichaZmianaStatusuIBrakWeryfikacjiPrzyImporcieSprawozdaniaZPodpisem = false;
		private Okres _okres;
		private bool _zaladowanyZXml = false;
		private bool _dokumentFullReadOnly;
		public const string MSG_OPERACJA_ZAKONCZONA = "Operacja zakończona.";
		public const string MSG_NIE_WYEKSPORTOWANO = "Eksport do pliku XML został zablokowany ponieważ sprawozdanie zawiera tylko 1 podpis.";
		
		/// <summary>
		/// The JstId setter copies a unit's liquidation date only for reports whose period year is
		/// at least this value.
		/// </summary>
		public const int OBSLUGA_LIKWIDACJI_JEDNOSTEK_OD_ROKU = 2021;
		public bool SekcjaPodpisElektronicznyExpanded { get { return true; } }

		/// <summary>
		/// Optional UI callbacks. Znacznik's setter invokes OdswiezZnacznik after every assignment,
		/// including one that clears the value.
		/// </summary>
		public Action OdswiezListePodpisow { get; set; }
		public Action OdswiezListeAgregacji { get; set; }
		public Action OdswiezZnacznik { get; set; }
		#region Atrybuty prywatne
		protected Model.Administracja.Weryfikator _weryfikator;
		protected Agregator _agregator;
		private DataView _sloZaznaczoneJednostki;
		public const string MSG_IMPORT_POZYCJI_ZABLOKOWANY = "Import pozycji tego sprawozdania został zablokowany. Należy je stworzyć mechanizmem agregacji sprawozdań.";
		public const string MSG_BRAK_SPOJNOSCI_WYSYLKI_AGREGWANYCH = "Istnieją sprawozdania jednostkowe, które nie zostały ujęte w sprawozdaniu zbiorczym, czy chcesz przerwać wysyłkę i ponowić agregację sprawozdań?";
		private DataView _sloPodpisWiazacyPrawnie;
		private Model.Administracja.CechaManager _statusManager;
		private DataTable _okresySprawozdawczeDataTable;
		private DataSet _sprDataSet;
		private DetailDataSourceListClass _detailDataSourceList;
		protected SimpleParameterCollection _sprParameters;
		private System.Guid _sprKorID;
		private Jednostka _jednostka;
		#endregion

		#region atrybuty dostepne

		public System.Guid SprKorId
		{
			get
			{
				return this._sprKorID;
			}
			set
			{
				this._sprKorID = value;
			}
		}
		#endregion

		/// <summary>
		/// The period dictionary is fetched once per instance and reused afterwards.
		/// </summary>
		public DataTable OkresySprawozdawczeDataTable
		{
			get
			{
				if (_okresySprawozdawczeDataTable == null)
				{
					DBOkres o = new DBOkres();
					this._okresySprawozdawczeDataTable = o.DajSlownikOkresow();
				}
				return this._okresySprawozdawczeDataTable;
			}
		}
		#endregion

		#region kody
		/// <summary>
		/// Like most setters below, a value that CzyNull treats as empty is stored as DBNull, and
		/// anything else is stored as given.
		/// </summary>
		public object ConstId
		{
			get
			{
				return Row[NameFactory.sb_Sprawozdanie.ConstID];
			}
			set
			{
				if (!CzyNull(value))
				{
					Row[NameFactory.sb_Sprawozdanie.ConstID] = value;
				}
				else
				{
					Row[NameFactory.sb_Sprawozdanie.ConstID] = DBNull.Value;
				}

			}
		}
		public bool WeakValidation
		{
			get { return _weakvalidation; }
			set { _weakvalidation = value; }
		}

		#endregion
		#region Jednostka
		/// <summary>
		/// Unlike the other getters here, an empty column is returned as null rather than DBNull.
		/// </summary>
		public object JstId
		{
			get
			{
				if (Row[NameFactory.sb_Sprawozdanie.jst_ID] == DBNull.Value)
					return null;
				return Row[NameFactory.sb_Sprawozdanie.jst_ID];
			}
			// A Guid loads the unit and copies its ConstID into jst_ConstID. A null value takes
			// the error branch too, since it is neither a Guid nor DBNull. DBNull itself leaves
			// _jednostka and jst_ConstID untouched.
			set
			{
				ErrorList.ClearErrorForProperty("JstId");
				Row[NameFactory.sb_Sprawozdanie.jst_ID] = value;
				if (value is System.Guid)
				{
					this._jednostka = new Jednostka((System.Guid)value);
					Row[NameFactory.sb_Sprawozdanie.jst_ConstID] = _jednostka.ConstID;
					// Applies only to new reports. For example, with a 2022 period and a unit
					// liquidated during 2022, the liquidation date is set; a unit liquidated in
					// 2021 changes nothing.
					if (Licencja.Instance.CzyObslugaOkresuZlikwidowane && IsNew && Jednostka != null && Okres != null && (int)Okres.Rok >= OBSLUGA_LIKWIDACJI_JEDNOSTEK_OD_ROKU && Jednostka.DataLikwidacji != DBNull.Value)
					{
						if (((DateTime)Jednostka.DataLikwidacji).Year == (int)Okres.Rok)
						{
							this.UstawDateLikwidacjiJednostki((DateTime)Jednostka.DataLikwidacji);
						}
					}
				}
				if (!(value is System.Guid) && value != DBNull.Value)
				{
					this._jednostka = null;
					Row[NameFactory.sb_Sprawozdanie.jst_ConstID] = DBNull.Value;

					ErrorList.Add(new Error("Jednostka nie istnieje na liście JST!", ErrorTypes.Error, "JstId"));
				}
			}
		}

		/// <summary>
		/// The column is written only when the value changes between a Guid and a non-Guid or to a
		/// different Guid, so assigning the same Guid leaves it untouched.
		/// </summary>
		public object JstConstId
		{
			get
			{
				return Row[NameFactory.sb_Sprawozdanie.jst_ConstID];
			}
			set
			{
				ErrorList.ClearErrorForProperty("JstConstId");
				if ((!(value is System.Guid) && Row[NameFactory.sb_Sprawozdanie.jst_ConstID] is System.Guid)
					 || ((value is System.Guid) && !(Row[NameFactory.sb_Sprawozdanie.jst_ConstID] is System.Guid))
					 || ((value is System.Guid) && Row[NameFactory.sb_Sprawozdanie.jst_ConstID] is System.Guid && (System.Guid)value != (System.Guid)Row[NameFactory.sb_Sprawozdanie.jst_ConstID]))
				{
					Row[NameFactory.sb_Sprawozdanie.jst_ConstID] = value;
				}
				if (value is System.Guid)
				{
					// The unit is resolved as of StanSlownikaNaDzien. jst_ID is updated only when
					// the unit is found and jst_ID is empty or differs from the unit's ID.
					this._jednostka = new Jednostka((System.Guid)value, StanSlownikaNaDzien);
					if (_jednostka.Row != null)
					{
						if (!(Row[NameFactory.sb_Sprawozdanie.jst_ID] is Guid))
						{
							Row[NameFactory.sb_Sprawozdanie.jst_ID] = _jednostka.ID;
						}
						else if ((Row[NameFactory.sb_Sprawozdanie.jst_ID] is Guid && _jednostka.ID != (Guid)Row[NameFactory.sb_Sprawozdanie.jst_ID]) ||
							(!(Row[NameFactory.sb_Sprawozdanie.jst_ID] is Guid)))
						{
							Row[NameFactory.sb_Sprawozdanie.jst_ID] = _jednostka.ID;
						}
					}
				}
				// A non-Guid value other than DBNull clears jst_ID and records the error under
				// JstConstId, mirroring the JstId setter.
				if (!(value is System.Guid) && value != DBNull.Value)
				{
					this._jednostka = null;
					Row[NameFactory.sb_Sprawozdanie.jst_ID] = DBNull.Value;
					ErrorList.Add(new Error("Jednostka nie istnieje na liście JST!", ErrorTypes.Error, "JstConstId"));
				}
			}
		}
		#endregion
		#region SPRAWOZDANIE
		public object Jednostkowe
		{
			get
			{
				return Row[NameFactory.sb_Sprawozdanie.Jednostkowe];
			}
			set
			{
				Row[NameFactory.sb_Sprawozdanie.Jednostkowe] = value;
			}
		}

		public object TypSpr
		{
			get
			{
				return Row[NameFactory.sb_Sprawozdanie.TypSprawozdania_slo_ID];
			}
			set
			{
				if (!CzyNull(value))
				{
					Row[NameFactory.sb_Sprawozdanie.TypSprawozdania_slo_ID] = value;
				}
				else
				{
					Row[NameFactory.sb_Sprawozdanie.TypSprawozdania_slo_ID] = DBNull.Value;
				}

			}
		}

		/// <summary>
		/// The code is looked up once and cached in _typSprKod, so a later change of TypSpr does
		/// not refresh it.
		/// </summary>
		public string TypSprKod
		{
			get
			{
				if (this._typSprKod == string.Empty && TypSpr != DBNull.Value && TypSpr != null)
				{
					this._typSprKod = SlownikHelper.GetInstance().PodajKodPozycjiSlownika((Guid)TypSpr);
				}
				return this._typSprKod;
			}
		}

		public object Wersja
		{
			get
			{
				return Row[NameFactory.sb_Sprawozdanie.Wersja];
			}
			set
			{
				if (!CzyNull(value))
				{
					Row[NameFactory.sb_Sprawozdanie.Wersja] = value;
				}
				else
				{
					Row[NameFactory.sb_Sprawozdanie.Wersja] = DBNull.Value;
				}

			}
		}
		/// <summary>
		/// Version 0 is the original report, and any other number N is shown as "Korekta nr N". For
		/// example, 2 gives "Korekta nr 2".
		/// </summary>
		public object WersjaNazwa
		{
			get
			{
				if ((int)this.Wersja == 0)
					return "Pierwotna";
				return "Korekta nr " + this.Wersja.ToString();
			}
		}

		public object OkresId
		{
			get
			{
				return Row[NameFactory.sb_Sprawozdanie.oks_ID];
			}
			set
			{
				ErrorList.ClearErrorForProperty("OkresId");
				if (!CzyNull(value))
				{
					Row[NameFactory.sb_Sprawozdanie.oks_ID] = value;
				}
				else
				{
					Row[NameFactory.sb_Sprawozdanie.oks_ID] = DBNull.Value;
				}
			}
		}

		/// <summary>
		/// Created only when OkresId holds a Guid, and cached afterwards, so changing OkresId later
		/// does not reload the period. Without a Guid the result is null.
		/// </summary>
		public Okres Okres
		{
			get
			{
				if (_okres == null && OkresId != null && OkresId != DBNull.Value && OkresId is System.Guid)
				{
					_okres = new Okres((System.Guid)OkresId);
				}
				return _okres;
			}
		}

		public object Status
		{
			get
			{
				return Row[NameFactory.sb_Sprawozdanie.Status_slo_ID];
			}
			set
			{
				if (!CzyNull(value))
				{
					Row[NameFactory.sb_Sprawozdanie.Status_slo_ID] = value;
				}
				else
				{
					Row[NameFactory.sb_Sprawozdanie.Status_slo_ID] = DBNull.Value;
				}

			}
		}
		public object StatusAtrybut
		{
			get
			{
				return Row[NameFactory.sb_Sprawozdanie.StatusAtrybut];
			}
			set
			{
				if (!CzyNull(value))
				{
					Row[NameFactory.sb_Sprawozdanie.StatusAtrybut] = value;
				}
				else
				{
					Row[NameFactory.sb_Sprawozdanie.StatusAtrybut] = DBNull.Value;
				}
			}
		}

		public object DataSprawozdania
		{
			get
			{
				return Row[NameFactory.sb_Sprawozdanie.DataSprawozdania];
			}
			// The time part is dropped, so a value at 14:30 is stored at midnight of the same day.
			// Only a non-empty assignment saves the previous column value into
			// DataSprawozdaniaOld.
			set
			{
				ErrorList.ClearErrorForProperty("DataSprawozdania");
				if (!CzyNull(value))
				{
					this.DataSprawozdaniaOld = Row[NameFactory.sb_Sprawozdanie.DataSprawozdania];
					DateTime dt = new DateTime(((DateTime)value).Year, ((DateTime)value).Month, ((DateTime)value).Day);
					Row[NameFactory.sb_Sprawozdanie.DataSprawozdania] = dt;
				}
				else
				{
					Row[NameFactory.sb_Sprawozdanie.DataSprawozdania] = DBNull.Value;
				}

			}
		}

		private object _dataSprawozdaniaOld = null;
		public object DataSprawozdaniaOld
		{
			get { return this._dataSprawozdaniaOld; }
			set { this._dataSprawozdaniaOld = value; }
		}

		public object DataWyslaniaJST
		{
			get
			{
				return Row[NameFactory.sb_Sprawozdanie.DataWyslaniaJST];
			}
			set
			{
				if (!CzyNull(value))
				{
					Row[NameFactory.sb_Sprawozdanie.DataWyslaniaJST] = value;
				}
				else
				{
					Row[NameFactory.sb_Sprawozdanie.DataWyslaniaJST] = DBNull.Value;
				}
			}
		}
		public object DataWyslaniaRIO
		{
			get
			{
				return Row[NameFactory.sb_Sprawozdanie.DataWyslaniaRIO];
			}
			set
			{
				if (!CzyNull(value))
				{
					Row[NameFactory.sb_Sprawozdanie.DataWyslaniaRIO] = value;
				}
				else
				{
					Row[NameFactory.sb_Sprawozdanie.DataWyslaniaRIO] = DBNull.Value;
				}
			}
		}
		public object DataLikwidacjiJednostki
		{
			get
			{
				return Row[NameFactory.sb_Sprawozdanie.DataLikwidacjiJednostki];
			}
			set
			{
				if (!CzyNull(value))
				{
					Row[NameFactory.sb_Sprawozdanie.DataLikwidacjiJednostki] = value;
				}
				else
				{
					Row[NameFactory.sb_Sprawozdanie.DataLikwidacjiJednostki] = DBNull.Value;
				}
			}
		}
		/// <summary>
		/// The liquidation date field is never editable here.
		/// </summary>
		public Boolean DataLikwidacjiJednostkiEnabled
		{
			get
			{
				return false;
			}
		}
		public object UwagaJst
		{
			get
			{
				return Row[NameFactory.sb_Sprawozdanie.UwagaJST];
			}
			set
			{
				if (!CzyNull(value))
				{
					Row[NameFactory.sb_Sprawozdanie.UwagaJST] = value;
				}
				else
				{
					Row[NameFactory.sb_Sprawozdanie.UwagaJST] = DBNull.Value;
				}
			}
		}
		public object UwagaRio
		{
			get
			{
				return Row[NameFactory.sb_Sprawozdanie.UwagaRIO];
			}
			set
			{
				if (!CzyNull(value))
				{
					Row[NameFactory.sb_Sprawozdanie.UwagaRIO] = value;
				}
				else
				{
					Row[NameFactory.sb_Sprawozdanie.UwagaRIO] = DBNull.Value;
				}
			}
		}
		public object Znacznik
		{
			get
			{
				return Row[NameFactory.sb_Sprawozdanie.Znacznik];
			}
			set
			{
				if (!CzyNull(value))
				{
					Row[NameFactory.sb_Sprawozdanie.Znacznik] = value;
				}
				else
				{
					Row[NameFactory.sb_Sprawozdanie.Znacznik] = DBNull.Value;
				}
				if (OdswiezZnacznik != null)
					OdswiezZnacznik();
			}
		}
		public object ZnacznikZweryfikowany
		{
			get
			{
				return Row[NameFactory.sb_Sprawozdanie.ZnacznikZweryfikowany];
			}
			set
			{
				if (!CzyNull(value))
				{
					Row[NameFactory.sb_Sprawozdanie.ZnacznikZweryfikowany] = value;
				}
				else
				{
					Row[NameFactory.sb_Sprawozdanie.ZnacznikZweryfikowany] = DBNull.Value;
				}

			}
		}
		public object DataWyslaniaDoRIO
		{
			get
			{
				return Row[NameFactory.sb_Sprawozdanie.DataWyslaniaDoRIO];
			}
			set
			{
				if (!CzyNull(value))
				{
					Row[NameFactory.sb_Sprawozdanie.DataWyslaniaDoRIO] = value;
				}
				else
				{
					Row[NameFactory.sb_Sprawozdanie.DataWyslaniaDoRIO] = DBNull.Value;
				}
			}
		}

		/// <summary>
		/// Reads the first communication configuration. With no GUS end date, sending is active.
		/// Otherwise it stops from the day after that date, and it applies only to reports of the
		/// year before the end date's year: an end date in year Y accepts only Y-1 reports.
		/// </summary>
		public bool WyslijDoGusAktywne
		{
			get
			{
				using(var db = new Entities(Entities.ConnectionString))
				{
					var konf = db.KonfiguracjeKomunikacji.First();
					if(konf.Gus_DataDo != null)
						if(((DateTime)konf.Gus_DataDo).AddDays(1) <= DateTime.Now)
							return false;
					if (konf.Gus_DataDo != null && ((DateTime)konf.Gus_DataDo).Year - 1 != Convert.ToInt16(Okres.Rok))
						return false;
				}
				return true;
			}
		}

		/// <summary>
		/// Resending needs a recorded GUS or RIO send date and an active GUS sending window.
		/// </summary>
		public bool WyslijPonownieDoGusEnabled
		{
			get
			{
				return (!CzyNull(DataWyslaniaGus) || !CzyNull(DataWyslaniaDoRIO)) && WyslijDoGusAktywne;
			}
		}

		public object DataWyslaniaTrezor
		{
			get
			{
				return Row[NameFactory.sb_Sprawozdanie.DataWyslaniaTrezor];
			}
			set
			{
				if (!CzyNull(value))
				{
					Row[NameFactory.sb_Sprawozdanie.DataWyslaniaTrezor] = value;
				}
				else
				{
					Row[NameFactory.sb_Sprawozdanie.DataWyslaniaTrezor] = DBNull.Value;
				}
			}
		}

		public object DataWyslaniaGus
		{
			get
			{
				return Row[NameFactory.sb_Sprawozdanie.DataWyslaniaGus];
			}
			set
			{
				if (!CzyNull(value))
				{
					Row[NameFactory.sb_Sprawozdanie.DataWyslaniaGus] = value;
				}
				else
				{
					Row[NameFactory.sb_Sprawozdanie.DataWyslaniaGus] = DBNull.Value;
				}
			}
		}
		public object DataOstatniegoWyslaniaGus
		{
			get
			{
				return Row[NameFactory.sb_Sprawozdanie.DataOstatniegoWyslaniaGus];
			}
			set
			{
				if (!CzyNull(value))
				{
					Row[NameFactory.sb_Sprawozdanie.DataOstatniegoWyslaniaGus] = value;
				}
				else
				{
					Row[NameFactory.sb_Sprawozdanie.DataOstatniegoWyslaniaGus] = DBNull.Value;
				}
			}
		}


		public object PodpisaneElektronicznie
		{
			get
			{
				return Row[NameFactory.sb_Sprawozdanie.PodpisaneElektronicznie];
			}
			// Unlike the other setters, an empty value is stored as false, not DBNull.
			set
			{
				if (!CzyNull(value))
				{
					Row[NameFactory.sb_Sprawozdanie.PodpisaneElektronicznie] = value;
				}
				else
				{
					Row[NameFactory.sb_Sprawozdanie.PodpisaneElektronicznie] = false;
				}

			}
		}

		/// <summary>
		/// This and Potwierdzone store the value unchanged, with no conversion of empty values to
		/// DBNull.
		/// </summary>
		public object PodpisWiazacyPrawnie
		{
			get
			{
				return Row[NameFactory.sb_Sprawozdanie.PodpisWiazacyPrawnie];
			}
			set
			{
				Row[NameFactory.sb_Sprawozdanie.PodpisWiazacyPrawnie] = value;
			}
		}

		public object Potwierdzone
		{
			get
			{
				return Row[NameFactory.sb_Sprawozdanie.Potwierdzone];
			}
			set
			{
				Row[NameFactory.sb_Sprawozdanie.Potwierdzone] = value;
			}
		}

		/// <summary>
		/// Required only for JST installations, periods from 2022 on, forms that support signature
		/// placement, and JO reports.
		/// </summary>
		public bool CzyUmiejscowieniePodpisowWSystemieWymagane
		{
			get
			{
				return Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JST && (Convert.ToInt16(this.Okres.Rok) >= 2022 && this.CzyDostepneUstalenieUmiejscowieniaPodpisow && this.CzySprawozdanieJo);
			}
		}
		public bool PodpisyWSystemieVisible
		{
			get
			{
				return this.CzyUmiejscowieniePodpisowWSystemieWymagane;
			}
		}
		public bool PodpisyWSystemieReadOnly
		{
			get
			{
				return this.DokumentReadOnly;
			}
		}
		/// <summary>
		/// Editable only when the document is not read-only and
		/// CzyWystarczajacaLiczbaPodpisowWSystemie(null) reports too few signatures.
		/// </summary>
		public bool PodpisyWSystemieEnabled
		{
			get
			{
				return !this.PodpisyWSystemieReadOnly && !this.CzyWystarczajacaLiczbaPodpisowWSystemie(null);
			}
		}
		/// <summary>
		/// StatusAtrybut is a bit set, and mass change is blocked when the AGREGACJA bit is
		/// present. An empty attribute allows it.
		/// </summary>
		public bool PodpisyWSystemieMozliwaMasowaZmiana
		{
			get
			{
				if (this.StatusAtrybut != DBNull.Value && ((Int64)this.StatusAtrybut & (Int64)Definicje.StatusSprawozdania.AGREGACJA) > 0)
				{
					return false;
				}
				return true;
			}
		}

		public object PodpisyWSystemie
		{
			get
			{
				return Row[NameFactory.sb_Sprawozdanie.PodpisyWSystemie];
			}
			// Assignments go through UstawUmiejscowieniePodpisu, and its result is discarded.
			set
			{
				this.UstawUmiejscowieniePodpisu(value);
			}
		}
		/// <summary>
		/// Stores the flag and always clears who changed it and when. When the new value is false
		/// or empty, the row is compared against its original version, and on a difference the who
		/// and when are refreshed and a change is announced. For example, original true then set
		/// false refreshes them, while false then false leaves them cleared. Always returns true.
		/// </summary>
		public bool UstawUmiejscowieniePodpisu(object value)
		{
			if (!this.CzyNull(value))
			{
				Row[NameFactory.sb_Sprawozdanie.PodpisyWSystemie] = value;
			}
			else
			{
				Row[NameFactory.sb_Sprawozdanie.PodpisyWSystemie] = DBNull.Value;
			}
			this.ZmUmiejscPodpisowUzytkownik = null;
			this.DataZmUmiejscPodpisow = null;
			if (value == DBNull.Value || value == null || (bool)value == false)
			{
				if (Row.HasVersion(DataRowVersion.Original))
				{
					// The original and current versions are compared only when the row has an
					// original version. Otherwise the previous PodpisyWSystemieZmienono value is
					// used.
					this.PodpisyWSystemieZmienono = !object.Equals(Row[NameFactory.sb_Sprawozdanie.PodpisyWSystemie, DataRowVersion.Original], Row[NameFactory.sb_Sprawozdanie.PodpisyWSystemie, DataRowVersion.Current]);
				}
				if (this.PodpisyWSystemieZmienono)
				{
					this.uakutalnijUmiejscPodpisowKtoKiedy();
					this.onPropertyChanged();
				}
			}
			return true;
		}

		/// <summary>
		/// Keeps its last computed value across calls, because it is recalculated only when the row
		/// has an original version.
		/// </summary>
		private bool PodpisyWSystemieZmienono { get; set; }

		public object DataZmUmiejscPodpisow
		{
			get
			{
				return Row[NameFactory.sb_Sprawozdanie.DataZmUmiejscPodpisow];
			}
			set
			{
				if (!this.CzyNull(value))
				{
					Row[NameFactory.sb_Sprawozdanie.DataZmUmiejscPodpisow] = value;
				}
				else
				{
					Row[NameFactory.sb_Sprawozdanie.DataZmUmiejscPodpisow] = DBNull.Value;
				}
			}
		}

		/// <summary>
		/// The getter turns an empty column into a string, while the setter writes the value
		/// unchanged.
		/// </summary>
		public string ZmUmiejscPodpisowUzytkownik
		{
			get
			{
				return Model.Common.Utils.ConvertDBNullToStr(Row[NameFactory.sb_Sprawozdanie.ZmUmiejscPodpisowUzytkownik]);
			}
			set
			{
				Row[NameFactory.sb_Sprawozdanie.ZmUmiejscPodpisowUzytkownik] = value;
			}
		}
	}

	#endregion
}
