/*
 * Adds handling of expense paragraph groups to a budget-classification report. At construction it
 * loads a view of the system groups defined by regulation for expense paragraphs for JstConstId.
 * The chosen level of detail is kept in the DostepneGrupyParagrafow column of the report row. Rows
 * can get a group GUID resolved from their par_ID and fp_ID, and the level can be copied to other
 * reports in a list or reported as inconsistent with them. Group handling depends on the virtual
 * CzyObslugaGrup, which is false here, so UstawGuidGrupy and UstawJednolitaSzczegolowosc take
 * effect only where a derived class returns true.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DBWrapper;
using Model.Administracja;
using Model.Common;

/// <summary>
/// Dodaje obsługę grup wydatkowych, odpowiednie atrybuty itd.
/// </summary>

namespace Model.Sprawozdania
{
    public class SprawozdanieGrupyParagrafow : SprawozdanieKlasyfikacjaBudzetowa
    {
        #region variables
        /// <summary>
        /// Filled once in the constructor and not refreshed afterwards.
        /// </summary>
        protected DataView _grupyWydatkowe;
        #endregion

        #region constructors
        public SprawozdanieGrupyParagrafow()
            : this(Guid.NewGuid())
        {
        }

        public SprawozdanieGrupyParagrafow(Guid id)
            : this(id, new SprawozdanieParameters())
        {
        }

        public SprawozdanieGrupyParagrafow(Guid id, SprawozdanieParameters sp)
            : base(id, sp)
        {
            // The budget-classification dictionary state picks the Klasyfikacja instance and is
            // also passed as the date for the groups.
            this._grupyWydatkowe = Klasyfikacja.GetInstance(StanNaDzienSlownikaKlasyfikacjiBudzetowej()).PodajGrupy(StanNaDzienSlownikaKlasyfikacjiBudzetowej(), Klasyfikacja.TypParagrafu.wydatkowy, Klasyfikacja.TypGrupy.systemowaZRozporzadzenia, JstConstId);
        }
        #endregion

        #region properties
        public virtual object DostepneGrupyParagrafowEnabled
        {
            get
            {
                return false;
            }
        }

        public virtual bool CzyObslugaGrup
        {
            get
            {
                // False here, which turns off group filling and level propagation below; derived
                // classes override it.
                return false;
            }
        }

        public DataView GrupyWydatkowe
        {
            get { return this._grupyWydatkowe; }
        }
        #endregion

        public object DostepneGrupyParagrafow
        {
            get
            {
                return this.Row[NameFactory.sb_Sprawozdanie.DostepneGrupyParagrafow];
            }
            set
            {
                // Values that CzyNull reports as null are stored as DBNull without raising
                // onPropertyChanged; other values are stored and announced.
                if (!CzyNull(value))
                {
                    this.Row[NameFactory.sb_Sprawozdanie.DostepneGrupyParagrafow] = value;
                    onPropertyChanged();

                }
                else
                {
                    this.Row[NameFactory.sb_Sprawozdanie.DostepneGrupyParagrafow] = DBNull.Value;
                }
            }
        }

        /// <summary>
        /// Propagacja zmiany szczegółowości pozostałych- żeby nie następowała jeżeli nie weryfikuje czy jest zmiana grup
        /// </summary>
        bool _propagujSzczegolowoscPrzyZapisie=true;

        /// <summary>
        /// Propagacja zmiany szczegółowości pozostałych- żeby nie następowała jeżeli nie weryfikuje czy jest zmiana grup
        /// </summary>
        public bool PropagujSzczegolowoscPrzyZapisie { get {return _propagujSzczegolowoscPrzyZapisie;}
            set { _propagujSzczegolowoscPrzyZapisie = value;} }

        /// <summary>
        /// Zwraca informację, czy jednostka powinna mieć jednolitą szczegółowość
        /// </summary>
        public bool CzyUstalJednolitaSzczegolowoscPrzyZapisie
        {
            // True only for Wersja 0 when the licensed unit type is JST or JO.
            get { return (int)(Wersja) == 0 && (Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JST || Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JO); }
        }

        public object PodajGuidGrupy(object par_ID, object fp_ID)
        {

            // Both IDs must be present or null is returned without a lookup; present values must
            // be Guids, or the cast throws.
            if ((par_ID != null) && (par_ID != DBNull.Value) && (fp_ID != null) && (fp_ID != DBNull.Value))
            {
                return this.PodajGuidGrupy((Guid)par_ID, (Guid)fp_ID);
            }
            else return null;
        }

        public object PodajGuidGrupy(Guid par_id, Guid fp_ID)
        {
            // Resolves the group within the "SystemowaRozporzadzenie" kind of paragraph groups,
            // using the dictionary state at StanSlownikaNaDzien.
            return Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidGrupy(SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.rodzajeGrupParagrafow, "SystemowaRozporzadzenie"), par_id, fp_ID);
        }

        public bool UstawGuidGrupy(DataRow dr, string colName_gp_ID, string colName_par_ID, string colName_fp_ID)
        {
            if (dr == null) 
                return false;

            // An existing group is never overwritten. The method returns true only when an empty
            // gp cell was filled, and false for disabled groups, missing IDs or no group found.
            if (CzyObslugaGrup && dr[colName_gp_ID] == DBNull.Value)
            {
                object par_ID = dr[colName_par_ID];
                object fp_ID = dr[colName_fp_ID];
                object gp_ID = null;

                if ((par_ID != null) && (par_ID != DBNull.Value) && (fp_ID != null) && (fp_ID != DBNull.Value))
                {
                    gp_ID = this.PodajGuidGrupy((Guid)par_ID, (Guid)fp_ID);
                }

                if (gp_ID != null)
                {
                    dr[colName_gp_ID] = gp_ID;
                    return true;
                }
                else
                    return false;
            }
            else return false;
        }
        protected bool UstawJednolitaSzczegolowosc(List<object> sprawozdania)
        {
            if (CzyObslugaGrup && PropagujSzczegolowoscPrzyZapisie)
            {
                // A new report has no Original row version, so IsNew short-circuits before it is
                // read; otherwise a change is found by comparing original and current values.
                bool czySzchegolowoscGrupParagrafow
                    = IsNew || !(Row[NameFactory.sb_Sprawozdanie.DostepneGrupyParagrafow, DataRowVersion.Original].Equals(DostepneGrupyParagrafow));

                if (czySzchegolowoscGrupParagrafow == true)
                {
                    string errors = string.Empty;

                    Common.AbstractDomainClass.onProgressStart("Zmiana szczegółowości sprawozdań jednostkowych", sprawozdania.Count, true);
                    int i = 0;

                    // Each list entry is unboxed as a Guid; this report's own id is skipped.
                    foreach (Guid sprId in sprawozdania)
                    {
                        if (sprId != ID)
                        {
                            SprawozdanieGrupyParagrafow spr = new SprawozdanieGrupyParagrafow(sprId);

                            // The concrete type is looked up so that Rb50w reports with group
                            // handling off are skipped, without a progress update.
                            Sprawozdanie r = Sprawozdanie.PodajKonkretneSprawozdanie(StanSlownikaNaDzien, sprId, (Guid)spr.TypSpr);

                            if ((r is Rb50w) && ((Rb50w)r).CzyObslugaGrup==false)
                                continue;


                            if (!spr.DostepneGrupyParagrafow.Equals(this.DostepneGrupyParagrafow))
                            {
                                if (!spr.DokumentReadOnly)
                                {
                                    spr.DostepneGrupyParagrafow = DostepneGrupyParagrafow;
                                    // Propagation is turned off on the target so that its own save
                                    // does not spread the change to other reports again.
                                    spr.PropagujSzczegolowoscPrzyZapisie = false;
                                    spr.ZapiszBezWeryfikacji();
                                }
                                else
                                {
                                    string spName = spr.Okres.PobierzNazwe() + ", " + spr.PobierzNazwe();
                                    // A read-only report ends the loop with a dialog and a false
                                    // result; reports saved before it keep the new level.
                                    onDomainDialog("Nie jest możliwa zmiana szczegółowości sprawozdania '" + spName + "' ponieważ jego status na to nie pozwala!", DomainDialog.MessageType.error);
                                    Common.AbstractDomainClass.onProgressStop();
                                    return false;
                                }

                            }
                            Common.AbstractDomainClass.onProgressChanged(i++);

                        }

                    }
                    Common.AbstractDomainClass.onProgressStop();
                }
            }
            return true;
        }

        /// <summary>
        /// Weryfikuje, czy szczegółowość poszczególnych sprawozdań jest taka sama
        /// </summary>
        /// <param name="sprawozdania">Lista sprawozdań do przeszukania</param>
        /// <param name="opis">Opis przed listą sprawozdań</param>
        public void WeryfikujSzczegolowoscPozostalych(List<object> sprawozdania, string opis)
        {
            string bledy = string.Empty;
            int i = 1;

            foreach (Guid sprId in sprawozdania)
            {
                if (sprId != ID)
                {
                    // i starts at 1 and is tested before the increment, so at most nine other
                    // reports are named; the tenth one adds "(...)" and ends the list.
                    if (i++ >= 10)
                    {
                        bledy += Environment.NewLine + "(...)";
                        break;
                    }

                    // Levels are not compared here; every other report in the list is named as
                    // "period, report" on its own line.
                    Sprawozdanie spr = new Sprawozdanie(sprId);
                    bledy += Environment.NewLine;
                    bledy += spr.Okres.PobierzNazwe() + ", " + spr.PobierzNazwe();
                }
            }

            // An error is added only when the list holds at least one report other than this one.
            if (bledy != string.Empty)
            {
                ErrorList.Add(new Error("Wybrana szczegółowość jest niezgodna ze szczegółowością innych sprawozdań " + opis + bledy, ErrorTypes.Error, "DostepneGrupyParagrafow"));
            }
        }

    }
}
