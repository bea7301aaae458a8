/*
 * Part of the Dokument class that sets up a planning document. It loads the dictionary views the
 * document's fields choose from, picks the status dictionary and the defaults that depend on
 * category, year and WPF kind, and creates or drops attachment objects. Each attachment is keyed
 * by a dictionary code whose bit value is tested against the Zalaczniki bitmask, so
 * ZaladujZalacznik and WyczyscZalacznik act only on attachments the document has selected, unless
 * forced. Most dictionaries are read through SlownikHelper for the date in StanSlownikaNaDzien,
 * while available attachments use the dictionary as of January 1 of the budget year.
 * ustawStatusManager must run before UstawStatusPrzyPierwszymStworzeniuDokumentu, which uses the
 * manager it creates.
 */
using System;
using System.Data;
using DBWrapper;
using Model.Administracja;
using DBWrapper.NameFactory;
using DBWrapper.Uchwaly;
using System.Windows.Forms;
using Model.Komunikacja;
using Model.Common;
using Model.UchwalyWPF;
using DBWrapper.CommonRecords;
using Model.Druki;
using System.Collections;
using DBWrapper.UchwalyWPF;


namespace Model.Uchwaly
{
	public partial class Dokument : Element, ISkladnikPaczkiKom, IObiektWeryfikowalny
	{
		#region dodatkowe właściwości

