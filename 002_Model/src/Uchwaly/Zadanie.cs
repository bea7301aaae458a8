/*
 * Wraps one task record (a DataRow in Row, saved through DBZadanie) and exposes its columns as
 * typed properties. It also supplies the dictionary views that the edit form binds to. Every
 * lookup goes through SlownikHelper, jstSelector or Klasyfikacja for the date StanSlownikaNaDzien,
 * which the RokOd setter and the constructor set to 1 January of the start year. Selections form
 * cascades: a UE program filters priorities, then actions, then schemes, and a section filters
 * chapters. Each classification ID setter also stores the matching symbol column. Editability
 * depends on the licence type, Poziom and whether a closing year is already saved. WeryfikujDane
 * collects errors before saving, and Usun deletes the row and raises the static DatabaseChanged
 * event.
 */
using System;
using System.Collections;
using System.Data;
using Model.Common;
using DBWrapper;
using DBWrapper.Uchwaly;
using Model.Administracja;

namespace Model.Uchwaly
{
	public class Zadanie : Element
	{
		/// <summary>
		/// Static, so every Zadanie instance raises and every subscriber hears the same event; it
		/// hides the event inherited from Element and is raised only by OnDatabaseChanged below.
		/// </summary>
		public static new event DomainObjectChangedEventHandler DatabaseChanged;

		/// <summary>
		/// Unit-type GUIDs filled in the constructor and passed to jstSelector in SlownikJednostek.
		/// </summary>
		ArrayList typyJednostek;
		/// <summary>
		/// Organizational-unit type GUIDs filled in the constructor; they filter SlownikJO and
		/// SlownikJOzaznaczone.
		/// </summary>
		ArrayList typyJO;

		public bool Dostepne { get { return !TylkoDoOdczytu; } }

		/// <summary>
		/// Under an RIO licence, a task whose Poziom is not the RIO level is read-only no matter
		/// what. Otherwise the task is read-only when the base says so or once a closing year has
		/// been saved.
		/// </summary>
		public bool TylkoDoOdczytu
		{
			get
			{
                if (Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.RIO && !CzyPoziomRIO)
					return true;

				return (this.ReadOnly || (!this.RokZamknieciaEdytowalny));
			}
		}

		/// <summary>
		/// Same RIO rule as TylkoDoOdczytu, but this one ignores ReadOnly and the closing year.
		/// </summary>
		public bool CzyMoznaUsunacDlaTegoPoziomu
		{
			get
			{
				if (Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.RIO && !CzyPoziomRIO)
					return false;

				return true;
			}
		}

