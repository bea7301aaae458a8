/*
 * Implements the F-Rzs financial report on top of SprawozdanieFinansowe. The constructor looks up
 * the report type in the dictionary and prepares the table of unit types. The AgrJednostkiID value
 * stored in the report row then drives the pre-2011 validation, the aggregation query, the
 * existence check, the package info text and the BilansLacznyDla header element that export writes
 * and import checks. PrzeliczPolaWyliczeniowe derives subtotal rows from two hashtables of row
 * values, using a formula set chosen by the period's year, and writes the results into the
 * matching symbol rows of the first detail table. Before the first verification, the detail tables
 * of the previous-year F-Rzs and the same-period F-Zzf are registered with the verifier under
 * suffixed names. Filling a report for a unit saves it under weak validation, fetches it again by
 * ID, confirms that fetched instance and saves it once more.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.ServiceModel.Configuration;
using System.Xml;
using Model.Administracja;
using Model.Common;
using Model.Sprawozdania.Serializacja;
using Velletec.Library.DbWrapper;
using Velletec.Library.TracesClass;
using Velletec.Library.Utils;
using DBWrapper;
using DBWrapper.Sprawozdania;
using Model.Common.PanelArgument;

namespace Model.Sprawozdania
{
    /// <summary>
    /// Report class for the F-Rzs type; it adds one row field, AgrJednostkiID, and adapts the base
    /// report through overrides that read the 'F-Rzs' dictionary entry or that field.
    /// </summary>
    public class FRZS : SprawozdanieFinansowe
    {
        /// <summary>
        /// Backing field for AgrJednostkiDataTable; the main constructor assigns it from the
        /// typyJst dictionary lookup.
        /// </summary>
        private DataTable _agrJednostkiDataTable;

        /// <summary>
        /// Looked up again on every read from the dictionary as of StanSlownikaNaDzien, using the
        /// 'fRzs' entry of the objects-subject-to-verification list; nothing is cached, so the
        /// result follows the current dictionary date.
        /// </summary>
        public override Guid TypObiektuDoWeryfikacjiID =>
            SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(
                SlownikHelper.Kod.obiektyPodlegajaceWeryfikacji,
                "fRzs");

        /// <summary>
        ///     Tabela z typami jednostek (Skonsolidowane i obejmujące skonsolidowane)
        /// </summary>
        public DataTable AgrJednostkiDataTable
        {
            get => _agrJednostkiDataTable;
            set => _agrJednostkiDataTable = value;
        }

        /// <summary>
        ///     Lista pozycji dla dostępnych typów jednostek (DataTable podana w AgrJednostkiDataTable)
        /// </summary>
        public object AgrJednostkiID
        {
            // Returns the raw row value: a Guid when a type is chosen, DBNull.Value when it is
            // empty, or whatever non-Guid value the setter last stored.
            get { return Row[NameFactory.sb_Sprawozdanie.AgrJednostki_slo_ID]; }
            set
            {
                // Errors for this property are cleared first, so assigning a valid value after an
                // invalid one removes the earlier 'not on list' error.
                ErrorList.ClearErrorForProperty("AgrJednostkiID");
                Row[NameFactory.sb_Sprawozdanie.AgrJednostki_slo_ID] = value;
                // The value is already in the row at this point, even when it is invalid; this
                // check only records an error. For example, assigning a string keeps the string in
                // the row and adds one error, while assigning DBNull.Value empties the field
                // without any error.
                if (!(value is Guid) && value != DBNull.Value)
                    ErrorList.Add(new Error("Pozycja nie istnieje na liście!", ErrorTypes.Error, "AgrJednostkiID"));
            }
        }

        #region Konstruktory

        /// <summary>
        /// Creates a report with a fresh Guid; both shorter constructors end in the three-argument
        /// constructor, which does all the setup.
        /// </summary>
        public FRZS() : this(Guid.NewGuid())
        {
        }

        /// <summary>
        /// Uses default SprawozdanieParameters for the given ID.
        /// </summary>
        public FRZS(Guid id) : this(id, new SprawozdanieParameters())
        {
        }

        /// <summary>
        /// The order matters: the type must be resolved first, because the creators, the display
        /// name and the later (Guid) casts of TypSpr all depend on it.
        /// </summary>
        public FRZS(Guid id, SprawozdanieParameters sp) : base(id, sp)
        {
            // A report whose type column is still empty gets the F-Rzs entry from the sprawozdania
            // dictionary; without this, the (Guid) TypSpr casts below would fail on DBNull.
            if (TypSpr == DBNull.Value)
                TypSpr = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(
                    SlownikHelper.Kod.sprawozdania,
                    "F-Rzs");
            // Registers the creators for the resolved type, then reads the display name of that
            // type entry from the parameterless dictionary instance.
            DodajKreatory((Guid) TypSpr);
            NazwaSprawozdania = SlownikHelper.GetInstance().PodajNazwePozycjiSlownika((Guid) TypSpr);
            // The selectable unit types are read from the typyJst dictionary, passing the bit
            // value of the 'BilansJednostkowy' entry of AtrybutyTypuJednostki, all as of
            // StanSlownikaNaDzien.
            AgrJednostkiDataTable = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajKopieSlownika(
                SlownikHelper.Kod.typyJst,
                SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajWartoscBitowaPozycjiSlownika(
                    SlownikHelper.Kod.AtrybutyTypuJednostki,
                    "BilansJednostkowy"));
        }

        #endregion

        /// <summary>
        /// Detailing is allowed only when a period is set and its year is at least 2011; for
        /// example, Rok 2010 gives false and Rok 2011 gives true.
        /// </summary>
        public override bool CzyDokumentMoznaUszczegolawiac()
        {
            if (Okres == null)
                return false;
            if ((int) Okres.Rok < 2011)
                return false;
            return true;
        }

        protected override object PodajIDSprawozdaniaZPoprzedniegoRoku()
        {
            // Starts from the same period one year earlier; when the current period is the MF
            // period 'Z1', the fourth quarter of the previous year is used instead.
            var okrP = Okres.PodajOkresPoprzedniegoRoku();
            if ((Guid) Okres.OkresSpr == SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(
                    SlownikHelper.Kod.okresyMF,
                    "Z1"))
                okrP = Okres.PodajIVKwartalPoprzedniegoRoku();

            // Looks up the F-Rzs report for the same constant unit ID and the same Jednostkowe
            // flag in the chosen period. Callers test the result with 'is Guid' and skip the
            // previous-year data when it is anything else.
            return PodajIDSprawozdania((Guid) JstConstId, "F-Rzs", okrP, Jednostkowe);
        }

        /// <summary>
        /// Runs before the first verification and gives the verifier comparison tables. Each detail
        /// table of the previous-year F-Rzs is registered under its table name plus '_PR'. Each
        /// detail table of the F-Zzf for the same period, unit and Jednostkowe flag is registered
        /// under its name plus '_FZZF'; for example, a table T becomes T_PR and T_FZZF.
        /// </summary>
        public override void Weryfikator_PrzedPierwszaWeryfikacja(object sender, EventArgs e)
        {
            var idFzzf = PodajIDSprawozdania((Guid) JstConstId, "F-Zzf",
                                             Okres, Jednostkowe); // pobranie id sprawozdania FZZF

            var idFrzsZPoprzedniegoRoku = PodajIDSprawozdaniaZPoprzedniegoRoku(); // pobranie id spawozdania FRZS z poprzedniego roku

            // When a lookup yields no Guid, no table is registered under that suffix, so the
            // verifier then has nothing under those names.
            if (idFrzsZPoprzedniegoRoku is Guid)
            {
                // The previous-year report is constructed in full only to reach its
                // DetailDataSourceList.
                FRZS sprPop = new FRZS((Guid) idFrzsZPoprzedniegoRoku); // pobranie sprawozdania FRZS z poprzedniego roku
                // Table names are taken from each DetailDataTable itself, so the registered names
                // follow whatever tables that report defines.
                foreach (DetailDataSource d in sprPop.DetailDataSourceList)
                    _weryfikator.RejestrujTabele(d.DetailDataTable, d.DetailDataTable.TableName + "_PR");
            }

            FRZS spr = new FRZS((Guid) ID);

            if (idFzzf is Guid)
            {
                // As with the previous-year report, the F-Zzf instance is built only to read its
                // detail tables.
                FZZF sprFzzf = new FZZF((Guid) idFzzf);

                foreach (DetailDataSource d in sprFzzf.DetailDataSourceList)
                    _weryfikator.RejestrujTabele(d.DetailDataTable, d.DetailDataTable.TableName + "_FZZF");
            }
        }

        protected override object AgrSprawozdaniaJODoAgregacji(
            DBSprawozdanie.SprawozdaniaJoDoAgregacjiTypZapytania typ)
        {
            // Candidate reports for aggregation are queried by query kind, report type, unit,
            // period and AgrJednostkiID; the last is passed as an object and may be DBNull.Value.
            return new DBSprawozdanie().SprawozdaniaJODoAgregacji(typ, (Guid) TypSpr, (Guid) JstId, (Guid) OkresId,
                                                                  AgrJednostkiID);
        }

        public override bool CzySprawozdanieIstnieje
            (
            Guid spr_TypSprawozdania_slo_ID,
            object spr_Jednostkowe,
            Guid spr_oks_ID,
            Guid spr_jst_ConstID,
            object spr_SymbolPozabud_slo_ID,
            object spr_dz_ID,
            object spr_roz_ID,
            object spr_AgrJednostki_slo_ID,
            object spr_DysponentDotacji_jst_ID,
            object spr_RodzajZadania_slo_ID
            )
        {
            // When the aggregated unit type is a Guid, the existence check receives it together
            // with this report's ID. Any other value, such as DBNull.Value, goes to the overload
            // that receives null in every remaining position.
            if (spr_AgrJednostki_slo_ID is Guid)
                return new DBSprawozdanie().CzySprawozdanieIstnieje(spr_TypSprawozdania_slo_ID, spr_Jednostkowe,
                                                                    spr_oks_ID, spr_jst_ConstID, ID,
                                                                    (Guid) spr_AgrJednostki_slo_ID);
            return new DBSprawozdanie().CzySprawozdanieIstnieje(spr_TypSprawozdania_slo_ID, spr_Jednostkowe,
                                                                spr_oks_ID, spr_jst_ConstID, ID, null, null, null,
                                                                null, null, null, null);
        }

        protected override void UzupelnijDaneSprawozdania
            (DateTime stanNa, Guid jst_ID, DataRow drJednostka, SprawozdanieParameters sp, bool force = false)
        {
            // JstId is assigned before the early return below, so it is set even for units that
            // get no further data.
            JstId = jst_ID;

            // A JO unit without the reporting-unit attribute stops here: nothing is saved and no
            // confirmation is set.
            if (Jednostka.CzyJO && !Jednostka.CzyPosiadaAtrybutJednostkaSprawozdawacza)
                return;

            // Only a unit of type JB, ZB or GP has its own type copied into AgrJednostkiID; for
            // any other type the existing value stays. The column is cast to Guid, so a unit row
            // with DBNull in jst_Typ_slo_ID would throw here.
            if ((Guid) drJednostka["jst_Typ_slo_ID"] ==
                SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "JB") ||
                (Guid) drJednostka["jst_Typ_slo_ID"] ==
                SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "ZB") ||
                (Guid) drJednostka["jst_Typ_slo_ID"] ==
                SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "GP"))
                AgrJednostkiID = drJednostka["jst_Typ_slo_ID"];

            // WeakValidation is raised around the save, so WeryfikujDane in this class skips its
            // AgrJednostkiID checks for years before 2011 while the data is still being filled. It
            // is reset right after the save.
            WeakValidation = true;
            ZapiszDane();
            WeakValidation = false;

            // The report is fetched again by ID through _dzialajNaSprawozdaniu with
            // rodzajAkcji.Podaj and the type taken from sp. That fetched instance, not this
            // object, receives the confirmation and the second weak save.
            var sprJedn = _dzialajNaSprawozdaniu(
                stanNa,
                ID,
                (Guid) sp.TypSprawozdania_slo_ID,
                rodzajAkcji.Podaj);
            SubSystemFactory.Concrete.MakeSprawozdanieHelper(sprJedn).UstawPotwierdzenie();
            sprJedn.WeakValidation = true;
            sprJedn.ZapiszDane();
            sprJedn.WeakValidation = false;
        }

        protected override void InicjalizujSprawozdanieFinansowe()
        {
            // Adds the 'spr_typ' parameter with the F-Rzs code to _sprParameters.
            _sprParameters.Add(new SimpleParameter("spr_typ", "F-Rzs"));
        }

        public override bool WeryfikujDane()
        {
            // ErrorList is cleared before the base validation runs, so errors from earlier runs do
            // not remain.
            ErrorList.Clear();
            base.WeryfikujDane();

            // Under weak validation only the year-specific checks are skipped; WeryfikujStatusy
            // and the final error count still run.
            if (!WeakValidation)
            {
                // Only reports for years before 2011 require an AgrJednostkiID. A non-Guid value
                // that is not DBNull gets 'not on list', DBNull gets 'must be specified', and a
                // Guid passes. Okres must not be null here, because its Rok is read.
                if (Convert.ToInt16(Okres.Rok) < 2011)
                {
                    if (!(AgrJednostkiID is Guid) && AgrJednostkiID != DBNull.Value)
                        ErrorList.Add(new Error("Pozycja nie istnieje na liście!", ErrorTypes.Error,
                                                "AgrJednostkiID"));
                    if (AgrJednostkiID == DBNull.Value)
                        ErrorList.Add(new Error("Pozycja musi być określona!", ErrorTypes.Error, "AgrJednostkiID"));
                }
            }
            // Status checks run for every report, whatever its year or validation mode.
            WeryfikujStatusy(false);
            // Any error, whether from the base, from the check above or from WeryfikujStatusy,
            // raises onErrorListChanged, shows an error message to the user and makes the method
            // return false.
            if (ErrorList.Count > 0)
            {
                onErrorListChanged(this, new ErrorListChangedEventArgs(ErrorList));
                PoinformujUzytkownika("Nie można zapisać danych, ponieważ wystąpiły błędy", DomainDialog.MessageType.error);
                return false;
            }
            return true;
        }

        public override void PobierzXml(XmlWriter xml)
        {
            try
            {
                // Writing the XML is handed entirely to SerializatorFRZS, and any exception
                // reaches the caller.
                SerializatorFRZS.ZapiszXmlZObiektu(this, xml);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        ///     Pobranie danych ze wskazanego pliku XML.
        /// </summary>
        public override void WczytajZXml(XmlReader xml, int WersjaSkladnika)
        {
            try
            {
                // Table events are detached before the serializer fills the object and attached
                // again only after the statuses are configured, so rows loaded from XML do not
                // fire the table handlers while loading.
                UsunZdarzeniaTabel();
                SerializatorFRZS.ZaladujObiektZXmla(this, xml);
                // Statuses are configured from a SprawozdanieParameters built with false, after
                // the data is loaded and before the events are attached again.
                KonfiguracjaStatusow(new SprawozdanieParameters(false));
                PodepnijZdarzeniaTabel();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public override string PodajInfoDoPaczki()
        {
            // Package info shows the dictionary name of the chosen unit type, prefixed by three
            // spaces and 'T:'; with no type set, the result is an empty string.
            if (AgrJednostkiID != DBNull.Value)
                return "   T:" + SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid) AgrJednostkiID).Nazwa;
            return string.Empty;
        }

        public override XmlWriter EksportXMLKonkretnegoSprawozdania(XmlWriter xml)
        {
            // The element opened here wraps the signature ID, the header and the content written
            // by the base, and it is closed after all of them. The writer returned by the base is
            // the one that is closed and returned.
            xml.WriteStartElement("F-Rzs");

            AddXmlIdForSignature(xml);
            EksportXMLNaglowekSprawozdania(xml);
            xml = base.EksportXMLKonkretnegoSprawozdania(xml);

            xml.WriteEndElement();
            return xml;
        }

        protected override XmlWriter EksportXMLNaglowekSprawozdaniaEkstraInfo(XmlWriter xml)
        {
            // BilansLacznyDla carries the dictionary code of the chosen unit type and is written
            // only when AgrJednostkiID is not DBNull; the import check below rejects a file whose
            // header lacks this element.
            if (AgrJednostkiID != DBNull.Value)
                xml.WriteElementString(
                    "BilansLacznyDla",
                    SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid) AgrJednostkiID).Kod.ToString());

            return xml;
        }

        protected override bool ImportXMLCzyPrawidloweSprawozdanie(XmlNode node, ref string info, Logger logger)
        {
            // The extra checks run only after the base accepts the node; a base rejection falls
            // through to return false.
            if (base.ImportXMLCzyPrawidloweSprawozdanie(node, ref info, logger))
            {
                // A header without BilansLacznyDla, or with that element but no child node, is
                // rejected with a logged error.
                if (node["Naglowek"]["BilansLacznyDla"] == null || node["Naglowek"]["BilansLacznyDla"].FirstChild == null)
                {
                    logger.LogEvent(
                        LogEventType.error,
                        "Plik nie posiada elementu 'BilansLacznyDla' w nagłówku sprawozdania.");

                    return false;
                }
                // The code from the file is added to info before the comparison, so info carries
                // it even when the import is then rejected.
                info = info + string.Format(", Bilans dla: {0}", node["Naglowek"]["BilansLacznyDla"].FirstChild.Value);

                // The import is accepted only when the code of the unit type on this report equals
                // the text of 'BilansLacznyDla' in the file header.
                if (AgrJednostkiID is Guid && SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid) AgrJednostkiID).Kod.Equals(
                    node["Naglowek"]["BilansLacznyDla"].FirstChild.Value))
                {
                    // On success the code is added once more; for example, with code JB, info ends
                    // with ', Bilans dla: JB JB'.
                    info = info + string.Format(" {0}", node["Naglowek"]["BilansLacznyDla"].FirstChild.Value);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Recomputes the derived rows. ap and ab map row symbols to decimal values, with ap
        /// feeding column P and ab feeding column B, and dr is the row being processed, which only
        /// the 2022 branch reads. Every key used must be present and hold a boxed decimal, or the
        /// casts throw.
        /// </summary>
        protected override void PrzeliczPolaWyliczeniowe(Hashtable ap, Hashtable ab, DataRow dr)
        {
            // For 2011, B sums B.I to B.X, E is E.I alone, and the chain C, F, I, K, N follows.
            // Worked example: A=100 and B=60 give C=40; D=10 and E=5 give F=45; G=3 and H=8 give
            // I=40; J=2 gives K=42; L=1 and M=1 give N=40.
            if (Convert.ToInt16(Okres.Rok) == 2011)
            {
                ap["B"] = (decimal) ap["B.I"] + (decimal) ap["B.II"] + (decimal) ap["B.III"] + (decimal) ap["B.IV"] +
                          (decimal) ap["B.V"] + (decimal) ap["B.VI"] + (decimal) ap["B.VII"] + (decimal) ap["B.VIII"] +
                          (decimal) ap["B.IX"] + (decimal) ap["B.X"];
                ab["B"] = (decimal) ab["B.I"] + (decimal) ab["B.II"] + (decimal) ab["B.III"] + (decimal) ab["B.IV"] +
                          (decimal) ab["B.V"] + (decimal) ab["B.VI"] + (decimal) ab["B.VII"] + (decimal) ab["B.VIII"] +
                          (decimal) ab["B.IX"] + (decimal) ab["B.X"];

                ap["C"] = (decimal) ap["A"] - (decimal) ap["B"];
                ab["C"] = (decimal) ab["A"] - (decimal) ab["B"];

                ap["D"] = (decimal) ap["D.I"] + (decimal) ap["D.II"] + (decimal) ap["D.III"];
                ab["D"] = (decimal) ab["D.I"] + (decimal) ab["D.II"] + (decimal) ab["D.III"];
                ap["E"] = (decimal) ap["E.I"];
                ab["E"] = (decimal) ab["E.I"];

                ap["G"] = (decimal) ap["G.I"] + (decimal) ap["G.II"] + (decimal) ap["G.III"];
                ab["G"] = (decimal) ab["G.I"] + (decimal) ab["G.II"] + (decimal) ab["G.III"];
                ap["H"] = (decimal) ap["H.I"] + (decimal) ap["H.II"];
                ab["H"] = (decimal) ab["H.I"] + (decimal) ab["H.II"];

                ap["J"] = (decimal) ap["J.I"] - (decimal) ap["J.II"];
                ab["J"] = (decimal) ab["J.I"] - (decimal) ab["J.II"];

                ap["F"] = (decimal) ap["C"] + (decimal) ap["D"] - (decimal) ap["E"];
                ab["F"] = (decimal) ab["C"] + (decimal) ab["D"] - (decimal) ab["E"];

                ap["I"] = (decimal) ap["F"] + (decimal) ap["G"] - (decimal) ap["H"];
                ab["I"] = (decimal) ab["F"] + (decimal) ab["G"] - (decimal) ab["H"];

                ap["K"] = (decimal) ap["I"] + (decimal) ap["J"];
                ab["K"] = (decimal) ab["I"] + (decimal) ab["J"];

                ap["N"] = (decimal) ap["K"] - (decimal) ap["L"] - (decimal) ap["M"];
                ab["N"] = (decimal) ab["K"] - (decimal) ab["L"] - (decimal) ab["M"];
            }
            else if (Convert.ToInt16(Okres.Rok) >= 2012 && Convert.ToInt16(Okres.Rok) <= 2015)
            {
                ap["B"] = (decimal) ap["B.I"] + (decimal) ap["B.II"] + (decimal) ap["B.III"] + (decimal) ap["B.IV"] +
                          (decimal) ap["B.V"] + (decimal) ap["B.VI"] + (decimal) ap["B.VII"] + (decimal) ap["B.VIII"] +
                          (decimal) ap["B.IX"] + (decimal) ap["B.X"];
                ab["B"] = (decimal) ab["B.I"] + (decimal) ab["B.II"] + (decimal) ab["B.III"] + (decimal) ab["B.IV"] +
                          (decimal) ab["B.V"] + (decimal) ab["B.VI"] + (decimal) ab["B.VII"] + (decimal) ab["B.VIII"] +
                          (decimal) ab["B.IX"] + (decimal) ab["B.X"];

                ap["C"] = (decimal) ap["A"] - (decimal) ap["B"];
                ab["C"] = (decimal) ab["A"] - (decimal) ab["B"];

                ap["D"] = (decimal) ap["D.I"] + (decimal) ap["D.II"] + (decimal) ap["D.III"];
                ab["D"] = (decimal) ab["D.I"] + (decimal) ab["D.II"] + (decimal) ab["D.III"];
                ap["E"] = (decimal) ap["E.I"] + (decimal) ap["E.II"];
                ab["E"] = (decimal) ab["E.I"] + (decimal) ab["E.II"];

                ap["G"] = (decimal) ap["G.I"] + (decimal) ap["G.II"] + (decimal) ap["G.III"];
                ab["G"] = (decimal) ab["G.I"] + (decimal) ab["G.II"] + (decimal) ab["G.III"];
                ap["H"] = (decimal) ap["H.I"] + (decimal) ap["H.II"];
                ab["H"] = (decimal) ab["H.I"] + (decimal) ab["H.II"];

                ap["J"] = (decimal) ap["J.I"] - (decimal) ap["J.II"];
                ab["J"] = (decimal) ab["J.I"] - (decimal) ab["J.II"];

                ap["F"] = (decimal) ap["C"] + (decimal) ap["D"] - (decimal) ap["E"];
                ab["F"] = (decimal) ab["C"] + (decimal) ab["D"] - (decimal) ab["E"];

                ap["I"] = (decimal) ap["F"] + (decimal) ap["G"] - (decimal) ap["H"];
                ab["I"] = (decimal) ab["F"] + (decimal) ab["G"] - (decimal) ab["H"];

                ap["K"] = (decimal) ap["I"] + (decimal) ap["J"];
                ab["K"] = (decimal) ab["I"] + (decimal) ab["J"];

                ap["N"] = (decimal) ap["K"] - (decimal) ap["L"] - (decimal) ap["M"];
                ab["N"] = (decimal) ab["K"] - (decimal) ab["L"] - (decimal) ab["M"];
            }
            else if (Convert.ToInt16(Okres.Rok) >= 2016 && Convert.ToInt16(Okres.Rok) <= 2017)
            {
                ap["B"] = (decimal) ap["B.I"] + (decimal) ap["B.II"] + (decimal) ap["B.III"] + (decimal) ap["B.IV"] +
                          (decimal) ap["B.V"] + (decimal) ap["B.VI"] + (decimal) ap["B.VII"] + (decimal) ap["B.VIII"] +
                          (decimal) ap["B.IX"] + (decimal) ap["B.X"];
                ab["B"] = (decimal) ab["B.I"] + (decimal) ab["B.II"] + (decimal) ab["B.III"] + (decimal) ab["B.IV"] +
                          (decimal) ab["B.V"] + (decimal) ab["B.VI"] + (decimal) ab["B.VII"] + (decimal) ab["B.VIII"] +
                          (decimal) ab["B.IX"] + (decimal) ab["B.X"];

                ap["C"] = (decimal) ap["A"] - (decimal) ap["B"];
                ab["C"] = (decimal) ab["A"] - (decimal) ab["B"];

                ap["D"] = (decimal) ap["D.I"] + (decimal) ap["D.II"] + (decimal) ap["D.III"];
                ab["D"] = (decimal) ab["D.I"] + (decimal) ab["D.II"] + (decimal) ab["D.III"];
                ap["E"] = (decimal) ap["E.I"] + (decimal) ap["E.II"];
                ab["E"] = (decimal) ab["E.I"] + (decimal) ab["E.II"];

                ap["G"] = (decimal) ap["G.I"] + (decimal) ap["G.II"] + (decimal) ap["G.III"];
                ab["G"] = (decimal) ab["G.I"] + (decimal) ab["G.II"] + (decimal) ab["G.III"];
                ap["H"] = (decimal) ap["H.I"] + (decimal) ap["H.II"];
                ab["H"] = (decimal) ab["H.I"] + (decimal) ab["H.II"];


                ap["F"] = (decimal) ap["C"] + (decimal) ap["D"] - (decimal) ap["E"];
                ab["F"] = (decimal) ab["C"] + (decimal) ab["D"] - (decimal) ab["E"];

                ap["K"] = (decimal) ap["F"] + (decimal) ap["G"] - (decimal) ap["H"];
                ab["K"] = (decimal) ab["F"] + (decimal) ab["G"] - (decimal) ab["H"];

                ap["N"] = (decimal) ap["K"] - (decimal) ap["L"] - (decimal) ap["M"];
                ab["N"] = (decimal) ab["K"] - (decimal) ab["L"] - (decimal) ab["M"];
            }
            else if (Convert.ToInt16(Okres.Rok) >= 2018 && Convert.ToInt16(Okres.Rok) <= OBSLUGA_LIKWIDACJI_JEDNOSTEK_OD_ROKU)
            {
                ap["B"] = (decimal) ap["B.I"] + (decimal) ap["B.II"] + (decimal) ap["B.III"] + (decimal) ap["B.IV"] +
                          (decimal) ap["B.V"] + (decimal) ap["B.VI"] + (decimal) ap["B.VII"] + (decimal) ap["B.VIII"] +
                          (decimal) ap["B.IX"] + (decimal) ap["B.X"];
                ab["B"] = (decimal) ab["B.I"] + (decimal) ab["B.II"] + (decimal) ab["B.III"] + (decimal) ab["B.IV"] +
                          (decimal) ab["B.V"] + (decimal) ab["B.VI"] + (decimal) ab["B.VII"] + (decimal) ab["B.VIII"] +
                          (decimal) ab["B.IX"] + (decimal) ab["B.X"];

                ap["C"] = (decimal) ap["A"] - (decimal) ap["B"];
                ab["C"] = (decimal) ab["A"] - (decimal) ab["B"];

                ap["D"] = (decimal) ap["D.I"] + (decimal) ap["D.II"] + (decimal) ap["D.III"];
                ab["D"] = (decimal) ab["D.I"] + (decimal) ab["D.II"] + (decimal) ab["D.III"];
                ap["E"] = (decimal) ap["E.I"] + (decimal) ap["E.II"];
                ab["E"] = (decimal) ab["E.I"] + (decimal) ab["E.II"];

                ap["G"] = (decimal) ap["G.I"] + (decimal) ap["G.II"] + (decimal) ap["G.III"];
                ab["G"] = (decimal) ab["G.I"] + (decimal) ab["G.II"] + (decimal) ab["G.III"];
                ap["H"] = (decimal) ap["H.I"] + (decimal) ap["H.II"];
                ab["H"] = (decimal) ab["H.I"] + (decimal) ab["H.II"];


                ap["F"] = (decimal) ap["C"] + (decimal) ap["D"] - (decimal) ap["E"];
                ab["F"] = (decimal) ab["C"] + (decimal) ab["D"] - (decimal) ab["E"];

                ap["I"] = (decimal) ap["F"] + (decimal) ap["G"] - (decimal) ap["H"];
                ab["I"] = (decimal) ab["F"] + (decimal) ab["G"] - (decimal) ab["H"];

                ap["L"] = (decimal) ap["I"] - (decimal) ap["J"] - (decimal) ap["K"];
                ab["L"] = (decimal) ab["I"] - (decimal) ab["J"] - (decimal) ab["K"];
            }
            else if (Convert.ToInt16(Okres.Rok) >= 2022)
            {
                // A is rebuilt from A.I to A.VI unless the row being processed is A itself, in
                // which case the value already in ap and ab is kept. For example, processing row
                // A.III gives A = sum of A.I to A.VI, while processing row A leaves A as entered.
                if (dr[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() != "A")
                {
                    ap["A"] = (decimal)ap["A.I"] + (decimal)ap["A.II"] + (decimal)ap["A.III"] +
                                  (decimal)ap["A.IV"] + (decimal)ap["A.V"] + (decimal)ap["A.VI"];
                    ab["A"] = (decimal)ab["A.I"] + (decimal)ab["A.II"] + (decimal)ab["A.III"] +
                                  (decimal)ab["A.IV"] + (decimal)ab["A.V"] + (decimal)ab["A.VI"];
                }

                ap["B"] = (decimal) ap["B.I"] + (decimal) ap["B.II"] + (decimal) ap["B.III"] + (decimal) ap["B.IV"] +
                              (decimal) ap["B.V"] + (decimal) ap["B.VI"] + (decimal) ap["B.VII"] + (decimal) ap["B.VIII"] +
                              (decimal) ap["B.IX"] + (decimal) ap["B.X"];
                ab["B"] = (decimal) ab["B.I"] + (decimal) ab["B.II"] + (decimal) ab["B.III"] + (decimal) ab["B.IV"] +
                              (decimal) ab["B.V"] + (decimal) ab["B.VI"] + (decimal) ab["B.VII"] + (decimal) ab["B.VIII"] +
                              (decimal) ab["B.IX"] + (decimal) ab["B.X"];

                ap["C"] = (decimal) ap["A"] - (decimal) ap["B"];
                ab["C"] = (decimal) ab["A"] - (decimal) ab["B"];

                ap["D"] = (decimal) ap["D.I"] + (decimal) ap["D.II"] + (decimal) ap["D.III"];
                ab["D"] = (decimal) ab["D.I"] + (decimal) ab["D.II"] + (decimal) ab["D.III"];
                ap["E"] = (decimal) ap["E.I"] + (decimal) ap["E.II"];
                ab["E"] = (decimal) ab["E.I"] + (decimal) ab["E.II"];

                ap["G"] = (decimal) ap["G.I"] + (decimal) ap["G.II"] + (decimal) ap["G.III"];
                ab["G"] = (decimal) ab["G.I"] + (decimal) ab["G.II"] + (decimal) ab["G.III"];
                ap["H"] = (decimal) ap["H.I"] + (decimal) ap["H.II"];
                ab["H"] = (decimal) ab["H.I"] + (decimal) ab["H.II"];


                ap["F"] = (decimal) ap["C"] + (decimal) ap["D"] - (decimal) ap["E"];
                ab["F"] = (decimal) ab["C"] + (decimal) ab["D"] - (decimal) ab["E"];

                ap["I"] = (decimal) ap["F"] + (decimal) ap["G"] - (decimal) ap["H"];
                ab["I"] = (decimal) ab["F"] + (decimal) ab["G"] - (decimal) ab["H"];

                ap["L"] = (decimal) ap["I"] - (decimal) ap["J"] - (decimal) ap["K"];
                ab["L"] = (decimal) ab["I"] - (decimal) ab["J"] - (decimal) ab["K"];
            }
            else
            {
                ap["B"] = (decimal) ap["B.I"] + (decimal) ap["B.II"] + (decimal) ap["B.III"] + (decimal) ap["B.IV"] +
                              (decimal) ap["B.V"] + (decimal) ap["B.VI"] + (decimal) ap["B.VII"] + (decimal) ap["B.VIII"] +
                              (decimal) ap["B.IX"] + (decimal) ap["B.X"] + (decimal)ap["B.XI"];
                ab["B"] = (decimal) ab["B.I"] + (decimal) ab["B.II"] + (decimal) ab["B.III"] + (decimal) ab["B.IV"] +
                              (decimal) ab["B.V"] + (decimal) ab["B.VI"] + (decimal) ab["B.VII"] + (decimal) ab["B.VIII"] +
                              (decimal) ab["B.IX"] + (decimal) ab["B.X"] + (decimal)ab["B.XI"];

                ap["C"] = (decimal) ap["A"] - (decimal) ap["B"];
                ab["C"] = (decimal) ab["A"] - (decimal) ab["B"];

                ap["D"] = (decimal) ap["D.I"] + (decimal) ap["D.II"] + (decimal) ap["D.III"] + (decimal) ap["D.IV"];
                ab["D"] = (decimal) ab["D.I"] + (decimal) ab["D.II"] + (decimal) ab["D.III"] + (decimal) ab["D.IV"];
                ap["E"] = (decimal) ap["E.I"] + (decimal) ap["E.II"];
                ab["E"] = (decimal) ab["E.I"] + (decimal) ab["E.II"];

                ap["G"] = (decimal) ap["G.I"] + (decimal) ap["G.II"] + (decimal) ap["G.III"];
                ab["G"] = (decimal) ab["G.I"] + (decimal) ab["G.II"] + (decimal) ab["G.III"];
                ap["H"] = (decimal) ap["H.I"] + (decimal) ap["H.II"];
                ab["H"] = (decimal) ab["H.I"] + (decimal) ab["H.II"];

                ap["J"] = (decimal) ap["J.I"] - (decimal) ap["J.II"];
                ab["J"] = (decimal) ab["J.I"] - (decimal) ab["J.II"];

                ap["F"] = (decimal) ap["C"] + (decimal) ap["D"] - (decimal) ap["E"];
                ab["F"] = (decimal) ab["C"] + (decimal) ab["D"] - (decimal) ab["E"];

                ap["I"] = (decimal) ap["F"] + (decimal) ap["G"] - (decimal) ap["H"];
                ab["I"] = (decimal) ab["F"] + (decimal) ab["G"] - (decimal) ab["H"];

                ap["K"] = (decimal) ap["I"] + (decimal) ap["J"];
                ab["K"] = (decimal) ab["I"] + (decimal) ab["J"];

                ap["N"] = (decimal) ap["K"] - (decimal) ap["L"] - (decimal) ap["M"];
                ab["N"] = (decimal) ab["K"] - (decimal) ab["L"] - (decimal) ab["M"];
            }
            // Results go back into the first detail table by selecting the row whose symbol column
            // equals the letter. Each such row must exist, because [0] on an empty Select result
            // throws. A is written for every year, whether or not it was recomputed above.
            DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'A'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0][
                NameFactory.sb_SprawozdanieFinansowe.P] = ap["A"];
            DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'A'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0][
                NameFactory.sb_SprawozdanieFinansowe.B] = ab["A"];

            DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'B'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0][
                NameFactory.sb_SprawozdanieFinansowe.P] = ap["B"];
            DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'B'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0][
                NameFactory.sb_SprawozdanieFinansowe.B] = ab["B"];

            DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'C'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0][
                NameFactory.sb_SprawozdanieFinansowe.P] = ap["C"];
            DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'C'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0][
                NameFactory.sb_SprawozdanieFinansowe.B] = ab["C"];

            DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'D'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0][
                NameFactory.sb_SprawozdanieFinansowe.P] = ap["D"];
            DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'D'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0][
                NameFactory.sb_SprawozdanieFinansowe.B] = ab["D"];
            DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'E'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0][
                NameFactory.sb_SprawozdanieFinansowe.P] = ap["E"];
            DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'E'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0][
                NameFactory.sb_SprawozdanieFinansowe.B] = ab["E"];

            DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'G'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0][
                NameFactory.sb_SprawozdanieFinansowe.P] = ap["G"];
            DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'G'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0][
                NameFactory.sb_SprawozdanieFinansowe.B] = ab["G"];
            DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'H'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0][
                NameFactory.sb_SprawozdanieFinansowe.P] = ap["H"];
            DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'H'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0][
                NameFactory.sb_SprawozdanieFinansowe.B] = ab["H"];
            // The J row is written only for years up to 2015, the same years whose branches derive
            // J.
            if (Convert.ToInt16(Okres.Rok) <= 2015)
            {
                DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'J'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0][
                    NameFactory.sb_SprawozdanieFinansowe.P] = ap["J"];
                DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'J'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0][
                    NameFactory.sb_SprawozdanieFinansowe.B] = ab["J"];
            }

            DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'F'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0][
                NameFactory.sb_SprawozdanieFinansowe.P] = ap["F"];
            DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'F'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0][
                NameFactory.sb_SprawozdanieFinansowe.B] = ab["F"];
            if (Convert.ToInt16(Okres.Rok) <= 2015)
            {
                DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'I'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0][
                    NameFactory.sb_SprawozdanieFinansowe.P] = ap["I"];
                DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'I'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0][
                    NameFactory.sb_SprawozdanieFinansowe.B] = ab["I"];
            }
            // K and N are written for years up to 2017; from 2018 K is an input and N is not
            // produced.
            if (Convert.ToInt16(Okres.Rok) <= 2017)
            {
                DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'K'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0][
                    NameFactory.sb_SprawozdanieFinansowe.P] = ap["K"];
                DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'K'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0][
                    NameFactory.sb_SprawozdanieFinansowe.B] = ab["K"];
                DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'N'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0][
                    NameFactory.sb_SprawozdanieFinansowe.P] = ap["N"];
                DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'N'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0][
                    NameFactory.sb_SprawozdanieFinansowe.B] = ab["N"];
            }

            if (Convert.ToInt16(Okres.Rok) >= 2018)
            {
                DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'I'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0][
                    NameFactory.sb_SprawozdanieFinansowe.P] = ap["I"];
                DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'I'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0][
                    NameFactory.sb_SprawozdanieFinansowe.B] = ab["I"];
                DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'L'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0][
                    NameFactory.sb_SprawozdanieFinansowe.P] = ap["L"];
                DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'L'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0][
                    NameFactory.sb_SprawozdanieFinansowe.B] = ab["L"];
            }
        }

    }
}
