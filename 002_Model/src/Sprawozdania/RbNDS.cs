/*
 * Models the Rb-NDS report as five detail tables on top of Sprawozdanie. The constructor adds the
 * tables in a fixed order, so their list indexes match the DDSL_ constants that the other members
 * use. A change in tables 0–3 runs a shared handler: it detaches all handlers, recalculates the
 * derived rows by reporting year, may start online verification, and then reattaches them. Table 4
 * has its own handler, which assigns row IDs and resolves unit references. Data comes in through
 * DBF import, which adds to existing values, or XML import, which overwrites them. It goes out
 * through XML export of tables 0, 1 and 3.
 */
using System;
using System.Data;
using System.Collections;
using DBWrapper;
using DBWrapper.Administracja;
using DBWrapper.Sprawozdania;
using DBWrapper.Sprawozdania.DataSources;
using DBWrapper.Sprawozdania.Wrappers;
using Model.Administracja;
using Model.Common;
using System.Xml;
using System.Linq;

namespace Model.Sprawozdania
{
    /// <summary>
    /// Adds the report-specific parts to Sprawozdanie: the ordered DetailDataSourceList, an
    /// optional view of member units for a dropdown, and the RowChanged handlers that keep derived
    /// rows consistent while the user edits.
    /// </summary>
    public class RbNDS : Sprawozdanie
    {
        /// <summary>
        /// Powinno byc zgodne z numerami tabel (detailDataSourceList[index]) w momencie dodawania kolejnych tabel
        /// do listy - utrzymac przy dodawaniu kolejnych tabel!
        /// </summary>
        public const int DDSL_POZYCJE = 0;
        /// <summary>
        /// Indexes 1–4 follow the same rule as DDSL_POZYCJE. They are correct only because the
        /// constructor adds the five DetailDataSource objects in exactly this order. The
        /// constructor, WyzerujDaneSprawozdania and the XML code also use literal indexes 0–4, so
        /// inserting a table means updating the constants and those literals together.
        /// </summary>
        public const int DDSL_FINANSOWANIE_DEFICYTU = 1;
        public const int DDSL_DANE_UZUPELNIAJACE = 2;
        public const int DDSL_PRZYCHODY_I_ROZCHODY = 3;
        /// <summary>
        /// Table 4 differs from the others: the constructor locks no Symbol/Opis columns for it and
        /// leaves its rows to be added and deleted by the user. It has no logical key and no
        /// aggregated columns, and it has its own RowChanged handler.
        /// </summary>
        public const int DDSL_INF_O_KWOTACH_ZOBOW_ZW = 4;

        /// <summary>
        /// Filled only in the constructor, and only when SekcjaInformacjaOKwotachZobowDostepna is
        /// true at that moment. Otherwise the field stays null and JednostkiZwiazku returns null,
        /// so anything bound to it must accept a null view.
        /// </summary>
        protected DataView _jednostkiZwiazku; //dane dla wewnetrznego widoku listy rozwijanej
        public DataView JednostkiZwiazku { get { return _jednostkiZwiazku; } }

        public override Guid TypObiektuDoWeryfikacjiID
        {
            // Resolved on every read, using the dictionary state at StanSlownikaNaDzien. The GUID
            // returned therefore follows the report's dictionary date, not the current dictionary.
            get { return SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.obiektyPodlegajaceWeryfikacji, "rbNDS"); }
        }

        /// <summary>
        /// Sekcja informacja o kwotach zobowiazan zwiazku zostala wprowadzona dopiero w wersji 0.6.0, ponadto
        /// informacje te sa raportowane przez jednostki o typie Z (zwiazki), w zwiazku z tym uzywam tego pola do
        /// sprawdzenia, czy fragment jest dostepny w kontekście bieżącej jednostki.
        /// </summary>
        public bool SekcjaInformacjaOKwotachZobowDostepna
        {
            get
            {
                if (Jednostka != null)
                {
                    // The unit's type code and the enum member Z are compared through their string
                    // forms, so the check passes whenever both ToString results match. When no
                    // unit is set (Jednostka is null), the section counts as unavailable.
                    return (Jednostka.Typ.Kod.ToString() == Model.Common.Licencja.TypJSTEnum.Z.ToString());
                }
                
                return false;
            }
        }

        /// <summary>
        /// Informacje o związkach są uzupełniane tylko i wyłącznie przez związek JST
        /// </summary>
        public bool SekcjaInformacjaOKwotachZobowMoznaEdytowac
        {
            // Editing needs both the general document edit right and a union-type unit. Because it
            // reuses SekcjaInformacjaOKwotachZobowDostepna, a null unit also makes this false.
            get { return this.DokumentAllowEdit && SekcjaInformacjaOKwotachZobowDostepna; }
        }       

        /// <summary>
        /// Kontrola wyliczana na podstawie znaczenia w słowniku konfiguracji JO.
        /// Jeżeli False, to dostęp do kontrolowanych aleternatywnie pól powinien być zwolniony.
        /// Jeżeli True, to należy dostęp do kontrolowanych pól zablokować.
        /// </summary>
        public override bool CzyKonfiuguracjaWymuszaWylacznaAgregacje
        {
            get
            {
                // Returns false unconditionally for Rb-NDS. No configuration lookup is made, and
                // fields controlled this way are never locked by configuration.
                return false;
            }
        }

        /// <summary>
        /// Every constructor leads into the three-argument one: the parameterless form supplies a
        /// fresh Guid, and the one-argument form supplies a default SprawozdanieParameters.
        /// </summary>
        public RbNDS() : this(Guid.NewGuid()) {}

        public RbNDS(Guid id) : this(id, new SprawozdanieParameters()) { }

        public RbNDS(Guid id, SprawozdanieParameters sp)
            : base(id, sp)
        {

            // The report type is looked up only when the base constructor left TypSpr as DBNull.
            // This lookup calls SlownikHelper.GetInstance() without a date, while
            // TypObiektuDoWeryfikacjiID passes StanSlownikaNaDzien.
            if (TypSpr == DBNull.Value)
                TypSpr = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-NDS");

            // The cast needs TypSpr to be a Guid at this point. The branch above ensures that when
            // it was DBNull; any other non-Guid value would make the cast throw
            // InvalidCastException.
            DodajKreatory((Guid)TypSpr);

            //detailDataSourceList[0] - pozycje dane dotyczą sprawozdania Rb-NDS
            DetailDataSourceList.Add(new DetailDataSource(new DBRbNDS(), _sprParameters));
            // The TableName set here identifies table 0 once StworzRelacje puts it into
            // SprDataSet, next to the other detail tables.
            DetailDataSourceList[0].DetailDataTable.TableName = "Rb-NDS_Pozycje";
            // Symbol and Opis come from the row template and are made read-only, so the user can
            // change only P, W and remarks. Symbol is also the logical key returned by
            // PodajListeKolumnKluczaLogicznego for this table.
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;
            // DefaultValue 0 affects only rows added from now on. Rows already loaded keep their
            // values, which is why the loop below patches the new ones.
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_RbNDS.P].DefaultValue = 0;
            DetailDataSourceList[0].DetailDataTable.Columns[NameFactory.sb_RbNDS.W].DefaultValue = 0;
            
            foreach (DataRow dataRow in DetailDataSourceList[0].DetailDataTable.Rows)
            {
                // Rows flagged Nowy = 1 that are still Unchanged get explicit zeros in P and W.
                // These assignments move such rows to the Modified state. The loop runs before
                // PodepnijZdarzeniaTabel, so it triggers neither recalculation nor verification.
                // Convert.ToInt32 needs the Nowy column in every row; a DBNull there throws
                // InvalidCastException.
                if (Convert.ToInt32(dataRow["Nowy"]) == 1 && dataRow.RowState == DataRowState.Unchanged)
                {
                    dataRow[NameFactory.sb_RbNDS.P] = 0;
                    dataRow[NameFactory.sb_RbNDS.W] = 0;
                }
            }


            //detailDataSourceList[1] - dane dotyczą Rb-NDS
            DetailDataSourceList.Add(new DetailDataSource(new DBRbNDSfd(), _sprParameters));
            // Table 1 is set up the same way as table 0, using the sb_RbNDSfd column names. From
            // 2014 on, _przeliczPolaWyliczeniowe fills its row E as the sum of the other rows.
            DetailDataSourceList[1].DetailDataTable.TableName = "Rb-NDS_FinansowanieDeficytu";
            DetailDataSourceList[1].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
            DetailDataSourceList[1].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;
            DetailDataSourceList[1].DetailDataTable.Columns[NameFactory.sb_RbNDSfd.P].DefaultValue = 0;
            DetailDataSourceList[1].DetailDataTable.Columns[NameFactory.sb_RbNDSfd.W].DefaultValue = 0;

            // Same patch as for table 0: template rows marked new and still unchanged get zeroed P
            // and W before any handler is attached.
            foreach (DataRow dataRow in DetailDataSourceList[1].DetailDataTable.Rows)
            {
                if (Convert.ToInt32(dataRow["Nowy"]) == 1 && dataRow.RowState == DataRowState.Unchanged)
                {
                    dataRow[NameFactory.sb_RbNDSfd.P] = 0;
                    dataRow[NameFactory.sb_RbNDSfd.W] = 0;
                }
            }


            //detailDataSourceList[2] - dane dotyczą  sprawozdania Rb-NDS
            DetailDataSourceList.Add(new DetailDataSource(new DBRbNDSdu(), _sprParameters));
            // Table 2 is configured like tables 0 and 1. The recalculation never reads or writes
            // it, and neither XML export nor XML import touches it, but it is still zeroed,
            // related and aggregated like the others.
            DetailDataSourceList[2].DetailDataTable.TableName = "Rb-NDS_DaneUzupelniajace";
            DetailDataSourceList[2].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
            DetailDataSourceList[2].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;
            DetailDataSourceList[2].DetailDataTable.Columns[NameFactory.sb_RbNDSdu.P].DefaultValue = 0;
            DetailDataSourceList[2].DetailDataTable.Columns[NameFactory.sb_RbNDSdu.W].DefaultValue = 0;

            foreach (DataRow dataRow in DetailDataSourceList[2].DetailDataTable.Rows)
            {
                if (Convert.ToInt32(dataRow["Nowy"]) == 1 && dataRow.RowState == DataRowState.Unchanged)
                {
                    dataRow[NameFactory.sb_RbNDSdu.P] = 0;
                    dataRow[NameFactory.sb_RbNDSdu.W] = 0;
                }
            }


