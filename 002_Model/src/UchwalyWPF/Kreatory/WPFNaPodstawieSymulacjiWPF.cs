/*
 * Wizards that fill a new WPF planning document (_element) with data from an existing document.
 * WPFNaPodstawieSymulacjiWPF works in two steps: Wykonaj opens a selection list of simulation
 * documents and returns null, and the copy happens only when lista_AfterSelected runs after the
 * user selects a row. The other three wizards work synchronously in Wykonaj. They look up source
 * documents of the same jstConstId through DBDokument, copy from the last returned row and return
 * the filled document. Each wizard sets _element to null once it has handed the document on.
 */
using Model.Administracja;
using Model.Common;
using Model.Uchwaly;
using Velletec.Library.DbWrapper;
using System;
using System.Data;
using System.Windows.Forms;

namespace Model.UchwalyWPF.Kreatory
{
    public class WPFNaPodstawieSymulacjiWPF : KreatorTworzacyDokumentWPF
    {
        public WPFNaPodstawieSymulacjiWPF(ListaDokumentowWPF lista) :
            base(lista)
        { }

        public override string PodajNazwe()
        {
            return "WPF na podstawie symulacji WPF";
        }

        public override AbstractDomainClass Wykonaj()
        {
            // Without the simulation analysis license, documents with budget year 2022 or later
            // stop here with a warning; for 2021 the wizard continues.
            if (!Licencja.Instance.CzyDostepneAnalizySymulacjiWPF)
            {
                if (((Dokument)_element).RokBudzetowy >= 2022)
                {
                    onDomainDialog("Od roku bazowego 2022 możliwość tworzenia 'Symulacji WPF' została tymczasowo wstrzymana.", DomainDialog.MessageType.warning);
                    return null;
                }
            }

            SimpleParameterCollection parametry = new SimpleParameterCollection();
            // Candidates are documents of category "SWPF" in the same budget year as the new
            // document.
            parametry.Add("kategoria", SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "SWPF").ID);
            parametry.Add("rok", ((Dokument)_element).RokBudzetowy);

            ListaDokumentowWPF lista = new ListaDokumentowWPF(parametry);
            lista.RodzajListy = RodzajListy.wybor;
            lista.Title = "Wybierz symulacje, na podstawie której ma powstać dokument 'WPF'";
            // The copy continues in lista_AfterSelected. OnObiektWystrzelony hands the list out,
            // and null is returned because the document isn't filled yet.
            lista.AfterSelected += lista_AfterSelected;
            OnObiektWystrzelony(lista);
            return null;
        }

        void lista_AfterSelected(object sender, EventArgs e)
        {
            var lista = sender as ListaDokumentowWPF;
            // The handler removes itself first, so a later selection on the same list doesn't run
            // the copy again.
            lista.AfterSelected -= lista_AfterSelected;

            // With no selection nothing is copied and _element stays set.
            if (lista.ChosenRows == null) return;

            // Only the first chosen row is used; its uch_Plan ID loads the source document.
            Dokument dokZrodlowy = new Dokument((Guid)((DataRow[])lista.ChosenRows)[0][DBWrapper.NameFactory.uch_Plan.ID]);
            // A source with critical errors stops the wizard before anything is copied.
            if (CzyDokumentZrodlowyPosiadaBledyKrytyczne(dokZrodlowy))
                return;

            // Data is copied first, then the boundary years are set on the filled document, then
            // hints about the source are shown. Only after that is the finished document handed
            // out.
            PrzeniesDaneZDokumentu(dokZrodlowy, (Dokument)_element);
            UstalLataGraniczne(sender, (Dokument)_element);
            WyswietlDodatkoweWskazowki(dokZrodlowy);
            OnObiektWystrzelony(_element);
            _element = null;
        }

