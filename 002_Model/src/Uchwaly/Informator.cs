/*
 * Builds and fills a summary table of budget totals for a planning document. InicjujPozycje adds
 * rows keyed by symbol, depending on which attachment bits are set in atrybut and on whether the
 * extended variant is requested. PrzeliczPozycje then finds each row by symbol and passes before,
 * change and after values to ZaktualizujWiersz. Those values come from the document's Dochod,
 * Wydatek, Przychod and Rozchod position collections. Derived rows such as Db, Wb, the balances
 * and the Art.243 ratio reuse values gathered earlier in the same pass, so the order of sections
 * in PrzeliczPozycje matters. A row missing from the table is skipped, and its values stay zero in
 * later formulas.
 */
using System;
using System.Linq;
using Model.Administracja;
using System.Data;

namespace Model.Uchwaly
{
    /// <summary>
    /// Supplies the row layout and the arithmetic for InformatorAbstract, which owns
    /// InformatorTable, the KOLUMNA_ names and ZaktualizujWiersz.
    /// </summary>
    public class Informator : InformatorAbstract
    {
        #region Stałe

        #region Informator - rozszerzony

        /// <summary>
        /// Each row has a SYMBOL, stored in KOLUMNA_Symbol and used as the lookup key in
        /// PrzeliczPozycje, and a NAZWA, the text shown in KOLUMNA_Pozycja. Leading spaces in a
        /// NAZWA indent sub-rows under their parent row. Rows are found with SingleOrDefault, so no
        /// two rows may share a SYMBOL.
        /// </summary>
        private const string POZYCJA_SYMBOL_Dochody = "Dochody";
        private const string POZYCJA_NAZWA_Dochody = "Dochody";

        private const string POZYCJA_SYMBOL_Db = "Db";
        private const string POZYCJA_NAZWA_Db = "  Dochody bieżące (Db)";

        private const string POZYCJA_SYMBOL_Dm = "Dm";
        private const string POZYCJA_NAZWA_Dm = "  Dochody majątkowe (Dm)";

        private const string POZYCJA_SYMBOL_Dsm = "Dsm";
        private const string POZYCJA_NAZWA_Dsm = "    w tym: dochody ze sprzedaży majątku (Dsm)";

        private const string POZYCJA_SYMBOL_Wydatki = "Wydatki";
        private const string POZYCJA_NAZWA_Wydatki = "Wydatki";
        
        private const string POZYCJA_SYMBOL_Wb = "Wb";
        private const string POZYCJA_NAZWA_Wb = "  Wydatki bieżące (Wb)";

        private const string POZYCJA_SYMBOL_Wm = "Wm";
        private const string POZYCJA_NAZWA_Wm = "  Wydatki majątkowe (Wm)";

        private const string POZYCJA_SYMBOL_DeficytNadwyzka = "Deficyt/Nadwyżka";
        private const string POZYCJA_NAZWA_DeficytNadwyzka = "Deficyt/Nadwyżka budżetu";

        private const string POZYCJA_SYMBOL_DbWb = "Db-Wb";
        private const string POZYCJA_NAZWA_DbWb = "  Db - Wb";

        private const string POZYCJA_SYMBOL_DmWm = "Dm-Wm";
        private const string POZYCJA_NAZWA_DmWm = "  Dm - Wm";

        private const string POZYCJA_SYMBOL_Przychody = "Przychody";
        private const string POZYCJA_NAZWA_Przychody = "Przychody";

        private const string POZYCJA_SYMBOL_Nws = "Nws";
        
        private const string POZYCJA_SYMBOL_Rozchody = "Rozchody";
        private const string POZYCJA_NAZWA_Rozchody = "Rozchody";
        private const string POZYCJA_NAZWA_Nws = "  w tym: nadwyżka i wolne środki (Nws)";

        private const string POZYCJA_SYMBOL_Bilans = "Bilans";
        private const string POZYCJA_NAZWA_Bilans = "Bilansowanie budżetu";

        /// <summary>
        /// The text states the formula that PrzeliczPozycje applies to this row: Db minus Wb plus
        /// Nws.
        /// </summary>
        private const string POZYCJA_SYMBOL_Art242 = "Art.242";
        private const string POZYCJA_NAZWA_Art242 = "Art.242: (Db-Wb)+(Nws)";

