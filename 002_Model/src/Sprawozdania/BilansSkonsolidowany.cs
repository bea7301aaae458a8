/*
 * Defines the consolidated balance-sheet report, a Bilans subclass that fixes its report code to
 * "B-Skon" and recalculates derived subtotals for assets and liabilities. The two Przelicz
 * overrides receive hashtables of row values keyed by row symbol. They sum leaf rows into group
 * totals with a formula set chosen by the report year, then copy the results into the matching
 * rows of the detail tables: assets at index 0, liabilities at index 1. Before the first
 * verification, the previous period's report of the same type is loaded and its detail tables are
 * registered with the verifier under a "_PR" suffix. XML export wraps the base content in a B-Skon
 * element.
 */
using System;
using System.Collections;
using System.Data;
using System.Xml;
using DBWrapper.Sprawozdania;
using Model.Administracja;
using Velletec.Library.DbWrapper;
using NF = DBWrapper.NameFactory;

namespace Model.Sprawozdania
{
    /// <summary>
    /// Consolidated balance sheet that reuses the Bilans machinery and overrides only the type
    /// code, the comparison-period lookup, verification setup, the XML wrapper and the subtotal
    /// formulas.
    /// </summary>
    public class BilansSkonsolidowany : Bilans
    {
        /// <summary>
        /// Resolves the verification object type by looking up code "bskon" in the
        /// obiektyPodlegajaceWeryfikacji dictionary list, using the dictionary state as of
        /// StanSlownikaNaDzien; it is evaluated again on every get rather than stored.
        /// </summary>
        public override Guid TypObiektuDoWeryfikacjiID { get { return SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.obiektyPodlegajaceWeryfikacji, "bskon"); } }

        /// <summary>
        /// Creates a new report with a fresh random ID and default parameters by chaining to the
        /// three-argument constructor.
        /// </summary>
        public BilansSkonsolidowany()
            : this(Guid.NewGuid())
        {
        }

        /// <summary>
        /// Binds to an existing ID with new default parameters;
        /// Weryfikator_PrzedPierwszaWeryfikacja uses this form to load the prior-period report.
        /// </summary>
        public BilansSkonsolidowany(Guid id)
            : this(id, new SprawozdanieParameters())
        {
        }

