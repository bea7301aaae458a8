/*
 * Implements a financial report of type "F-Zzf" on top of SprawozdanieFinansowe. The constructor
 * fixes the report type, registers its creators and loads a filtered copy of the unit-type
 * dictionary. The AgrJednostkiID row value links the report to one unit type. That value is
 * checked when set and again in WeryfikujDane, used in the existence and aggregation queries, and
 * written to and read from the XML header as "BilansLacznyDla". Before verification, detail tables
 * from the previous-period F-Zzf, the "B-Jed" and the "F-Rzs" reports are registered under
 * distinct names, and PrzeliczPolaWyliczeniowe recomputes subtotal rows using a layout chosen by
 * the reporting year.
 */
using System;
using System.Data;
using DBWrapper;
using DBWrapper.ACL;
using DBWrapper.Sprawozdania;
using Model.Common;
using Model.Metryczki;
using Velletec.Library.DbWrapper;
using Velletec.Library.UserAccess;
using Model.Administracja;
using _NF_S = DBWrapper.NameFactory.sb_Sprawozdanie;
using _NF_SF = DBWrapper.NameFactory.sb_SprawozdanieFinansowe;
using _NF_SW = DBWrapper.NameFactory.ad_SprawozdanieWiersz;


namespace Model.Sprawozdania
{
    public class FZZF : SprawozdanieFinansowe
    {
        /// <summary>
        /// Resolved on every read, from the verification-objects dictionary as it stood on
        /// StanSlownikaNaDzien, by looking up the "fZzf" code.
        /// </summary>
        public override Guid TypObiektuDoWeryfikacjiID => SlownikHelper.GetInstance(StanSlownikaNaDzien)
            .PodajGuidPozycjiSlownika(SlownikHelper.Kod.obiektyPodlegajaceWeryfikacji, "fZzf");

        #region Właściwości

        /// <summary>
        /// Filled once in the constructor with the unit types offered for AgrJednostkiID; the
        /// public setter lets callers replace it.
        /// </summary>
        DataTable _agrJednostkiDataTable;
        
        /// <summary>
        /// Tabela typów jednostek
        /// </summary>
        public DataTable AgrJednostkiDataTable
        {
            get { return _agrJednostkiDataTable; }
            set { _agrJednostkiDataTable = value; }
        }

        /// <summary>
        /// Właściwość określa czy przez użytkownika podane zostało określone sprawozdanie z tabeli sprawozdań instytucji obsługującej
        /// </summary>
        public object AgrJednostkiID
        {
            // Earlier errors for this property are cleared first, so only the newest assignment is
            // judged. The value is stored in the row before it is checked, so an invalid value
            // stays in the row and is only flagged. Only a Guid or DBNull passes; anything else,
            // such as a string, adds the "not on the list" error.
            set
            {
                ErrorList.ClearErrorForProperty("AgrJednostkiID");
                Row[_NF_S.AgrJednostki_slo_ID] = value;
                if(!(value is Guid) && value != DBNull.Value)
                {
                    ErrorList.Add(new Error("Pozycja nie istnieje na liście!", ErrorTypes.Error, "AgrJednostkiID"));
                }
            }
            // Returns the raw row value, so callers test it with "is Guid" or compare it with
            // DBNull before casting.
            get { return Row[_NF_S.AgrJednostki_slo_ID]; }
        }

        #endregion
        
        /// <summary>
        /// Creates a report with a fresh random ID and default parameters.
        /// </summary>
        public FZZF() : this(Guid.NewGuid()) { }

        //ID sprawozdania, sp - facultative if we want create empty Sprawozdanie FZZF
        public FZZF(Guid id) : this(id, new SprawozdanieParameters()) { }

        //ID sprawozdania, sp - facultative if we want create empty Sprawozdanie FZZF
        public FZZF(Guid id, SprawozdanieParameters sp) : base(id,sp)
        {

            // The type is set here only when the base constructor left it as DBNull, so a row that
            // already carries a type keeps it.
            if(TypSpr == DBNull.Value)
            {
                TypSpr = SlownikHelper.GetInstance(StanSlownikaNaDzien)
    .PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "F-Zzf");
            }

            // TypSpr must be a Guid at this point, because the cast would fail on DBNull.
            DodajKreatory((Guid)TypSpr);
            NazwaSprawozdania = SlownikHelper.GetInstance().PodajNazwePozycjiSlownika((Guid)TypSpr);