		/// <summary>
		/// Creates the attachment object for a dictionary code only when force is set or the code's
		/// bit value is set in Zalaczniki. Example: with Zalaczniki = 6, a code whose WartoscBitowa
		/// is 4 passes (6 &amp; 4 = 4), and one with 1 does not. An object is created only while
		/// its property is still null, so an attachment that is already loaded keeps its data. A
		/// code not listed in the switch does nothing.
		/// </summary>
		public void ZaladujZalacznik(string kod, bool force)
		{
			long atrybutZalacznika = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, kod).WartoscBitowa;
			if(force || ((atrybutZalacznika & this.Zalaczniki) > 0))
				switch (kod)
				{
					case "PlanyFinansoweFunduszyCelowych":
						if(this.PozycjeFunduszCelowy==null)
						{
							// Every case follows this pattern: the new attachment gets this
							// document as its owner and is flagged WywolanyZDokumentu.
							this.PozycjeFunduszCelowy = new PozycjeFunduszCelowy(this);
							this.PozycjeFunduszCelowy.WywolanyZDokumentu = true;
						}
						break;
					case "PlanyFinansoweGospodarstwPomocniczych":
						if(this.PozycjeGospodarstwoPomocnicze == null)
						{
							this.PozycjeGospodarstwoPomocnicze = new PozycjeGospodarstwoPomocnicze(this);
							this.PozycjeGospodarstwoPomocnicze.WywolanyZDokumentu = true;
						}
						break;
					case "PlanyFinansoweZakladowBudzetowych":
						if (this.PozycjeZakladBudzetowy == null)
						{
							this.PozycjeZakladBudzetowy = new PozycjeZakladBudzetowy(this);
							this.PozycjeZakladBudzetowy.WywolanyZDokumentu = true;
						}
						break;
					case "PlanyFinansoweRachunkowDochodowWlasnych":
						if (this.PozycjeRachunekDochodowWlasnych == null)
						{
							this.PozycjeRachunekDochodowWlasnych= new PozycjeRachunekDochodowWlasnych(this);
							this.PozycjeRachunekDochodowWlasnych.WywolanyZDokumentu = true;
						}
						break;
					case "PlanyFinansoweRachunkowDochodowOswiatowych":
						if (this.PozycjeRachunekDochodowOswiatowych == null)
						{
							this.PozycjeRachunekDochodowOswiatowych = new PozycjeRachunekDochodowOswiatowych(this);
							this.PozycjeRachunekDochodowOswiatowych.WywolanyZDokumentu = true;
						}
						break;
					case "WydatkiInwestycyjne":
						if (this.PozycjeWydatekInwestycyjny == null)
						{
							this.PozycjeWydatekInwestycyjny = new PozycjeWydatekInwestycyjny(this);
							this.PozycjeWydatekInwestycyjny.WywolanyZDokumentu = true;
						}
						break;
                    case "WydatkiUnijne":
                        if (this.PozycjeWydatekUnijny == null)
                        {
                            this.PozycjeWydatekUnijny = new PozycjeWydatekUnijny(this);
                            this.PozycjeWydatekUnijny.WywolanyZDokumentu = true;
                        }
                        break;
                    case "Dochody":
						if (this.PozycjeDochod== null)
						{
							this.PozycjeDochod = new PozycjeDochod(this);
							this.PozycjeDochod.WywolanyZDokumentu = true;
						}
						break;
					case "CzescRegulacyjna":
						if (this.CzescRegulacyjna == null)
						{
							this.CzescRegulacyjna = new ZalacznikCzescRegulacyjna(this);
							this.CzescRegulacyjna.WywolanyZDokumentu = true;
						}
						break;
					case "Przychody":
						if (this.PozycjePrzychod == null)
						{
							this.PozycjePrzychod = new PozycjePrzychod(this);
							this.PozycjePrzychod.WywolanyZDokumentu = true;
						}
						break;
					case "Wydatki":
						if (this.PozycjeWydatek == null)
						{
							this.PozycjeWydatek = new PozycjeWydatek(this);
							this.PozycjeWydatek.WywolanyZDokumentu = true;
						}
						break;
					case "WPI":
						if (this.PozycjeWPI == null)
						{
							this.PozycjeWPI = new PozycjeWPI(this);
							this.PozycjeWPI.WywolanyZDokumentu = true;
						}
						break;
					case "Tekst":
						if (this.Tekst == null)
						{
							this.Tekst = new Tekst(this);
							this.Tekst.WywolanyZDokumentu = true;
						}
						break;
					case "Objasnienia":
						if (this.Objasnienia == null)
						{
							this.Objasnienia = new Objasnienia(this);
							this.Objasnienia.WywolanyZDokumentu = true;
						}
						break;
					case "PlanFinansowyDochodowNaZadaniaZlecone":
						if (this.PozycjePlanZZDochod == null)
						{
							this.PozycjePlanZZDochod = new PozycjeDochodZZ(this);
							this.PozycjePlanZZDochod.WywolanyZDokumentu = true;
						}
						break;
					case "PrognozaDlugu":
						if (this.PrognozaDlugu == null)
						{
							this.PrognozaDlugu = new PrognozaDlugu(this);
							this.PrognozaDlugu.WywolanyZDokumentu = true;
						}
						break;
					case "Rozchody":
						if (this.PozycjeRozchod == null)
						{
							this.PozycjeRozchod = new PozycjeRozchod(this);
							this.PozycjeRozchod.WywolanyZDokumentu = true;
						}
						break;
					case "PlanFinansowyWydatkowNaZadaniaZlecone":
						if (this.PozycjePlanZZWydatek == null)
						{
							this.PozycjePlanZZWydatek = new PozycjeWydatekZZ(this);
							this.PozycjePlanZZWydatek.WywolanyZDokumentu = true;
						}
						break;
					case "WPF":
						if (this.WPF == null)
						{
							this.WPF = new WPF(this);
							this.WPF.WywolanyZDokumentu = true;
						}
						break;
					case "PrzedsiewzieciaWPF":
						if (this.WPFPrzedsiewziecia == null)
						{
							this.WPFPrzedsiewziecia = new WPFPrzedsiewziecia(this);
							this.WPFPrzedsiewziecia.WywolanyZDokumentu = true;
						}
						break;
                    case "SymulacjaWPF":
                        if (this.SymulacjaWPF == null)
                        {
                            this.SymulacjaWPF = new SymulacjaWPF(this);
                            this.SymulacjaWPF.WywolanyZDokumentu = true;
                        }
                        break;
                    case "SymulacjaAnalizaWPF":
                        if (this.SymulacjaAnalizaWPF == null)
                        {
                            this.SymulacjaAnalizaWPF = new SymulacjaAnalizaWPF(this);
                            this.SymulacjaAnalizaWPF.WywolanyZDokumentu = true;
                        }
                        break;
                }
		}

