/*
 * Exposes one planning document's data row as typed properties, adds validation errors to the
 * document's ErrorList, and derives section visibility and read-only flags from the document's
 * category, type, status and licence. Most setters first clear any earlier error for their
 * property, then write the column, mapping null to DBNull and back for dates and optional
 * references. Changing the category, budget year, unit or dictionary date sets off further work:
 * the layout, the level of detail, dictionaries, attachments and WPF settings are set up again.
 * Attachment selections are held as a bit mask, so removing one attachment is detected from the
 * numeric drop and can delete that attachment's data.
 */
using System;
using Model.Administracja;
using Model.Common;
using Model.UchwalyWPF;
using DBWrapper;
using System.Data;

namespace Model.Uchwaly
{
	public partial class Dokument : Element, ISkladnikPaczkiKom, IObiektWeryfikowalny
	{
        #region publiczne

        /// <summary>
        /// Reads and writes the status dictionary ID column directly; the getter's cast throws if
        /// the column holds DBNull, so a status must be set before it is read.
        /// </summary>
        public Guid Status
        {
            get { return (Guid)Row[NameFactory.uch_Plan.Status_slo_ID]; }
            set
            {
                Row[NameFactory.uch_Plan.Status_slo_ID] = value;
            }
        }

        /// <summary>
        /// Holds the status attribute as a 64-bit value; the getter's cast needs the column to be
        /// non-null.
        /// </summary>
        public Int64 StatusAtrybut
        {
            get { return (Int64)Row[NameFactory.uch_Plan.StatusAtrybut]; }
            set { Row[NameFactory.uch_Plan.StatusAtrybut] = value; }
        }

		/// <summary>
		/// Wspraw.
		/// </summary>
		public string WSprawie
		{
			// An empty column is turned into a string by ConvertDBNullToStr instead of being
			// returned as DBNull.
			get { return Utils.ConvertDBNullToStr(Row[NameFactory.uch_Plan.WSprawie]); }
            set { Row[NameFactory.uch_Plan.WSprawie] = value; }
		}

		public string Opis
		{
			get { return Utils.ConvertDBNullToStr(Row[NameFactory.uch_Plan.Opis]); }
			set { Row[NameFactory.uch_Plan.Opis] = value; }
		}

        /// <summary>
        /// Uwaga RIO - tekst
        /// </summary>
        public object UwagaRIO
        {
            // Returns the raw column value, so callers may get DBNull when no RIO remark is
            // stored.
            get { return Row[NameFactory.uch_Plan.UwagaRio]; }
            set
            {
                // Any value that CzyNull treats as null is stored as DBNull, so the column never
                // holds that value itself.
                if (CzyNull(value))
                    Row[NameFactory.uch_Plan.UwagaRio] = DBNull.Value;
                else
                    Row[NameFactory.uch_Plan.UwagaRio] = value;
            }
        }
		
		public object WynikNadzoru
		{
			get { return Row[NameFactory.uch_Plan.WynikNadzoru_slo_ID]; }
			set 
            {
                // Removes the validation error stored under this property name, so a field flagged
                // earlier stops being marked once the user picks a value.
                ErrorList.ClearErrorForProperty("WynikNadzoru");
                Row[NameFactory.uch_Plan.WynikNadzoru_slo_ID] = value; 
            }
		}

		public object WynikOpiniowania
		{
			get { return Row[NameFactory.uch_Plan.WynikOpiniowania_slo_ID]; }
            set
            {
                // Same pattern as WynikNadzoru: the old error for the field is removed before the
                // new dictionary ID is written.
                ErrorList.ClearErrorForProperty("WynikOpiniowania");
                Row[NameFactory.uch_Plan.WynikOpiniowania_slo_ID] = value; 
            }
		}

		public object DataRozstrzygniecia
		{
            // Maps DBNull to null so bindings and callers see a plain null for an empty date; the
            // setter does the reverse.
            get { return Row[NameFactory.uch_Plan.DataRozstrzygniecia] != DBNull.Value ? Row[NameFactory.uch_Plan.DataRozstrzygniecia] : null; }
            set
            {
                ErrorList.ClearErrorForProperty("DataRozstrzygniecia");
                if (value != null)
                    Row[NameFactory.uch_Plan.DataRozstrzygniecia] = value;
                else
                    Row[NameFactory.uch_Plan.DataRozstrzygniecia] = DBNull.Value;
            }
		}

		/// <summary>
		/// wprowadzenie numeru rozstrzygniecia.
		/// </summary>
		public string NumerRozstrzygniecia
		{
            // Reads through ConvertDBNullToStr, so an empty number comes back as a string rather
            // than DBNull.
            get { return Utils.ConvertDBNullToStr(Row[NameFactory.uch_Plan.NumerRozstrzygniecia]); }
            set
            {
                ErrorList.ClearErrorForProperty("NumerRozstrzygniecia");
                Row[NameFactory.uch_Plan.NumerRozstrzygniecia] = value;
            }
		}
		
		public string NumerKolejnyZRej
		{
            // Like NumerRozstrzygniecia: DBNull is turned into a string on read, and any old error
            // is cleared on write.
            get { return Utils.ConvertDBNullToStr(Row[NameFactory.uch_Plan.NumerKolejnyZRej]); }
            set
            {
                ErrorList.ClearErrorForProperty("NumerKolejnyZRej");
                Row[NameFactory.uch_Plan.NumerKolejnyZRej] = value;
            }
		}

