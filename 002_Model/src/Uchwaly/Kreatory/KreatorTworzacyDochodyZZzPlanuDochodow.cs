/*
 * Wizard that fills a PozycjeDochodZZ element from its document's income plan. The constructor
 * builds a private copy of the income paragraphs, keeps only those carrying the "zlecone"
 * classification attribute and keys the copy by paragraph ID. Wykonaj checks that the document has
 * the "Dochody" attachment bit, loads that attachment and merges its positions into the element.
 * onLaczePozycje answers true only for source rows whose paragraph is in the filtered copy.
 */
using System;
using System.Data;
using DBWrapper;
using Model.Common;
using Model.Administracja;
using DBWrapper.Uchwaly;

namespace Model.Uchwaly.Kreatory
{
    public class KreatorTworzacyDochodyZZzPlanuDochodow : AbstractKreator
    {
        private DataTable _paragrafyZlecone;

        public KreatorTworzacyDochodyZZzPlanuDochodow(Element element) : base(element)
        {
            _paragrafyZlecone = Model.Administracja.Klasyfikacja.GetInstance().PodajParagrafyDochodowe().Table.Copy();
            // The loop walks backwards so that RemoveAt never shifts rows not yet checked. A row
            // stays when its Atrybut shares a bit with the flag: 6 & 2 = 2 keeps it, while 4 & 2 =
            // 0 removes it.
            for (int i = _paragrafyZlecone.Rows.Count - 1; i >= 0; i--)
            {
                if (((((Int64)_paragrafyZlecone.Rows[i][NameFactory.ad_Paragraf.Atrybut]) & (SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.atrybutyKlasyfikacji, "zlecone").WartoscBitowa))) == 0)
                    _paragrafyZlecone.Rows.RemoveAt(i);
                // The primary key on the ID column is what lets Rows.Find look up a paragraph in
                // onLaczePozycje.
                _paragrafyZlecone.PrimaryKey = new DataColumn[] { _paragrafyZlecone.Columns[NameFactory.ad_Paragraf.ID] };
            }
        }

        public override string PodajNazwe()
        {
            return "Pobierz dane z planu dochodów";
        }

        public override AbstractDomainClass Wykonaj()
        {
            PozycjeDochodZZ pozycje = (PozycjeDochodZZ) _element;
            // The attachment bitmask must include the "Dochody" bit, or the wizard throws before
            // loading anything.
            if ((((PozycjeDochodZZ)_element).Dokument.Zalaczniki & SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "Dochody").WartoscBitowa) == 0)
                throw new Exception("Brak dochodów w dokumencie");
            pozycje.Dokument.ZaladujZalacznik("Dochody");
            Pozycje planDoch = pozycje.Dokument.PozycjeDochod;
            PolaczPozycje(planDoch, pozycje, true, false);
            return null;
        }

        protected override bool onLaczePozycje(DataRow sourceDataRow, Pozycje pozycjeSource, Pozycje pozycjeDestination)
        {
            if (sourceDataRow[NameFactory.uch_Pozycja.par_ID] != null && _paragrafyZlecone.Rows.Find(sourceDataRow[NameFactory.uch_Pozycja.par_ID])!=null)
            {
                return true;
            }
            return false;
        }
    }
}
