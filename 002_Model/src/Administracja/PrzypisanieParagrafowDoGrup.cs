/*
 * Manages which paragraphs belong to which paragraph groups as of the date StanNa. The constructor
 * loads the groups together with their paragraphs, and the filtered views narrow them by group
 * kind, group type, selected system group and selected unit. WybierzParagrafy and
 * WybierzPrzypisane return multi-select lists whose AfterSelected callbacks pass the chosen Guids
 * to PrzypiszParagrafy or UsunPrzypisanie. Those methods write through DBGrupaParagrafow and then
 * reload the group list. Close releases both lists this object holds.
 */
using System;
using System.Data;
using Model.Common;

namespace Model.Administracja
{
    public class PrzypisanieParagrafowDoGrup :Element
    {
        #region Constructors
        /// <summary>
        /// Every chained constructor ends in the four-argument one, which sets StanNa to the
        /// current time.
        /// </summary>
        public PrzypisanieParagrafowDoGrup(Guid typGrupy)
            :this(null,null,typGrupy)
        {
        }
        public PrzypisanieParagrafowDoGrup()
            :this(null,null, Guid.Empty)
        {
            _stanNa = DateTime.Now;
        }
        public PrzypisanieParagrafowDoGrup(ListaGrupParagrafow grupyParagrafow)
            : this(grupyParagrafow, null, Guid.Empty)
        {
        }
        public PrzypisanieParagrafowDoGrup(ListaGrupParagrafow grupyParagrafow, ListaParagrafow paragrafy, Guid typGrupy)
        {
            this._typGrupy = typGrupy;
            _stanNa = DateTime.Now;
            // The group list is always reloaded for StanNa here, replacing any list passed in.
            grupyParagrafow = ListaGrupParagrafow.PodajListeGrupParagrafowZParagrafami(StanNa);
            _grupyParagrafow = grupyParagrafow;
            // A null paragraph list is replaced by a new ListaParagrafow, so Paragrafy is never
            // null after construction.
            if (paragrafy == null)
                paragrafy = new ListaParagrafow();
            _paragrafy = paragrafy;
        }
        #endregion
        #region Methods
        public virtual void DatabaseChanged(object sender, DomainObjectChangedEventArgs e)
        { 
        
        }
        public void PrzypiszParagrafy(Guid grupaParagrafowID, Guid[] paragrafyID, Guid rodzajGrupyID)
        {
            // An empty group ID or an empty paragraph set makes the call do nothing.
            if (grupaParagrafowID == Guid.Empty || paragrafyID == null || paragrafyID.Length == 0)
                return;

            // The check uses the RodzajGrupyID property, not the rodzajGrupyID argument. For kinds
            // other than the statute and regulation system groups, the assignment is tied to the
            // selected unit and skipped when no unit is selected; the two system groups are
            // written without a unit.
            if (!(RodzajGrupyID.Equals(GrupaParagrafow.GuidGrupySystemowejUstawa) ||
                RodzajGrupyID.Equals(GrupaParagrafow.GuidGrupySystemowejRozporzadzenie)))
            {
                if (WybraneJstConstID != Guid.Empty)
                {
                    new DBWrapper.Administracja.DBGrupaParagrafow().DodajPrzypisanieParagrafowDoGrupyParagrafow(grupaParagrafowID, paragrafyID, (object)WybraneJstConstID, StanNa, rodzajGrupyID);
                }
            }
            else
            {
                new DBWrapper.Administracja.DBGrupaParagrafow().DodajPrzypisanieParagrafowDoGrupyParagrafow(grupaParagrafowID, paragrafyID, StanNa, RodzajGrupyID);
                
            }
            // The old list is closed before reloading, so the held list reflects the new
            // assignment.
            if (_grupyParagrafow != null)
                _grupyParagrafow.Close();
            _grupyParagrafow = ListaGrupParagrafow.PodajListeGrupParagrafowZParagrafami(StanNa);
        }
        public void UsunPrzypisanie(Guid grupaParagrafowID, Guid[] paragrafyID)
        {
            if (grupaParagrafowID == Guid.Empty || paragrafyID == null || paragrafyID.Length == 0)
                return;
            new DBWrapper.Administracja.DBGrupaParagrafow().UsunPrzypisanieParagrafowDoGrupParagrafow(grupaParagrafowID, paragrafyID);
            if (_grupyParagrafow != null)
                _grupyParagrafow.Close();
            _grupyParagrafow = ListaGrupParagrafow.PodajListeGrupParagrafowZParagrafami(StanNa);
        }
        /// <summary>
        /// Paragrafy, które wybrana grupa może dostać na dzień StanNa, do wyboru; wybrane zostają do niej przypisane.
        /// </summary>
        public ListaParagrafow WybierzParagrafy()
        {
            DataView paragrafy = ParagrafyView;
            // The new list shares the table behind ParagrafyView and copies its row filter, so it
            // offers the same rows.
            ListaParagrafow lista = new ListaParagrafow(paragrafy.Table) { RodzajListy = RodzajListy.wyborWielokrotny };
            lista.Widok.RowFilter = paragrafy.RowFilter;
            // The callback reads WybranaGrupaParagrafow and RodzajGrupyID when the selection
            // fires, not when the list is built.
            lista.AfterSelected += delegate { PrzypiszParagrafy(WybranaGrupaParagrafow, Wybrane(lista), RodzajGrupyID); };
            return lista;
        }