        public BilansSkonsolidowany(Guid id, SprawozdanieParameters sp)
            : base(id, sp)
        {
            // The base constructor runs first and may leave TypSpr as DBNull; in that case the
            // type is resolved from the sprawozdania dictionary by code "B-Skon", so the Guid
            // casts that follow do not meet DBNull.
            if (this.TypSpr == DBNull.Value)
            {
                this.TypSpr = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "B-Skon");
            }
            // Runs only once TypSpr holds a Guid; the same ID feeds both DodajKreatory and the
            // NazwaBilansu lookup on the next line.
            DodajKreatory(((Guid)this.TypSpr));
            NazwaBilansu = SlownikHelper.GetInstance().PodajNazwePozycjiSlownika((Guid)TypSpr);
        }

        protected override void InicjalizujBilans()
        {
            // Adds the spr_typ parameter with value "B-Skon" to the _sprParameters list held by
            // the base class.
            _sprParameters.Add(new SimpleParameter("spr_typ", "B-Skon"));
        }

        protected override object PodajIDSprawozdaniaZPoprzedniegoRoku()
        {
            // Starts from the previous-year period as the comparison period.
            Okres okres = Okres.PodajOkresPoprzedniegoRoku();
            // When the current period's OkresSpr equals the okresyMF dictionary entry "Z1", the
            // comparison switches to the fourth quarter of the previous year; every other period
            // keeps the default from the line above.
            if ((Guid)Okres.OkresSpr == SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "Z1"))
                okres = Okres.PodajIVKwartalPoprzedniegoRoku();

            // Returns the ID of the "B-Skon" report for JstConstId in the chosen period, or a
            // non-Guid value when none exists; the caller tells the two apart with an is Guid
            // test.
            return PodajIDSprawozdania((Guid)JstConstId, "B-Skon", okres);
        }

        /// <summary>
        /// Runs before the first verification pass and makes the prior-period report's detail
        /// tables available to the verifier when such a report exists.
        /// </summary>
        public override void Weryfikator_PrzedPierwszaWeryfikacja(object sender, EventArgs e)
        {
            object id = PodajIDSprawozdaniaZPoprzedniegoRoku();
            // A non-Guid result means no prior report was found, and then nothing is registered.
            if (id is Guid)
            {
                var sprPoprzednieOkres = new BilansSkonsolidowany((Guid)id);
                // Each detail table of the loaded prior report is registered under its own table
                // name with "_PR" appended. For example, a table named T is registered as T_PR, so
                // its name differs from the current report's table of the same kind.
                foreach (DetailDataSource ds in sprPoprzednieOkres.DetailDataSourceList)
                {
                    this._weryfikator.RejestrujTabele(ds.DetailDataTable, ds.DetailDataTable.TableName + "_PR");
                }

                var sprObecne = new BilansSkonsolidowany(ID);
            }
        }
        /// <summary>
        /// Writes the B-Skon element, the signature ID and the header, then lets the base class
        /// append the balance body before the element is closed; the start and end calls must stay
        /// paired around the base call.
        /// </summary>
        public override XmlWriter EksportXMLKonkretnegoSprawozdania(XmlWriter xml)
        {
            // The element name matches the report code used in InicjalizujBilans and in the
            // dictionary lookups.
            xml.WriteStartElement("B-Skon");
            AddXmlIdForSignature(xml);
            this.EksportXMLNaglowekSprawozdania(xml);
            // The writer returned by the base call is reassigned, so WriteEndElement and the
            // return use that same writer.
            xml = base.EksportXMLKonkretnegoSprawozdania(xml);
            xml.WriteEndElement();
            return xml;
        }

        /// <summary>
        /// Recomputes asset subtotals for two value sets: ap feeds column P and ak feeds column K
        /// of the assets table at DetailDataSourceList[0]. Every key read must hold a boxed
        /// decimal, because a missing key unboxes null and throws.
        /// </summary>
        protected override void PrzeliczPolaWyliczenioweDlaAktywow(Hashtable ap, Hashtable ak)
        {
            // The report year picks one of three formula sets; any year before 2011, including
            // years before 2006, falls into the last branch.
            var rok = Convert.ToInt16(Okres.Rok);

            // 2018
            if (rok >= 2018)
            {
                ap["B"] =  /*"B-Skon.Aktywa.B"*/        (decimal)ap["B.I"] + (decimal)ap["B.II"] + (decimal)ap["B.III"] + (decimal)ap["B.IV"] + (decimal)ap["B.V"];
                // Children are summed before their parents, so A.IV and A.III must be computed
                // before A, which reads them. For example, A.IV.1.1 = 100, A.IV.1.2 = 40 and
                // A.IV.1.3 = 0 give A.IV = 140, which then enters A.
                ap["A.IV"] =  /*"B-Skon.Aktywa.A.IV"*/    (decimal)ap["A.IV.1.1"] + (decimal)ap["A.IV.1.2"] + (decimal)ap["A.IV.1.3"];
                ap["A.III"] =  /*"B-Skon.Aktywa.A.III"*/  (decimal)ap["A.III.1.1"] + (decimal)ap["A.III.1.2"] + (decimal)ap["A.III.1.3"] + (decimal)ap["A.III.1.4"] + (decimal)ap["A.III.1.5"];
                ap["A"] =  /*"B-Skon.Aktywa.A"*/          (decimal)ap["A.I"] + (decimal)ap["A.II"] + (decimal)ap["A.III"] + (decimal)ap["A.IV"] + (decimal)ap["A.V"] + (decimal)ap["A.VI"];

                // The same formulas are applied to the ak set independently of ap.
                ak["B"] =  /*"B-Skon.Aktywa.B"*/        (decimal)ak["B.I"] + (decimal)ak["B.II"] + (decimal)ak["B.III"] + (decimal)ak["B.IV"] + (decimal)ak["B.V"];
                ak["A.IV"] =  /*"B-Skon.Aktywa.A.IV"*/    (decimal)ak["A.IV.1.1"] + (decimal)ak["A.IV.1.2"] + (decimal)ak["A.IV.1.3"];
                ak["A.III"] =  /*"B-Skon.Aktywa.A.III"*/  (decimal)ak["A.III.1.1"] + (decimal)ak["A.III.1.2"] + (decimal)ak["A.III.1.3"] + (decimal)ak["A.III.1.4"] + (decimal)ak["A.III.1.5"];
                ak["A"] =  /*"B-Skon.Aktywa.A"*/          (decimal)ak["A.I"] + (decimal)ak["A.II"] + (decimal)ak["A.III"] + (decimal)ak["A.IV"] + (decimal)ak["A.V"] + (decimal)ak["A.VI"];

                // The grand total sits under the single-space key and adds the freshly recomputed
                // A and B to C, so it has to come after them; from 2018 it covers three sections.
                ap[" "] = (decimal)ap["A"] + (decimal)ap["B"] + (decimal)ap["C"];
                ak[" "] = (decimal)ak["A"] + (decimal)ak["B"] + (decimal)ak["C"];

                // Writes the results back to the assets table by row symbol; Select must find a
                // row with that symbol, because indexing [0] on an empty result throws
                // IndexOutOfRangeException.
                DataRow rowBilansAktywaA = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'A'", NF.ad_SprawozdanieWiersz.Symbol))[0];
                rowBilansAktywaA[NF.sb_BilansAktywa.P] = ap["A"];
                rowBilansAktywaA[NF.sb_BilansAktywa.K] = ak["A"];

                DataRow rowBilansAktywaAIII = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'A.III'", NF.ad_SprawozdanieWiersz.Symbol))[0];
                rowBilansAktywaAIII[NF.sb_BilansAktywa.P] = ap["A.III"];
                rowBilansAktywaAIII[NF.sb_BilansAktywa.K] = ak["A.III"];

                DataRow rowBilansAktywaAIV = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'A.IV'", NF.ad_SprawozdanieWiersz.Symbol))[0];
                rowBilansAktywaAIV[NF.sb_BilansAktywa.P] = ap["A.IV"];
                rowBilansAktywaAIV[NF.sb_BilansAktywa.K] = ak["A.IV"];

                DataRow rowBilansAktywaB = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'B'", NF.ad_SprawozdanieWiersz.Symbol))[0];
                rowBilansAktywaB[NF.sb_BilansAktywa.P] = ap["B"];
                rowBilansAktywaB[NF.sb_BilansAktywa.K] = ak["B"];

                // The row whose symbol is a single space receives the grand total.
                DataRow rowBilansAktywaC = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = ' '", NF.ad_SprawozdanieWiersz.Symbol))[0];
                rowBilansAktywaC[NF.sb_BilansAktywa.P] = ap[" "];
                rowBilansAktywaC[NF.sb_BilansAktywa.K] = ak[" "];
            }

            // 2011 - 2017
            else if(rok >= 2011 && rok < 2018)
            {
                // For 2011 to 2017 the subtotal formulas are the same as from 2018; only the grand
                // total differs.
                ap["B"] =  /*"B-Skon.Aktywa.B"*/        (decimal)ap["B.I"] + (decimal)ap["B.II"] + (decimal)ap["B.III"] + (decimal)ap["B.IV"] + (decimal)ap["B.V"];
                ap["A.IV"] =  /*"B-Skon.Aktywa.A.IV"*/    (decimal)ap["A.IV.1.1"] + (decimal)ap["A.IV.1.2"] + (decimal)ap["A.IV.1.3"];
                ap["A.III"] =  /*"B-Skon.Aktywa.A.III"*/  (decimal)ap["A.III.1.1"] + (decimal)ap["A.III.1.2"] + (decimal)ap["A.III.1.3"] + (decimal)ap["A.III.1.4"] + (decimal)ap["A.III.1.5"];
                ap["A"] =  /*"B-Skon.Aktywa.A"*/          (decimal)ap["A.I"] + (decimal)ap["A.II"] + (decimal)ap["A.III"] + (decimal)ap["A.IV"] + (decimal)ap["A.V"] + (decimal)ap["A.VI"];

                ak["B"] =  /*"B-Skon.Aktywa.B"*/        (decimal)ak["B.I"] + (decimal)ak["B.II"] + (decimal)ak["B.III"] + (decimal)ak["B.IV"] + (decimal)ak["B.V"];
                ak["A.IV"] =  /*"B-Skon.Aktywa.A.IV"*/    (decimal)ak["A.IV.1.1"] + (decimal)ak["A.IV.1.2"] + (decimal)ak["A.IV.1.3"];
                ak["A.III"] =  /*"B-Skon.Aktywa.A.III"*/  (decimal)ak["A.III.1.1"] + (decimal)ak["A.III.1.2"] + (decimal)ak["A.III.1.3"] + (decimal)ak["A.III.1.4"] + (decimal)ak["A.III.1.5"];
                ak["A"] =  /*"B-Skon.Aktywa.A"*/          (decimal)ak["A.I"] + (decimal)ak["A.II"] + (decimal)ak["A.III"] + (decimal)ak["A.IV"] + (decimal)ak["A.V"] + (decimal)ak["A.VI"];

                // In this range the grand total also includes section D; for example, A = 500, B =
                // 200, C = 30 and D = 10 give 740.
                ap[" "] = (decimal)ap["A"] + (decimal)ap["B"] + (decimal)ap["C"]
                               + (decimal)ap["D"];
                ak[" "] = (decimal)ak["A"] + (decimal)ak["B"] + (decimal)ak["C"]
                               + (decimal)ak["D"];

                // The write-back is the same as in the 2018 branch, including the single-space
                // total row.
                DataRow rowBilansAktywaA = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'A'", NF.ad_SprawozdanieWiersz.Symbol))[0];
                rowBilansAktywaA[NF.sb_BilansAktywa.P] = ap["A"];
                rowBilansAktywaA[NF.sb_BilansAktywa.K] = ak["A"];

                DataRow rowBilansAktywaAIII = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'A.III'", NF.ad_SprawozdanieWiersz.Symbol))[0];
                rowBilansAktywaAIII[NF.sb_BilansAktywa.P] = ap["A.III"];
                rowBilansAktywaAIII[NF.sb_BilansAktywa.K] = ak["A.III"];

                DataRow rowBilansAktywaAIV = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'A.IV'", NF.ad_SprawozdanieWiersz.Symbol))[0];
                rowBilansAktywaAIV[NF.sb_BilansAktywa.P] = ap["A.IV"];
                rowBilansAktywaAIV[NF.sb_BilansAktywa.K] = ak["A.IV"];

                DataRow rowBilansAktywaB = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'B'", NF.ad_SprawozdanieWiersz.Symbol))[0];
                rowBilansAktywaB[NF.sb_BilansAktywa.P] = ap["B"];
                rowBilansAktywaB[NF.sb_BilansAktywa.K] = ak["B"];

                DataRow rowBilansAktywaC = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = ' '", NF.ad_SprawozdanieWiersz.Symbol))[0];
                rowBilansAktywaC[NF.sb_BilansAktywa.P] = ap[" "];
                rowBilansAktywaC[NF.sb_BilansAktywa.K] = ak[" "];
            }
            // 2006 - 2010
            else
            {
                // Before 2011 the same subtotals are computed, but no grand total is calculated
                // and the single-space row is not written.
                ap["B"] =  /*"B-Skon.Aktywa.B"*/        (decimal)ap["B.I"] + (decimal)ap["B.II"] + (decimal)ap["B.III"] + (decimal)ap["B.IV"] + (decimal)ap["B.V"];
                ap["A.IV"] =  /*"B-Skon.Aktywa.A.IV"*/    (decimal)ap["A.IV.1.1"] + (decimal)ap["A.IV.1.2"] + (decimal)ap["A.IV.1.3"];
                ap["A.III"] =  /*"B-Skon.Aktywa.A.III"*/  (decimal)ap["A.III.1.1"] + (decimal)ap["A.III.1.2"] + (decimal)ap["A.III.1.3"] + (decimal)ap["A.III.1.4"] + (decimal)ap["A.III.1.5"];
                ap["A"] =  /*"B-Skon.Aktywa.A"*/          (decimal)ap["A.I"] + (decimal)ap["A.II"] + (decimal)ap["A.III"] + (decimal)ap["A.IV"] + (decimal)ap["A.V"] + (decimal)ap["A.VI"];

                ak["B"] =  /*"B-Skon.Aktywa.B"*/        (decimal)ak["B.I"] + (decimal)ak["B.II"] + (decimal)ak["B.III"] + (decimal)ak["B.IV"] + (decimal)ak["B.V"];
                ak["A.IV"] =  /*"B-Skon.Aktywa.A.IV"*/    (decimal)ak["A.IV.1.1"] + (decimal)ak["A.IV.1.2"] + (decimal)ak["A.IV.1.3"];
                ak["A.III"] =  /*"B-Skon.Aktywa.A.III"*/  (decimal)ak["A.III.1.1"] + (decimal)ak["A.III.1.2"] + (decimal)ak["A.III.1.3"] + (decimal)ak["A.III.1.4"] + (decimal)ak["A.III.1.5"];
                ak["A"] =  /*"B-Skon.Aktywa.A"*/          (decimal)ak["A.I"] + (decimal)ak["A.II"] + (decimal)ak["A.III"] + (decimal)ak["A.IV"] + (decimal)ak["A.V"] + (decimal)ak["A.VI"];

                // Only rows A, A.III, A.IV and B are updated in this range.
                DataRow rowBilansAktywaA = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'A'", NF.ad_SprawozdanieWiersz.Symbol))[0];
                rowBilansAktywaA[NF.sb_BilansAktywa.P] = ap["A"];
                rowBilansAktywaA[NF.sb_BilansAktywa.K] = ak["A"];

                DataRow rowBilansAktywaAIII = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'A.III'", NF.ad_SprawozdanieWiersz.Symbol))[0];
                rowBilansAktywaAIII[NF.sb_BilansAktywa.P] = ap["A.III"];
                rowBilansAktywaAIII[NF.sb_BilansAktywa.K] = ak["A.III"];

                DataRow rowBilansAktywaAIV = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'A.IV'", NF.ad_SprawozdanieWiersz.Symbol))[0];
                rowBilansAktywaAIV[NF.sb_BilansAktywa.P] = ap["A.IV"];
                rowBilansAktywaAIV[NF.sb_BilansAktywa.K] = ak["A.IV"];

                DataRow rowBilansAktywaB = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'B'", NF.ad_SprawozdanieWiersz.Symbol))[0];
                rowBilansAktywaB[NF.sb_BilansAktywa.P] = ap["B"];
                rowBilansAktywaB[NF.sb_BilansAktywa.K] = ak["B"];
            }
        }

        /// <summary>
        /// Mirrors the asset recalculation for liabilities: pp feeds column P and pk feeds column K
        /// of the liabilities table, which the code reads from DetailDataSourceList[1]. Every key
        /// read must hold a boxed decimal.
        /// </summary>
        protected override void PrzeliczPolaWyliczenioweDlaPasywow(Hashtable pp, Hashtable pk)
        {
            // Uses the same year split as the asset recalculation.
            var rok = Convert.ToInt16(Okres.Rok);
            // 2018
            if (rok >= 2018)
            {
                pp["C"] =  /*"B-Skon.Pasywa.C"*/        (decimal)pp["C.I"] + (decimal)pp["C.II"] + (decimal)pp["C.III"] + (decimal)pp["C.IV"];
                pp["B"] =  /*"B-Skon.Pasywa.B"*/        (decimal)pp["B.I"] + (decimal)pp["B.II"];
                // A.V and A.IV are two-part sums that must be ready before A, which adds the seven
                // sections A.I to A.VII; for example, A.V.1.1 = 20 and A.V.1.2 = -5 give A.V = 15.
                pp["A.V"] =  /*"B-Skon.Pasywa.A.V"*/        (decimal)pp["A.V.1.1"] + (decimal)pp["A.V.1.2"];
                pp["A.IV"] =  /*"B-Skon.Pasywa.A.IV"*/        (decimal)pp["A.IV.1.1"] + (decimal)pp["A.IV.1.2"];
                pp["A"] =  /*"B-Skon.Pasywa.A"*/        (decimal)pp["A.I"] + (decimal)pp["A.II"] + (decimal)pp["A.III"] + (decimal)pp["A.IV"] + (decimal)pp["A.V"] + (decimal)pp["A.VI"] + (decimal)pp["A.VII"];


                // The same formulas are applied to the pk set independently of pp.
                pk["C"] =  /*"B-Skon.Pasywa.C"*/        (decimal)pk["C.I"] + (decimal)pk["C.II"] + (decimal)pk["C.III"] + (decimal)pk["C.IV"];
                pk["B"] =  /*"B-Skon.Pasywa.B"*/        (decimal)pk["B.I"] + (decimal)pk["B.II"];
                pk["A.V"] =  /*"B-Skon.Pasywa.A.V"*/        (decimal)pk["A.V.1.1"] + (decimal)pk["A.V.1.2"];
                pk["A.IV"] =  /*"B-Skon.Pasywa.A.IV"*/        (decimal)pk["A.IV.1.1"] + (decimal)pk["A.IV.1.2"];
                pk["A"] =  /*"B-Skon.Pasywa.A"*/        (decimal)pk["A.I"] + (decimal)pk["A.II"] + (decimal)pk["A.III"] + (decimal)pk["A.IV"] + (decimal)pk["A.V"] + (decimal)pk["A.VI"] + (decimal)pk["A.VII"];



                // From 2018 the liabilities grand total sums sections A to E. A, B and C are
                // recomputed above, while D and E are read as stored.
                pp[" "] =  /*"B-Skon.Pasywa.Razem"*/        (decimal)pp["A"] + (decimal)pp["B"] + (decimal)pp["C"]
                             + (decimal)pp["D"] + (decimal)pp["E"];
                pk[" "] =  /*"B-Skon.Pasywa.Razem"*/        (decimal)pk["A"] + (decimal)pk["B"] + (decimal)pk["C"]
                             + (decimal)pk["D"] + (decimal)pk["E"];

                // Results go into the liabilities table by symbol; each symbol must exist there,
                // or indexing [0] throws.
                DataRow rowBilansPasywaA = DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0} = 'A'", NF.ad_SprawozdanieWiersz.Symbol))[0];
                rowBilansPasywaA[NF.sb_BilansPasywa.P] = pp["A"];
                rowBilansPasywaA[NF.sb_BilansPasywa.K] = pk["A"];

                DataRow rowBilansPasywaAIV = DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0} = 'A.IV'", NF.ad_SprawozdanieWiersz.Symbol))[0];
                rowBilansPasywaAIV[NF.sb_BilansPasywa.P] = pp["A.IV"];
                rowBilansPasywaAIV[NF.sb_BilansPasywa.K] = pk["A.IV"];

                DataRow rowBilansPasywaAV = DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0} = 'A.V'", NF.ad_SprawozdanieWiersz.Symbol))[0];
                rowBilansPasywaAV[NF.sb_BilansPasywa.P] = pp["A.V"];
                rowBilansPasywaAV[NF.sb_BilansPasywa.K] = pk["A.V"];

                DataRow rowBilansPasywaB = DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0} = 'B'", NF.ad_SprawozdanieWiersz.Symbol))[0];
                rowBilansPasywaB[NF.sb_BilansPasywa.P] = pp["B"];
                rowBilansPasywaB[NF.sb_BilansPasywa.K] = pk["B"];

                DataRow rowBilansPasywaC = DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0} = 'C'", NF.ad_SprawozdanieWiersz.Symbol))[0];
                rowBilansPasywaC[NF.sb_BilansPasywa.P] = pp["C"];
                rowBilansPasywaC[NF.sb_BilansPasywa.K] = pk["C"];

                // The single-space row receives the liabilities grand total.
                DataRow rowBilansPasywaD = DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0} = ' '", NF.ad_SprawozdanieWiersz.Symbol))[0];
                rowBilansPasywaD[NF.sb_BilansPasywa.P] = pp[" "];
                rowBilansPasywaD[NF.sb_BilansPasywa.K] = pk[" "];
            }
            // 2011 - 2017
            else if (rok >= 2011 && rok < 2018)
            {
                // For 2011 to 2017 the subtotal formulas are the same as from 2018.
                pp["C"] =  /*"B-Skon.Pasywa.C"*/        (decimal)pp["C.I"] + (decimal)pp["C.II"] + (decimal)pp["C.III"] + (decimal)pp["C.IV"];
                pp["B"] =  /*"B-Skon.Pasywa.B"*/        (decimal)pp["B.I"] + (decimal)pp["B.II"];
                pp["A.V"] =  /*"B-Skon.Pasywa.A.V"*/        (decimal)pp["A.V.1.1"] + (decimal)pp["A.V.1.2"];
                pp["A.IV"] =  /*"B-Skon.Pasywa.A.IV"*/        (decimal)pp["A.IV.1.1"] + (decimal)pp["A.IV.1.2"];
                pp["A"] =  /*"B-Skon.Pasywa.A"*/        (decimal)pp["A.I"] + (decimal)pp["A.II"] + (decimal)pp["A.III"] + (decimal)pp["A.IV"] + (decimal)pp["A.V"] + (decimal)pp["A.VI"] + (decimal)pp["A.VII"];


                pk["C"] =  /*"B-Skon.Pasywa.C"*/        (decimal)pk["C.I"] + (decimal)pk["C.II"] + (decimal)pk["C.III"] + (decimal)pk["C.IV"];
                pk["B"] =  /*"B-Skon.Pasywa.B"*/        (decimal)pk["B.I"] + (decimal)pk["B.II"];
                pk["A.V"] =  /*"B-Skon.Pasywa.A.V"*/        (decimal)pk["A.V.1.1"] + (decimal)pk["A.V.1.2"];
                pk["A.IV"] =  /*"B-Skon.Pasywa.A.IV"*/        (decimal)pk["A.IV.1.1"] + (decimal)pk["A.IV.1.2"];
                pk["A"] =  /*"B-Skon.Pasywa.A"*/        (decimal)pk["A.I"] + (decimal)pk["A.II"] + (decimal)pk["A.III"] + (decimal)pk["A.IV"] + (decimal)pk["A.V"] + (decimal)pk["A.VI"] + (decimal)pk["A.VII"];



                // Here the grand total adds section F as well, six sections in all; for example, A
                // = 300, B = 50, C = 100, D = 0, E = 20 and F = 30 give 500.
                pp[" "] =  /*"B-Skon.Pasywa.Razem"*/        (decimal)pp["A"] + (decimal)pp["B"] + (decimal)pp["C"]
                             + (decimal)pp["D"] + (decimal)pp["E"] + (decimal)pp["F"];
                pk[" "] =  /*"B-Skon.Pasywa.Razem"*/        (decimal)pk["A"] + (decimal)pk["B"] + (decimal)pk["C"]
                             + (decimal)pk["D"] + (decimal)pk["E"] + (decimal)pk["F"];

                DataRow rowBilansPasywaA = DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0} = 'A'", NF.ad_SprawozdanieWiersz.Symbol))[0];
                rowBilansPasywaA[NF.sb_BilansPasywa.P] = pp["A"];
                rowBilansPasywaA[NF.sb_BilansPasywa.K] = pk["A"];

                DataRow rowBilansPasywaAIV = DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0} = 'A.IV'", NF.ad_SprawozdanieWiersz.Symbol))[0];
                rowBilansPasywaAIV[NF.sb_BilansPasywa.P] = pp["A.IV"];
                rowBilansPasywaAIV[NF.sb_BilansPasywa.K] = pk["A.IV"];

                DataRow rowBilansPasywaAV = DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0} = 'A.V'", NF.ad_SprawozdanieWiersz.Symbol))[0];
                rowBilansPasywaAV[NF.sb_BilansPasywa.P] = pp["A.V"];
                rowBilansPasywaAV[NF.sb_BilansPasywa.K] = pk["A.V"];

                DataRow rowBilansPasywaB = DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0} = 'B'", NF.ad_SprawozdanieWiersz.Symbol))[0];
                rowBilansPasywaB[NF.sb_BilansPasywa.P] = pp["B"];
                rowBilansPasywaB[NF.sb_BilansPasywa.K] = pk["B"];

                DataRow rowBilansPasywaC = DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0} = 'C'", NF.ad_SprawozdanieWiersz.Symbol))[0];
                rowBilansPasywaC[NF.sb_BilansPasywa.P] = pp["C"];
                rowBilansPasywaC[NF.sb_BilansPasywa.K] = pk["C"];

                DataRow rowBilansPasywaD = DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0} = ' '", NF.ad_SprawozdanieWiersz.Symbol))[0];
                rowBilansPasywaD[NF.sb_BilansPasywa.P] = pp[" "];
                rowBilansPasywaD[NF.sb_BilansPasywa.K] = pk[" "];
            }
            // 2006 - 2010
            else
            {
                // Before 2011 the subtotals are the same, but no grand total is computed.
                pp["C"] =  /*"B-Skon.Pasywa.C"*/        (decimal)pp["C.I"] + (decimal)pp["C.II"] + (decimal)pp["C.III"] + (decimal)pp["C.IV"];
                pp["B"] =  /*"B-Skon.Pasywa.B"*/        (decimal)pp["B.I"] + (decimal)pp["B.II"];
                pp["A.V"] =  /*"B-Skon.Pasywa.A.V"*/        (decimal)pp["A.V.1.1"] + (decimal)pp["A.V.1.2"];
                pp["A.IV"] =  /*"B-Skon.Pasywa.A.IV"*/        (decimal)pp["A.IV.1.1"] + (decimal)pp["A.IV.1.2"];
                pp["A"] =  /*"B-Skon.Pasywa.A"*/        (decimal)pp["A.I"] + (decimal)pp["A.II"] + (decimal)pp["A.III"] + (decimal)pp["A.IV"] + (decimal)pp["A.V"] + (decimal)pp["A.VI"] + (decimal)pp["A.VII"];


                pk["C"] =  /*"B-Skon.Pasywa.C"*/        (decimal)pk["C.I"] + (decimal)pk["C.II"] + (decimal)pk["C.III"] + (decimal)pk["C.IV"];
                pk["B"] =  /*"B-Skon.Pasywa.B"*/        (decimal)pk["B.I"] + (decimal)pk["B.II"];
                pk["A.V"] =  /*"B-Skon.Pasywa.A.V"*/        (decimal)pk["A.V.1.1"] + (decimal)pk["A.V.1.2"];
                pk["A.IV"] =  /*"B-Skon.Pasywa.A.IV"*/        (decimal)pk["A.IV.1.1"] + (decimal)pk["A.IV.1.2"];
                pk["A"] =  /*"B-Skon.Pasywa.A"*/        (decimal)pk["A.I"] + (decimal)pk["A.II"] + (decimal)pk["A.III"] + (decimal)pk["A.IV"] + (decimal)pk["A.V"] + (decimal)pk["A.VI"] + (decimal)pk["A.VII"];



                // Only rows A, A.IV, A.V, B and C are updated in this range; the single-space row
                // is left as it was.
                DataRow rowBilansPasywaA = DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0} = 'A'", NF.ad_SprawozdanieWiersz.Symbol))[0];
                rowBilansPasywaA[NF.sb_BilansPasywa.P] = pp["A"];
                rowBilansPasywaA[NF.sb_BilansPasywa.K] = pk["A"];

                DataRow rowBilansPasywaAIV = DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0} = 'A.IV'", NF.ad_SprawozdanieWiersz.Symbol))[0];
                rowBilansPasywaAIV[NF.sb_BilansPasywa.P] = pp["A.IV"];
                rowBilansPasywaAIV[NF.sb_BilansPasywa.K] = pk["A.IV"];

                DataRow rowBilansPasywaAV = DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0} = 'A.V'", NF.ad_SprawozdanieWiersz.Symbol))[0];
                rowBilansPasywaAV[NF.sb_BilansPasywa.P] = pp["A.V"];
                rowBilansPasywaAV[NF.sb_BilansPasywa.K] = pk["A.V"];

                DataRow rowBilansPasywaB = DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0} = 'B'", NF.ad_SprawozdanieWiersz.Symbol))[0];
                rowBilansPasywaB[NF.sb_BilansPasywa.P] = pp["B"];
                rowBilansPasywaB[NF.sb_BilansPasywa.K] = pk["B"];

                DataRow rowBilansPasywaC = DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0} = 'C'", NF.ad_SprawozdanieWiersz.Symbol))[0];
                rowBilansPasywaC[NF.sb_BilansPasywa.P] = pp["C"];
                rowBilansPasywaC[NF.sb_BilansPasywa.K] = pk["C"];
            }
        }

        /// <summary>
        /// Returns true for every instance, whatever its period or data.
        /// </summary>
        public override Boolean CzyDokumentMoznaUszczegolawiac()
        { return true; }
    }
}
