/*
 * Dispatches a report type Guid, resolved through the dictionary, to a concrete report subclass
 * that is either constructed for a given id or deleted by id. The copy and correction methods
 * build on that dispatcher and share one sequence. They refuse header rows still Added or Detached
 * and construct an empty report of the same type under a fresh Guid. They copy the header and
 * every detail table through _kopiujDane, clear the sending and export fields, rebuild relations,
 * repoint detail foreign keys at the new report, recompute the status and save. A correction also
 * requires the latest version, adds one to the version, clears more sending fields and duplicates
 * aggregation records through Entity Framework. The _czyKopiowacUwagi field carries the
 * keep-or-drop decision on remarks across all tables of one copy, so callers reset it to null
 * before copying.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Model.Administracja;
using Model.Common;
using DBWrapper;
using DBWrapper.Sprawozdania;

namespace Model.Sprawozdania
{
    public partial class Sprawozdanie : Element, ISkladnikPaczkiKom, IObiektWeryfikowalny
    {
        /// <summary>
        /// Compares typ against the dictionary Guid of each report code, as of StanNa, one code
        /// after another, and acts on the first match. Podaj constructs the matching subclass with
        /// id and sp; Usun calls that type's static delete and returns null; any other action
        /// returns null. A typ that matches no code also yields null, so callers that dereference
        /// the result need a type from this list. Each comparison fetches the dictionary instance
        /// and looks the code up again, so a code near the end pays for every lookup before it.
        /// </summary>
        private static Sprawozdanie _dzialajNaSprawozdaniu(DateTime StanNa, Guid id, SprawozdanieParameters sp, Guid typ, rodzajAkcji akcja)
        {
            // Every branch below has the same shape; adding a report type means adding a branch
            // with its code, its constructor and its delete routine.
            if (typ == SlownikHelper.GetInstance(StanNa).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-PDP"))
            {
                switch (akcja)
                {
                    case rodzajAkcji.Podaj:
                        // In the copy and correction flows id is a freshly generated Guid, so this
                        // builds an empty report of the same type rather than loading an existing
                        // one.
                        return new RbPDP(id, sp);
                    case rodzajAkcji.Usun:
                        RbPDP.Usun(id);
                        return null;
                    default:
                        return null;
                }                
            }

            if (typ == SlownikHelper.GetInstance(StanNa).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-NDS"))
            {
                switch (akcja)
                {
                    case rodzajAkcji.Podaj:
                        return new RbNDS(id, sp);
                    case rodzajAkcji.Usun:
                        RbNDS.Usun(id);
                        return null;
                    default:
                        return null;
                }
            }

            if (typ == SlownikHelper.GetInstance(StanNa).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-N"))
            {
                switch (akcja)
                {
                    case rodzajAkcji.Podaj:
                        return new RbN(id, sp);
                    case rodzajAkcji.Usun:
                        RbN.Usun(id);
                        return null;
                    default:
                        return null;
                }
            }

            if (typ == SlownikHelper.GetInstance(StanNa).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-Z"))
            {
                switch (akcja)
                {
                    case rodzajAkcji.Podaj:
                        return new RbZ(id, sp);
                    case rodzajAkcji.Usun:
                        RbZ.Usun(id);
                        return null;
                    default:
                        return null;
                }
            }

            if (typ == SlownikHelper.GetInstance(StanNa).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-ZN"))
            {
                switch (akcja)
                {
                    case rodzajAkcji.Podaj:
                        return new RbZN(id, sp);
                    case rodzajAkcji.Usun:
                        RbZN.Usun(id);
                        return null;
                    default:
                        return null;
                }
            }

            if (typ == SlownikHelper.GetInstance(StanNa).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-UN"))
            {
                switch (akcja)
                {
                    case rodzajAkcji.Podaj:
                        return new RbUN(id, sp);
                    case rodzajAkcji.Usun:
                        RbUN.Usun(id);
                        return null;
                    default:
                        return null;
                }
            }

            if (typ == SlownikHelper.GetInstance(StanNa).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-UZ"))
            {
                switch (akcja)
                {
                    case rodzajAkcji.Podaj:
                        return new RbUZ(id, sp);
                    case rodzajAkcji.Usun:
                        RbUZ.Usun(id);
                        return null;
                    default:
                        return null;
                }
            }

            if (typ == SlownikHelper.GetInstance(StanNa).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-27s"))
            {
                switch (akcja)
                {
                    case rodzajAkcji.Podaj:
                        return new Rb27s(id, sp);
                    case rodzajAkcji.Usun:
                        Rb27s.Usun(id);
                        return null;
                    default:
                        return null;
                }
            }

            if (typ == SlownikHelper.GetInstance(StanNa).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-28s"))
            {
                switch (akcja)
                {
                    case rodzajAkcji.Podaj:
                        return new Rb28s(id, sp);
                    case rodzajAkcji.Usun:
                        Rb28s.Usun(id);
                        return null;
                    default:
                        return null;
                }
            }

            if (typ == SlownikHelper.GetInstance(StanNa).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-28nws"))
            {
                switch (akcja)
                {
                    case rodzajAkcji.Podaj:
                        return new Rb28nws(id, sp);
                    case rodzajAkcji.Usun:
                        Rb28nws.Usun(id);
                        return null;
                    default:
                        return null;
                }
            }

            if (typ == SlownikHelper.GetInstance(StanNa).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-27zz"))
            {
                switch (akcja)
                {
                    case rodzajAkcji.Podaj:
                        return new Rb27zz(id, sp);
                    case rodzajAkcji.Usun:
                        Rb27zz.Usun(id);
                        return null;
                    default:
                        return null;
                }
            }

            if (typ == SlownikHelper.GetInstance(StanNa).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-50D"))
            {
                switch (akcja)
                {
                    case rodzajAkcji.Podaj:
                        return new Rb50d(id, sp);
                    case rodzajAkcji.Usun:
                        Rb50x.Usun(id);
                        return null;
                    default:
                        return null;
                }
            }

            if (typ == SlownikHelper.GetInstance(StanNa).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-50W"))
            {
                switch (akcja)
                {
                    case rodzajAkcji.Podaj:
                        return new Rb50w(id, sp);
                    case rodzajAkcji.Usun:
                        Rb50w.Usun(id);
                        return null;
                    default:
                        return null;
                }
            }

            if (typ == SlownikHelper.GetInstance(StanNa).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-30"))
            {
                switch (akcja)
                {
                    case rodzajAkcji.Podaj:
                        return new Rb30(id, sp);
                    case rodzajAkcji.Usun:
                        Rb30.Usun(id);
                        return null;
                    default:
                        return null;
                }
            }

            if (typ == SlownikHelper.GetInstance(StanNa).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-30s"))
            {
                switch (akcja)
                {
                    case rodzajAkcji.Podaj:
                        return new Rb30s(id, sp);
                    case rodzajAkcji.Usun:
                        Rb30s.Usun(id);
                        return null;
                    default:
                        return null;
                }
            }

            if (typ == SlownikHelper.GetInstance(StanNa).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-31"))
            {
                switch (akcja)
                {
                    case rodzajAkcji.Podaj:
                        return new Rb31(id, sp);
                    case rodzajAkcji.Usun:
                        Rb31.Usun(id);
                        return null;
                    default:
                        return null;
                }
            }

            if (typ == SlownikHelper.GetInstance(StanNa).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-32"))
            {
                switch (akcja)
                {
                    case rodzajAkcji.Podaj:
                        return new Rb32(id, sp);
                    case rodzajAkcji.Usun:
                        Rb32.Usun(id);
                        return null;
                    default:
                        return null;
                }
            }

            if (typ == SlownikHelper.GetInstance(StanNa).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-33"))
            {
                switch (akcja)
                {
                    case rodzajAkcji.Podaj:
                        return new Rb33(id, sp);
                    case rodzajAkcji.Usun:
                        Rb33.Usun(id);
                        return null;
                    default:
                        return null;
                }
            }

            if (typ == SlownikHelper.GetInstance(StanNa).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-34"))
            {
                switch (akcja)
                {
                    case rodzajAkcji.Podaj:
                        return new Rb34(id, sp);
                    case rodzajAkcji.Usun:
                        Rb34.Usun(id);
                        return null;
                    default:
                        return null;
                }
            }

            if (typ == SlownikHelper.GetInstance(StanNa).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-34s"))
            {
                switch (akcja)
                {
                    case rodzajAkcji.Podaj:
                        return new Rb34s(id, sp);
                    case rodzajAkcji.Usun:
                        Rb34s.Usun(id);
                        return null;
                    default:
                        return null;
                }
            }

            // The three balance sheet codes build different classes but delete through the same
            // Bilans.Usun routine.
            if (typ == SlownikHelper.GetInstance(StanNa).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "B-Wyk"))
            {
                switch (akcja)
                {
                    case rodzajAkcji.Podaj:
                        return new BilansWykonania(id, sp);
                    case rodzajAkcji.Usun:
                        Bilans.Usun(id);
                        return null;
                    default:
                        return null;
                }
            }

            if (typ == SlownikHelper.GetInstance(StanNa).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "B-Jed"))
            {
                switch (akcja)
                {
                    case rodzajAkcji.Podaj:
                        return new BilansJednostkowy(id, sp);
                    case rodzajAkcji.Usun:
                        Bilans.Usun(id);
                        return null;
                    default:
                        return null;
                }
            }

            if (typ == SlownikHelper.GetInstance(StanNa).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "B-Skon"))
            {
                switch (akcja)
                {
                    case rodzajAkcji.Podaj:
                        return new BilansSkonsolidowany(id, sp);
                    case rodzajAkcji.Usun:
                        Bilans.Usun(id);
                        return null;
                    default:
                        return null;
                }
            }

            // Both financial statement codes share the SprawozdanieFinansowe.Usun delete routine.
            if (typ == SlownikHelper.GetInstance(StanNa).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "F-Rzs"))
            {
                switch (akcja)
                {
                    case rodzajAkcji.Podaj:
                        return new FRZS(id, sp);
                    case rodzajAkcji.Usun:
                        SprawozdanieFinansowe.Usun(id);
                        return null;
                    default:
                        return null;
                }
            }

            if (typ == SlownikHelper.GetInstance(StanNa).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "F-Zzf"))
            {
                switch (akcja)
                {
                    case rodzajAkcji.Podaj:
                        return new FZZF(id, sp);
                    case rodzajAkcji.Usun:
                        SprawozdanieFinansowe.Usun(id);
                        return null;
                    default:
                        return null;
                }
            }

            if (typ == SlownikHelper.GetInstance(StanNa).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-ST"))
            {
                switch (akcja)
                {
                    case rodzajAkcji.Podaj:
                        return new RbST(id, sp);
                    case rodzajAkcji.Usun:
                        RbST.Usun(id);
                        return null;
                    default:
                        return null;
                }
            }

            if (typ == SlownikHelper.GetInstance(StanNa).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "SP-1"))
            {
                switch (akcja)
                {
                    case rodzajAkcji.Podaj:
                        return new SP1(id, sp);
                    case rodzajAkcji.Usun:
                        SP1.Usun(id);
                        return null;
                    default:
                        return null;
                }
            }

            // Last code in the chain; an action other than Podaj or Usun leaves the switch and
            // reaches the final return null.
            if (typ == SlownikHelper.GetInstance(StanNa).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "F-Inf"))
            {
                switch (akcja)
                {
                    case rodzajAkcji.Podaj:
                        return new FINF(id, sp);
                    case rodzajAkcji.Usun:
                        FINF.Usun(id);
                        return null;
                }
            }

            // Jeśli szukany obiekt nie istnieje, to zwracana jest referencja do null
            return null;
        }

        /// <summary>
        /// Passing String.Empty means the overload below writes no event log entry.
        /// </summary>
        public static void Usun(DateTime stanNa, Guid id, Guid typ)
        {
            Usun(stanNa, id, typ, String.Empty);
        }

        public static void Usun(DateTime stanNa, Guid id, Guid typ, string opisZdarzenia)
        {
            // An entry goes to the event log only when a description is given; the comparison is
            // by value against the empty string.
            if (opisZdarzenia != string.Empty)
            {
                EventLog.Instance.LogEvent(opisZdarzenia, EventDomain.Sprawozdania2, EventType.Normal);
            }

            // Deletion goes through the type dispatcher, and its null result is discarded; a typ
            // that matches no known code deletes nothing.
            _dzialajNaSprawozdaniu(stanNa, id, typ, rodzajAkcji.Usun);
        }

        /// <summary>
        /// Notifications are suppressed while trwaUzupelnianieSprawozdan is set; otherwise
        /// subscribers get this instance as the sender.
        /// </summary>
        public override void OnDatabaseChanged(DomainObjectChangedEventArgs dbargs)
        {
            if (!trwaUzupelnianieSprawozdan)
            {
                if (SprawozdanieChanged != null)
                {
                    SprawozdanieChanged(this, dbargs);
                }
            }
        }

        /// <summary>
        /// Static variant for changes not tied to one instance: the sender is null and the
        /// trwaUzupelnianieSprawozdan flag is not consulted.
        /// </summary>
        public static void OnDatabaseChangedStatic(DomainObjectChangedEventArgs dbargs)
        {
            if (SprawozdanieChanged != null)
            {
                SprawozdanieChanged(null, dbargs);
            }
        }

        /// <summary>
        /// The base version only guarantees an existing, emptied DataSet. The copy flows call it on
        /// the new report after the detail tables are filled and then index SprDataSet.Relations by
        /// the detail table's position. An override must therefore add relation i for detail table
        /// i, for every table not named "detailDataTable".
        /// </summary>
        protected virtual void StworzRelacje()
        {
            if (SprDataSet == null) SprDataSet = new DataSet();
            else
            {
                this.SprDataSet.Tables.Clear();
                this.SprDataSet.Relations.Clear();
            }
        }

        //Metoda pomija obsługę typu formularza.
        public virtual void PodepnijZdarzeniaTabel()
        {
        }

        //Metoda pomija obsługę typu formularza.
        public virtual void UsunZdarzeniaTabel()
        {
        }
        //Metoda pomija obsługę typu formularza.
        public virtual void PodepnijZdarzeniaTabelPoAgregacji()
        {
        }
        //Metoda pomija obsługę typu formularza.
        public virtual void UsunZdarzeniaTabelPrzedAgregacja()
        {
        }


        /// <summary>
        /// Tworzy i zwraca kopię sprawozdania o zmienionym ID. 
        /// Kopiuje DataSet i dane. 
        /// Oksy zmieniane są na podane w parametrze. 
        /// Wersja i status ustawiane są na pierwotne.
        /// </summary>
        /// <param name="docelowyOksID">Jednostka sprawozdania która zostanie docelowo zagregowana</param>
        /// <returns>Kopia</returns>
        public Sprawozdanie StworzKopie(Guid docelowyOksID)
        {
            // A null logger makes _kopiujDane run non-silently, so the user may be asked whether
            // to carry remarks over.
            return StworzKopie(null, docelowyOksID);
        }

        /// <summary>
        /// Copies this saved report into a new one under a new Guid, pointed at docelowyOksID, and
        /// saves it at once. When logger is not null, the remarks question is suppressed and
        /// remarks on JST columns are dropped. The logger is otherwise not used here.
        /// </summary>
        public Sprawozdanie StworzKopie(Logger logger, Guid docelowyOksID)
        {
            DBSprawozdanie dbSpr = new DBSprawozdanie();

            // Only a header row already loaded from or written to the database can be copied; a
            // new or detached report yields null and nothing is created.
            if (this.Row.RowState == DataRowState.Added || this.Row.RowState == DataRowState.Detached)
            {
                return null;
            }

            // The same Guid goes to the constructor and is later written into the copied header
            // row, so the object and its data carry one ID.
            Guid nowyGuid = Guid.NewGuid();
            Sprawozdanie nowySpr;

            SprawozdanieParameters sp = new SprawozdanieParameters();

            sp.Okres_ID = this.OkresId;
            sp.Jst_ID = this.JstId;
            // Both branches differ only in the unit-report flag passed through sp to the
            // constructor.
            if (CzySprawozdanieJo)
            {
                sp.CzySprawozdanieJednostkowe = true;
                nowySpr = _dzialajNaSprawozdaniu(StanSlownikaNaDzien, nowyGuid, sp, (Guid) this.TypSpr, rodzajAkcji.Podaj);               
            }
            else
            {
                sp.CzySprawozdanieJednostkowe = false;
                nowySpr = _dzialajNaSprawozdaniu(StanSlownikaNaDzien, nowyGuid, sp, (Guid) this.TypSpr, rodzajAkcji.Podaj);
            }

            // Copied directly because the constructor receives the flag only through sp.
            nowySpr._czySprawozdanieJO = this._czySprawozdanieJO;

            // Resetting to null makes _kopiujDane ask about remarks at most once for this copy,
            // covering the header and all detail tables.
            this._czyKopiowacUwagi = null;

            // Header copy without new keys: the row still carries the source ID until it is
            // overwritten below. With acceptChanges false the loaded row stays Added.
            this._kopiujDane(ref this._sourceDataTable, ref nowySpr._sourceDataTable, false, false, false, logger != null);

            // The copy starts unsent and unexported, marked as a draft and dated today, whatever
            // the source's values were.
            nowySpr._sourceDataTable.Rows[0][NameFactory.sb_Sprawozdanie.DataWyslaniaJST] = DBNull.Value;
            nowySpr._sourceDataTable.Rows[0][NameFactory.sb_Sprawozdanie.DataWyslaniaRIO] = DBNull.Value;
            nowySpr._sourceDataTable.Rows[0][NameFactory.sb_Sprawozdanie.Znacznik] = "wersja robocza";
            nowySpr._sourceDataTable.Rows[0][NameFactory.sb_Sprawozdanie.DataSprawozdania] = DateTime.Today;
            nowySpr._sourceDataTable.Rows[0][NameFactory.sb_Sprawozdanie.WyeksportowanyXml] = DBNull.Value;

            // Table event handlers are detached during bulk loading and reattached just before
            // saving, so handlers do not react to rows being loaded or keys being rewritten.
            nowySpr.UsunZdarzeniaTabel();

            // Pętla kopiująca wszystkie tabele DataSeta
            for (int i = 0; i < this.DetailDataSourceList.Count; i++)
            {
                // Source and destination detail tables are paired by index. The new report of the
                // same type must build its detail list with the same count and order.
                DataTable source = this.DetailDataSourceList[i].DetailDataTable;
                DataTable destination = nowySpr.DetailDataSourceList[i].DetailDataTable;

                // LoadDataRow places ItemArray values by position, so the destination needs the
                // same columns in the same order as the source, this Boolean error column
                // included.
                if (!destination.Columns.Contains(Common.BestiaTableWrapper.ERROR_COLUMN_NAME))
                {
                    DataColumn secret_column = new DataColumn(Common.BestiaTableWrapper.ERROR_COLUMN_NAME, Type.GetType("System.Boolean"));
                    destination.Columns.Add(secret_column);
                }

                // Tables with a "Nowy" column get accepted rows with Nowy set to 1; other tables
                // keep their rows Added. Every detail row gets a new primary key in both cases.
                if (this.DetailDataSourceList[i].DetailDataTable.Columns.Contains("Nowy"))
                {
                    this._kopiujDane(ref source, ref destination, true, true, true, logger != null);
                }
                else
                {
                    this._kopiujDane(ref source, ref destination, false, true, false, logger != null);
                }
            }

            // Relations are rebuilt only after the tables hold data, since the base version clears
            // the DataSet's tables and relations.
            nowySpr.StworzRelacje();

            // From here the header row carries the new ID instead of the source's.
            nowySpr._sourceDataTable.Rows[0][DBWrapper.NameFactory.sb_Sprawozdanie.ID] = nowyGuid;
            // The copy keeps the source's version number; StworzKorekte adds one at the matching
            // step.
            nowySpr._sourceDataTable.Rows[0][DBWrapper.NameFactory.sb_Sprawozdanie.Wersja] = (int)nowySpr._sourceDataTable.Rows[0][DBWrapper.NameFactory.sb_Sprawozdanie.Wersja];

            // The copy is assigned to the target given by the caller rather than the source's.
            nowySpr._sourceDataTable.Rows[0][DBWrapper.NameFactory.sb_Sprawozdanie.oks_ID] = docelowyOksID;

            for (int i = 0; i < nowySpr.DetailDataSourceList.Count; i++)
            {
                // For each detail table except "detailDataTable", the foreign key column is taken
                // from relation i's child key constraint. Every row is then repointed from the
                // source report to nowySpr.ID. The column's read-only flag is lifted first so the
                // assignment is allowed.
                if (nowySpr.DetailDataSourceList[i].DetailDataTable.TableName != "detailDataTable")
                {
                    nowySpr.DetailDataSourceList[i].DetailDataTable.Columns[nowySpr.SprDataSet.Relations[i].ChildKeyConstraint.Columns[0].ColumnName].ReadOnly = false;
                    foreach (DataRow item in nowySpr.DetailDataSourceList[i].DetailDataTable.Rows)
                    {
                        item[nowySpr.SprDataSet.Relations[i].ChildKeyConstraint.Columns[0].ColumnName] = nowySpr.ID;
                    }
                }
            }

            // Row now refers to the copied header, so status handling and the save act on the new
            // data.
            nowySpr.Row = nowySpr._sourceDataTable.Rows[0];

            // The status is not copied: CechaManager works it out for the new report from the
            // report status dictionary.
            CechaManager sm = new CechaManager(nowySpr, SubSystemFactory.Concrete.MakeKodSlownikaStatusowSprawozdan());
            nowySpr.Status =  sm.AktualnyCecha;

            // Reattaches the handlers detached before copying.
            nowySpr.PodepnijZdarzeniaTabel();

            // IgnoreRights is set immediately before ZapiszDoBazy, so the copy is stored before it
            // is returned.
            nowySpr.IgnoreRights = true;

            nowySpr.ZapiszDoBazy();

            return nowySpr;
        }

        /// <summary>
        /// Tworzy kopię obecnego sprawozdania o zmienionym ID. 
        /// Kopiuje DataSet i dane. 
        /// Oksy zmieniane są na obecny. 
        /// Wersja i status ustawiane są na pierwotne.
        /// Skopiowine sprawozdanie to kolejna wersja w stosunku do tego.
        /// </summary>
        /// <returns>Kopia</returns>
        public Sprawozdanie StworzKorekte()
        {
            //2013-12-18 #4273 korekta trzeciego odwrócenia: usunięcie zablokowania korekt od grudnia 2013 -- zmiana wyglądu okna komunikatu
            if (ZablokujTworzenieKorektOdGrudnia2013() && !CzySprawozdanieJo)
            {
                // Checked only when ZablokujTworzenieKorektOdGrudnia2013 returns true and the
                // report is not a unit report. For a period year before the one in the condition,
                // or in that year with a period other than the okresyMF entry coded "4", the user
                // is warned and no correction is made.
                if (((int)this.Okres.Rok == 2013 && (Guid)this.Okres.OkresSpr != SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(Model.Administracja.SlownikHelper.Kod.okresyMF, "4")) || (int)this.Okres.Rok < 2013)
                {
                    this.onDomainDialog("Korekty tego sprawozdania w tym okresie sprawozdawczym nie przekazuje się do Ministerstwa Finansów.", DomainDialog.MessageType.warning);
                    return null;
                }
            }

            // A false flag means the same report already exists in a later period; the user is
            // warned and null is returned.
            if (!SprawdzCzyMoznaStworzycKorekteKW)
            {
                this.onDomainDialog("Istnieje takie sprawozdanie w kolejnym okresie sprawozdawczym. Korekta nie jest możliwa.", DomainDialog.MessageType.warning);
                return null;
            }

            // A null logger sends later refusals to dialogs and lets the remarks question be
            // asked.
            return StworzKorekte(null);
        }

        /// <summary>
        /// Builds the next version of this report as a correction. With a logger, refusals are
        /// logged as warnings instead of shown, and remarks on JST columns are dropped without
        /// asking. On success the new version is saved, aggregation records are duplicated,
        /// subscribers are notified and the new report is returned.
        /// </summary>
        public Sprawozdanie StworzKorekte(Logger logger)
        {
            DBSprawozdanie dbSpr = new DBSprawozdanie();

            // The stored version count for ConstId must equal this version. With versions numbered
            // from 1, only the newest can be corrected: with three stored versions, version 3
            // passes and version 2 is refused.
            if (dbSpr.IloscWersjiSprawozdania((Guid) this.ConstId) != (int) this.Wersja)
            {
                if (logger == null)
                    this.onDomainDialog("Nie można stworzyć korekty, ponieważ sprawozdanie nie jest ostatnią wersją.", DomainDialog.MessageType.warning);
                else
                    logger.LogEvent(LogEventType.warning, "Nie można stworzyć korekty, ponieważ sprawozdanie nie jest ostatnią wersją.");
                return null;
            }

            // The status check applies only outside the Podstawowa licence type; a Podstawowa
            // licence skips it.
            if (Licencja.Instance.TypJednostki != Licencja.TypJednostkiEnum.Podstawowa) // Znaczy że licencja jest inna niż standardowa
            {
                if (!dbSpr.CzyStatusPozwalaNaStworzenieKorekty(this.ID))
                {

                    if (logger == null)
                        this.onDomainDialog("Nie można stworzyć korekty sprawozdania ponieważ jego status na to nie pozwala!", DomainDialog.MessageType.error);
                    else
                        logger.LogEvent(LogEventType.warning, "Nie można stworzyć korekty sprawozdania ponieważ jego status na to nie pozwala.");
                    return null;
                }
            }

            // As with copies, an unsaved or detached report cannot be corrected and falls through
            // to return null.
            if (this.Row.RowState != DataRowState.Added && this.Row.RowState != DataRowState.Detached)
            {
                Guid nowyGuid = Guid.NewGuid();
                Sprawozdanie nowySpr;

                SprawozdanieParameters sp = new SprawozdanieParameters();

                sp.Okres_ID = this.OkresId;
                sp.Jst_ID = this.JstId;

                if (CzySprawozdanieJo)
                {
                    sp.CzySprawozdanieJednostkowe = true;
                    nowySpr = _dzialajNaSprawozdaniu(StanSlownikaNaDzien, nowyGuid, sp, (Guid) this.TypSpr, rodzajAkcji.Podaj);
                }
                else
                {
                    sp.CzySprawozdanieJednostkowe = false;
                    nowySpr = _dzialajNaSprawozdaniu(StanSlownikaNaDzien, nowyGuid, sp, (Guid) this.TypSpr, rodzajAkcji.Podaj);
                }

                //Informacja dla usługodawcy mówiąca, które sprawozdanie jest korygowane.
                nowySpr.SprKorId = this.ID;

                // The flag is copied directly because the constructor receives it only through sp.
                nowySpr._czySprawozdanieJO = this._czySprawozdanieJO;

                // Resetting to null makes the remarks question cover the header and all detail
                // tables together, asked once at most.
                this._czyKopiowacUwagi = null;

                // The header keeps the source ID until it is overwritten after the detail copy.
                this._kopiujDane(ref this._sourceDataTable, ref nowySpr._sourceDataTable, false, false, false, logger != null);

                nowySpr._sourceDataTable.Rows[0][NameFactory.sb_Sprawozdanie.DataWyslaniaJST] = DBNull.Value;
                nowySpr._sourceDataTable.Rows[0][NameFactory.sb_Sprawozdanie.DataWyslaniaRIO] = DBNull.Value;
                nowySpr._sourceDataTable.Rows[0][NameFactory.sb_Sprawozdanie.Znacznik] = "wersja robocza";
                nowySpr._sourceDataTable.Rows[0][NameFactory.sb_Sprawozdanie.DataSprawozdania] = DateTime.Today;
                nowySpr._sourceDataTable.Rows[0][NameFactory.sb_Sprawozdanie.WyeksportowanyXml] = DBNull.Value;
                // Only SprawozdanieDysponent instances carry the Trezor sending fields, so only
                // they are cleared.
                if (nowySpr is SprawozdanieDysponent)
                {
                    nowySpr._sourceDataTable.Rows[0][NameFactory.sb_Sprawozdanie.DataWyslaniaTrezor] = DBNull.Value;
                    nowySpr._sourceDataTable.Rows[0][NameFactory.sb_Sprawozdanie.NrRefTrezor] = DBNull.Value;
                    nowySpr._sourceDataTable.Rows[0][NameFactory.sb_Sprawozdanie.StatusTrezor] = DBNull.Value;
                }
                // A correction clears more sending fields than StworzKopie does, including the RIO
                // and GUS dates.
                nowySpr._sourceDataTable.Rows[0][NameFactory.sb_Sprawozdanie.DataWyslaniaDoRIO] = DBNull.Value;
                nowySpr._sourceDataTable.Rows[0][NameFactory.sb_Sprawozdanie.DataWyslaniaGus] = DBNull.Value;
                nowySpr._sourceDataTable.Rows[0][NameFactory.sb_Sprawozdanie.DataOstatniegoWyslaniaGus] = DBNull.Value;

                // Detached during bulk loading, reattached just before saving.
                nowySpr.UsunZdarzeniaTabel();

                // Pętla kopiująca wszystkie tabele DataSeta
                for (int i = 0; i < this.DetailDataSourceList.Count; i++)
                {
                    DataTable source = this.DetailDataSourceList[i].DetailDataTable;
                    // Paired by index, so the new report's detail list must match this one in
                    // count and order.
                    DataTable destination = nowySpr.DetailDataSourceList[i].DetailDataTable;

                    // Needed because LoadDataRow maps values by position and the destination
                    // columns must line up with the source's.
                    if (!destination.Columns.Contains(Common.BestiaTableWrapper.ERROR_COLUMN_NAME))
                    {
                        DataColumn secret_column = new DataColumn(Common.BestiaTableWrapper.ERROR_COLUMN_NAME, Type.GetType("System.Boolean"));
                        destination.Columns.Add(secret_column);
                    }

                    // "Nowy" tables get accepted rows marked Nowy = 1; in all tables each row gets
                    // a fresh primary key.
                    if (this.DetailDataSourceList[i].DetailDataTable.Columns.Contains("Nowy"))
                    {
                        this._kopiujDane(ref source, ref destination, true, true, true, logger != null);
                    }
                    else
                    {
                        this._kopiujDane(ref source, ref destination, false, true, false, logger != null);
                    }
                }

                // Relations must exist before the foreign key loop below reads them by index.
                nowySpr.StworzRelacje();


                nowySpr._sourceDataTable.Rows[0][DBWrapper.NameFactory.sb_Sprawozdanie.ID] = nowyGuid;
                // The version goes up by one, e.g. correcting version 2 creates version 3. The
                // count check above then accepts only the new report for the next correction.
                // Unlike StworzKopie, oks_ID keeps the source's value.
                nowySpr._sourceDataTable.Rows[0][DBWrapper.NameFactory.sb_Sprawozdanie.Wersja] = (int)nowySpr._sourceDataTable.Rows[0][DBWrapper.NameFactory.sb_Sprawozdanie.Wersja] + 1;

                for (int i = 0; i < nowySpr.DetailDataSourceList.Count; i++)
                {
                    // Same repointing as in StworzKopie: relation i's child key column in detail
                    // table i is set to the new report's ID on every row.
                    if (nowySpr.DetailDataSourceList[i].DetailDataTable.TableName != "detailDataTable")
                    {
                        nowySpr.DetailDataSourceList[i].DetailDataTable.Columns[nowySpr.SprDataSet.Relations[i].ChildKeyConstraint.Columns[0].ColumnName].ReadOnly = false;
                        foreach (DataRow item in nowySpr.DetailDataSourceList[i].DetailDataTable.Rows)
                        {
                            item[nowySpr.SprDataSet.Relations[i].ChildKeyConstraint.Columns[0].ColumnName] = nowySpr.ID;
                        }
                    }
                }

                // Row must point at the copied header before the status is computed and the report
                // saved.
                nowySpr.Row = nowySpr._sourceDataTable.Rows[0];

                CechaManager sm = new CechaManager(nowySpr, SubSystemFactory.Concrete.MakeKodSlownikaStatusowSprawozdan());
                nowySpr.Status = sm.AktualnyCecha;
                // Signatures in the system do not carry over; the correction starts unsigned.
                nowySpr.PodpisyWSystemie = null;

                nowySpr.PodepnijZdarzeniaTabel();

                nowySpr.IgnoreRights = true;

                // First save: the correction must exist in the database before aggregation records
                // referencing its ID are added.
                nowySpr.ZapiszDoBazy();

                // Runs only when the source was aggregated. Each Agregacja record of the source is
                // duplicated with a new ID, the same Regon and Wersja, and the correction's
                // SprawozdanieID, and all are stored in one SaveChanges.
                if (this.Agregator.TabelaAgregacja.Rows.Count > 0)
                {
                    using (Model.EF.Entities EFcontext = new Model.EF.Entities(Model.EF.Entities.ConnectionString))
                    {
                        var query = from agragacja in EFcontext.Agregacje
                                    where agragacja.SprawozdanieID == this.ID
                                    select agragacja;
                        foreach (var row in query)
                        {
                            Model.EF.Agregacja a = new Model.EF.Agregacja() { ID = Guid.NewGuid(), SprawozdanieID = nowySpr.ID, Regon = row.Regon, Wersja = row.Wersja };
                            EFcontext.Agregacje.Add(a);
                        }
                        EFcontext.SaveChanges();
                    }

                    // The attribute-driven status change is made after the first save, so the
                    // report is saved a second time to store it.
                    nowySpr.StatusManager.ZaznaczODanymAtrybucie("StatusUstawianyPoAgregacji");
                    nowySpr.IgnoreRights = true;
                    nowySpr.ZapiszDoBazy();
                }
                // Subscribers learn about the new correction through the instance handler, which
                // stays silent while trwaUzupelnianieSprawozdan is set.
                DomainObjectChangedEventArgs arg = new DomainObjectChangedEventArgs();
                arg.ID = nowySpr.ID;
                arg.ModifiedObject = nowySpr;
                nowySpr.OnDatabaseChanged(arg);

                return nowySpr;
            }

            return null;
        }

        /// <summary>
        /// Replaces the destination's rows with the source's non-deleted rows. acceptChanges
        /// decides whether loaded rows are Unchanged or Added. addNewGuid gives each row a new
        /// primary key, and setNowyTo1 sets the "Nowy" column to 1. RIO remarks are cleared. JST
        /// remarks are kept or cleared by a decision asked once per copy; when cicho is true they
        /// are cleared without asking.
        /// </summary>
        private void _kopiujDane(ref DataTable source, ref DataTable destination, bool acceptChanges, bool addNewGuid, bool setNowyTo1, bool cicho)
        {
            // Clearing first means the loaded rows occupy destination positions from 0, which the
            // iterator below relies on.
            destination.Rows.Clear();

            string UWAGIJSTCOLNAME = string.Empty;
            string UWAGIRIOCOLNAME = string.Empty;

            Int32 iterator;

            // Remark columns are found by name suffix; if several columns share a suffix, the last
            // one in column order is used.
            foreach (DataColumn dc in destination.Columns)
            {
                if (dc.ColumnName.EndsWith("_UwagaJST"))
                {
                    UWAGIJSTCOLNAME = dc.ColumnName;
                }

                if (dc.ColumnName.EndsWith("_UwagaRIO"))
                {
                    UWAGIRIOCOLNAME = dc.ColumnName;
                }
            }

            // iterator counts loaded rows and indexes the destination, while i indexes the source.
            // With source rows A, deleted B and C, i takes 0 and 2 while iterator takes 0 and 1.
            iterator = 0;
            for (int i = 0; i < source.Rows.Count; i++)
            {
                if (source.Rows[i].RowState != DataRowState.Deleted)
                {
                    // The "ikona" column is removed from the source table itself, so it stays gone
                    // after this call and the ItemArray no longer includes it.
                    if (source.Columns.Contains("ikona")) source.Columns.Remove("ikona");
                    // The destination was emptied, so each call adds a new row; it is Unchanged
                    // when acceptChanges is true and Added otherwise.
                    destination.LoadDataRow(source.Rows[i].ItemArray, acceptChanges);

                    if (addNewGuid)
                    {
                        // Requires the destination to have a primary key; its first key column is
                        // made writable and given a new Guid for this row.
                        destination.Columns[destination.PrimaryKey[0].ToString()].ReadOnly = false;
                        destination.Rows[iterator][destination.PrimaryKey[0].ToString()] = Guid.NewGuid();
                    }

                    if (setNowyTo1)
                    {
                        // Requires a "Nowy" column in the destination whenever setNowyTo1 is true.
                        destination.Columns["Nowy"].ReadOnly = false;
                        destination.Rows[iterator]["Nowy"] = 1;
                    }

                    // The question comes up only when a loaded row actually holds a JST remark,
                    // and only on the first such row after the field was reset. The stored answer
                    // then applies to all later rows and tables in the same copy.
                    if (UWAGIJSTCOLNAME != string.Empty && destination.Rows[iterator][UWAGIJSTCOLNAME] != DBNull.Value)
                    {
                        if (this._czyKopiowacUwagi == null)
                        {
                            if (!cicho)
                            {
                                // Asked through the domain dialog event; only a Yes result keeps
                                // the remarks, and any other result drops them.
                                DomainDialogEventArgs d = new DomainDialogEventArgs("Korygowane sprawozdanie zawiera uwagi. Czy przenieść je do korekty?", DomainDialog.MessageType.question);
                                this.onDomainDialog(this, d);
                                if (d.DomainDialog.DialogResult == DomainDialog.Result.Yes)
                                {
                                    this._czyKopiowacUwagi = true;
                                }
                                else
                                {
                                    this._czyKopiowacUwagi = false;
                                }
                            }
                            else
                            {
                                // In silent mode no one can answer, so remarks are dropped.
                                this._czyKopiowacUwagi = false;
                            }
                        }

                        // The field is set on every path above, so the cast does not meet null
                        // here.
                        if (!(bool)this._czyKopiowacUwagi)
                        {
                            destination.Rows[iterator][UWAGIJSTCOLNAME] = DBNull.Value;
                        }
                    }


                    // RIO remarks are never carried into the copy; whenever the column exists and
                    // holds a value, it is cleared.
                    if (UWAGIRIOCOLNAME != string.Empty && destination.Rows[iterator][UWAGIRIOCOLNAME] != DBNull.Value)
                    {
                        destination.Rows[iterator][UWAGIRIOCOLNAME] = DBNull.Value;
                    }

                    iterator++;
                }
            }
        }

        /// <summary>
        /// Uwaga: konieczne przesłonięcie tej metody przez wnuki dla pobierania 39 (mogą być sprawozdania bez podpisów).
        /// </summary>
        /// <returns></returns>
        public virtual string PodajInfoDoPaczki()
        {
            // The base class returns an empty string; subclasses override it to supply their own
            // package information.
            return "";
        }

        /// <summary>
        /// Uwaga: konieczne przesłonięcie tej metody przez wnuki dla pobierania 42.
        /// </summary>
        /// <returns></returns>
        public virtual string PodajInfoDoPaczkiGus()
        {
            // Empty in the base class; subclasses override it to supply their own information for
            // the GUS package.
            return "";
        }
    }
}