		public object DataPrzekKolegiantowi
		{
			// Same null and DBNull mapping as DataRozstrzygniecia: an empty column reads as null,
			// and writing null stores DBNull.
			get { return Row[NameFactory.uch_Plan.DataPrzekKolegiantowi] != DBNull.Value ? Row[NameFactory.uch_Plan.DataPrzekKolegiantowi] : null; }
			set 
            {
                ErrorList.ClearErrorForProperty("DataPrzekKolegiantowi");
                if (value != null)
                    Row[NameFactory.uch_Plan.DataPrzekKolegiantowi] = value;
                else
                    Row[NameFactory.uch_Plan.DataPrzekKolegiantowi] = DBNull.Value;
            }
		}

		/// <summary>
		/// Wprowadzenie imienia i nazwiska kolegianta podpisujacego ocene.
		/// </summary>
		public string KolegiantPodpisujacyOcene
		{
            get { return Utils.ConvertDBNullToStr(Row[NameFactory.uch_Plan.KolegiantPodpisujacyOcene]); }
            set
            {
                ErrorList.ClearErrorForProperty("KolegiantPodpisujacyOcene");
                Row[NameFactory.uch_Plan.KolegiantPodpisujacyOcene] = value;
            }
		}
		
		/// <summary>
		/// Uses the same null and DBNull mapping as the other optional dates in this class.
		/// </summary>
		public object DataWszczeciaPostepowania
		{
			get { return Row[NameFactory.uch_Plan.DataWszczeciaPostepowania] != DBNull.Value ? Row[NameFactory.uch_Plan.DataWszczeciaPostepowania] : null; }
			set 
            {
                ErrorList.ClearErrorForProperty("DataWszczeciaPostepowania");
                if (value != null)
                    Row[NameFactory.uch_Plan.DataWszczeciaPostepowania] = value;
                else
                    Row[NameFactory.uch_Plan.DataWszczeciaPostepowania] = DBNull.Value;
            }
		}

		/// <summary>
		/// String numeru uchwały kolegium izby
		/// </summary>
		public string NumerUchwalyKolegium
		{
			get { return Utils.ConvertDBNullToStr(Row[NameFactory.uch_Plan.NumerUchwalyKolegium]); }
			set 
            {
                ErrorList.ClearErrorForProperty("NumerUchwalyKolegium");
                Row[NameFactory.uch_Plan.NumerUchwalyKolegium] = value;
            }
		}

		/// <summary>
		/// Obsługuje też wartości tekstowe - dla nieznanej kategorii przyjmowana jest wartość tekstowa
		/// </summary>
		public object Kategoria
		{
			// May return a Guid, DBNull, or a string typed by the user, because the setter stores
			// unrecognised text as it is.
			get { return Row[NameFactory.uch_Plan.Kategoria_slo_ID]; }
			set 
            {
                ErrorList.ClearErrorForProperty("Kategoria");
                // Text means the user typed something that doesn't match a dictionary entry: an
                // error is added, the text is still stored so it shows in the editor, and none of
                // the setup below runs.
                if (value is string)
                {
                    ErrorList.Add(new Error("Wybierz właściwą kategorię", "Kategoria"));
                    Row[NameFactory.uch_Plan.Kategoria_slo_ID] = value;
                }
                else
                {
                    // The column must be written before the steps below, because
                    // NiepelnaSzczegolowoscAllowed and the WPF checks read Kategoria back from the
                    // row.
                    Row[NameFactory.uch_Plan.Kategoria_slo_ID] = value;
                    // A category that doesn't allow reduced detail forces full detail; if it
                    // allows reduced detail and a layout is loaded, the layout's setting wins;
                    // otherwise the flag is left as it was.
                    if(!NiepelnaSzczegolowoscAllowed)
                    {
                        PelnaSzczegolowosc = true;
                    }
                    else if (_ukladDokumentu != null && NiepelnaSzczegolowoscAllowed)
                    {
                        PelnaSzczegolowosc = UkladDokumentu.UchwalyPelnaSzczegolowosc;
                    }

                    // Rebuilds everything that depends on the category, in this order: listeners
                    // are notified, then the available attachments, bodies, category-dependent
                    // values, status manager and regulations dictionary are set up again.
                    OnMozeUszczegolawiacInneDokumentyChanged();
                    ustawDostepneZalaczniki();
                    ustawSlownikOrganow();
                    ustawWartosciZaleznOdKategorii();
                    ustawStatusManager();
                    ustawSlowniRozporzadzen();
                    //jeśli dokument jest nadkategorii WPF lub SWPF - zrób odpowiednie rzeczy
                    if (CzyNadkategoriaWPF || CzyNadkategoriaSymulacjaWPF)
                    {
                        //spraw by prawa domyślne odpowiadały domenie WPF
                        PrawaDomain = DBWrapper.ACL.WPF_Dokument.Domain;
                        // A regulation is looked up only when an entry date exists and no
                        // regulation is stored yet, so a regulation chosen earlier is kept.
                        if (this.DataWejscia is DateTime)
                        {
                            if (RozporzadzenieID == null || RozporzadzenieID == DBNull.Value)
                                UstalRozporzadzenie();
                        }
                        // Default attachments are ticked only for a new document that is not being
                        // imported, so imported or saved documents keep their own attachment
                        // selection.
                        if (IsNew && !_trybImportuDokumentu)
                        {
                            ZaznaczDomyslneZalacznik();
                            if(CzyDokumentZmieniajacy)
                            {
                                ZaladujWszystkieZalaczniki();
                                // A changing document takes the average-selection number, date and
                                // seven-year flag from the document it changes, so both documents
                                // start out with the same choice.
                                if (PoprzedniDokument != null && CzyDostepnyWyborSredniej)
                                {
                                    WyborSredniejNumer = PoprzedniDokument.WyborSredniejNumer;
                                    WyborSredniejData = PoprzedniDokument.WyborSredniejData;
                                    WyborSredniejSiedmioletniej = PoprzedniDokument.WyborSredniejSiedmioletniej;
                                }

                                ((KolekcjaZalacznikow["WPF"] ?? Zalacznik.MakeConcrete(this, "WPF")) as WPF).InicjujDlaFormatki(true);
                                // The `??` reuses an existing WPF attachment or creates one before
                                // initialising it; the projects attachment is always created here
                                // and then initialised through WPFPrzedsiewziecia.
                                Zalacznik.MakeConcrete(this, "PrzedsiewzieciaWPF");
                                (WPFPrzedsiewziecia as WPFPrzedsiewziecia).InicjujDlaFormatki(true);
                            }
                        }
                    }
                }

			}
		}
		
