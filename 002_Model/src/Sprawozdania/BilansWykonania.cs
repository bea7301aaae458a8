/*
 * Specialises the balance report for the "B-Wyk" report type. The constructor fills in the report
 * type from the dictionary when it is unset, registers the creators for that type and loads the
 * balance name. The two recalculation overrides work on hashtables of entered amounts for the P
 * and K columns. They sum child positions into their parent positions and write the results back
 * into the assets table (DetailDataSourceList[0]) and the liabilities table
 * (DetailDataSourceList[1]). The layout of positions depends on whether the period year is before
 * 2011. Before the first verification, the previous year's B-Wyk tables are registered with a
 * "_PR" suffix, and XML export wraps the base output in a "B-Wyk" element.
 */
using DBWrapper;
using DBWrapper.Sprawozdania;
using Model.Administracja;
using Velletec.Library.DbWrapper;
using Velletec.Library.Utils;
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Xml;
using ad_SprawozdanieWiersz = DBWrapper.NameFactory.ad_SprawozdanieWiersz;
using sb_BilansAktywa = DBWrapper.NameFactory.sb_BilansAktywa;
using sb_BilansPasywa = DBWrapper.NameFactory.sb_BilansPasywa;

namespace Model.Sprawozdania
{
    public class BilansWykonania : Bilans
    {
        #region TypObiektuDoWeryfikacjiID

        /// <summary>
        /// The dictionary is read as it stood on StanSlownikaNaDzien, so the verification object
        /// type follows the dictionary state for that date.
        /// </summary>
        public override Guid TypObiektuDoWeryfikacjiID => SlownikHelper.GetInstance(StanSlownikaNaDzien).
            PodajGuidPozycjiSlownika(SlownikHelper.Kod.obiektyPodlegajaceWeryfikacji, "bwyk");

        #endregion

        #region CzyDokumentMoznaUszczegolawiac

        /// <summary>
        /// Detailing is refused when no period is set or when the period year is below 2011; for
        /// example, a 2010 period returns false and a 2011 period returns true.
        /// </summary>
        public override bool CzyDokumentMoznaUszczegolawiac()
        {
            if (Okres == null) return false;
            if ((int)Okres.Rok < 2011) return false;
            return true;
        }

        #endregion

        #region Konstruktor
        public BilansWykonania() : this(System.Guid.NewGuid()) { }

        public BilansWykonania(Guid id) : this(id, new SprawozdanieParameters()) { }

        public BilansWykonania(Guid id, SprawozdanieParameters sp) : base(id, sp)
        {
            // DBNull means no report type was supplied through the parameters, so it falls back to
            // the "B-Wyk" dictionary entry. The casts below rely on TypSpr holding a Guid from
            // here on.
            if (TypSpr == DBNull.Value)
                TypSpr = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "B-Wyk");

            DodajKreatory((Guid)TypSpr);
            NazwaBilansu = SlownikHelper.GetInstance().PodajNazwePozycjiSlownika((Guid)TypSpr);
        }

        #endregion

        #region OVERRIDE: InicjalizujBilans
        protected override void InicjalizujBilans()
        {
            // Adds a parameter named spr_typ with value "B-Wyk" to the shared _sprParameters
            // collection.
            _sprParameters.Add(new SimpleParameter("spr_typ", "B-Wyk"));
        }
        #endregion

        #region OVERRIDE: PodajIDSprawozdaniaZPoprzedniegoRoku
        /// <summary>
        /// Looks up the ID of the same JST's "B-Wyk" report for the previous year. The result is
        /// passed on as an object because the lookup may not yield a Guid, and callers must check
        /// its type.
        /// </summary>
        protected override  object PodajIDSprawozdaniaZPoprzedniegoRoku()
        {
            Okres okres = Okres.PodajOkresPoprzedniegoRoku();
            // When the current period is the "Z1" entry of the okresyMF dictionary, the
            // previous-year report is taken from the fourth quarter of that year instead of the
            // default previous-year period.
            if ((Guid)Okres.OkresSpr == SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "Z1"))
                okres = Okres.PodajIVKwartalPoprzedniegoRoku();

