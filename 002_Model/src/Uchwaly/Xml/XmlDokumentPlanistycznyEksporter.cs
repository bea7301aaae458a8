/*
 * Writes a planning document to an XML file. It builds the root with the schema version, then a
 * header describing the issuing unit and the document's classification, then an attachments node
 * that each attachment fills itself. The result is validated against the schema and saved only if
 * validation passes. Eksportuj wraps this in logging and turns a domain XML exception into a false
 * result. Dictionary-backed fields are written as the codes of their dictionary entries as of
 * StanSlownikaNaDzien.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Schema;
using Model.Common;
using Model.Uchwaly.Xml.DokumentPlanistyczny;
using Model.Common.Wrappers;
using Model.Administracja;
using Model.Common.Helpers;

namespace Model.Uchwaly.Xml
{
    public class XmlDokumentPlanistycznyEksporter : XmlDokumentPlanistycznyBase
    {
        public XmlDokumentPlanistycznyEksporter(Dokument dokument)
            : base(dokument)
        {
        }

        public bool Eksportuj(string nazwaPliku)
        {
            // Without an outer logger the exporter starts its own from the document and finishes
            // it on both return paths below.
            if (!OuterLogger)
            {
                Logger = Dokument.UruchomLoggera();
            }

            try
            {
                EksportujDane(nazwaPliku);
            }
            catch (XmlDokumentPlanistycznyException ex)
            {
                // Only XmlDokumentPlanistycznyException becomes a false result; any other
                // exception reaches the caller.
                Logger.LogEvent(LogEventType.criticalError, ex.Message);
                Logger.LogEvent(LogEventType.criticalError, "Operacja zakończyła się nieprawidłowo.");
                if (!OuterLogger)
                {
                    Logger.FinishLogging();
                }
                return false;
            }

            Logger.LogEvent(LogEventType.success, "Operacja zakończyła się prawidłowo.");

            if (!OuterLogger)
            {
                Logger.FinishLogging();
            }

            return true;
        }

        /// <summary>
        /// eksportuje dane dokumentu do pliku xml
        /// </summary>
        private void EksportujDane(string nazwaPliku)
        {
            Notifier.Instance.Notify(NotifyChannels.SprawozdaniaOdswiezDrzewko);

            var xmlDokument = new XmlDokumentPlanistycznyDokument();
            
            var xmlDocument = new XmlDokumentPlanistyczny2(xmlDokument, string.Empty, string.Empty,
                                                                     "DokumentPlanistyczny");

            // The node is filled completely before Dokument_Dodaj attaches it to the root.
            var node = xmlDocument.Dokument_StworzNowyObiekt();

            EksportujAtrybuty(xmlDocument);
            EksportujDaneNaglowka(node);
            EksportujDaneZalacznikow(node);

            xmlDocument.Dokument_Dodaj(node);

            //walidacja schematem
            SprawdzZgodnoscZeSchematem(xmlDokument);
            // The schema check above throws on the first error, so an invalid document never
            // reaches Save.
            Logger.LogEvent(LogEventType.info, "Zapis do pliku eksportowanych danych.");
            xmlDokument.Save(nazwaPliku, xmlDocument);
        }

        /// <summary>
        /// Eksportuje atrybuty do xml, m.in wersje schematu
        /// </summary>
        /// <param name="wlasciciel">Odnisienia do dokument xml</param>
        void EksportujAtrybuty(XmlDokumentPlanistyczny2 wlasciciel)
        {
            Logger.LogEvent(LogEventType.info, "Eksport wersji schematu.");
            // Stored as the root's Wersja, which the importer requires to equal WersjaSchematu
            // exactly.
            wlasciciel.Wersja_Dodaj(new Model.Common.Altova.SchemaString(WersjaSchematu.ToString()));
        }

        /// <summary>
        /// Eksportuje dane nagłówka do xml
        /// </summary>
        private void EksportujDaneNaglowka(XmlDokument wlasciciel)
        {
            //DokumentPlanistyczny\Naglowek
            Model.Uchwaly.Xml.DokumentPlanistyczny.XmlNaglowek wezelNaglowek = wlasciciel.Naglowek_StworzNowyObiekt();

            // DokumentPlanistyczny\Naglowek\Jednostka
            Xmlt_Jednostka wezelJednostka = wezelNaglowek.Jednostka_StworzNowyObiekt();
            wezelJednostka.Nazwa_Dodaj(new Model.Common.Altova.SchemaString(Dokument.Jednostka.Nazwa));
            wezelJednostka.Typ_Dodaj(new XmlTyp(Dokument.Jednostka.Typ.Kod.ToString()));

            // REGON is cut to 9 characters, or left empty when shorter; the length check uses the
            // trimmed value.
            string regon = Dokument.Jednostka.Regon.Trim().Length >=9 ? Dokument.Jednostka.Regon.Trim().Substring(0,9) : "";
            wezelJednostka.Regon_Dodaj(new Model.Common.Altova.SchemaString(regon));

            wezelJednostka.WK_Dodaj(new XmlWK(Dokument.Jednostka.WK));
            wezelJednostka.PK_Dodaj(new XmlPK(Dokument.Jednostka.PK));
            wezelJednostka.GK_Dodaj(new XmlGK(Dokument.Jednostka.GK));

            wezelJednostka.GT_Dodaj(new XmlGT(Dokument.Jednostka.GT));
            wezelJednostka.PT_Dodaj(new XmlPT(Dokument.Jednostka.PT));


            // KodMSWiA is left out entirely when it is an empty string, rather than written as an
            // empty element.
            if (Dokument.Jednostka.KodMSWiA != string.Empty)
            {
                wezelJednostka.KodMSWiA_Dodaj(new XmlKodMSWiA(Dokument.Jednostka.KodMSWiA));
            }


            // The unit's ConstID is written as ID; on import a non-blank ID is parsed back into a
            // Guid and becomes the document's jstConstId.
            wezelJednostka.ID_Dodaj(new Model.Common.Altova.SchemaString(Dokument.Jednostka.ConstID.ToString()));

            wezelNaglowek.Jednostka_Dodaj(wezelJednostka);

            // Typ, Kategoria and the deciding body are held as Guids and written as the Kod of
            // their dictionary entry. Kategoria is cast to Guid, so it must be set.
            wezelNaglowek.Typ_Dodaj(new XmlTyp2(SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(Dokument.Typ).Kod.ToString()));
            wezelNaglowek.Kategoria_Dodaj(new XmlKategoria(SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)Dokument.Kategoria).Kod.ToString()));
            wezelNaglowek.RokBudzetowy_Dodaj(new XmlRokBudzetowy(Dokument.RokBudzetowy.ToString()));

            wezelNaglowek.Numer_Dodaj(new Model.Common.Altova.SchemaString(Dokument.Numer));

            // Dates are optional: DBNull leaves the element out, otherwise the date is written in
            // yyyy-MM-dd form.
            if (Dokument.DataWejscia != DBNull.Value) wezelNaglowek.DataWejscia_Dodaj(new Model.Common.Altova.SchemaString(((DateTime)Dokument.DataWejscia).ToString("yyyy-MM-dd")));

            if (Dokument.DataPodjecia != DBNull.Value) wezelNaglowek.DataPodjecia_Dodaj(new Model.Common.Altova.SchemaString(((DateTime)Dokument.DataPodjecia).ToString("yyyy-MM-dd")));

            // The deciding body is written only when it actually holds a Guid.
            if (Dokument.OrganPodejmujacy != DBNull.Value && Dokument.OrganPodejmujacy is Guid)
                wezelNaglowek.OrganPodejmujacy_Dodaj(new XmlOrganPodejmujacy(SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)Dokument.OrganPodejmujacy).Kod.ToString()));

            wlasciciel.Naglowek_Dodaj(wezelNaglowek);
            // The values are read back from the header just attached, so the log shows what was
            // written.
            Logger.LogEvent(LogEventType.info, "Eksport nagłówka: " + "Rok: " + wlasciciel.Naglowek.RokBudzetowy.Value.ToString() + ", Kategoria: " + wlasciciel.Naglowek.Kategoria.Value + ", Jednostka: " + wlasciciel.Naglowek.Jednostka.Nazwa.Value);
        }

        /// <summary>
        /// Eksportuje dane dokumentu do xml
        /// </summary>
        private void EksportujDaneZalacznikow(XmlDokument wlasciciel)
        {
            Logger.LogEvent(LogEventType.info, "Eksport załączników.");

            //DokumentPlanistyczny\Zalaczniki
            XmlZalaczniki wezelZalaczniki = wlasciciel.Zalaczniki_StworzNowyObiekt();

            // Each attachment appends its own content to the shared Zalaczniki node. The node is
            // added even when the collection is empty.
            foreach (Zalacznik zalacznik in Dokument.KolekcjaZalacznikow)
            {
                zalacznik.EksportXML(wezelZalaczniki);
            }

            wlasciciel.Zalaczniki_Dodaj(wezelZalaczniki);
        }
    }
}
