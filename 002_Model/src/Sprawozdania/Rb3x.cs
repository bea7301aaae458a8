/*
 * Represents an R-b3x report on top of the budget-classification report base, with a section,
 * chapter and off-budget symbol stored in the underlying data row. Validation clears the error
 * list, runs the base and status checks, and then requires all three identifiers when
 * CzyObslugaDzialRozdzialSymbol is true, which it is in this class. Writing to and reading from
 * XML go through SerializatorRb3x. Reading detaches table events, loads the data, configures
 * statuses and reattaches the events. The export header writes the codes for the three
 * identifiers, and import checks that the file's header carries the same codes as this report.
 */
using System;
using System.Xml;
using System.Xml.Schema;


using DBWrapper;

using System.Windows.Forms;

using Model.Common;
using Model.Sprawozdania;
using DBWrapper.Sprawozdania;
using Model.Sprawozdania.Serializacja;

namespace Model.Sprawozdania
{
    /// <summary>
    /// Klasa opisujaca sprawozdanie R-b3x.
    /// </summary>
    public class Rb3x : SprawozdanieKlasyfikacjaBudzetowa
    {
        #region Properties
        /// <summary>
        /// Virtual switch that the validation, the XML export header and the import check all
        /// consult. Returning false would skip the section, chapter and symbol handling in all
        /// three places.
        /// </summary>
        public virtual bool CzyObslugaDzialRozdzialSymbol
        {
            get { return true; }
        }

        public object DzialID
        {
            get { return this.Row[NameFactory.sb_Sprawozdanie.dz_ID]; }
            set
            {
                // The error is cleared even when the value is then rejected. Anything other than a
                // Guid or DBNull.Value is silently ignored and leaves the row unchanged. The key
                // "DzialId" matches the key WeryfikujDane uses when it reports an empty section.
                ErrorList.ClearErrorForProperty("DzialId");
                if ((value is Guid) || (value == DBNull.Value))
                    this.Row[NameFactory.sb_Sprawozdanie.dz_ID] = value;
            }
        }

        public object RozdzialID
        {
            get { return this.Row[NameFactory.sb_Sprawozdanie.roz_ID]; }
            set
            {
                // Same rule as the section: only Guid or DBNull.Value is stored, and the
                // "RozdzialId" error is cleared first.
                ErrorList.ClearErrorForProperty("RozdzialId");
                if ((value is Guid) || (value == DBNull.Value))
                    this.Row[NameFactory.sb_Sprawozdanie.roz_ID] = value;
            }
        }

        public object SymbolID
        {
            get { return this.Row[NameFactory.sb_Sprawozdanie.SymbolPozabud_slo_ID]; }
            set
            {
                // Same rule again for the off-budget symbol, keyed "SymbolID" to match the
                // validation error.
                ErrorList.ClearErrorForProperty("SymbolID");
                if ((value is Guid) || (value == DBNull.Value))
                    this.Row[NameFactory.sb_Sprawozdanie.SymbolPozabud_slo_ID] = value;
            }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Tworzy nowe sprawozdanie.
        /// </summary>
        public Rb3x()
            : this(Guid.NewGuid())
        { }

        /// <summary>
        /// Tworzy domyslny obiekt sprawozdania.
        /// </summary>
        public Rb3x(Guid id)
            : this(id, new SprawozdanieParameters())
        { }

        public Rb3x(Guid id, SprawozdanieParameters sp)
            : base(id, sp)
        { }
        #endregion

        #region Metody abstrakcju
        protected override object AgrSprawozdaniaJODoAgregacji(DBSprawozdanie.SprawozdaniaJoDoAgregacjiTypZapytania typ)
        {
            // The type, unit and period are cast to Guid and must hold Guids, or the cast throws.
            // The symbol, section and chapter are passed as they are, so they may still be DBNull.
            return new DBSprawozdanie().SprawozdaniaJODoAgregacji(typ, (Guid)this.TypSpr, (Guid)this.JstId, (Guid)this.OkresId, this.SymbolID, this.DzialID, this.RozdzialID);
        }

        public override string PodajInfoDoPaczki()
        {
            // Uses the dictionary state at StanSlownikaNaDzien. For example, a chapter whose
            // symbol is 12345 yields "   R:12345", and an unset chapter yields an empty string.
            if (this.RozdzialID != DBNull.Value)
                return "   R:" + Administracja.Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolRozdzialu((Guid)RozdzialID).ToString();
            else
                return "";
        }