            // Copies the typyJst dictionary, passing the bit value of the "BilansJednostkowy"
            // attribute from AtrybutyTypuJednostki as the selector.
            AgrJednostkiDataTable = SlownikHelper.GetInstance(StanSlownikaNaDzien)
    .PodajKopieSlownika(SlownikHelper.Kod.typyJst,SlownikHelper.GetInstance(StanSlownikaNaDzien)
    .PodajWartoscBitowaPozycjiSlownika(SlownikHelper.Kod.AtrybutyTypuJednostki,"BilansJednostkowy"));

        }

        /// <summary>
        /// Detailing is allowed only when a period is set and its year is at least 2011. For
        /// example, Rok 2010 gives false and Rok 2011 gives true.
        /// </summary>
        public override bool CzyDokumentMoznaUszczegolawiac()
        {
            if (Okres == null)
                return false;

            else if (Convert.ToInt16(Okres.Rok) < 2011)
                return false;

            return true;
        }


        /// <summary>
        /// For a period whose okresyMF entry is "Z1", the previous reference is the fourth quarter
        /// of the previous year; any other period uses the previous year's annual period. The
        /// result is whatever PodajIDSprawozdania returns, and callers treat only a Guid as a found
        /// report.
        /// </summary>
        protected override object PodajIDSprawozdaniaZPoprzedniegoRoku()
        {
            Okres poprzedniRoczny = Okres.PodajOkresPoprzedniegoRoku();

            if ((Guid)Okres.OkresSpr == SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "Z1"))
            {
                Okres poprzedniKwartalny4Q = Okres.PodajIVKwartalPoprzedniegoRoku();
                return PodajIDSprawozdania((Guid)JstConstId, "F-Zzf", poprzedniKwartalny4Q, Jednostkowe);
            }


