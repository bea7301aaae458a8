/*
 * Base for creators of planning documents built as WPF simulations, fixing their category to the
 * "SWPF" dictionary item. It also gives subclasses shared helpers. One lists existing WPF
 * documents of a given type for the budget year of the current element. Two others check whether a
 * source document may be used, raising a warning dialog and returning true when it may not. The
 * list helper needs `_element` to be a `Dokument`.
 */
using DBWrapper.Uchwaly;
using Model.Common;
using System;
using Velletec.Library.DbWrapper;

namespace Model.Uchwaly.Kreatory
{
    public abstract class KreatorTworzacySymulacjeWPF : KreatorTworzacyDokumentPlanistyczny
    {
        public KreatorTworzacySymulacjeWPF(Element element) : base(element) { }
        public KreatorTworzacySymulacjeWPF(Lista lista) : base(lista) { }
        public KreatorTworzacySymulacjeWPF(Lista lista, Element element) : base(lista, element) { }


        public override Guid PodajKategorieTworzonegoDokumentu()
        {
            // The category is looked up each call in the planning-document category dictionary by
            // code "SWPF"; only its ID is returned.
            return Administracja.SlownikHelper.GetInstance().PodajPozycjeSlownika(Administracja.SlownikHelper.Kod.kategorieDokumentowPlanistycznych, "SWPF").ID;
        }

        public UchwalyWPF.ListaDokumentowWPF PodajListeDokumentowWPF(String kodTypuDokumentu)
        {

            SimpleParameterCollection paramsWPF = new SimpleParameterCollection();
            // `kodTypuDokumentu` is resolved to a dictionary item of planning-document types, and
            // its ID becomes the "typ" parameter of the list query.
            Administracja.PozycjaSlownika typWPF = Administracja.SlownikHelper.GetInstance().PodajPozycjeSlownika(Administracja.SlownikHelper.Kod.typyDokumentowPlanistycznych, kodTypuDokumentu);
            paramsWPF.Add("typ", typWPF.ID);

            // The budget year comes from the creator's current element, which must be a
            // `Dokument`, or the cast throws.
            var rokBudzetowy = (int)((Dokument)_element).RokBudzetowy;
            string joinClause = $"  pl_Rok ={rokBudzetowy}  ";

            // For JST licences the list is further limited to plans whose status is the
            // "WyslanyDoRio" item of the JST WPF status dictionary.
            if (Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JST)
            {
                var idStatusu = Administracja.SlownikHelper.Instance.PodajGuidPozycjiSlownika(
                                Administracja.SlownikHelper.Kod.statusyDokumentowWPF_JST,
                                "WyslanyDoRio");
                joinClause += $" and {DBWrapper.NameFactory.uch_Plan.Status_slo_ID} = '{idStatusu}' ";
            }

            // The parameters select the document type, while the extra clause filters by year and,
            // for JST, status.
            return new UchwalyWPF.ListaDokumentowWPF(paramsWPF, joinClause);
        }

        public bool CzyDokumentZrodlowyZostalSprostowany(Dokument dokumentZrodlowy)
        {
            DBDokument db = new DBDokument();
            // Versions stored under the source's constant ID are counted and compared with the
            // source's own version. For example, 3 stored versions against source version 2 raises
            // the warning and returns true.
            var liczbaWersjiDokumentu = db.IloscWersjiDokumentu((Guid)dokumentZrodlowy.ConstID);
            var wersja = Convert.ToInt16(dokumentZrodlowy.Wersja);
            if (liczbaWersjiDokumentu != wersja)
            {
                onDomainDialog("Dokument zmieniony procedurą sprostowania nie może być dokumentem źródłowym dla tego kreatora.", DomainDialog.MessageType.warning);
                return true;
            }
            return false;
        }

        public bool CzyDokumentZrodlowyOpartyNaNieporawidlowymRozporzadzeniu(Dokument dokumentZrodlowy, Dokument dokumentDocelowy)
        {
            // Returns true for target years from 2020 on, unless the source tag is "WPF2020_3" or
            // this creator's tag is "WPF2022_1" or "WPF2022_2". For example, a 2021 target with a
            // source tagged "WPF2020_3" returns false.
            if ((dokumentDocelowy.RokBudzetowy >= 2020)
                && !(dokumentZrodlowy.Tag == "WPF2020_3")
                && !(this.Tag == "WPF2022_1")
                && !(this.Tag == "WPF2022_2"))
            {
                onDomainDialog("Rozporządzenie dokumentu źródłowego jest nieaktualne.", DomainDialog.MessageType.warning);
                return true;
            }
            return false;
        }
    }
}