        public override bool WeryfikujDane()
        {
            // Clearing first keeps errors from an earlier run out of the count tested below. The
            // base and status checks then add their own errors to the fresh list.
            this.ErrorList.Clear();
            base.WeryfikujDane();

            // Passing false suppresses the status check's own dialog, so the user sees only the
            // single message shown at the end.
            WeryfikujStatusy(false);

            if (this.CzyObslugaDzialRozdzialSymbol)
            {
                if (this.DzialID == DBNull.Value)
                    this.ErrorList.Add(new Error("Dział musi być wypełniony!", ErrorTypes.Error, "DzialId"));
                if (this.RozdzialID == DBNull.Value)
                    this.ErrorList.Add(new Error("Rozdział musi być wypełniony!", ErrorTypes.Error, "RozdzialId"));
                if (this.SymbolID == DBNull.Value)
                    this.ErrorList.Add(new Error("Symbol musi być wypełniony!", ErrorTypes.Error, "SymbolID"));
            }
                       
            // Any error from the base, the status check or the three required fields fails the
            // save. Listeners get the full list before the user is told.
            if (this.ErrorList.Count > 0)
            {
                this.onErrorListChanged(this, new ErrorListChangedEventArgs(this.ErrorList));
                PoinformujUzytkownika("Nie można zapisać danych, ponieważ wystąpiły błędy", Common.DomainDialog.MessageType.error);
                return false;
            }
            return true;
        }

        public override bool WeryfikujStatusy()
        {
            return WeryfikujStatusy(true);
        }

        public override bool WeryfikujStatusy(bool showDialog)
        {
            // Under weak validation the report counts as valid without running the base status
            // checks.
            if (this.WeakValidation == true)
            {
                return true;
            }
            if (!base.WeryfikujStatusy(showDialog))
                return false;

            int countPrzedWeryfikacja = this.ErrorList.Count;          

            if (this.ErrorList.Count > countPrzedWeryfikacja)
            {
                if (showDialog)
                    this.onDomainDialog("...", Common.DomainDialog.MessageType.error);
                return false;
            }
            

            return true;
        }