		/// <summary>
		/// Drops the attachment for a code by setting its property to null, under the same
		/// force-or-bitmask test as ZaladujZalacznik. A later ZaladujZalacznik for that code then
		/// builds a fresh object.
		/// </summary>
		public void WyczyscZalacznik(string kod, bool force)
		{
			long atrybutZalacznika = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, kod).WartoscBitowa;
			if (force || ((atrybutZalacznika & this.Zalaczniki) > 0))
				switch (kod)
				{
					case "PlanyFinansoweFunduszyCelowych":
						this.PozycjeFunduszCelowy = null;
						break;
					case "PlanyFinansoweGospodarstwPomocniczych":
						this.PozycjeGospodarstwoPomocnicze = null;
						break;
					case "PlanyFinansoweZakladowBudzetowych":
						this.PozycjeZakladBudzetowy = null;
						break;
					case "PlanyFinansoweRachunkowDochodowWlasnych":
						this.PozycjeRachunekDochodowWlasnych = null;
						break;
					case "PlanyFinansoweRachunkowDochodowOswiatowych":
						this.PozycjeRachunekDochodowOswiatowych = null;
						break;
					case "WydatkiInwestycyjne":
						this.PozycjeWydatekInwestycyjny = null;
						break;
					case "Dochody":
						this.PozycjeDochod= null;
						break;
					case "CzescRegulacyjna":
						this.CzescRegulacyjna = null;
						break;
					case "Przychody":
						this.PozycjePrzychod = null;
						break;
					case "Wydatki":
						this.PozycjeWydatek = null;
						break;
					case "WPI":
						this.PozycjeWPI = null;
						break;
					case "Tekst":
						this.Tekst = null;
						break;
					case "Objasnienia":
						this.Objasnienia = null;
						break;
					case "PlanFinansowyDochodowNaZadaniaZlecone":
						this.PozycjePlanZZDochod = null;
						break;
					case "PrognozaDlugu":
						this.PrognozaDlugu = null;
						break;
                    case "WydatkiUnijne":
                        this.PozycjeWydatekUnijny = null;
                        break;
                    case "Rozchody":
						this.PozycjeRozchod = null;
						break;
					case "PlanFinansowyWydatkowNaZadaniaZlecone":
						this.PozycjePlanZZWydatek = null;
						break;
					case "WPF":
						this.WPF = null;
						break;
					case "PrzedsiewzieciaWPF":
						this.WPFPrzedsiewziecia = null;
						break;
					case "SymulacjaWPF":
						this.SymulacjaWPF = null;
						break;
					case "SymulacjaAnalizaWPF":
						this.SymulacjaAnalizaWPF = null;
						break;
				}
		}

		/// <summary>
		/// Walks every code in a copy of the attachments dictionary and passes it to the
		/// one-argument ZaladujZalacznik overload.
		/// </summary>
		public void ZaladujWszystkieZalaczniki()
		{
			foreach (DataRow zalacznik in SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajKopieSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych).Rows)
				ZaladujZalacznik((string)zalacznik[ad_Slownik.Kod]);
		}

		/// <summary>
		/// Passes force = true, so every attachment listed in the switch of WyczyscZalacznik is
		/// released regardless of the Zalaczniki bits.
		/// </summary>
		public void WyczyscWszysktieZalaczniki()
		{
			foreach (DataRow zalacznik in SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajKopieSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych).Rows)
				WyczyscZalacznik((string)zalacznik[ad_Slownik.Kod],true);
		}

		/// <summary>
		/// Builds the category view from the planning-document categories dictionary, passing the
		/// bit value of the document's Typ to the lookup.
		/// </summary>
		private void ustawSlownikKategorii()
		{
			SlownikHelper sh = SlownikHelper.GetInstance(StanSlownikaNaDzien);
			long wartoscBitowaTypu = sh.PodajWartoscBitowaPozycjiSlownika(this.Typ);
			_sloKategorie = new DataView(sh.PodajKopieSlownika(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, wartoscBitowaTypu));
		}

		/// <summary>
		/// Raises ZezwolenieNaSprostowanieGenerated with the given package. Nothing happens when
		/// there are no subscribers.
		/// </summary>
		public void onZadanieSprostowaniaGenerated(PaczkaKomunikacyjna pk)
		{
			if (ZezwolenieNaSprostowanieGenerated != null)
			{
				ZezwolenieNaSprostowanieGeneratedEventArgs e = new ZezwolenieNaSprostowanieGeneratedEventArgs();
				e.PaczkaKomunikacyjna = pk;
				ZezwolenieNaSprostowanieGenerated(this, e);
			}
		}

		public event EventHandler ZaznaczoneZalacznikiChanged;

		/// <summary>
		/// Raises ZaznaczoneZalacznikiChanged, and does nothing when nobody is subscribed.
		/// </summary>
		public void OnZaznaczoneZalacznikiChanged()
		{
			if (ZaznaczoneZalacznikiChanged != null)
				ZaznaczoneZalacznikiChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Each read returns a fresh view over a copy of the attachments dictionary, filtered to
		/// rows marked zaznacz. A row is marked when its WartoscBitowa bit is in Zalaczniki; for
		/// example, Zalaczniki = 5 marks the rows with bit values 1 and 4.
		/// </summary>
		public DataView ZaznaczoneZalaczniki
		{
			get
			{
				DataView zalaczniki = new DataView(SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajKopieSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych));
				foreach (DataRowView zalacznik in zalaczniki)
					if((((long)zalacznik[ad_Slownik.WartoscBitowa] & this.Zalaczniki) > 0))
					{
						zalacznik.BeginEdit(); 
						zalacznik["zaznacz"] = true;
					}
				// AcceptChanges ends and commits the edits begun above, so the row filter set next
				// sees the new zaznacz values.
				zalaczniki.Table.AcceptChanges();
				zalaczniki.RowFilter = "zaznacz = true";
				return zalaczniki;
			}
		}

		/// <summary>
		/// Fills _sloZalaczniki with the attachments allowed for the document's category. The
		/// allowed bits come from the Atrybut of the category's parent item, not from the category
		/// itself. Example: a parent Atrybut of 6 marks the attachments with bit values 2 and 4.
		/// </summary>
		private void ustawDostepneZalaczniki()
		{
			SlownikHelper sh = SlownikHelper.GetInstance(StanSlownikaNaDzien);
			if (this.Kategoria != null && this.Kategoria != DBNull.Value)
			{
				PozycjaSlownika kategoria = sh.PodajPozycjeSlownika((Guid)this.Kategoria);
				long atrybuty = sh.PodajPozycjeSlownika((Guid)kategoria.NadrzednaPozycja).Atrybut;
				// This dictionary is read as of January 1 of RokBudzetowy rather than at
				// StanSlownikaNaDzien.
				DataTable zalaczniki = SlownikHelper.GetInstance(new DateTime(RokBudzetowy,1,1)).PodajKopieSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych);
				foreach (DataRow zalacznik in zalaczniki.Rows)
					if ((((long)zalacznik[ad_Slownik.WartoscBitowa] & atrybuty) > 0))
						zalacznik["zaznacz"] = true;
					else
						zalacznik["zaznacz"] = false;
				_sloZalaczniki = new DataView(zalaczniki);
				_sloZalaczniki.RowFilter="zaznacz=true";

				// For an execution layout from 2008 on, the document layout is loaded first if it
				// is missing, because its UchwalyPelnaSzczegolowosc flag is read next.
				if (kategoria.Kod.ToString() == "UkladWykonawczy" && this.RokBudzetowy >= 2008)
				{ 
					if (this.UkladDokumentu == null)
					{
						UstawUkladDokumentu();
					}

					if (this.UkladDokumentu.UchwalyPelnaSzczegolowosc)
					{
						// Appends an ID condition to the filter, so that with full detail only the
						// Tekst attachment stays available.
						string sql2 = " and " + ad_Slownik.ID + "= '" + sh.PodajPozycjeSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "Tekst").ID + "' ";
						_sloZalaczniki.RowFilter += sql2;
					}
				}
			}
			else
				_sloZalaczniki = new DataView(sh.PodajKopieSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych,-1));
			// Listeners are notified on both branches, after _sloZalaczniki has been replaced.
			onSloZalacznikiChanged();
		}

		/// <summary>
		/// Collects the IDs of unit types whose Atrybut2 shares a bit with the document type's bit
		/// value, then asks jstSelector for the selected units of those types.
		/// </summary>
		private void ustawSlownikJednostek()
		{
			SlownikHelper sh = SlownikHelper.GetInstance(StanSlownikaNaDzien);
			long wartoscBitowaTypu = sh.PodajWartoscBitowaPozycjiSlownika(this.Typ);
			ArrayList typyJst = new ArrayList();
			foreach (DataRowView typJst in sh.PodajSlownik(SlownikHelper.Kod.typyJst))
				if (((long)typJst[ad_Slownik.Atrybut2] & wartoscBitowaTypu) > 0)
					typyJst.Add(typJst[ad_Slownik.ID]);
			_sloZaznaczoneJednostki = jstSelector.GetInstance().PodajZaznaczone(16L, typyJst);
			
			// When the selection yields exactly one unit and the document has no JstID yet, that
			// unit is filled in. An existing JstID is never overwritten.
			if (_sloZaznaczoneJednostki.Count == 1)
			{
				if (this.JstID == null || this.JstID == DBNull.Value)
					this.JstID = _sloZaznaczoneJednostki[0][ad_Jednostka.ID];
			}
		}

		/// <summary>
		/// Picks the status dictionary. A WPF simulation from 2020 on uses simulation statuses. WPF
		/// documents, and simulations before 2020, use WPF statuses from 2017 on and
		/// planning-document statuses before that. All other documents use planning-document
		/// statuses. Example: a simulation for 2019 gets WPF statuses, and one for 2016 gets
		/// planning statuses.
		/// </summary>
		private void ustawStatusManager()
		{
            if (this.CzyNadkategoriaSymulacjaWPF && this.RokBudzetowy >= 2020)
            {
                _statusManager = new CechaManager(this, SubSystemFactory.Concrete.MakeKodSlownikaStatusowSymulacjiWPF());
            }
            else
            {
                if (this.CzyNadkategoriaWPF || this.CzyNadkategoriaSymulacjaWPF)
                {
                    if (this.RokBudzetowy >= 2017)
                        _statusManager = new CechaManager(this, SubSystemFactory.Concrete.MakeKodSlownikaStatusowDokumentuWPF());
                    else
                        _statusManager = new CechaManager(this, SubSystemFactory.Concrete.MakeKodSlownikaStatusowDokumentuPlanistycznego());
                }
                else
                    _statusManager = new CechaManager(this, SubSystemFactory.Concrete.MakeKodSlownikaStatusowDokumentuPlanistycznego());
            }
            // Handlers are attached to the new manager before Status and StatusAtrybut are copied
            // from its current entry.
            _statusManager.AktualnaCechaChanged += new EventHandler(_statusManager_AktualnaCechaChanged);
			_statusManager.CechaChanging += new CechaChangingEventHandler(_statusManager_CechaChanging);
			_statusManager.CechaChanged += new CechaChangedEventHandler(_statusManager_CechaChanged);
			_statusManager.ZmianaCechyRejected += new ZmianaCechyRejectedEventHandler(_statusManager_ZmianaCechyRejected);
			
			this.Status = _statusManager.AktualnyCecha;
			this.StatusAtrybut = _statusManager.AtrybutAktualnejCechy;

		}

		/// <summary>
		/// For a new document only, passes StatusUstawianyPrzyPierwszymStworzeniuDokumentu to
		/// ZaznaczODanymAtrybucie to set the initial status. It needs _statusManager from
		/// ustawStatusManager.
		/// </summary>
		public void UstawStatusPrzyPierwszymStworzeniuDokumentu()
		{
			if (this.IsNew)
			{
				// The CechaChanged handler is detached around the call, so setting the first
				// status does not run _statusManager_CechaChanged. Removing a freshly built
				// delegate works because delegates compare by target and method.
				_statusManager.CechaChanged -= new CechaChangedEventHandler(_statusManager_CechaChanged);
				this.StatusManager.ZaznaczODanymAtrybucie("StatusUstawianyPrzyPierwszymStworzeniuDokumentu");
				_statusManager.CechaChanged += new CechaChangedEventHandler(_statusManager_CechaChanged);
			}

		}

		/// <summary>
		/// Loads the organs for the document's category, passing the category's bit value to the
		/// lookup.
		/// </summary>
		private void ustawSlownikOrganow()
		{
			SlownikHelper sh = SlownikHelper.GetInstance(StanSlownikaNaDzien);
			DataTable organy = null;

			if(this.Kategoria != null && this.Kategoria != DBNull.Value)
			{
				long atrybuty = sh.PodajWartoscBitowaPozycjiSlownika((Guid)this.Kategoria);
				organy = sh.PodajKopieSlownika(SlownikHelper.Kod.organy, atrybuty);
			}
			else
				organy = sh.PodajKopieSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, -1);

			// An existing view is given the new table instead of being replaced, so anything
			// already holding _sloOrgany keeps a live view.
			if(_sloOrgany == null)
				_sloOrgany = new DataView(organy);
			else
				this.SloOrgany.Table = organy;
		}

        /// <summary>
        /// Reads the regulations table through the document's DBDokument wrapper. Like the organs
        /// view, an existing view is reused by swapping its table.
        /// </summary>
        private void ustawSlowniRozporzadzen()
        {
            DataTable rozporzadzenia = null;

            rozporzadzenia = ((DBDokument)dbWrapper).PodajSlownikRozporzadzen();

            if (_sloRozporzadzenia == null)
                _sloRozporzadzenia = new DataView(rozporzadzenia);
            else
                this._sloRozporzadzenia.Table = rozporzadzenia;
        }


        /// <summary>
        /// Loaded only on the first call; later calls keep that view even if StanSlownikaNaDzien
        /// changes.
        /// </summary>
        private void ustawSlownikPodpisWiazacyPrawnie()
        {
            if (_sloPodpisWiazacyPrawnie == null)
                _sloPodpisWiazacyPrawnie = SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajSlownik_PodpisWiazacyPrawnie();
        }

		/// <summary>
		/// Sets category-dependent defaults for a new document only, so values on a saved document
		/// are never overwritten here.
		/// </summary>
		private void ustawWartosciZaleznOdKategorii()
		{
			if (this.IsNew)
			{
				if (this.Kategoria is Guid)
				{
					// For a financial plan, or a change of one, the deciding organ defaults to the
					// organ with code Kierownik Jednostki.
					if ((Guid)this.Kategoria == SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "PlanFinansowy").ID ||
						(Guid)this.Kategoria == SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "ZmianaPlanuFinansowego").ID)
						this.OrganPodejmujacy = SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.organy, "Kierownik Jednostki");
				}

                // A WPF document defaults both end years to three years after the budget year; for
                // example, 2024 gives 2027. A changing document with a loaded previous document
                // instead takes those years, and its print settings, from that document.
                if (CzyNadkategoriaWPF)
                {
                    OstRokLimituWydatkowWPF = this.RokBudzetowy+3;
                    OstRokPrognozyDluguWPF = this.RokBudzetowy + 3;
                    ZaladujPoprzedniDokument(true);
                    if (CzyDokumentZmieniajacy && _poprzedniDokument != null)
                    {
                        OstRokLimituWydatkowWPF = _poprzedniDokument.OstRokLimituWydatkowWPF;
                        OstRokPrognozyDluguWPF = _poprzedniDokument.OstRokPrognozyDluguWPF;
                        this.UstawieniaWydruku = _poprzedniDokument.UstawieniaWydruku;
                    }
                }
                // A WPF simulation gets the same three-year defaults but takes nothing from a
                // previous document.
                if (CzyNadkategoriaSymulacjaWPF)
                {
                    OstRokLimituWydatkowWPF = this.RokBudzetowy + 3;
                    OstRokPrognozyDluguWPF = this.RokBudzetowy + 3;
                }
            }
		}
		#endregion dodatkowe właściwości

		#region przeciążone metody klasy bazowej

		/// <summary>
		/// Loads the dictionary views the document's fields choose from. Three of them get an extra
		/// empty item through DodajPustaPozycjeDoDataView; organs, types and attributes do not.
		/// </summary>
		protected override void InicjalizujObiekt()
		{
			SlownikHelper sh = SlownikHelper.GetInstance(this.StanSlownikaNaDzien);

			_sloOrgany = sh.PodajSlownik(SlownikHelper.Kod.organy);

			_sloRozstrzygniecia = sh.PodajSlownik(SlownikHelper.Kod.rozstrzygnieciaNadzorcze);
			sh.DodajPustaPozycjeDoDataView(_sloRozstrzygniecia);

			_sloOpiniowania = sh.PodajSlownik(SlownikHelper.Kod.wynikOpiniowania);
			sh.DodajPustaPozycjeDoDataView(_sloOpiniowania);

	        _sloPodstawyPrawnaProcNaprawczejWPF = sh.PodajSlownik(SlownikHelper.Kod.podstawaPrawnaProcNaprawczejWPF);
	        sh.DodajPustaPozycjeDoDataView(_sloPodstawyPrawnaProcNaprawczejWPF);

            _sloTypy = sh.PodajSlownik(SlownikHelper.Kod.typyDokumentowPlanistycznych);
			_sloAtrybuty = sh.PodajSlownik(SlownikHelper.Kod.atrybutyDokumentuPlanistycznego);
        }

		/// <summary>
		/// With Zalaczniki at 0 no attachment bit is set, so ZaladujZalacznik and WyczyscZalacznik
		/// act only when forced until attachments are chosen.
		/// </summary>
		protected override void UstawWartosciDomyslne()
		{
			this.DataPodjecia = DateTime.Today;
			this.Zalaczniki = 0;
			this.Atrybut = 0;
			this.DataRozstrzygniecia = null;
			this.PelnaSzczegolowosc = true;
			this.Kolejnosc = 0;
			this.PodpisaneElektronicznie = false;

		}

		
		#endregion przeciążone metody klasy bazowej

		#region Metody publiczne


		/// <summary>
		/// Saves the document first, then prepares the communication package. An exception from
		/// either step is shown as a warning with its message and null is returned, so callers must
		/// check for null.
		/// </summary>
		public PaczkaKomunikacyjna Wyslij()
		{
			try
			{
				ZapiszDane();
				return SubSystemFactory.Concrete.MakeWysylkaHelper().PrzygotujDokumentPlanistycznyDoWysylki(this);
			
			}
			catch (Exception ex)
			{
				onDomainDialog("Przygotowanie dokumentu nie powiodło się: " + ex.Message, DomainDialog.MessageType.warning);
				return null;
			}

		}

		/// <summary>
		/// Builds a view of the attachments copy, filtered to zaznacz rows and sorted by
		/// WartoscBitowa, which FindRows needs as its key. Each table row is looked up by its bit
		/// value, and the ID of a match is kept in idZalacznika. The method returns true on every
		/// path.
		/// </summary>
		public bool UporzadkujLiczbeZalacznikow()
		{
			DataTable zalaczniki = SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajKopieSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych);
			DataView zalaczniki_LUW = new DataView(zalaczniki);
			zalaczniki_LUW.RowFilter = "zaznacz=true";
			zalaczniki_LUW.Sort = ad_Slownik.WartoscBitowa;
			Guid idZalacznika = Guid.Empty;
			foreach (DataRow zalacznik in zalaczniki.Rows)
			{
				DataRowView[] found = zalaczniki_LUW.FindRows(new object[] { (long)zalacznik[ad_Slownik.WartoscBitowa] });
				if (found.Length > 0)
				{
					idZalacznika = (Guid)found[0][ad_Slownik.ID];
				}

			}


			return true;
		}
		#endregion Metody publiczne

		#region Metody testowe

		/// <summary>
		/// Calls the base class ZapiszDane directly, so any override of ZapiszDane in Dokument is
		/// bypassed when saving.
		/// </summary>
		public bool ZapiszNaglowek()
		{
			return base.ZapiszDane();
		}
		#endregion Metody testowe
    }
}
