/*
 * Models a unit balance report as a subclass of Bilans. It fixes its report type to the "B-Jed"
 * dictionary entry and keeps an optional unit-type link, AgrJednostkiID, in the report row. It
 * overrides the base hooks for verification, aggregation, saving, XML serialization and electronic
 * export. Before the first verification it registers the previous year's balance tables under a
 * "_PR" suffix, and the same period's F-Zzf tables, with the verifier. The two recalculation
 * methods choose formulas by the period's year, store derived totals back into the passed
 * hashtables and copy them into fixed rows of detail tables 0 and 1.
 */
using DBWrapper;
using Model.Administracja;
using Model.Sprawozdania.Serializacja;
using Velletec.Library.DbWrapper;
using System;
using System.Collections;
using System.Data;
using System.Xml;

namespace Model.Sprawozdania
{
    /// <summary>
    /// 201, 201-S, 202, 203
    /// </summary>
    public class BilansJednostkowy : Bilans
    {
        #region Vars
        /// <summary>
        /// Holds the dictionary table built in the constructor. This class only stores it; the
        /// property exposes it for reading and replacing.
        /// </summary>
        private DataTable _agrJednostkiDataTable;
        #endregion Vars

        #region Properties

        /// <summary>
        /// Resolved on every read, not cached. It looks up the "bjed" entry of the
        /// obiektyPodlegajaceWeryfikacji dictionary as it stood on StanSlownikaNaDzien, so a change
        /// of that date can change the returned identifier.
        /// </summary>
        public override Guid TypObiektuDoWeryfikacjiID
        {
            get
            {
                return SlownikHelper.GetInstance(StanSlownikaNaDzien)
                    .PodajGuidPozycjiSlownika(SlownikHelper.Kod.obiektyPodlegajaceWeryfikacji, "bjed");
            }
        }

        /// <summary>
        /// Plain pass-through to the backing field with no checks. The constructor fills it, and a
        /// set replaces the whole table.
        /// </summary>
        public DataTable AgrJednostkiDataTable
        {
            get { return _agrJednostkiDataTable; }
            set { _agrJednostkiDataTable = value; }
        }

        /// <summary>
        /// Reads and writes the AgrJednostki_slo_ID column of the report row directly. The value is
        /// DBNull when unset and a Guid once a unit type is chosen, which is why code across the
        /// class tests it with "is Guid" before casting.
        /// </summary>
        public Object AgrJednostkiID
        {
            get
            {
                return Row[NameFactory.sb_Sprawozdanie.AgrJednostki_slo_ID];
            }

            // The assignment is never rejected. The value is written to the row first and only
            // then checked, so a non-Guid value stays in the row while an error entry for
            // "AgrJednostkiID" records the problem.
            set
            {
                // Drops any error left by an earlier assignment, so each set leaves at most one
                // error for this property.
                ErrorList.ClearErrorForProperty("AgrJednostkiID");
                Row[NameFactory.sb_Sprawozdanie.AgrJednostki_slo_ID] = value;
                // Both a Guid and DBNull pass; DBNull means no unit type, which WeryfikujDane only
                // rejects for years before 2011. For example, assigning a string adds the error,
                // while assigning DBNull.Value adds nothing.
                if (!(value is Guid) && value != DBNull.Value)
                { ErrorList.Add(new Common.Error("Pozycja nie istnieje na liście!", Common.ErrorTypes.Error, "AgrJednostkiID")); }
            }
        }
        #endregion Properties

        #region Konstruktory
        /// <summary>
        /// Chains to the Guid constructor with a fresh identifier, which in turn supplies default
        /// SprawozdanieParameters, so all three constructors end in the three-argument one.
        /// </summary>
        public BilansJednostkowy() : this(Guid.NewGuid())
        { }

        /// <summary>
        /// Default parameters are built here, so a caller that only knows the id gets the same
        /// setup as one that passes parameters explicitly.
        /// </summary>
        public BilansJednostkowy(Guid id) : this(id, new SprawozdanieParameters())
        { }

        /// <summary>
        /// The base constructor runs first and may already have filled TypSpr. Only when it is
        /// still DBNull does this class set the "B-Jed" entry of the sprawozdania dictionary, so an
        /// existing report keeps its own type.
        /// </summary>
        public BilansJednostkowy(Guid id, SprawozdanieParameters sp) : base(id, sp)
        {
            //ustawiamy sprawozdanie bilans nazwa typ itp
            if (TypSpr == DBNull.Value)
            { TypSpr = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "B-Jed"); }

            // Runs after TypSpr is settled, because both this call and the name lookup below cast
            // it to Guid; a DBNull there would throw InvalidCastException.
            DodajKreatory((Guid)TypSpr);
            // This lookup uses the dictionary instance without the StanSlownikaNaDzien date,
            // unlike the type lookup above and the table lookup below.
            NazwaBilansu = SlownikHelper.GetInstance().PodajNazwePozycjiSlownika((Guid)TypSpr);
            // Builds the table from the typyJst dictionary, passing the bit value of the
            // "BilansJednostkowy" entry of AtrybutyTypuJednostki. Both lookups read the dictionary
            // as of StanSlownikaNaDzien.
            AgrJednostkiDataTable = SlownikHelper.GetInstance(StanSlownikaNaDzien)
                .PodajKopieSlownika(SlownikHelper.Kod.typyJst
                    , SlownikHelper.GetInstance(StanSlownikaNaDzien)
                    .PodajWartoscBitowaPozycjiSlownika(SlownikHelper.Kod.AtrybutyTypuJednostki
                    , "BilansJednostkowy"));
        }
        #endregion Konstruktory


        /// <summary>
        /// Returns true only when a period is set and its year is 2011 or later. For example, a
        /// 2010 period gives false and a 2011 period gives true.
        /// </summary>
        public override bool CzyDokumentMoznaUszczegolawiac()
        {
            // Without a period the year cannot be read, so the answer is false rather than an
            // exception.
            if (Okres == null)
            { return false; }

            // Okres.Rok is unboxed to int here, so it must hold a boxed int.
            if (((int)Okres.Rok) < 2011)
            { return false; }
            return true;
        }

        /// <summary>
        /// Returns the identifier of the matching balance from the year before, or whatever the
        /// lookup gives when there is none. Weryfikator_PrzedPierwszaWeryfikacja uses the result
        /// only when it is a Guid.
        /// </summary>
        protected override object PodajIDSprawozdaniaZPoprzedniegoRoku()
        {
            // The default comparison period is the same period one year back.
            Okres previous = Okres.PodajOkresPoprzedniegoRoku();
            // When the current period is the "Z1" entry of okresyMF, the comparison period becomes
            // the previous year's fourth quarter instead. OkresSpr must hold a Guid for this cast.
            if ((Guid)Okres.OkresSpr == SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "Z1"))
            {
                previous = Okres.PodajIVKwartalPoprzedniegoRoku();
            }