        /// <summary>
        /// The document created by this wizard gets category "WPF".
        /// </summary>
        public override Guid PodajKategorieTworzonegoDokumentu()
        {
            return SlownikHelper.GetInstance().PodajPozycjeSlownika(
                    SlownikHelper.Kod.kategorieDokumentowPlanistycznych,
                    "WPF").ID;
        }
    }

    public class ProjektWPFNaPodstawieZeszlorocznegoProjektuWPF : Uchwaly.Kreatory.KreatorTworzacyDokumentPlanistyczny
    {
        public ProjektWPFNaPodstawieZeszlorocznegoProjektuWPF(ListaDokumentowWPF lista) :
            base(lista)
        { }

        public override string PodajNazwe()
        {
            return "Projekt WPF na podstawie zeszłorocznego projektu WPF";
        }

        public override AbstractDomainClass Wykonaj()
        {
            Dokument dok = (Dokument)_element;
            // The source is the previous budget year: a document for 2024 reads the 2023 project.
            int rok = dok.RokBudzetowy - 1;

            // A null jstConstId means no single unit is chosen, and the query needs exactly one
            // unit.
            if (dok.jstConstId == null)
                throw new Exception("Aby skorzystac z tego kreatora należy zaznaczyć tylko jedną jednostkę w oknie kontekstowym");

            SimpleParameterCollection parametry = new SimpleParameterCollection();
            DBWrapper.Uchwaly.DBDokument wrapper = new DBWrapper.Uchwaly.DBDokument();

            parametry.Add("rok", rok);
            parametry.Add("jstConstID", dok.jstConstId);

            // The dictionary is read as of 1 January of the source year, so the type ID is the one
            // valid then. A missing type and an empty result each throw.
            SlownikHelper slh = SlownikHelper.GetInstance(new DateTime(rok, 1, 1));
            PozycjaSlownika kategoria = slh.PodajPozycjeSlownika(SlownikHelper.Kod.typyDokumentowPlanistycznych, "ProjektWPF");
            if (kategoria == null)
                throw new Exception("Brak projektu WPF w roku " + rok);

            parametry.Add("typ", kategoria.ID);

            DataTable tabela = wrapper.GetExtendedTable(parametry, "PodajDokumentyDlaTypuRokuJst");

            if (0 == tabela.Rows.Count)
                throw new Exception("Brak projektu WPF w roku " + rok);
            // Only the last returned row is copied, with the trailing 1 passed through to
            // PrzeniesDaneZDokumentow. PoprawDaneZalacznikaWPF is then called with the source
            // year.
            PrzeniesDaneZDokumentow(new DataRow[1] { tabela.Rows[tabela.Rows.Count - 1] }, (Dokument)_element, 1);
            PoprawDaneZalacznikaWPF(rok, (Dokument)_element);
            _element = null;
            return dok;          
        }

        public override Guid PodajKategorieTworzonegoDokumentu()
        {
            return SlownikHelper.GetInstance().PodajPozycjeSlownika(
                Model.Administracja.SlownikHelper.Kod.kategorieDokumentowPlanistycznych,
                "ProjektWPF"
                ).ID;
        }
    }

    public class ProjektWPFNaPodstawieZeszlorocznegoWPF : Uchwaly.Kreatory.KreatorTworzacyDokumentPlanistyczny
    {
        public ProjektWPFNaPodstawieZeszlorocznegoWPF(ListaDokumentowWPF lista) :
            base(lista)
        { }

        public override string PodajNazwe()
        {
            return "Projekt WPF na podstawie zeszłorocznego WPF";
        }

        /// <summary>
        /// Same steps as the previous wizard, but the source is last year's document of type "WPF";
        /// the new document still gets category "ProjektWPF".
        /// </summary>
        public override AbstractDomainClass Wykonaj()
        {
            Dokument dok = (Dokument)_element;
            int rok = dok.RokBudzetowy - 1;

            if (dok.jstConstId == null)
                throw new Exception("Aby skorzystac z tego kreatora należy zaznaczyć tylko jedną jednostkę w oknie kontekstowym");

            SimpleParameterCollection parametry = new SimpleParameterCollection();
            DBWrapper.Uchwaly.DBDokument wrapper = new DBWrapper.Uchwaly.DBDokument();

            parametry.Add("rok", rok);
            parametry.Add("jstConstID", dok.jstConstId);

            SlownikHelper slh = SlownikHelper.GetInstance(new DateTime(rok, 1, 1));
            PozycjaSlownika kategoria = slh.PodajPozycjeSlownika(SlownikHelper.Kod.typyDokumentowPlanistycznych, "WPF");
            if (kategoria == null)
                throw new Exception("Brak WPF w roku " + rok);

            parametry.Add("typ", kategoria.ID);

            DataTable tabela = wrapper.GetExtendedTable(parametry, "PodajDokumentyDlaTypuRokuJst");

            if (0 == tabela.Rows.Count)
                throw new Exception("Brak WPF w roku " + rok);
            // Copies the last row with the same trailing 1 and the same source-year call to
            // PoprawDaneZalacznikaWPF as above.
            PrzeniesDaneZDokumentow(new DataRow[1] { tabela.Rows[tabela.Rows.Count - 1] }, (Dokument)_element, 1);
            PoprawDaneZalacznikaWPF(rok, (Dokument)_element);
            _element = null;
            return dok;
        }

        public override Guid PodajKategorieTworzonegoDokumentu()
        {
            return SlownikHelper.GetInstance().PodajPozycjeSlownika(
                Model.Administracja.SlownikHelper.Kod.kategorieDokumentowPlanistycznych,
                "ProjektWPF"
                ).ID;
        }
    }

    /// <summary>
    /// Kategoria: Projekt WPF
    /// </summary>
    public class WPFNaPodstawieProjektu : Uchwaly.Kreatory.KreatorTworzacyDokumentPlanistyczny
    {
        private bool _trybWPF = true;

        public WPFNaPodstawieProjektu(ListaDokumentowWPF lista) :
            base(lista)
        { }

        public override string PodajNazwe()
        {
            return "WPF na podstawie projektu WPF";
        }

        /// <summary>
        /// Looks for a project in the document's own budget year, first by category "ProjektWPF",
        /// then by "ProjektZmianyWPF". If only a change project exists and the user agrees, the new
        /// document's category becomes "ZmianaWPF"; otherwise the wizard throws.
        /// </summary>
        public override AbstractDomainClass Wykonaj()
        {
            Dokument dok = (Dokument)_element;

            if (dok.jstConstId == null)
                throw new Exception("Aby skorzystac z tego kreatora należy zaznaczyć tylko jedną jednostkę w oknie kontekstowym");

            SimpleParameterCollection parametry = new SimpleParameterCollection();
            DBWrapper.Uchwaly.DBDokument wrapper = new DBWrapper.Uchwaly.DBDokument();
            SlownikHelper slh = SlownikHelper.GetInstance(new DateTime(dok.RokBudzetowy, 1, 1));

            parametry.Clear();
            parametry.Add("rok", dok.RokBudzetowy);
            parametry.Add("jstConstID", dok.jstConstId);
            parametry.Add("kategoria", slh.PodajPozycjeSlownika(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "ProjektWPF").ID);
            // The category queries only decide whether the wizard may go on and which category the
            // document gets; their rows are not copied.
            DataTable tabela = wrapper.GetExtendedTable(parametry, "PodajDokumentyDlaKategoriiRokuJst");
            if (0 == tabela.Rows.Count)
            {
                parametry.Clear();
                parametry.Add("rok", dok.RokBudzetowy);
                parametry.Add("jstConstID", dok.jstConstId);
                parametry.Add("kategoria", slh.PodajPozycjeSlownika(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "ProjektZmianyWPF").ID);
                tabela = wrapper.GetExtendedTable(parametry, "PodajDokumentyDlaKategoriiRokuJst");
                if (0 < tabela.Rows.Count)
                {
                    if (onDomainDialog("Znaleziono w tym roku bazowym dokument 'Projekt Zmiany WPF'" + Environment.NewLine
                        + "Czy utworzyć dokument 'Zmiana WPF' na jego podstawie ?", DomainDialog.MessageType.question) == DomainDialog.Result.Yes)
                    {
                        dok.Kategoria = slh.PodajPozycjeSlownika(SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "ZmianaWPF").ID;
                    }
                    else
                    {
                        // Declining the question ends the wizard with an exception instead of
                        // returning null.
                        throw new Exception("Pzerwano działanie kreatora.");
                    }
                }
                else
                {
                    throw new Exception("Brak projektu WPF w roku " + dok.RokBudzetowy);
                }
            }

            // parametry is cleared of the keys from the category query and filled again;
            // the copy then uses the last 'ProjektWPF' type row, and is skipped when none exists.
            parametry.Clear();
            parametry.Add("rok", dok.RokBudzetowy);
            parametry.Add("jstConstID", dok.jstConstId);
            parametry.Add("typ", slh.PodajPozycjeSlownika(SlownikHelper.Kod.typyDokumentowPlanistycznych, "ProjektWPF").ID);

            tabela = wrapper.GetExtendedTable(parametry, "PodajDokumentyDlaTypuRokuJst");
            if (0 < tabela.Rows.Count)
                PrzeniesDaneZDokumentow(new DataRow[1] { tabela.Rows[tabela.Rows.Count - 1] }, (Dokument)_element);

            _element = null;
            return dok;
        }

        public override Guid PodajKategorieTworzonegoDokumentu()
        {
            return SlownikHelper.GetInstance().PodajPozycjeSlownika(
                Model.Administracja.SlownikHelper.Kod.kategorieDokumentowPlanistycznych,
                "WPF"
                ).ID;
        }
    }
}
