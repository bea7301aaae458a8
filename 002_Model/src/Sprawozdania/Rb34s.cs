/*
 * Holds one Rb-34s report as a header plus five DataTables in DetailDataSourceList, indexed by the
 * DDSL constants: DochodyPozycje, DochodyPodsumowanie, WydatkiPozycje, WydatkiPodsumowanie and
 * Stan. The constructor builds the tables in that index order and only then attaches the row
 * handlers. Each handler detaches all handlers, completes the edited row's ID and symbols,
 * recomputes the calculated summary lines, starts online verification and then re-attaches them.
 * From the year 2020 on, the paragraph-group setting DostepneGrupyParagrafow adds the group to the
 * expense keys. That setting must match the value already stored for the year: validation checks
 * it, XML import enforces it, and saving can propagate it. XML export writes the five sections
 * that import reads back; import matches summary lines by Kod and Symbol and creates position rows
 * through the handlers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;
using Model.Common;
using Model.Administracja;

namespace Model.Sprawozdania
{
    /// <summary> 
    /// Sprawozdanie Rb-34s o dochodach i wydatkach klasyfikowanych wg paragrafów
    /// </summary>
    public class Rb34s : SprawozdanieGrupyParagrafow
    {
        /// <summary>
        /// Indices into DetailDataSourceList that hold only because the constructor adds the five
        /// detail sources in exactly this order, so any reordering there must be mirrored here. The
        /// switch statements and both summary recalculations find tables through these values, and
        /// an index outside them gets empty column lists.
        /// </summary>
        public const int DDSL_DOCHODY_POZYCJE = 0;
        public const int DDSL_DOCHODY_PODSUMOWANIE = 1;
        public const int DDSL_WYDATKI_POZYCJE = 2;
        public const int DDSL_WYDATKI_PODSUMOWANIE = 3;
        public const int DDSL_STAN = 4;

        /// <summary>
        /// Stored under extended property key "1" on the two position tables, index 0 and index 2,
        /// in the constructor; the summary and state tables get no such property.
        /// </summary>
        public const string KCSP_DDSL_DOCHODY_POZYCJE = "Rb-34spp";
        public const string KCSP_DDSL_WYDATKI_POZYCJE = "Rb-34spk";



        /// <summary>
        /// Dictionary view loaded once in the constructor from the dictionary state at
        /// StanSlownikaNaDzien; no other shown code assigns it.
        /// </summary>
        private DataView _rachunkiDochodowWlasnych;


        /// <summary>
        /// True when position rows may be edited. ItemsAllowEdit is always required, and from 2020
        /// on the paragraph-group choice must also be set. A 2021 report whose
        /// DostepneGrupyParagrafow is still DBNull stays locked until the choice is made, while a
        /// 2019 report depends on ItemsAllowEdit alone.
        /// </summary>
        public bool CzyDozwolonaEdycjaPozycji
        {
            get
            {
                if (CzyObslugaGrup)
                {
                    return ItemsAllowEdit && this.DostepneGrupyParagrafow != DBNull.Value;
                }
                else
                {
                    return this.ItemsAllowEdit;
                }
            }
        }


        /// <summary>
        /// Switches group handling on by the report year alone: Okres.Rok of 2020 or later gives
        /// true, and 2019 gives false. The key and grouping column lists, the group validation, the
        /// save-time update and the group rows built on import all branch on this value.
        /// </summary>
        public override bool CzyObslugaGrup
        {
            get
            {
                if ((int)this.Okres.Rok >= 2020)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Returned boxed as object. It is true only when the report is not ReadOnly and its
        /// Wersja, read as TypSprawozdaniaEnum, is sprawozdanieWlasne, so any other version keeps
        /// the group choice disabled even in an editable report.
        /// </summary>
        public override object DostepneGrupyParagrafowEnabled
        {
            get
            {
                return (!ReadOnly && (TypSprawozdaniaEnum)((object)Wersja) == Sprawozdanie.TypSprawozdaniaEnum.sprawozdanieWlasne);
            }
        }


        /// <summary>
        /// Zwraca ID TypuObiektuDoWeryfikacji dla tego sprawozdania - do uczytania mechanizmu weryfikacji
        /// </summary>
        public override Guid TypObiektuDoWeryfikacjiID
        {
            // Looks up the entry with code "rb34s" among objects subject to verification, resolved
            // against the dictionary at StanSlownikaNaDzien on every read.
            get
            {
                return SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.obiektyPodlegajaceWeryfikacji, "rb34s");
            }
        }
       

        #region CTOR i inne

        /// <summary>
        /// Tworzy nowy obiekt sprawozdania
        /// </summary>
        public Rb34s()
            : this(Guid.NewGuid())
        { }

        /// <summary>
        /// Tworzy nowy obiekt sprawozdania
        /// </summary>
        /// <param name="id">identyfikator obiektu</param>
        public Rb34s(Guid id)
            : this(id, new SprawozdanieParameters())
        { }

        /// <summary>
        /// Tworzy nowy obiekt sprawozdania
        /// </summary>
        /// <param name="id">identyfikator obiektu</param>
        /// <param name="sp">parametry formularza</param>
        public Rb34s(Guid id, SprawozdanieParameters sp)
            : base(id, sp) 
        {

            // Loaded once here, at the dictionary date in force when the constructor runs after
            // base(id, sp).
            _rachunkiDochodowWlasnych = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajSlownik(SlownikHelper.Kod.rachunkiDochodowWlanych);
            // The same _sprParameters collection is passed to every detail source built below.
            // spr_typ stays fixed, while spr_czesc is added and then overwritten between sources,
            // so the order of these blocks matters.
            _sprParameters.Add(new Velletec.Library.DbWrapper.SimpleParameter("spr_typ", "Rb-34s"));
            // Fills TypSpr only when it is still DBNull after the base constructor; this lookup
            // uses the dictionary without a date argument, unlike the lookup above.
            if (this.TypSpr == DBNull.Value)
                this.TypSpr = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-34s");

            // Needs the resolved TypSpr, so it must follow the fallback lookup; the Guid cast
            // throws if TypSpr is still DBNull.
            DodajKreatory((Guid)this.TypSpr);

            // Index 0 (DDSL_DOCHODY_POZYCJE) holds free-form position rows and is created before
            // spr_czesc is added to the shared parameters.
            DetailDataSourceList.Add(new DBWrapper.Sprawozdania.DetailDataSource(new DBWrapper.Sprawozdania.DBRb34sa1(), _sprParameters));
            DetailDataSourceList[0].DetailDataTable.TableName = "Rb-34s_DochodyPozycje";
            DetailDataSourceList[0].DetailDataTable.ExtendedProperties.Add("1", KCSP_DDSL_DOCHODY_POZYCJE);
           
            // ID and the classification columns accept DBNull because a row is inserted first and
            // completed afterwards. On Add the RowChanged handler assigns a new Guid to ID, and on
            // every edit it derives Dzial, Rozdzial, Paragraf and FinPar from the *_ID columns,
            // writing DBNull where an ID is missing.
            DetailDataSourceList[0].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb34sa1.ID].AllowDBNull = true;
            // New rows inherit this report's ID, which the relation added in StworzRelacje
            // requires of every child spr_ID.
            DetailDataSourceList[0].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb34sa1.spr_ID].DefaultValue = this.ID;
            DetailDataSourceList[0].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb34sa1.dz_ID].AllowDBNull = true;
            DetailDataSourceList[0].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb34sa1.Dzial].AllowDBNull = true;
            DetailDataSourceList[0].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb34sa1.roz_ID].AllowDBNull = true;
            DetailDataSourceList[0].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb34sa1.Rozdzial].AllowDBNull = true;
            DetailDataSourceList[0].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb34sa1.par_ID].AllowDBNull = true;
            DetailDataSourceList[0].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb34sa1.Paragraf].AllowDBNull = true;
            // Zero defaults let the recalculation, the export filter and the import read P and W
            // of a fresh row as numbers rather than DBNull.
            DetailDataSourceList[0].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb34sa1.P].DefaultValue = 0;
            DetailDataSourceList[0].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb34sa1.W].DefaultValue = 0;

            // spr_czesc is added only now, so the sources created from here on see it; it reads
            // "Rb-34sa2" while index 1 is built.
            _sprParameters.Add(new Velletec.Library.DbWrapper.SimpleParameter("spr_czesc", "Rb-34sa2"));
            // Index 1 (DDSL_DOCHODY_PODSUMOWANIE) holds fixed summary lines that the recalculation
            // and the import locate by Kod and Symbol.
            DetailDataSourceList.Add(new DBWrapper.Sprawozdania.DetailDataSource(new DBWrapper.Sprawozdania.DBRb34sa2(), _sprParameters, true));
            DetailDataSourceList[1].DetailDataTable.TableName = "Rb-34s_DochodyPodsumowanie";

            // Kod, Symbol and Opis are locked because rows of this table are found by Kod and
            // Symbol. Changing them would cut a line off from the recalculation and from import
            // matching.
            DetailDataSourceList[1].DetailDataTable.Columns[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Kod].ReadOnly = true;
            DetailDataSourceList[1].DetailDataTable.Columns[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
            DetailDataSourceList[1].DetailDataTable.Columns[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;

            DetailDataSourceList[1].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb34sa2.P].DefaultValue = 0;
            DetailDataSourceList[1].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb34sa2.W].DefaultValue = 0;

            // Rows whose Nowy column is 1 and that are still Unchanged get P and W forced to 0.
            // Nowy must hold a value convertible to int, and the assignment leaves such rows
            // Modified. No recalculation runs here, because the table handlers are attached only
            // at the end of the constructor.
            foreach (DataRow dRow in DetailDataSourceList[1].DetailDataTable.Rows)
            {
                if (Convert.ToInt32(dRow["Nowy"]) == 1 && dRow.RowState == DataRowState.Unchanged)
                {
                    dRow[DBWrapper.NameFactory.sb_Rb34sa2.P] = 0;
                    dRow[DBWrapper.NameFactory.sb_Rb34sa2.W] = 0;
                }
            }
           

            // Index 2 (DDSL_WYDATKI_POZYCJE) is built while spr_czesc still holds "Rb-34sa2"; the
            // value changes only afterwards, before index 3 is built.
            DetailDataSourceList.Add(new DBWrapper.Sprawozdania.DetailDataSource(new DBWrapper.Sprawozdania.DBRb34sb1(), _sprParameters));
            DetailDataSourceList[2].DetailDataTable.TableName = "Rb-34s_WydatkiPozycje";
            DetailDataSourceList[2].DetailDataTable.ExtendedProperties.Add("1", KCSP_DDSL_WYDATKI_POZYCJE);

            // Besides the columns the income positions have, gp_ID and Grupa may also be DBNull,
            // since a position may have no group. The group-level rows built on import leave
            // par_ID and fp_ID empty instead.
            DetailDataSourceList[2].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb34sb1.ID].AllowDBNull = true;
            DetailDataSourceList[2].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb34sb1.spr_ID].DefaultValue = this.ID;
            DetailDataSourceList[2].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb34sb1.dz_ID].AllowDBNull = true;
            DetailDataSourceList[2].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb34sb1.Dzial].AllowDBNull = true;
            DetailDataSourceList[2].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb34sb1.roz_ID].AllowDBNull = true;
            DetailDataSourceList[2].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb34sb1.Rozdzial].AllowDBNull = true;
            DetailDataSourceList[2].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb34sb1.par_ID].AllowDBNull = true;
            DetailDataSourceList[2].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb34sb1.Paragraf].AllowDBNull = true;
            DetailDataSourceList[2].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb34sb1.fp_ID].AllowDBNull = true;
            DetailDataSourceList[2].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb34sb1.FinPar].AllowDBNull = true;
            DetailDataSourceList[2].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb34sb1.gp_ID].AllowDBNull = true;
            DetailDataSourceList[2].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb34sb1.Grupa].AllowDBNull = true;
            DetailDataSourceList[2].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb34sb1.P].DefaultValue = 0;
            DetailDataSourceList[2].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb34sb1.W].DefaultValue = 0;


            // Overwrites the existing parameter rather than adding a second spr_czesc, so index 3
            // is created with "Rb-34sb2".
            _sprParameters["spr_czesc"].Value = "Rb-34sb2";
            DetailDataSourceList.Add(new DBWrapper.Sprawozdania.DetailDataSource(new DBWrapper.Sprawozdania.DBRb34sb2(), _sprParameters, true));
            DetailDataSourceList[3].DetailDataTable.TableName = "Rb-34s_WydatkiPodsumowanie";

            DetailDataSourceList[3].DetailDataTable.Columns[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Kod].ReadOnly = true;
            DetailDataSourceList[3].DetailDataTable.Columns[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
            DetailDataSourceList[3].DetailDataTable.Columns[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;

            DetailDataSourceList[3].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb34sb2.P].DefaultValue = 0;
            DetailDataSourceList[3].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb34sb2.W].DefaultValue = 0;

            // Same reset as for index 1, applied to the expense summary lines.
            foreach (DataRow dRow in DetailDataSourceList[3].DetailDataTable.Rows)
            {
                if (Convert.ToInt32(dRow["Nowy"]) == 1 && dRow.RowState == DataRowState.Unchanged)
                {
                    dRow[DBWrapper.NameFactory.sb_Rb34sb2.P] = 0;
                    dRow[DBWrapper.NameFactory.sb_Rb34sb2.W] = 0;
                }
            }

            // Index 4 (DDSL_STAN) uses columns P and K instead of P and W, and is created with
            // spr_czesc set to "Rb-34sc".
            _sprParameters["spr_czesc"].Value = "Rb-34sc";
            DetailDataSourceList.Add(new DBWrapper.Sprawozdania.DetailDataSource(new DBWrapper.Sprawozdania.DBRb34sc(), _sprParameters, true));
            DetailDataSourceList[4].DetailDataTable.TableName = "Rb-34s_Stan";

            DetailDataSourceList[4].DetailDataTable.Columns[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Kod].ReadOnly = true;
            DetailDataSourceList[4].DetailDataTable.Columns[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
            DetailDataSourceList[4].DetailDataTable.Columns[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;

            DetailDataSourceList[4].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb34sc.P].DefaultValue = 0;
            DetailDataSourceList[4].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb34sc.K].DefaultValue = 0;

            // Same reset for the state table, covering P and K.
            foreach (DataRow dRow in DetailDataSourceList[4].DetailDataTable.Rows)
            {
                if (Convert.ToInt32(dRow["Nowy"]) == 1 && dRow.RowState == DataRowState.Unchanged)
                {
                    dRow[DBWrapper.NameFactory.sb_Rb34sc.P] = 0;
                    dRow[DBWrapper.NameFactory.sb_Rb34sc.K] = 0;
                }
            }
            
            // Attached last so that none of the setup writes above fire the handlers; from here on
            // every row change in the five tables goes through them.
            PodepnijZdarzeniaTabel();

        }



        /// <summary>
        /// Appends DostepneGrupyParagrafow to the header written by the base, and only when the
        /// setting is set. The value is lowered because a boxed bool prints as "True" or "False",
        /// while XmlConvert.ToBoolean on import accepts only "true", "false", "1" or "0".
        /// </summary>
        protected override XmlWriter EksportXMLNaglowekSprawozdaniaEkstraInfo(XmlWriter xml)
        {
            xml = base.EksportXMLNaglowekSprawozdaniaEkstraInfo(xml);

            if (DostepneGrupyParagrafow != DBNull.Value)
            {
                xml.WriteElementString("DostepneGrupyParagrafow", this.DostepneGrupyParagrafow.ToString().ToLower());
            }

            return xml;
        }


        /// <summary>
        /// Returns a boxed bool only when the query yields exactly one value; zero or several
        /// results both give null, so callers see three states. Convert.ToInt16 throws
        /// OverflowException for a year outside the short range, and the cast throws if the single
        /// value is not a bool.
        /// </summary>
        public static object PodajSzczegolowoscWDanymRoku(Guid jst_ConstID, int rok)
        {
            List<object> result = new DBWrapper.Sprawozdania.DBSprawozdanie().PodajSzczegolowoscWDanymRokuJST(jst_ConstID, Convert.ToInt16(rok), "Rb-34s");
            if (result.Count == 1)
            {
                return (bool)result[0];
            }
            return null;
        }

        /// <summary>
        /// Follows the same three-state contract, but the query is keyed by a report ID instead of
        /// a unit. UzupelnijDaneSprawozdania and WeryfikujSzczegolowosc make the same database call
        /// directly.
        /// </summary>
        public static object PodajSzczegolowoscRb28sWDanymRokuSOLTENOR(int rok, Guid spr_ID)
        {
            List<object> result = new DBWrapper.Sprawozdania.DBSprawozdanie().PodajSzczegolowoscWDanymRokuSOLTENOR(Convert.ToInt16(rok), spr_ID, "Rb-34s");
            if (result.Count == 1)
            {
                return (bool)result[0];
            }
            return null;
        }

      
        protected override bool ZapiszDoBazy()
        {
            // When CzyUstalJednolitaSzczegolowoscPrzyZapisie is set, the group setting is first
            // aligned across the listed Rb-34s reports of the year. A false from
            // UstawJednolitaSzczegolowosc returns before the base save, so nothing of this report
            // is written.
            if (CzyUstalJednolitaSzczegolowoscPrzyZapisie)
            {
                DBWrapper.Sprawozdania.DBSprawozdanie dbManager = new DBWrapper.Sprawozdania.DBSprawozdanie();
                // The list is requested for Licencja.Instance.ConstID rather than this report's
                // JstConstId, with the year narrowed to short.
                List<object> listaRb34s = dbManager.PodajListeRb34sDoUjednolicenia(Licencja.Instance.ConstID, Convert.ToInt16(this.Okres.Rok));
                if (!UstawJednolitaSzczegolowosc(listaRb34s))
                    return false;
            }

            // The base save result is passed through unchanged.
            if (!base.ZapiszDoBazy())
                return false;
            
            return true;
        }

        /// <summary>
        /// After the base fills the report data, the method acts only from 2020 on. If the year
        /// already has exactly one stored group setting for this report ID and the literal type
        /// "Rb-34s", the stored report is reloaded and saved with that setting.
        /// </summary>
        protected override void UzupelnijDaneSprawozdania(DateTime stanNa, Guid jst_ID, DataRow drJednostka, SprawozdanieParameters sp, bool force = false)
        {
            base.UzupelnijDaneSprawozdania(stanNa, jst_ID, drJednostka, sp, force);

            if (CzyObslugaGrup)
            {
                List<object> resultGrDomy = new DBWrapper.Sprawozdania.DBSprawozdanie().PodajSzczegolowoscWDanymRokuSOLTENOR(Convert.ToInt16(this.Okres.Rok), this.ID, "Rb-34s");
                if (resultGrDomy.Count == 1)
                {
                    // Loads the stored report with action Podaj. Only a report that already exists
                    // (not IsNew) is updated, and the cast below requires it to be an Rb34s.
                    Sprawozdanie spr = Sprawozdanie._dzialajNaSprawozdaniu(stanNa, this.ID, (Guid)sp.TypSprawozdania_slo_ID, Sprawozdanie.rodzajAkcji.Podaj);
                    if (!spr.IsNew)
                    {
                        SubSystemFactory.Concrete.MakeSprawozdanieHelper(spr).UstawPotwierdzenie();
                        // WeakValidation makes WeryfikujSzczegolowosc skip its checks during
                        // ZapiszDane. PropagujSzczegolowoscPrzyZapisie is cleared so this save
                        // does not pass the value on again. The flag is reset once ZapiszDane
                        // returns.
                        spr.WeakValidation = true;
                        ((Rb34s)spr).DostepneGrupyParagrafow = (bool)resultGrDomy[0];
                        ((Rb34s)spr).PropagujSzczegolowoscPrzyZapisie = false;
                        spr.ZapiszDane();
                        spr.WeakValidation = false;
                    }
                }
            }

        }

        /// <summary>
        /// Clears ErrorList so only errors from this run count. It then runs the base checks, the
        /// group check and the status check in that order. The result depends only on whether
        /// ErrorList ends up non-empty, so every check can add its errors before the user gets one
        /// message.
        /// </summary>
        public override bool WeryfikujDane()
        {
            ErrorList.Clear();
            base.WeryfikujDane();
            WeryfikujSzczegolowosc();
            WeryfikujStatusy(false);
            
            if (ErrorList.Count > 0)
            {
                onErrorListChanged(this, new ErrorListChangedEventArgs(ErrorList));
                this.PoinformujUzytkownika("Nie można zapisać danych, ponieważ wystąpiły błędy", DomainDialog.MessageType.error);
                return false;
            }
            return true;
        }


        private void WeryfikujSzczegolowosc()
        {
            // Only strict validation of a saved report from 2020 on is checked; WeakValidation,
            // earlier years and new reports pass silently. A missing choice is an error. Otherwise
            // the choice must equal the single value stored for the year and report type, and zero
            // or several stored values impose nothing.
            if (!this.WeakValidation && this.CzyObslugaGrup && !IsNew)
            {
                if (DostepneGrupyParagrafow == DBNull.Value)
                {
                    string s = "Należy wybrać szczegółowość!";
                    ErrorList.Add(new Error(s, Common.ErrorTypes.Error, "DostepneGrupyParagrafow"));
                }
                else
                {
                    DBWrapper.Sprawozdania.DBSprawozdanie dbManager = new DBWrapper.Sprawozdania.DBSprawozdanie();
                    // The report type code comes from the dictionary entry for TypSpr, so this
                    // query is keyed by that code rather than the literal "Rb-34s" used in the
                    // other lookups.
                    List<object> resultGrDomy = dbManager.PodajSzczegolowoscWDanymRokuSOLTENOR(Convert.ToInt32(this.Okres.Rok), this.ID, Administracja.SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)this.TypSpr).Kod.ToString());
                    if (resultGrDomy.Count == 1)
                    {
                        if (DostepneGrupyParagrafow != DBNull.Value && (bool)DostepneGrupyParagrafow != (bool)resultGrDomy[0])
                        {
                            string s = "Wybrana szczegółowość jest niezgodna z ustaloną w poprzednich sprawozdaniach w tym roku!";
                            ErrorList.Add(new Error(s, Common.ErrorTypes.Error, "DostepneGrupyParagrafow"));
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Empties the report. Position rows are deleted, while the fixed summary and state lines
        /// are kept and zeroed, so their Kod and Symbol rows still exist for recalculation and
        /// import.
        /// </summary>
        public override void WyzerujDaneSprawozdania()
        {
            base.WyzerujDaneSprawozdania();

            // Iterates backwards because Delete removes a never-saved row from Rows at once, which
            // would shift later indices and skip rows in a forward loop. While the handlers are
            // attached, each delete recomputes the income summary lines.
            for (int i = DetailDataSourceList[0].DetailDataTable.Rows.Count - 1; i >= 0; i--)
            {
                DetailDataSourceList[0].DetailDataTable.Rows[i].Delete();
            }

            //wyzeruj wiersze sa2
            foreach (DataRow dRow in DetailDataSourceList[1].DetailDataTable.Rows)
            {
                // While the handlers are attached, each assignment runs the income recalculation.
                // With the positions already gone and the K/150 lines zeroed, the H and L/190
                // lines end at 0 as well.
                dRow[DBWrapper.NameFactory.sb_Rb34sa2.P] = 0;
                dRow[DBWrapper.NameFactory.sb_Rb34sa2.W] = 0;
            }

            // Same backward deletion for the expense positions, which includes any group-level
            // rows created on import.
            for (int i = DetailDataSourceList[2].DetailDataTable.Rows.Count - 1; i >= 0; i--)
            {
                DetailDataSourceList[2].DetailDataTable.Rows[i].Delete();
            }

            //wyzeruj wiersze sb2
            foreach (DataRow dRow in DetailDataSourceList[3].DetailDataTable.Rows)
            {
                // Zeroing these lines runs the expense recalculation the same way, so N and S/190
                // also end at 0.
                dRow[DBWrapper.NameFactory.sb_Rb34sb2.P] = 0;
                dRow[DBWrapper.NameFactory.sb_Rb34sb2.W] = 0;
            }

            //wyzeruj wiersze sc
            foreach (DataRow dRow in DetailDataSourceList[4].DetailDataTable.Rows)
            {
                // The state table has no calculated lines, so zeroing P and K here only reaches
                // its own handler, which normalises decimals and may start verification.
                dRow[DBWrapper.NameFactory.sb_Rb34sc.P] = 0;
                dRow[DBWrapper.NameFactory.sb_Rb34sc.K] = 0;
            }
        }

        /// <summary>
        /// Lists the columns that identify a row logically in each table: symbol columns for
        /// positions, and Kod plus Symbol for the fixed lines. From 2020 on the expense key also
        /// includes Grupa, so two expense rows that differ only in group count as distinct. An
        /// unknown index yields an empty list.
        /// </summary>
        protected override System.Collections.ArrayList PodajListeKolumnKluczaLogicznego(int tableIndex)
        {
            System.Collections.ArrayList list = new System.Collections.ArrayList();
            switch (tableIndex)
            {
                case DDSL_DOCHODY_POZYCJE:
                    list.Add(DBWrapper.NameFactory.sb_Rb34sa1.Dzial);
                    list.Add(DBWrapper.NameFactory.sb_Rb34sa1.Rozdzial);
                    list.Add(DBWrapper.NameFactory.sb_Rb34sa1.Paragraf);
                    list.Add(DBWrapper.NameFactory.sb_Rb34sa1.FinPar);
                    break;
                case DDSL_DOCHODY_PODSUMOWANIE:
                    list.Add(DBWrapper.NameFactory.ad_SprawozdanieWiersz.Kod);
                    list.Add(DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol);
                    break;
                case DDSL_WYDATKI_POZYCJE:
                    if (CzyObslugaGrup)
                    {
                        list.Add(DBWrapper.NameFactory.sb_Rb34sb1.Dzial);
                        list.Add(DBWrapper.NameFactory.sb_Rb34sb1.Rozdzial);
                        list.Add(DBWrapper.NameFactory.sb_Rb34sb1.Paragraf);
                        list.Add(DBWrapper.NameFactory.sb_Rb34sb1.FinPar);
                        list.Add(DBWrapper.NameFactory.sb_Rb34sb1.Grupa);
                    }
                    else
                    {
                        list.Add(DBWrapper.NameFactory.sb_Rb34sb1.Dzial);
                        list.Add(DBWrapper.NameFactory.sb_Rb34sb1.Rozdzial);
                        list.Add(DBWrapper.NameFactory.sb_Rb34sb1.Paragraf);
                        list.Add(DBWrapper.NameFactory.sb_Rb34sb1.FinPar);
                    }
                    break;
                case DDSL_WYDATKI_PODSUMOWANIE:
                    list.Add(DBWrapper.NameFactory.ad_SprawozdanieWiersz.Kod);
                    list.Add(DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol);
                    break;
                case DDSL_STAN:
                    list.Add(DBWrapper.NameFactory.ad_SprawozdanieWiersz.Kod);
                    list.Add(DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol);
                    break;
            }
            return list;
        }
        /// <summary>
        /// Grouping columns for aggregation use IDs instead of the symbols in the logical key, and
        /// the fixed lines group by sw_ID. The expense group ID joins the grouping only from 2020
        /// on, mirroring the key list above.
        /// </summary>
        protected override System.Collections.ArrayList AgrPodajListeKolumnGrupowanych(int tableIndex)
        {
            System.Collections.ArrayList list = new System.Collections.ArrayList();
            switch (tableIndex)
            {
                case DDSL_DOCHODY_POZYCJE:
                    list.Add(DBWrapper.NameFactory.sb_Rb34sa1.dz_ID);
                    list.Add(DBWrapper.NameFactory.sb_Rb34sa1.roz_ID);
                    list.Add(DBWrapper.NameFactory.sb_Rb34sa1.par_ID);
                    list.Add(DBWrapper.NameFactory.sb_Rb34sa1.fp_ID);
                    break;
                case DDSL_DOCHODY_PODSUMOWANIE:
                    list.Add(DBWrapper.NameFactory.sb_Rb34sa2.sw_ID);
                    break;
                case DDSL_WYDATKI_POZYCJE:
                    if (CzyObslugaGrup)
                    {
                        list.Add(DBWrapper.NameFactory.sb_Rb34sb1.dz_ID);
                        list.Add(DBWrapper.NameFactory.sb_Rb34sb1.roz_ID);
                        list.Add(DBWrapper.NameFactory.sb_Rb34sb1.par_ID);
                        list.Add(DBWrapper.NameFactory.sb_Rb34sb1.fp_ID);
                        list.Add(DBWrapper.NameFactory.sb_Rb34sb1.gp_ID);
                    }
                    else
                    {
                        list.Add(DBWrapper.NameFactory.sb_Rb34sb1.dz_ID);
                        list.Add(DBWrapper.NameFactory.sb_Rb34sb1.roz_ID);
                        list.Add(DBWrapper.NameFactory.sb_Rb34sb1.par_ID);
                        list.Add(DBWrapper.NameFactory.sb_Rb34sb1.fp_ID);
                    }
                    break;
                case DDSL_WYDATKI_PODSUMOWANIE:
                    list.Add(DBWrapper.NameFactory.sb_Rb34sb2.sw_ID);
                    break;
                case DDSL_STAN:
                    list.Add(DBWrapper.NameFactory.sb_Rb34sc.sw_ID);
                    break;
            }
            return list;
        }
        /// <summary>
        /// Value columns combined within each group: P and W for every table except the state
        /// table, which uses P and K. Unlike the two lists above, this one does not depend on the
        /// year.
        /// </summary>
        protected override System.Collections.ArrayList AgrPodajListeKolumnAgregowanych(int tableIndex)
        {
            System.Collections.ArrayList list = new System.Collections.ArrayList();
            switch (tableIndex)
            {
                case DDSL_DOCHODY_POZYCJE:
                    list.Add(DBWrapper.NameFactory.sb_Rb34sa1.P);
                    list.Add(DBWrapper.NameFactory.sb_Rb34sa1.W);
                    break;
                case DDSL_DOCHODY_PODSUMOWANIE:
                    list.Add(DBWrapper.NameFactory.sb_Rb34sa2.P);
                    list.Add(DBWrapper.NameFactory.sb_Rb34sa2.W);
                    break;
                case DDSL_WYDATKI_POZYCJE:
                    list.Add(DBWrapper.NameFactory.sb_Rb34sb1.P);
                    list.Add(DBWrapper.NameFactory.sb_Rb34sb1.W);
                    break;
                case DDSL_WYDATKI_PODSUMOWANIE:
                    list.Add(DBWrapper.NameFactory.sb_Rb34sb2.P);
                    list.Add(DBWrapper.NameFactory.sb_Rb34sb2.W);
                    break;
                case DDSL_STAN:
                    list.Add(DBWrapper.NameFactory.sb_Rb34sc.P);
                    list.Add(DBWrapper.NameFactory.sb_Rb34sc.K);
                    break;
            }
            return list;
        }

        /// <summary>
        /// Attaches RowChanged for all five tables, and RowDeleted only for the two position
        /// tables. Calls must alternate with UsunZdarzeniaTabel, because attaching twice would run
        /// every handler twice per change.
        /// </summary>
        public override void PodepnijZdarzeniaTabel()
        {
            DetailDataSourceList[0].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable0_RowChanged);
            DetailDataSourceList[0].DetailDataTable.RowDeleted += new DataRowChangeEventHandler(_detailDataTable0_RowDeleted);
            DetailDataSourceList[1].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable1_RowChanged);
            DetailDataSourceList[2].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable2_RowChanged);
            DetailDataSourceList[2].DetailDataTable.RowDeleted += new DataRowChangeEventHandler(_detailDataTable2_RowDeleted);
            DetailDataSourceList[3].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable3_RowChanged);
            DetailDataSourceList[4].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable4_RowChanged);
        }

        /// <summary>
        /// Removal with a fresh delegate works because delegates compare equal by target and
        /// method. Every handler below calls this first so that its own writes to rows do not
        /// re-enter the handlers, and attaches them again at its end.
        /// </summary>
        public override void UsunZdarzeniaTabel()
        {
            DetailDataSourceList[0].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable0_RowChanged);
            DetailDataSourceList[0].DetailDataTable.RowDeleted -= new DataRowChangeEventHandler(_detailDataTable0_RowDeleted);
            DetailDataSourceList[1].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable1_RowChanged);
            DetailDataSourceList[2].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable2_RowChanged);
            DetailDataSourceList[2].DetailDataTable.RowDeleted -= new DataRowChangeEventHandler(_detailDataTable2_RowDeleted);
            DetailDataSourceList[3].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable3_RowChanged);
            DetailDataSourceList[4].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable4_RowChanged);
        }

        /// <summary>
        /// Completes a new or edited income position. On Add it assigns a Guid ID, and on both Add
        /// and Change it rebuilds the display symbols from the ID columns. Other actions, such as
        /// Commit from AcceptChanges or Rollback, go straight to re-attaching the handlers.
        /// </summary>
        private void _detailDataTable0_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            this.UsunZdarzeniaTabel();

            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                // Decimal fields are normalised by setDecimalFieldValueToDefault before any symbol
                // or sum is computed from the row.
                setDecimalFieldValueToDefault(e.Row);

                if (e.Action == DataRowAction.Add)
                    e.Row[DBWrapper.NameFactory.sb_Rb34sa1.ID] = Guid.NewGuid();

                // Symbols are always recomputed from the IDs at StanSlownikaNaDzien, so a value
                // written directly into Dzial is overwritten; an empty ID clears its symbol.
                if (e.Row[DBWrapper.NameFactory.sb_Rb34sa1.dz_ID] != DBNull.Value)
                    e.Row[DBWrapper.NameFactory.sb_Rb34sa1.Dzial] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolDzialu((Guid)e.Row[DBWrapper.NameFactory.sb_Rb34sa1.dz_ID]);
                else
                    e.Row[DBWrapper.NameFactory.sb_Rb34sa1.Dzial] = DBNull.Value;

                if (e.Row[DBWrapper.NameFactory.sb_Rb34sa1.roz_ID] != DBNull.Value)
                    e.Row[DBWrapper.NameFactory.sb_Rb34sa1.Rozdzial] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolRozdzialu((Guid)e.Row[DBWrapper.NameFactory.sb_Rb34sa1.roz_ID]);
                else
                    e.Row[DBWrapper.NameFactory.sb_Rb34sa1.Rozdzial] = DBNull.Value;

                if (e.Row[DBWrapper.NameFactory.sb_Rb34sa1.par_ID] != DBNull.Value)
                    e.Row[DBWrapper.NameFactory.sb_Rb34sa1.Paragraf] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolParagrafu((Guid)e.Row[DBWrapper.NameFactory.sb_Rb34sa1.par_ID]);
                else
                    e.Row[DBWrapper.NameFactory.sb_Rb34sa1.Paragraf] = DBNull.Value;

                if (e.Row[DBWrapper.NameFactory.sb_Rb34sa1.fp_ID] != DBNull.Value)
                    e.Row[DBWrapper.NameFactory.sb_Rb34sa1.FinPar] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolFinansowania((Guid)e.Row[DBWrapper.NameFactory.sb_Rb34sa1.fp_ID]);
                else
                    e.Row[DBWrapper.NameFactory.sb_Rb34sa1.FinPar] = DBNull.Value;

                // With PowtarzajKlasyfikacje set, the edited row's four classification IDs become
                // the column defaults, so the next NewRow starts with them; otherwise the defaults
                // are cleared. Import turns the flag off so imported rows do not inherit a
                // previous row's classification.
                if (PowtarzajKlasyfikacje)
                {
                    DetailDataSourceList[0].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb34sa1.dz_ID].DefaultValue = e.Row[DBWrapper.NameFactory.sb_Rb34sa1.dz_ID];
                    DetailDataSourceList[0].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb34sa1.roz_ID].DefaultValue = e.Row[DBWrapper.NameFactory.sb_Rb34sa1.roz_ID];
                    DetailDataSourceList[0].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb34sa1.par_ID].DefaultValue = e.Row[DBWrapper.NameFactory.sb_Rb34sa1.par_ID];
                    DetailDataSourceList[0].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb34sa1.fp_ID].DefaultValue = e.Row[DBWrapper.NameFactory.sb_Rb34sa1.fp_ID];
                }
                else
                {
                    DetailDataSourceList[0].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb34sa1.dz_ID].DefaultValue = DBNull.Value;
                    DetailDataSourceList[0].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb34sa1.roz_ID].DefaultValue = DBNull.Value;
                    DetailDataSourceList[0].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb34sa1.par_ID].DefaultValue = DBNull.Value;
                    DetailDataSourceList[0].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb34sa1.fp_ID].DefaultValue = DBNull.Value;
                }

                // Recomputes the income summary lines after the row's own values are settled, so
                // the new or changed P and W are included in the sums.
                if (e.Action == DataRowAction.Add)
                {
                    _przeliczPolaWyliczenioweDlaPodsumowaniaPrzychodow(e.Row);
                }
                else
                {
                    _przeliczPolaWyliczenioweDlaPodsumowaniaPrzychodow(null);
                }

                // ewentualne zawolanie weryfikacji
                
                if (this.Weryfikator.WeryfikacjaOnline)
                {
                    // Online verification starts only when the verifier's WeryfikacjaOnline is
                    // set. It begins after the recalculation, so it sees the updated summary
                    // lines.
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                    {
                        this.Weryfikator.BeginWeryfikuj();
                    }
                }
            }
            // Re-attaching sits outside the action check, so the handlers come back whatever the
            // action was.
            this.PodepnijZdarzeniaTabel();
        }
        /// <summary>
        /// A deletion only needs the income summary recomputed; the recalculation skips rows in
        /// Deleted state, whose values could not be read.
        /// </summary>
        private void _detailDataTable0_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            this.UsunZdarzeniaTabel();
            _przeliczPolaWyliczenioweDlaPodsumowaniaPrzychodow(null);
            this.PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Edits to an income summary line trigger the recalculation, which includes the K/150
        /// lines that feed L/190. The calculated H and L/190 lines are rewritten each time, so
        /// values entered into them do not persist unless the document is read-only.
        /// </summary>
        private void _detailDataTable1_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            this.UsunZdarzeniaTabel();
            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                setDecimalFieldValueToDefault(e.Row);
                _przeliczPolaWyliczenioweDlaPodsumowaniaPrzychodow(null);
                if (this.Weryfikator.WeryfikacjaOnline)
                {
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                    {
                        this.Weryfikator.BeginWeryfikuj();
                    }
                }
            }
            this.PodepnijZdarzeniaTabel();
        }
        /// <summary>
        /// Expense counterpart of the income position handler. It also derives the group symbol
        /// from gp_ID and recomputes the expense summary lines.
        /// </summary>
        private void _detailDataTable2_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            this.UsunZdarzeniaTabel();

            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                setDecimalFieldValueToDefault(e.Row);

                if (e.Action == DataRowAction.Add)
                    e.Row[DBWrapper.NameFactory.sb_Rb34sb1.ID] = Guid.NewGuid();

                if (e.Row[DBWrapper.NameFactory.sb_Rb34sb1.dz_ID] != DBNull.Value)
                    e.Row[DBWrapper.NameFactory.sb_Rb34sb1.Dzial] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolDzialu((Guid)e.Row[DBWrapper.NameFactory.sb_Rb34sb1.dz_ID]);
                else
                    e.Row[DBWrapper.NameFactory.sb_Rb34sb1.Dzial] = DBNull.Value;

                if (e.Row[DBWrapper.NameFactory.sb_Rb34sb1.roz_ID] != DBNull.Value)
                    e.Row[DBWrapper.NameFactory.sb_Rb34sb1.Rozdzial] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolRozdzialu((Guid)e.Row[DBWrapper.NameFactory.sb_Rb34sb1.roz_ID]);
                else
                    e.Row[DBWrapper.NameFactory.sb_Rb34sb1.Rozdzial] = DBNull.Value;

                if (e.Row[DBWrapper.NameFactory.sb_Rb34sb1.par_ID] != DBNull.Value)
                    e.Row[DBWrapper.NameFactory.sb_Rb34sb1.Paragraf] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolParagrafu((Guid)e.Row[DBWrapper.NameFactory.sb_Rb34sb1.par_ID]);
                else
                    e.Row[DBWrapper.NameFactory.sb_Rb34sb1.Paragraf] = DBNull.Value;

                if (e.Row[DBWrapper.NameFactory.sb_Rb34sb1.fp_ID] != DBNull.Value)
                    e.Row[DBWrapper.NameFactory.sb_Rb34sb1.FinPar] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolFinansowania((Guid)e.Row[DBWrapper.NameFactory.sb_Rb34sb1.fp_ID]);
                else
                    e.Row[DBWrapper.NameFactory.sb_Rb34sb1.FinPar] = DBNull.Value;

                // The group symbol is resolved as a wydatkowy group of type
                // systemowaZRozporzadzenia, the same kind the import looks up for Grupa.
                if (e.Row[DBWrapper.NameFactory.sb_Rb34sb1.gp_ID] != DBNull.Value)
                    e.Row[DBWrapper.NameFactory.sb_Rb34sb1.Grupa] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajSymbolGrupy(Klasyfikacja.TypParagrafu.wydatkowy, Klasyfikacja.TypGrupy.systemowaZRozporzadzenia, (Guid)e.Row[DBWrapper.NameFactory.sb_Rb34sb1.gp_ID]);
                else
                    e.Row[DBWrapper.NameFactory.sb_Rb34sb1.Grupa] = DBNull.Value;


                // Only the four classification IDs are carried into the column defaults. gp_ID is
                // not, so a following new row starts without a group even when
                // PowtarzajKlasyfikacje is set.
                if (PowtarzajKlasyfikacje)
                {
                    DetailDataSourceList[2].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb34sb1.dz_ID].DefaultValue = e.Row[DBWrapper.NameFactory.sb_Rb34sb1.dz_ID];
                    DetailDataSourceList[2].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb34sb1.roz_ID].DefaultValue = e.Row[DBWrapper.NameFactory.sb_Rb34sb1.roz_ID];
                    DetailDataSourceList[2].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb34sb1.par_ID].DefaultValue = e.Row[DBWrapper.NameFactory.sb_Rb34sb1.par_ID];
                    DetailDataSourceList[2].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb34sb1.fp_ID].DefaultValue = e.Row[DBWrapper.NameFactory.sb_Rb34sb1.fp_ID];
                }
                else
                {
                    DetailDataSourceList[2].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb34sb1.dz_ID].DefaultValue = DBNull.Value;
                    DetailDataSourceList[2].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb34sb1.roz_ID].DefaultValue = DBNull.Value;
                    DetailDataSourceList[2].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb34sb1.par_ID].DefaultValue = DBNull.Value;
                    DetailDataSourceList[2].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb34sb1.fp_ID].DefaultValue = DBNull.Value;
                }

                // The expense summary lines are recomputed after the symbol and default updates,
                // including the edited row's P and W.
                if (e.Action == DataRowAction.Add)
                {
                    _przeliczPolaWyliczenioweDlaPodsumowaniaKosztow(e.Row);
                }
                else
                {
                    _przeliczPolaWyliczenioweDlaPodsumowaniaKosztow(null);
                }

                if (this.Weryfikator.WeryfikacjaOnline)
                {
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                    {
                        this.Weryfikator.BeginWeryfikuj();
                    }
                }
            }
            this.PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Deleted expense positions, group-level rows included, drop out of the next sum.
        /// </summary>
        private void _detailDataTable2_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            this.UsunZdarzeniaTabel();
            _przeliczPolaWyliczenioweDlaPodsumowaniaKosztow(null);
            this.PodepnijZdarzeniaTabel();
        }
        /// <summary>
        /// Edits to expense summary lines trigger the expense recalculation, which includes the
        /// P/150 lines that are added into S/190.
        /// </summary>
        private void _detailDataTable3_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            this.UsunZdarzeniaTabel();
            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                setDecimalFieldValueToDefault(e.Row);
                _przeliczPolaWyliczenioweDlaPodsumowaniaKosztow(null);
                if (this.Weryfikator.WeryfikacjaOnline)
                {
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                    {
                        this.Weryfikator.BeginWeryfikuj();
                    }
                }
            }
            this.PodepnijZdarzeniaTabel();
        }
        /// <summary>
        /// The state table has no calculated lines. Its handler only normalises decimals through
        /// setDecimalFieldValueToDefault and starts online verification when enabled.
        /// </summary>
        private void _detailDataTable4_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            this.UsunZdarzeniaTabel();
            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                setDecimalFieldValueToDefault(e.Row);

                if (this.Weryfikator.WeryfikacjaOnline)
                {
                    if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                    {
                        this.Weryfikator.BeginWeryfikuj();
                    }
                }
            }
            this.PodepnijZdarzeniaTabel();
        }

        /// <summary>
        /// Rewrites the two calculated income summary lines. H, whose Symbol is empty, gets the
        /// sums of P and of W over all non-deleted positions. L/190 gets those sums plus every line
        /// with Kod K and Symbol 150. For positions with P 100 and 250 and a K/150 line with P 50,
        /// H.P becomes 350 and L/190.P becomes 400. Nothing is written while DokumentReadOnly is
        /// set.
        /// </summary>
        private void _przeliczPolaWyliczenioweDlaPodsumowaniaPrzychodow(DataRow dodanyWierszPozycjiPrzychodow)
        {
            if (DokumentReadOnly)
            {
                return;
            }

            //suma za dochody
            decimal sum_P_dochody = 0;
            decimal sum_W_dochody = 0;
            foreach (DataRow r in DetailDataSourceList[DDSL_DOCHODY_POZYCJE].DetailDataTable.Rows)
            {
                // Rows in Deleted state must be skipped, because reading their current values
                // throws DeletedRowInaccessibleException.
                if (r.RowState != DataRowState.Deleted)
                {
                    sum_P_dochody += _convertToDecimal(r[DBWrapper.NameFactory.sb_Rb34sa1.P]);
                    sum_W_dochody += _convertToDecimal(r[DBWrapper.NameFactory.sb_Rb34sa1.W]);
                }
            }

            decimal sum_P_przychody = 0;
            decimal sum_W_przychody = 0;
            foreach (DataRow r in DetailDataSourceList[DDSL_DOCHODY_PODSUMOWANIE].DetailDataTable.Rows)
            {
                // Every line matching Kod K and Symbol 150 is added up, so two such lines would
                // both count.
                if (r[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "K" && r[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "150")
                {
                    sum_P_przychody += _convertToDecimal(r[DBWrapper.NameFactory.sb_Rb34sa2.P]);
                    sum_W_przychody += _convertToDecimal(r[DBWrapper.NameFactory.sb_Rb34sa2.W]);
                }
            }

            // Select(...)[0] assumes the table holds an H line with a null Symbol; if it is
            // missing, the index throws before either line is updated. The callers have detached
            // the handlers, so these writes do not trigger another recalculation.
            DataRow row0 = DetailDataSourceList[DDSL_DOCHODY_PODSUMOWANIE].DetailDataTable.Select(
                string.Format("{0} = 'H' AND {1} IS NULL",
                DBWrapper.NameFactory.ad_SprawozdanieWiersz.Kod, DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
            row0[DBWrapper.NameFactory.sb_Rb34sa2.P] = sum_P_dochody;
            row0[DBWrapper.NameFactory.sb_Rb34sa2.W] = sum_W_dochody;
            DataRow row1 = DetailDataSourceList[DDSL_DOCHODY_PODSUMOWANIE].DetailDataTable.Select(
                string.Format("{0} = 'L' AND {1} = '190'",
                DBWrapper.NameFactory.ad_SprawozdanieWiersz.Kod, DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
            row1[DBWrapper.NameFactory.sb_Rb34sa2.P] = sum_P_dochody + sum_P_przychody;
            row1[DBWrapper.NameFactory.sb_Rb34sa2.W] = sum_W_dochody + sum_W_przychody;
        }

        /// <summary>
        /// Expense counterpart of the income recalculation. N, whose Symbol is empty, receives the
        /// sums of P and W over non-deleted expense positions, and S/190 receives those sums plus
        /// every P/150 line. With positions P 70 and 30 and a P/150 line of 5, N.P is 100 and
        /// S/190.P is 105.
        /// </summary>
        private void _przeliczPolaWyliczenioweDlaPodsumowaniaKosztow(DataRow dodanyWierszPozycjiKosztow)
        {
            if (DokumentReadOnly)
            {
                return;
            }

            //suma za wydatki
            decimal sum_P_wydatki = 0;
            decimal sum_W_wydatki = 0;
            foreach (DataRow r in DetailDataSourceList[DDSL_WYDATKI_POZYCJE].DetailDataTable.Rows)
            {
                if (r.RowState != DataRowState.Deleted)
                {
                    sum_P_wydatki += _convertToDecimal(r[DBWrapper.NameFactory.sb_Rb34sb1.P]);
                    sum_W_wydatki += _convertToDecimal(r[DBWrapper.NameFactory.sb_Rb34sb1.W]);
                }
            }

            decimal sum_P_rozchody = 0;
            decimal sum_W_rozchody = 0;
            foreach (DataRow r in DetailDataSourceList[DDSL_WYDATKI_PODSUMOWANIE].DetailDataTable.Rows)
            {
                // Group-level rows built on import are ordinary positions and are included above;
                // their detail rows carry P 0, so each amount is counted once.
                if (r[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Kod].ToString() == "P" && r[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "150")
                {
                    sum_P_rozchody += _convertToDecimal(r[DBWrapper.NameFactory.sb_Rb34sb2.P]);
                    sum_W_rozchody += _convertToDecimal(r[DBWrapper.NameFactory.sb_Rb34sb2.W]);
                }
            }

            DataRow row0 = DetailDataSourceList[DDSL_WYDATKI_PODSUMOWANIE].DetailDataTable.Select(
                string.Format("{0} = 'N' AND {1} IS NULL",
                DBWrapper.NameFactory.ad_SprawozdanieWiersz.Kod, DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
            row0[DBWrapper.NameFactory.sb_Rb34sb2.P] = sum_P_wydatki;
            row0[DBWrapper.NameFactory.sb_Rb34sb2.W] = sum_W_wydatki;
            DataRow row1 = DetailDataSourceList[DDSL_WYDATKI_PODSUMOWANIE].DetailDataTable.Select(
                string.Format("{0} = 'S' AND {1} = '190'",
                DBWrapper.NameFactory.ad_SprawozdanieWiersz.Kod, DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
            row1[DBWrapper.NameFactory.sb_Rb34sb2.P] = sum_P_wydatki + sum_P_rozchody;
            row1[DBWrapper.NameFactory.sb_Rb34sb2.W] = sum_W_wydatki + sum_W_rozchody;
        }

        protected override void StworzRelacje()
        {
            // Puts the source table and all five detail tables into SprDataSet and links each of
            // them through spr_ID to the report ID. A DataTable can belong to only one DataSet, so
            // this must run once per instance. The relations also create constraints by default,
            // so every detail spr_ID must match an ID in the source table.
            try
            {
                base.StworzRelacje();

                SprDataSet.Tables.Add(_sourceDataTable);
                foreach (DBWrapper.Sprawozdania.DetailDataSource dds in DetailDataSourceList)
                {
                    SprDataSet.Tables.Add(dds.DetailDataTable);
                }

                SprDataSet.Relations.Add(
                    _sourceDataTable.Columns[DBWrapper.NameFactory.sb_Sprawozdanie.ID],
                    DetailDataSourceList[0].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb34sa1.spr_ID]);

                SprDataSet.Relations.Add(
                    _sourceDataTable.Columns[DBWrapper.NameFactory.sb_Sprawozdanie.ID],
                    DetailDataSourceList[1].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb34sa2.spr_ID]);

                SprDataSet.Relations.Add(
                    _sourceDataTable.Columns[DBWrapper.NameFactory.sb_Sprawozdanie.ID],
                    DetailDataSourceList[2].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb34sb1.spr_ID]);

                SprDataSet.Relations.Add(
                    _sourceDataTable.Columns[DBWrapper.NameFactory.sb_Sprawozdanie.ID],
                    DetailDataSourceList[3].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb34sb2.spr_ID]);

                SprDataSet.Relations.Add(
                    _sourceDataTable.Columns[DBWrapper.NameFactory.sb_Sprawozdanie.ID],
                    DetailDataSourceList[4].DetailDataTable.Columns[DBWrapper.NameFactory.sb_Rb34sc.spr_ID]);
            }
            catch (Exception e)
            {
                throw e;
            }

        }

        /// <summary>
        /// Usuwa sprawozdanie z bazy danych, unieważniając je.
        /// </summary>
        public static void Usun(Guid id)
        {
            // The change event is prepared before the deletion but raised only after
            // dbManager.Usun returns, so an exception from the deletion sends no notification. An
            // Rb3x for the ID is set as ModifiedObject.
            DomainObjectChangedEventArgs e = new DomainObjectChangedEventArgs();
            e.ModifiedObject = new Rb3x(id);
            e.ID = id;
            e.Type = DomainObjectChangedEventArgs.ActionType.deleted;

            DBWrapper.Sprawozdania.DBRb34sa1 rozDbManagerCzescA1 = new DBWrapper.Sprawozdania.DBRb34sa1();
            DBWrapper.Sprawozdania.DBRb34sa2 rozDbManagerCzescA2 = new DBWrapper.Sprawozdania.DBRb34sa2();
            DBWrapper.Sprawozdania.DBRb34sb1 rozDbManagerCzescB1 = new DBWrapper.Sprawozdania.DBRb34sb1();
            DBWrapper.Sprawozdania.DBRb34sb2 rozDbManagerCzescB2 = new DBWrapper.Sprawozdania.DBRb34sb2();
            DBWrapper.Sprawozdania.DBRb34sc rozDbManagerCzescC = new DBWrapper.Sprawozdania.DBRb34sc();
            DBWrapper.Sprawozdania.DBSprawozdanie dbManager = new DBWrapper.Sprawozdania.DBSprawozdanie();
            // All five part managers go to one call, in the order of the detail tables.
            dbManager.Usun(id, rozDbManagerCzescA1, rozDbManagerCzescA2, rozDbManagerCzescB1, rozDbManagerCzescB2, rozDbManagerCzescC);

            Sprawozdanie.OnDatabaseChangedStatic(e);
        }

        /// <summary>
        /// Writes the Rb-34s element with the signature ID, the header and the aggregations, then
        /// each section whose table has rows. Position rows are written in full. Summary and state
        /// lines appear only when a value is a non-zero decimal or the remark is non-empty. A
        /// section element is still written, possibly empty, whenever its table has rows. Import
        /// reads the same element names back.
        /// </summary>
        public override XmlWriter EksportXMLKonkretnegoSprawozdania(XmlWriter xml)
        {
            xml.WriteStartElement("Rb-34s");

            AddXmlIdForSignature(xml);

            EksportXMLNaglowekSprawozdania(xml);

            EksportXMLAgregacje(xml);

            if (DetailDataSourceList[0].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("DochodyPozycje");

                foreach (DataRow row in DetailDataSourceList[0].DetailDataTable.Rows)
                {
                    xml.WriteStartElement("Pozycja");

                    EksportXMLElementuTypuString(ref xml, row[DBWrapper.NameFactory.sb_Rb34sa1.Dzial], "Dzial", true);
                    EksportXMLElementuTypuString(ref xml, row[DBWrapper.NameFactory.sb_Rb34sa1.Rozdzial], "Rozdzial", true);
                    EksportXMLElementuTypuString(ref xml, row[DBWrapper.NameFactory.sb_Rb34sa1.Paragraf], "Paragraf", true);
                    // FinPar is written as element P4, the name the import reads for the financing
                    // symbol.
                    EksportXMLElementuTypuString(ref xml, row[DBWrapper.NameFactory.sb_Rb34sa1.FinPar], "P4", true);
                    EksportXMLElementuTypuDecimal(ref xml, row[DBWrapper.NameFactory.sb_Rb34sa1.P], "P");
                    EksportXMLElementuTypuDecimal(ref xml, row[DBWrapper.NameFactory.sb_Rb34sa1.W], "W");
                    EksportXMLElementuTypuString(ref xml, row[DBWrapper.NameFactory.sb_Rb34sa1.UwagaJST], "Uwagi", false);

                    xml.WriteEndElement(); //Pozycja
                }
                xml.WriteEndElement();
            }

            if (DetailDataSourceList[1].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("DochodyPodsumowanie");

                foreach (DataRow row in DetailDataSourceList[1].DetailDataTable.Rows)
                {
                    // Lines whose values are zero and whose remark is empty are left out; on
                    // import such lines keep whatever values they already hold.
                    if (ObjectIsDecimalAndNotZero(row[DBWrapper.NameFactory.sb_Rb34sa2.P])
                        || ObjectIsDecimalAndNotZero(row[DBWrapper.NameFactory.sb_Rb34sa2.W])
                        || ObjectIsStringAndNotEmpty(row[DBWrapper.NameFactory.sb_Rb34sa2.UwagaJST]))
                    {
                        xml.WriteStartElement("Pozycja");

                        EksportXMLElementuTypuString(ref xml, row[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Kod], "Kod", true);
                        EksportXMLElementuTypuString(ref xml, row[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);
                        EksportXMLElementuTypuDecimal(ref xml, row[DBWrapper.NameFactory.sb_Rb34sa2.P], "P");
                        EksportXMLElementuTypuDecimal(ref xml, row[DBWrapper.NameFactory.sb_Rb34sa2.W], "W");
                        EksportXMLElementuTypuString(ref xml, row[DBWrapper.NameFactory.sb_Rb34sa2.UwagaJST], "Uwagi", false);

                        xml.WriteEndElement(); //Pozycja
                    }
                }
                xml.WriteEndElement();
            }

            if (DetailDataSourceList[2].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("WydatkiPozycje");

                foreach (DataRow row in DetailDataSourceList[2].DetailDataTable.Rows)
                {
                    xml.WriteStartElement("Pozycja");

                    EksportXMLElementuTypuString(ref xml, row[DBWrapper.NameFactory.sb_Rb34sb1.Dzial], "Dzial", true);
                    EksportXMLElementuTypuString(ref xml, row[DBWrapper.NameFactory.sb_Rb34sb1.Rozdzial], "Rozdzial", true);
                    // Grupa, Paragraf and FinPar are written only when non-empty. A group-level
                    // row produced by import therefore carries Grupa but no Paragraf or P4.
                    if (!string.IsNullOrEmpty(row[DBWrapper.NameFactory.sb_Rb34sb1.Grupa].ToString()))
                        EksportXMLElementuTypuString(ref xml, row[DBWrapper.NameFactory.sb_Rb34sb1.Grupa], "Grupa", false);
                    if (!string.IsNullOrEmpty(row[DBWrapper.NameFactory.sb_Rb34sb1.Paragraf].ToString()))
                        EksportXMLElementuTypuString(ref xml, row[DBWrapper.NameFactory.sb_Rb34sb1.Paragraf], "Paragraf", true);
                    if (!string.IsNullOrEmpty(row[DBWrapper.NameFactory.sb_Rb34sb1.FinPar].ToString()))
                        EksportXMLElementuTypuString(ref xml, row[DBWrapper.NameFactory.sb_Rb34sb1.FinPar], "P4", true);
                    EksportXMLElementuTypuDecimal(ref xml, row[DBWrapper.NameFactory.sb_Rb34sb1.P], "P");
                    EksportXMLElementuTypuDecimal(ref xml, row[DBWrapper.NameFactory.sb_Rb34sb1.W], "W");
                    EksportXMLElementuTypuString(ref xml, row[DBWrapper.NameFactory.sb_Rb34sb1.UwagaJST], "Uwagi", false);

                    xml.WriteEndElement(); //Pozycja
                }
                xml.WriteEndElement();
            }

            if (DetailDataSourceList[3].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("WydatkiPodsumowanie");

                foreach (DataRow row in DetailDataSourceList[3].DetailDataTable.Rows)
                {
                    if (ObjectIsDecimalAndNotZero(row[DBWrapper.NameFactory.sb_Rb34sb2.P])
                        || ObjectIsDecimalAndNotZero(row[DBWrapper.NameFactory.sb_Rb34sb2.W])
                        || ObjectIsStringAndNotEmpty(row[DBWrapper.NameFactory.sb_Rb34sb2.UwagaJST]))
                    {
                        xml.WriteStartElement("Pozycja");

                        EksportXMLElementuTypuString(ref xml, row[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Kod], "Kod", true);
                        EksportXMLElementuTypuString(ref xml, row[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);
                        EksportXMLElementuTypuDecimal(ref xml, row[DBWrapper.NameFactory.sb_Rb34sb2.P], "P");
                        EksportXMLElementuTypuDecimal(ref xml, row[DBWrapper.NameFactory.sb_Rb34sb2.W], "W");
                        EksportXMLElementuTypuString(ref xml, row[DBWrapper.NameFactory.sb_Rb34sb2.UwagaJST], "Uwagi", false);

                        xml.WriteEndElement(); //Pozycja
                    }
                }
                xml.WriteEndElement();
            }

            if (DetailDataSourceList[4].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("Stan");

                foreach (DataRow row in DetailDataSourceList[4].DetailDataTable.Rows)
                {
                    // State lines export P and K under the same non-zero or remark filter.
                    if (ObjectIsDecimalAndNotZero(row[DBWrapper.NameFactory.sb_Rb34sc.P])
                        || ObjectIsDecimalAndNotZero(row[DBWrapper.NameFactory.sb_Rb34sc.K])
                        || ObjectIsStringAndNotEmpty(row[DBWrapper.NameFactory.sb_Rb34sc.UwagaJST]))
                    {
                        xml.WriteStartElement("Pozycja");

                        EksportXMLElementuTypuString(ref xml, row[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Kod], "Kod", true);
                        EksportXMLElementuTypuString(ref xml, row[DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);
                        EksportXMLElementuTypuDecimal(ref xml, row[DBWrapper.NameFactory.sb_Rb34sc.P], "P");
                        EksportXMLElementuTypuDecimal(ref xml, row[DBWrapper.NameFactory.sb_Rb34sc.K], "K");
                        EksportXMLElementuTypuString(ref xml, row[DBWrapper.NameFactory.sb_Rb34sc.UwagaJST], "Uwagi", false);

                        xml.WriteEndElement(); //Pozycja
                    }
                }
                xml.WriteEndElement();
            }

            xml.WriteEndElement();

            return xml;
        }

        /// <summary>
        /// Reads an exported report into this instance. The base imports the aggregations, and the
        /// header's group setting is checked against the year's stored value. Each section is then
        /// applied. Position rows are created with NewRow and Rows.Add, while summary and state
        /// lines are matched to existing rows by Kod and Symbol and updated. Errors inside the
        /// sections are logged and rethrown as ImportXMLException with a general message.
        /// </summary>
        public override void ImportXMLSprawozdania(XmlNode xml, Logger logger, bool rozszerzoneRaportowanie, bool trybDodawania = false)
        {
            base.ImportXMLAgregacje(xml, logger, rozszerzoneRaportowanie, false);

            // Requires a Naglowek element. The file's DostepneGrupyParagrafow is only compared,
            // not assigned to this report. A mismatch with the single stored value stops the
            // import before any section is read, and zero or several stored values skip the check.
            if (xml["Naglowek"]["DostepneGrupyParagrafow"] != null)
            {
                bool r1 = XmlConvert.ToBoolean(xml["Naglowek"]["DostepneGrupyParagrafow"].FirstChild.Value);
                // For a unit whose receiver type code is JO, the parent unit's ConstID is used;
                // otherwise the report's own JstConstId is used.
                Guid jst_id = (this.Jednostka.TypOdbiorcy.Kod.Equals("JO")) ? this.Jednostka.JednostkaNadrzedna.ConstID : (Guid)this.JstConstId;
                List<object> listSzcz = new DBWrapper.Sprawozdania.DBSprawozdanie().PodajSzczegolowoscWDanymRokuJST(jst_id, Convert.ToInt16(this.Okres.Rok), Administracja.SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)this.TypSpr).Kod.ToString());
                if (listSzcz.Count == 1)
                {
                    if (r1 != (bool)listSzcz[0])
                    {
                        string msg = "Zawarta w pliku xml szczegółowość jest niezgodna z ustaloną w sprawozdaniu zbiorczym w tym roku!";
                        logger.LogEvent(LogEventType.criticalError, msg);
                        throw new ImportXMLException(msg);
                    }
                }
            }

            // Turned off so that the row handlers clear the classification defaults instead of
            // copying them. Otherwise a Pozycja without P4 would inherit the previous row's
            // financing ID through NewRow. The flag stays off after the import.
            PowtarzajKlasyfikacje = false;

            // Any exception in the sections, such as a FormatException from XmlConvert.ToDecimal,
            // is logged with its message and replaced by ImportXMLException. Rows added before the
            // failure remain in the tables.
            try
            {
                if (xml["DochodyPozycje"] != null)
                {
                    logger.LogEvent(LogEventType.info, "Import sekcji dochody pozycje.");

                    foreach (XmlNode node in xml["DochodyPozycje"].ChildNodes)
                    {
                        // Elements without children are skipped. With extended reporting, Paragraf
                        // and P4 are read without a null check, so each Pozycja must then contain
                        // both.
                        if (node.FirstChild != null)
                        {
                            if (rozszerzoneRaportowanie)
                                logger.LogEvent(LogEventType.info, String.Format("Import wiersza {0} {1}.", node["Paragraf"].InnerText, node["P4"].InnerText));

                            // NewRow applies the column defaults, so spr_ID is this report, and P
                            // and W start at 0 unless the file supplies them.
                            DataRow row = DetailDataSourceList[0].DetailDataTable.NewRow();

                            foreach (XmlNode subNode in node.ChildNodes)
                            {
                                if (subNode.FirstChild != null)
                                {
                                    switch (subNode.Name)
                                    {
                                        case "Dzial":
                                            // A symbol that is not found leaves its ID empty and
                                            // only logs a warning. The row is still added, and the
                                            // handler then clears the matching symbol.
                                            if (Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidDzialu(subNode.FirstChild.Value) != null)
                                            {
                                                row[DBWrapper.NameFactory.sb_Rb34sa1.dz_ID] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidDzialu(subNode.FirstChild.Value);
                                            }
                                            else
                                                logger.LogEvent(LogEventType.warning, String.Format("Nieprawidłowy symbol działu {0}.", subNode.FirstChild.Value));
                                            break;
                                        case "Rozdzial":
                                            if (Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidRozdzialu(subNode.FirstChild.Value) != null)
                                            {
                                                row[DBWrapper.NameFactory.sb_Rb34sa1.roz_ID] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidRozdzialu(subNode.FirstChild.Value);
                                            }
                                            else
                                                logger.LogEvent(LogEventType.warning, String.Format("Nieprawidłowy symbol rozdziału {0}.", subNode.FirstChild.Value));
                                            break;
                                        case "Paragraf":
                                            // The dochodowy paragraph type is tried first and
                                            // przychodowy second, so a symbol of either kind is
                                            // accepted in this table.
                                            if (Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(subNode.FirstChild.Value, Klasyfikacja.TypParagrafu.dochodowy) != null)
                                            {
                                                row[DBWrapper.NameFactory.sb_Rb34sa1.par_ID] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(subNode.FirstChild.Value, Klasyfikacja.TypParagrafu.dochodowy);
                                            }
                                            else if (Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(subNode.FirstChild.Value, Klasyfikacja.TypParagrafu.przychodowy) != null)
                                            {
                                                row[DBWrapper.NameFactory.sb_Rb34sa1.par_ID] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(subNode.FirstChild.Value, Klasyfikacja.TypParagrafu.przychodowy);
                                            }
                                            else
                                                logger.LogEvent(LogEventType.warning, String.Format("Nieprawidłowy symbol paragrafu {0}.", subNode.FirstChild.Value));
                                            break;
                                        case "P4":
                                            // The financing symbol is looked up among the dochodow
                                            // financing entries only.
                                            if (Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidFinansowania(subNode.FirstChild.Value, Klasyfikacja.Finansowanie.dochodow) != null)
                                            {
                                                row[DBWrapper.NameFactory.sb_Rb34sa1.fp_ID] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidFinansowania(subNode.FirstChild.Value, Klasyfikacja.Finansowanie.dochodow);
                                            }
                                            else
                                                logger.LogEvent(LogEventType.warning, String.Format("Nieprawidłowy symbol finansowania paragrafu {0}.", subNode.FirstChild.Value));
                                            break;
                                        case "P":
                                            // XmlConvert.ToDecimal uses the invariant format:
                                            // "1234.56" parses, while "1234,56" throws and aborts
                                            // the import through the catch below.
                                            row[DBWrapper.NameFactory.sb_Rb34sa1.P] = XmlConvert.ToDecimal(subNode.FirstChild.Value);
                                            break;
                                        case "W":
                                            row[DBWrapper.NameFactory.sb_Rb34sa1.W] = XmlConvert.ToDecimal(subNode.FirstChild.Value);
                                            break;
                                        case "Uwagi":
                                            if (subNode.HasChildNodes)
                                            {
                                                row[DBWrapper.NameFactory.sb_Rb34sa1.UwagaJST] = subNode.FirstChild.Value.ToString();
                                            }
                                            break;
                                    }
                                }
                            }

                            // Adding the row raises the income RowChanged handler. The handler
                            // assigns the ID, derives Dzial, Rozdzial, Paragraf and FinPar from
                            // the IDs, and recomputes the summary lines.
                            DetailDataSourceList[0].DetailDataTable.Rows.Add(row);
                            if (rozszerzoneRaportowanie)
                                logger.LogEvent(LogEventType.success, String.Format("Wiersz {0} {1} zaimportowany.", node["Paragraf"].InnerText, node["P4"].InnerText));
                        }
                    }
                    // Logged as success once the loop ends, even when some rows produced warnings
                    // for unknown symbols.
                    logger.LogEvent(LogEventType.success, "Sekcja dochody pozycje zaimportowana.");
                }

                if (xml["DochodyPodsumowanie"] != null)
                {
                    logger.LogEvent(LogEventType.info, "Import sekcji dochody podsumowanie.");

                    foreach (XmlNode node in xml["DochodyPodsumowanie"].ChildNodes)
                    {
                        if (node.FirstChild != null)
                        {
                            DataRow row;
                            // An empty Symbol text selects the line whose Symbol is NULL, such as
                            // the H line. Both the Kod and the Symbol elements must be present,
                            // and Kod needs text.
                            if (node["Symbol"].InnerText != String.Empty)
                            {
                                if (rozszerzoneRaportowanie)
                                    logger.LogEvent(LogEventType.info, String.Format("Import wiersza {0} {1}.", node["Kod"].FirstChild.Value, node["Symbol"].FirstChild.Value));
                                // Kod and Symbol are placed into the filter text as given, and
                                // only the first matching line is updated.
                                row = DetailDataSourceList[1].DetailDataTable.Select(String.Format(
                                    "{0}='{1}' AND {2}='{3}'",
                                    DBWrapper.NameFactory.ad_SprawozdanieWiersz.Kod, node["Kod"].FirstChild.Value, DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol, node["Symbol"].FirstChild.Value)).FirstOrDefault();
                            }
                            else
                            {
                                if (rozszerzoneRaportowanie)
                                    logger.LogEvent(LogEventType.info, String.Format("Import wiersza {0}.", node["Kod"].FirstChild.Value));
                                row = DetailDataSourceList[1].DetailDataTable.Select(String.Format(
                                    "{0}='{1}' AND {2} IS NULL",
                                    DBWrapper.NameFactory.ad_SprawozdanieWiersz.Kod, node["Kod"].FirstChild.Value, DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol)).FirstOrDefault();
                            }
                            // An unmatched line logs an error and is skipped; the import continues
                            // with the next one.
                            if (row != null)
                            {
                                foreach (XmlNode subNode in node.ChildNodes)
                                {
                                    if (subNode.FirstChild != null)
                                    {
                                        switch (subNode.Name)
                                        {
                                            case "P":
                                                // Each assignment raises the income summary handler.
                                                // Values read into the calculated H and L/190 lines
                                                // are therefore replaced by recomputed sums unless
                                                // the document is read-only.
                                                row[DBWrapper.NameFactory.sb_Rb34sa2.P] = XmlConvert.ToDecimal(subNode.FirstChild.Value);
                                                break;
                                            case "W":
                                                row[DBWrapper.NameFactory.sb_Rb34sa2.W] = XmlConvert.ToDecimal(subNode.FirstChild.Value);
                                                break;
                                            case "Uwagi":
                                                if (subNode.HasChildNodes)
                                                    row[DBWrapper.NameFactory.sb_Rb34sa2.UwagaJST] = subNode.FirstChild.Value.ToString();
                                                break;
                                        }
                                    }
                                }
                                if (rozszerzoneRaportowanie)
                                {
                                    if (node["Symbol"].InnerText != String.Empty)
                                        logger.LogEvent(LogEventType.success, String.Format("Wiersz {0} {1} zaimportowany.", node["Kod"].FirstChild.Value, node["Symbol"].FirstChild.Value));
                                    else
                                        logger.LogEvent(LogEventType.success, String.Format("Wiersz {0} zaimportowany.", node["Kod"].FirstChild.Value));
                                }
                            }
                            else
                            {
                                if (node["Symbol"].InnerText != String.Empty)
                                    logger.LogEvent(LogEventType.error, String.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol lub kod wiersza {0} {1}.", node["Kod"].FirstChild.Value, node["Symbol"].FirstChild.Value));
                                else
                                    logger.LogEvent(LogEventType.error, String.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza {0}.", node["Kod"].FirstChild.Value));
                            }
                        }
                    }
                    logger.LogEvent(LogEventType.success, "Sekcja dochody podsumowanie zaimportowana.");
                }

                // stareSumowanie becomes true if any expense Pozycja has a non-empty Grupa, and it
                // then disables the group-row building below for the whole file.
                bool stareSumowanie = false;
                // One view over the expense table is re-filtered for each row. Setting RowFilter
                // re-evaluates the view, so group rows added for earlier lines are found for later
                // ones.
                DataView atrybutyUkryte = new DataView(DetailDataSourceList[2].DetailDataTable);
                if (xml["WydatkiPozycje"] != null)
                {
                    logger.LogEvent(LogEventType.info, "Import sekcji wydatki pozycje.");

                    //sprawdź, czy w pliku występują grupy
                    foreach (XmlNode node in xml["WydatkiPozycje"].ChildNodes)
                    {
                        // Scans the file before importing, so the decision applies to every row
                        // and not only to those after the first Grupa. The loop stops at the first
                        // Pozycja that has one.
                        if (node.FirstChild != null)
                        {
                            foreach (XmlNode subNode in node.ChildNodes)
                            {
                                if (subNode.FirstChild != null && subNode.Name == "Grupa")
                                {
                                    stareSumowanie = true;
                                }

                            }
                            if (stareSumowanie)
                            {
                                break;
                            }

                        }
                    }

                    foreach (XmlNode node in xml["WydatkiPozycje"].ChildNodes)
                    {
                        if (node.FirstChild != null)
                        {
                            // Here Paragraf, P4 and Grupa are guarded, but Dzial and Rozdzial are
                            // read directly, so with extended reporting each Pozycja needs both.
                            if (rozszerzoneRaportowanie)
                                logger.LogEvent(LogEventType.info, String.Format("Import wiersza {0} {1} {2} {3} {4}.",
                                    node["Dzial"].InnerText,
                                    node["Rozdzial"].InnerText,
                                    (node["Paragraf"] != null && node["Paragraf"].FirstChild != null) ? node["Paragraf"].FirstChild.Value : "",
                                    (node["P4"] != null && node["P4"].FirstChild != null) ? node["P4"].FirstChild.Value : "",
                                    (node["Grupa"] != null && node["Grupa"].FirstChild != null) ? node["Grupa"].FirstChild.Value : ""));

                            DataRow row = DetailDataSourceList[2].DetailDataTable.NewRow();
                            DataRow rowSkrot = null;
                            // rowSkrot is a second, group-level row, prepared only from 2020 on
                            // when DostepneGrupyParagrafow is true. It receives Dzial, Rozdzial
                            // and group IDs as they are resolved, but never Paragraf or P4.
                            if (CzyObslugaGrup && this.DostepneGrupyParagrafow != DBNull.Value && (bool)this.DostepneGrupyParagrafow)
                            {
                                rowSkrot = DetailDataSourceList[2].DetailDataTable.NewRow();
                            }

                            foreach (XmlNode subNode in node.ChildNodes)
                            {
                                if (subNode.FirstChild != null)
                                {
                                    switch (subNode.Name)
                                    {
                                        case "Dzial":
                                            if (Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidDzialu(subNode.FirstChild.Value) != null)
                                            {
                                                row[DBWrapper.NameFactory.sb_Rb34sb1.dz_ID] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidDzialu(subNode.FirstChild.Value);
                                                if (rowSkrot != null)
                                                    rowSkrot[DBWrapper.NameFactory.sb_Rb34sb1.dz_ID] = row[DBWrapper.NameFactory.sb_Rb34sb1.dz_ID];
                                            }
                                            else
                                                logger.LogEvent(LogEventType.warning, String.Format("Nieprawidłowy symbol działu {0}.", subNode.FirstChild.Value));
                                            break;
                                        case "Rozdzial":
                                            if (Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidRozdzialu(subNode.FirstChild.Value) != null)
                                            {
                                                row[DBWrapper.NameFactory.sb_Rb34sb1.roz_ID] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidRozdzialu(subNode.FirstChild.Value);
                                                if (rowSkrot != null)
                                                    rowSkrot[DBWrapper.NameFactory.sb_Rb34sb1.roz_ID] = row[DBWrapper.NameFactory.sb_Rb34sb1.roz_ID];
                                            }
                                            else
                                                logger.LogEvent(LogEventType.warning, String.Format("Nieprawidłowy symbol rozdziału {0}.", subNode.FirstChild.Value));
                                            break;
                                        case "Grupa":
                                            // Grupa is resolved as a wydatkowy group of type
                                            // systemowaZRozporzadzenia. Because a Grupa element
                                            // sets stareSumowanie, rows from such a file are never
                                            // split into group-level rows.
                                            if (Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidGrupy(subNode.FirstChild.Value, Klasyfikacja.TypParagrafu.wydatkowy, Klasyfikacja.TypGrupy.systemowaZRozporzadzenia, null) != null)
                                            {
                                                row[DBWrapper.NameFactory.sb_Rb34sb1.gp_ID] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidGrupy(subNode.FirstChild.Value, Klasyfikacja.TypParagrafu.wydatkowy, Klasyfikacja.TypGrupy.systemowaZRozporzadzenia, null);
                                                if (rowSkrot != null)
                                                    rowSkrot[DBWrapper.NameFactory.sb_Rb34sb1.gp_ID] = row[DBWrapper.NameFactory.sb_Rb34sb1.gp_ID];
                                            }
                                            else
                                                logger.LogEvent(LogEventType.warning, String.Format("Nieprawidłowy symbol grupy paragrafów {0}.", subNode.FirstChild.Value));
                                            break;
                                        case "Paragraf":
                                            // The wydatkowy paragraph type is tried before
                                            // rozchodowy.
                                            if (Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(subNode.FirstChild.Value, Klasyfikacja.TypParagrafu.wydatkowy) != null)
                                            {
                                                row[DBWrapper.NameFactory.sb_Rb34sb1.par_ID] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(subNode.FirstChild.Value, Klasyfikacja.TypParagrafu.wydatkowy);
                                            }
                                            else if (Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(subNode.FirstChild.Value, Klasyfikacja.TypParagrafu.rozchodowy) != null)
                                            {
                                                row[DBWrapper.NameFactory.sb_Rb34sb1.par_ID] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(subNode.FirstChild.Value, Klasyfikacja.TypParagrafu.rozchodowy);
                                            }
                                            else
                                                logger.LogEvent(LogEventType.warning, String.Format("Nieprawidłowy symbol paragrafu {0}.", subNode.FirstChild.Value));
                                            break;
                                        case "P4":
                                            // Financing symbols are looked up among the wydatkow
                                            // entries only, unlike the income section.
                                            if (Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidFinansowania(subNode.FirstChild.Value, Klasyfikacja.Finansowanie.wydatkow) != null)
                                            {
                                                row[DBWrapper.NameFactory.sb_Rb34sb1.fp_ID] = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidFinansowania(subNode.FirstChild.Value, Klasyfikacja.Finansowanie.wydatkow);
                                            }
                                            else
                                                logger.LogEvent(LogEventType.warning, String.Format("Nieprawidłowy symbol finansowania paragrafu {0}.", subNode.FirstChild.Value));
                                            break;
                                        case "P":
                                            row[DBWrapper.NameFactory.sb_Rb34sb1.P] = XmlConvert.ToDecimal(subNode.FirstChild.Value);
                                            break;
                                        case "W":
                                            row[DBWrapper.NameFactory.sb_Rb34sb1.W] = XmlConvert.ToDecimal(subNode.FirstChild.Value);
                                            break;
                                        case "Uwagi":
                                            if (subNode.HasChildNodes)
                                            {
                                                row[DBWrapper.NameFactory.sb_Rb34sb1.UwagaJST] = subNode.FirstChild.Value.ToString();
                                            }
                                            break;
                                    }
                                }
                            }

                            // UstawGuidGrupy is given the row and its group, paragraph and
                            // financing columns; when it returns true, the group-level row takes
                            // the row's resulting gp_ID.
                            if (UstawGuidGrupy(row,
                                DBWrapper.NameFactory.sb_Rb34sb1.gp_ID,
                                DBWrapper.NameFactory.sb_Rb34sb1.par_ID,
                                DBWrapper.NameFactory.sb_Rb34sb1.fp_ID))
                            {
                                if (rowSkrot != null)
                                    rowSkrot[DBWrapper.NameFactory.sb_Rb34sb1.gp_ID] = row[DBWrapper.NameFactory.sb_Rb34sb1.gp_ID];
                            }

                            // When the file has no Grupa elements, a row with positive P and a
                            // group moves its P into one group-level row per Dzial, Rozdzial and
                            // group, marked by empty par_ID and fp_ID. For two lines in one group
                            // with P 100 and 40, the first adds a group row with P 100 and the
                            // second raises it to 140. Both detail rows keep P 0 and their own W.
                            if (rowSkrot != null && !stareSumowanie && Convert.ToDouble(row[DBWrapper.NameFactory.sb_Rb34sb1.P]) > 0 && row[DBWrapper.NameFactory.sb_Rb34sb1.gp_ID] != DBNull.Value)
                            {
                                //Musimy sprawdzić czy jest juz taki adnotowany wiersz 
                                //z wydatkami na grupy i jeżeli jest to zaktualizować jego wartości
                                //domyślnie tabelka z danymi jest posortowana ale nie będzie tak dla 
                                //przykładu Pageru, tam jest "sumowanie" i trzeba sprawdzić

                                string filter = DBWrapper.NameFactory.sb_Rb34sb1.dz_ID + "='" + (row[DBWrapper.NameFactory.sb_Rb34sb1.dz_ID]?.ToString()) + "' and " +
                                                DBWrapper.NameFactory.sb_Rb34sb1.roz_ID + "='" + (row[DBWrapper.NameFactory.sb_Rb34sb1.roz_ID]?.ToString()) + "' and " +
                                                DBWrapper.NameFactory.sb_Rb34sb1.gp_ID + " = '" + (row[DBWrapper.NameFactory.sb_Rb34sb1.gp_ID]?.ToString()) + "' and " +
                                                DBWrapper.NameFactory.sb_Rb34sb1.par_ID + " is null and " +
                                                DBWrapper.NameFactory.sb_Rb34sb1.fp_ID + " is null ";

                                atrybutyUkryte.RowFilter = filter;
                                if (atrybutyUkryte.Count > 0)
                                {
                                    // Adds to the existing group row. The change raises the
                                    // expense handler, which recomputes the summary lines.
                                    atrybutyUkryte[0][DBWrapper.NameFactory.sb_Rb34sb1.P]
                                        = Convert.ToDouble(atrybutyUkryte[0][DBWrapper.NameFactory.sb_Rb34sb1.P]) 
                                        + Convert.ToDouble(row[DBWrapper.NameFactory.sb_Rb34sb1.P]);
                                }
                                else
                                {
                                    // The first line of a group creates the group-level row, which
                                    // is added to the table before its detail row.
                                    rowSkrot[DBWrapper.NameFactory.sb_Rb34sb1.P] = row[DBWrapper.NameFactory.sb_Rb34sb1.P];
                                    DetailDataSourceList[2].DetailDataTable.Rows.Add(rowSkrot); 
                                    //wydatki na grupy wyliczone przez importera
                                }

                                // Once its P has moved to the group-level row, the detail row
                                // keeps only W.
                                row[DBWrapper.NameFactory.sb_Rb34sb1.P] = 0;

                            }

                            // Whether a row is added depends on Utils.IsRowZeroed over P and W.
                            // This matters most for detail rows whose P has just been moved into a
                            // group-level row.
                            if (
                                   !Utils.IsRowZeroed(row, new string[]{
                                       DBWrapper.NameFactory.sb_Rb34sb1.P,
                                       DBWrapper.NameFactory.sb_Rb34sb1.W
                                   }))
                            {
                                // Adding the row raises the expense handler, which assigns the ID,
                                // derives all five symbols and recomputes N and S/190.
                                DetailDataSourceList[2].DetailDataTable.Rows.Add(row);
                            }
                            if (rozszerzoneRaportowanie)
                                logger.LogEvent(LogEventType.success, String.Format("Wiersz {0} {1} {2} {3} zaimportowany.", 
                                    node["Dzial"].InnerText,
                                    node["Rozdzial"].InnerText, 
                                    (node["Paragraf"] != null && node["Paragraf"].FirstChild != null) ? node["Paragraf"].FirstChild.Value : "",
                                    (node["P4"] != null && node["P4"].FirstChild != null) ? node["P4"].FirstChild.Value : "",
                                    (node["Grupa"] != null && node["Grupa"].FirstChild != null) ? node["Grupa"].FirstChild.Value : ""));
                        }
                    }
                    logger.LogEvent(LogEventType.success, "Sekcja wydatki pozycje zaimportowana.");
                }

                if (xml["WydatkiPodsumowanie"] != null)
                {
                    logger.LogEvent(LogEventType.info, "Import sekcji wydatki podsumowanie.");

                    foreach (XmlNode node in xml["WydatkiPodsumowanie"].ChildNodes)
                    {
                        if (node.FirstChild != null)
                        {
                            DataRow row;
                            // Uses the same Kod and Symbol matching as the income summary. Edits
                            // to P/150 lines and to the calculated N and S/190 lines go through
                            // the expense recalculation, which rewrites N and S/190.
                            if (node["Symbol"].InnerText != String.Empty)
                            {
                                if (rozszerzoneRaportowanie)
                                    logger.LogEvent(LogEventType.info, String.Format("Import wiersza {0} {1}.", node["Kod"].FirstChild.Value, node["Symbol"].FirstChild.Value));
                                row = DetailDataSourceList[3].DetailDataTable.Select(String.Format(
                                    "{0}='{1}' AND {2}='{3}'",
                                    DBWrapper.NameFactory.ad_SprawozdanieWiersz.Kod, node["Kod"].FirstChild.Value, DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol, node["Symbol"].FirstChild.Value)).FirstOrDefault();
                            }
                            else
                            {
                                if (rozszerzoneRaportowanie)
                                    logger.LogEvent(LogEventType.info, String.Format("Import wiersza {0}.", node["Kod"].FirstChild.Value));
                                row = DetailDataSourceList[3].DetailDataTable.Select(String.Format(
                                    "{0}='{1}' AND {2} IS NULL",
                                    DBWrapper.NameFactory.ad_SprawozdanieWiersz.Kod, node["Kod"].FirstChild.Value, DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol)).FirstOrDefault();
                            }
                            if (row != null)
                            {
                                foreach (XmlNode subNode in node.ChildNodes)
                                {
                                    if (subNode.FirstChild != null)
                                    {
                                        switch (subNode.Name)
                                        {
                                            case "P":
                                                row[DBWrapper.NameFactory.sb_Rb34sb2.P] = XmlConvert.ToDecimal(subNode.FirstChild.Value);
                                                break;
                                            case "W":
                                                row[DBWrapper.NameFactory.sb_Rb34sb2.W] = XmlConvert.ToDecimal(subNode.FirstChild.Value);
                                                break;
                                            case "Uwagi":
                                                if (subNode.HasChildNodes)
                                                    row[DBWrapper.NameFactory.sb_Rb34sb2.UwagaJST] = subNode.FirstChild.Value.ToString();
                                                break;
                                        }
                                    }
                                }
                                if (rozszerzoneRaportowanie)
                                {
                                    if (node["Symbol"].InnerText != String.Empty)
                                        logger.LogEvent(LogEventType.success, String.Format("Wiersz {0} {1} zaimportowany.", node["Kod"].FirstChild.Value, node["Symbol"].FirstChild.Value));
                                    else
                                        logger.LogEvent(LogEventType.success, String.Format("Wiersz {0} zaimportowany.", node["Kod"].FirstChild.Value));
                                }
                            }
                            else
                            {
                                if (node["Symbol"].InnerText != String.Empty)
                                    logger.LogEvent(LogEventType.error, String.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol lub kod wiersza {0} {1}.", node["Kod"].FirstChild.Value, node["Symbol"].FirstChild.Value));
                                else
                                    logger.LogEvent(LogEventType.error, String.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza {0}.", node["Kod"].FirstChild.Value));
                            }
                        }
                    }
                    logger.LogEvent(LogEventType.success, "Sekcja wydatki podsumowanie zaimportowana.");
                }

                if (xml["Stan"] != null)
                {
                    logger.LogEvent(LogEventType.info, "Import sekcji stan.");

                    foreach (XmlNode node in xml["Stan"].ChildNodes)
                    {
                        if (node.FirstChild != null)
                        {
                            if (rozszerzoneRaportowanie)
                                logger.LogEvent(LogEventType.info, String.Format("Import wiersza {0} {1}.", node["Kod"].FirstChild.Value, node["Symbol"].FirstChild.Value));
                            // State lines are always matched by both Kod and Symbol, with no
                            // NULL-Symbol branch, so every Pozycja here needs a Symbol with text.
                            // The state handler does no recalculation, so the imported P and K
                            // stay as read.
                            DataRow row = DetailDataSourceList[4].DetailDataTable.Select(String.Format(
                                    "{0}='{1}' AND {2}='{3}'",
                                    DBWrapper.NameFactory.ad_SprawozdanieWiersz.Kod, node["Kod"].FirstChild.Value, DBWrapper.NameFactory.ad_SprawozdanieWiersz.Symbol, node["Symbol"].FirstChild.Value)).FirstOrDefault();
                            if (row != null)
                            {
                                foreach (XmlNode subNode in node.ChildNodes)
                                {
                                    if (subNode.FirstChild != null)
                                    {
                                        switch (subNode.Name)
                                        {
                                            case "P":
                                                row[DBWrapper.NameFactory.sb_Rb34sc.P] = XmlConvert.ToDecimal(subNode.FirstChild.Value);
                                                break;
                                            case "K":
                                                row[DBWrapper.NameFactory.sb_Rb34sc.K] = XmlConvert.ToDecimal(subNode.FirstChild.Value);
                                                break;
                                            case "Uwagi":
                                                if (subNode.HasChildNodes)
                                                    row[DBWrapper.NameFactory.sb_Rb34sc.UwagaJST] = subNode.FirstChild.Value.ToString();
                                                break;
                                        }
                                    }
                                }
                                if (rozszerzoneRaportowanie)
                                    logger.LogEvent(LogEventType.success, String.Format("Wiersz {0} {1} zaimportowany.", node["Kod"].FirstChild.Value, node["Symbol"].FirstChild.Value));
                            }
                            else
                            {
                                logger.LogEvent(LogEventType.error, String.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol lub kod wiersza {0} {1}.", node["Kod"].FirstChild.Value, node["Symbol"].FirstChild.Value));
                            }
                        }
                    }
                    logger.LogEvent(LogEventType.success, "Sekcja stan zaimportowana.");
                }
            }
            catch (Exception e)
            {
                // Only the log keeps the original exception message; the thrown ImportXMLException
                // carries a general text.
                logger.LogEvent(LogEventType.error, String.Format("Wystąpił problem w trakcie importu sprawozdania. ({0})", e.Message));
                throw new ImportXMLException("Wystąpił problem w trakcie importu sprawozdania.");
            }
        }

        #endregion
    }
}