        /// <summary>
        /// Paragrafy wybranej grupy do wyboru; wybranym zostaje usunięte przypisanie.
        /// </summary>
        public ListaParagrafow WybierzPrzypisane()
        {
            ListaParagrafow lista = ListaParagrafow.PodajListeParagrafowDanejGrupy(WybranaGrupaParagrafow);
            lista.RodzajListy = RodzajListy.wyborWielokrotny;
            lista.AfterSelected += delegate { UsunPrzypisanie(WybranaGrupaParagrafow, Wybrane(lista)); };
            return lista;
        }

        /// <summary>
        /// Converts the list's chosen row Guids to an array; the cast expects ChosenRowsGuid to be
        /// an ArrayList that holds only Guids.
        /// </summary>
        private static Guid[] Wybrane(Lista lista)
        {
            return (Guid[])((System.Collections.ArrayList)lista.ChosenRowsGuid).ToArray(typeof(Guid));
        }

        public void OdswiezListeGrupParagrafowZParagrafami()
        {
            if (_grupyParagrafow != null)
                _grupyParagrafow.Close();
            _grupyParagrafow = ListaGrupParagrafow.PodajListeGrupParagrafowZParagrafami(StanNa);
        }
        #endregion
        #region Properties
        public ListaGrupParagrafow GrupyParagrafow
        {
            get
            {
                 return _grupyParagrafow;
            
            }
        }
        /// <summary>
        /// Sets the filter on the group list's own view, so each read replaces that view's previous
        /// RowFilter. With both a system group and a unit chosen, the filter has four conditions:
        /// kind, parent group, unit and type. An empty Guid drops its condition, but kind and type
        /// always apply.
        /// </summary>
        public System.Data.DataView GrupyParagrafowView
        {
            get
            {
                DataView dataView = this.GrupyParagrafow.Widok;
                string filtrer = string.Format("gp_RodzajGrupy_slo_ID = '{0}'", RodzajGrupyID.ToString());
               
                if (WybranaGrupaSystemowa != Guid.Empty)
                {
                    filtrer += string.Format(" AND gp_gp_ID='{0}'", WybranaGrupaSystemowa.ToString()); 
                }

                if (WybraneJstConstID != Guid.Empty)
                {
                    filtrer += string.Format(" AND gp_jst_ConstID = '{0}'", WybraneJstConstID.ToString());
                }

                filtrer += string.Format(" AND gp_TypGrupy_slo_ID = '{0}'", TypGrupy.ToString());

                dataView.RowFilter = filtrer;
                return dataView;

            }
        }
        public Guid WybraneJstConstID
        {
            get
            {
                
                return  _wybraneJstConstID;
            }
            set
            {
                _wybraneJstConstID = value;
            }
            
        }
        public DateTime StanNa
        {
            get
            {
                return _stanNa;
            }
            set
            {
                _stanNa = value;
            }
        }
        public ListaParagrafow Paragrafy
        {
            get
            {
                return _paragrafy;

            }
        }
        public System.Data.DataView ParagrafyView
        {
            get
            {
                ListaParagrafow lp;
                //jeżeli paragraf - w przypadku grupy systemowej ustawy - to tylko wybór nie przypisanych paragrafów
                if (GrupaParagrafow.GuidGrupySystemowejUstawa.Equals(RodzajGrupyID))
                {
                    lp = ListaParagrafow.PodajListeParagrafowNiePrzypisanychDoZadnejGrupySystemowej(StanNa, RodzajGrupyID);
                }
                else
                {
                    // Other kinds offer the paragraphs available to the selected group on StanNa.
                    lp = ListaParagrafow.PodajListeParagrafowDostepnychDlaDanejGrupyUzytkownika(WybranaGrupaParagrafow, StanNa);
                }
                DataView dataView = lp.Widok;
                // Only paragraphs whose type matches TypGrupy are kept; the view is taken from the
                // list before the list is closed.
                dataView.RowFilter = DBWrapper.NameFactory.ad_Paragraf.Typ_slo_ID + "='" + TypGrupy.ToString() + "'";
                lp.Close();
                return dataView;

            }
        }
        public Guid RodzajGrupyID
        {
            get
            {
                // An unset kind defaults to the statute system group, so a new instance works with
                // that kind until one is assigned.
                if (Guid.Empty.Equals(this._rodzajGrupyID))
                {
                    return GrupaParagrafow.GuidGrupySystemowejUstawa;
                }

                return this._rodzajGrupyID;
            }
            set
            {
                this._rodzajGrupyID = value;
            }
        }
        public Guid WybranaGrupaSystemowa
        {
            get
            {
                return _wybranaGrupaSystemowa;
            }
            set
            {
                _wybranaGrupaSystemowa = value;
            }
        }
        public Guid WybranaGrupaParagrafow
        {
            get
            {
                return _wybranaGrupaParagrafow;
            }
            set
            {
                _wybranaGrupaParagrafow = value;
            }
        }