		public bool DostepneIWidokRozszerzony { get { return !TylkoDoOdczytu && this.WidokRozszerzony; } }
		/// <summary>
		/// Name of the dictionary entry for Typ, looked up as of StanSlownikaNaDzien.
		/// </summary>
		public string NazwaOnTab
		{
			get
			{
				SlownikHelper slo = SlownikHelper.GetInstance(this.StanSlownikaNaDzien);
				var dr = slo.PodajPozycjeSlownika(this.Typ);
				return dr.Nazwa;
			}
		}
		/// <summary>
		/// True for any type except the revenue/expenditure source type and the income task type.
		/// </summary>
		public bool WidokZawezony
		{
			get
			{
				SlownikHelper slo = SlownikHelper.GetInstance(this.StanSlownikaNaDzien);
				return this.Typ != slo.PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyZrodelPrzychodowRozchodow, "zrodloPrzychodowRozchodow") &&
						this.Typ != slo.PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyZadanDochodowych, "zadanieDochodowe");
			}
		}
		/// <summary>
		/// False only for the revenue/expenditure source type; the constructor checks it before
		/// auto-filling the organizational unit.
		/// </summary>
		public bool DostepneJO
		{
			get
			{
				SlownikHelper slo = SlownikHelper.GetInstance(this.StanSlownikaNaDzien);
				return this.Typ != slo.PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyZrodelPrzychodowRozchodow, "zrodloPrzychodowRozchodow");
			}
		}

		public bool WidokRozszerzony
		{
			get { return this.CzyZadanieInwestycyjne; }
		}

		public bool CzyZadanieInwestycyjne
		{
			get
			{
				SlownikHelper slo = SlownikHelper.GetInstance(this.StanSlownikaNaDzien);
				return (this.Typ == slo.PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyZadanWydatkowych, "zadanieInwestycyjne"));
			}
		}

        /// <summary>
        /// True when the dictionary entry for Typ belongs to the same meta-dictionary as the
        /// expenditure task types.
        /// </summary>
        public bool CzyZadanieWydatkowe
        {
            get
            {
                SlownikHelper slo = SlownikHelper.GetInstance(this.StanSlownikaNaDzien);
                var dr = slo.PodajPozycjeSlownika(this.Typ);
                return dr.MetaSlownik == slo.PodajGiudDlaMetaslownika(SlownikHelper.Kod.typyZadanWydatkowych);
            }
        }

		public Guid Typ
		{
			get
			{
				// The unboxing cast fails while the column is DBNull; the constructor assigns Typ
				// on every new object before anything reads it.
				return (Guid)Row[NameFactory.uch_Zadanie.Typ_slo_ID];
			}
			set
			{
				Row[NameFactory.uch_Zadanie.Typ_slo_ID] = value;
			}

		}

		public string Nazwa
		{
			get
			{
				return Row[NameFactory.uch_Zadanie.Nazwa].ToString();
			}

			set
			{
				Row[NameFactory.uch_Zadanie.Nazwa] = value;
			}
		}

		public string Symbol
		{
			get
			{
				return Row[NameFactory.uch_Zadanie.Symbol].ToString();
			}
			set
			{
				Row[NameFactory.uch_Zadanie.Symbol] = value;
			}
		}

		public string Opis
		{
			get
			{
				return Row[NameFactory.uch_Zadanie.Opis].ToString();
			}
			set
			{
				Row[NameFactory.uch_Zadanie.Opis] = value;
			}
		}

		public string Osoba
		{
			get
			{
				return Row[NameFactory.uch_Zadanie.Osoba].ToString();
			}
			set
			{
				Row[NameFactory.uch_Zadanie.Osoba] = value;
			}
		}


		/// <summary>
		/// DBNull.ToString() is an empty string and new Guid of that throws, so an unset or
		/// unparsable unit becomes Guid.Empty before the lookup.
		/// </summary>
		public DataView SlownikJO
		{
			get
			{
				Guid jst;
				try
				{
					jst = new Guid(Row[NameFactory.uch_Zadanie.jst_ConstID].ToString());
				}
				catch
				{
					jst = Guid.Empty;
				}

				return jstSelector.GetInstance(StanSlownikaNaDzien).PodajJednostki(typyJO, jst, jstSelector.GetInstance(StanSlownikaNaDzien).DataSlownika);
			}
		}

		public DataView SlownikJOzaznaczone
		{
			get
			{
				Guid jst;
				try
				{
					jst = new Guid(Row[NameFactory.uch_Zadanie.jst_ConstID].ToString());
				}
				catch
				{
					jst = Guid.Empty;
				}

                // A JST licence returns the marked units of the typyJO kinds, ignoring jst; any
                // other licence returns the units under jst, as SlownikJO does.
                if (Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JST)
					return jstSelector.GetInstance(StanSlownikaNaDzien).PodajZaznaczone(typyJO);
				else
					return jstSelector.GetInstance(StanSlownikaNaDzien).PodajJednostki(typyJO, jst, jstSelector.GetInstance(StanSlownikaNaDzien).DataSlownika);
			}
		}


		public object JOConstID
		{
			get
			{
				return Row[NameFactory.uch_Zadanie.JO_jst_ConstID];
			}
			set
			{
				// Null is stored as DBNull so the column reads back as unset.
				Row[NameFactory.uch_Zadanie.JO_jst_ConstID] = (value == null) ? DBNull.Value : (object)value;
			}
		}

		/// <summary>
		/// Write-only: WeryfikujDane reads the column directly from Row to see whether it is still
		/// empty.
		/// </summary>
		public object JOID
		{
			set
			{
				Row[NameFactory.uch_Zadanie.JO_jst_ID] = (value == null) ? DBNull.Value : (object)value;
			}
		}



		/// <summary>
		/// Calls PodajZaznaczone with typyJednostek first, then returns the main-unit view.
		/// </summary>
		public DataView SlownikJednostek
		{
			get
			{
				jstSelector.GetInstance(StanSlownikaNaDzien).PodajZaznaczone(typyJednostek);
				return jstSelector.GetInstance(StanSlownikaNaDzien).PodajJednostkeGlowna();
			}
		}

		public object JednostkaConstID
		{
			get
			{
				return Row[NameFactory.uch_Zadanie.jst_ConstID];
			}
			set
			{
				Row[NameFactory.uch_Zadanie.jst_ConstID] = (value == null) ? DBNull.Value : (object)value;
			}
		}
		public object JednostkaID
		{
			get
			{
				return Row[NameFactory.uch_Zadanie.jst_ID];
			}
			set
			{
				Row[NameFactory.uch_Zadanie.jst_ID] = (value == null) ? DBNull.Value : (object)value;
			}
		}




		/// <summary>
		/// When JednostkaConstID is not a boxed Guid (for example DBNull), the cast throws
		/// InvalidCastException and the unfiltered program list is returned; SlownikPrzedsiewziec
		/// uses the same fallback.
		/// </summary>
		public DataView SlownikProgramow
		{
			get
			{
				try
				{
					return Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajProgramyInwestycyjne((Guid)JednostkaConstID);
				}
				catch (InvalidCastException)
				{
					return Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajProgramyInwestycyjne();
				}
			}
		}

		public DataView SlownikPrzedsiewziec
		{
			get
			{
				try
				{
					return Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajPrzedsiewziecia((Guid)JednostkaConstID);
				}
				catch (InvalidCastException)
				{
					return Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajPrzedsiewziecia();
				}
			}
		}

		public object Program
		{
			get
			{
				return Row[NameFactory.uch_Zadanie.Program_pro_ID];
			}
			set
			{
				// A value that is not a boxed Guid, such as DBNull.Value from an empty combo box,
				// takes the catch path and clears the column.
				try
				{
					Row[NameFactory.uch_Zadanie.Program_pro_ID] = (Guid)value;
				}
				catch (InvalidCastException)
				{
					Row[NameFactory.uch_Zadanie.Program_pro_ID] = DBNull.Value;
				}
			}
		}

		public object Przedsiewziecie
		{
			get
			{
				return Row[NameFactory.uch_Zadanie.pds_ID];
			}
			set
			{
				try
				{
					Row[NameFactory.uch_Zadanie.pds_ID] = (Guid)value;
				}
				catch (InvalidCastException)
				{
					Row[NameFactory.uch_Zadanie.pds_ID] = DBNull.Value;
				}
			}
		}

		public object Poziom
		{
			get
			{
				return Row[NameFactory.uch_Zadanie.PoziomSystemu_slo_ID];
			}
			set
			{
				Row[NameFactory.uch_Zadanie.PoziomSystemu_slo_ID] = value;
			}
		}

		/// <summary>
		/// DBNull means no level, so false; any other value must be a boxed Guid, compared against
		/// one fixed level GUID.
		/// </summary>
		private bool CzyPoziomRIO
		{
			get
			{
				if (this.Poziom == DBNull.Value)
					return false;

				if ((Guid)this.Poziom == new Guid("BAA6230A-D5D2-4139-BF5F-DA3085CEBE13"))
					return true;

				return false;
			}
		}

		/// <summary>
		/// Root of the UE cascade: program, then priority, then action, then scheme. Each child
		/// list is filtered by the parent selection, and shows everything while the parent is
		/// unset.
		/// </summary>
		public DataView SlownikUEProgramow
		{
			get
			{
				return Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajProgramy();
			}
		}
		public object UEProgram
		{
			get
			{
				return Row[NameFactory.uch_Zadanie.KlasyfUE_Program_pw_ID];
			}
			set
			{
				try
				{
					Row[NameFactory.uch_Zadanie.KlasyfUE_Program_pw_ID] = (Guid)value;
				}
				catch (InvalidCastException)
				{
					Row[NameFactory.uch_Zadanie.KlasyfUE_Program_pw_ID] = DBNull.Value;
				}
			}
		}
		public DataView SlownikUEPriorytetow
		{
			get
			{
				try
				{
					// An unset UEProgram fails the Guid cast, so the catch returns all priorities;
					// the action and scheme lists repeat this one level down.
					return Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajPriorytety((Guid)UEProgram);
				}
				catch (InvalidCastException)
				{
					return Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajPriorytety();
				}
			}
		}
		public object UEPriorytet
		{
			get
			{
				return Row[NameFactory.uch_Zadanie.KlasyfUE_Priorytet_pw_ID];
			}
			set
			{
				try
				{
					Row[NameFactory.uch_Zadanie.KlasyfUE_Priorytet_pw_ID] = (Guid)value;
				}
				catch (InvalidCastException)
				{
					Row[NameFactory.uch_Zadanie.KlasyfUE_Priorytet_pw_ID] = DBNull.Value;
				}
			}
		}
		public DataView SlownikUEDzialan
		{
			get
			{
				try
				{
					return Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajDzialania((Guid)UEPriorytet);
				}
				catch (InvalidCastException)
				{
					return Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajDzialania();
				}
			}
		}
		public object UEDzialanie
		{
			get
			{
				return Row[NameFactory.uch_Zadanie.KlasyfUE_Dzialanie_pw_ID];
			}
			set
			{
				try
				{
					Row[NameFactory.uch_Zadanie.KlasyfUE_Dzialanie_pw_ID] = (Guid)value;
				}
				catch (InvalidCastException)
				{
					Row[NameFactory.uch_Zadanie.KlasyfUE_Dzialanie_pw_ID] = DBNull.Value;
				}
			}
		}
		public DataView SlownikUESchematow
		{
			get
			{
				try
				{
					return Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSchematy((Guid)UEDzialanie);
				}
				catch (InvalidCastException)
				{
					return Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSchematy();
				}
			}
		}
		public object UESchemat
		{
			get
			{
				return Row[NameFactory.uch_Zadanie.KlasyfUE_Schemat_pw_ID];
			}
			set
			{
				try
				{
					Row[NameFactory.uch_Zadanie.KlasyfUE_Schemat_pw_ID] = (Guid)value;
				}
				catch (InvalidCastException)
				{
					Row[NameFactory.uch_Zadanie.KlasyfUE_Schemat_pw_ID] = DBNull.Value;
				}
			}
		}

		public DataView SlownikDzialy
		{
			get
			{
				return Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajDzialy();
			}
		}
		/// <summary>
		/// The ID and its symbol are written together so DzialKod, which filters SlownikRozdzialy,
		/// always matches the selected section; a non-Guid value clears both.
		/// </summary>
		public object DzialID
		{
			get
			{
				return Row[NameFactory.uch_Zadanie.dz_ID];
			}
			set
			{
				try
				{
					Row[NameFactory.uch_Zadanie.dz_ID] = (Guid)value;
					Row[NameFactory.uch_Zadanie.dzial] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolDzialu((Guid)value);
				}
				catch (InvalidCastException)
				{
					Row[NameFactory.uch_Zadanie.dz_ID] = DBNull.Value;
					Row[NameFactory.uch_Zadanie.dzial] = DBNull.Value;
				}
			}
		}

		public string DzialKod
		{
			get
			{
				return Row[NameFactory.uch_Zadanie.dzial].ToString();
			}
		}

		public DataView SlownikRozdzialy
		{
			get
			{
				try
				{
					// Filtered by the stored section symbol; an unset section gives an empty
					// string here, not a cast error.
					return Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajRozdzialy(DzialKod);
				}
				catch (InvalidCastException)
				{
					return Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajRozdzialy();
				}
			}
		}
		/// <summary>
		/// Returns the stored chapter only if it is in the current chapter list, otherwise DBNull.
		/// If the section changes and the old chapter is not listed under the new one, the chapter
		/// reads as empty although the column still holds it.
		/// </summary>
		public object RozdzialID
		{
			get
			{
				DataView SR = SlownikRozdzialy;
				// DataView.Find searches the sort key, so the view must be sorted by roz_ID before
				// the lookup.
				SR.Sort = "roz_ID";
				Guid idRozdzialu = Guid.Empty;
				if ((Row[NameFactory.uch_Zadanie.roz_ID] != null)
					&& (Row[NameFactory.uch_Zadanie.roz_ID] != DBNull.Value)
					&& (Row[NameFactory.uch_Zadanie.roz_ID] != (object)string.Empty))
				{
					idRozdzialu = (Guid)Row[NameFactory.uch_Zadanie.roz_ID];
				}

				// An empty column searches for Guid.Empty, which is not expected in the list, so
				// DBNull comes back.
				if (SR.Find(idRozdzialu) >= 0)
					return Row[NameFactory.uch_Zadanie.roz_ID];

				return DBNull.Value;
			}
			set
			{
				try
				{
					Row[NameFactory.uch_Zadanie.roz_ID] = (Guid)value;
					// Stores the chapter symbol next to the ID; paragraph and financing setters do
					// the same with their symbols.
					Row[NameFactory.uch_Zadanie.rozdzial] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolRozdzialu((Guid)value);
				}
				catch (InvalidCastException)
				{
					Row[NameFactory.uch_Zadanie.roz_ID] = DBNull.Value;
					Row[NameFactory.uch_Zadanie.rozdzial] = DBNull.Value;
				}
			}
		}

		public string RozdzialKod
		{
			get
			{
				return Row[NameFactory.uch_Zadanie.rozdzial].ToString();
			}
		}

		/// <summary>
		/// Reads the code of the meta-dictionary that Typ belongs to and compares it with the Kod
		/// member names via nameof. Expenditure types get expenditure paragraphs, income types get
		/// income paragraphs, and anything else gets all of them.
		/// </summary>
		public DataView SlownikParagrafy
		{
			get
			{
				try
				{
					SlownikHelper slo = SlownikHelper.GetInstance(this.StanSlownikaNaDzien);
                    switch (slo.PodajPozycjeMetaSlownika(slo.PodajPozycjeSlownika(this.Typ).MetaSlownik)[NameFactory.ad_MetaSlownik.Kod].ToString())
					{
						case nameof(SlownikHelper.Kod.typyZadanWydatkowych):
							return Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajParagrafy(Klasyfikacja.TypParagrafu.wydatkowy);
						case nameof(SlownikHelper.Kod.typyZadanDochodowych):
							return Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajParagrafy(Klasyfikacja.TypParagrafu.dochodowy);
						default:
							return Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajParagrafy(Klasyfikacja.TypParagrafu.wszystkie);
					}
				}
				catch (InvalidCastException)
				{
					return Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajParagrafy(Klasyfikacja.TypParagrafu.wszystkie);
				}
			}
		}
		public object ParagrafID
		{
			get
			{
				return Row[NameFactory.uch_Zadanie.par_ID];
			}
			set
			{
				try
				{
					Row[NameFactory.uch_Zadanie.par_ID] = (Guid)value;
					Row[NameFactory.uch_Zadanie.paragraf] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolParagrafu((Guid)value);
				}
				catch (InvalidCastException)
				{
					Row[NameFactory.uch_Zadanie.par_ID] = DBNull.Value;
					Row[NameFactory.uch_Zadanie.paragraf] = DBNull.Value;
				}
			}
		}

		public string ParagrafKod
		{
			get
			{
				return Row[NameFactory.uch_Zadanie.paragraf].ToString();
			}
		}

		/// <summary>
		/// Same type-based choice as SlownikParagrafy, applied to financing entries.
		/// </summary>
		public DataView SlownikFinansowania
		{
			get
			{
				try
				{
					SlownikHelper slo = SlownikHelper.GetInstance(this.StanSlownikaNaDzien);
                    switch (slo.PodajPozycjeMetaSlownika(slo.PodajPozycjeSlownika(this.Typ).MetaSlownik)[NameFactory.ad_MetaSlownik.Kod].ToString())
					{
						case nameof(SlownikHelper.Kod.typyZadanWydatkowych):
							return Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajFinansowania(Klasyfikacja.Finansowanie.wydatkow);
						case nameof(SlownikHelper.Kod.typyZadanDochodowych):
							return Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajFinansowania(Klasyfikacja.Finansowanie.dochodow);
						default:
							return Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajFinansowania(Klasyfikacja.Finansowanie.wszystkich);
					}
				}
				catch (InvalidCastException)
				{
					return Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajFinansowania(Klasyfikacja.Finansowanie.wszystkich);
				}
			}
		}
		public object FinansowanieID
		{
			get
			{
				return Row[NameFactory.uch_Zadanie.fp_ID];
			}
			set
			{
				try
				{
					Row[NameFactory.uch_Zadanie.fp_ID] = (Guid)value;
					Row[NameFactory.uch_Zadanie.finpar] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolFinansowania((Guid)value);
				}
				catch (InvalidCastException)
				{
					Row[NameFactory.uch_Zadanie.fp_ID] = DBNull.Value;
					Row[NameFactory.uch_Zadanie.finpar] = DBNull.Value;
				}
			}
		}

		public string FinansowanieKod
		{
			get
			{
				return Row[NameFactory.uch_Zadanie.finpar].ToString();
			}
		}

		/// <summary>
		/// Constant false; WystZU_Dostepne below does the same for its flag.
		/// </summary>
		public bool WystWPI_Dostepne
		{
			get
			{
				return false;
			}
		}
		public bool WystWPI
		{
			get
			{
				// Convert.ToBoolean of DBNull throws, which is why the constructor sets all three
				// flags on new objects.
				return Convert.ToBoolean(Row[NameFactory.uch_Zadanie.WystWPI]);
			}
			set
			{
				Row[NameFactory.uch_Zadanie.WystWPI] = value;
			}
		}
		public bool WystZI
		{
			get
			{
				return Convert.ToBoolean(Row[NameFactory.uch_Zadanie.WystZI]);
			}
			set
			{
				Row[NameFactory.uch_Zadanie.WystZI] = value;
			}
		}

		public bool WystZU_Dostepne
		{
			get
			{
				return false;
			}
		}
		public bool WystZU
		{
			get
			{
				return Convert.ToBoolean(Row[NameFactory.uch_Zadanie.WystZU]);
			}
			set
			{
				Row[NameFactory.uch_Zadanie.WystZU] = value;
			}
		}


		public object WartoscCalkowita
		{
			get
			{
				return Row[NameFactory.uch_Zadanie.WartoscCalkowita];
			}
			set
			{
				// DBNull leaves the stored value unchanged instead of clearing it. Text that
				// Convert.ToDecimal cannot parse clears the column, and other exceptions
				// propagate.
				try
				{
					if (value != DBNull.Value)
						Row[NameFactory.uch_Zadanie.WartoscCalkowita] = Convert.ToDecimal(value);
				}
				catch (FormatException)
				{
					Row[NameFactory.uch_Zadanie.WartoscCalkowita] = DBNull.Value;
				}
			}
		}
		public int RokOd
		{
			get
			{
				return Convert.ToInt32(Row[NameFactory.uch_Zadanie.RokOd]);
			}
			set
			{
				// The dictionary date is moved first, so every lookup after a start-year change
				// uses that year's dictionaries; RokOd = Y gives 1 January of Y.
				this.StanSlownikaNaDzien = new DateTime(value, 1, 1);
				AbstractDomainClass.onProgressChanged();
				Row[NameFactory.uch_Zadanie.RokOd] = value;
			}
		}

		public object RokDo
		{
			get
			{
				return Row[NameFactory.uch_Zadanie.RokDo];
			}
			set
			{
				Row[NameFactory.uch_Zadanie.RokDo] = value;
			}
		}

		/// <summary>
		/// Same RIO rule as CzyMoznaUsunacDlaTegoPoziomu.
		/// </summary>
		public bool RokDoEnabled
		{
			get
			{
                if (Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.RIO && !CzyPoziomRIO)
					return false;

				return true;
			}
		}

		public object RokZamkniecia
		{
			get
			{
				return Row[NameFactory.uch_Zadanie.RokZamkniecia];
			}
			set
			{
				Row[NameFactory.uch_Zadanie.RokZamkniecia] = value;
			}
		}

		public bool RokZamknieciaEdytowalny
		{
			get
			{
				// A new row has no Original version, so reading it would throw; new objects return
				// true before that read.
				if (this.IsNew)
					return true;

				// Compares the last loaded or accepted value, not the current edit, so a closing
				// year typed in this session stays editable until it is saved.
				return (this.Row[NameFactory.uch_Zadanie.RokZamkniecia, DataRowVersion.Original] == System.DBNull.Value);
			}
		}

        public override bool ReadOnly
        {
            get
            {
				return base.ReadOnly;
            }
        }
        
		/// <summary>
		/// Passes empty type and level; for a new object the empty type makes the other constructor
		/// throw.
		/// </summary>
		public Zadanie(Guid ID)
			: this(ID, Guid.Empty, Guid.Empty)
		{ }

		public Zadanie(Guid ID, Guid typID, Guid poziom)
			: base(ID, new DBZadanie())
		{
			// Both lists use the undated SlownikHelper instance, because StanSlownikaNaDzien is
			// set further down.
			typyJednostek = new ArrayList();
			typyJednostek.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "W")); //Wlasna
			typyJednostek.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "P")); //Podwladna
			typyJednostek.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "G")); //Podwladna GU
			typyJednostek.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "M")); //Podwladna MU
			typyJednostek.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "Z"));  //Zewnetrzna

			typyJO = new ArrayList();
			typyJO.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "JB")); //Jednostka budzetowa
			typyJO.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "ZB")); //Zakład budżetowy
			typyJO.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "GP")); //Gospodarstwo pomocnicze
			typyJO.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "SS")); //Samodzielne stanowisko
			typyJO.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "FC")); //Fundusz celowy
			typyJO.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "RDW")); //RDW
			typyJO.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "ORG")); //ORGAN-KO
            typyJO.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "JP")); //Jednostka pomocnicza

			// New objects must get a type and are given defaults. Existing ones only align the
			// dictionary date with their stored start year.
			if (CzyNowy)
			{
				if (typID == Guid.Empty)
					throw new Exception("Nie podano typu zadania wydatkowego.");

				Typ = typID;

				WystWPI = false;
				// The investment flag defaults to whether the type is an investment task.
				WystZI = CzyZadanieInwestycyjne;
				WystZU = false;
				// Set before the unit and the SlownikJO and SlownikProgramow lookups, so the
				// auto-selection uses the current year's dictionaries.
				RokOd = DateTime.Now.Year;
                Poziom = poziom;
				JednostkaID = Licencja.Instance.JstID;
				// Must be set before SlownikJO and SlownikProgramow are read, since both filter by
				// this unit.
				JednostkaConstID = Licencja.Instance.ConstID;

				// Only one possible organizational unit means it is selected automatically,
				// filling both its constant ID and its row ID.
				if (DostepneJO && SlownikJO.Count == 1)
				{
					JOConstID = SlownikJO[0][NameFactory.ad_Jednostka.ConstID];
					JOID = SlownikJO[0][NameFactory.ad_Jednostka.ID];
				}

				if (this.WidokRozszerzony && SlownikProgramow.Count == 1)
					Program = SlownikProgramow[0][NameFactory.uch_Program.ID];
			}
			else
			{
				// Convert.ToInt32 of a DBNull start year throws here.
				this.StanSlownikaNaDzien = new DateTime(this.RokOd, 1, 1);
			}
		}


		/// <summary>
		/// Clears ErrorList, then each failed check adds an Error tagged with the property name so
		/// the form can mark that field. Returns true only with no errors and, when a closing year
		/// is being set, only after the user confirms.
		/// </summary>
		public override bool WeryfikujDane()
		{
			ErrorList.Clear();

			// This fills in the unit id from the constant id. The check counts SlownikJO,
			// and the value is read from SlownikJO.
			if (JOConstID != DBNull.Value && Row[NameFactory.uch_Zadanie.JO_jst_ID] == DBNull.Value && SlownikJO.Count == 1)
				JOID = SlownikJO[0][NameFactory.ad_Jednostka.ID];
        
			if (Nazwa == string.Empty)
				ErrorList.Add(new Error("Podaj nazwę", "Nazwa"));

			// The unit must be a boxed Guid; DBNull and any other type both fail.
			if (JednostkaConstID == DBNull.Value || !(JednostkaConstID is Guid))
				ErrorList.Add(new Error("Podaj jednostkę", "JednostkaConstID"));

			if (JOConstID != DBNull.Value && !(JOConstID is Guid))
				ErrorList.Add(new Error("Podaj jednostkę organizacyjną", "JOConstID"));

			 // Symbol uniqueness is checked only outside an RIO licence. A non-null result means
			 // another task with this type and unit already uses the symbol; the object's own ID
			 // is passed, presumably so it does not match itself.
			 if ((Licencja.Instance.TypJednostki != Licencja.TypJednostkiEnum.RIO)
			 && (((DBZadanie)dbWrapper).SprawdzCzyIstniejeSymbol(this.Symbol, this.Typ, ID, this.JednostkaConstID) != null))
			 {
				 ErrorList.Add(new Error("Zadanie o takim symbolu już znajduje się w bazie", "Symbol"));
			 }

			// Amounts above 999999999 are rejected; DBNull skips the check.
			if (WartoscCalkowita != DBNull.Value && (decimal)WartoscCalkowita > 999999999)
				ErrorList.Add(new Error("Za duża wartość", "WartoscCalkowita"));

			// A closing year needs an end year.
			if (RokDo == DBNull.Value &&
				RokZamkniecia != DBNull.Value)
				ErrorList.Add(new Error("'Rok zamknięcia' nie możne być wprowadzony gdy pole 'Rok do' jest puste.", "RokZamkniecia"));

			// Required gap between end year and closing year: with RokDo = N, a closing year not
			// yet saved must be at least N+2, while an already saved one needs only N+1.
			int tempDif = 2;
			if (!this.RokZamknieciaEdytowalny)
				tempDif = 1;

			if (RokDo != DBNull.Value &&
				RokZamkniecia != DBNull.Value &&
				(int)RokZamkniecia < (int)RokDo + tempDif)
			{
				ErrorList.Add(new Error(string.Format("'Rok do' nie możne być większy od pola 'Rok zamknięcia' -{0}.", tempDif), "RokDo"));
				ErrorList.Add(new Error(string.Format("'Rok zamknięcia' nie możne być mniejszy od pola 'Rok do' +{0}.", tempDif), "RokZamkniecia"));
			}

			// The irreversible-closure warning appears only when every other check has passed. Any
			// answer other than Yes returns false with ErrorList still empty.
			if (ErrorList.Count == 0 &&
				RokZamkniecia != DBNull.Value &&
				this.RokZamknieciaEdytowalny)
			{
				if (onDomainDialog("UWAGA! Ustawienie roku zamknięcia jest nieodwracalne po zapisaniu, a zadanie zostanie zablokowane do edycji. Czy kontynuować ?", DomainDialog.MessageType.question) != DomainDialog.Result.Yes)
					return false;
			}
			return ErrorList.Count == 0;
		}


		public void Usun()
		{
			// The event arguments are built while the row is still intact; the event fires only
			// after ZapiszDoBazy returns, so an exception while saving leaves it unraised.
			DomainObjectChangedEventArgs dbargs = new DomainObjectChangedEventArgs(ID, DomainObjectChangedEventArgs.ActionType.deleted, this);
			Row.Delete();
			ZapiszDoBazy();

			OnDatabaseChanged(dbargs);
		}

		public override void OnDatabaseChanged(DomainObjectChangedEventArgs dbargs)
		{
			// The static event passes this instance as sender, then onPropertyChanged runs whether
			// or not anyone subscribed.
			if (Zadanie.DatabaseChanged != null)
				Zadanie.DatabaseChanged(this, dbargs);
			onPropertyChanged();
		}
	}
}