		/// <summary>
		/// Holds the selected attachments as a bit mask, one dictionary bit value per attachment; a
		/// smaller new value means at least one bit was cleared.
		/// </summary>
		public long Zalaczniki
		{
			get { return Convert.ToInt64(Row[NameFactory.uch_Plan.Zalaczniki]); }
			set 
            {
                // The removal handling runs only when a stored mask exists and the new mask is
                // numerically lower; adding attachments or a first write goes straight to the
                // column.
                if ((Row[NameFactory.uch_Plan.Zalaczniki] != DBNull.Value) && ((Int64)Row[NameFactory.uch_Plan.Zalaczniki] > value))
                {
                    // If the user does not confirm, the row is left unchanged and listeners are
                    // still notified, so a bound view can re-read the old selection.
                    if (onDomainDialog("Czy na pewno usunąć ten załącznik?", DomainDialog.MessageType.question) != DomainDialog.Result.Yes)
                    {
   				        OnZaznaczoneZalacznikiChanged();
                        return;
                    }
                    // The difference equals one attachment's bit value only when a single
                    // attachment is removed. Example: old mask 6 and new mask 2 give 4, which is
                    // matched against the WPF and projects entries and against SloZalaczniki.
                    Int64 roznica = ((Int64)Row[NameFactory.uch_Plan.Zalaczniki] - value);

                    if (roznica == SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "WPF").WartoscBitowa)
                    {
                        // Separate events tell subscribers that the WPF attachment or the projects
                        // attachment was removed, before its data is deleted below.
                        if (SkasowanoZalacznikWpf != null)
                            SkasowanoZalacznikWpf(this, new EventArgs());
                    }
                    
                    if (roznica == SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "PrzedsiewzieciaWPF").WartoscBitowa)
                    {
                        if (SkasowanoZalacznikPrzedsiewziec != null)
                            SkasowanoZalacznikPrzedsiewziec(this, new EventArgs());
                    }

                    Guid idsloZalaczniki = Guid.Empty;
                    // Finds the dictionary row whose bit value equals the difference; if none
                    // matches, the ID stays Guid.Empty.
                    foreach(DataRowView wiersz in SloZalaczniki)
                    {
                        if ((Int64)wiersz[NameFactory.ad_Slownik.WartoscBitowa] == roznica)
                        {
                            idsloZalaczniki = (Guid)wiersz[NameFactory.ad_Slownik.ID];
                        }
                    }

                    // When czyZalacznikZablokowany returns true, the attachment is loaded and its
                    // stored data deleted before the mask is written. When it returns false, the
                    // removal is abandoned and the mask keeps its old value.
                    if (czyZalacznikZablokowany(idsloZalaczniki))
                    {
                        try
                        {
                            // The attachment has to be loaded before PodajZalacznik can return it,
                            // so these two calls must stay in this order.
                            ZaladujZalacznik(idsloZalaczniki);
                            // A new document the user chose not to save yet gives no attachment and
                            // has no stored data to delete.
                            Zalacznik zalacznik = PodajZalacznik(idsloZalaczniki);
                            if (zalacznik != null)
                                zalacznik.KasujDane(); //wewnątrz załącznik sam kasuje dane i ich rekordy
                        }
                        catch(Exception)
                        {
                            throw;
                        }

                    }
                    else
                    {
   				        OnZaznaczoneZalacznikiChanged();
                        return;
                    }
			    }