        public Guid TypGrupy
        {
            get
            {
                return this._typGrupy;
            }
            set
            {
                this._typGrupy = value;
            }

        }
        public DataView SloZaznaczoneJednostki
        {
            get
            {
                // Computed once and cached, so this instance doesn't see later changes to the
                // selector's marked units.
                if (_zaznadzoneJednostki == null)
                {

                    System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
                    // The selector is asked for marked units of five unit types, each looked up by
                    // its code in the unit-type dictionary.
                    arrayList.Add(SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyJst, "G").ID);
                    arrayList.Add(SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyJst, "M").ID);
                    arrayList.Add(SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyJst, "P").ID);
                    arrayList.Add(SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyJst, "W").ID);
                    arrayList.Add(SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyJst, "Z").ID);
                    _zaznadzoneJednostki = jstSelector.GetInstance().PodajZaznaczone(arrayList);
                }
                return _zaznadzoneJednostki;
            }
        }
        #endregion

        #region interna

        ListaGrupParagrafow _grupyParagrafow;
        ListaParagrafow _paragrafy;
        DateTime _stanNa;
        Guid _wybraneJstConstID;
        Guid _rodzajGrupyID;
        Guid _wybranaGrupaSystemowa;
        Guid _wybranaGrupaParagrafow;
        Guid _typGrupy;
        DataView _zaznadzoneJednostki;
        #endregion

        #region Zwalnianie zasobów

        /// <summary>
        /// Zwalnianie zasobów
        /// </summary>
        public void Close()
        {
            // Each held list is closed only if present, so calling Close on a partly built
            // instance does not fail on nulls.
            if (_grupyParagrafow != null)
                _grupyParagrafow.Close();
            if (_paragrafy != null)
                _paragrafy.Close();
        }

        #endregion
    }
}