        #region Zapisywanie
        public override void PobierzXml(System.Xml.XmlWriter xml)
        {
            try
            {
                // The serializer writes the whole object, and any exception is rethrown to the
                // caller.
                SerializatorRb3x.ZapiszXmlZObiektu(this, xml);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion

        #region Ladowanie
        public override void WczytajZXml(System.Xml.XmlReader xml, int WersjaSkladnika)
        {
            try
            {
                // Table events are detached while the serializer fills the tables, so the handlers
                // don't react to loaded data. They are reattached only after statuses are
                // configured with SprawozdanieParameters(false).
                this.UsunZdarzeniaTabel();
                SerializatorRb3x.ZaladujObiektZXmla(this, xml);

                this.KonfiguracjaStatusow(new SprawozdanieParameters(false));
                this.PodepnijZdarzeniaTabel();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion
        #region Weryfikacja czy istnieje sprawozdanie
        /// <summary>
        ///  Funkcja sprawdza, czy aktualnie wywolujace sprawozdanie istnieje w bazie danych.
        /// </summary>
        /// <param name="spr_TypSprawozdania_slo_ID">Typ sprawozdania.</param>
        /// <param name="spr_Jednostkowe">Jedntkowe.</param>
        /// <param name="spr_oks_ID">Okres sprawozdania.</param>
        /// <param name="spr_jst_ConstID">Jednostka sprawozdania.</param>
        /// <param name="spr_SymbolPozabud_slo_ID">Symbol pozabudetowy sprawozdania.</param>
        /// <param name="spr_dz_ID">Dzial sprawozdania.</param>
        /// <param name="spr_roz_ID">Rozdzial sprawozdania.</param>
        /// <param name="spr_AgrJednostki_slo_ID">Typ agregacji jednostek w sprawozdaniu skonsolidowanym.</param>
        /// <param name="spr_DysponentDotacji_jst_ID">Dysponent dotajci sprawozdania.</param>
        /// <param name="spr_RodzajZadania_slo_ID">Rodzaj zadania w sprawozdaniu.</param>
        public override bool CzySprawozdanieIstnieje(Guid spr_TypSprawozdania_slo_ID, object spr_Jednostkowe, Guid spr_oks_ID, Guid spr_jst_ConstID, object spr_SymbolPozabud_slo_ID, object spr_dz_ID, object spr_roz_ID, object spr_AgrJednostki_slo_ID, object spr_DysponentDotacji_jst_ID, object spr_RodzajZadania_slo_ID)
        {
            // The narrow lookup with symbol, section and chapter is used only when all three are
            // Guids. Otherwise the wider overload runs with null for every optional criterion. The
            // aggregation, grant-holder and task-kind arguments are not forwarded.
            if (spr_SymbolPozabud_slo_ID is Guid && spr_dz_ID is Guid && spr_roz_ID is Guid)
            {
                return new DBSprawozdanie().CzySprawozdanieIstnieje(spr_TypSprawozdania_slo_ID, spr_Jednostkowe, spr_oks_ID, spr_jst_ConstID, this.ID, (Guid)spr_SymbolPozabud_slo_ID, (Guid)spr_dz_ID, (Guid)spr_roz_ID);
            }
            else
            {
                return new DBSprawozdanie().CzySprawozdanieIstnieje(spr_TypSprawozdania_slo_ID, spr_Jednostkowe, spr_oks_ID, spr_jst_ConstID, this.ID, null, null, null, null, null, null, null);
            }
        }
        #endregion

        protected override XmlWriter EksportXMLNaglowekSprawozdaniaEkstraInfo(XmlWriter xml)
        {
            // The casts require Guids in all three fields, which WeryfikujDane enforces under the
            // same flag. The symbol is written as the dictionary entry's Kod, and the section and
            // chapter as classification symbols.
            if (CzyObslugaDzialRozdzialSymbol)
            {
                xml.WriteElementString("SymbolPozabudzetowy", Model.Administracja.SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)SymbolID).Kod.ToString());
                xml.WriteElementString("Dzial", Model.Administracja.Klasyfikacja.GetInstance().PodajSymbolDzialu((Guid)DzialID));
                xml.WriteElementString("Rozdzial", Model.Administracja.Klasyfikacja.GetInstance().PodajSymbolRozdzialu((Guid)RozdzialID));
            }
            return xml;
        }

        protected override bool ImportXMLCzyPrawidloweSprawozdanie(XmlNode node, ref string info, Common.Logger logger)
        {
            // sprawdzenie typu, okresu, jednostki
            bool czyNagloweOK = base.ImportXMLCzyPrawidloweSprawozdanie(node, ref info, logger);

            // With the flag off, only the type, period and unit check from the base decides the
            // result.
            if (!CzyObslugaDzialRozdzialSymbol)
                return czyNagloweOK;

            if (czyNagloweOK)
            {
                bool czySymbolOK = true;
                bool czyDzialOK = true;
                bool czyRozdzialOK = true;

                // Each of the three header elements must exist and have text. The first one
                // missing is logged and aborts the import before anything is appended to info.
                if (node["Naglowek"]["SymbolPozabudzetowy"] == null || node["Naglowek"]["SymbolPozabudzetowy"].FirstChild == null)
                {
                    logger.LogEvent(LogEventType.error, "Plik nie posiada elementu 'SymbolPozabudzetowy' w nagłówku sprawozdania.");
                    return false;
                }
                if (node["Naglowek"]["Dzial"] == null || node["Naglowek"]["Dzial"].FirstChild == null)
                {
                    logger.LogEvent(LogEventType.error, "Plik nie posiada elementu 'Dzial' w nagłówku sprawozdania.");
                    return false;
                }
                if (node["Naglowek"]["Rozdzial"] == null || node["Naglowek"]["Rozdzial"].FirstChild == null)
                {
                    logger.LogEvent(LogEventType.error, "Plik nie posiada elementu 'Rozdzial' w nagłówku sprawozdania.");
                    return false;
                }
                
                // The file's values are appended to info before comparison, so the caller can show
                // them even on a mismatch, e.g. ", Symbol pozabudżetowy: A, Dział: B, Rozdział:
                // C".
                info += string.Format(", Symbol pozabudżetowy: {0}, Dział: {1}, Rozdział: {2}",
                    node["Naglowek"]["SymbolPozabudzetowy"].FirstChild.Value,
                    node["Naglowek"]["Dzial"].FirstChild.Value,
                    node["Naglowek"]["Rozdzial"].FirstChild.Value);

                // sprawdzenie symbolu pozabudżetowego
                if (!Administracja.SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)SymbolID).Kod.Equals(node["Naglowek"]["SymbolPozabudzetowy"].FirstChild.Value))
                    czySymbolOK = false;
                // Comparisons are exact string equality against this report's own codes. All three
                // are evaluated, and any mismatch makes the result false without a log entry.
                if (!Administracja.Klasyfikacja.GetInstance().PodajSymbolDzialu((Guid)DzialID).Equals(node["Naglowek"]["Dzial"].FirstChild.Value))
                    czyDzialOK = false;
                if (!Administracja.Klasyfikacja.GetInstance().PodajSymbolRozdzialu((Guid)RozdzialID).Equals(node["Naglowek"]["Rozdzial"].FirstChild.Value))
                    czyRozdzialOK = false;

                return czySymbolOK && czyDzialOK && czyRozdzialOK;
            }
            return false;
        }
        #endregion
    }
}
