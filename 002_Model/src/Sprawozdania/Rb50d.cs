/*
 * Implements the Rb-50D variant of Rb50x, working with income paragraphs and income financing. The
 * constructor fills in the period and a default report type, adds creators, sets the display name
 * and selects the paragraph and financing sets. Which units count as selected depends on the
 * reporting year. Export wraps the header, aggregations and base content in an Rb-50D element.
 * Import reads aggregations and then positions, either adding rows or, in add mode, merging
 * amounts into existing rows with the same classification.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;

using DBWrapper;

using Model.Common;
using Model.Sprawozdania;
using Model.Administracja;

namespace Model.Sprawozdania
{
    public class Rb50d : Rb50x
    {
        protected override DataView PodajZaznaczoneJednostki_SprawozdanieJednostkowe()
        {
            // The year is converted to a 16-bit integer and compared with 2023: for example, 2023
            // takes the unit-type branch and 2022 takes the recipient-type branch.
            if (Convert.ToInt16(this.Okres.Rok) >= 2023)
            {
                // Collects the IDs of five typyJst dictionary entries and passes them to the
                // selector along with 4.
                var _jstTypObiorcy = new System.Collections.ArrayList();
                _jstTypObiorcy.Add(SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyJst, "G").ID);
                _jstTypObiorcy.Add(SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyJst, "M").ID);
                _jstTypObiorcy.Add(SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyJst, "P").ID);
                _jstTypObiorcy.Add(SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyJst, "W").ID);
                _jstTypObiorcy.Add(SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyJst, "Z").ID);
                return jstSelector.GetInstance().PodajZaznaczone(4, _jstTypObiorcy);
            }
            else
            {                
                // Before 2023 the selector filters by a single recipient-type entry instead.
                object _jstTypObiorcy = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOdbiorcow, "JO");
                return jstSelector.GetInstance().PodajZaznaczoneWedlugTypuOdbiorcy(4, _jstTypObiorcy);
            }
        }
        #region Properties
        public override Guid TypObiektuDoWeryfikacjiID
        {
            get
            {
                return SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.obiektyPodlegajaceWeryfikacji, "rb50d");
            }
        }

        public override bool WysylkaTrezor
        {
            get
            {
                // JO reports are never sent. Otherwise a year that parses below 2015 returns
                // false, and 2015 or later returns true, as does a year that does not parse as an
                // int.
                if (CzySprawozdanieJo == true)
                    return false;
                int rok;
                if (int.TryParse(this.Okres.Rok.ToString(), out rok))
                {
                    if (rok < 2015)
                        return false;
                }
                    
                return true;
            }
        }

        /// <summary>
        /// Reads the Tag of the "Rb-50D" entry in the reports dictionary as a string.
        /// </summary>
        public override string KodDokumentuTrezor { get { return SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.sprawozdania, "Rb-50D").Tag.ToString(); } }
        #endregion

        #region Constructors

        public Rb50d()
            : this(Guid.NewGuid())
        { /* puste */ }

        public Rb50d(Guid id)
            : this(id, new SprawozdanieParameters())
        { /* puste */ }

        public Rb50d(Guid id, SprawozdanieParameters sp)
            : base(id,sp)
        {
            // A period given in the parameters replaces whatever the base constructor set.
            if (sp.Okres_ID != null)
            {
                OkresId = sp.Okres_ID;
            }

            // The type defaults to the Rb-50D entry only when the base left it DBNull. It must be
            // a Guid by the next line, because DodajKreatory and the name lookup cast it.
            if (this.TypSpr == DBNull.Value)
            {
                this.TypSpr = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-50D");
            }
            DodajKreatory((Guid)TypSpr);
            NazwaSprawozdania = (string)SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)TypSpr).Kod;

            // These income sets match the import, which resolves paragraphs as income or revenue
            // types and financing as income financing.
            Paragrafy = ParagrafyDochodowe;
            Finansowanie = FinansowanieDochodowe;
        }
        #endregion
        public override void Weryfikator_PrzedPierwszaWeryfikacja(object sender, EventArgs e)
        {
            base.Weryfikator_PrzedPierwszaWeryfikacja(sender, e);
            Rb50d tmp = new Rb50d(ID);
        }


        public override System.Xml.XmlWriter EksportXMLKonkretnegoSprawozdania(System.Xml.XmlWriter xml)
        {
            // The element opened here is closed only after the base content, so the signature id,
            // header, aggregations and everything the base writes end up inside Rb-50D.
            xml.WriteStartElement("Rb-50D");
            AddXmlIdForSignature(xml);
            EksportXMLNaglowekSprawozdania(xml);
            EksportXMLAgregacje(xml);

            // tutaj pozostała treść sprawozdania po wydzieleniu wspólnych cześci logiki
            xml = base.EksportXMLKonkretnegoSprawozdania(xml);

            xml.WriteEndElement();
            return xml;
        }

        public override void ImportXMLSprawozdania(XmlNode xml, Logger logger, bool rozszerzoneRaportowanie, bool trybDodawania = false)
        {
            // Aggregations are imported before positions, with false as the last argument.
            ImportXMLAgregacje(xml, logger, rozszerzoneRaportowanie, false);

            PowtarzajKlasyfikacje = false;

            // import pozycji
            if (xml["Pozycje"] != null)
            {
                logger.LogEvent(LogEventType.info, "Import pozycji sprawozdania.");
                bool edytujWiersz;

                foreach (XmlNode node in xml["Pozycje"].ChildNodes)
                {
                    // Position nodes with no children are skipped entirely.
                    if (node.FirstChild != null)
                    {
                        edytujWiersz = false;

                        if (rozszerzoneRaportowanie)
                        {
                            // Extended logging reads Dzial and Rozdzial directly and expects each
                            // to exist with a value.
                            logger.LogEvent(LogEventType.info, String.Format("Import wiersza {0} {1} {2} {3}.", node["Dzial"].FirstChild.Value, node["Rozdzial"].FirstChild.Value, node["Paragraf"]?.InnerText, node["P4"]?.InnerText));
                        }

                        // The section and chapter are stored as returned. A null paragraph or
                        // financing is stored as DBNull.Value.
                        object dzialId = xmlPodajGuidDzialu(node, logger);
                        object rozdzialId = xmlPodajGuidRozdzialu(node, logger);
                        object paragrafId = xmlPodajGuidParagrafu(node, logger, Klasyfikacja.TypParagrafu.dochodowy, Klasyfikacja.TypParagrafu.przychodowy);
                        object finansId = xmlPodajGuidFinansowania(node, logger, Klasyfikacja.Finansowanie.dochodow);

                        DataRow dr = this.DetailDataSourceList[0].DetailDataTable.NewRow();
                        dr[NameFactory.sb_Rb50.dz_ID] = dzialId;
                        dr[NameFactory.sb_Rb50.roz_ID] = rozdzialId;
                        dr[NameFactory.sb_Rb50.par_ID] = paragrafId ?? DBNull.Value;
                        dr[NameFactory.sb_Rb50.fp_ID] = finansId ?? DBNull.Value;

                        // In add mode, a row matching all four identifiers is reused and its
                        // amounts accumulate. For example, an existing P of 100 plus a file P of
                        // 50 gives 150. Otherwise the new row is used.
                        if (trybDodawania)
                        {
                            string filtr = String.Format("{0}='{1}' and {2}='{3}' and {4}='{5}' and {6}='{7}'",
                                NameFactory.sb_Rb50.dz_ID, dzialId,
                                NameFactory.sb_Rb50.roz_ID, rozdzialId,
                                NameFactory.sb_Rb50.par_ID, paragrafId,
                                NameFactory.sb_Rb50.fp_ID, finansId);
                            DataRow[] row = this.DetailDataSourceList[0].DetailDataTable.Select(filtr);
                            if (row.Length != 0)
                            {
                                edytujWiersz = true;
                                dr = row[0];
                            }
                        }
                        
                        // dogranie wartości
                        foreach (XmlNode node2 in node.ChildNodes)
                        {
                            if (node2.FirstChild != null)
                            {
                                switch (node2.Name)
                                {
                                    case "P":
                                        // The file value is parsed in XML decimal format (e.g.
                                        // "12.50") and added to the row's current value, so
                                        // repeated P nodes accumulate. The same applies to W.
                                        dr[NameFactory.sb_Rb50.P] = Convert.ToDecimal(dr[NameFactory.sb_Rb50.P].ToString()) + XmlConvert.ToDecimal(node2.FirstChild.Value);
                                        break;
                                    case "W":
                                        dr[NameFactory.sb_Rb50.W] = Convert.ToDecimal(dr[NameFactory.sb_Rb50.W].ToString()) + XmlConvert.ToDecimal(node2.FirstChild.Value);
                                        break;
                                    case "Uwagi":
                                        if (node2.HasChildNodes)
                                        {
                                            // Each remark is appended to the existing text after a
                                            // newline.
                                            dr[NameFactory.sb_Rb50.UwagaJST] = dr[NameFactory.sb_Rb50.UwagaJST].ToString()+"\n"+node2.FirstChild.Value.ToString();
                                        }
                                        break;
                                }
                            }
                        }
                        // A new row is added only after all its values are set. A merged row is
                        // already in the table.
                        if (!edytujWiersz)
                        {
                            DetailDataSourceList[0].DetailDataTable.Rows.Add(dr);
                        }
                        
                        if (rozszerzoneRaportowanie)
                        {
                            logger.LogEvent(LogEventType.success, String.Format("Wiersz {0} {1} {2} {3} zaimportowany.", node["Dzial"].FirstChild.Value, node["Rozdzial"].FirstChild.Value, node["Paragraf"]?.InnerText, node["P4"]?.InnerText));
                        }
                    }
                }
                // Logged once, after the whole Pozycje list has been processed.
                logger.LogEvent(LogEventType.success, "Pozycje sprawozdania zaimportowane.");
            }
        }

    }
}