            return PodajIDSprawozdania((Guid)JstConstId, "B-Wyk", okres);
        }
        #endregion

        #region Weryfikator_PrzedPierwszaWeryfikacja
        /// <summary>
        /// Makes the previous year's balance tables available to the verifier alongside the current
        /// ones.
        /// </summary>
        public override void Weryfikator_PrzedPierwszaWeryfikacja(object sender, EventArgs e)
        {
            //Zarejestrowanie tabel z poprzedniego sprawozdania - sprawozdania te sa wyjatkowo w bilansie 
            object pop_spr_id = PodajIDSprawozdaniaZPoprzedniegoRoku();
            // If no previous-year report was found, the result is not a Guid and nothing is
            // registered.
            if (pop_spr_id is Guid)
            {
                var PoprzedniBWyk = new BilansWykonania((Guid)pop_spr_id);

                // Each detail table of the previous report is registered under its own name plus
                // "_PR", for example a table "X" becomes "X_PR".
                foreach (DetailDataSource detailDataSource in PoprzedniBWyk.DetailDataSourceList)
                    _weryfikator.RejestrujTabele(detailDataSource.DetailDataTable, String.Format("{0}_PR", detailDataSource.DetailDataTable.TableName));
            }

            new BilansWykonania(ID);
        }
        #endregion

        #region EksportXMLKonkretnegoSprawozdania
        /// <summary>
        /// The order of writes matters: the opening element, then the signature ID, then the
        /// header, then the base content, and finally the closing element, so everything lands
        /// inside one "B-Wyk" element.
        /// </summary>
        public override XmlWriter EksportXMLKonkretnegoSprawozdania(XmlWriter xml)
        {
            xml.WriteStartElement("B-Wyk");

            AddXmlIdForSignature(xml);
            EksportXMLNaglowekSprawozdania(xml);

            // The writer returned by the base is the one that gets closed and returned.
            xml = base.EksportXMLKonkretnegoSprawozdania(xml);
            xml.WriteEndElement();
            return xml;
        }
        #endregion

        #region PrzeliczPolaWyliczenioweDlaAktywow
        /// <summary>
        /// Every key read here must hold a boxed decimal, because a missing key or another boxed
        /// type makes the cast throw. Subtotals are computed before the totals that use them. For
        /// example, with II.1.1=10 and II.1.2=5, II.1 becomes 15, and with II.2=3 and II.3=2, II
        /// becomes 20.
        /// </summary>
        protected override void PrzeliczPolaWyliczenioweDlaAktywow(Hashtable ap, Hashtable ak)
        {
            if (Convert.ToInt16(Okres.Rok) >= 2011)
            {
                ap["II.1"] = (decimal)ap["II.1.1"] + (decimal)ap["II.1.2"];
                ap["II"] = (decimal)ap["II.1"] + (decimal)ap["II.2"] + (decimal)ap["II.3"];
                ap["I.1"] = (decimal)ap["I.1.1"] + (decimal)ap["I.1.2"];
                ap["I"] = (decimal)ap["I.1"];

                ak["II.1"] = (decimal)ak["II.1.1"] + (decimal)ak["II.1.2"];
                ak["II"] = (decimal)ak["II.1"] + (decimal)ak["II.2"] + (decimal)ak["II.3"];
                ak["I.1"] = (decimal)ak["I.1.1"] + (decimal)ak["I.1.2"];
                ak["I"] = (decimal)ak["I.1"];

                ap[" "] = (decimal)ap["I"] + (decimal)ap["II"] + (decimal)ap["III"];
                ak[" "] = (decimal)ak["I"] + (decimal)ak["II"] + (decimal)ak["III"];

                // Each Select takes the first row with the matching symbol. If the table has no
                // such row, indexing [0] throws.
                DataRow drAP = DetailDataSourceList[0].DetailDataTable.Select(String.Format("{0} = 'I'", ad_SprawozdanieWiersz.Symbol))[0];
                drAP[sb_BilansAktywa.P] = ap["I"];
                drAP[sb_BilansAktywa.K] = ak["I"];

                DataRow drAP1 = DetailDataSourceList[0].DetailDataTable.Select(String.Format("{0} = 'I.1'", ad_SprawozdanieWiersz.Symbol))[0];
                drAP1[sb_BilansAktywa.P] = ap["I.1"];
                drAP1[sb_BilansAktywa.K] = ak["I.1"];

                DataRow drAII = DetailDataSourceList[0].DetailDataTable.Select(String.Format("{0} = 'II'", ad_SprawozdanieWiersz.Symbol))[0];
                drAII[sb_BilansAktywa.P] = ap["II"];
                drAII[sb_BilansAktywa.K] = ak["II"];

                DataRow drAII1 = DetailDataSourceList[0].DetailDataTable.Select(String.Format("{0} = 'II.1'", ad_SprawozdanieWiersz.Symbol))[0];
                drAII1[sb_BilansAktywa.P] = ap["II.1"];
                drAII1[sb_BilansAktywa.K] = ak["II.1"];

                // The row whose symbol is a single space receives the assets grand total in both
                // columns.
                DataRow drAAktywa = DetailDataSourceList[0].DetailDataTable.Select(String.Format("{0} = ' '", ad_SprawozdanieWiersz.Symbol))[0];
                drAAktywa[sb_BilansAktywa.P] = ap[" "];
                drAAktywa[sb_BilansAktywa.K] = ak[" "];
            }
            else
            {
                ap["II.1"] = (decimal)ap["II.1.1"] + (decimal)ap["II.1.2"];
                ap["II"] = (decimal)ap["II.1"] + (decimal)ap["II.2"] + (decimal)ap["II.3"];
                ap["I.1"] = (decimal)ap["I.1.1"] + (decimal)ap["I.1.2"] + (decimal)ap["I.1.3"];
                ap["I"] = (decimal)ap["I.1"];

                ak["II.1"] = (decimal)ak["II.1.1"] + (decimal)ak["II.1.2"];
                ak["II"] = (decimal)ak["II.1"] + (decimal)ak["II.2"] + (decimal)ak["II.3"];
                ak["I.1"] = (decimal)ak["I.1.1"] + (decimal)ak["I.1.2"] + (decimal)ak["I.1.3"];
                ak["I"] = (decimal)ak["I.1"];

                DataRow drAP = DetailDataSourceList[0].DetailDataTable.Select(String.Format("{0} = 'I'", ad_SprawozdanieWiersz.Symbol))[0];
                drAP[sb_BilansAktywa.P] = ap["I"];
                drAP[sb_BilansAktywa.K] = ak["I"];

                DataRow drAP1 = DetailDataSourceList[0].DetailDataTable.Select(String.Format("{0} = 'I.1'", ad_SprawozdanieWiersz.Symbol))[0];
                drAP1[sb_BilansAktywa.P] = ap["I.1"];
                drAP1[sb_BilansAktywa.K] = ak["I.1"];

                DataRow drAII = DetailDataSourceList[0].DetailDataTable.Select(String.Format("{0} = 'II'", ad_SprawozdanieWiersz.Symbol))[0];
                drAII[sb_BilansAktywa.P] = ap["II"];
                drAII[sb_BilansAktywa.K] = ak["II"];

                DataRow drAII1 = DetailDataSourceList[0].DetailDataTable.Select(String.Format("{0} = 'II.1'", ad_SprawozdanieWiersz.Symbol))[0];
                drAII1[sb_BilansAktywa.P] = ap["II.1"];
                drAII1[sb_BilansAktywa.K] = ak["II.1"];
            }


        }
        #endregion

        #region PrzeliczPolaWyliczenioweDlaPasywow
        /// <summary>
        /// This mirrors the assets recalculation but writes into the liabilities table at index 1,
        /// using the liabilities column names.
        /// </summary>
        protected override void PrzeliczPolaWyliczenioweDlaPasywow(Hashtable pp, Hashtable pk)
        {
            if (Convert.ToInt16(Okres.Rok) >= 2011)
            {
                pp["II.1"] = (decimal)pp["II.1.1"] + (decimal)pp["II.1.2"] + (decimal)pp["II.1.3"];
                pp["II"] = (decimal)pp["II.1"] + (decimal)pp["II.2"] + (decimal)pp["II.3"] + (decimal)pp["II.4"] + (decimal)pp["II.5"];
                pp["I.1"] = (decimal)pp["I.1.1"] + (decimal)pp["I.1.2"];
                pp["I"] = (decimal)pp["I.1"] + (decimal)pp["I.2"] + (decimal)pp["I.3"];

                pk["II.1"] = (decimal)pk["II.1.1"] + (decimal)pk["II.1.2"] + (decimal)pk["II.1.3"];
                pk["II"] = (decimal)pk["II.1"] + (decimal)pk["II.2"] + (decimal)pk["II.3"] + (decimal)pk["II.4"] + (decimal)pk["II.5"];
                pk["I.1"] = (decimal)pk["I.1.1"] + (decimal)pk["I.1.2"];
                pk["I"] = (decimal)pk["I.1"] + (decimal)pk["I.2"] + (decimal)pk["I.3"];

                pp[" "] = (decimal)pp["I"] + (decimal)pp["II"] + (decimal)pp["III"];
                pk[" "] = (decimal)pk["I"] + (decimal)pk["II"] + (decimal)pk["III"];

                DataRow drPP = DetailDataSourceList[1].DetailDataTable.Select(String.Format("{0} = 'I'", ad_SprawozdanieWiersz.Symbol))[0];
                drPP[sb_BilansPasywa.P] = pp["I"];
                drPP[sb_BilansPasywa.K] = pk["I"];

                DataRow drPI1 = DetailDataSourceList[1].DetailDataTable.Select(String.Format("{0} = 'I.1'", ad_SprawozdanieWiersz.Symbol))[0];
                drPI1[sb_BilansPasywa.P] = pp["I.1"];
                drPI1[sb_BilansPasywa.K] = pk["I.1"];

                DataRow drPII = DetailDataSourceList[1].DetailDataTable.Select(String.Format("{0} = 'II'", ad_SprawozdanieWiersz.Symbol))[0];
                drPII[sb_BilansPasywa.P] = pp["II"];
                drPII[sb_BilansPasywa.K] = pk["II"];

                DataRow drPII1 = DetailDataSourceList[1].DetailDataTable.Select(String.Format("{0} = 'II.1'", ad_SprawozdanieWiersz.Symbol))[0];
                drPII1[sb_BilansPasywa.P] = pp["II.1"];
                drPII1[sb_BilansPasywa.K] = pk["II.1"];

                // The single-space row of the liabilities table receives the grand total for both
                // columns.
                DataRow drPPasywa = DetailDataSourceList[1].DetailDataTable.Select(String.Format("{0} = ' '", ad_SprawozdanieWiersz.Symbol))[0];
                drPPasywa[sb_BilansPasywa.P] = pp[" "];
                drPPasywa[sb_BilansPasywa.K] = pk[" "];
            }
            else
            {
                // In the pre-2011 layout, II.1 has four children and II has six. The extra
                // positions must be present in the hashtables or the casts throw.
                pp["II.1"] = (decimal)pp["II.1.1"] + (decimal)pp["II.1.2"] + (decimal)pp["II.1.3"] + (decimal)pp["II.1.4"];
                pp["II"] = (decimal)pp["II.1"] + (decimal)pp["II.2"] + (decimal)pp["II.3"] + (decimal)pp["II.4"] + (decimal)pp["II.5"] + (decimal)pp["II.6"];
                pp["I.1"] = (decimal)pp["I.1.1"] + (decimal)pp["I.1.2"];
                pp["I"] = (decimal)pp["I.1"] + (decimal)pp["I.2"] + (decimal)pp["I.3"];

                pk["II.1"] = (decimal)pk["II.1.1"] + (decimal)pk["II.1.2"] + (decimal)pk["II.1.3"] + (decimal)pk["II.1.4"];
                pk["II"] = (decimal)pk["II.1"] + (decimal)pk["II.2"] + (decimal)pk["II.3"] + (decimal)pk["II.4"] + (decimal)pk["II.5"] + (decimal)pk["II.6"];
                pk["I.1"] = (decimal)pk["I.1.1"] + (decimal)pk["I.1.2"];
                pk["I"] = (decimal)pk["I.1"] + (decimal)pk["I.2"] + (decimal)pk["I.3"];

                // As with assets before 2011, only the I, I.1, II and II.1 rows are updated, and
                // no grand total row is written.
                DataRow drPP = DetailDataSourceList[1].DetailDataTable.Select(String.Format("{0} = 'I'", ad_SprawozdanieWiersz.Symbol))[0];
                drPP[sb_BilansPasywa.P] = pp["I"];
                drPP[sb_BilansPasywa.K] = pk["I"];

                DataRow drPI1 = DetailDataSourceList[1].DetailDataTable.Select(String.Format("{0} = 'I.1'", ad_SprawozdanieWiersz.Symbol))[0];
                drPI1[sb_BilansPasywa.P] = pp["I.1"];
                drPI1[sb_BilansPasywa.K] = pk["I.1"];

                DataRow drPII = DetailDataSourceList[1].DetailDataTable.Select(String.Format("{0} = 'II'", ad_SprawozdanieWiersz.Symbol))[0];
                drPII[sb_BilansPasywa.P] = pp["II"];
                drPII[sb_BilansPasywa.K] = pk["II"];

                DataRow drPII1 = DetailDataSourceList[1].DetailDataTable.Select(String.Format("{0} = 'II.1'", ad_SprawozdanieWiersz.Symbol))[0];
                drPII1[sb_BilansPasywa.P] = pp["II.1"];
                drPII1[sb_BilansPasywa.K] = pk["II.1"];
            }





        }
        #endregion



    }
}