            // With a unit type set, the search uses the static overload keyed by that type, so a
            // previous-year report is matched only when it has the same type.
            if (AgrJednostkiID is Guid)
            {
                return Sprawozdanie.PodajIDSprawozdania(StanSlownikaNaDzien, (Guid)JstConstId, "B-Jed", previous, (Guid)AgrJednostkiID);
            }
            else
            {
                // Without a unit type, the instance overload is keyed by this report's Jednostkowe
                // flag instead.
                return this.PodajIDSprawozdania((Guid)JstConstId, "B-Jed", previous, Jednostkowe);
            }
        }

        /// <summary>
        /// Prepares the verifier's extra data before its first pass. The previous-year balance
        /// tables and the same period's F-Zzf tables are loaded and registered, so the verifier can
        /// read them by table name. A report that cannot be found is simply skipped.
        /// </summary>
        public override void Weryfikator_PrzedPierwszaWeryfikacja(object sender, EventArgs e)
        {
            // Looks up the F-Zzf report for the same unit, period and Jednostkowe flag; the result
            // is used below only if it is a Guid.
            object o = this.PodajIDSprawozdania((Guid)JstConstId, "F-Zzf", Okres, Jednostkowe);

            // Bilans za poprzedni roku
            object po = PodajIDSprawozdaniaZPoprzedniegoRoku();
            // Skips the previous-year step when no earlier report was found, so a first-year
            // balance verifies without any "_PR" tables.
            if (po is Guid)
            {
                // Loads the previous-year balance as a separate object; its detail tables are
                // registered with the verifier, not merged into this report.
                BilansJednostkowy poBilans = new BilansJednostkowy((Guid)po);
                foreach (DBWrapper.Sprawozdania.DetailDataSource poDDS in poBilans.DetailDataSourceList)
                {
                    // The "_PR" suffix keeps previous-year tables apart from this report's own
                    // tables, which carry the same base names. For example, last year's table T is
                    // registered as T_PR.
                    _weryfikator.RejestrujTabele(poDDS.DetailDataTable, poDDS.DetailDataTable.TableName + "_PR");
                }
            }

            // Bilans za rok bieżący
            new BilansJednostkowy(ID);

            // FZZF
            if (o is Guid)
            {
                // Loads the F-Zzf report by the id found at the start of the method.
                FZZF fzzf = new FZZF((Guid)o);
                foreach (DBWrapper.Sprawozdania.DetailDataSource fzzfDDS in fzzf.DetailDataSourceList)
                {
                    // F-Zzf tables are registered under their own names, without a suffix.
                    _weryfikator.RejestrujTabele(fzzfDDS.DetailDataTable, fzzfDDS.DetailDataTable.TableName);
                }
            }
        }

        /// <summary>
        /// Gives the base aggregation the column names to group by for the detail table at
        /// tableIndex. Tables 0 and 1 use five columns each, table 2 uses two and table 3 uses one.
        /// </summary>
        protected override ArrayList AgrPodajListeKolumnGrupowanych(int tableIndex)
        {
            ArrayList result;
            switch (tableIndex)
            {
                // Index 0 is the aktywa table and index 1 the pasywa table, matching how the
                // recalculation methods use DetailDataSourceList[0] and [1].
                case 0:
                    result = new ArrayList(new string[] { "bakt_sw_ID", "bakt_Opis", "bakt_Uszczeg", "sw_Opis", "sw_Kolejnosc" });
                    break;
                case 1:
                    result = new ArrayList(new string[] { "bpas_sw_ID", "bpas_Opis", "bpas_Uszczeg", "sw_Opis", "sw_Kolejnosc" });
                    break;
                case 2:
                    result = new ArrayList(new string[] { "bu_Symbol", "bu_Opis" });
                    break;
                case 3:
                    result = new ArrayList(new string[] { "bus_sw_ID" });
                    break;
                default:
                    // Any other index gets an empty list rather than null, so callers can iterate
                    // without a null check.
                    result = new ArrayList();
                    break;
            }
            return result;
        }

        /// <summary>
        /// Forwards the query type together with this report's type, unit, period and unit-type
        /// link. AgrJednostkiID is passed as is, so it can be DBNull when no type is set.
        /// </summary>
        protected override object AgrSprawozdaniaJODoAgregacji(DBWrapper.Sprawozdania.DBSprawozdanie.SprawozdaniaJoDoAgregacjiTypZapytania typ)
        {
            // TypSpr, JstId and OkresId are cast to Guid, so all three must be set before
            // aggregation runs.
            return new DBWrapper.Sprawozdania.DBSprawozdanie().SprawozdaniaJODoAgregacji(typ, (Guid)TypSpr, (Guid)JstId, (Guid)OkresId, AgrJednostkiID);
        }

        /// <summary>
        /// Checks for an existing report of the same kind, passing this.ID with the key values. The
        /// parameters for budget symbol, dz, roz, grantor and task kind are not forwarded to either
        /// call.
        /// </summary>
        public override bool CzySprawozdanieIstnieje(Guid spr_TypSprawozdania_slo_ID, object spr_Jednostkowe, Guid spr_oks_ID, Guid spr_jst_ConstID, object spr_SymbolPozabud_slo_ID, object spr_dz_ID, object spr_roz_ID, object spr_AgrJednostki_slo_ID, object spr_DysponentDotacji_jst_ID, object spr_RodzajZadania_slo_ID)
        {
            // A Guid unit type selects the overload that takes it; otherwise the long overload
            // gets null for all seven trailing arguments.
            if (spr_AgrJednostki_slo_ID is Guid)
            {
                return new DBWrapper.Sprawozdania.DBSprawozdanie().CzySprawozdanieIstnieje(spr_TypSprawozdania_slo_ID, spr_Jednostkowe, spr_oks_ID, spr_jst_ConstID, this.ID, (Guid)spr_AgrJednostki_slo_ID);
            }
            else
            {
                return new DBWrapper.Sprawozdania.DBSprawozdanie().CzySprawozdanieIstnieje(spr_TypSprawozdania_slo_ID, spr_Jednostkowe, spr_oks_ID, spr_jst_ConstID, this.ID, null, null, null, null, null, null, null);
            }
        }

        /// <summary>
        /// Uzupełnia/tworzy sprawozdanie na podstawie danych w bilansie zbiorczym (zagregowanym),
        /// oraz zapisuje je do bazy, generuje odpowiednie pliki
        /// </summary>
        /// <param name="jst_ID"></param>
        /// <param name="sp">Prametry sprawozdania np.: sprawozdanie finansowe => F; budżetowe (kwartalne) => Q,Q-\d; budżetowe (miesięczne) => M,M-\d </param>
        protected override void UzupelnijDaneSprawozdania(DateTime stanNa, Guid jst_ID, DataRow drJednostka, SprawozdanieParameters sp, bool force = false)
        {
            // JstId is set before the early return, so it is updated even when nothing is written.
            JstId = jst_ID;
            // Units flagged CzyJO are skipped unless they also have
            // CzyPosiadaAtrybutJednostkaSprawozdawacza; for them nothing is saved.
            if (Jednostka.CzyJO && !Jednostka.CzyPosiadaAtrybutJednostkaSprawozdawacza)
            { return; }

            //wyznaczenie rodzaju jednostek ze sprawozdaniem B-jed będą tylko typy Budzetowa, Zakład oraz Grupa Podatkowa
            if ((Guid)drJednostka["jst_Typ_slo_ID"] == SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "JB")
                || (Guid)drJednostka["jst_Typ_slo_ID"] == SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "ZB")
                || (Guid)drJednostka["jst_Typ_slo_ID"] == SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "GP"))
            {
                // Only these three unit types set the link; for any other type AgrJednostkiID
                // keeps its previous value. The row's jst_Typ_slo_ID must hold a Guid, or the
                // casts in the comparisons above throw.
                AgrJednostkiID = drJednostka["jst_Typ_slo_ID"];
            }

            //----
            WeakValidation = true; // osłabiamy weryfikację - tzn nie uzupełniamy pustych pozycji wartosciami domyślnymi * uprośczenie danych przy ręcznej edycji
            // The report is saved with weak validation, and the flag is reset right after, so
            // later saves use full validation again.
            ZapiszDane();
            WeakValidation = false;

            // Reloads the report by this.ID with the type from sp, which must hold a Guid.
            Sprawozdanie spr = Sprawozdanie._dzialajNaSprawozdaniu(stanNa, ID, (Guid)sp.TypSprawozdania_slo_ID, rodzajAkcji.Podaj);
            // The confirmation is set on the reloaded object, which is then saved in a second
            // weak-validation window, just like the first save.
            Common.SubSystemFactory.Concrete.MakeSprawozdanieHelper(spr).UstawPotwierdzenie();
            spr.WeakValidation = true; // osłabiamy weryfikację - tzn nie uzupełniamy pustych pozycji wartosciami domyślnymi * uprośczenie danych przy ręcznej edycji
            spr.ZapiszDane();
            spr.WeakValidation = false;
        }

        /// <summary>
        /// Adds the "spr_typ" parameter with the value "B-Jed" to the report parameters, the same
        /// code the constructor uses to look up the type.
        /// </summary>
        protected override void InicjalizujBilans()
        {
            _sprParameters.Add(new SimpleParameter("spr_typ", "B-Jed"));
        }

        #region Weryfikacja
        /// <summary>
        /// Funkcja służąca do weryfikowania danych przeznaczonych do zapisubazy danych
        /// </summary>
        /// <returns></returns>
        public override bool WeryfikujDane()
        {
            // czyszczenie listy bledow
            ErrorList.Clear();

            //wykonanie weryfikacji danych w Klasie bazowej
            base.WeryfikujDane(); // wykonuje weryfikajcę danych z każdego statusu oddzielnie


            // Skipped under weak validation. It applies only to years before 2011, so from 2011 on
            // a missing unit type is accepted. For example, a 2010 report holding DBNull gets
            // "Pozycja musi być określona!", and one holding a non-Guid value gets "Pozycja nie
            // istnieje na liście!".
            if (!WeakValidation && Convert.ToInt16(this.Okres.Rok) < 2011)
            {
                // Re-adds the setter's error, since ErrorList.Clear at the top removed it.
                if (!(AgrJednostkiID is Guid) && AgrJednostkiID != DBNull.Value)
                { ErrorList.Add(new Common.Error("Pozycja nie istnieje na liście!", Common.ErrorTypes.Error, "AgrJednostkiID")); }

                // The two checks exclude each other, so at most one error is added for this
                // property.
                if (AgrJednostkiID == DBNull.Value)
                { ErrorList.Add(new Common.Error("Pozycja musi być określona!", Common.ErrorTypes.Error, "AgrJednostkiID")); }
            }

            //weryfikacja statusow
            WeryfikujStatusy(false);

            // jeżeli wystąpiły jakiekolwiek błędy to wyświetl komunikat z informacją
            if (ErrorList.Count > 0)
            {
                // wywołanie eventa obiektu Documet podając mu parametr ErrorList
                onErrorListChanged(this, new Common.ErrorListChangedEventArgs(ErrorList));
                // Listeners get the error list through onErrorListChanged before the user sees the
                // message.
                PoinformujUzytkownika("Nie można zapisać danych, ponieważ wystąpiły błędy", Common.DomainDialog.MessageType.error);
                // False stops the save; any error from the base, from the unit-type checks or from
                // WeryfikujStatusy leads here.
                return false;
            }
            return true;
        }

        #endregion Weryfikacja

        #region Zapis do bazy danych
        /// <summary>
        /// Zapisuje dokument (po odpowiedniej weryfikacji) do bazy danych
        /// </summary>
        /// <returns></returns>
        protected override bool ZapiszDoBazy()
        {
            // A failed base save ends here, so no supplement entries are registered for data that
            // was not stored.
            if (!base.ZapiszDoBazy())
            { return false; }


            // Symbol registration runs only for a JST licence and years 2010 and later. For other
            // licences and earlier years, the method returns the base result unchanged.
            if (Common.Licencja.Instance.TypJednostki == Common.Licencja.TypJednostkiEnum.JST && (int)Okres.Rok >= 2010)
            {
                // Table 2 holds the supplement rows; each row's symbol and description are read
                // from it.
                foreach (DataRow dr in this.DetailDataSourceList[2].DetailDataTable.Rows)//tablica bilanus uzupełnień
                {
                    //wyszukiwanie uzupelnienia danego symbolu
                    string symb = dr[NameFactory.sb_BilansUzupelnienie.Symbol].ToString();
                    // A new entry is made only when no PozycjaUzupelnien with this symbol exists
                    // for the licence's ConstID, so symbols already registered are left alone.
                    if (Model.Administracja.PozycjaUzupelnien.PodajPozycjeODanymSymbolu(Common.Licencja.Instance.ConstID, symb) == null)
                    {
                        Model.Administracja.PozycjaUzupelnien polaczenie = new Model.Administracja.PozycjaUzupelnien(new Guid());
                        // The entry is filled and saved only if the new object reports IsNew.
                        if (polaczenie.IsNew)
                        {
                            // Symbol and description come from the supplement row, but the owning
                            // unit ids come from the licence, not from this report.
                            polaczenie.Symbol = symb;
                            polaczenie.Opis = dr[NameFactory.sb_BilansUzupelnienie.Opis].ToString();
                            polaczenie.JednostkaConstID = Common.Licencja.Instance.ConstID;
                            polaczenie.JednostkaID = Common.Licencja.Instance.JstID;

                            // The result of this save is not checked.
                            polaczenie.ZapiszDane();
                        }
                    }
                }
            }
            // Reached once the base save has succeeded, whether or not any symbol was registered.
            return true;
        }

        #endregion Zapis do bazy danych

        #region Import / Export
        /// <summary>
        /// Writes this balance to XML through SerializatorBilansJednostkowy; any exception is
        /// rethrown to the caller.
        /// </summary>
        public override void PobierzXml(XmlWriter xml)
        {
            try
            {
                SerializatorBilansJednostkowy.ZapiszXmlZObiektu(this, xml);
            }
            catch (Exception ex)
            { throw ex; }
        }

        /// <summary>
        /// Loads this balance from XML through the serializer; WersjaSkladnika is not passed on.
        /// </summary>
        public override void WczytajZXml(XmlReader xml, int WersjaSkladnika)
        {
            try
            {
                // Table events are detached while the serializer fills the tables and reattached
                // after, so loading does not fire change handlers for each row.
                UsunZdarzeniaTabel(); // aby nie wywalało eventów podczas procesu wczytywania
                SerializatorBilansJednostkowy.ZaladujObiektZXmla(this, xml);
                // Statuses are configured after the data is loaded and before events are
                // reattached, using SprawozdanieParameters(false).
                KonfiguracjaStatusow(new SprawozdanieParameters(false));
                PodepnijZdarzeniaTabel(); // aby eventy zostały na swoim miejscu
            }
            catch (Exception ex)
            { throw ex; }
        }

        /// <summary>
        /// Returns "   T:" plus the dictionary name of the unit type when one is set, otherwise an
        /// empty string. A value that is neither Guid nor DBNull would fail the cast.
        /// </summary>
        public override string PodajInfoDoPaczki() => this.AgrJednostkiID != DBNull.Value ? "   T:" + SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)this.AgrJednostkiID).Nazwa : string.Empty;
        #endregion

        #region Sprawozdania elektroniczne
        /// <summary>
        /// Wraps the base export in a "B-Jed" element. The signature id and header are written
        /// first inside it, then the base content, and the element is closed last, so the order of
        /// these calls fixes the XML layout.
        /// </summary>
        public override XmlWriter EksportXMLKonkretnegoSprawozdania(XmlWriter xml)
        {
            xml.WriteStartElement("B-Jed");
            base.AddXmlIdForSignature(xml);
            this.EksportXMLNaglowekSprawozdania(xml);
            // The closing tag is written on the writer the base returns, which is also the one
            // handed back to the caller.
            xml = base.EksportXMLKonkretnegoSprawozdania(xml);
            xml.WriteEndElement();
            return xml;
        }

        /// <summary>
        /// Adds BilansLacznyDla, holding the dictionary code of the unit type, when one is set;
        /// with DBNull nothing is added. ImportXMLCzyPrawidloweSprawozdanie rejects files without
        /// this element.
        /// </summary>
        protected override XmlWriter EksportXMLNaglowekSprawozdaniaEkstraInfo(XmlWriter xml)
        {
            if (this.AgrJednostkiID != DBNull.Value)
            { xml.WriteElementString("BilansLacznyDla", SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)this.AgrJednostkiID).Kod.ToString()); }
            return xml;
        }

        /// <summary>
        /// Accepts a file only if three things hold: the base check passes, the header has a
        /// BilansLacznyDla element with content, and that content equals the code of this report's
        /// unit type. For example, with code K in both, info gains ", Bilans dla: K" then " K", and
        /// the result is true. A different code, or a report with no unit type, gives false.
        /// </summary>
        protected override bool ImportXMLCzyPrawidloweSprawozdanie(XmlNode node, ref string info, Common.Logger logger)
        {
            bool result = false;
            if (base.ImportXMLCzyPrawidloweSprawozdanie(node, ref info, logger))
            {
                // A missing element and an element with no child node are both logged as an error
                // and rejected.
                if (node["Naglowek"]["BilansLacznyDla"] == null || node["Naglowek"]["BilansLacznyDla"].FirstChild == null)
                {
                    logger.LogEvent(Common.LogEventType.error, "Plik nie posiada elementu 'BilansLacznyDla' w nagłówku sprawozdania.");
                    result = false;
                    return false;
                }
                // info is extended before the match check, so a rejected file still leaves the
                // header value in info.
                info = info + string.Format(", Bilans dla: {0}", node["Naglowek"]["BilansLacznyDla"].FirstChild.Value);

                // Sprawdzamy poprawność jednostki
                if (this.AgrJednostkiID is Guid && SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)this.AgrJednostkiID).Kod.Equals(node["Naglowek"]["BilansLacznyDla"].FirstChild.Value))
                {
                    // Appended only when the codes match.
                    info = info + string.Format(" {0}", node["Naglowek"]["BilansLacznyDla"].FirstChild.Value);
                    result = true;
                    return true;
                }
                else
                {
                    result = false;
                    return false;
                }
            }
            // Reached only when the base check fails, with result still false.
            return result;
        }
        #endregion

        #region AKTYWA
        /// <summary>
        /// Funkcja służąca do wyliczania pól wyliczeniowych sumujących grupy w sekcji aktywów
        /// </summary>
        /// <param name="ap">Wartość pozycji poczatkowej z tabeli Aktywów</param>
        /// <param name="ak">Wartość pozycji końcowej z tabeli Aktywów</param>
        protected override void PrzeliczPolaWyliczenioweDlaAktywow(Hashtable ap, Hashtable ak)
        {
            // Chooses one of four formula sets by year: 2018 and later, 2012 to 2017, exactly
            // 2011, and all earlier years. Each set first sums leaf positions into subtotals, then
            // subtotals into section totals, so every parent reads freshly computed children.
            // Every key read must hold a boxed decimal; a missing key or another type throws on
            // the unboxing cast.
            if (Convert.ToInt16(Okres.Rok) >= 2018)
            {
                // B.III is the sum of seven positions, B.II of five and B.I of four.
                ap["B.III"] = (decimal)ap["B.III.1"] + (decimal)ap["B.III.2"] + (decimal)ap["B.III.3"] + (decimal)ap["B.III.4"] + (decimal)ap["B.III.5"] + (decimal)ap["B.III.6"] + (decimal)ap["B.III.7"];
                ap["B.II"] = (decimal)ap["B.II.1"] + (decimal)ap["B.II.2"] + (decimal)ap["B.II.3"] + (decimal)ap["B.II.4"] + (decimal)ap["B.II.5"];
                ap["B.I"] = (decimal)ap["B.I.1"] + (decimal)ap["B.I.2"] + (decimal)ap["B.I.3"] + (decimal)ap["B.I.4"];
                // Section B is summed only after B.I, B.II and B.III are updated above; moving
                // this line up would use stale subtotals. B.IV is read as given.
                ap["B"] = (decimal)ap["B.I"] + (decimal)ap["B.II"] + (decimal)ap["B.III"] + (decimal)ap["B.IV"];

                // The same formulas are applied to the closing values in ak.
                ak["B.III"] = (decimal)ak["B.III.1"] + (decimal)ak["B.III.2"] + (decimal)ak["B.III.3"] + (decimal)ak["B.III.4"] + (decimal)ak["B.III.5"] + (decimal)ak["B.III.6"] + (decimal)ak["B.III.7"];
                ak["B.II"] = (decimal)ak["B.II.1"] + (decimal)ak["B.II.2"] + (decimal)ak["B.II.3"] + (decimal)ak["B.II.4"] + (decimal)ak["B.II.5"];
                ak["B.I"] = (decimal)ak["B.I.1"] + (decimal)ak["B.I.2"] + (decimal)ak["B.I.3"] + (decimal)ak["B.I.4"];
                ak["B"] = (decimal)ak["B.I"] + (decimal)ak["B.II"] + (decimal)ak["B.III"] + (decimal)ak["B.IV"];

                ap["A.IV"] = (decimal)ap["A.IV.1"] + (decimal)ap["A.IV.2"] + (decimal)ap["A.IV.3"];
                // A.II.1 is computed before A.II, because A.II adds it. Example: A.II.1.1 to
                // A.II.1.5 of 1, 2, 3, 4 and 5 give A.II.1 = 15; with A.II.2 = 10 and A.II.3 = 0,
                // A.II = 25.
                ap["A.II.1"] = (decimal)ap["A.II.1.1"] + (decimal)ap["A.II.1.2"] + (decimal)ap["A.II.1.3"] + (decimal)ap["A.II.1.4"] + (decimal)ap["A.II.1.5"];
                ap["A.II"] = (decimal)ap["A.II.1"] + (decimal)ap["A.II.2"] + (decimal)ap["A.II.3"];
                // A.I, A.III and A.V are read as given; only A.II, A.II.1 and A.IV are derived on
                // this side.
                ap["A"] = (decimal)ap["A.I"] + (decimal)ap["A.II"] + (decimal)ap["A.III"] + (decimal)ap["A.IV"] + (decimal)ap["A.V"];
                ak["A.IV"] = (decimal)ak["A.IV.1"] + (decimal)ak["A.IV.2"] + (decimal)ak["A.IV.3"];
                ak["A.II.1"] = (decimal)ak["A.II.1.1"] + (decimal)ak["A.II.1.2"] + (decimal)ak["A.II.1.3"] + (decimal)ak["A.II.1.4"] + (decimal)ak["A.II.1.5"];
                ak["A.II"] = (decimal)ak["A.II.1"] + (decimal)ak["A.II.2"] + (decimal)ak["A.II.3"];
                ak["A"] = (decimal)ak["A.I"] + (decimal)ak["A.II"] + (decimal)ak["A.III"] + (decimal)ak["A.IV"] + (decimal)ak["A.V"];

                // For these years the grand total is A + B, stored under a key of one space.
                ap[" "] = (decimal)ap["A"] + (decimal)ap["B"];
                ak[" "] = (decimal)ak["A"] + (decimal)ak["B"];

                //Do wierszy wpisujemy sumy


                DataRow rowA = this.DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'A'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                // Each derived total goes to the aktywa row (table 0) with the matching symbol:
                // opening value into P and closing value into K. Select(...)[0] expects the row to
                // exist; a missing symbol throws IndexOutOfRangeException.
                rowA[NameFactory.sb_BilansAktywa.P] = ap["A"];
                rowA[NameFactory.sb_BilansAktywa.K] = ak["A"];

                DataRow rowAII = this.DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'A.II'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowAII[NameFactory.sb_BilansAktywa.P] = ap["A.II"];
                rowAII[NameFactory.sb_BilansAktywa.K] = ak["A.II"];

                // A.II.1 has its own row and is written back like the section totals.
                DataRow rowAII1 = this.DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'A.II.1'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];

                rowAII1[NameFactory.sb_BilansAktywa.P] = ap["A.II.1"];
                rowAII1[NameFactory.sb_BilansAktywa.K] = ak["A.II.1"];

                DataRow rowAIV = this.DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'A.IV'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowAIV[NameFactory.sb_BilansAktywa.P] = ap["A.IV"];
                rowAIV[NameFactory.sb_BilansAktywa.K] = ak["A.IV"];

                DataRow rowB = this.DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'B'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowB[NameFactory.sb_BilansAktywa.P] = ap["B"];
                rowB[NameFactory.sb_BilansAktywa.K] = ak["B"];

                DataRow rowBI = this.DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'B.I'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowBI[NameFactory.sb_BilansAktywa.P] = ap["B.I"];
                rowBI[NameFactory.sb_BilansAktywa.K] = ak["B.I"];

                DataRow rowBII = this.DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'B.II'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowBII[NameFactory.sb_BilansAktywa.P] = ap["B.II"];
                rowBII[NameFactory.sb_BilansAktywa.K] = ak["B.II"];

                DataRow rowBIII = this.DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'B.III'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowBIII[NameFactory.sb_BilansAktywa.P] = ap["B.III"];
                rowBIII[NameFactory.sb_BilansAktywa.K] = ak["B.III"];

                DataRow rowAB = this.DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = ' '", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                // The grand total row is the one whose symbol is a single space.
                rowAB[NameFactory.sb_BilansAktywa.P] = ap[" "];
                rowAB[NameFactory.sb_BilansAktywa.K] = ak[" "];
            }
            else if (Convert.ToInt16(Okres.Rok) >= 2012 && Convert.ToInt16(Okres.Rok) < 2018)
            {
                // Repeats the 2018-and-later formulas line for line, so a change to one set must
                // be copied to the other.
                ap["B.III"] = (decimal)ap["B.III.1"] + (decimal)ap["B.III.2"] + (decimal)ap["B.III.3"] + (decimal)ap["B.III.4"] + (decimal)ap["B.III.5"] + (decimal)ap["B.III.6"] + (decimal)ap["B.III.7"];
                ap["B.II"] = (decimal)ap["B.II.1"] + (decimal)ap["B.II.2"] + (decimal)ap["B.II.3"] + (decimal)ap["B.II.4"] + (decimal)ap["B.II.5"];
                ap["B.I"] = (decimal)ap["B.I.1"] + (decimal)ap["B.I.2"] + (decimal)ap["B.I.3"] + (decimal)ap["B.I.4"];
                ap["B"] = (decimal)ap["B.I"] + (decimal)ap["B.II"] + (decimal)ap["B.III"] + (decimal)ap["B.IV"];

                ak["B.III"] = (decimal)ak["B.III.1"] + (decimal)ak["B.III.2"] + (decimal)ak["B.III.3"] + (decimal)ak["B.III.4"] + (decimal)ak["B.III.5"] + (decimal)ak["B.III.6"] + (decimal)ak["B.III.7"];
                ak["B.II"] = (decimal)ak["B.II.1"] + (decimal)ak["B.II.2"] + (decimal)ak["B.II.3"] + (decimal)ak["B.II.4"] + (decimal)ak["B.II.5"];
                ak["B.I"] = (decimal)ak["B.I.1"] + (decimal)ak["B.I.2"] + (decimal)ak["B.I.3"] + (decimal)ak["B.I.4"];
                ak["B"] = (decimal)ak["B.I"] + (decimal)ak["B.II"] + (decimal)ak["B.III"] + (decimal)ak["B.IV"];

                ap["A.IV"] = (decimal)ap["A.IV.1"] + (decimal)ap["A.IV.2"] + (decimal)ap["A.IV.3"];
                ap["A.II.1"] = (decimal)ap["A.II.1.1"] + (decimal)ap["A.II.1.2"] + (decimal)ap["A.II.1.3"] + (decimal)ap["A.II.1.4"] + (decimal)ap["A.II.1.5"];
                ap["A.II"] = (decimal)ap["A.II.1"] + (decimal)ap["A.II.2"] + (decimal)ap["A.II.3"];
                ap["A"] = (decimal)ap["A.I"] + (decimal)ap["A.II"] + (decimal)ap["A.III"] + (decimal)ap["A.IV"] + (decimal)ap["A.V"];
                ak["A.IV"] = (decimal)ak["A.IV.1"] + (decimal)ak["A.IV.2"] + (decimal)ak["A.IV.3"];
                ak["A.II.1"] = (decimal)ak["A.II.1.1"] + (decimal)ak["A.II.1.2"] + (decimal)ak["A.II.1.3"] + (decimal)ak["A.II.1.4"] + (decimal)ak["A.II.1.5"];
                ak["A.II"] = (decimal)ak["A.II.1"] + (decimal)ak["A.II.2"] + (decimal)ak["A.II.3"];
                ak["A"] = (decimal)ak["A.I"] + (decimal)ak["A.II"] + (decimal)ak["A.III"] + (decimal)ak["A.IV"] + (decimal)ak["A.V"];

                ap[" "] = (decimal)ap["A"] + (decimal)ap["B"];
                ak[" "] = (decimal)ak["A"] + (decimal)ak["B"];

                //Do wierszy wpisujemy sumy
                DataRow rowA = this.DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'A'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                // The rows written match the 2018 branch: A, A.II, A.II.1, A.IV, B, B.I, B.II,
                // B.III and the grand total.
                rowA[NameFactory.sb_BilansAktywa.P] = ap["A"];
                rowA[NameFactory.sb_BilansAktywa.K] = ak["A"];

                DataRow rowAII = this.DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'A.II'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowAII[NameFactory.sb_BilansAktywa.P] = ap["A.II"];
                rowAII[NameFactory.sb_BilansAktywa.K] = ak["A.II"];

                DataRow rowAII1 = this.DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'A.II.1'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];

                rowAII1[NameFactory.sb_BilansAktywa.P] = ap["A.II.1"];
                rowAII1[NameFactory.sb_BilansAktywa.K] = ak["A.II.1"];

                DataRow rowAIV = this.DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'A.IV'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowAIV[NameFactory.sb_BilansAktywa.P] = ap["A.IV"];
                rowAIV[NameFactory.sb_BilansAktywa.K] = ak["A.IV"];

                DataRow rowB = this.DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'B'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowB[NameFactory.sb_BilansAktywa.P] = ap["B"];
                rowB[NameFactory.sb_BilansAktywa.K] = ak["B"];

                DataRow rowBI = this.DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'B.I'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowBI[NameFactory.sb_BilansAktywa.P] = ap["B.I"];
                rowBI[NameFactory.sb_BilansAktywa.K] = ak["B.I"];

                DataRow rowBII = this.DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'B.II'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowBII[NameFactory.sb_BilansAktywa.P] = ap["B.II"];
                rowBII[NameFactory.sb_BilansAktywa.K] = ak["B.II"];

                DataRow rowBIII = this.DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'B.III'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowBIII[NameFactory.sb_BilansAktywa.P] = ap["B.III"];
                rowBIII[NameFactory.sb_BilansAktywa.K] = ak["B.III"];

                DataRow rowAB = this.DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = ' '", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowAB[NameFactory.sb_BilansAktywa.P] = ap[" "];
                rowAB[NameFactory.sb_BilansAktywa.K] = ak[" "];

            }
            else if (Convert.ToInt16(Okres.Rok) == 2011)
            {
                // 2011 uses deeper keys: B.III adds four positions named B.III.1.1 to B.III.1.4,
                // and section B also includes B.V.
                ap["B.III"] = (decimal)ap["B.III.1.1"] + (decimal)ap["B.III.1.2"] + (decimal)ap["B.III.1.3"] + (decimal)ap["B.III.1.4"];
                //---
                ap["B.II"] = (decimal)ap["B.II.1.1"] + (decimal)ap["B.II.1.2"] + (decimal)ap["B.II.1.3"] + (decimal)ap["B.II.1.4"]
                                + (decimal)ap["B.II.1.5"];
                //---
                ap["B.I"] = (decimal)ap["B.I.1.1"] + (decimal)ap["B.I.1.2"] + (decimal)ap["B.I.1.3"] + (decimal)ap["B.I.1.4"];
                //---
                ap["B"] = (decimal)ap["B.I"] + (decimal)ap["B.II"] + (decimal)ap["B.III"] + (decimal)ap["B.IV"] + (decimal)ap["B.V"];
                #region nowe
                // Closing values follow the same formulas as the opening values above.
                ak["B.III"] = (decimal)ak["B.III.1.1"] + (decimal)ak["B.III.1.2"] + (decimal)ak["B.III.1.3"] + (decimal)ak["B.III.1.4"];
                //---
                ak["B.II"] = (decimal)ak["B.II.1.1"] + (decimal)ak["B.II.1.2"] + (decimal)ak["B.II.1.3"] + (decimal)ak["B.II.1.4"]
                                + (decimal)ak["B.II.1.5"];
                //---
                ak["B.I"] = (decimal)ak["B.I.1.1"] + (decimal)ak["B.I.1.2"] + (decimal)ak["B.I.1.3"] + (decimal)ak["B.I.1.4"];
                //---
                ak["B"] = (decimal)ak["B.I"] + (decimal)ak["B.II"] + (decimal)ak["B.III"] + (decimal)ak["B.IV"] + (decimal)ak["B.V"];
                #endregion nowe
                //---
                ap["A.IV"] = (decimal)ap["A.IV.1.1"] + (decimal)ap["A.IV.1.2"] + (decimal)ap["A.IV.1.3"];
                //----
                ap["A.II.1"] = (decimal)ap["A.II.1.1"] + (decimal)ap["A.II.1.2"] + (decimal)ap["A.II.1.3"] + (decimal)ap["A.II.1.4"]
                                + (decimal)ap["A.II.1.5"];
                //---
                ap["A.II"] = (decimal)ap["A.II.1"] + (decimal)ap["A.II.2"] + (decimal)ap["A.II.3"];
                //---
                ap["A"] = (decimal)ap["A.I"] + (decimal)ap["A.II"] + (decimal)ap["A.III"] + (decimal)ap["A.IV"] + (decimal)ap["A.V"];
                #region nowe
                //---
                ak["A.IV"] = (decimal)ak["A.IV.1.1"] + (decimal)ak["A.IV.1.2"] + (decimal)ak["A.IV.1.3"];
                //----
                ak["A.II.1"] = (decimal)ak["A.II.1.1"] + (decimal)ak["A.II.1.2"] + (decimal)ak["A.II.1.3"] + (decimal)ak["A.II.1.4"]
                                + (decimal)ak["A.II.1.5"];
                //---
                ak["A.II"] = (decimal)ak["A.II.1"] + (decimal)ak["A.II.2"] + (decimal)ak["A.II.3"];
                //---
                ak["A"] = (decimal)ak["A.I"] + (decimal)ak["A.II"] + (decimal)ak["A.III"] + (decimal)ak["A.IV"] + (decimal)ak["A.V"];
                #endregion nowe
                //---
                ap[" "] = (decimal)ap["A"] + (decimal)ap["B"] + (decimal)ap["C"];
                //---
                ak[" "] = (decimal)ak["A"] + (decimal)ak["B"] + (decimal)ak["C"];

                //Do wierszy wpisujemy sumy
                DataRow rowA = this.DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'A'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                // For 2011 the grand total is A + B + C, with C read as given. The same nine rows
                // are written as in the newer branches, though the source keys differ.
                rowA[NameFactory.sb_BilansAktywa.P] = ap["A"];
                rowA[NameFactory.sb_BilansAktywa.K] = ak["A"];

                DataRow rowAII = this.DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'A.II'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowAII[NameFactory.sb_BilansAktywa.P] = ap["A.II"];
                rowAII[NameFactory.sb_BilansAktywa.K] = ak["A.II"];

                DataRow rowAII1 = this.DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'A.II.1'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];

                rowAII1[NameFactory.sb_BilansAktywa.P] = ap["A.II.1"];
                rowAII1[NameFactory.sb_BilansAktywa.K] = ak["A.II.1"];

                DataRow rowAIV = this.DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'A.IV'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowAIV[NameFactory.sb_BilansAktywa.P] = ap["A.IV"];
                rowAIV[NameFactory.sb_BilansAktywa.K] = ak["A.IV"];

                DataRow rowB = this.DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'B'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowB[NameFactory.sb_BilansAktywa.P] = ap["B"];
                rowB[NameFactory.sb_BilansAktywa.K] = ak["B"];

                DataRow rowBI = this.DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'B.I'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowBI[NameFactory.sb_BilansAktywa.P] = ap["B.I"];
                rowBI[NameFactory.sb_BilansAktywa.K] = ak["B.I"];

                DataRow rowBII = this.DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'B.II'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowBII[NameFactory.sb_BilansAktywa.P] = ap["B.II"];
                rowBII[NameFactory.sb_BilansAktywa.K] = ak["B.II"];

                DataRow rowBIII = this.DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'B.III'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowBIII[NameFactory.sb_BilansAktywa.P] = ap["B.III"];
                rowBIII[NameFactory.sb_BilansAktywa.K] = ak["B.III"];

                DataRow rowAB = this.DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = ' '", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowAB[NameFactory.sb_BilansAktywa.P] = ap[" "];
                rowAB[NameFactory.sb_BilansAktywa.K] = ak[" "];
            }
            else
            {
                // Years before 2011 match 2011, except that B.III sums only three positions,
                // B.III.1.1 to B.III.1.3.
                ap["B.III"] = (decimal)ap["B.III.1.1"] + (decimal)ap["B.III.1.2"] + (decimal)ap["B.III.1.3"];
                ///---
                ap["B.II"] = (decimal)ap["B.II.1.1"] + (decimal)ap["B.II.1.2"] + (decimal)ap["B.II.1.3"] + (decimal)ap["B.II.1.4"]
                                + (decimal)ap["B.II.1.5"];
                //---
                ap["B.I"] = (decimal)ap["B.I.1.1"] + (decimal)ap["B.I.1.2"] + (decimal)ap["B.I.1.3"] + (decimal)ap["B.I.1.4"];
                //---
                ap["B"] = (decimal)ap["B.I"] + (decimal)ap["B.II"] + (decimal)ap["B.III"] + (decimal)ap["B.IV"] + (decimal)ap["B.V"];
                #region nowe
                // Closing values use the same three-position B.III.
                ak["B.III"] = (decimal)ak["B.III.1.1"] + (decimal)ak["B.III.1.2"] + (decimal)ak["B.III.1.3"];
                ///---
                ak["B.II"] = (decimal)ak["B.II.1.1"] + (decimal)ak["B.II.1.2"] + (decimal)ak["B.II.1.3"] + (decimal)ak["B.II.1.4"]
                                + (decimal)ak["B.II.1.5"];
                //---
                ak["B.I"] = (decimal)ak["B.I.1.1"] + (decimal)ak["B.I.1.2"] + (decimal)ak["B.I.1.3"] + (decimal)ak["B.I.1.4"];
                //---
                ak["B"] = (decimal)ak["B.I"] + (decimal)ak["B.II"] + (decimal)ak["B.III"] + (decimal)ak["B.IV"] + (decimal)ak["B.V"];
                #endregion nowe

                //---
                ap["A.IV"] = (decimal)ap["A.IV.1.1"] + (decimal)ap["A.IV.1.2"] + (decimal)ap["A.IV.1.3"];
                //----
                ap["A.II.1"] = (decimal)ap["A.II.1.1"] + (decimal)ap["A.II.1.2"] + (decimal)ap["A.II.1.3"] + (decimal)ap["A.II.1.4"]
                                + (decimal)ap["A.II.1.5"];
                //---
                ap["A.II"] = (decimal)ap["A.II.1"] + (decimal)ap["A.II.2"] + (decimal)ap["A.II.3"];
                //---
                ap["A"] = (decimal)ap["A.I"] + (decimal)ap["A.II"] + (decimal)ap["A.III"] + (decimal)ap["A.IV"] + (decimal)ap["A.V"];
                #region nowe
                //---
                ak["A.IV"] = (decimal)ak["A.IV.1.1"] + (decimal)ak["A.IV.1.2"] + (decimal)ak["A.IV.1.3"];
                //----
                ak["A.II.1"] = (decimal)ak["A.II.1.1"] + (decimal)ak["A.II.1.2"] + (decimal)ak["A.II.1.3"] + (decimal)ak["A.II.1.4"]
                                + (decimal)ak["A.II.1.5"];
                //---
                ak["A.II"] = (decimal)ak["A.II.1"] + (decimal)ak["A.II.2"] + (decimal)ak["A.II.3"];
                //---
                ak["A"] = (decimal)ak["A.I"] + (decimal)ak["A.II"] + (decimal)ak["A.III"] + (decimal)ak["A.IV"] + (decimal)ak["A.V"];
                #endregion nowe
                //---
                ap[" "] = (decimal)ap["A"] + (decimal)ap["B"] + (decimal)ap["C"];
                //---
                ak[" "] = (decimal)ak["A"] + (decimal)ak["B"] + (decimal)ak["C"];

                //Do wierszy wpisujemy sumy
                DataRow rowA = this.DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'A'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                // The same nine rows are updated as in the other branches, with the grand total
                // again A + B + C.
                rowA[NameFactory.sb_BilansAktywa.P] = ap["A"];
                rowA[NameFactory.sb_BilansAktywa.K] = ak["A"];

                DataRow rowAII = this.DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'A.II'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowAII[NameFactory.sb_BilansAktywa.P] = ap["A.II"];
                rowAII[NameFactory.sb_BilansAktywa.K] = ak["A.II"];

                DataRow rowAII1 = this.DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'A.II.1'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];

                rowAII1[NameFactory.sb_BilansAktywa.P] = ap["A.II.1"];
                rowAII1[NameFactory.sb_BilansAktywa.K] = ak["A.II.1"];

                DataRow rowAIV = this.DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'A.IV'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowAIV[NameFactory.sb_BilansAktywa.P] = ap["A.IV"];
                rowAIV[NameFactory.sb_BilansAktywa.K] = ak["A.IV"];

                DataRow rowB = this.DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'B'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowB[NameFactory.sb_BilansAktywa.P] = ap["B"];
                rowB[NameFactory.sb_BilansAktywa.K] = ak["B"];

                DataRow rowBI = this.DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'B.I'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowBI[NameFactory.sb_BilansAktywa.P] = ap["B.I"];
                rowBI[NameFactory.sb_BilansAktywa.K] = ak["B.I"];

                DataRow rowBII = this.DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'B.II'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowBII[NameFactory.sb_BilansAktywa.P] = ap["B.II"];
                rowBII[NameFactory.sb_BilansAktywa.K] = ak["B.II"];

                DataRow rowBIII = this.DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'B.III'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowBIII[NameFactory.sb_BilansAktywa.P] = ap["B.III"];
                rowBIII[NameFactory.sb_BilansAktywa.K] = ak["B.III"];

                DataRow rowAB = this.DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = ' '", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowAB[NameFactory.sb_BilansAktywa.P] = ap[" "];
                rowAB[NameFactory.sb_BilansAktywa.K] = ak[" "];
            }
        }
        #endregion

        #region PASYWA
        /// <summary>
        /// Funkcja służąca do wyliczania pól wyliczeniowych sumujących grupy w sekcji pasywów
        /// </summary>
        /// <param name="pp">Wartość pozycji poczatkowej z tabeli Pasywów</param>
        /// <param name="pk">Wartość pozycji końcowej z tabeli Pasywów</param>
        protected override void PrzeliczPolaWyliczenioweDlaPasywow(Hashtable pp, Hashtable pk)
        {
            // Uses the same four year ranges as the aktywa side, but the derived sections differ
            // by range. From 2018 the method derives A and D, for 2012 to 2017 A, C, D and E, and
            // for 2011 A, D and E. Earlier years also derive B. Subtotals are always computed
            // before the totals that add them.
            if (Convert.ToInt16(Okres.Rok) >= 2018)
            {
                // D.II.8 is summed first, because D.II adds it as its eighth part, and D.II then
                // feeds D. Example: D.II.8.1 = 3 and D.II.8.2 = 4 give D.II.8 = 7; with D.II.1 to
                // D.II.7 all equal to 1, D.II = 14.
                pp["D.II.8"] = (decimal)pp["D.II.8.1"] + (decimal)pp["D.II.8.2"];
                pp["D.II"] = (decimal)pp["D.II.1"] + (decimal)pp["D.II.2"] + (decimal)pp["D.II.3"] + (decimal)pp["D.II.4"] + (decimal)pp["D.II.5"] + (decimal)pp["D.II.6"] + (decimal)pp["D.II.7"] + (decimal)pp["D.II.8"];
                pp["D"] = (decimal)pp["D.I"] + (decimal)pp["D.II"] + (decimal)pp["D.III"] + (decimal)pp["D.IV"];

                // A.II adds two positions; A adds A.I to A.IV, with A.I, A.III and A.IV read as
                // given.
                pp["A.II"] = (decimal)pp["A.II.1"] + (decimal)pp["A.II.2"];
                pp["A"] = (decimal)pp["A.I"] + (decimal)pp["A.II"] + (decimal)pp["A.III"] + (decimal)pp["A.IV"];

                #region nowe
                // The same formulas are applied to the closing values in pk.
                pk["D.II.8"] = (decimal)pk["D.II.8.1"] + (decimal)pk["D.II.8.2"];
                pk["D.II"] = (decimal)pk["D.II.1"] + (decimal)pk["D.II.2"] + (decimal)pk["D.II.3"] + (decimal)pk["D.II.4"] + (decimal)pk["D.II.5"] + (decimal)pk["D.II.6"] + (decimal)pk["D.II.7"] + (decimal)pk["D.II.8"];
                pk["D"] = (decimal)pk["D.I"] + (decimal)pk["D.II"] + (decimal)pk["D.III"] + (decimal)pk["D.IV"];

                pk["A.II"] = (decimal)pk["A.II.1"] + (decimal)pk["A.II.2"];
                pk["A"] = (decimal)pk["A.I"] + (decimal)pk["A.II"] + (decimal)pk["A.III"] + (decimal)pk["A.IV"];
                #endregion nowe

                // From 2018 the grand total covers four sections, A to D; B and C are read as
                // given.
                pp[" "] = (decimal)pp["A"] + (decimal)pp["B"] + (decimal)pp["C"] + (decimal)pp["D"];
                pk[" "] = (decimal)pk["A"] + (decimal)pk["B"] + (decimal)pk["C"] + (decimal)pk["D"];

                //Do wierszy wpisujemy sumy
                DataRow rowA = this.DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0} = 'A'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                // Results go to the pasywa table (table 1): opening value into P and closing value
                // into K. Each symbol must exist in that table, or the [0] index throws.
                rowA[NameFactory.sb_BilansPasywa.P] = pp["A"];
                rowA[NameFactory.sb_BilansPasywa.K] = pk["A"];

                DataRow rowAII = this.DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0} = 'A.II'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowAII[NameFactory.sb_BilansPasywa.P] = pp["A.II"];
                rowAII[NameFactory.sb_BilansPasywa.K] = pk["A.II"];

                DataRow rowD = this.DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0} = 'D'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowD[NameFactory.sb_BilansPasywa.P] = pp["D"];
                rowD[NameFactory.sb_BilansPasywa.K] = pk["D"];

                DataRow rowDII = this.DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0} = 'D.II'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowDII[NameFactory.sb_BilansPasywa.P] = pp["D.II"];
                rowDII[NameFactory.sb_BilansPasywa.K] = pk["D.II"];

                // D.II.8 has its own row in this layout and is written back like the section
                // totals.
                DataRow rowDII8 = this.DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0} = 'D.II.8'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowDII8[NameFactory.sb_BilansPasywa.P] = pp["D.II.8"];
                rowDII8[NameFactory.sb_BilansPasywa.K] = pk["D.II.8"];

                DataRow rowAB = this.DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0} = ' '", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowAB[NameFactory.sb_BilansPasywa.P] = pp[" "];
                rowAB[NameFactory.sb_BilansPasywa.K] = pk[" "];

            }
            else if (Convert.ToInt16(Okres.Rok) >= 2012 && Convert.ToInt16(Okres.Rok) < 2018)
            {
                // For 2012 to 2017 there are five sections. E is built from two parts, C.II from
                // seven and C from C.I, C.II and C.III. A is built from five parts, A.I to A.V.
                pp["E"] = (decimal)pp["E.I"] + (decimal)pp["E.II"];
                pp["C.II"] = (decimal)pp["C.II.1"] + (decimal)pp["C.II.2"] + (decimal)pp["C.II.3"] + (decimal)pp["C.II.4"]
                                + (decimal)pp["C.II.5"] + (decimal)pp["C.II.6"] + (decimal)pp["C.II.7"];
                //---
                pp["C"] = (decimal)pp["C.I"] + (decimal)pp["C.II"] + (decimal)pp["C.III"];
                // Here D sums D.1 and D.2, a key pattern not used for D in the other ranges.
                pp["D"] = (decimal)pp["D.1"] + (decimal)pp["D.2"];
                pp["A.II"] = (decimal)pp["A.II.1"] + (decimal)pp["A.II.2"];
                pp["A"] = (decimal)pp["A.I"] + (decimal)pp["A.II"] + (decimal)pp["A.III"] + (decimal)pp["A.IV"] + (decimal)pp["A.V"];
                #region nowe
                // The closing values in pk use the same formulas.
                pk["E"] = (decimal)pk["E.I"] + (decimal)pk["E.II"];
                pk["C.II"] = (decimal)pk["C.II.1"] + (decimal)pk["C.II.2"] + (decimal)pk["C.II.3"] + (decimal)pk["C.II.4"]
                                + (decimal)pk["C.II.5"] + (decimal)pk["C.II.6"] + (decimal)pk["C.II.7"];
                //---
                pk["C"] = (decimal)pk["C.I"] + (decimal)pk["C.II"] + (decimal)pk["C.III"];
                pk["D"] = (decimal)pk["D.1"] + (decimal)pk["D.2"];
                pk["A.II"] = (decimal)pk["A.II.1"] + (decimal)pk["A.II.2"];
                pk["A"] = (decimal)pk["A.I"] + (decimal)pk["A.II"] + (decimal)pk["A.III"] + (decimal)pk["A.IV"] + (decimal)pk["A.V"];
                #endregion nowe

                // The grand total is A + B + C + D + E; B is read as given.
                pp[" "] = (decimal)pp["A"] + (decimal)pp["B"] + (decimal)pp["C"] + (decimal)pp["D"] + (decimal)pp["E"];
                pk[" "] = (decimal)pk["A"] + (decimal)pk["B"] + (decimal)pk["C"] + (decimal)pk["D"] + (decimal)pk["E"];

                //Do wierszy wpisujemy sumy
                DataRow rowA = this.DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0} = 'A'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowA[NameFactory.sb_BilansPasywa.P] = pp["A"];
                rowA[NameFactory.sb_BilansPasywa.K] = pk["A"];

                DataRow rowAII = this.DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0} = 'A.II'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowAII[NameFactory.sb_BilansPasywa.P] = pp["A.II"];
                rowAII[NameFactory.sb_BilansPasywa.K] = pk["A.II"];

                DataRow rowD = this.DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0} = 'D'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowD[NameFactory.sb_BilansPasywa.P] = pp["D"];
                rowD[NameFactory.sb_BilansPasywa.K] = pk["D"];

                // Only this range writes the C and C.II rows.
                DataRow rowC = this.DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0} = 'C'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowC[NameFactory.sb_BilansPasywa.P] = pp["C"];
                rowC[NameFactory.sb_BilansPasywa.K] = pk["C"];

                DataRow rowCII = this.DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0} = 'C.II'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowCII[NameFactory.sb_BilansPasywa.P] = pp["C.II"];
                rowCII[NameFactory.sb_BilansPasywa.K] = pk["C.II"];

                DataRow rowE = this.DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0} = 'E'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowE[NameFactory.sb_BilansPasywa.P] = pp["E"];
                rowE[NameFactory.sb_BilansPasywa.K] = pk["E"];

                DataRow rowAB = this.DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0} = ' '", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowAB[NameFactory.sb_BilansPasywa.P] = pp[" "];
                rowAB[NameFactory.sb_BilansPasywa.K] = pk[" "];

            }
            else if (Convert.ToInt16(Okres.Rok) == 2011)
            {
                //E.I + E.II => E
                pp["E"] = (decimal)pp["E.I"] + (decimal)pp["E.II"];
                //-----
                pp["D.II"] = (decimal)pp["D.II.1.1"] + (decimal)pp["D.II.1.2"];
                ///---
                pp["D.I"] = (decimal)pp["D.I.1.1"] + (decimal)pp["D.I.1.2"] + (decimal)pp["D.I.1.3"] + (decimal)pp["D.I.1.4"]
                                + (decimal)pp["D.I.1.5"] + (decimal)pp["D.I.1.6"] + (decimal)pp["D.I.1.7"] + (decimal)pp["D.I.1.8"];
                //---
                pp["D"] = (decimal)pp["D.I"] + (decimal)pp["D.II"];
                //----
                pp["A.II"] = (decimal)pp["A.II.1.1"] + (decimal)pp["A.II.1.2"];
                //---
                pp["A"] = (decimal)pp["A.I"] + (decimal)pp["A.II"] + (decimal)pp["A.III"] + (decimal)pp["A.IV"] + (decimal)pp["A.V"];
                #region nowe
                // In 2011, E sums E.I and E.II, D.II sums two positions and D.I sums eight,
                // D.I.1.1 to D.I.1.8. D then adds D.I and D.II, and A sums A.I to A.V.
                pk["E"] = (decimal)pk["E.I"] + (decimal)pk["E.II"];
                //-----
                pk["D.II"] = (decimal)pk["D.II.1.1"] + (decimal)pk["D.II.1.2"];
                ///---
                pk["D.I"] = (decimal)pk["D.I.1.1"] + (decimal)pk["D.I.1.2"] + (decimal)pk["D.I.1.3"] + (decimal)pk["D.I.1.4"]
                                + (decimal)pk["D.I.1.5"] + (decimal)pk["D.I.1.6"] + (decimal)pk["D.I.1.7"] + (decimal)pk["D.I.1.8"];
                //---
                pk["D"] = (decimal)pk["D.I"] + (decimal)pk["D.II"];
                //----
                pk["A.II"] = (decimal)pk["A.II.1.1"] + (decimal)pk["A.II.1.2"];
                //---
                pk["A"] = (decimal)pk["A.I"] + (decimal)pk["A.II"] + (decimal)pk["A.III"] + (decimal)pk["A.IV"] + (decimal)pk["A.V"];
                #endregion nowe
                // The 2011 grand total covers six sections, A to F, with B, C and F read as given.
                pp[" "] = (decimal)pp["A"] + (decimal)pp["B"] + (decimal)pp["C"] + (decimal)pp["D"] + (decimal)pp["E"] + (decimal)pp["F"];
                pk[" "] = (decimal)pk["A"] + (decimal)pk["B"] + (decimal)pk["C"] + (decimal)pk["D"] + (decimal)pk["E"] + (decimal)pk["F"];

                //Do wierszy wpisujemy sumy
                DataRow rowA = this.DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0} = 'A'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowA[NameFactory.sb_BilansPasywa.P] = pp["A"];
                rowA[NameFactory.sb_BilansPasywa.K] = pk["A"];

                DataRow rowAII = this.DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0} = 'A.II'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowAII[NameFactory.sb_BilansPasywa.P] = pp["A.II"];
                rowAII[NameFactory.sb_BilansPasywa.K] = pk["A.II"];

                DataRow rowD = this.DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0} = 'D'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowD[NameFactory.sb_BilansPasywa.P] = pp["D"];
                rowD[NameFactory.sb_BilansPasywa.K] = pk["D"];

                // In 2011 D.I and D.II are written as separate rows, besides A, A.II, D, E and the
                // grand total.
                DataRow rowDI = this.DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0} = 'D.I'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowDI[NameFactory.sb_BilansPasywa.P] = pp["D.I"];
                rowDI[NameFactory.sb_BilansPasywa.K] = pk["D.I"];

                DataRow rowDII = this.DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0} = 'D.II'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowDII[NameFactory.sb_BilansPasywa.P] = pp["D.II"];
                rowDII[NameFactory.sb_BilansPasywa.K] = pk["D.II"];

                DataRow rowE = this.DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0} = 'E'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowE[NameFactory.sb_BilansPasywa.P] = pp["E"];
                rowE[NameFactory.sb_BilansPasywa.K] = pk["E"];

                DataRow rowAB = this.DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0} = ' '", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowAB[NameFactory.sb_BilansPasywa.P] = pp[" "];
                rowAB[NameFactory.sb_BilansPasywa.K] = pk[" "];


            }
            else
            {
                //E.I + E.II => E
                pp["E"] = (decimal)pp["E.I"] + (decimal)pp["E.II"];
                //-----
                pp["D.II"] = (decimal)pp["D.II.1.1"] + (decimal)pp["D.II.1.2"];
                ///---
                pp["D.I"] = (decimal)pp["D.I.1.1"] + (decimal)pp["D.I.1.2"] + (decimal)pp["D.I.1.3"] + (decimal)pp["D.I.1.4"]
                                + (decimal)pp["D.I.1.5"] + (decimal)pp["D.I.1.6"] + (decimal)pp["D.I.1.7"] + (decimal)pp["D.I.1.8"];
                //---
                pp["D"] = (decimal)pp["D.I"] + (decimal)pp["D.II"];
                //---
                pp["B"] = (decimal)pp["B.1.1"] + (decimal)pp["B.1.2"] + (decimal)pp["B.1.3"] + (decimal)pp["B.1.4"] +
                   (decimal)pp["B.1.5"] + (decimal)pp["B.1.6"] + (decimal)pp["B.1.7"];
                //---
                pp["A.II"] = (decimal)pp["A.II.1.1"] + (decimal)pp["A.II.1.2"];
                //---
                pp["A"] = (decimal)pp["A.I"] + (decimal)pp["A.II"] + (decimal)pp["A.III"] + (decimal)pp["A.IV"] + (decimal)pp["A.V"] + (decimal)pp["A.VI"];
                #region nowe
                // Before 2011, B is also derived from B.1.1 to B.1.7, and A includes a sixth part,
                // A.VI. The other pasywa formulas match 2011.
                pk["E"] = (decimal)pk["E.I"] + (decimal)pk["E.II"];
                //-----
                pk["D.II"] = (decimal)pk["D.II.1.1"] + (decimal)pk["D.II.1.2"];
                ///---
                pk["D.I"] = (decimal)pk["D.I.1.1"] + (decimal)pk["D.I.1.2"] + (decimal)pk["D.I.1.3"] + (decimal)pk["D.I.1.4"]
                                + (decimal)pk["D.I.1.5"] + (decimal)pk["D.I.1.6"] + (decimal)pk["D.I.1.7"] + (decimal)pk["D.I.1.8"];
                //---
                pk["D"] = (decimal)pk["D.I"] + (decimal)pk["D.II"];
                //---
                pk["B"] = (decimal)pk["B.1.1"] + (decimal)pk["B.1.2"] + (decimal)pk["B.1.3"] + (decimal)pk["B.1.4"] +
                   (decimal)pk["B.1.5"] + (decimal)pk["B.1.6"] + (decimal)pk["B.1.7"];
                //---
                pk["A.II"] = (decimal)pk["A.II.1.1"] + (decimal)pk["A.II.1.2"];
                //---
                pk["A"] = (decimal)pk["A.I"] + (decimal)pk["A.II"] + (decimal)pk["A.III"] + (decimal)pk["A.IV"] + (decimal)pk["A.V"] + (decimal)pk["A.VI"];
                #endregion nowe

                // The grand total again covers A to F, now with B computed rather than read.
                pp[" "] = (decimal)pp["A"] + (decimal)pp["B"] + (decimal)pp["C"] + (decimal)pp["D"] + (decimal)pp["E"] + (decimal)pp["F"];
                pk[" "] = (decimal)pk["A"] + (decimal)pk["B"] + (decimal)pk["C"] + (decimal)pk["D"] + (decimal)pk["E"] + (decimal)pk["F"];

                //Do wierszy wpisujemy wartosc komórek wyliczeniowych
                DataRow rowA = this.DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0} = 'A'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowA[NameFactory.sb_BilansPasywa.P] = pp["A"];
                rowA[NameFactory.sb_BilansPasywa.K] = pk["A"];

                DataRow rowAII = this.DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0} = 'A.II'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowAII[NameFactory.sb_BilansPasywa.P] = pp["A.II"];
                rowAII[NameFactory.sb_BilansPasywa.K] = pk["A.II"];

                // Only this range writes a derived value into row B.
                DataRow rowB = this.DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0} = 'B'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowB[NameFactory.sb_BilansPasywa.P] = pp["B"];
                rowB[NameFactory.sb_BilansPasywa.K] = pk["B"];

                DataRow rowD = this.DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0} = 'D'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowD[NameFactory.sb_BilansPasywa.P] = pp["D"];
                rowD[NameFactory.sb_BilansPasywa.K] = pk["D"];

                DataRow rowDI = this.DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0} = 'D.I'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowDI[NameFactory.sb_BilansPasywa.P] = pp["D.I"];
                rowDI[NameFactory.sb_BilansPasywa.K] = pk["D.I"];

                DataRow rowDII = this.DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0} = 'D.II'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowDII[NameFactory.sb_BilansPasywa.P] = pp["D.II"];
                rowDII[NameFactory.sb_BilansPasywa.K] = pk["D.II"];

                DataRow rowE = this.DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0} = 'E'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowE[NameFactory.sb_BilansPasywa.P] = pp["E"];
                rowE[NameFactory.sb_BilansPasywa.K] = pk["E"];

                DataRow rowAB = this.DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0} = ' '", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                rowAB[NameFactory.sb_BilansPasywa.P] = pp[" "];
                rowAB[NameFactory.sb_BilansPasywa.K] = pk[" "];
            }

        }
        #endregion PASYWA
    }
}
