/*
 * Lists reports from DBSprawozdanie for a reporting period, a year or everything, narrowed by a
 * DataView row filter built from the parameters. The constructor loads the data, registers the
 * wizards and subscribes to Sprawozdanie.SprawozdanieChanged, which Close detaches. Deletion,
 * editing and aggregation go through the Sprawozdanie type as of StanSlownikaNaDzien, which is the
 * period's last day when a period is chosen. ListaSprawozdanJST adds a GUS XML export that wraps
 * each chosen report in its unit's elements.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using DBWrapper;
using DBWrapper.ACL;
using DBWrapper.Sprawozdania;
using Model.Administracja;
using Model.Common;
using Model.Komunikacja;
using Velletec.Library.DbWrapper;

namespace Model.Sprawozdania
{
    /// <summary>
    /// Parametry listy sprawozdań: rok, okres i paczka z drzewka oraz flagi paczki
    /// </summary>
    public class ListaSprawozdanParameters
    {
        /// <summary>
        /// Rok 0 or less means no year filter. OkresId and PaczkaId count only when they hold a
        /// Guid. The two flags narrow the list only when CzyNull returns false for them.
        /// </summary>
        public int Rok { get; set; }
        public object OkresId { get; set; }
        public object PaczkaId { get; set; }
        public object ZawieraSprawozdaniaJOP { get; set; }
        public object ZawieraSprawozdaniaJednostkowe { get; set; }
    }

    /// <summary>
    /// Lista sprawozdań okresu (lub roku, lub wszystkich), zawężona flagami paczki, z kreatorami okresu
    /// </summary>
    public class ListaSprawozdan : Lista
    {
        private ListaSprawozdanParameters _parametry;
        private KoleckcjaKreatorow _kreatory;

        public ListaSprawozdan(ListaSprawozdanParameters lsp)
            : base(Sprawozdania_Sprawozdanie.Domain)
        {
            // A null argument is replaced with empty parameters, which give the whole unfiltered
            // list.
            _parametry = lsp ?? new ListaSprawozdanParameters();
            NazwaListy = "Lista sprawozdań";
            dbWrapper = new DBSprawozdanie();
            // Only a chosen period sets StanSlownikaNaDzien, to that period's last day; otherwise
            // the inherited value stays.
            if (ParamOkresID is Guid)
                StanSlownikaNaDzien = Okres.PodajDateOstatniegoDniaOkresuSprawozdawczego((Guid)ParamOkresID);
            PobierzDane();
            DodajKreatory();
            // The event is static, so it keeps this list reachable and reacting until Close
            // removes the handler.
            Sprawozdanie.SprawozdanieChanged += DatabaseChanged;
        }

        public object ParamOkresID
        {
            get { return _parametry.OkresId; }
        }

        public object ParamPaczkaID
        {
            get { return _parametry.PaczkaId; }
        }

        public int ParamRok
        {
            get { return _parametry.Rok; }
        }

        public override void Close()
        {
            Sprawozdanie.SprawozdanieChanged -= DatabaseChanged;
        }

        public override void PobierzDane()
        {
            SimpleParameterCollection spc = new SimpleParameterCollection();
            DataTable tabela;
            // With a period, the named query limited by oks_ID is used; otherwise all reports are
            // loaded, and any year is applied later in the filter.
            if (ParamOkresID is Guid)
            {
                spc.Add(new SimpleParameter("oks_ID", ParamOkresID));
                tabela = dbWrapper.GetExtendedTable(spc, "SprawozdaniaWOkresieCalosc");
            }
            else
                tabela = dbWrapper.GetExtendedTable(spc, DBSprawozdanie.WSZYSTKIE_DANE);
            Tabela = tabela;
            // The filter applies only to Widok, so Tabela.Select in AgregujSprawozdania still sees
            // every loaded row.
            Widok.RowFilter = PodajFiltr();
        }

        /// <summary>
        /// Rok bez okresu zawęża listę do okresów roku; flagi paczki do sprawozdań jednostkowych i sprawozdań JO-P
        /// </summary>
        private string PodajFiltr()
        {
            List<string> warunki = new List<string>();
            // A year without a period becomes an IN list of that year's period ids compared as
            // strings, so two periods give IN ('a','b'). A year with no periods gives 1 = 0, which
            // empties the view.
            if (!(ParamOkresID is Guid) && ParamRok > 0)
            {
                List<string> okresy = new List<string>();
                foreach (DataRow dr in new DBOkres().GetExtendedTable().Rows)
                {
                    if (Convert.ToInt32(dr[NameFactory.sb_OkresSprawozdawczy.Rok]) == ParamRok)
                        okresy.Add("'" + dr[NameFactory.sb_OkresSprawozdawczy.ID] + "'");
                }
                warunki.Add(okresy.Count > 0
                    ? "Convert(" + NameFactory.sb_Sprawozdanie.oks_ID + ", 'System.String') IN (" + string.Join(",", okresy) + ")"
                    : "1 = 0");
            }
            // Each set flag adds one condition: Jednostkowe equal to the flag, or for JOP a
            // non-null or null SymbolJOP_slo_ID. With no conditions, the empty string clears the
            // filter.
            if (!CzyNull(_parametry.ZawieraSprawozdaniaJednostkowe))
                warunki.Add(NameFactory.sb_Sprawozdanie.Jednostkowe + " = " + (Convert.ToBoolean(_parametry.ZawieraSprawozdaniaJednostkowe) ? "true" : "false"));
            if (!CzyNull(_parametry.ZawieraSprawozdaniaJOP))
                warunki.Add(NameFactory.sb_Sprawozdanie.SymbolJOP_slo_ID + (Convert.ToBoolean(_parametry.ZawieraSprawozdaniaJOP) ? " IS NOT NULL" : " IS NULL"));
            return string.Join(" AND ", warunki);
        }

        #region Implementacja metod abstrakcyjnych

        /// <summary>
        /// Sprawozdania powstają z okresu i kreatorów, nie z listy
        /// </summary>
        public override Element Dodaj()
        {
            // Returns null, since no report is created from the list itself.
            return null;
        }

        public override void Usun(Guid id)
        {
            // A missing id does nothing. Deletion happens only after the user answers Yes, and the
            // row's type id selects which concrete report is removed.
            DataRow dr = Tabela.Rows.Find(id);
            if (dr == null)
                return;
            if (onDomainDialog("Czy na pewno chcesz usunąć wybrane sprawozdanie?", DomainDialog.MessageType.question) == DomainDialog.Result.Yes)
                Sprawozdanie.Usun(StanSlownikaNaDzien, id, (Guid)dr[NameFactory.sb_Sprawozdanie.TypSprawozdania_slo_ID]);
        }

        public override Element Edytuj(Guid id)
        {
            // The concrete report class is chosen by the row's type id and read as of
            // StanSlownikaNaDzien; an id not in Tabela returns null.
            DataRow dr = Tabela.Rows.Find(id);
            if (dr == null)
                return null;
            return Sprawozdanie.PodajKonkretneSprawozdanie(StanSlownikaNaDzien, id, (Guid)dr[NameFactory.sb_Sprawozdanie.TypSprawozdania_slo_ID]);
        }

        #endregion

        #region Kreatory

        public KoleckcjaKreatorow Kreatory
        {
            get
            {
                // Created on first use, so DodajKreatory can fill it while the constructor runs.
                if (_kreatory == null)
                    _kreatory = new KoleckcjaKreatorow();
                return _kreatory;
            }
        }

        /// <summary>
        /// Virtual, so a subclass may change the set; it runs from the base constructor, before any
        /// subclass constructor body.
        /// </summary>
        protected virtual void DodajKreatory()
        {
            // Each wizard is guarded by the list's add, delete or edit verb. Subsystem wizards for
            // preparing a send are added last and may be absent (null).
            Kreatory.Add(new Kreatory.UzupelnijSprawozdania(this) { Uprawnienie = DodawanieVerb });
            Kreatory.Add(new Kreatory.UzupelnijSprawozdaniaJOP(this) { Uprawnienie = DodawanieVerb });
            Kreatory.Add(new Kreatory.UsunSprawozdania(this) { Uprawnienie = UsuwanieVerb });
            Kreatory.Add(new Kreatory.SkopiujSprawozdaniaZeStycznia2014(this) { Uprawnienie = DodawanieVerb });
            Kreatory.Add(new Kreatory.AgregujSprawozdania(this) { Uprawnienie = EdytowanieVerb });
            Kreatory.Add(new Kreatory.DodajRbZN(this) { Uprawnienie = DodawanieVerb });
            Kreatory.Add(new Kreatory.DodajRb27zz(this) { Uprawnienie = DodawanieVerb });
            Kreatory.Add(new Kreatory.DodajRb50d(this) { Uprawnienie = DodawanieVerb });
            Kreatory.Add(new Kreatory.DodajRb50w(this) { Uprawnienie = DodawanieVerb });
            KoleckcjaKreatorow doWysylki = SubSystemFactory.Concrete.PodajKreatoryDlaPrzygotowaniaWysylki(this);
            if (doWysylki != null)
            {
                foreach (AbstractKreator kreator in doWysylki)
                    Kreatory.Add(kreator);
            }
        }

        /// <summary>
        /// Wykonuje kreator o podanej nazwie klasy; nieznany klucz nic nie robi
        /// </summary>
        public AbstractDomainClass WykonajKreator(string key)
        {
            // Looks the key up in the collection; an unknown key returns null and runs nothing.
            AbstractKreator kreator = Kreatory[key];
            if (kreator != null)
                return kreator.Wykonaj();
            return null;
        }

        #endregion

        #region Specyficzne metody

        /// <summary>
        /// Przygotowuje paczki sprawozdań okresu i paczki listy: dla wszystkich JST albo tylko zaznaczonych
        /// </summary>
        public PaczkaKomunikacyjna[] Wyslij(bool czyDlaWszystkichJST)
        {
            // Both a period and a package must be chosen, otherwise the result is null; the
            // package is loaded only for its name.
            if (!(ParamOkresID is Guid) || !(ParamPaczkaID is Guid))
                return null;
            PaczkaSprawozdan paczka = new PaczkaSprawozdan((Guid)ParamPaczkaID);
            return SubSystemFactory.Concrete.MakeWysylkaHelper().PrzygotujSprawozdaniaDoWysylki((Guid)ParamOkresID, (Guid)ParamPaczkaID, Convert.ToString(paczka.Nazwa), czyDlaWszystkichJST);
        }

        /// <summary>
        /// Agreguje sprawozdania zbiorcze okresu, które podlegają agregacji
        /// </summary>
        public void AgregujSprawozdania(Guid oks_ID)
        {
            // Selects the period's summary reports (Jednostkowe false) straight from Tabela,
            // ignoring the view filter.
            DataRow[] zbiorcze = Tabela.Select(NameFactory.sb_Sprawozdanie.oks_ID + " = '" + oks_ID + "' AND " + NameFactory.sb_Sprawozdanie.Jednostkowe + " = false");
            AbstractDomainClass.onProgressStart("Agregacja sprawozdań", zbiorcze.Length, true);
            int i = 0;
            foreach (DataRow dr in zbiorcze)
            {
                Sprawozdanie sprawozdanie = Sprawozdanie.PodajKonkretneSprawozdanie(StanSlownikaNaDzien, (Guid)dr[NameFactory.sb_Sprawozdanie.ID], (Guid)dr[NameFactory.sb_Sprawozdanie.TypSprawozdania_slo_ID]);
                AbstractDomainClass.onProgressChanged(i++, sprawozdanie.TypSprKod);
                // Only reports whose aggregation returns true are saved; the list is refreshed
                // once at the end.
                if (sprawozdanie.AgregujSprawozdaniaJednostkowe(true))
                    sprawozdanie.ZapiszDane();
            }
            AbstractDomainClass.onProgressStop();
            OdswiezDane();
        }

        #endregion
    }

    /// <summary>
    /// Lista sprawozdań JST (i JO) z eksportem do GUS
    /// </summary>
    public class ListaSprawozdanJST : ListaSprawozdan
    {
        public ListaSprawozdanJST(ListaSprawozdanParameters lsp)
            : base(lsp)
        {
        }

        /// <summary>
        /// Jedna paczka XML ze wskazanymi sprawozdaniami danego typu, w kolejności identyfikatorów, każde pod swoją jednostką
        /// </summary>
        public MemoryStream EksportXMLdoGUS(Guid[] identyfikatory, Guid typSpr)
        {
            // Writes UTF-8 without a byte order mark. The writer is disposed before returning so
            // all output is flushed, and the stream stays open with Position at its end, so a
            // reader must rewind it first.
            MemoryStream stream = new MemoryStream();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = new UTF8Encoding(false);
            using (XmlWriter writer = XmlWriter.Create(stream, settings))
            {
                writer.WriteStartDocument();
                Sprawozdanie.ZapiszElementXML(writer, Sprawozdanie.ElementXML.PaczkaSprawozdan, Sprawozdanie.TypZapisuElementuXML.Start, null);
                bool okresZapisany = false;
                foreach (Guid id in identyfikatory)
                {
                    Sprawozdanie sprawozdanie = Sprawozdanie.PodajKonkretneSprawozdanie(StanSlownikaNaDzien, id, typSpr);
                    sprawozdanie.OdswiezPozycje();
                    // The period element is written once, from the first report, and opens
                    // Jednostki. With no ids, only the empty PaczkaSprawozdan element is written.
                    if (!okresZapisany)
                    {
                        Sprawozdanie.ZapiszElementXML(writer, Sprawozdanie.ElementXML.Okres, Sprawozdanie.TypZapisuElementuXML.Start, sprawozdanie.Okres);
                        Sprawozdanie.ZapiszElementXML(writer, Sprawozdanie.ElementXML.Okres, Sprawozdanie.TypZapisuElementuXML.Koniec, null);
                        Sprawozdanie.ZapiszElementXML(writer, Sprawozdanie.ElementXML.Jednostki, Sprawozdanie.TypZapisuElementuXML.Start, null);
                        okresZapisany = true;
                    }
                    Sprawozdanie.ZapiszElementXML(writer, Sprawozdanie.ElementXML.Jednostka, Sprawozdanie.TypZapisuElementuXML.Start, sprawozdanie.Jednostka, sprawozdanie);
                    Sprawozdanie.ZapiszElementXML(writer, Sprawozdanie.ElementXML.Sprawozdania, Sprawozdanie.TypZapisuElementuXML.Start, null);
                    // Stored XML is copied raw only when it exists and is flagged as input-output
                    // XML; otherwise the report serializes itself into the writer.
                    if (sprawozdanie.WyeksportowanyXml == null || !sprawozdanie.CzyWyeksportowanyXmlWejsciaWyjscia)
                        sprawozdanie.EksportXMLKonkretnegoSprawozdania(writer);
                    else
                        writer.WriteRaw(Encoding.UTF8.GetString(sprawozdanie.WyeksportowanyXml, 0, sprawozdanie.WyeksportowanyXml.Length));
                    Sprawozdanie.ZapiszElementXML(writer, Sprawozdanie.ElementXML.Sprawozdania, Sprawozdanie.TypZapisuElementuXML.Koniec, null);
                    Sprawozdanie.ZapiszElementXML(writer, Sprawozdanie.ElementXML.Jednostka, Sprawozdanie.TypZapisuElementuXML.Koniec, null);
                }
                // Jednostki is closed only if the first report opened it.
                if (okresZapisany)
                    Sprawozdanie.ZapiszElementXML(writer, Sprawozdanie.ElementXML.Jednostki, Sprawozdanie.TypZapisuElementuXML.Koniec, null);
                Sprawozdanie.ZapiszElementXML(writer, Sprawozdanie.ElementXML.PaczkaSprawozdan, Sprawozdanie.TypZapisuElementuXML.Koniec, null);
                writer.WriteEndDocument();
            }
            return stream;
        }
    }

    /// <summary>
    /// Adds nothing to ListaSprawozdan and behaves exactly as the base list.
    /// </summary>
    public class ListaSprawozdanMF : ListaSprawozdan
    {
        public ListaSprawozdanMF(ListaSprawozdanParameters lsp)
            : base(lsp)
        {
        }
    }

    /// <summary>
    /// Adds nothing to ListaSprawozdan and behaves exactly as the base list.
    /// </summary>
    public class ListaSprawozdanRIO : ListaSprawozdan
    {
        public ListaSprawozdanRIO(ListaSprawozdanParameters lsp)
            : base(lsp)
        {
        }
    }
}