        private const string POZYCJA_SYMBOL_Art243 = "Art.243";
        /// <summary>
        /// This row holds a ratio rather than an amount: (Db - Wb + Dsm) divided by total Dochody,
        /// computed separately for the before and after states.
        /// </summary>
        private const string POZYCJA_NAZWA_Art243 = "Art.243: wsk. jednoroczny bez wyłączeń (Db-Wb+Dsm)/D";

        #endregion

        #region Filtry
        /// <summary>
        /// These values are passed to PodajFiltr to pick the subset of positions summed for the Dm,
        /// Dsm, Wm and Nws rows. They share their strings with the row symbols but serve a
        /// different purpose, so changing one set does not change the other.
        /// </summary>
        private const string FILTR_SYMBOL_Dm = "Dm";

        private const string FILTR_SYMBOL_Dsm = "Dsm";

        private const string FILTR_SYMBOL_Wm = "Wm";

        private const string FILTR_SYMBOL_Nws = "Nws";
        #endregion 

        #endregion

        public Informator(Dokument dokument) : base(dokument) { }

        /// <summary>
        /// Adds rows in display order. atrybut is a bit set tested against each dictionary entry's
        /// WartoscBitowa. For example, with only the Dochody bit set, not extended and not a
        /// zarządzenie, the rows are Dochody, then Deficyt/Nadwyżka, and no Bilans row. Every row a
        /// formula in PrzeliczPozycje needs must be added here, or that formula reads zeros.
        /// </summary>
        protected override void InicjujPozycje(Int64 atrybut, SlownikHelper sh, Boolean jestKolumnaParagrafowWDochodach,
            Boolean infromatorRozszerzony, Boolean czyZarzadzenieZmieniajceBudzet)
        {
            DataRow row;

            #region Dochody

            // A row is added only when the Dochody bit of atrybut is set; the dictionary entry is
            // fetched again on each test.
            if ((atrybut & sh.PodajPozycjeSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, POZYCJA_SYMBOL_Dochody).WartoscBitowa) > 0)
            {
                row = InformatorTable.NewRow();

                row[KOLUMNA_Symbol] = POZYCJA_SYMBOL_Dochody;
                row[KOLUMNA_Pozycja] = POZYCJA_NAZWA_Dochody;

                // Dochody is flagged as a total only in the extended variant, which is the case
                // where the Db, Dm and Dsm sub-rows follow it.
                row[KOLUMNA_Total] = infromatorRozszerzony;

                InformatorTable.Rows.Add(row);

                #region Rozszerzony

                if (infromatorRozszerzony)
                {
                    row = InformatorTable.NewRow();

                    row[KOLUMNA_Symbol] = POZYCJA_SYMBOL_Db;
                    row[KOLUMNA_Pozycja] = POZYCJA_NAZWA_Db;

                    InformatorTable.Rows.Add(row);

                    row = InformatorTable.NewRow();

                    row[KOLUMNA_Symbol] = POZYCJA_SYMBOL_Dm;
                    row[KOLUMNA_Pozycja] = POZYCJA_NAZWA_Dm;

                    InformatorTable.Rows.Add(row);

                    row = InformatorTable.NewRow();

                    row[KOLUMNA_Symbol] = POZYCJA_SYMBOL_Dsm;
                    row[KOLUMNA_Pozycja] = POZYCJA_NAZWA_Dsm;

                    // Dsm gets the X flag when the income data has no paragraph column. Art.243
                    // gets the same flag because its formula uses Dsm.
                    row["X"] = !jestKolumnaParagrafowWDochodach;

                    InformatorTable.Rows.Add(row);
                }

                #endregion
            }