            return PodajIDSprawozdania((Guid)JstConstId, "F-Zzf", poprzedniRoczny, Jednostkowe);
        }

        /// <summary>
        /// Registers tables with the verifier under three naming schemes. Previous-period F-Zzf
        /// tables get the "_PR" suffix, "B-Jed" tables keep their own names, and "F-Rzs" tables get
        /// "_FRZS". This keeps identical table names from the different reports apart. Each source
        /// is skipped when no matching report exists.
        /// </summary>
        public override void Weryfikator_PrzedPierwszaWeryfikacja(object sender, EventArgs e)
        {
            // A non-Guid result means no earlier report was found, and its tables are then simply
            // not registered.
            object idPoprz = PodajIDSprawozdaniaZPoprzedniegoRoku();

            if (idPoprz is Guid)
            {
                var sprPoprzedniRok = new FZZF((Guid)idPoprz);
                foreach (DBWrapper.Sprawozdania.DetailDataSource ods in sprPoprzedniRok.DetailDataSourceList)
                {
                    _weryfikator.RejestrujTabele(ods.DetailDataTable, ods.DetailDataTable.TableName + "_PR");
                }
            }

            FZZF sprAkt = new FZZF(ID);

            //instancjowanie obiektu IdBilansJednostkowy - przypisanie wartośco ID z bazy danych
            object idBilansJednostkowy = PodajIDSprawozdania((Guid)JstConstId, "B-Jed", Okres, Jednostkowe);

            // Registered only when a "B-Jed" report exists for the same unit, period and
            // Jednostkowe flag.
            if (idBilansJednostkowy is Guid)
            {
                var oBJ = new BilansJednostkowy((Guid)idBilansJednostkowy);
                foreach (DBWrapper.Sprawozdania.DetailDataSource ds in oBJ.DetailDataSourceList)
                {
                    _weryfikator.RejestrujTabele(ds.DetailDataTable, ds.DetailDataTable.TableName);
                }
            }
                        
            //id sprawozdania rozliczającego wyniki finansowe
            object idRelatedFRZS = PodajIDSprawozdania((Guid)JstConstId, "F-Rzs", Okres, Jednostkowe);

            // The F-Rzs report is looked up with the same unit, period and Jednostkowe flag as the
            // B-Jed one.
            if (idRelatedFRZS is Guid)
            {
                var oFRZS = new FRZS((Guid)idRelatedFRZS);
                foreach (DBWrapper.Sprawozdania.DetailDataSource ds in oFRZS.DetailDataSourceList)
                {
                    _weryfikator.RejestrujTabele(ds.DetailDataTable, ds.DetailDataTable.TableName + "_FRZS");
                }
            }
        }

        /// <summary>
        /// Passes the report type, unit and period, along with AgrJednostkiID as it stands, which
        /// may be DBNull.
        /// </summary>
        protected override object AgrSprawozdaniaJODoAgregacji(DBSprawozdanie.SprawozdaniaJoDoAgregacjiTypZapytania typ)
        {
            return new DBSprawozdanie().SprawozdaniaJODoAgregacji(typ, (Guid)TypSpr,(Guid) JstId, (Guid)OkresId, AgrJednostkiID);
        }

        /// <summary>
        /// The existence check uses the unit type only when AgrJednostkiID is a Guid; otherwise it
        /// calls the general overload with nulls. The symbol, section, chapter, grantor and
        /// task-kind arguments are not passed on in either branch. The report's own ID is always
        /// passed.
        /// </summary>
        public override bool CzySprawozdanieIstnieje(Guid spr_TypSprawozdania_slo_ID, object spr_Jednostkowe, Guid spr_oks_ID, Guid spr_jst_ConstID, object spr_SymbolPozabud_slo_ID,
            object spr_dz_ID, object spr_roz_ID, object spr_AgrJednostki_slo_ID, object spr_DysponentDotacji_jst_ID, object spr_RodzajZadania_slo_ID)
        {
            if (spr_AgrJednostki_slo_ID is Guid)
            {
                return new DBSprawozdanie().CzySprawozdanieIstnieje(spr_TypSprawozdania_slo_ID, spr_Jednostkowe, spr_oks_ID, spr_jst_ConstID, ID, (Guid)spr_AgrJednostki_slo_ID);
            }
            return new DBSprawozdanie().CzySprawozdanieIstnieje(spr_TypSprawozdania_slo_ID, spr_Jednostkowe, spr_oks_ID, spr_jst_ConstID, ID, null, null, null, null, null, null, null);
        }

        /// <summary>
        /// JstId is set before the early return, so a JO unit without the reporting-unit attribute
        /// still gets the unit ID but nothing is saved. Otherwise this report is saved, then the
        /// report returned by _dzialajNaSprawozdaniu for the same ID and type gets its confirmation
        /// set and is saved too. Both saves run with WeakValidation on.
        /// </summary>
        protected override void UzupelnijDaneSprawozdania(DateTime stanNa, Guid jst_ID, DataRow drJednostka, SprawozdanieParameters sp, bool force = false)
        {
            JstId = jst_ID;

            if (Jednostka.CzyJO && !Jednostka.CzyPosiadaAtrybutJednostkaSprawozdawacza)
                return;
           
            // jst_Typ_slo_ID must hold a Guid, since each comparison casts it directly. Only units
            // of type JB, ZB or GP have their type copied into AgrJednostkiID.
            if ((Guid)drJednostka["jst_Typ_slo_ID"] == SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "JB") ||
                (Guid)drJednostka["jst_Typ_slo_ID"] == SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "ZB") ||
                (Guid)drJednostka["jst_Typ_slo_ID"] == SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "GP"))
            {
                AgrJednostkiID = drJednostka["jst_Typ_slo_ID"];

            }

            // With WeakValidation on, WeryfikujDane skips the unit-type checks for years before
            // 2011, so the save is not blocked by them.
            WeakValidation = true;
            ZapiszDane();
            WeakValidation = false;

            // Fetches the report for this same ID, using the type taken from the supplied
            // parameters.
            Sprawozdanie sprawz = _dzialajNaSprawozdaniu(stanNa, ID, (Guid)sp.TypSprawozdania_slo_ID, rodzajAkcji.Podaj);

            SubSystemFactory.Concrete.MakeSprawozdanieHelper(sprawz).UstawPotwierdzenie();
            sprawz.WeakValidation = true;
            sprawz.ZapiszDane();
            sprawz.WeakValidation = false;

        }

        /// <summary>
        /// Adds the "F-Zzf" type code to the parameters used by the financial-report base class.
        /// </summary>
        protected override void InicjalizujSprawozdanieFinansowe()
        {
            _sprParameters.Add(new SimpleParameter("spr_typ", "F-Zzf"));
        }

        /// <summary>
        /// ErrorList is cleared before the base check, so errors left by the AgrJednostkiID setter
        /// are dropped and only this run's findings count. The base result is not used directly;
        /// only the errors it adds affect the outcome. Any error raises the error-list event, shows
        /// a message and returns false.
        /// </summary>
        public override bool WeryfikujDane()
        {
            ErrorList.Clear();

            base.WeryfikujDane();

            if (!WeakValidation)
            {
                // Rok is converted with Convert.ToInt16. The unit-type rules apply only before
                // 2011 and only under full validation.
                if (Convert.ToInt16(Okres.Rok) < 2011)
                {
                    // Under these rules a DBNull value gives "must be specified", while a value
                    // that is neither Guid nor DBNull gives "not on the list".
                    if (!(AgrJednostkiID is Guid) && AgrJednostkiID != DBNull.Value)
                    {
                        ErrorList.Add(new Error("Pozycja nie istnieje na liście!", ErrorTypes.Error, "AgrJednostkiID"));
                    }
                    if (AgrJednostkiID == DBNull.Value)
                    {
                        ErrorList.Add(new Error("Pozycja musi być określona!", ErrorTypes.Error, "AgrJednostkiID"));
                    }
                }
            }
            // Status checks run in every mode, including under WeakValidation.
            WeryfikujStatusy(false);

            if (ErrorList.Count > 0)
            {
                onErrorListChanged(this, new ErrorListChangedEventArgs(ErrorList));
                PoinformujUzytkownika("Nie można zapisać danych, ponieważ wystąpiły błędy", DomainDialog.MessageType.error);
                return false;
            }
           
            return true;
        }

        #region XML
        #region serializacja

        public override void PobierzXml(System.Xml.XmlWriter xml)
        {
            try
            {
                // Serialization is delegated to SerializatorFZZF, and any exception is rethrown to
                // the caller.
                Serializacja.SerializatorFZZF.ZapiszXmlZObiektu(this, xml);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public override void WczytajZXml(System.Xml.XmlReader xml, int WersjaSkladnika)
        {
            try
            {
                // Table events are detached so that loading rows does not fire change handlers.
                // Statuses are then configured in one pass.
                UsunZdarzeniaTabel();// wylaczanie zdarzen
                Serializacja.SerializatorFZZF.ZaladujObiektZXmla(this, xml); //doaldowanie danych
                KonfiguracjaStatusow(new SprawozdanieParameters(false)); //wsadowo robi konfiguracje bez zdarzen 
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs even when loading fails, so the table events are always reattached.
                PodepnijZdarzeniaTabel();
            }
        }

        public override String PodajInfoDoPaczki()
        {
            // Produces "   T:" followed by the dictionary name of the unit type, or an empty
            // string when none is set.
            if (AgrJednostkiID != DBNull.Value)
                return "   T:" + SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid) AgrJednostkiID).Nazwa;
            return string.Empty;
        }
        #endregion

        #region export
        public override System.Xml.XmlWriter EksportXMLKonkretnegoSprawozdania(System.Xml.XmlWriter xml)
        {
            // Writes, in order, the signature ID, the header and the base body, all inside one
            // "F-Zzf" element that the last call closes.
            xml.WriteStartElement("F-Zzf");

            AddXmlIdForSignature(xml);

            EksportXMLNaglowekSprawozdania(xml);
            
            // The base may return a different writer, and the closing element is written to the
            // one it returns.
            xml = base.EksportXMLKonkretnegoSprawozdania(xml);

            xml.WriteEndElement();
            return xml;
        }

        protected override System.Xml.XmlWriter EksportXMLNaglowekSprawozdaniaEkstraInfo(System.Xml.XmlWriter xml)
        {
            // When no unit type is set, the element is left out. The import check rejects a file
            // without it.
            if (AgrJednostkiID != DBNull.Value)
                xml.WriteElementString("BilansLacznyDla", SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)AgrJednostkiID).Kod.ToString());
            return xml;
        }
        #endregion
        #region import

        protected override bool ImportXMLCzyPrawidloweSprawozdanie(System.Xml.XmlNode node, ref string info, Logger logger)
        {
            // The base check must pass first. The header must then contain "BilansLacznyDla" with
            // a text child, and its text must equal the dictionary Kod of this report's
            // AgrJednostkiID. Otherwise the file is rejected. If AgrJednostkiID is not a Guid,
            // every file is rejected.
            if (base.ImportXMLCzyPrawidloweSprawozdanie(node, ref info, logger))
            {
                if (node["Naglowek"]["BilansLacznyDla"] == null || node["Naglowek"]["BilansLacznyDla"].FirstChild == null)
                {
                    logger.LogEvent(LogEventType.error, "Plik nie posiada elementu 'BilansLacznyDla' w nagłówku sprawozdania.");
                    return false;
                }
                else
                {
                    // The code is appended to info before the match is known. On success it is
                    // appended once more, so code "JB" yields ", Bilans dla: JB JB".
                    info += string.Format(", Bilans dla: {0}",
                        node["Naglowek"]["BilansLacznyDla"].FirstChild.Value);
                    if (AgrJednostkiID is Guid && SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)AgrJednostkiID).Kod.Equals(node["Naglowek"]["BilansLacznyDla"].FirstChild.Value))
                    {
                        info += string.Format(" {0}", node["Naglowek"]["BilansLacznyDla"].FirstChild.Value); // Jest dodawane po to żeby wyswieltic w okienku na który okres i bilans jest wczytywany plik
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return false;
        }


        #endregion
        #endregion

        /// <summary>
        /// ap and ab map row symbols to boxed decimal values for the P and B columns. Every symbol
        /// read here must be present and hold a decimal, or the cast throws. The reporting year
        /// picks one of three layouts. Sums are written to the hashtables first, then copied into
        /// the matching rows of the first detail table.
        /// </summary>
        protected override void PrzeliczPolaWyliczeniowe(System.Collections.Hashtable ap, System.Collections.Hashtable ab, System.Data.DataRow dr)
        {
            // For 2011–2017, III is summed before V uses it. Example: II=100, III.1=30, III.2=20
            // and IV=40 give III=50 and V=100+50−40=110.
            if (Convert.ToInt16(Okres.Rok) >= 2011 && Convert.ToInt16(Okres.Rok) <= 2017)
            {
                ap["I.1"] = (decimal)ap["I.1.1"] +
                                   (decimal)ap["I.1.2"] +
                                   (decimal)ap["I.1.3"] +
                                   (decimal)ap["I.1.4"] +
                                   (decimal)ap["I.1.5"] +
                                   (decimal)ap["I.1.6"] +
                                   (decimal)ap["I.1.7"] +
                                   (decimal)ap["I.1.8"] +
                                   (decimal)ap["I.1.9"] +
                                   (decimal)ap["I.1.10"];

                ab["I.1"] = (decimal)ab["I.1.1"] +
                                   (decimal)ab["I.1.2"] +
                                   (decimal)ab["I.1.3"] +
                                   (decimal)ab["I.1.4"] +
                                   (decimal)ab["I.1.5"] +
                                   (decimal)ab["I.1.6"] +
                                   (decimal)ab["I.1.7"] +
                                   (decimal)ab["I.1.8"] +
                                   (decimal)ab["I.1.9"] +
                                   (decimal)ab["I.1.10"];

                ap["I.2"] = (decimal)ap["I.2.1"] +
                                   (decimal)ap["I.2.2"] +
                                   (decimal)ap["I.2.3"] +
                                   (decimal)ap["I.2.4"] +
                                   (decimal)ap["I.2.5"] +
                                   (decimal)ap["I.2.6"] +
                                   (decimal)ap["I.2.7"] +
                                   (decimal)ap["I.2.8"] +
                                   (decimal)ap["I.2.9"];

                ab["I.2"] = (decimal)ab["I.2.1"] +
                                   (decimal)ab["I.2.2"] +
                                   (decimal)ab["I.2.3"] +
                                   (decimal)ab["I.2.4"] +
                                   (decimal)ab["I.2.5"] +
                                   (decimal)ab["I.2.6"] +
                                   (decimal)ab["I.2.7"] +
                                   (decimal)ab["I.2.8"] +
                                   (decimal)ab["I.2.9"];

                ap["III"] = (decimal)ap["III.1"] + (decimal)ap["III.2"];
                ab["III"] = (decimal)ab["III.1"] + (decimal)ab["III.2"];

                ap["V"] = (decimal)ap["II"] +
                               (decimal)ap["III"] -
                               (decimal)ap["IV"];
                ab["V"] = (decimal)ab["II"] +
                               (decimal)ab["III"] -
                               (decimal)ab["IV"];


                #region Ustawienie wartości właściwych dla wierszy do przeliczenia
                // Rows are found by their Symbol value. Select(...)[0] throws when the table has
                // no row with that symbol, so every recomputed symbol must exist in the detail
                // table.
                DataRow dr1 = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'I.1'", _NF_SW.Symbol))[0];
                dr1[_NF_SF.P] = ap["I.1"];
                dr1[_NF_SF.B] = ab["I.1"];

                DataRow dr2 = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'I.2'", _NF_SW.Symbol))[0];
                dr2[_NF_SF.P] = ap["I.2"];
                dr2[_NF_SF.B] = ab["I.2"];

                DataRow dr3 = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'III'", _NF_SW.Symbol))[0];
                dr3[_NF_SF.P] = ap["III"];
                dr3[_NF_SF.B] = ab["III"];

                DataRow dr5 = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'V'", _NF_SW.Symbol))[0];
                dr5[_NF_SF.P] = ap["V"];
                dr5[_NF_SF.B] = ab["V"];
                #endregion
            }
            else if (Convert.ToInt16(Okres.Rok) >= 2018)
            {
                // From 2018, III has three parts, and IV is II+III with no subtraction. Example:
                // II=100 with III.1..3 = 10, 20, 30 gives III=60 and IV=160. No V row is written.
                ap["I.1"] = (decimal)ap["I.1.1"] +
                            (decimal)ap["I.1.2"] +
                            (decimal)ap["I.1.3"] +
                            (decimal)ap["I.1.4"] +
                            (decimal)ap["I.1.5"] +
                            (decimal)ap["I.1.6"] +
                            (decimal)ap["I.1.7"] +
                            (decimal)ap["I.1.8"] +
                            (decimal)ap["I.1.9"] +
                            (decimal)ap["I.1.10"];

                ab["I.1"] = (decimal)ab["I.1.1"] +
                            (decimal)ab["I.1.2"] +
                            (decimal)ab["I.1.3"] +
                            (decimal)ab["I.1.4"] +
                            (decimal)ab["I.1.5"] +
                            (decimal)ab["I.1.6"] +
                            (decimal)ab["I.1.7"] +
                            (decimal)ab["I.1.8"] +
                            (decimal)ab["I.1.9"] +
                            (decimal)ab["I.1.10"];

                ap["I.2"] = (decimal)ap["I.2.1"] +
                            (decimal)ap["I.2.2"] +
                            (decimal)ap["I.2.3"] +
                            (decimal)ap["I.2.4"] +
                            (decimal)ap["I.2.5"] +
                            (decimal)ap["I.2.6"] +
                            (decimal)ap["I.2.7"] +
                            (decimal)ap["I.2.8"] +
                            (decimal)ap["I.2.9"];

                ab["I.2"] = (decimal)ab["I.2.1"] +
                            (decimal)ab["I.2.2"] +
                            (decimal)ab["I.2.3"] +
                            (decimal)ab["I.2.4"] +
                            (decimal)ab["I.2.5"] +
                            (decimal)ab["I.2.6"] +
                            (decimal)ab["I.2.7"] +
                            (decimal)ab["I.2.8"] +
                            (decimal)ab["I.2.9"];

                ap["III"] = (decimal)ap["III.1"] + (decimal)ap["III.2"] + (decimal)ap["III.3"];
                ab["III"] = (decimal)ab["III.1"] + (decimal)ab["III.2"] + (decimal)ab["III.3"];

                ap["IV"] = (decimal)ap["II"] + (decimal)ap["III"];
                ab["IV"] = (decimal)ab["II"] + (decimal)ab["III"];

                #region Ustawienie wartości właściwych dla wierszy do przeliczenia
                DataRow dr1 = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'I.1'", _NF_SW.Symbol))[0];
                dr1[_NF_SF.P] = ap["I.1"];
                dr1[_NF_SF.B] = ab["I.1"];

                DataRow dr2 = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'I.2'", _NF_SW.Symbol))[0];
                dr2[_NF_SF.P] = ap["I.2"];
                dr2[_NF_SF.B] = ab["I.2"];

                DataRow dr3 = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'III'", _NF_SW.Symbol))[0];
                dr3[_NF_SF.P] = ap["III"];
                dr3[_NF_SF.B] = ab["III"];

                // In the 2018 layout, IV is the final recomputed row.
                DataRow dr4 = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'IV'", _NF_SW.Symbol))[0];
                dr4[_NF_SF.P] = ap["IV"];
                dr4[_NF_SF.B] = ab["IV"];
                #endregion
            }
            else
            {
                // Before 2011, II and III are summed from nine and ten parts, then IV=I+II−III,
                // V=V.1+V.2 and VII=IV+V−VI. IV must be ready before VII. Example: I=200, II=50
                // and III=80 give IV=170; V=10 and VI=30 then give VII=150.
                ap["II"] = (decimal)ap["II.1"] +
                    (decimal)ap["II.2"] +
                    (decimal)ap["II.3"] +
                    (decimal)ap["II.4"] +
                    (decimal)ap["II.5"] +
                    (decimal)ap["II.6"] +
                    (decimal)ap["II.7"] +
                    (decimal)ap["II.8"] +
                    (decimal)ap["II.9"];

                ab["II"] = (decimal)ab["II.1"] +
                    (decimal)ab["II.2"] +
                    (decimal)ab["II.3"] +
                    (decimal)ab["II.4"] +
                    (decimal)ab["II.5"] +
                    (decimal)ab["II.6"] +
                    (decimal)ab["II.7"] +
                    (decimal)ab["II.8"] +
                    (decimal)ab["II.9"];

                ap["III"] = (decimal)ap["III.1"] +
                    (decimal)ap["III.2"] +
                    (decimal)ap["III.3"] +
                    (decimal)ap["III.4"] +
                    (decimal)ap["III.5"] +
                    (decimal)ap["III.6"] +
                    (decimal)ap["III.7"] +
                    (decimal)ap["III.8"] +
                    (decimal)ap["III.9"] +
                    (decimal)ap["III.10"];

                ab["III"] = (decimal)ab["III.1"] +
                    (decimal)ab["III.2"] +
                    (decimal)ab["III.3"] +
                    (decimal)ab["III.4"] +
                    (decimal)ab["III.5"] +
                    (decimal)ab["III.6"] +
                    (decimal)ab["III.7"] +
                    (decimal)ab["III.8"] +
                    (decimal)ab["III.9"] +
                    (decimal)ab["III.10"];

                ap["IV"] = (decimal)ap["I"] +
                    (decimal)ap["II"] -
                    (decimal)ap["III"];

                ab["IV"] = (decimal)ab["I"] +
                    (decimal)ab["II"] -
                    (decimal)ab["III"];

                ap["V"] = (decimal)ap["V.1"] +
                    (decimal)ap["V.2"];

                ab["V"] = (decimal)ab["V.1"] +
                          (decimal)ab["V.2"];

                ap["VII"] = (decimal)ap["IV"] +
                    (decimal)ap["V"] -
                    (decimal)ap["VI"];

                ab["VII"] = (decimal)ab["IV"] +
                        (decimal)ab["V"] -
                        (decimal)ab["VI"];

                #region Ustawienie wartości właściwych dla wierszy do przeliczenia
                DataRow dr2 = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'II'", _NF_SW.Symbol))[0];
                dr2[_NF_SF.P] = ap["II"];
                dr2[_NF_SF.B] = ab["II"];

                DataRow dr3 = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'III'", _NF_SW.Symbol))[0];
                dr3[_NF_SF.P] = ap["III"];
                dr3[_NF_SF.B] = ab["III"];

                DataRow dr4 = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'IV'", _NF_SW.Symbol))[0];
                dr4[_NF_SF.P] = ap["IV"];
                dr4[_NF_SF.B] = ab["IV"];

                DataRow dr5 = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'V'", _NF_SW.Symbol))[0];
                dr5[_NF_SF.P] = ap["V"];
                dr5[_NF_SF.B] = ab["V"];

                DataRow dr7 = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'VII'", _NF_SW.Symbol))[0];
                dr7[_NF_SF.P] = ap["VII"];
                dr7[_NF_SF.B] = ab["VII"];
                #endregion
            }
        }

    }
}