            //detailDataSourceList[3] - dane dotyczą sprawozdania Rb-NDS
            DetailDataSourceList.Add(new DetailDataSource(new DBRbNDSpr(), _sprParameters));
            // Table 3 follows the same pattern. It has no derived rows of its own, but it is
            // exported and imported through XML under PrzychodyIRozchody.
            DetailDataSourceList[3].DetailDataTable.TableName = "Rb-NDS_PrzychodyIRozchody";
            DetailDataSourceList[3].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Symbol].ReadOnly = true;
            DetailDataSourceList[3].DetailDataTable.Columns[NameFactory.ad_SprawozdanieWiersz.Opis].ReadOnly = true;
            DetailDataSourceList[3].DetailDataTable.Columns[NameFactory.sb_RbNDSpr.P].DefaultValue = 0;
            DetailDataSourceList[3].DetailDataTable.Columns[NameFactory.sb_RbNDSpr.W].DefaultValue = 0;

            foreach (DataRow dataRow in DetailDataSourceList[3].DetailDataTable.Rows)
            {
                if (Convert.ToInt32(dataRow["Nowy"]) == 1 && dataRow.RowState == DataRowState.Unchanged)
                {
                    dataRow[NameFactory.sb_RbNDSpr.P] = 0;
                    dataRow[NameFactory.sb_RbNDSpr.W] = 0;
                }
            }


            //detailDataSourceList[4] - dane dotyczą sprawozdania Rb-NDS
            DetailDataSourceList.Add(new DetailDataSource(new DBRbNDSkz(), _sprParameters));
            // Table 4 holds rows that the user adds, so it gets no read-only columns. Instead, the
            // defaults fill each new row with this report's ID and zero amounts in KZ, P1, P2 and
            // OP.
            DetailDataSourceList[4].DetailDataTable.TableName = "Rb-NDS_InfOKwotachZobowZwiazku";
            // ID must allow null because a row is added first, and _detailDataTable4_RowChanged
            // gives it a Guid only inside the Add event.
            DetailDataSourceList[4].DetailDataTable.Columns[NameFactory.sb_RbNDSkz.ID].AllowDBNull = true;
            // spr_ID defaults to this report's ID at construction time. StworzRelacje later ties
            // this column to sb_Sprawozdanie.ID in the source table.
            DetailDataSourceList[4].DetailDataTable.Columns[NameFactory.sb_RbNDSkz.spr_ID].DefaultValue = this.ID;
            DetailDataSourceList[4].DetailDataTable.Columns[NameFactory.sb_RbNDSkz.KZ].DefaultValue = 0;
            DetailDataSourceList[4].DetailDataTable.Columns[NameFactory.sb_RbNDSkz.P1].DefaultValue = 0;
            DetailDataSourceList[4].DetailDataTable.Columns[NameFactory.sb_RbNDSkz.P2].DefaultValue = 0;
            DetailDataSourceList[4].DetailDataTable.Columns[NameFactory.sb_RbNDSkz.OP].DefaultValue = 0;

            //Dane do pozycji slownikowej - Jednostki zwiazku
            if (SekcjaInformacjaOKwotachZobowDostepna)
            {
                // The list of units for unions is loaded only for a union-type unit, and as of
                // StanSlownikaNaDzien. Only its DefaultView is kept, for the dropdown.
                _jednostkiZwiazku = new DBJednostkaOrganizacyjna().PodajJednostkiDlaZwiazkow(StanSlownikaNaDzien).DefaultView;
            }

            // Handlers are attached last, after all five tables exist and the zeroing loops have
            // run. PodepnijZdarzeniaTabel indexes all five tables, so calling it earlier would
            // fail on the missing indexes.
            PodepnijZdarzeniaTabel();
        }

        #region Metody przciazajace zawarte w klasie bazowej

        /// <summary>Zwraca liste kolumn jakie tworza klucz logiczny w danej tablicy</summary>
        /// <param name="tableIndex">Nr tablicy dla ktorej nalezy pobrac kolumny tworzace klucz logiczny</param>
        protected override ArrayList PodajListeKolumnKluczaLogicznego(int tableIndex)
        {
            ArrayList arl = new ArrayList();

            // Tables 0–3 are matched row by row on Symbol alone; for example, row D11 of one
            // report corresponds to row D11 of another. Table 4 and any unknown index fall through
            // to default and get an empty list, meaning no logical key.
            switch (tableIndex)
            {
                case DDSL_POZYCJE:
                    arl.Add(NameFactory.ad_SprawozdanieWiersz.Symbol);
                    break;
                case DDSL_FINANSOWANIE_DEFICYTU:
                    arl.Add(NameFactory.ad_SprawozdanieWiersz.Symbol);
                    break;
                case DDSL_DANE_UZUPELNIAJACE:
                    arl.Add(NameFactory.ad_SprawozdanieWiersz.Symbol);
                    break;
                case DDSL_PRZYCHODY_I_ROZCHODY:
                    arl.Add(NameFactory.ad_SprawozdanieWiersz.Symbol);
                    break;
                default:
                    arl = new ArrayList();
                    break;
            }

            return arl;
        }

        /// <summary>
        /// Lists the columns used when reports are aggregated: P and W for each of tables 0–3. For
        /// table 4, or any other index, no case matches and the list stays empty, so the union
        /// section contributes no aggregated columns.
        /// </summary>
        protected override ArrayList AgrPodajListeKolumnAgregowanych(int tableIndex)
        {
            ArrayList arl = new ArrayList();

            switch (tableIndex)
            {
                case DDSL_POZYCJE: arl.Add(NameFactory.sb_RbNDS.P); arl.Add(NameFactory.sb_RbNDS.W); break; 
                case DDSL_FINANSOWANIE_DEFICYTU: arl.Add(NameFactory.sb_RbNDSfd.P); arl.Add(NameFactory.sb_RbNDSfd.W); break;
                case DDSL_DANE_UZUPELNIAJACE: arl.Add(NameFactory.sb_RbNDSdu.P); arl.Add(NameFactory.sb_RbNDSdu.W); break;
                case DDSL_PRZYCHODY_I_ROZCHODY: arl.Add(NameFactory.sb_RbNDSpr.P); arl.Add(NameFactory.sb_RbNDSpr.W); break;
            }

            return arl;
        }

        /// <summary>Powoduje ustawienie EventHandlerów potrzebnych do sprawowania kontroli nad formularzem</summary>
        public override void PodepnijZdarzeniaTabel()
        {
            // Tables 0–3 share one handler, so a change in any of them triggers the same
            // recalculation and verification. Table 4 has its own. Each call adds one subscription
            // per table, so every PodepnijZdarzeniaTabel needs one matching UsunZdarzeniaTabel, or
            // the handler would run more than once per change.
            DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable_RowChanged);
            DetailDataSourceList[DDSL_FINANSOWANIE_DEFICYTU].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable_RowChanged);
            DetailDataSourceList[DDSL_DANE_UZUPELNIAJACE].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable_RowChanged);
            DetailDataSourceList[DDSL_PRZYCHODY_I_ROZCHODY].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable_RowChanged);
            DetailDataSourceList[DDSL_INF_O_KWOTACH_ZOBOW_ZW].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable4_RowChanged);
        } 

        public override void UsunZdarzeniaTabel()
        {
            // Removing with a freshly created delegate works because delegates compare equal when
            // they wrap the same method on the same instance. Removing a handler that is not
            // attached has no effect.
            DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable_RowChanged);
            DetailDataSourceList[DDSL_FINANSOWANIE_DEFICYTU].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable_RowChanged);
            DetailDataSourceList[DDSL_DANE_UZUPELNIAJACE].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable_RowChanged);
            DetailDataSourceList[DDSL_PRZYCHODY_I_ROZCHODY].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable_RowChanged);
            DetailDataSourceList[DDSL_INF_O_KWOTACH_ZOBOW_ZW].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable4_RowChanged);
        } 

        #endregion

        #region Zdarzenia na tabelach i polach

        /// <summary>Zdarzeni RowChanged na tabeli _detailDataTable</summary>
        private void _detailDataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // All handlers are detached first because _przeliczPolaWyliczeniowe writes into rows
            // of tables 0 and 1. Each of those writes would otherwise raise RowChanged again and
            // re-enter this handler.
            UsunZdarzeniaTabel(); //usuwamy podpięte EventHandlery

            // Only Add and Change do any work. Delete, Commit, Rollback and other actions just
            // pass through the detach and reattach pair.
            if ((e.Action == DataRowAction.Add) || (e.Action == DataRowAction.Change)) 
            {
                //ustawia na wszystkich decimalach pole pusty - null. Dzieki temu pola sa traktowane jak NULL co 
                //upraszcza liczenie
                setDecimalFieldValueToDefault(e.Row);

                // The recalculation runs for a change in any of tables 0–3, including tables 2 and
                // 3, whose values it does not read. It returns at once when the document is
                // read-only.
                _przeliczPolaWyliczeniowe();

                // weryfikacja on-line
                if (Weryfikator.WeryfikacjaOnline)
                {
                    if ((e.Action == DataRowAction.Change) || (e.Action == DataRowAction.Add))
                    {
                        // Verification starts only after the derived rows are written, so it sees
                        // the recalculated totals rather than the state before the edit.
                        Weryfikator.BeginWeryfikuj();
                    }
                }
            }

            // Reattaching restores the subscriptions for the next edit. The write-backs made above
            // raised no events because every handler was off.
            PodepnijZdarzeniaTabel();
        }

        /// <summary>Zdarzeni RowChanged na tabeli _detailDataTable4</summary>
        private void _detailDataTable4_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Only this table's own handler is detached. Here the code writes only to the table-4
            // row that raised the event (ID, jst_ID, jst_ConstID) and never touches tables 0–3.
            DetailDataSourceList[DDSL_INF_O_KWOTACH_ZOBOW_ZW].DetailDataTable.RowChanged -= new DataRowChangeEventHandler(_detailDataTable4_RowChanged);

            if ((e.Action == DataRowAction.Add) || (e.Action == DataRowAction.Change))
            {
                setDecimalFieldValueToDefault(e.Row);

                if (e.Action == DataRowAction.Add)
                {
                    // A new row gets its Guid here, which is why the constructor made ID nullable.
                    // A Change keeps the ID the row already has.
                    e.Row[NameFactory.sb_RbNDSkz.ID] = Guid.NewGuid();
                }

                //pobieramy powiazana jednostke (najczesciej uzywane)
                if (e.Row[NameFactory.sb_RbNDSkz.jst_ConstID] != DBNull.Value)
                {
                    // The unit is loaded from its constant ID as of StanSlownikaNaDzien, so jst_ID
                    // receives the ID of the unit as loaded for the report's dictionary date.
                    Jednostka jednostka = new Jednostka((Guid)e.Row[NameFactory.sb_RbNDSkz.jst_ConstID], StanSlownikaNaDzien);

                    // A loaded unit whose ConstID is Guid.Empty is treated as not found. The code
                    // then clears the constant reference, so the row does not keep a reference
                    // that could not be resolved.
                    if (jednostka.ConstID != Guid.Empty)
                    {
                        e.Row[NameFactory.sb_RbNDSkz.jst_ID] = jednostka.ID;
                    }
                    else
                    {
                        //nie znaleziono jednostki - pozostawiamy DBNull dla w tabeli sb_RbNDSkz.jst_ID oraz
                        //ustawiamy sb_RbNDSkz.jst_ConstID na DBNull
                        e.Row[NameFactory.sb_RbNDSkz.jst_ConstID] = DBNull.Value;
                    }
                }

                // weryfikacja on-line
                if (Weryfikator.WeryfikacjaOnline)
                {
                    if ((e.Action == DataRowAction.Change) || (e.Action == DataRowAction.Add))
                    {
                        // As in the shared handler, online verification starts only after the row
                        // has its ID and resolved unit reference.
                        Weryfikator.BeginWeryfikuj();
                    }
                }
            }

            // Resubscribes only the table-4 handler that was removed at the start; the other
            // tables' handlers were never detached here.
            DetailDataSourceList[DDSL_INF_O_KWOTACH_ZOBOW_ZW].DetailDataTable.RowChanged += new DataRowChangeEventHandler(_detailDataTable4_RowChanged);
        }

        #endregion

        #region Metody wykonujace okreslone zadania na formularzu

        /// <summary>
        /// Recomputes the derived rows of table 0 and, from 2014 on, row E of table 1. The
        /// reporting year picks one of four rule sets: before 2014, 2014–2017, 2023 on, and the
        /// final else branch for 2018–2022. The 2023 test comes after the 2018 test, so their order
        /// decides which branch runs. Each Select(...)[0] requires the symbol row to exist in the
        /// current template; a missing row throws IndexOutOfRangeException.
        /// </summary>
        private void _przeliczPolaWyliczeniowe()
        {
            // A read-only document is never recalculated, so its stored totals stay exactly as
            // loaded.
            if (DokumentReadOnly) return;

            // Convert.ToInt16 requires Okres.Rok to convert to a short; the same conversion is
            // repeated for each year test.
            if (Convert.ToInt16(Okres.Rok) < 2014)
            {
                // PAWlasny records whether any A1 or A2 row exists. If one does, row A is
                // overwritten with A1 + A2. If neither does, row A keeps its entered value, and
                // that value feeds C.
                decimal PAragregatY = 0, WAragregatY = 0;
                bool PAWlasny = false;

                decimal PBdochodyZewnetrzne = 0, WBdochodyZewnetrzne = 0;

                decimal PAwynik = 0, WAwynik = 0;

                decimal PDzobowiazania = 0, WDzobowiazania = 0;

                decimal PDAZDzobowiazania = 0, WDAZDzobowiazania = 0;

                // One pass over table 0 builds all the sums. Rows whose Symbol matches none of the
                // listed codes are ignored, and a symbol that occurs in two rows is added twice.
                foreach (DataRow dataRow in DetailDataSourceList[0].DetailDataTable.Rows)
                {
                    if ((dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "A1") ||
                        (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "A2"))
                    {
                        PAragregatY += _convertToDecimal(dataRow[NameFactory.sb_RbNDS.P]);
                        WAragregatY += _convertToDecimal(dataRow[NameFactory.sb_RbNDS.W]);

                        PAWlasny = true;
                    }

                    if ((dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "B1") ||
                        (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "B2"))
                    {
                        PBdochodyZewnetrzne += _convertToDecimal(dataRow[NameFactory.sb_RbNDS.P]);
                        WBdochodyZewnetrzne += _convertToDecimal(dataRow[NameFactory.sb_RbNDS.W]);
                    }
                    
                    // PAwynik reads the current value of row A. It matters only when there are no
                    // A1/A2 rows, because the PAWlasny branch below replaces it.
                    if (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "A")
                    {
                        PAwynik += _convertToDecimal(dataRow[NameFactory.sb_RbNDS.P]);
                        WAwynik += _convertToDecimal(dataRow[NameFactory.sb_RbNDS.W]);
                    }

                    // Before 2014, D1 is made of D11–D17 only. Deeper rows such as D111 or D1111
                    // are not part of the sum.
                    if ((dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "D11") ||
                        (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "D12") ||
                        (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "D13") ||
                        (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "D14") ||
                        (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "D15") ||
                        (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "D16") ||
                        (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "D17"))
                    {
                        PDzobowiazania += _convertToDecimal(dataRow[NameFactory.sb_RbNDS.P]);
                        WDzobowiazania += _convertToDecimal(dataRow[NameFactory.sb_RbNDS.W]);
                    }

                    // Before 2014, D2 is made of D21–D26.
                    if ((dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "D21") ||
                        (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "D22") ||
                        (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "D23") ||
                        (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "D24") ||
                        (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "D25") ||
                        (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "D26"))
                    {
                        PDAZDzobowiazania += _convertToDecimal(dataRow[NameFactory.sb_RbNDS.P]);
                        WDAZDzobowiazania += _convertToDecimal(dataRow[NameFactory.sb_RbNDS.W]);
                    }
                }

                //jezeli byly wybrane wylacznie pozycje wynikajace z rozliczen prowadzacych do wyliczenia wartosci znajdujacej sie w polu A - Wynik 
                //operacji w 'A' znajduje sie wartosc wprowadzona recznie albo wyliczona jako A1, A2.
                if (PAWlasny)
                {
                    // Example: A1 P = 100 and A2 P = 50 give row A P = 150, and C is then computed
                    // from 150, not from whatever A held before.
                    DataRow dataRow = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'A'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                    dataRow[NameFactory.sb_RbNDS.P] = PAragregatY;
                    dataRow[NameFactory.sb_RbNDS.W] = WAragregatY;

                    PAwynik = PAragregatY;
                    WAwynik = WAragregatY;
                }

                //wyliczanie pol
                DataRow PAZrow = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'B'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                PAZrow[NameFactory.sb_RbNDS.P] = PBdochodyZewnetrzne;
                PAZrow[NameFactory.sb_RbNDS.W] = WBdochodyZewnetrzne;

                DataRow PCrow = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'C'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                // C = A − B. With the numbers above, 150 − 50 = 100. A negative result is stored
                // as it is.
                PCrow[NameFactory.sb_RbNDS.P] = PAwynik - PBdochodyZewnetrzne;
                PCrow[NameFactory.sb_RbNDS.W] = WAwynik - WBdochodyZewnetrzne;

                DataRow PDrow = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'D'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                // Only this pre-2014 rule set writes row D, as D1 − D2. Example: D11–D17 summing
                // to 500 and D21–D26 summing to 200 give D = 300, D1 = 500 and D2 = 200.
                PDrow[NameFactory.sb_RbNDS.P] = PDzobowiazania - PDAZDzobowiazania;
                PDrow[NameFactory.sb_RbNDS.W] = WDzobowiazania - WDAZDzobowiazania;

                DataRow PD1row = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'D1'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                PD1row[NameFactory.sb_RbNDS.P] = PDzobowiazania;
                PD1row[NameFactory.sb_RbNDS.W] = WDzobowiazania;
                
                DataRow PD2row = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'D2'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                PD2row[NameFactory.sb_RbNDS.P] = PDAZDzobowiazania;
                PD2row[NameFactory.sb_RbNDS.W] = WDAZDzobowiazania;
            }
            else if (Convert.ToInt16(Okres.Rok) < 2018)
            {
                // For 2014–2017 the sums match those before 2014, except that D2 takes only
                // D21–D24 and row D is no longer computed.
                decimal PAragregatY = 0, WAragregatY = 0;
                bool PAWlasny = false;

                decimal PBdochodyZewnetrzne = 0, WBdochodyZewnetrzne = 0;

                decimal PAwynik = 0, WAwynik = 0;

                decimal PDzobowiazania = 0, WDzobowiazania = 0;

                decimal PDAZDzobowiazania = 0, WDAZDzobowiazania = 0;

                foreach (DataRow dataRow in DetailDataSourceList[0].DetailDataTable.Rows)
                {
                    if ((dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "A1") ||
                        (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "A2"))
                    {
                        PAragregatY += _convertToDecimal(dataRow[NameFactory.sb_RbNDS.P]);
                        WAragregatY += _convertToDecimal(dataRow[NameFactory.sb_RbNDS.W]);

                        PAWlasny = true;
                    }

                    if ((dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "B1") ||
                        (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "B2"))
                    {
                        PBdochodyZewnetrzne += _convertToDecimal(dataRow[NameFactory.sb_RbNDS.P]);
                        WBdochodyZewnetrzne += _convertToDecimal(dataRow[NameFactory.sb_RbNDS.W]);
                    }
                    
                    if (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "A")
                    {
                        PAwynik += _convertToDecimal(dataRow[NameFactory.sb_RbNDS.P]);
                        WAwynik += _convertToDecimal(dataRow[NameFactory.sb_RbNDS.W]);
                    }

                    if ((dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "D11") ||
                        (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "D12") ||
                        (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "D13") ||
                        (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "D14") ||
                        (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "D15") ||
                        (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "D16") ||
                        (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "D17"))
                    {
                        PDzobowiazania += _convertToDecimal(dataRow[NameFactory.sb_RbNDS.P]);
                        WDzobowiazania += _convertToDecimal(dataRow[NameFactory.sb_RbNDS.W]);
                    }

                    // Here D2 is limited to D21–D24, so D25 and D26 rows, if the template still
                    // has them, no longer count.
                    if ((dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "D21") ||
                        (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "D22") ||
                        (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "D23") ||
                        (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "D24"))
                    {
                        PDAZDzobowiazania += _convertToDecimal(dataRow[NameFactory.sb_RbNDS.P]);
                        WDAZDzobowiazania += _convertToDecimal(dataRow[NameFactory.sb_RbNDS.W]);
                    }
                }

                //jezeli byly wybrane wylacznie pozycje wynikajace z rozliczen prowadzacych do wyliczenia wartosci znajdujacej sie w polu A - Wynik 
                //operacji w 'A' znajduje sie wartosc wprowadzona recznie albo wyliczona jako A1, A2.
                if (PAWlasny)
                {
                    DataRow dataRow = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'A'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                    dataRow[NameFactory.sb_RbNDS.P] = PAragregatY;
                    dataRow[NameFactory.sb_RbNDS.W] = WAragregatY;

                    PAwynik = PAragregatY;
                    WAwynik = WAragregatY;
                }

                //wyliczanie pol
                DataRow PAZrow = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'B'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                PAZrow[NameFactory.sb_RbNDS.P] = PBdochodyZewnetrzne;
                PAZrow[NameFactory.sb_RbNDS.W] = WBdochodyZewnetrzne;

                DataRow PCrow = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'C'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                PCrow[NameFactory.sb_RbNDS.P] = PAwynik - PBdochodyZewnetrzne;
                PCrow[NameFactory.sb_RbNDS.W] = WAwynik - WBdochodyZewnetrzne;

                // In this branch the variable PDrow points at row D1, and PD1row points at row D2.
                // Row D itself is not written.
                DataRow PDrow = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'D1'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                PDrow[NameFactory.sb_RbNDS.P] = PDzobowiazania;
                PDrow[NameFactory.sb_RbNDS.W] = WDzobowiazania;

                DataRow PD1row = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'D2'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                PD1row[NameFactory.sb_RbNDS.P] = PDAZDzobowiazania;
                PD1row[NameFactory.sb_RbNDS.W] = WDAZDzobowiazania;
            }
            else if (Convert.ToInt16(Okres.Rok) >= 2023)
            {
                // From 2023 on the same totals are kept, and C1 is added as A1 − B1. D1 sums
                // D11–D18, and D2 sums D21–D23.
                decimal PAragregatY = 0, WAragregatY = 0;
                bool PAWlasny = false;

                decimal PBdochodyZewnetrzne = 0, WBdochodyZewnetrzne = 0;

                decimal PAwynik = 0, WAwynik = 0;

                decimal PDzobowiazania = 0, WDzobowiazania = 0;

                decimal PD1zobowiazania = 0, WD1zobowiazania = 0;

                decimal PDOTACJEBIEZPOD = 0, WDOTACJEBIEZPOD = 0;

                decimal PDOTACJEINNEBIEZPOD = 0, WDOTACJEINNEBIEZPOD = 0;

                foreach (DataRow dataRow in DetailDataSourceList[0].DetailDataTable.Rows)
                {
                    if ((dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "A1") ||
                        (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "A2"))
                    {
                        PAragregatY += _convertToDecimal(dataRow[NameFactory.sb_RbNDS.P]);
                        WAragregatY += _convertToDecimal(dataRow[NameFactory.sb_RbNDS.W]);

                        PAWlasny = true;
                    }

                    if ((dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "B1") ||
                        (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "B2"))
                    {
                        PBdochodyZewnetrzne += _convertToDecimal(dataRow[NameFactory.sb_RbNDS.P]);
                        WBdochodyZewnetrzne += _convertToDecimal(dataRow[NameFactory.sb_RbNDS.W]);
                    }

                    // A1 is read twice in the loop: once for the A1 + A2 aggregate and once on its
                    // own for C1. Likewise, B1 feeds both B and C1.
                    if (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "A1")
                    {
                        PDOTACJEBIEZPOD += _convertToDecimal(dataRow[NameFactory.sb_RbNDS.P]);
                        WDOTACJEBIEZPOD += _convertToDecimal(dataRow[NameFactory.sb_RbNDS.W]);
                    }

                    if (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "B1")
                    {
                        PDOTACJEINNEBIEZPOD += _convertToDecimal(dataRow[NameFactory.sb_RbNDS.P]);
                        WDOTACJEINNEBIEZPOD += _convertToDecimal(dataRow[NameFactory.sb_RbNDS.W]);
                    }

                    if (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "A")
                    {
                        PAwynik += _convertToDecimal(dataRow[NameFactory.sb_RbNDS.P]);
                        WAwynik += _convertToDecimal(dataRow[NameFactory.sb_RbNDS.W]);
                    }

                    // D18 counts only from 2023 on. The 2018–2022 branch uses D13a instead, and it
                    // has no D17 or D18.
                    if ((dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "D11") ||
                        (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "D12") ||
                        (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "D13") ||
                        (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "D14") ||
                        (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "D15") ||
                        (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "D16") ||
                        (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "D17") ||
                        (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "D18"))
                    {
                        PDzobowiazania += _convertToDecimal(dataRow[NameFactory.sb_RbNDS.P]);
                        WDzobowiazania += _convertToDecimal(dataRow[NameFactory.sb_RbNDS.W]);
                    }

                    if ((dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "D21") ||
                        (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "D22") ||
                        (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "D23"))
                    {
                        PD1zobowiazania += _convertToDecimal(dataRow[NameFactory.sb_RbNDS.P]);
                        WD1zobowiazania += _convertToDecimal(dataRow[NameFactory.sb_RbNDS.W]);
                    }
                }

                //jezeli byly wybrane wylacznie pozycje wynikajace z rozliczen prowadzacych do wyliczenia wartosci znajdujacej sie w polu A - Wynik 
                //operacji w 'A' znajduje sie wartosc wprowadzona recznie albo wyliczona jako A1, A2.
                if (PAWlasny)
                {
                    DataRow dataRow = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'A'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                    dataRow[NameFactory.sb_RbNDS.P] = PAragregatY;
                    dataRow[NameFactory.sb_RbNDS.W] = WAragregatY;

                    PAwynik = PAragregatY;
                    WAwynik = WAragregatY;
                }

                //wyliczanie pol
                DataRow PAZrow = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'B'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                PAZrow[NameFactory.sb_RbNDS.P] = PBdochodyZewnetrzne;
                PAZrow[NameFactory.sb_RbNDS.W] = WBdochodyZewnetrzne;

                DataRow PCrow = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'C'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                PCrow[NameFactory.sb_RbNDS.P] = PAwynik - PBdochodyZewnetrzne;
                PCrow[NameFactory.sb_RbNDS.W] = WAwynik - WBdochodyZewnetrzne;

                DataRow Pchrow = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'C1'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                // Example: A1 P = 100 and B1 P = 30 give C1 P = 70, whatever A2 and B2 hold.
                Pchrow[NameFactory.sb_RbNDS.P] = PDOTACJEBIEZPOD - PDOTACJEINNEBIEZPOD;
                Pchrow[NameFactory.sb_RbNDS.W] = WDOTACJEBIEZPOD - WDOTACJEINNEBIEZPOD;

                DataRow PDrow = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'D1'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                PDrow[NameFactory.sb_RbNDS.P] = PDzobowiazania;
                PDrow[NameFactory.sb_RbNDS.W] = WDzobowiazania;

                DataRow PD1row = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'D2'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                PD1row[NameFactory.sb_RbNDS.P] = PD1zobowiazania;
                PD1row[NameFactory.sb_RbNDS.W] = WD1zobowiazania;
            }
            else
            {
                // For 2018–2022 the totals match the 2023 rules, except that D1 sums D11, D12,
                // D13, D13a, D14, D15 and D16.
                decimal PAragregatY = 0, WAragregatY = 0;
                bool PAWlasny = false;

                decimal PBdochodyZewnetrzne = 0, WBdochodyZewnetrzne = 0;
                decimal PBDochody = 0, WBDochody = 0;
                decimal PB1Wydatki = 0, WB1Wydatki = 0;

                decimal PAwynik = 0, WAwynik = 0;

                decimal PDzobowiazania = 0, WDzobowiazania = 0;

                decimal PD1zobowiazania = 0, WD1zobowiazania = 0;

                foreach (DataRow dataRow in DetailDataSourceList[0].DetailDataTable.Rows)
                {
                    if ((dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "A1") ||
                        (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "A2"))
                    {
                        PAragregatY += _convertToDecimal(dataRow[NameFactory.sb_RbNDS.P]);
                        WAragregatY += _convertToDecimal(dataRow[NameFactory.sb_RbNDS.W]);

                        PAWlasny = true;
                    }

                    if ((dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "B1") ||
                        (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "B2"))
                    {
                        PBdochodyZewnetrzne += _convertToDecimal(dataRow[NameFactory.sb_RbNDS.P]);
                        WBdochodyZewnetrzne += _convertToDecimal(dataRow[NameFactory.sb_RbNDS.W]);
                    }

                    if (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "A1")
                    {
                        PBDochody += _convertToDecimal(dataRow[NameFactory.sb_RbNDS.P]);
                        WBDochody += _convertToDecimal(dataRow[NameFactory.sb_RbNDS.W]);
                    }

                    if (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "B1")
                    {
                        PB1Wydatki += _convertToDecimal(dataRow[NameFactory.sb_RbNDS.P]);
                        WB1Wydatki += _convertToDecimal(dataRow[NameFactory.sb_RbNDS.W]);
                    }

                    if (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "A")
                    {
                        PAwynik += _convertToDecimal(dataRow[NameFactory.sb_RbNDS.P]);
                        WAwynik += _convertToDecimal(dataRow[NameFactory.sb_RbNDS.W]);
                    }

                    if ((dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "D11") ||
                        (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "D12") ||
                        (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "D13") ||
                        (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "D13a") ||
                        (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "D14") ||
                        (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "D15") ||
                        (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "D16"))
                    {
                        PDzobowiazania += _convertToDecimal(dataRow[NameFactory.sb_RbNDS.P]);
                        WDzobowiazania += _convertToDecimal(dataRow[NameFactory.sb_RbNDS.W]);
                    }

                    if ((dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "D21") ||
                        (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "D22") ||
                        (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() == "D23"))
                    {
                        PD1zobowiazania += _convertToDecimal(dataRow[NameFactory.sb_RbNDS.P]);
                        WD1zobowiazania += _convertToDecimal(dataRow[NameFactory.sb_RbNDS.W]);
                    }
                }

                //jezeli byly wybrane wylacznie pozycje wynikajace z rozliczen prowadzacych do wyliczenia wartosci znajdujacej sie w polu A - Wynik 
                //operacji w 'A' znajduje sie wartosc wprowadzona recznie albo wyliczona jako A1, A2.
                if (PAWlasny)
                {
                    DataRow dataRow = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'A'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                    dataRow[NameFactory.sb_RbNDS.P] = PAragregatY;
                    dataRow[NameFactory.sb_RbNDS.W] = WAragregatY;

                    PAwynik = PAragregatY;
                    WAwynik = WAragregatY;
                }

                //wyliczanie pol
                DataRow PAZrow = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'B'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                PAZrow[NameFactory.sb_RbNDS.P] = PBdochodyZewnetrzne;
                PAZrow[NameFactory.sb_RbNDS.W] = WBdochodyZewnetrzne;

                DataRow PCrow = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'C'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                PCrow[NameFactory.sb_RbNDS.P] = PAwynik - PBdochodyZewnetrzne;
                PCrow[NameFactory.sb_RbNDS.W] = WAwynik - WBdochodyZewnetrzne;

                DataRow Pchrow = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'C1'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                // C1 = A1 − B1, as in the 2023 branch; only the variable names differ.
                Pchrow[NameFactory.sb_RbNDS.P] = PBDochody - PB1Wydatki;
                Pchrow[NameFactory.sb_RbNDS.W] = WBDochody - WB1Wydatki;

                DataRow PDrow = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'D1'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                PDrow[NameFactory.sb_RbNDS.P] = PDzobowiazania;
                PDrow[NameFactory.sb_RbNDS.W] = WDzobowiazania;

                DataRow PD1row = DetailDataSourceList[0].DetailDataTable.Select(string.Format("{0} = 'D2'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                PD1row[NameFactory.sb_RbNDS.P] = PD1zobowiazania;
                PD1row[NameFactory.sb_RbNDS.W] = WD1zobowiazania;
            }

            #region PRZELICZENIA PRZYCHODOW I ROZCHODOW
            // From 2014 on, row E of table 1 is the sum of every other row in that table,
            // separately for P and W. Example: other rows with P = 10, 20 and 5 give E P = 35.
            // Before 2014, E is left as entered.
            if (Convert.ToInt16(Okres.Rok) >= 2014)
            {
                decimal pWartosc = 0;
                decimal wWartosc = 0;

                foreach (DataRow dataRow in DetailDataSourceList[1].DetailDataTable.Rows)
                {
                    // Leaving E out keeps its own previous value out of the sum. Any other symbol,
                    // including rows a newer template adds to this table, is included.
                    if (dataRow[NameFactory.ad_SprawozdanieWiersz.Symbol].ToString() != "E")
                    {
                        pWartosc += _convertToDecimal(dataRow[NameFactory.sb_RbNDSfd.P]);
                        wWartosc += _convertToDecimal(dataRow[NameFactory.sb_RbNDSfd.W]);
                    }
                }

                DataRow PCrow = DetailDataSourceList[1].DetailDataTable.Select(string.Format("{0} = 'E'", NameFactory.ad_SprawozdanieWiersz.Symbol))[0];
                PCrow[NameFactory.sb_RbNDSfd.P] = pWartosc;
                PCrow[NameFactory.sb_RbNDSfd.W] = wWartosc;
            }
			#endregion
        }

        #endregion

        #region Ustawienie danych wewnątrz klasy Sprawozdanie + metoda abstrakcyjna z klasy bazowej

        /// <summary>
        /// Zeroes P and W in tables 0–3 but keeps those rows, because they come from the template
        /// and carry Symbol and Opis. The user-added rows of table 4 are deleted instead of zeroed.
        /// If the table handlers are attached at this point, each assignment raises RowChanged.
        /// </summary>
        public override void WyzerujDaneSprawozdania()
        {
            foreach (DataRow dr in DetailDataSourceList[0].DetailDataTable.Rows)
            {
                dr[NameFactory.sb_RbNDS.P] = 0;
                dr[NameFactory.sb_RbNDS.W] = 0;
            }

            foreach (DataRow dr in DetailDataSourceList[1].DetailDataTable.Rows)
            {
                dr[NameFactory.sb_RbNDSfd.P] = 0;
                dr[NameFactory.sb_RbNDSfd.W] = 0;
            }
            
            foreach (DataRow dr in DetailDataSourceList[2].DetailDataTable.Rows)
            {
                dr[NameFactory.sb_RbNDSdu.P] = 0;
                dr[NameFactory.sb_RbNDSdu.W] = 0;
            } 
            
            foreach (DataRow dr in DetailDataSourceList[3].DetailDataTable.Rows)
            {
                dr[NameFactory.sb_RbNDSpr.P] = 0;
                dr[NameFactory.sb_RbNDSpr.W] = 0;
            }

            // The loop runs from the last index down because Delete on a row in the Added state
            // removes it from Rows at once. A forward loop would then skip the row that shifts
            // into the freed index. Rows loaded from the database stay in the collection, marked
            // Deleted.
            for (int i = DetailDataSourceList[4].DetailDataTable.Rows.Count - 1; i >= 0; i--)
            {
                DetailDataSourceList[4].DetailDataTable.Rows[i].Delete();
            }
        }

        /// <summary>Tworzy relacje pomiedzy tablicami utworzonymi w kontekscie jednego obiektu(pliku) sprawozdania</summary>
        /// <remarks>
        /// Na polece tej operacji nie mozna wykonac operacji seriayzacji.
        /// </remarks>
        protected override void StworzRelacje()
        {
            try
            {
                // Base relations are built first. Then the source table and each detail table are
                // added to SprDataSet, because a DataSet can relate only tables it contains, so
                // every Relations.Add must follow the Tables.Add calls.
                base.StworzRelacje();

                // A DataTable can belong to only one DataSet, and adding one that is already in a
                // set throws ArgumentException. This method therefore expects none of these tables
                // to have been added before.
                this.SprDataSet.Tables.Add(_sourceDataTable);

                foreach (DetailDataSource detailTable in DetailDataSourceList)
                {
                    this.SprDataSet.Tables.Add(detailTable.DetailDataTable);
                }

                // Each detail table's spr_ID is tied to sb_Sprawozdanie.ID. This Relations.Add
                // overload also creates a foreign-key constraint by default, so detail rows must
                // carry the ID of a row in the source table.
                this.SprDataSet.Relations.Add(_sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID], DetailDataSourceList[DDSL_POZYCJE].DetailDataTable.Columns[NameFactory.sb_RbNDS.spr_ID]);
                this.SprDataSet.Relations.Add(_sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID], DetailDataSourceList[DDSL_FINANSOWANIE_DEFICYTU].DetailDataTable.Columns[NameFactory.sb_RbNDSfd.spr_ID]);
                this.SprDataSet.Relations.Add(_sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID], DetailDataSourceList[DDSL_DANE_UZUPELNIAJACE].DetailDataTable.Columns[NameFactory.sb_RbNDSdu.spr_ID]);
                this.SprDataSet.Relations.Add(_sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID], DetailDataSourceList[DDSL_PRZYCHODY_I_ROZCHODY].DetailDataTable.Columns[NameFactory.sb_RbNDSpr.spr_ID]);
                this.SprDataSet.Relations.Add(_sourceDataTable.Columns[NameFactory.sb_Sprawozdanie.ID], DetailDataSourceList[DDSL_INF_O_KWOTACH_ZOBOW_ZW].DetailDataTable.Columns[NameFactory.sb_RbNDSkz.spr_ID]);
            }
            catch (Exception ex)
            {
                //przerzucamy blad wyzej
                throw ex;
            }
        }

        #endregion

        #region Obsługa weryfikacji manualnej

        /// <summary>Metoda sprawdza poprawności danych w formularzu</summary>
        public override Boolean WeryfikujDane()
        {
            // The list is cleared before base validation, so only problems from this run are
            // counted when deciding whether saving is allowed.
            ErrorList.Clear();

            base.WeryfikujDane();

            // Status checks run with showDialog false, so they show no dialog of their own. A
            // single message is shown below if anything was collected.
            WeryfikujStatusy(false);

            if (ErrorList.Count > 0)
            {
                // Listeners receive the full error list before the user sees the general message,
                // and false tells the caller not to save.
                onErrorListChanged(this, new ErrorListChangedEventArgs(ErrorList));
                PoinformujUzytkownika("Nie można zapisać danych, ponieważ wystąpiły błędy", DomainDialog.MessageType.error);
                return false;
            }

            return true;
        }

        /// <summary>Metoda sprawdza poprawności raportu pod względem wewnętrznym</summary>
        public override bool WeryfikujStatusy() { return WeryfikujStatusy(true); }

        /// <summary>Metoda sprawdza poprawności raportu pod względem wewnętrznym</summary>
        public override bool WeryfikujStatusy(bool showDialog)
        {
            // WeakValidation skips all status checks, including those of the base class, and
            // reports success.
            if (WeakValidation) return true;

            // A failure in the base checks ends the method at once; the dialog setting is passed
            // on to the base.
            if (!base.WeryfikujStatusy(showDialog)) return false;

            int iloscBledow = ErrorList.Count;

            if (ErrorList.Count > iloscBledow)
            {
                if (showDialog)
                {
                    onDomainDialog("...", DomainDialog.MessageType.error);
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// Static deletion: builds the change notification, removes the report and its detail data
        /// through DBSprawozdanie, and then raises the static database-changed event.
        /// </summary>
        public static void Usun(Guid id)
        {
            DomainObjectChangedEventArgs args = new DomainObjectChangedEventArgs();
            // The RbNDS instance for the event is built before the delete call, so it is
            // constructed while the report still exists, running the whole constructor including
            // its dictionary lookups.
            args.ModifiedObject = new RbNDS(id); // informacja usuniętym obiekcie
            args.ID = id;
            args.Type = DomainObjectChangedEventArgs.ActionType.deleted;

            DBRbNDS dbRbNDS = new DBRbNDS();
            DBRbNDSfd dbRbNDSfd = new DBRbNDSfd();
            DBRbNDSdu dbRbNDSdu = new DBRbNDSdu();
            DBRbNDSpr dbRbNDSpr = new DBRbNDSpr();
            DBRbNDSkz dbRbNDSkz = new DBRbNDSkz();

            // One data-access object is passed per detail table, matching the five tables of the
            // constructor. A new detail table needs its own object added here.
            new DBSprawozdanie().Usun(id, dbRbNDS, dbRbNDSfd, dbRbNDSdu, dbRbNDSpr, dbRbNDSkz);

            // The event is raised only after the delete call returns. If the delete throws, no
            // notification is sent.
            OnDatabaseChangedStatic(args);
        }

        #endregion

        #region Obsługa importu danych z plików w formacie *.dbf

        /// <summary> Sprawdza nazwe pliku dbf i wyrzuca wyjatek kiedy nazwa nie jest zgodna z oczekiwana
        /// </summary>
        public override void SprawdzNazwePlikuDBF(String fn, String dir)
        {
            // The check ignores case through ToUpper, so names starting with 'f' or 'F' both pass.
            // An empty name makes fn[0] throw IndexOutOfRangeException, and the directory argument
            // plays no part in the check.
            if (fn[0].ToString().ToUpper() != "F")
                throw new ExceptionBlednaNazwaPlikuDBF("Plik z danymi sprawozdania Rb-NDS powinien rozpoczynać się literą 'F'.");
        }

        /// <summary> Sprawdza strukture pliku dbf i wyrzuca wyjatek kiedy wykryje niezgodnosc
        /// </summary>
        public override void SprawdzStrukturePlikuDBF(DataTable dt, string filename, string dir)
        {
            // Lists every column that ImportujSprawozdanieDBF reads, so the two lists must change
            // together. Each missing column overwrites missing, so when several are absent the
            // message names the last one checked.
            String missing = string.Empty;
            if (!dt.Columns.Contains("AP")) { missing = "AP"; }
            if (!dt.Columns.Contains("AW")) { missing = "AW"; }
            if (!dt.Columns.Contains("BP")) { missing = "BP"; }
            if (!dt.Columns.Contains("BW")) { missing = "BW"; }
            if (!dt.Columns.Contains("B3P")) { missing = "B3P"; }
            if (!dt.Columns.Contains("B3W")) { missing = "B3W"; }
            if (!dt.Columns.Contains("B1P")) { missing = "B1P"; }
            if (!dt.Columns.Contains("B1W")) { missing = "B1W"; }
            if (!dt.Columns.Contains("CP")) { missing = "CP"; }
            if (!dt.Columns.Contains("CW")) { missing = "CW"; }
            if (!dt.Columns.Contains("DP")) { missing = "DP"; }
            if (!dt.Columns.Contains("DW")) { missing = "DW"; }
            if (!dt.Columns.Contains("D1P")) { missing = "D1P"; }
            if (!dt.Columns.Contains("D1W")) { missing = "D1W"; }
            if (!dt.Columns.Contains("D11P")) { missing = "D11P"; }
            if (!dt.Columns.Contains("D11W")) { missing = "D11W"; }
            if (!dt.Columns.Contains("D111P")) { missing = "D111P"; }
            if (!dt.Columns.Contains("D111W")) { missing = "D111W"; }
            if (!dt.Columns.Contains("D1111P")) { missing = "D1111P"; }
            if (!dt.Columns.Contains("D1111W")) { missing = "D1111W"; }
            if (!dt.Columns.Contains("D12P")) { missing = "D12P"; }
            if (!dt.Columns.Contains("D12W")) { missing = "D12W"; }
            if (!dt.Columns.Contains("D13P")) { missing = "D13P"; }
            if (!dt.Columns.Contains("D13W")) { missing = "D13W"; }
            if (!dt.Columns.Contains("D131P")) { missing = "D131P"; }
            if (!dt.Columns.Contains("D131W")) { missing = "D131W"; }
            if (!dt.Columns.Contains("D14P")) { missing = "D14P"; }
            if (!dt.Columns.Contains("D14W")) { missing = "D14W"; }
            if (!dt.Columns.Contains("D141P")) { missing = "D141P"; }
            if (!dt.Columns.Contains("D141W")) { missing = "D141W"; }
            if (!dt.Columns.Contains("D15P")) { missing = "D15P"; }
            if (!dt.Columns.Contains("D15W")) { missing = "D15W"; }
            if (!dt.Columns.Contains("D151P")) { missing = "D151P"; }
            if (!dt.Columns.Contains("D151W")) { missing = "D151W"; }
            if (!dt.Columns.Contains("D16P")) { missing = "D16P"; }
            if (!dt.Columns.Contains("D16W")) { missing = "D16W"; }
            if (!dt.Columns.Contains("D17P")) { missing = "D17P"; }
            if (!dt.Columns.Contains("D17W")) { missing = "D17W"; }
            if (!dt.Columns.Contains("D171P")) { missing = "D171P"; }
            if (!dt.Columns.Contains("D171W")) { missing = "D171W"; }
            if (!dt.Columns.Contains("D2P")) { missing = "D2P"; }
            if (!dt.Columns.Contains("D2W")) { missing = "D2W"; }
            if (!dt.Columns.Contains("D21P")) { missing = "D21P"; }
            if (!dt.Columns.Contains("D21W")) { missing = "D21W"; }
            if (!dt.Columns.Contains("D211P")) { missing = "D211P"; }
            if (!dt.Columns.Contains("D211W")) { missing = "D211W"; }
            if (!dt.Columns.Contains("D2111P")) { missing = "D2111P"; }
            if (!dt.Columns.Contains("D2111W")) { missing = "D2111W"; }
            if (!dt.Columns.Contains("D22P")) { missing = "D22P"; }
            if (!dt.Columns.Contains("D22W")) { missing = "D22W"; }
            if (!dt.Columns.Contains("D23P")) { missing = "D23P"; }
            if (!dt.Columns.Contains("D23W")) { missing = "D23W"; }
            if (!dt.Columns.Contains("D24P")) { missing = "D24P"; }
            if (!dt.Columns.Contains("D24W")) { missing = "D24W"; }
            if (!dt.Columns.Contains("D241P")) { missing = "D241P"; }
            if (!dt.Columns.Contains("D241W")) { missing = "D241W"; }
            if (!dt.Columns.Contains("D25P")) { missing = "D25P"; }
            if (!dt.Columns.Contains("D25W")) { missing = "D25W"; }
            if (!dt.Columns.Contains("D251P")) { missing = "D251P"; }
            if (!dt.Columns.Contains("D251W")) { missing = "D251W"; }
            if (!dt.Columns.Contains("D26P")) { missing = "D26P"; }
            if (!dt.Columns.Contains("D26W")) { missing = "D26W"; }

            // An empty missing means every column was found. Otherwise the exception carries the
            // message naming the column.
            if (missing != string.Empty)
            {
                missing = "Plik nie posiada pola " + missing + ".";
                throw new ExceptionBlednaStrukturaPlikuDBF(missing);
            }
        }


        /// <summary>Prawdziwa metoda importujaca dane z pliku dbf do podanej tablicy danych. Dane sprawdzone
        /// </summary>
        /// <param name="dt">Tablica zawierajaca dane do importu</param>
        /// <param name="filename">Nazwa pliku z ktorego pochodza dane importu</param>
        /// <param name="dir">Katalog z ktorego pochodza dane importu</param>
        public override void ImportujSprawozdanieDBF(DataTable dt, string filename, string dir)
        {
            // tabela do ktorej bedziemy wstawiali nowe wiersze
            DataView dane = new DataView(dt);
            // Only the first row of the DBF table is read; an empty table makes dane[0] throw.
            DataRowView sprRow = dane[0];
            DataTable details = DetailDataSourceList[0].DetailDataTable;

            // The progress total is the row count of table 0, while one step is reported per
            // imported symbol, 31 in all.
            onProgressStart("Import pozycji sprawozdania", details.Rows.Count, true);
            int onProgressCount = 0;

            DataRow row;

            #region Przepisanie Pozycji

            // Each step adds the DBF value to the current P and W rather than replacing them, so
            // importing several files sums them. For example, row A with P = 100 and a file with
            // AP = 40 ends at 140. The filter uses the literal column name sw_Symbol, and [0]
            // throws if the template lacks that symbol.
            row = details.Select("sw_Symbol = 'A'")[0];
            row[NameFactory.sb_RbNDS.P] = _convertToDecimal(row[NameFactory.sb_RbNDS.P]) + _convertToDecimal(sprRow["AP"]);
            row[NameFactory.sb_RbNDS.W] = _convertToDecimal(row[NameFactory.sb_RbNDS.W]) + _convertToDecimal(sprRow["AW"]);
            onProgressChanged(++onProgressCount);

            // While the RowChanged handlers are attached, each of these writes runs the
            // recalculation. Derived rows such as B, C, D1 and D2 are then recomputed from their
            // component rows for the reporting year, and may not keep the sum written here.
            row = details.Select("sw_Symbol = 'B'")[0];
            row[NameFactory.sb_RbNDS.P] = _convertToDecimal(row[NameFactory.sb_RbNDS.P]) + _convertToDecimal(sprRow["BP"]);
            row[NameFactory.sb_RbNDS.W] = _convertToDecimal(row[NameFactory.sb_RbNDS.W]) + _convertToDecimal(sprRow["BW"]);
            onProgressChanged(++onProgressCount);

            // Row B1 takes the DBF columns B3P/B3W, and row B2 takes B1P/B1W, so in this part the
            // DBF column names do not equal the row symbols.
            row = details.Select("sw_Symbol = 'B1'")[0];
            row[NameFactory.sb_RbNDS.P] = _convertToDecimal(row[NameFactory.sb_RbNDS.P]) + _convertToDecimal(sprRow["B3P"]);
            row[NameFactory.sb_RbNDS.W] = _convertToDecimal(row[NameFactory.sb_RbNDS.W]) + _convertToDecimal(sprRow["B3W"]);
            onProgressChanged(++onProgressCount);

            row = details.Select("sw_Symbol = 'B2'")[0];
            row[NameFactory.sb_RbNDS.P] = _convertToDecimal(row[NameFactory.sb_RbNDS.P]) + _convertToDecimal(sprRow["B1P"]);
            row[NameFactory.sb_RbNDS.W] = _convertToDecimal(row[NameFactory.sb_RbNDS.W]) + _convertToDecimal(sprRow["B1W"]);
            onProgressChanged(++onProgressCount); 

            row = details.Select("sw_Symbol = 'C'")[0];
            row[NameFactory.sb_RbNDS.P] = _convertToDecimal(row[NameFactory.sb_RbNDS.P]) + _convertToDecimal(sprRow["CP"]);
            row[NameFactory.sb_RbNDS.W] = _convertToDecimal(row[NameFactory.sb_RbNDS.W]) + _convertToDecimal(sprRow["CW"]);
            onProgressChanged(++onProgressCount);
            
            row = details.Select("sw_Symbol = 'D'")[0];
            row[NameFactory.sb_RbNDS.P] = _convertToDecimal(row[NameFactory.sb_RbNDS.P]) + _convertToDecimal(sprRow["DP"]);
            row[NameFactory.sb_RbNDS.W] = _convertToDecimal(row[NameFactory.sb_RbNDS.W]) + _convertToDecimal(sprRow["DW"]);
            onProgressChanged(++onProgressCount);

            row = details.Select("sw_Symbol = 'D1'")[0];
            row[NameFactory.sb_RbNDS.P] = _convertToDecimal(row[NameFactory.sb_RbNDS.P]) + _convertToDecimal(sprRow["D1P"]);
            row[NameFactory.sb_RbNDS.W] = _convertToDecimal(row[NameFactory.sb_RbNDS.W]) + _convertToDecimal(sprRow["D1W"]);
            onProgressChanged(++onProgressCount);

            row = details.Select("sw_Symbol = 'D11'")[0];
            row[NameFactory.sb_RbNDS.P] = _convertToDecimal(row[NameFactory.sb_RbNDS.P]) + _convertToDecimal(sprRow["D11P"]);
            row[NameFactory.sb_RbNDS.W] = _convertToDecimal(row[NameFactory.sb_RbNDS.W]) + _convertToDecimal(sprRow["D11W"]);
            onProgressChanged(++onProgressCount);

            row = details.Select("sw_Symbol = 'D111'")[0];
            row[NameFactory.sb_RbNDS.P] = _convertToDecimal(row[NameFactory.sb_RbNDS.P]) + _convertToDecimal(sprRow["D111P"]);
            row[NameFactory.sb_RbNDS.W] = _convertToDecimal(row[NameFactory.sb_RbNDS.W]) + _convertToDecimal(sprRow["D111W"]);
            onProgressChanged(++onProgressCount);

            row = details.Select("sw_Symbol = 'D1111'")[0];
            row[NameFactory.sb_RbNDS.P] = _convertToDecimal(row[NameFactory.sb_RbNDS.P]) + _convertToDecimal(sprRow["D1111P"]);
            row[NameFactory.sb_RbNDS.W] = _convertToDecimal(row[NameFactory.sb_RbNDS.W]) + _convertToDecimal(sprRow["D1111W"]);
            onProgressChanged(++onProgressCount);
      
            row = details.Select("sw_Symbol = 'D12'")[0];
            row[NameFactory.sb_RbNDS.P] = _convertToDecimal(row[NameFactory.sb_RbNDS.P]) + _convertToDecimal(sprRow["D12P"]);
            row[NameFactory.sb_RbNDS.W] = _convertToDecimal(row[NameFactory.sb_RbNDS.W]) + _convertToDecimal(sprRow["D12W"]);
            onProgressChanged(++onProgressCount);

            row = details.Select("sw_Symbol = 'D13'")[0];
            row[NameFactory.sb_RbNDS.P] = _convertToDecimal(row[NameFactory.sb_RbNDS.P]) + _convertToDecimal(sprRow["D13P"]);
            row[NameFactory.sb_RbNDS.W] = _convertToDecimal(row[NameFactory.sb_RbNDS.W]) + _convertToDecimal(sprRow["D13W"]);
            onProgressChanged(++onProgressCount);

            row = details.Select("sw_Symbol = 'D131'")[0];
            row[NameFactory.sb_RbNDS.P] = _convertToDecimal(row[NameFactory.sb_RbNDS.P]) + _convertToDecimal(sprRow["D131P"]);
            row[NameFactory.sb_RbNDS.W] = _convertToDecimal(row[NameFactory.sb_RbNDS.W]) + _convertToDecimal(sprRow["D131W"]);
            onProgressChanged(++onProgressCount);

            row = details.Select("sw_Symbol = 'D14'")[0];
            row[NameFactory.sb_RbNDS.P] = _convertToDecimal(row[NameFactory.sb_RbNDS.P]) + _convertToDecimal(sprRow["D14P"]);
            row[NameFactory.sb_RbNDS.W] = _convertToDecimal(row[NameFactory.sb_RbNDS.W]) + _convertToDecimal(sprRow["D14W"]);
            onProgressChanged(++onProgressCount);

            row = details.Select("sw_Symbol = 'D141'")[0];
            row[NameFactory.sb_RbNDS.P] = _convertToDecimal(row[NameFactory.sb_RbNDS.P]) + _convertToDecimal(sprRow["D141P"]);
            row[NameFactory.sb_RbNDS.W] = _convertToDecimal(row[NameFactory.sb_RbNDS.W]) + _convertToDecimal(sprRow["D141W"]);
            onProgressChanged(++onProgressCount);

            row = details.Select("sw_Symbol = 'D15'")[0];
            row[NameFactory.sb_RbNDS.P] = _convertToDecimal(row[NameFactory.sb_RbNDS.P]) + _convertToDecimal(sprRow["D15P"]);
            row[NameFactory.sb_RbNDS.W] = _convertToDecimal(row[NameFactory.sb_RbNDS.W]) + _convertToDecimal(sprRow["D15W"]);
            onProgressChanged(++onProgressCount);

            row = details.Select("sw_Symbol = 'D151'")[0];
            row[NameFactory.sb_RbNDS.P] = _convertToDecimal(row[NameFactory.sb_RbNDS.P]) + _convertToDecimal(sprRow["D151P"]);
            row[NameFactory.sb_RbNDS.W] = _convertToDecimal(row[NameFactory.sb_RbNDS.W]) + _convertToDecimal(sprRow["D151W"]);
            onProgressChanged(++onProgressCount);

            row = details.Select("sw_Symbol = 'D16'")[0];
            row[NameFactory.sb_RbNDS.P] = _convertToDecimal(row[NameFactory.sb_RbNDS.P]) + _convertToDecimal(sprRow["D16P"]);
            row[NameFactory.sb_RbNDS.W] = _convertToDecimal(row[NameFactory.sb_RbNDS.W]) + _convertToDecimal(sprRow["D16W"]);
            onProgressChanged(++onProgressCount);

            row = details.Select("sw_Symbol = 'D17'")[0];
            row[NameFactory.sb_RbNDS.P] = _convertToDecimal(row[NameFactory.sb_RbNDS.P]) + _convertToDecimal(sprRow["D17P"]);
            row[NameFactory.sb_RbNDS.W] = _convertToDecimal(row[NameFactory.sb_RbNDS.W]) + _convertToDecimal(sprRow["D17W"]);
            onProgressChanged(++onProgressCount);

            row = details.Select("sw_Symbol = 'D171'")[0];
            row[NameFactory.sb_RbNDS.P] = _convertToDecimal(row[NameFactory.sb_RbNDS.P]) + _convertToDecimal(sprRow["D171P"]);
            row[NameFactory.sb_RbNDS.W] = _convertToDecimal(row[NameFactory.sb_RbNDS.W]) + _convertToDecimal(sprRow["D171W"]);
            onProgressChanged(++onProgressCount);

            // D2
            row = details.Select("sw_Symbol = 'D2'")[0];
            // The D2 group mirrors D1: the group total D2, then D21–D26 together with the deeper
            // rows D211, D2111, D241 and D251.
            row[NameFactory.sb_RbNDS.P] = _convertToDecimal(row[NameFactory.sb_RbNDS.P]) + _convertToDecimal(sprRow["D2P"]);
            row[NameFactory.sb_RbNDS.W] = _convertToDecimal(row[NameFactory.sb_RbNDS.W]) + _convertToDecimal(sprRow["D2W"]);
            onProgressChanged(++onProgressCount);

            row = details.Select("sw_Symbol = 'D21'")[0];
            row[NameFactory.sb_RbNDS.P] = _convertToDecimal(row[NameFactory.sb_RbNDS.P]) + _convertToDecimal(sprRow["D21P"]);
            row[NameFactory.sb_RbNDS.W] = _convertToDecimal(row[NameFactory.sb_RbNDS.W]) + _convertToDecimal(sprRow["D21W"]);
            onProgressChanged(++onProgressCount);

            row = details.Select("sw_Symbol = 'D211'")[0];
            row[NameFactory.sb_RbNDS.P] = _convertToDecimal(row[NameFactory.sb_RbNDS.P]) + _convertToDecimal(sprRow["D211P"]);
            row[NameFactory.sb_RbNDS.W] = _convertToDecimal(row[NameFactory.sb_RbNDS.W]) + _convertToDecimal(sprRow["D211W"]);
            onProgressChanged(++onProgressCount);

            row = details.Select("sw_Symbol = 'D2111'")[0];
            row[NameFactory.sb_RbNDS.P] = _convertToDecimal(row[NameFactory.sb_RbNDS.P]) + _convertToDecimal(sprRow["D2111P"]);
            row[NameFactory.sb_RbNDS.W] = _convertToDecimal(row[NameFactory.sb_RbNDS.W]) + _convertToDecimal(sprRow["D2111W"]);
            onProgressChanged(++onProgressCount);

            row = details.Select("sw_Symbol = 'D22'")[0];
            row[NameFactory.sb_RbNDS.P] = _convertToDecimal(row[NameFactory.sb_RbNDS.P]) + _convertToDecimal(sprRow["D22P"]);
            row[NameFactory.sb_RbNDS.W] = _convertToDecimal(row[NameFactory.sb_RbNDS.W]) + _convertToDecimal(sprRow["D22W"]);
            onProgressChanged(++onProgressCount);

            row = details.Select("sw_Symbol = 'D23'")[0];
            row[NameFactory.sb_RbNDS.P] = _convertToDecimal(row[NameFactory.sb_RbNDS.P]) + _convertToDecimal(sprRow["D23P"]);
            row[NameFactory.sb_RbNDS.W] = _convertToDecimal(row[NameFactory.sb_RbNDS.W]) + _convertToDecimal(sprRow["D23W"]);
            onProgressChanged(++onProgressCount);

            row = details.Select("sw_Symbol = 'D24'")[0];
            row[NameFactory.sb_RbNDS.P] = _convertToDecimal(row[NameFactory.sb_RbNDS.P]) + _convertToDecimal(sprRow["D24P"]);
            row[NameFactory.sb_RbNDS.W] = _convertToDecimal(row[NameFactory.sb_RbNDS.W]) + _convertToDecimal(sprRow["D24W"]);
            onProgressChanged(++onProgressCount);

            row = details.Select("sw_Symbol = 'D241'")[0];
            row[NameFactory.sb_RbNDS.P] = _convertToDecimal(row[NameFactory.sb_RbNDS.P]) + _convertToDecimal(sprRow["D241P"]);
            row[NameFactory.sb_RbNDS.W] = _convertToDecimal(row[NameFactory.sb_RbNDS.W]) + _convertToDecimal(sprRow["D241W"]);
            onProgressChanged(++onProgressCount);

            row = details.Select("sw_Symbol = 'D25'")[0];
            row[NameFactory.sb_RbNDS.P] = _convertToDecimal(row[NameFactory.sb_RbNDS.P]) + _convertToDecimal(sprRow["D25P"]);
            row[NameFactory.sb_RbNDS.W] = _convertToDecimal(row[NameFactory.sb_RbNDS.W]) + _convertToDecimal(sprRow["D25W"]);
            onProgressChanged(++onProgressCount);

            row = details.Select("sw_Symbol = 'D251'")[0];
            row[NameFactory.sb_RbNDS.P] = _convertToDecimal(row[NameFactory.sb_RbNDS.P]) + _convertToDecimal(sprRow["D251P"]);
            row[NameFactory.sb_RbNDS.W] = _convertToDecimal(row[NameFactory.sb_RbNDS.W]) + _convertToDecimal(sprRow["D251W"]);
            onProgressChanged(++onProgressCount);

            row = details.Select("sw_Symbol = 'D26'")[0];
            row[NameFactory.sb_RbNDS.P] = _convertToDecimal(row[NameFactory.sb_RbNDS.P]) + _convertToDecimal(sprRow["D26P"]);
            row[NameFactory.sb_RbNDS.W] = _convertToDecimal(row[NameFactory.sb_RbNDS.W]) + _convertToDecimal(sprRow["D26W"]);
            onProgressChanged(++onProgressCount);

            #endregion

            // Ends the progress display started above. An exception from any Select or conversion
            // leaves the method before this call.
            onProgressStop();
        }

        #endregion
        
        /// <summary>
        /// Runs before the first verification. It looks up the Rb-27s and Rb-28s reports of the
        /// same unit, period and Jednostkowe flag, and registers each found report's detail tables
        /// with the verifier under their table names, so the verifier can refer to them by those
        /// names.
        /// </summary>
        public override void Weryfikator_PrzedPierwszaWeryfikacja(object sender, EventArgs e)
        {
            // Wyszukujemy możliwe Rb-27s
            // nie zadbałem żeby mieć tylko dwa lata wcześniej - wyszukam dwa jednostkowe Rb-27s
            // to samo z Rb-28s
            Object o1 = PodajIDSprawozdania((Guid)JstConstId, "Rb-27s", Okres, Jednostkowe);
            // Both lookups cast JstConstId to Guid, which throws if it holds anything else.
            Object o2 = PodajIDSprawozdania((Guid)JstConstId, "Rb-28s", Okres, Jednostkowe);

            // Rb-27S
            if (o1 is Guid)
            {
                // Only a Guid result counts as found; any other value skips this report. Creating
                // Rb27s runs its full constructor to obtain its DetailDataSourceList.
                Rb27s sprawozdanie = new Rb27s((Guid)o1);
                foreach (DetailDataSource ds in sprawozdanie.DetailDataSourceList)
                {
                    _weryfikator.RejestrujTabele(ds.DetailDataTable, ds.DetailDataTable.TableName);
                }
            }
            // Rb-28S
            if (o2 is Guid)
            {
                // Rb-28s goes through the same steps, whether or not an Rb-27s was found.
                Rb28s sprawozdanie = new Rb28s((Guid)o2);
                foreach (DetailDataSource ds in sprawozdanie.DetailDataSourceList)
                {
                    _weryfikator.RejestrujTabele(ds.DetailDataTable, ds.DetailDataTable.TableName);
                }
            }
        }

        /// <summary>
        /// Zapisuje do pliku XML dane wszystkich pozycji sprawozdania.
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        public override XmlWriter EksportXMLKonkretnegoSprawozdania(XmlWriter xml)
        {
            // The root element opened here is closed by the final WriteEndElement, so every start
            // element in between must stay paired with an end. The signature ID and the common
            // header come before the sections.
            xml.WriteStartElement("Rb-NDS");
            AddXmlIdForSignature(xml);
            EksportXMLNaglowekSprawozdania(xml);

            // A section element is written whenever its table has rows. If no row passes the
            // filter below, the section is written as an empty element.
            if (DetailDataSourceList[0].DetailDataTable.Rows.Count > 0)
            {
                xml.WriteStartElement("Pozycje");

                foreach (DataRow row in DetailDataSourceList[0].DetailDataTable.Rows)
                {
                    // A row is written only if ObjectIsDecimalAndNotZero accepts P or W, or
                    // ObjectIsStringAndNotEmpty accepts the remark. Inside Pozycja the elements
                    // always come in the order Symbol, P, W, Uwagi.
                    if (ObjectIsDecimalAndNotZero(row[NameFactory.sb_RbNDS.P]) || ObjectIsDecimalAndNotZero(row[NameFactory.sb_RbNDS.W]) || ObjectIsStringAndNotEmpty(row[NameFactory.sb_RbNDS.UwagaJST]))
                    {
                        xml.WriteStartElement("Pozycja");
                        // Symbol is written first, and ImportXMLSprawozdania depends on that: it
                        // reads the row symbol from the first child of each Pozycja.
                        EksportXMLElementuTypuString(ref xml, row[NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);
                        EksportXMLElementuTypuDecimal(ref xml, row[NameFactory.sb_RbNDS.P], "P");
                        EksportXMLElementuTypuDecimal(ref xml, row[NameFactory.sb_RbNDS.W], "W");
                        EksportXMLElementuTypuString(ref xml, row[NameFactory.sb_RbNDS.UwagaJST], "Uwagi", false);
                        xml.WriteEndElement();
                    }
                }

                xml.WriteEndElement();
            }

            if (DetailDataSourceList[1].DetailDataTable.Rows.Count > 0)
            {
                // Table 1 uses the same element layout under FinansowanieDeficytu. Its derived row
                // E is exported like any other row.
                xml.WriteStartElement("FinansowanieDeficytu");

                foreach (DataRow row in DetailDataSourceList[1].DetailDataTable.Rows)
                {
                    if (ObjectIsDecimalAndNotZero(row[NameFactory.sb_RbNDSfd.P]) || ObjectIsDecimalAndNotZero(row[NameFactory.sb_RbNDSfd.W]) || ObjectIsStringAndNotEmpty(row[NameFactory.sb_RbNDSfd.UwagaJST]))
                    {
                        xml.WriteStartElement("Pozycja");
                        EksportXMLElementuTypuString(ref xml, row[NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);
                        EksportXMLElementuTypuDecimal(ref xml, row[NameFactory.sb_RbNDSfd.P], "P");
                        EksportXMLElementuTypuDecimal(ref xml, row[NameFactory.sb_RbNDSfd.W], "W");
                        EksportXMLElementuTypuString(ref xml, row[NameFactory.sb_RbNDSfd.UwagaJST], "Uwagi", false);
                        xml.WriteEndElement();
                    }
                }

                xml.WriteEndElement();
            }

            /*Dane uzupełniające nie są eksportowane*/


            if (DetailDataSourceList[3].DetailDataTable.Rows.Count > 0)
            {
                // Table 3 uses the same layout under PrzychodyIRozchody, with its own sb_RbNDSpr
                // columns.
                xml.WriteStartElement("PrzychodyIRozchody");

                foreach (DataRow row in DetailDataSourceList[3].DetailDataTable.Rows)
                {
                    if (ObjectIsDecimalAndNotZero(row[NameFactory.sb_RbNDSpr.P]) || ObjectIsDecimalAndNotZero(row[NameFactory.sb_RbNDSpr.W]) || ObjectIsStringAndNotEmpty(row[NameFactory.sb_RbNDSpr.UwagaJST]))
                    {
                        xml.WriteStartElement("Pozycja");
                        EksportXMLElementuTypuString(ref xml, row[NameFactory.ad_SprawozdanieWiersz.Symbol], "Symbol", true);
                        EksportXMLElementuTypuDecimal(ref xml, row[NameFactory.sb_RbNDSpr.P], "P");
                        EksportXMLElementuTypuDecimal(ref xml, row[NameFactory.sb_RbNDSpr.W], "W");
                        EksportXMLElementuTypuString(ref xml, row[NameFactory.sb_RbNDSpr.UwagaJST], "Uwagi", false);
                        xml.WriteEndElement();
                    }
                }

                xml.WriteEndElement();
            }

            /*Informacje o kwotach zobowiązań związku komunalnego nie są eksportowane*/


            xml.WriteEndElement();

            // The same writer is returned, so a caller can continue writing after the closed
            // Rb-NDS element.
            return xml;
        }

        /// <summary>
        /// Reads the sections written by EksportXMLKonkretnegoSprawozdania and overwrites P, W and
        /// remarks of the matching template rows; unlike the DBF import, values replace rather than
        /// add. Rows are matched by Symbol, sections that are absent are skipped, and no rows are
        /// created.
        /// </summary>
        public override void ImportXMLSprawozdania(XmlNode xml, Logger logger, Boolean rozszerzoneRaportowanie, Boolean trybDodawania = false)
        {
            if (xml["Pozycje"] != null)
            {
                logger.LogEvent(LogEventType.info, "Import pozycji sprawozdania.");

                // Only child nodes that have a first child are processed. Each one's
                // row.FirstChild.FirstChild.Value is taken as the symbol, so Symbol must be the
                // first element and hold text, or a NullReferenceException follows.
                foreach (XmlNode row in xml["Pozycje"].ChildNodes)
                {
                    if (row.FirstChild != null)
                    {
                        if (rozszerzoneRaportowanie) logger.LogEvent(LogEventType.info, String.Format("Import wiersza {0}.", row.FirstChild.FirstChild.Value));

                        // The symbol is placed in single quotes inside a DataTable filter
                        // expression. FirstOrDefault returns null when no template row has that
                        // symbol.
                        var rows = DetailDataSourceList[0].DetailDataTable.Select(String.Format("{0}='{1}'",
                            NameFactory.ad_SprawozdanieWiersz.Symbol,
                            row.FirstChild.FirstChild.Value));
                        DataRow dataRow = rows.FirstOrDefault<DataRow>();

                        if (dataRow != null)
                        {
                            foreach (XmlNode child in row.ChildNodes)
                            {
                                if (child.FirstChild != null)
                                {
                                    // Elements are handled by name; Symbol and any unknown element
                                    // fall through the switch. An element without content was
                                    // already skipped by the check above, so an empty P leaves the
                                    // old value in place.
                                    switch (child.Name)
                                    {
                                        case "P":
                                            // XmlConvert.ToDecimal parses culture-invariant text
                                            // such as 1234.56. Any other text throws
                                            // FormatException, which ends the import at this row.
                                            dataRow[NameFactory.sb_RbNDS.P] = XmlConvert.ToDecimal(child.FirstChild.Value);
                                            break;
                                        case "W":
                                            dataRow[NameFactory.sb_RbNDS.W] = XmlConvert.ToDecimal(child.FirstChild.Value);
                                            break;
                                        case "Uwagi":
                                            if (child.HasChildNodes)
                                            {
                                                // The remark is stored as the value of the element's
                                                // first child node.
                                                dataRow[NameFactory.sb_RbNDS.UwagaJST] = child.FirstChild.Value.ToString();
                                            }

                                            break;
                                    }
                                }
                            }

                            if (rozszerzoneRaportowanie) logger.LogEvent(LogEventType.success, String.Format("Wiersz {0} zaimportowany.", row.FirstChild.FirstChild.Value));
                        }
                        else
                        {
                            // A symbol that is not in the template is logged as an error, and the
                            // loop moves to the next row, so one bad row does not abort the
                            // section.
                            logger.LogEvent(LogEventType.error, String.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza {0}.", row.FirstChild.FirstChild.Value));
                        }

                    }
                }

                // Success for the section is logged even when rows were rejected above; those
                // rejections appear only as separate error entries.
                logger.LogEvent(LogEventType.success, "Pozycje sprawozdania zaimportowane.");
            }

            // The FinansowanieDeficytu section repeats the same steps against table 1 and the
            // sb_RbNDSfd columns.
            if (xml["FinansowanieDeficytu"] != null)
            {
                logger.LogEvent(LogEventType.info, "Import pozycji sprawozdania.");

                foreach (XmlNode row in xml["FinansowanieDeficytu"].ChildNodes)
                {
                    if (row.FirstChild != null)
                    {
                        if (rozszerzoneRaportowanie) logger.LogEvent(LogEventType.info, String.Format("Import wiersza {0}.", row.FirstChild.FirstChild.Value));

                        DataRow dataRow = DetailDataSourceList[1].DetailDataTable.Select(String.Format("{0}='{1}'",
                            NameFactory.ad_SprawozdanieWiersz.Symbol,
                            row.FirstChild.FirstChild.Value)).FirstOrDefault<DataRow>();

                        if (dataRow != null)
                        {
                            foreach (XmlNode child in row.ChildNodes)
                            {
                                if (child.FirstChild != null)
                                {
                                    switch (child.Name)
                                    {
                                        case "P":
                                            // As with the other imports, if the RowChanged
                                            // handlers are attached, each assignment runs the
                                            // recalculation, so row E here is recomputed from the
                                            // other rows for years from 2014 on.
                                            dataRow[NameFactory.sb_RbNDSfd.P] = XmlConvert.ToDecimal(child.FirstChild.Value);
                                            break;
                                        case "W":
                                            dataRow[NameFactory.sb_RbNDSfd.W] = XmlConvert.ToDecimal(child.FirstChild.Value);
                                            break;
                                        case "Uwagi":
                                            if (child.HasChildNodes)
                                            {
                                                dataRow[NameFactory.sb_RbNDSfd.UwagaJST] = child.FirstChild.Value.ToString();
                                            }

                                            break;
                                    }
                                }
                            }

                            if (rozszerzoneRaportowanie) logger.LogEvent(LogEventType.success, String.Format("Wiersz {0} zaimportowany.", row.FirstChild.FirstChild.Value));
                        }
                        else
                        {
                            logger.LogEvent(LogEventType.error, String.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza {0}.", row.FirstChild.FirstChild.Value));
                        }

                    }
                }

                logger.LogEvent(LogEventType.success, "Pozycje sprawozdania zaimportowane.");
            }

            // The PrzychodyIRozchody section does the same for table 3. Tables 2 and 4 are never
            // read from the XML.
            if (xml["PrzychodyIRozchody"] != null)
            {
                logger.LogEvent(LogEventType.info, "Import pozycji sprawozdania.");

                foreach (XmlNode row in xml["PrzychodyIRozchody"].ChildNodes)
                {
                    if (row.FirstChild != null)
                    {
                        if (rozszerzoneRaportowanie) logger.LogEvent(LogEventType.info, String.Format("Import wiersza {0}.", row.FirstChild.FirstChild.Value));

                        DataRow dataRow = DetailDataSourceList[3].DetailDataTable.Select(String.Format("{0}='{1}'",
                            NameFactory.ad_SprawozdanieWiersz.Symbol,
                            row.FirstChild.FirstChild.Value)).FirstOrDefault<DataRow>();

                        if (dataRow != null)
                        {
                            foreach (XmlNode child in row.ChildNodes)
                            {
                                if (child.FirstChild != null)
                                {
                                    switch (child.Name)
                                    {
                                        case "P":
                                            // Table 3 has no derived rows, so values written here
                                            // stay as imported, though a change still runs the
                                            // shared handler and may start online verification.
                                            dataRow[NameFactory.sb_RbNDSpr.P] = XmlConvert.ToDecimal(child.FirstChild.Value);
                                            break;
                                        case "W":
                                            dataRow[NameFactory.sb_RbNDSpr.W] = XmlConvert.ToDecimal(child.FirstChild.Value);
                                            break;
                                        case "Uwagi":
                                            if (child.HasChildNodes)
                                            {
                                                dataRow[NameFactory.sb_RbNDSpr.UwagaJST] = child.FirstChild.Value.ToString();
                                            }

                                            break;
                                    }
                                }
                            }

                            if (rozszerzoneRaportowanie) logger.LogEvent(LogEventType.success, String.Format("Wiersz {0} zaimportowany.", row.FirstChild.FirstChild.Value));
                        }
                        else
                        {
                            logger.LogEvent(LogEventType.error, String.Format("Wiersz nie został zaimportowany. Nieprawidłowy symbol wiersza {0}.", row.FirstChild.FirstChild.Value));
                        }

                    }
                }

                logger.LogEvent(LogEventType.success, "Pozycje sprawozdania zaimportowane.");
            }
        }
    } 
}