            #endregion
            #region Wydatki
            if ((atrybut & sh.PodajPozycjeSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, POZYCJA_SYMBOL_Wydatki).WartoscBitowa) > 0)
            {
                // dodawanie wierszy informatora

                #region Wydatki

                row = InformatorTable.NewRow();

                row[KOLUMNA_Symbol] = POZYCJA_SYMBOL_Wydatki;
                row[KOLUMNA_Pozycja] = POZYCJA_NAZWA_Wydatki;

                row[KOLUMNA_Total] = infromatorRozszerzony;

                InformatorTable.Rows.Add(row);

                #region Rozszerzony

                if (infromatorRozszerzony)
                {
                    row = InformatorTable.NewRow();

                    row[KOLUMNA_Symbol] = POZYCJA_SYMBOL_Wb;
                    row[KOLUMNA_Pozycja] = POZYCJA_NAZWA_Wb;

                    InformatorTable.Rows.Add(row);

                    row = InformatorTable.NewRow();

                    row[KOLUMNA_Symbol] = POZYCJA_SYMBOL_Wm;
                    row[KOLUMNA_Pozycja] = POZYCJA_NAZWA_Wm;

                    InformatorTable.Rows.Add(row);
                }

                #endregion

                #endregion
            }
            #endregion

            #region Deficyt, przychody, rozchody
            // Deficyt/Nadwyżka is added when either Dochody or Wydatki is attached. It is always a
            // total row, and a missing side counts as zero in PrzeliczPozycje.
            if ((atrybut & sh.PodajPozycjeSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, POZYCJA_SYMBOL_Dochody).WartoscBitowa) > 0 ||
                (atrybut & sh.PodajPozycjeSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, POZYCJA_SYMBOL_Wydatki).WartoscBitowa) > 0)
            {
                row = InformatorTable.NewRow();

                row[KOLUMNA_Symbol] = POZYCJA_SYMBOL_DeficytNadwyzka;
                row[KOLUMNA_Pozycja] = POZYCJA_NAZWA_DeficytNadwyzka;

                row[KOLUMNA_Total] = true;

                InformatorTable.Rows.Add(row);

                #region Rozszerzony

                if (infromatorRozszerzony)
                {
                    row = InformatorTable.NewRow();

                    row[KOLUMNA_Symbol] = POZYCJA_SYMBOL_DbWb;
                    row[KOLUMNA_Pozycja] = POZYCJA_NAZWA_DbWb;

                    InformatorTable.Rows.Add(row);

                    row = InformatorTable.NewRow();

                    row[KOLUMNA_Symbol] = POZYCJA_SYMBOL_DmWm;
                    row[KOLUMNA_Pozycja] = POZYCJA_NAZWA_DmWm;

                    InformatorTable.Rows.Add(row);
                }

                #endregion
            }

            // Przychody and Rozchody rows are left out for a budget-changing zarządzenie, even
            // when their bits are set.
            if ((atrybut & sh.PodajPozycjeSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, POZYCJA_SYMBOL_Przychody).WartoscBitowa) > 0 && !czyZarzadzenieZmieniajceBudzet)
            {
                row = InformatorTable.NewRow();

                row[KOLUMNA_Symbol] = POZYCJA_SYMBOL_Przychody;
                row[KOLUMNA_Pozycja] = POZYCJA_NAZWA_Przychody;

                row[KOLUMNA_Total] = infromatorRozszerzony;

                InformatorTable.Rows.Add(row);

                #region Rozszerzony

                if (infromatorRozszerzony)
                {
                    row = InformatorTable.NewRow();

                    row[KOLUMNA_Symbol] = POZYCJA_SYMBOL_Nws;
                    row[KOLUMNA_Pozycja] = POZYCJA_NAZWA_Nws;

                    InformatorTable.Rows.Add(row);
                }

                #endregion
            }

            if ((atrybut & sh.PodajPozycjeSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, POZYCJA_SYMBOL_Rozchody).WartoscBitowa) > 0 && !czyZarzadzenieZmieniajceBudzet)
            {
                row = InformatorTable.NewRow();

                row[KOLUMNA_Symbol] = POZYCJA_SYMBOL_Rozchody;
                row[KOLUMNA_Pozycja] = POZYCJA_NAZWA_Rozchody;

                row[KOLUMNA_Total] = infromatorRozszerzony;

                InformatorTable.Rows.Add(row);
            }

            // Bilans appears when Przychody or Rozchody is attached, even for a zarządzenie whose
            // Przychody and Rozchody rows were skipped; those amounts then count as zero. In the
            // extended variant it also appears when neither bit is set, as long as the document is
            // not a zarządzenie.
            if ((atrybut & sh.PodajPozycjeSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, POZYCJA_SYMBOL_Przychody).WartoscBitowa) > 0 ||
                (atrybut & sh.PodajPozycjeSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, POZYCJA_SYMBOL_Rozchody).WartoscBitowa) > 0 ||
                (infromatorRozszerzony && !czyZarzadzenieZmieniajceBudzet))
            {
                row = InformatorTable.NewRow();

                row[KOLUMNA_Symbol] = POZYCJA_SYMBOL_Bilans;
                row[KOLUMNA_Pozycja] = POZYCJA_NAZWA_Bilans;

                row[KOLUMNA_Total] = true;

                InformatorTable.Rows.Add(row);
            }
            #endregion

            #region Wiersze rozszerzonego informatora

            if (infromatorRozszerzony)
            {
                // Art.242 needs Nws, whose row comes only with Przychody, so it is omitted for a
                // zarządzenie. Art.243 is added in every extended case.
                if (!czyZarzadzenieZmieniajceBudzet)
                {
                    row = InformatorTable.NewRow();

                    row[KOLUMNA_Symbol] = POZYCJA_SYMBOL_Art242;
                    row[KOLUMNA_Pozycja] = POZYCJA_NAZWA_Art242;

                    InformatorTable.Rows.Add(row);
                }

                {
                    row = InformatorTable.NewRow();

                    row[KOLUMNA_Symbol] = POZYCJA_SYMBOL_Art243;
                    row[KOLUMNA_Pozycja] = POZYCJA_NAZWA_Art243;

                    // "p" is the standard .NET percent format string, matching the ratio this row
                    // receives.
                    row[KOLUMNA_Format] = "p";

                    row["X"] = !jestKolumnaParagrafowWDochodach;

                    InformatorTable.Rows.Add(row);
                }
            }

            #endregion
        }

        #region BEGIN MODEL - METODA potrzebna w module administracji budżetu

        /// <summary>
        /// For each summed row, the before value is derived as after minus change; for example,
        /// after 1000 and change 100 give before 900. The local accumulators start at zero and stay
        /// zero when a row is absent or its collection is null, and the derived rows below then
        /// read those zeros.
        /// </summary>
        protected override void PrzeliczPozycje()
        {
            Decimal wartoscPrzedZmianaDochody = 0;
            Decimal wartoscPrzedZmianaDB = 0;
            Decimal wartoscPrzedZmianaDM = 0;
            Decimal wartoscPrzedZmianaDSM = 0;
            Decimal wartoscPrzedZmianaW = 0;
            Decimal wartoscPrzedZmianaWB = 0;
            Decimal wartoscPrzedZmianaWM = 0;
            Decimal wartoscPrzedZmianaPrzychody = 0;
            Decimal wartoscPrzedZmianaRozchody = 0;
            Decimal wartoscPrzedZmianaNws = 0;

            Decimal wartoscZmianyDochody = 0;
            Decimal wartoscZmianyDB = 0;
            Decimal wartoscZmianyDM = 0;
            Decimal wartoscZmianyDSM = 0;
            Decimal wartoscZmianyW = 0;
            Decimal wartoscZmianyWB = 0;
            Decimal wartoscZmianyWM = 0;
            Decimal wartoscZmianyPrzychody = 0;
            Decimal wartoscZmianyRozchody = 0;
            Decimal wartoscZmianyNws = 0;

            Decimal wartoscPoZmianieDochody = 0;
            Decimal wartoscPoZmianieDB = 0;
            Decimal wartoscPoZmianieDM = 0;
            Decimal wartoscPoZmianieDSM = 0;
            Decimal wartoscPoZmianieW = 0;
            Decimal wartoscPoZmianieWB = 0;
            Decimal wartoscPoZmianieWM = 0;
            Decimal wartoscPoZmianiePrzychody = 0;
            Decimal wartoscPoZmianieRozchody = 0;
            Decimal wartoscPoZmianieNws = 0;

            // Recalculation needs a built table, so it throws instead of silently filling nothing.
            if (InformatorTable == null)
            {
                throw new Exception("Informator nie został zainicjowany.");
            }

            DataRow row;

            #region Dochody

            // SingleOrDefault returns null when the symbol is absent and throws
            // InvalidOperationException if the symbol appears twice.
            row = InformatorTable.AsEnumerable().SingleOrDefault(r => r.Field<string>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_Dochody);

            if (row != null && Dokument.PozycjeDochod != null)
            {
                wartoscZmianyDochody = Dokument.PozycjeDochod.WartoscZmiany;
                wartoscPoZmianieDochody = Dokument.PozycjeDochod.WartoscPoZmianie;
                wartoscPrzedZmianaDochody = wartoscPoZmianieDochody - wartoscZmianyDochody;

                ZaktualizujWiersz(row, wartoscPrzedZmianaDochody, wartoscZmianyDochody, wartoscPoZmianieDochody);
            }

            #region Rozszerzony

            // Dm is read before Db because Db is not summed from positions; it is what remains of
            // Dochody after Dm.
            row = InformatorTable.AsEnumerable().SingleOrDefault(r => r.Field<string>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_Dm);

            if (row != null && Dokument.PozycjeDochod != null)
            {
                wartoscZmianyDM = Dokument.PozycjeDochod.PodajWartoscZmiany(PodajFiltr(FILTR_SYMBOL_Dm));
                wartoscPoZmianieDM = Dokument.PozycjeDochod.PodajWartoscPoZmianie(PodajFiltr(FILTR_SYMBOL_Dm));
                wartoscPrzedZmianaDM = wartoscPoZmianieDM - wartoscZmianyDM;

                ZaktualizujWiersz(row, wartoscPrzedZmianaDM, wartoscZmianyDM, wartoscPoZmianieDM);
            }

            // Db is Dochody minus Dm in each column; for example, after values of 1000 and 300
            // give 700. There is no collection check here, so with no income data Db comes out as
            // zero.
            row = InformatorTable.AsEnumerable().SingleOrDefault(r => r.Field<string>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_Db);

            if (row != null)
            {
                wartoscPrzedZmianaDB = wartoscPrzedZmianaDochody - wartoscPrzedZmianaDM;
                wartoscZmianyDB = wartoscZmianyDochody - wartoscZmianyDM;
                wartoscPoZmianieDB = wartoscPoZmianieDochody - wartoscPoZmianieDM;

                ZaktualizujWiersz(row, wartoscPrzedZmianaDB, wartoscZmianyDB, wartoscPoZmianieDB);
            }

            // Dsm is summed from its own filter and is not derived from Dm.
            row = InformatorTable.AsEnumerable().SingleOrDefault(r => r.Field<string>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_Dsm);

            if (row != null && Dokument.PozycjeDochod != null)
            {
                wartoscZmianyDSM = Dokument.PozycjeDochod.PodajWartoscZmiany(PodajFiltr(FILTR_SYMBOL_Dsm));
                wartoscPoZmianieDSM = Dokument.PozycjeDochod.PodajWartoscPoZmianie(PodajFiltr(FILTR_SYMBOL_Dsm));
                wartoscPrzedZmianaDSM = wartoscPoZmianieDSM - wartoscZmianyDSM;

                ZaktualizujWiersz(row, wartoscPrzedZmianaDSM, wartoscZmianyDSM, wartoscPoZmianieDSM);
            }

            #endregion

            #endregion

            #region Wydatki

            row = InformatorTable.AsEnumerable().SingleOrDefault(r => r.Field<string>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_Wydatki);

            if (row != null && Dokument.PozycjeWydatek != null)
            {
                wartoscZmianyW = Dokument.PozycjeWydatek.WartoscZmiany;
                wartoscPoZmianieW = Dokument.PozycjeWydatek.WartoscPoZmianie;
                wartoscPrzedZmianaW = wartoscPoZmianieW - wartoscZmianyW;

                ZaktualizujWiersz(row, wartoscPrzedZmianaW, wartoscZmianyW, wartoscPoZmianieW);
            }

            #region Rozszerzony

            // Wm must be read before Wb for the same reason as Dm before Db.
            row = InformatorTable.AsEnumerable().SingleOrDefault(r => r.Field<string>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_Wm);

            if (row != null && Dokument.PozycjeWydatek != null)
            {
                wartoscZmianyWM = Dokument.PozycjeWydatek.PodajWartoscZmiany(PodajFiltr(FILTR_SYMBOL_Wm));
                wartoscPoZmianieWM = Dokument.PozycjeWydatek.PodajWartoscPoZmianie(PodajFiltr(FILTR_SYMBOL_Wm));
                wartoscPrzedZmianaWM = wartoscPoZmianieWM - wartoscZmianyWM;

                ZaktualizujWiersz(row, wartoscPrzedZmianaWM, wartoscZmianyWM, wartoscPoZmianieWM);
            }

            // Wb is Wydatki minus Wm in each column; for example, 1200 and 400 give 800.
            row = InformatorTable.AsEnumerable().SingleOrDefault(r => r.Field<string>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_Wb);

            if (row != null)
            {
                wartoscPrzedZmianaWB = wartoscPrzedZmianaW - wartoscPrzedZmianaWM;
                wartoscZmianyWB = wartoscZmianyW - wartoscZmianyWM;
                wartoscPoZmianieWB = wartoscPoZmianieW - wartoscPoZmianieWM;

                ZaktualizujWiersz(row, wartoscPrzedZmianaWB, wartoscZmianyWB, wartoscPoZmianieWB);
            }

            #endregion

            #endregion

            #region Deficyt/Nadwyżka

            // Deficyt/Nadwyżka is Dochody minus Wydatki in each column. For example, 1000 - 1200
            // gives -200, a deficit.
            row = InformatorTable.AsEnumerable().SingleOrDefault(r => r.Field<string>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_DeficytNadwyzka);

            if (row != null)
            {
                ZaktualizujWiersz(row, wartoscPrzedZmianaDochody - wartoscPrzedZmianaW, wartoscZmianyDochody - wartoscZmianyW, wartoscPoZmianieDochody - wartoscPoZmianieW);
            }

            #region Rozszerzony

            row = InformatorTable.AsEnumerable().SingleOrDefault(r => r.Field<string>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_DbWb);

            if (row != null)
            {
                // This row and the next split the overall result into a current part and an asset
                // part. With Db 600, Wb 800, Dm 400 and Wm 400, they show -200 and 0, which add up
                // to the Deficyt/Nadwyżka value.
                ZaktualizujWiersz(row, wartoscPrzedZmianaDB - wartoscPrzedZmianaWB, wartoscZmianyDB - wartoscZmianyWB, wartoscPoZmianieDB - wartoscPoZmianieWB);
            }

            row = InformatorTable.AsEnumerable().SingleOrDefault(r => r.Field<string>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_DmWm);

            if (row != null)
            {
                ZaktualizujWiersz(row, wartoscPrzedZmianaDM - wartoscPrzedZmianaWM, wartoscZmianyDM - wartoscZmianyWM, wartoscPoZmianieDM - wartoscPoZmianieWM);
            }

            #endregion

            #endregion

            #region Przychody i rozchody

            #region Przychody

            row = InformatorTable.AsEnumerable().SingleOrDefault(r => r.Field<string>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_Przychody);

            if (row != null && Dokument.PozycjePrzychod != null)
            {
                wartoscZmianyPrzychody = Dokument.PozycjePrzychod.WartoscZmiany;
                wartoscPoZmianiePrzychody = Dokument.PozycjePrzychod.WartoscPoZmianie;
                wartoscPrzedZmianaPrzychody = wartoscPoZmianiePrzychody - wartoscZmianyPrzychody;

                ZaktualizujWiersz(row, wartoscPrzedZmianaPrzychody, wartoscZmianyPrzychody, wartoscPoZmianiePrzychody);
            }

            #region Rozszerzony

            row = InformatorTable.AsEnumerable().SingleOrDefault(r => r.Field<string>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_Nws);

            if (row != null && Dokument.PozycjePrzychod != null)
            {
                // Nws is a filtered subset of Przychody and is needed later by Art.242.
                wartoscZmianyNws = Dokument.PozycjePrzychod.PodajWartoscZmiany(PodajFiltr(FILTR_SYMBOL_Nws));
                wartoscPoZmianieNws = Dokument.PozycjePrzychod.PodajWartoscPoZmianie(PodajFiltr(FILTR_SYMBOL_Nws));
                wartoscPrzedZmianaNws = wartoscPoZmianieNws - wartoscZmianyNws;

                ZaktualizujWiersz(row, wartoscPrzedZmianaNws, wartoscZmianyNws, wartoscPoZmianieNws);
            }

            #endregion

            #endregion

            #region Rozchody

            row = InformatorTable.AsEnumerable().SingleOrDefault(r => r.Field<string>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_Rozchody);

            if (row != null && Dokument.PozycjeRozchod != null)
            {
                wartoscZmianyRozchody = Dokument.PozycjeRozchod.WartoscZmiany;
                wartoscPoZmianieRozchody = Dokument.PozycjeRozchod.WartoscPoZmianie;
                wartoscPrzedZmianaRozchody = wartoscPoZmianieRozchody - wartoscZmianyRozchody;

                ZaktualizujWiersz(row, wartoscPrzedZmianaRozchody, wartoscZmianyRozchody, wartoscPoZmianieRozchody);
            }

            #endregion

            #region Bilans

            // Bilans is Dochody minus Wydatki plus Przychody minus Rozchody. For example, -200 +
            // 300 - 100 gives 0.
            row = InformatorTable.AsEnumerable().SingleOrDefault(r => r.Field<string>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_Bilans);

            if (row != null)
            {
                ZaktualizujWiersz(row,
                    wartoscPrzedZmianaDochody - wartoscPrzedZmianaW + wartoscPrzedZmianaPrzychody - wartoscPrzedZmianaRozchody,
                    wartoscZmianyDochody - wartoscZmianyW + wartoscZmianyPrzychody - wartoscZmianyRozchody,
                    wartoscPoZmianieDochody - wartoscPoZmianieW + wartoscPoZmianiePrzychody - wartoscPoZmianieRozchody);
            }

            #region Rozszerzony

            // Art.242 is Db minus Wb plus Nws. For example, 600 - 800 + 250 gives 50.
            row = InformatorTable.AsEnumerable().SingleOrDefault(r => r.Field<string>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_Art242);

            if (row != null)
            {
                ZaktualizujWiersz(row,
                    wartoscPrzedZmianaDB - wartoscPrzedZmianaWB + wartoscPrzedZmianaNws,
                    wartoscZmianyDB - wartoscZmianyWB + wartoscZmianyNws,
                    wartoscPoZmianieDB - wartoscPoZmianieWB + wartoscPoZmianieNws);
            }

            // Each ratio is set to zero when its Dochody total is zero, which avoids a decimal
            // division by zero. The change column is the after ratio minus the before ratio, not a
            // ratio of the change amounts. For example, after values Db 700, Wb 650, Dsm 20 and
            // Dochody 1000 give 0.07; with a before ratio of 0.05 the change is 0.02.
            row = InformatorTable.AsEnumerable().SingleOrDefault(r => r.Field<string>(KOLUMNA_Symbol) == POZYCJA_SYMBOL_Art243);

            if (row != null)
            {
                ZaktualizujWiersz(row,
                    (wartoscPrzedZmianaDochody == 0 ? 0 : (wartoscPrzedZmianaDB - wartoscPrzedZmianaWB + wartoscPrzedZmianaDSM) / wartoscPrzedZmianaDochody),
                    ((wartoscPoZmianieDochody == 0 ? 0 : (wartoscPoZmianieDB - wartoscPoZmianieWB + wartoscPoZmianieDSM) / wartoscPoZmianieDochody) - (wartoscPrzedZmianaDochody == 0 ? 0 : (wartoscPrzedZmianaDB - wartoscPrzedZmianaWB + wartoscPrzedZmianaDSM) / wartoscPrzedZmianaDochody)),
                    (wartoscPoZmianieDochody == 0 ? 0 : (wartoscPoZmianieDB - wartoscPoZmianieWB + wartoscPoZmianieDSM) / wartoscPoZmianieDochody));
            }

            #endregion

            #endregion

            #endregion
        }

        #endregion END MODEL - METODA potrzebna w module administracji budżetu
    }
}