                // Written only after all checks pass, and followed by a change notification so the
                // views reflect the new selection.
                Row[NameFactory.uch_Plan.Zalaczniki] = value;
 				OnZaznaczoneZalacznikiChanged();
            }
		}

        public long ZalacznikDruk
        {
            get
            {
                // konwersja z ulong nie jest dozwolona, dlatego konwersja przez stringa
                long val;
                // Reads the column by its literal name; when parsing fails, for example when the
                // column is empty, val is left at 0.
                long.TryParse(Row["pl_ZalacznikDruk"].ToString(), out val); return val;
            }
            set { Row["pl_ZalacznikDruk"] = value; }
        }


		
		/// <summary>
		/// Returns the attribute column as a 64-bit value; the getter's cast throws if the column
		/// is DBNull.
		/// </summary>
		public long Atrybut
		{
			get { return (Int64)Row[NameFactory.uch_Plan.Atrybut]; }
			set { Row[NameFactory.uch_Plan.Atrybut] = value; }
		}

		/// <summary>
		/// Setting the year also sets the entry date, picks a layout and renumbers the document, so
		/// it should be set before values that depend on these.
		/// </summary>
		public int RokBudzetowy
		{
			get { return (int)Row[NameFactory.uch_Plan.Rok]; }
			set
			{
				Row[NameFactory.uch_Plan.Rok] = value;

                // A future year gives January 1 of that year, a past year gives December 31 of
                // that year, and the current year gives today. The layout and the sequence number
                // are then worked out again for the new date.
                if (value > DateTime.Today.Year)
                    DataWejscia = new DateTime(value, 1, 1);
                else if (value < DateTime.Today.Year)
                    DataWejscia = new DateTime(value, 12, 31);
                else
                    DataWejscia = DateTime.Today;

                UstawUkladDokumentu();

                UstalNrKolejny(false);
			}
		}


		/// <summary>
		/// Returns null instead of DBNull when no unit is stored.
		/// </summary>
		public object JstID
		{
			get { return Row[NameFactory.uch_Plan.jst_ID] != DBNull.Value ? Row[NameFactory.uch_Plan.jst_ID] : null; }
			set
            {
                ErrorList.ClearErrorForProperty("JstID");
				// The raw value is stored first, even a typed string, so the editor keeps showing
				// what the user entered while an error is raised.
				Row[NameFactory.uch_Plan.jst_ID] = value;
                if (value is string)
                {
                    ErrorList.Add(new Error("Wybierz właściwą jednostkę", "JstID"));
                    _jednostka = null;
                    Row[NameFactory.uch_Plan.jstConstID] = DBNull.Value;
                }
                else if (value is Guid)
                {
                    // A Guid loads the unit and copies its constant ID into the row, so jst_ID and
                    // jstConstID stay paired.
                    _jednostka = new Jednostka((Guid)value);
                    Row[NameFactory.uch_Plan.jstConstID] = _jednostka.ConstID;
                }
                else
                {
                    _jednostka = null;
                    Row[NameFactory.uch_Plan.jstConstID] = DBNull.Value;
                }
                // Runs after both unit columns are updated, so UstawUkladDokumentu sees the new
                // unit.
                UstawUkladDokumentu();
            }
		}

        /// <summary>
        /// Sets the unit by its constant ID. The concrete unit ID is then looked up for the date in
        /// StanSlownikaNaDzien, so the same constant ID can resolve to a different record on a
        /// different date.
        /// </summary>
        public Object jstConstId
        {
            get { return Row[NameFactory.uch_Plan.jstConstID]; }
            set
            {
                ErrorList.ClearErrorForProperty("jstConstId");
                if (value is string)
                {
                    ErrorList.Add(new Error("Wybierz właściwą jednostkę", "jstConstId"));
                    _jednostka = null;
                    Row[NameFactory.uch_Plan.jst_ID] = DBNull.Value;
                    Row[NameFactory.uch_Plan.jstConstID] = DBNull.Value;
                }
                else if (value is Guid)
                {
                    // Unlike JstID, the unit is loaded as it stood on the dictionary date.
                    _jednostka = new Jednostka((Guid)value, StanSlownikaNaDzien);
                    // An empty unit means it did not exist on that date: both unit columns are
                    // cleared and an error is added, so the document has no unit.
                    if (_jednostka != null && !_jednostka.IsEmpty)
                    {
                        Row[NameFactory.uch_Plan.jst_ID] = _jednostka.ID;
                        Row[NameFactory.uch_Plan.jstConstID] = value;
                    }
                    else
                    {
                        Row[NameFactory.uch_Plan.jst_ID] = DBNull.Value;
                        Row[NameFactory.uch_Plan.jstConstID] = DBNull.Value;
                        ErrorList.Add(new Error("Wybrana jednostka nie istniała w momencie wejścia dokumentu w życie", "jstConstId"));
                    }
                }
                else
                {
                    _jednostka = null;
                    Row[NameFactory.uch_Plan.jst_ID] = DBNull.Value;
                    Row[NameFactory.uch_Plan.jstConstID] = DBNull.Value;
                }
                // As in JstID, the layout is chosen again after the unit columns are settled,
                // including the cleared case.
                UstawUkladDokumentu();
            }
        }
		/// <summary>
		/// GET PEŁNA SZCZEGÓŁOWOŚĆ DOMYŚLNIE
		/// SET PEŁNA SZCZEGÓŁOWOŚĆ DOMYŚLNIE
		/// </summary>
		public bool PelnaSzczegolowosc
		{
			get
			{ 
				// Direct cast: the column must hold a bool, and DBNull here throws.
				return (bool)Row[NameFactory.uch_Plan.PelnaSzczegolowosc];
			}
			set
			{
				Row[NameFactory.uch_Plan.PelnaSzczegolowosc] = value;
			}
		}

        /// <summary>
        /// Czy kategoria dokumentu dopuszcza niepełną szczegółowość
        /// </summary>
        public bool NiepelnaSzczegolowoscAllowed
        {
            get
            {
                // Takes the bit value of the "MozeWystepowacWNiepelnejSzczegolowosci" attribute
                // and ANDs it with the category's Atrybut2. Example: bit 4 and Atrybut2 6 give 4 >
                // 0, so true; Atrybut2 3 gives 0, so false.
                long atrybutNiepelnej = SlownikHelper.GetInstance().PodajWartoscBitowaPozycjiSlownika(SlownikHelper.Kod.atrybutyKategoriiDokumentowPlanistycznych, "MozeWystepowacWNiepelnejSzczegolowosci");
                // Only a Guid category is checked; null, DBNull or typed text gives false.
                if (Kategoria != null && Kategoria != DBNull.Value && Kategoria is Guid
                    && (atrybutNiepelnej & SlownikHelper.GetInstance().PodajAtrybut2PozycjiSlownika((Guid)Kategoria)) > 0)
                    return true;

                return false;
            }
        }

		/// <summary>
		/// `new` hides the member of the same name in Element, so code holding this object as an
		/// Element reads the base member, not this column.
		/// </summary>
		public new decimal WartoscWydatkow
		{
			get { return (decimal)Row[NameFactory.uch_Plan.Wydatek]; }
			set { Row[NameFactory.uch_Plan.Wydatek] = value; }
		}
        /// <summary>
        /// Like WartoscWydatkow, `new` hides the base Element member, so which value is read
        /// depends on the reference's static type.
        /// </summary>
        public new decimal WartoscDochodow
        {
            get { return (decimal)Row[NameFactory.uch_Plan.Dochod]; }
            set { Row[NameFactory.uch_Plan.Dochod] = value; }
        }

        public decimal WartoscPrzychodow
        {
            get { return (decimal)Row[NameFactory.uch_Plan.Przychod]; }
            set { Row[NameFactory.uch_Plan.Przychod] = value; }
        }
        public decimal WartoscRozchodow
        {
            get { return (decimal)Row[NameFactory.uch_Plan.Rozchod]; }
            set { Row[NameFactory.uch_Plan.Rozchod] = value; }
        }
		public int Kolejnosc
		{
			get {
				return (int)Row[NameFactory.uch_Plan.Kolejnosc];
			}
			set
            {
                Row[NameFactory.uch_Plan.Kolejnosc] = value;
            }
		}

        /// <summary>
        /// Ostatni rok określający limit wydatków w WPF. Rok statysczny jeżeli mniejny niż docelowa wartość z pola "Rok budżetowy"
        /// </summary>
        public int OstRokLimituWydatkowWPF
        {
            get
            {
                // An empty column reads as 0, which matches the setter storing DBNull for 0.
                if (Row[NameFactory.uch_Plan.OstRokLimituWydatkowWPF] != DBNull.Value)
                    return Convert.ToInt16(Row[NameFactory.uch_Plan.OstRokLimituWydatkowWPF]);
                else
                    return 0;
            }
            set
            {
                ErrorList.ClearErrorForProperty("OstRokLimituWydatkowWPF");
                // Both 0 and 1 are stored as DBNull, so writing 1 and reading it back gives 0; any
                // other year is stored as given.
                if (value == 0 || value == 1)
                { Row[NameFactory.uch_Plan.OstRokLimituWydatkowWPF] = DBNull.Value; }
                else
                { Row[NameFactory.uch_Plan.OstRokLimituWydatkowWPF] = value; }
            }
        }

        /// <summary>
        /// Ostatni rok określający prognozę dłang w WPF. Rok statysczny jeżeli mniejny niż docelowa wartość z pola "Rok budżetowy"
        /// </summary>
        public int OstRokPrognozyDluguWPF
        {
            get
            {
                // Same handling as OstRokLimituWydatkowWPF: DBNull reads as 0.
                if (Row[NameFactory.uch_Plan.OstRokPrognozyDluguWPF] != DBNull.Value)
                    return Convert.ToInt16(Row[NameFactory.uch_Plan.OstRokPrognozyDluguWPF]);
                else
                    return 0;
            }
            set
            {
                ErrorList.ClearErrorForProperty("OstRokPrognozyDluguWPF");
                // As for the expenditure limit year, 0 and 1 clear the column, so neither value
                // survives a round trip.
                if (value == 0 || value == 1)
                { Row[NameFactory.uch_Plan.OstRokPrognozyDluguWPF] = DBNull.Value; }
                else
                { Row[NameFactory.uch_Plan.OstRokPrognozyDluguWPF] = value; }
            }
        }

        /// <summary>
        /// Identyfikator podstawy prawnej przeprowadzenia procedury naprawczej
        /// </summary>
        public Object PodstawaPrawnaProcNaprawczejWPF
        {
            get { return Row[NameFactory.uch_Plan.PodstawaPrawnaProcNaprawczejWPF]; }
            set
            {
                ErrorList.ClearErrorForProperty("PodstawaPrawnaProcNaprawczejWPF");
                // The new value is written before the original is read. The Original version comes
                // from the row's saved state, not from this write, so the check receives the last
                // saved value and the new one.
                Row[NameFactory.uch_Plan.PodstawaPrawnaProcNaprawczejWPF] = value;

                object oldValue = null;
                // A Detached row is not read for its original version, so oldValue stays null for
                // it.
                if (Row.RowState != DataRowState.Detached)
                    oldValue = Row[NameFactory.uch_Plan.PodstawaPrawnaProcNaprawczejWPF, DataRowVersion.Original];

                // The check runs only for a Guid; clearing the field or entering text skips it.
                if (value is Guid)
                    SprawdzPodstawaPrawnaProcNaprawczejWPF(oldValue, (Guid)value);
            }
        }

        public String NumerPismaSOP
        {
            get { return Utils.ConvertDBNullToStr(Row[NameFactory.uch_Plan.NumerPismaSOP]); }
            // Clears the field's error before storing, like the other editable fields.
            set { ErrorList.ClearErrorForProperty("NumerPismaSOP"); Row[NameFactory.uch_Plan.NumerPismaSOP] = value; }
        }

        public object DataPismaSOP
        {
            // Uses the same null and DBNull mapping as the other optional dates.
            get { return Row[NameFactory.uch_Plan.DataPismaSOP] != DBNull.Value ? Row[NameFactory.uch_Plan.DataPismaSOP] : null; }
            set
            {
                ErrorList.ClearErrorForProperty("DataPismaSOP");
                if (value != null)
                    Row[NameFactory.uch_Plan.DataPismaSOP] = value;
                else
                    Row[NameFactory.uch_Plan.DataPismaSOP] = DBNull.Value;
            }
        }

        public override DateTime StanSlownikaNaDzien
        {
            get
            {
                return base.StanSlownikaNaDzien;
            }
            set
            {
                // Assigning jstConstId to itself runs its setter again, so the unit is resolved
                // again for the new dictionary date. If the unit did not exist then, both unit
                // columns are cleared and an error is recorded.
                base.StanSlownikaNaDzien = value;
                jstConstId = jstConstId;
            }
        }

        public bool zaladowanyZXml 
        { get { return _zaladowanyZXml; } set { _zaladowanyZXml=value; } }

        /// <summary>
        /// Kolekcja załączników zawierająca załączniki danego dokumentu.
        /// </summary>	
        public KolekcjaZalacznikow KolekcjaZalacznikow
        {
            get
            {
                return _kolekcjaZalacznikow;
            }
            set
            {
                _kolekcjaZalacznikow = value;
            }
        }
        #endregion
        public DataTable DokumentyZwiazane
        {
            get { return _dokumentyZwiazane; }
            set { _dokumentyZwiazane = value; }
        }


        /// <summary>
        /// Informuje, czy dla bieżącego dokumentu istotna jest część Definicje Układów Dokumentu Planistycznego
        /// </summary>
        public bool CzyWymaganaDefinicjaUkladuDokumentu
        {
            get
            {
                // A layout definition is needed only for a known category that is outside both the
                // WPF and SWPF parent groups.
                return !(CzyNieznanaKategoria || CzyNadkategoriaWPF || CzyNadkategoriaSymulacjaWPF);
            }
        }

        /// <summary>
        /// Wskazuje na obiekt UkladuDokumentow dla bieżącego obiektu Dokument
        /// </summary>
        public UkladDokumentowPlanistycznych UkladDokumentu
        {
            get { return _ukladDokumentu; }
            set
            {
                _ukladDokumentu = value;
                // Keeps udp_ID in step with the object, writing DBNull when the layout is removed.
                _row[NameFactory.uch_Plan.udp_ID] = value != null ? (object)value.ID : DBNull.Value;

                //blokada PS w przypadku, gdy definicja układu dokumentu tego zabrania
                if (_ukladDokumentu != null && NiepelnaSzczegolowoscAllowed)
                {
                    PelnaSzczegolowosc = UkladDokumentu.UchwalyPelnaSzczegolowosc;
                }
            }
        }

        public object UkladDokumentuID
        {
            get 
            {
                // Reads the layout ID without loading the layout; DBNull is returned as null.
                return _row[NameFactory.uch_Plan.udp_ID] != DBNull.Value ? _row[NameFactory.uch_Plan.udp_ID] : null;
            }
            set 
            {
                // Writes only the ID column; _ukladDokumentu is not updated here, so
                // UkladDokumentu may still point to the earlier layout.
                if (value == null)
                    _row[NameFactory.uch_Plan.udp_ID] = DBNull.Value;
                else
                    _row[NameFactory.uch_Plan.udp_ID] = value;
            }
        }

        /// <summary>
        /// Guid pepłnionego tego samego rodzaju dokumentu
        /// </summary>
        public object Dotyczy_pl_ID
        {
            get { return _row[NameFactory.uch_Plan.Dotyczy_pl_ID]; }
            set 
            {
                _row[NameFactory.uch_Plan.Dotyczy_pl_ID] = value;
            }
        }

        /// <summary>
        /// Nazwa dokumentu zależnego/Dotyczy. Generowane w czasie działania programy i nie jest zapisywana do bazy.
        /// </summary>
        public String Dotyczy
        {
            get 
            {
                // No linked document gives an empty string; otherwise a new Dokument is built from
                // the stored ID on every read, and its name is not cached.
                if (Dotyczy_pl_ID == DBNull.Value)
                    return string.Empty;

                Dokument da = new Dokument((Guid)Dotyczy_pl_ID);
                return da.PobierzNazweBezJednostkiZWersja();
            }
        }

        public object RozporzadzenieID
        {
            get { return _row[NameFactory.uch_Plan.rzp_ID]; }
            set 
            {
                _row[NameFactory.uch_Plan.rzp_ID] = value;
                // Each regulation change refreshes the pattern description, including when the
                // value is cleared.
                OdswiezOpisWzorca();
            }
        }

        /// <summary>
        /// Czy wybrane rozporządznie umożliwia wybór średnisej
        /// </summary>
        public bool CzyRozporzadzenieUmozlwiaWyborSredniej
        {
            get;
            private set;
        }

        /// <summary>
        /// Obiekt klasy implementujący logikę informatora.
        /// </summary>
        public InformatorAbstract Informator
        {
            get
            {
                // On first access the income, expenditure, revenue and outflow attachments are
                // loaded, because the informator works on their position collections.
                if (_informator == null)
                {
                    ZaladujZalacznik(Model.Administracja.SlownikHelper.GetInstance().PodajPozycjeSlownika(Model.Administracja.SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "dochody").ID, true);
                    ZaladujZalacznik(Model.Administracja.SlownikHelper.GetInstance().PodajPozycjeSlownika(Model.Administracja.SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "wydatki").ID, true);
                    ZaladujZalacznik(Model.Administracja.SlownikHelper.GetInstance().PodajPozycjeSlownika(Model.Administracja.SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "przychody").ID, true);
                    ZaladujZalacznik(Model.Administracja.SlownikHelper.GetInstance().PodajPozycjeSlownika(Model.Administracja.SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "rozchody").ID, true);

                    //uzaleznienie od roku budzetowego
                    if (this.RokBudzetowy >= 2022)
                    {
                        _informator = new Informator2022(this);
                    }
                    else if (this.RokBudzetowy >= 2020)
                    {
                        _informator = new Informator2020(this);
                    }
                    else
                    {
                        _informator = new Informator(this);
                    }
                    // Every position collection that exists is subscribed to StanChanged, so any
                    // change to a position runs the informator's calculation again.
                    if (this.PozycjeDochod != null)
                    { this.PozycjeDochod.StanChanged +=new EventHandler(Pozycje_StanChanged); }

                    if (this.PozycjeWydatek != null)
                    { this.PozycjeWydatek.StanChanged += new EventHandler(Pozycje_StanChanged); }
                    if (this.PozycjeRozchod != null)
                    { this.PozycjeRozchod.StanChanged += new EventHandler(Pozycje_StanChanged); }

                    if (this.PozycjePrzychod != null)
                    { this.PozycjePrzychod.StanChanged += new EventHandler(Pozycje_StanChanged); }                    
                }

                // The calculation is started on every read, not only the first one, so each access
                // starts a new asynchronous run.
                _informator.PrzeliczAsynchronicznie();

                return _informator;
            }
            set
            {
                _informator = value;
            }

        }


        private void Pozycje_StanChanged(object sender, EventArgs e)
        {
            // Goes through the property getter, which starts the calculation and returns the
            // informator.
            this.Informator.PrzeliczAsynchronicznie();
        }

        public bool KolejnoscReadOnly
        {
            // Order and entry date lock together with the basic-data section.
            get { return SekcjaDanePodstawoweReadOnly; }
        }

        public bool DataWejsciaReadOnly
        {
            get { return SekcjaDanePodstawoweReadOnly; }
        }

        public bool SekcjaWpfWydrukCheckBoxReadOnly
        {
            get
            {
                // The inverse of the basic-data flag: the WPF print checkbox can be edited only
                // while basic data is locked.
                return !SekcjaDanePodstawoweReadOnly;
            }
        }



        public bool SekcjaDanePodstawoweReadOnly
        {
            // Locked when the status has the section-specific attribute or the general ReadOnly
            // attribute.
            get { return _statusManager.SprawdzAtrybut("SekcjaDanePodstawoweReadOnly") || _statusManager.SprawdzAtrybut("ReadOnly"); }
        }

        public bool SekcjaAtrybutyReadOnly
        {
            get { return _statusManager.SprawdzAtrybut("SekcjaAtrybutyReadOnly") || _statusManager.SprawdzAtrybut("ReadOnly"); }
        }

        public bool SekcjaRozstrzygniecieReadOnly
        {
            // Depends only on its own attribute; the general ReadOnly attribute does not lock this
            // section.
            get { return _statusManager.SprawdzAtrybut("SekcjaRozstrzygniecieReadOnly"); }
        }

        public bool SekcjaZalacznikiReadOnly
        {
            get { return _statusManager.SprawdzAtrybut("SekcjaZalacznikiReadOnly") || _statusManager.SprawdzAtrybut("ReadOnly"); }
        }

        public bool SekcjaOpisReadOnly
        {
            get { return _statusManager.SprawdzAtrybut("SekcjaOpisReadOnly") || _statusManager.SprawdzAtrybut("ReadOnly"); }
        }

        public bool SekcjaUwagiRIOReadOnly
        {
            get
            {
                // RIO remarks can be edited only under a RIO licence, and then only while the
                // status does not block editing remarks.
                if (Licencja.Instance.TypJednostki != Licencja.TypJednostkiEnum.RIO)
                    return true;
                else
                    return _statusManager.SprawdzAtrybut("StatusBlokujeMozliwoscEdycjiUwag");
            }
        }

        public bool SekcjaDokumentyPowiazaneReadOnly
        {
            get { return _statusManager.SprawdzAtrybut("SekcjaDokumentyPowiazaneReadOnly") || _statusManager.SprawdzAtrybut("ReadOnly"); }
        }

        public bool SignaturesReadOnly
        {
            // Signatures are read-only for MF and RIO licences (they receive the documents), whatever the status.
            get { return Model.Common.Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.MF || Model.Common.Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.RIO; }
        }

        public CechaManager StatusManager
        {
            get { return _statusManager; }
        }

        public DataView SloKategorie
        {
            get { return _sloKategorie; }
        }

        public DataView SloOrgany
        {
            get { return _sloOrgany; }
        }

        public DataView SloRozstrzygniecia
        {
            get { return _sloRozstrzygniecia; }
        }

        public DataView SloOpiniowania
        {
            get { return _sloOpiniowania; }
        }
        public DataView SloTypy
        {
            get { return _sloTypy; }
        }

        public DataView SloZalaczniki
        {
            get { return _sloZalaczniki; }
        }

        public DataView SloZaznaczoneJednostki
        {
            get { return _sloZaznaczoneJednostki; }
        }

        public DataView SloAtrybuty
        {
            get { return _sloAtrybuty; }
        }

        public DataView SloRozporzadzenia
        {
            get { return _sloRozporzadzenia; }
        }
        public DataView SloPodpisWiazacyPrawnie
        {
            get { return _sloPodpisWiazacyPrawnie; }
            
        }
        /// <summary>
        /// Słownik podstaw prawnych proc.naprawczej WPF
        /// </summary>
        public DataView SloPodstawyPrawnaProcNaprawczejWPF
        {
            get { return _sloPodstawyPrawnaProcNaprawczejWPF; }
        }

        public bool SekcjaRozstrzygniecieVisible
        {
            // Always false here, so this section is never shown regardless of status or category.
            get { return false; }
        }

        public bool SekcjaSOPWidoczna
        {
            // Fixed false, like SekcjaRozstrzygniecieVisible.
            get { return false; }
        }

        public bool SekcjaUwagiRIOWidoczna
        {
            get { return false; }
        }

        public bool CzyToProjekt
        {
            get
            {
                // A document is a draft when its type's dictionary code is "Projekt" or
                // "ProjektWPF"; the visibility and label properties below depend on it.
                SlownikHelper slow = SlownikHelper.Instance;

                if (slow.PodajPozycjeSlownika(Typ).Kod.ToString() == "Projekt"
                    || slow.PodajPozycjeSlownika(Typ).Kod.ToString() == "ProjektWPF")
                    return true;

                return false;
            }
        }

        public string SekcjaRozstrzygniecieOpis
        {
            get
            {
                // Drafts are labelled as an opinion result, adopted documents as a supervisory
                // decision.
                if (CzyToProjekt)
                    return "Wynik opiniowania";

                return "Rozstrzygnięcie nadzorcze";
            }
        }

        public bool SekcjaPodpisElektronicznyExpanded
        {
            get { return CzyObslugiwacPodpisElektroniczny; }
        }

        public bool WynikNadzoruVisible
        {
            // Supervision and opinion results are exclusive: exactly one of the two fields is
            // shown, depending on CzyToProjekt.
            get { return !CzyToProjekt; }
        }

        public bool WynikOpiniowaniaVisible
        {
            get { return CzyToProjekt; }
        }

        public bool SekcjaUchwalaWSprawieVisible
        {
            get { return false; }
        }

        /// <summary>
        /// Pole określa należenie danego dokumenty do nadkategoraii WPF
        /// </summary>
        public bool CzyNadkategoriaWPF
        {
            get
            {
                SlownikHelper slow = SlownikHelper.Instance;

                // Looks up the category, then its parent entry, and compares the parent's code
                // with "WPF"; an unknown category returns false before any lookup.
                return !CzyNieznanaKategoria &&
                        (string)slow.PodajPozycjeSlownika((Guid)slow.PodajPozycjeSlownika((Guid)Kategoria).NadrzednaPozycja).Kod == "WPF";
            }
        }

        public bool CzyNadkategoriaSymulacjaWPF
        {
            get
            {
                SlownikHelper slow = SlownikHelper.Instance;

                // Same lookup as CzyNadkategoriaWPF, comparing the parent code with "SWPF".
                return !CzyNieznanaKategoria &&
                        ((string)slow.PodajPozycjeSlownika((Guid)slow.PodajPozycjeSlownika((Guid)Kategoria).NadrzednaPozycja).Kod == "SWPF");
            }
        }

        /// <summary>
        /// Pole określa czy kategoria dokumentu została poprawnie przypisana (wartość istnieje)
        /// </summary>
        public bool CzyNieznanaKategoria
        {
            // Only null and DBNull count as unknown; a typed text value counts as known.
            get { return (Kategoria == null || Kategoria == DBNull.Value); }
        }

        public bool CzyObslugiwacPodpisElektroniczny
        {
            get
            {
                // WPF documents qualify from 2013 and SWPF documents from 2020. Example: an SWPF
                // document for 2015 gives false, and a WPF document for 2015 gives true.
                return (RokBudzetowy >= 2013 && CzyNadkategoriaWPF) || (RokBudzetowy >= 2020 && CzyNadkategoriaSymulacjaWPF);
            }
        }

        /// <summary>
        /// Określa czy dokument jest dokumentem zmieniającym
        /// </summary>
        public bool CzyDokumentZmieniajacy
        {
            get {
                // Only WPF-parent categories are checked; all other documents, SWPF included, are
                // not treated as changing.
                if(CzyNadkategoriaWPF)
                {
                    // The category's own code decides: an amendment, change or draft change of the
                    // WPF counts as changing.
                    string kod = (string)SlownikHelper.Instance.PodajPozycjeSlownika((Guid)Kategoria).Kod;
                    return kod == "AutopoprawkaWPF"
                                || kod == "ZmianaWPF"
                                || kod == "ProjektZmianyWPF";                 
                }
                return false;
            }
        }

    }
	
}
