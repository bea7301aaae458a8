/*
 * Creates the missing reports of one reporting period for the units that DBJednostka.PodajJSTzJO
 * returns for the licence. GenerujSprawozdaniaDlaOkresu walks each unit and each report type
 * allowed for it. The bit flags in slo_Atrybut decide whether it builds the unit's own report,
 * fans out into grouped sets through the three Wygeneruj methods, or copies the previous quarter's
 * reports. Each path builds an instance with _dzialajNaSprawozdaniu and calls
 * CzySprawozdanieIstnieje with a key for that case. Only when that returns false does it fill the
 * parameters and call UzupelnijDaneSprawozdania, which saves the report and then saves a second
 * instance loaded by its ID. The static flag trwaUzupelnianieSprawozdan stays set for the whole
 * run, and progress goes through the AbstractDomainClass callbacks.
 */
using DBWrapper;
using DBWrapper.Administracja;
using DBWrapper.Sprawozdania;
using Model.Administracja;
using Model.Common;
using System;
using System.Data;
using System.Linq;

namespace Model.Sprawozdania
{
    public partial class Sprawozdanie : Element, ISkladnikPaczkiKom, IObiektWeryfikowalny
    {
        #region Metody Statyczne

        /// <summary>
        /// Generates reports for period oks_ID. okres_slo_ID is the dictionary entry of the period
        /// kind, okres_Rok its year, and stanNa the date at which dictionaries and units are read.
        /// With wymusJOP set, only units of type "JOP" are processed, and the flag is passed on as
        /// the force argument of UzupelnijDaneSprawozdania. Any exception propagates after the
        /// finally block clears the flag and stops progress.
        /// </summary>
        public static void GenerujSprawozdaniaDlaOkresu(Guid oks_ID, Guid okres_slo_ID, int okres_Rok, DateTime stanNa, bool wymusJOP)
        {
            // Built once up front; only the Rb34s account-period check for years after 2022 uses
            // it.
            Okres okres = new Okres(oks_ID);
            try
            {
                // Set before any work so code that reads this static flag sees generation in
                // progress; the finally block resets it even when generation fails.
                trwaUzupelnianieSprawozdan = true;
                // True only when the period kind is the "Z1" entry of okresyMF; it inverts the
                // liquidation rule further down.
                bool czyOkresZMiesiaca12Stycznia = okres_slo_ID == SlownikHelper.GetInstance(stanNa).PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "Z1");
                //Pobranie jednostek do wygenerowania sprawozdań
                DataTable dtJednostka = new DBJednostka().PodajJSTzJO(Licencja.Instance.JstID, Licencja.Instance.ConstID, stanNa);
                // The main progress counts unit rows; each unit then opens a sub-progress sized to
                // its number of report types.
                AbstractDomainClass.onProgressStart("Generowanie sprawozdań", dtJednostka.Rows.Count, true, true);
                bool czyJednostkaPodlegaLikwidacji;
                int iterator = 0;
                foreach (DataRow dr in dtJednostka.Rows)
                {
                    // The unit name is shown before the unit is processed; the counter itself
                    // moves on at the end of the loop or in the wymusJOP skip.
                    AbstractDomainClass.onProgressChanged(iterator, dr["jst_Nazwa"].ToString());
                    // In wymusJOP mode, units whose type differs from the "JOP" entry are skipped,
                    // and the counter is still advanced so the bar keeps pace.
                    if (wymusJOP && (Guid)dr[NameFactory.ad_Jednostka.Typ_slo_ID] != (Guid)SlownikHelper.GetInstance(stanNa).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "JOP"))
                    {
                        iterator++;
                        continue;
                    }
                    // For a licence of type JO, the licence's own unit (same ConstID) is skipped
                    // entirely.
                    if ((Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JO) && (Licencja.Instance.ConstID==(Guid)dr[NameFactory.ad_Jednostka.ConstID]))
                        continue;
                    // Reset for each unit; it is only set when the licence handles liquidated
                    // units.
                    czyJednostkaPodlegaLikwidacji = false;
                    if (Licencja.Instance.CzyObslugaOkresuZlikwidowane)
                    {
                        // Three cases follow: a date of 31 December, some other date, or no date.
                        object DataLikwidacji = dr[NameFactory.ad_Jednostka.DataLikwidacji];
                        if (DataLikwidacji != DBNull.Value)
                        {
                            // Trace: with a liquidation date of 2023-12-31, the unit counts as
                            // liquidated only in a "Z1" period. With 2023-06-15 it counts only
                            // outside "Z1" (a "Z1" period leaves false). With no date at all it
                            // counts only in "Z1".
                            if (DataLikwidacji != DBNull.Value && ((DateTime)DataLikwidacji).Month == 12 && ((DateTime)DataLikwidacji).Day == 31)
                            {
                                if (czyOkresZMiesiaca12Stycznia)
                                {
                                    czyJednostkaPodlegaLikwidacji = true;
                                }
                            }
                            else if (!czyOkresZMiesiaca12Stycznia)
                            {
                                czyJednostkaPodlegaLikwidacji = true;
                            }
                        }
                        else if (czyOkresZMiesiaca12Stycznia)
                        {
                            czyJednostkaPodlegaLikwidacji = true;
                        }
                    }

                    // The allowed report types are filtered by the unit's slo_WartoscBitowa, its
                    // raw jst_PodlegaLikwidacji column and whether it is the licence unit. The
                    // liquidation flag computed above is used only at the class check below.
                    DataTable dtTypySprawozdan = new DBSprawozdanieOkres().PodajSprawozdaniaJednostkiDlaOkresu(okres_slo_ID, (long)dr["slo_WartoscBitowa"], stanNa, dr["jst_PodlegaLikwidacji"], (Guid)dr[NameFactory.ad_Jednostka.ConstID] == Licencja.Instance.ConstID);
                    AbstractDomainClass.onSubProgressStart(dtTypySprawozdan.Rows.Count);
                    int jteratorDrugi = 0;
                    foreach (DataRow dr2 in dtTypySprawozdan.Rows)
                    {
                        // The sub-progress shows the type code before work; it is advanced after
                        // the type is processed.
                        AbstractDomainClass.onSubProgressChanged(jteratorDrugi, dr2["slo_Kod"].ToString());
                        // The unit's own report is built when bit 1 or bit 64 of slo_Atrybut is
                        // set, or when bit 2 is set and the unit is not the licence unit. Example:
                        // slo_Atrybut 3 for the licence unit gives the own report through bit 1,
                        // and the grouped set through bit 2 below.
                        Sprawozdanie sprawozdanie;
                        //Generuj sprawozdania o typie: z akcją lub agregat
                        if (((Int64)dr2["slo_Atrybut"] & 1L) > 0 || (((Guid)dr[NameFactory.ad_Jednostka.ConstID] != Licencja.Instance.ConstID) && ((Int64)dr2["slo_Atrybut"] & 2L) > 0)
                            || (((Int64)dr2["slo_Atrybut"] & 64L) > 0))
                        {
                            // Only Okres_ID is set before the instance is built; the type and the
                            // unit flag are filled only once the report is known to be missing.
                            SprawozdanieParameters sp = new SprawozdanieParameters();
                            sp.Okres_ID = oks_ID;
                            // A fresh Guid and rodzajAkcji.Podaj give a new instance for the type;
                            // its runtime class is tested below.
                            sprawozdanie = _dzialajNaSprawozdaniu(stanNa, Guid.NewGuid(), sp, (Guid)dr2["so_TypSprawozdania_slo_ID"], Sprawozdanie.rodzajAkcji.Podaj);

                            // From OBSLUGA_LIKWIDACJI_JEDNOSTEK_OD_ROKU on, a liquidated unit gets
                            // none of the listed balance and financial classes. This continue also
                            // skips the bit 2, 64 and 4 steps and the sub-progress update for this
                            // type.
                            if (czyJednostkaPodlegaLikwidacji && okres_Rok >= OBSLUGA_LIKWIDACJI_JEDNOSTEK_OD_ROKU &&
                                (sprawozdanie is BilansJednostkowy || sprawozdanie is BilansSkonsolidowany || sprawozdanie is BilansWykonania
                                || sprawozdanie is SprawozdanieFinansowe || sprawozdanie is FINF))
                            {
                                continue;
                            }

                            // Rb34s up to 2022 needs at least one unit of type "WRSJO" under the
                            // licence ConstID. From 2023 it needs an account period that covers
                            // this period.
                            if (sprawozdanie is Rb34s)
                            {
                                if (okres_Rok <= 2022)
                                {
                                    Guid skierowanyNa = SlownikHelper.GetInstance().PodajGuidPozycjiSlownikaWszystkie(SlownikHelper.Kod.typyJst, "WRSJO");
                                    if (new DBJednostka().PodajJOtegoTypu(skierowanyNa, Licencja.Instance.ConstID, stanNa).Rows.Count == 0)
                                    {
                                        continue;
                                    }

                                }
                                else if (!_czyIstniejeOkresRachunkuWTymOkresie(stanNa, okres, Licencja.Instance.ConstID == (Guid)dr[NameFactory.ad_Jednostka.ConstID], (Guid)dr[NameFactory.ad_Jednostka.ConstID]))
                                {
                                    continue;
                                }
                            }
                            // Rb30s is built only when a unit of type "ZB" exists under the
                            // licence ConstID.
                            if (sprawozdanie is Rb30s)
                            {
                                Guid skierowanyNa = SlownikHelper.GetInstance().PodajGuidPozycjiSlownikaWszystkie(SlownikHelper.Kod.typyJst, "ZB");
                                if (new DBJednostka().PodajJOtegoTypu(skierowanyNa, Licencja.Instance.ConstID, stanNa).Rows.Count == 0)
                                {
                                    continue;
                                }
                            }

                            // Set before the existence check and the save, both of which run on
                            // this instance.
                            sprawozdanie.IgnoreRights = true;
                            // Stays null except for "JOP" units, where the unit's Podtyp becomes
                            // part of the key. As a result, JOP units of different subtypes do not
                            // block each other.
                            object spr_SymbolJOP_slo_ID = null;
                            if ((Guid)dr[NameFactory.ad_Jednostka.Typ_slo_ID] == SlownikHelper.GetInstance(stanNa).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "JOP"))
                            {
                                spr_SymbolJOP_slo_ID = dr[NameFactory.ad_Jednostka.Podtyp_slo_ID];
                            }
                            // Uses the 11-argument overload keyed by type, the unit's Jednostkowe
                            // flag, period, the unit's ConstID and the JOP symbol.
                            if (!sprawozdanie.CzySprawozdanieIstnieje((Guid)dr2["so_TypSprawozdania_slo_ID"], (bool)dr[NameFactory.sb_Sprawozdanie.Jednostkowe], oks_ID, (Guid)dr[NameFactory.ad_Jednostka.ConstID], null, null, null, null, null, null, spr_SymbolJOP_slo_ID))
                            {
                                // sp.CzySprawozdanieJednostkowe copies the same flag so the
                                // parameters match the instance.
                                sprawozdanie.Jednostkowe = (bool)dr[NameFactory.sb_Sprawozdanie.Jednostkowe];
                                sp.TypSprawozdania_slo_ID = (Guid)dr2["so_TypSprawozdania_slo_ID"];
                                sp.CzySprawozdanieJednostkowe = (bool)sprawozdanie.Jednostkowe;

                                // The report is owned by the unit's jst_ID, and the unit row is
                                // passed as data.
                                sprawozdanie.UzupelnijDaneSprawozdania(stanNa, (Guid)dr["jst_ID"], dr, sp, wymusJOP);
                            }
                        }
                        //dla jst posiadającej najwyższy jst_ConstID wg JOR dokonuje wymaganych przeliczeń
                        if (((Int64)dr2["slo_Atrybut"] & 2L) > 0)
                        {
                            // The grouped set is built only from the licence unit's row, with the
                            // licence ConstID as owner.
                            if ((Guid)dr[NameFactory.ad_Jednostka.ConstID] == Licencja.Instance.ConstID)
                                WygenerujZestawSprawozdanDlaOkresu(oks_ID, dr, dr2, Licencja.Instance.ConstID, stanNa);
                        }
                        //generuj sprawozdania na podstawie sprawozdaniaJednostkowych UJp/ZAPiS
                        if (((Int64)dr2["slo_Atrybut"] & 64L) > 0)
                        {
                            // The JOP set needs the licence unit and a unit row whose Jednostkowe
                            // flag is false.
                            if ((Guid)dr[NameFactory.ad_Jednostka.ConstID] == Licencja.Instance.ConstID && !(bool)dr[NameFactory.sb_Sprawozdanie.Jednostkowe])
                                WygenerujZestawSprawozdanDlaOkresuDlaJOP(oks_ID, dr, dr2, Licencja.Instance.ConstID, stanNa);
                        }
                        // Bit 4 applies to every unit, not only the licence unit, and may run
                        // alongside the steps above.
                        if (((Int64)dr2["slo_Atrybut"] & 4L) > 0)
                        {
                            WygenerujZestawSprawozdanNaPodstawiePoprzedniegoOkresu(stanNa, oks_ID, dr, dr2, Licencja.Instance.ConstID);
                        }
                        AbstractDomainClass.onSubProgressChanged(++jteratorDrugi, dr2["slo_Kod"].ToString());
                    }
                    // Zwalnianie pamieci
                    System.GC.Collect();
                    // Pre-increment, so after the last unit the progress equals the row count.
                    AbstractDomainClass.onProgressChanged(++iterator, dr["jst_Nazwa"].ToString());
                }



            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs on success and failure alike, so the flag never stays set and the progress
                // display is always closed.
                trwaUzupelnianieSprawozdan = false;
                onProgressStop();
            }
        }

        /// <summary>
        /// For every report of this type that the unit's ConstID had in the quarter before oks_ID,
        /// creates a matching one in oks_ID with the same subsidy disposer and task kind, unless
        /// one exists.
        /// </summary>
        public static void WygenerujZestawSprawozdanNaPodstawiePoprzedniegoOkresu(DateTime stanNa, Guid oks_ID, DataRow drJednostka, DataRow drSprawozdanie, Guid jst_ConstID)
        {
            // The previous quarter is resolved from oks_ID by DBOkres; the old reports are looked
            // up by that quarter.
            Guid porzedniKwartal = new DBWrapper.Sprawozdania.DBOkres().PodajGuidPoprzedniegoKwartalu(oks_ID);
            DataTable tablicaSprawozdan = new DBWrapper.Sprawozdania.DBSprawozdanie().PodajSprawozdaniaJednostkiZPoprzedniegoOkresu((Guid)drJednostka[NameFactory.ad_Jednostka.ConstID], porzedniKwartal, (Guid)drSprawozdanie["so_TypSprawozdania_slo_ID"]);
            foreach (DataRow drSpr in tablicaSprawozdan.Rows)
            {
                SprawozdanieParameters sp = new SprawozdanieParameters();
                sp.Okres_ID = oks_ID;
                // The instance class comes from drSprawozdanie's type, while the key and
                // parameters use the type stored in each old report.
                Sprawozdanie sprawozdanie = _dzialajNaSprawozdaniu(stanNa, Guid.NewGuid(), sp, (Guid)drSprawozdanie["so_TypSprawozdania_slo_ID"], Sprawozdanie.rodzajAkcji.Podaj);
                sprawozdanie.IgnoreRights = true;

                // The key includes DysponentDotacji_jst_ID and spr_RodzajZadania_slo_ID, so each
                // old report row yields its own new report. Example: two old rows with different
                // disposers give two reports.
                if (!sprawozdanie.CzySprawozdanieIstnieje((Guid)drSpr[NameFactory.sb_Sprawozdanie.TypSprawozdania_slo_ID], (bool)drJednostka[NameFactory.sb_Sprawozdanie.Jednostkowe], oks_ID, (Guid)drJednostka[NameFactory.ad_Jednostka.ConstID], null, null, null, null, drSpr[NameFactory.sb_Sprawozdanie.DysponentDotacji_jst_ID], drSpr["spr_RodzajZadania_slo_ID"]))
                {
                    sprawozdanie.Jednostkowe = (bool)drJednostka[NameFactory.sb_Sprawozdanie.Jednostkowe];
                    sp.TypSprawozdania_slo_ID = (Guid)drSpr[NameFactory.sb_Sprawozdanie.TypSprawozdania_slo_ID];
                    // Both values are copied as raw objects, so a DBNull in the old row is carried
                    // over unchanged.
                    sp.DysponentDotacji_jst_ID = drSpr[NameFactory.sb_Sprawozdanie.DysponentDotacji_jst_ID];
                    sp.RodzajZadania_slo_ID = drSpr["spr_RodzajZadania_slo_ID"];
                    sp.CzySprawozdanieJednostkowe = (bool)sprawozdanie.Jednostkowe;
                    // Owned by the unit row's ID column, with force false.
                    sprawozdanie.UzupelnijDaneSprawozdania(stanNa, (Guid)drJednostka[NameFactory.ad_Jednostka.ID], drJednostka, sp, false);
                }
            }
        }

        /// <summary>
        /// Builds one report per group of units for the licence. The report type selects the unit
        /// type to group by, and each report is owned by the licence JstID and keyed under the
        /// licence ConstID.
        /// </summary>
        public static void WygenerujZestawSprawozdanDlaOkresu(Guid oks_ID, DataRow drJednostka, DataRow drSprawozdanie, Guid jst_ConstID, DateTime stanNa)
        {
            // Stays Guid.Empty for types without a branch below, such as "B-Jed", and is then
            // passed on as is.
            Guid podtypJednostki = Guid.Empty;
            if ((Guid)drSprawozdanie[NameFactory.ad_SprawozdanieOkres.TypSprawozdania_slo_ID] ==
                SlownikHelper.GetInstance(stanNa).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-30"))
            {
                // "Rb-30" and "Rb-30s" both group by units of type "ZB".
                podtypJednostki = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "ZB");
            }
            else if (((Guid)drSprawozdanie[NameFactory.ad_SprawozdanieOkres.TypSprawozdania_slo_ID] ==
                SlownikHelper.GetInstance(stanNa).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-30s")))
            {
                podtypJednostki = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "ZB");
            }
            else if ((Guid)drSprawozdanie[NameFactory.ad_SprawozdanieOkres.TypSprawozdania_slo_ID] ==
               SlownikHelper.GetInstance(stanNa).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-31"))
            {
                podtypJednostki = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "GP");
            }
            else if ((Guid)drSprawozdanie[NameFactory.ad_SprawozdanieOkres.TypSprawozdania_slo_ID] ==
                SlownikHelper.GetInstance(stanNa).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-32"))
            {
                podtypJednostki = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "SS");
            }
            else if ((Guid)drSprawozdanie[NameFactory.ad_SprawozdanieOkres.TypSprawozdania_slo_ID] ==
                SlownikHelper.GetInstance(stanNa).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-33"))
            {
                podtypJednostki = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "FC");
            }
            else if ((Guid)drSprawozdanie[NameFactory.ad_SprawozdanieOkres.TypSprawozdania_slo_ID] ==
                SlownikHelper.GetInstance(stanNa).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-34"))
            {
                podtypJednostki = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "RDW");
            }
            else if ((Guid)drSprawozdanie[NameFactory.ad_SprawozdanieOkres.TypSprawozdania_slo_ID] ==
                SlownikHelper.GetInstance(stanNa).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-34s"))
            {
                podtypJednostki = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "WRSJO");
            }

            // Passed through unread to the grouping query of the Rb3x branch and carries the
            // report-type row's setting.
            object JednostkiPodlegajacelikwidacji = drSprawozdanie[NameFactory.ad_SprawozdanieOkres.JednostkiPodlegajaceLikwidacji];

            DataTable dtJednostkiZJednostkami;
            // "B-Jed", "F-Rzs" and "F-Zzf" use the balance grouping; every other type uses the
            // Rb3x grouping filtered by the mapped unit type.
            if ((Guid)drSprawozdanie[NameFactory.ad_SprawozdanieOkres.TypSprawozdania_slo_ID] == SlownikHelper.GetInstance(stanNa).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "B-Jed") ||
                (Guid)drSprawozdanie[NameFactory.ad_SprawozdanieOkres.TypSprawozdania_slo_ID] == SlownikHelper.GetInstance(stanNa).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "F-Rzs") ||
                (Guid)drSprawozdanie[NameFactory.ad_SprawozdanieOkres.TypSprawozdania_slo_ID] == SlownikHelper.GetInstance(stanNa).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "F-Zzf"))
            {
                // The year of the period's last day picks the query: 2010 or earlier uses the
                // ...do2010 variant.
                if (Okres.PodajDateOstatniegoDniaOkresuSprawozdawczego(oks_ID).Year <= 2010)
                {
                    dtJednostkiZJednostkami = new DBJednostka().PodajPogrupowaneJODlaBJdo2010(jst_ConstID, stanNa);
                }
                else
                    dtJednostkiZJednostkami = new DBJednostka().PodajPogrupowaneJODlaBJ(jst_ConstID, stanNa);
            }
            else
            {
                dtJednostkiZJednostkami = new DBJednostka().PodajPogrupowaneJODlaRb3x(jst_ConstID, podtypJednostki, stanNa, JednostkiPodlegajacelikwidacji);
            }
            foreach (DataRow dr in dtJednostkiZJednostkami.Rows)
            {
                // Each ID is mapped to its symbol and back to the ID valid at stanNa, so the key
                // and saved data use classification as of stanNa. The row is changed in place and
                // later passed to UzupelnijDaneSprawozdania; the column checks cover queries that
                // do not return these columns.
                if (dr.Table.Columns.Contains("jst_dz_ID") && dr["jst_dz_ID"] != DBNull.Value)
                    dr["jst_dz_ID"] = Klasyfikacja.GetInstance(stanNa).PodajGuidDzialu(Klasyfikacja.GetInstance().PodajSymbolDzialu((Guid)dr["jst_dz_ID"]));
                if (dr.Table.Columns.Contains("jst_roz_ID") && dr["jst_roz_ID"] != DBNull.Value)
                    dr["jst_roz_ID"] = Klasyfikacja.GetInstance(stanNa).PodajGuidRozdzialu(Klasyfikacja.GetInstance().PodajSymbolRozdzialu((Guid)dr["jst_roz_ID"]));

                SprawozdanieParameters sp = new SprawozdanieParameters();
                sp.Okres_ID = oks_ID;
                Sprawozdanie sprawozdanie = _dzialajNaSprawozdaniu(stanNa, Guid.NewGuid(), sp, (Guid)drSprawozdanie["so_TypSprawozdania_slo_ID"], Sprawozdanie.rodzajAkcji.Podaj);
                sprawozdanie.IgnoreRights = true;
                // The Jednostkowe flag comes from the licence unit row and is the same for every
                // group.
                sprawozdanie.Jednostkowe = (bool)drJednostka[NameFactory.sb_Sprawozdanie.Jednostkowe];
                sp.TypSprawozdania_slo_ID = (Guid)drSprawozdanie["so_TypSprawozdania_slo_ID"];
                sp.CzySprawozdanieJednostkowe = (bool)sprawozdanie.Jednostkowe;

                // Balance types are keyed by the group's jst_Typ_slo_ID in the AgrJednostki slot.
                // Other types are keyed by subtype, chapter and subchapter, so each combination is
                // one report.
                if ((Guid)drSprawozdanie[NameFactory.ad_SprawozdanieOkres.TypSprawozdania_slo_ID] == SlownikHelper.GetInstance(stanNa).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "B-Jed") ||
                    (Guid)drSprawozdanie[NameFactory.ad_SprawozdanieOkres.TypSprawozdania_slo_ID] == SlownikHelper.GetInstance(stanNa).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "F-Rzs") ||
                    (Guid)drSprawozdanie[NameFactory.ad_SprawozdanieOkres.TypSprawozdania_slo_ID] == SlownikHelper.GetInstance(stanNa).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "F-Zzf"))
                {
                    if (!sprawozdanie.CzySprawozdanieIstnieje((Guid)drSprawozdanie["so_TypSprawozdania_slo_ID"],
                        (bool)drJednostka[NameFactory.sb_Sprawozdanie.Jednostkowe],
                        oks_ID,
                        Licencja.Instance.ConstID,
                        null,
                        null,
                        null,
                        dr["jst_Typ_slo_ID"],
                        null,
                        null
                    ))
                    {
                        // The group row dr, not the licence unit row, is the data source.
                        sprawozdanie.UzupelnijDaneSprawozdania(stanNa, Licencja.Instance.JstID, dr, sp, false);
                    }
                }
                else
                {
                    if (!sprawozdanie.CzySprawozdanieIstnieje((Guid)drSprawozdanie[NameFactory.ad_SprawozdanieOkres.TypSprawozdania_slo_ID],
                        (bool)drJednostka[NameFactory.sb_Sprawozdanie.Jednostkowe],
                        oks_ID,
                        Licencja.Instance.ConstID,
                        dr["jst_Podtyp_slo_ID"],
                        dr["jst_dz_ID"],
                        dr["jst_roz_ID"],
                        null,
                        null,
                        null
                      ))
                    {
                        sprawozdanie.UzupelnijDaneSprawozdania(stanNa, Licencja.Instance.JstID, dr, sp, false);
                    }
                }
            }

        }

        /// <summary>
        /// Groups the units of type "JOP" under jst_ConstID by subtype and creates one report per
        /// subtype, keyed by SymbolJOP, unless it already exists.
        /// </summary>
        public static void WygenerujZestawSprawozdanDlaOkresuDlaJOP(Guid oks_ID, DataRow drJednostka, DataRow drSprawozdanie, Guid jst_ConstID, DateTime stanNa)
        {
            Guid podtypJednostki = Guid.Empty;
            // Overwrites the Guid.Empty set above; the grouping filter is always the "JOP" entry.
            podtypJednostki = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "JOP");
            object JednostkiPodlegajacelikwidacji = drSprawozdanie[NameFactory.ad_SprawozdanieOkres.JednostkiPodlegajaceLikwidacji];
            DataTable dtJednostkiZJednostkami = new DBJednostka().PogrupowaneWgPodtypu(jst_ConstID, podtypJednostki, stanNa, JednostkiPodlegajacelikwidacji);

            foreach (DataRow dr in dtJednostkiZJednostkami.Rows)
            {
                SprawozdanieParameters sp = new SprawozdanieParameters();
                sp.Okres_ID = oks_ID;
                Sprawozdanie sprawozdanie = _dzialajNaSprawozdaniu(stanNa, Guid.NewGuid(), sp, (Guid)drSprawozdanie["so_TypSprawozdania_slo_ID"], Sprawozdanie.rodzajAkcji.Podaj);
                sprawozdanie.IgnoreRights = true;

                // Reads the flag through the literal column name spr_Jednostkowe and the
                // 11-argument overload, with the group's Podtyp as the JOP symbol.
                if (!sprawozdanie.CzySprawozdanieIstnieje((Guid)drSprawozdanie["so_TypSprawozdania_slo_ID"],
                    (bool)drJednostka["spr_Jednostkowe"],
                    oks_ID,
                    Licencja.Instance.ConstID,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    dr[NameFactory.ad_Jednostka.Podtyp_slo_ID]))
                {
                    sprawozdanie.Jednostkowe = (bool)drJednostka["spr_Jednostkowe"];
                    sp.TypSprawozdania_slo_ID = (Guid)drSprawozdanie["so_TypSprawozdania_slo_ID"];
                    sp.CzySprawozdanieJednostkowe = (bool)sprawozdanie.Jednostkowe;
                    // Owned by the licence JstID, with the group row as data and force false.
                    sprawozdanie.UzupelnijDaneSprawozdania(stanNa, Licencja.Instance.JstID, dr, sp, false);
                }
            }
        }

        /// <summary>
        /// Rb-34s is generated only in a period covered by an account period: the unit's own, or any unit's for
        /// the licence unit. A period without an end runs on.
        /// </summary>
        private static bool _czyIstniejeOkresRachunkuWTymOkresie(DateTime stanNa, Okres okres, bool czyJednostkaLicencji, Guid jst_ConstID)
        {
            // Positions are compared as (year, Kolejnosc) pairs, where Kolejnosc is the period
            // kind's order in the dictionary.
            SlownikHelper slownik = SlownikHelper.GetInstance(stanNa);
            int rok = Convert.ToInt32(okres.Rok);
            int kolejnosc = slownik.PodajPozycjeSlownika((Guid)okres.OkresSpr).Kolejnosc;
            using (var entity = new Model.EF.Entities(Model.EF.Entities.ConnectionString))
            {
                // For the licence unit every account period counts; otherwise only those with the
                // unit's ConstID. ToList ends the query before the dictionary lookups.
                foreach (var okresRachunku in entity.OkresyRachunku.Where(o => czyJednostkaLicencji || o.jst_ConstID == jst_ConstID).ToList())
                {
                    int kolejnoscOd = slownik.PodajPozycjeSlownika(okresRachunku.OkresOd_slo_ID).Kolejnosc;
                    // Example: for period 2023 with Kolejnosc 2, a start of 2023/3 lies later and
                    // is skipped, while a start of 2022/1 passes.
                    if (okresRachunku.RokOd > rok || (okresRachunku.RokOd == rok && kolejnoscOd > kolejnosc))
                        continue;
                    if (okresRachunku.RokDo != null)
                    {
                        // With RokDo set but no end period, int.MaxValue makes the range cover the
                        // whole end year. Example: end 2023/2 against period 2023/2 is not before
                        // it, so the range covers it.
                        int kolejnoscDo = okresRachunku.OkresDo_slo_ID != null ? slownik.PodajPozycjeSlownika(okresRachunku.OkresDo_slo_ID.Value).Kolejnosc : int.MaxValue;
                        if (okresRachunku.RokDo < rok || (okresRachunku.RokDo == rok && kolejnoscDo < kolejnosc))
                            continue;
                    }
                    // The first covering account period ends the search; with none, the method
                    // returns false.
                    return true;
                }
            }
            return false;
        }

        #endregion Metody Statyczne

        #region Metody Publiczne

        /// <summary>
        /// Public entry that always passes force as true.
        /// </summary>
        public virtual void UzupelnijDaneSprawozdaniaWymuszone(DateTime stanNa, Guid jst_ID, DataRow drJednostka, SprawozdanieParameters sp)
        {
            UzupelnijDaneSprawozdania(stanNa, jst_ID, drJednostka, sp, true);
        }

        /// <summary>
        /// Sets the owner, then saves, reloads the report by its ID, sets its confirmation, and
        /// saves again. A unit that is JO without the reporting-unit attribute returns right after
        /// JstId is set, with nothing saved.
        /// </summary>
        protected virtual void UzupelnijDaneSprawozdania(DateTime stanNa, Guid jst_ID, DataRow drJednostka, SprawozdanieParameters sp, bool force = false)
        {
            JstId = jst_ID;

            if (Jednostka.CzyJO && !Jednostka.CzyPosiadaAtrybutJednostkaSprawozdawacza)
            {
                return;
            }

            // Weak validation is on only around the save; for paragraph-group reports, propagation
            // of detail level on save is turned off first.
            WeakValidation = true;
            if (this is SprawozdanieGrupyParagrafow)
            {
                ((SprawozdanieGrupyParagrafow)this).PropagujSzczegolowoscPrzyZapisie = false;
            }
            ZapiszDane();
            WeakValidation = false;
            // The report must already be saved under ID for this reload of the same type to find
            // it.
            Sprawozdanie docelSpr = _dzialajNaSprawozdaniu(stanNa, ID, (Guid)sp.TypSprawozdania_slo_ID, rodzajAkcji.Podaj);
            // The confirmation is set on the reloaded instance, which is then saved with the same
            // weak-validation and propagation settings.
            SubSystemFactory.Concrete.MakeSprawozdanieHelper(docelSpr).UstawPotwierdzenie();
            docelSpr.WeakValidation = true;
            if (docelSpr is SprawozdanieGrupyParagrafow)
            {
                ((SprawozdanieGrupyParagrafow)docelSpr).PropagujSzczegolowoscPrzyZapisie = false;
            }
            docelSpr.ZapiszDane();
            docelSpr.WeakValidation = false;
        }

        /// <summary>
        /// Adds this report's ID and a null slot before the remaining keys, with the JOP symbol
        /// last, and asks DBSprawozdanie.
        /// </summary>
        public virtual bool CzySprawozdanieIstnieje(Guid spr_TypSprawozdania_slo_ID, object spr_Jednostkowe, Guid spr_oks_ID, Guid spr_jst_ConstID, object spr_SymbolPozabud_slo_ID, object spr_dz_ID, object spr_roz_ID, object spr_AgrJednostki_slo_ID, object spr_DysponentDotacji_jst_ID, object spr_RodzajZadania_slo_ID, object spr_SymbolJOP_slo_ID)
        {
            return ((DBSprawozdanie)dbWrapper).CzySprawozdanieIstnieje(spr_TypSprawozdania_slo_ID, spr_Jednostkowe, spr_oks_ID, spr_jst_ConstID, ID, null, spr_SymbolPozabud_slo_ID, spr_dz_ID, spr_roz_ID, spr_AgrJednostki_slo_ID, spr_DysponentDotacji_jst_ID, spr_RodzajZadania_slo_ID, spr_SymbolJOP_slo_ID);
        }

        /// <summary>
        /// Same as above without the null slot and the JOP symbol.
        /// </summary>
        public virtual bool CzySprawozdanieIstnieje(Guid spr_TypSprawozdania_slo_ID, object spr_Jednostkowe, Guid spr_oks_ID, Guid spr_jst_ConstID, object spr_SymbolPozabud_slo_ID, object spr_dz_ID, object spr_roz_ID, object spr_AgrJednostki_slo_ID, object spr_DysponentDotacji_jst_ID, object spr_RodzajZadania_slo_ID)
        {
            return ((DBSprawozdanie)dbWrapper).CzySprawozdanieIstnieje(spr_TypSprawozdania_slo_ID, spr_Jednostkowe, spr_oks_ID, spr_jst_ConstID, ID, spr_SymbolPozabud_slo_ID, spr_dz_ID, spr_roz_ID, spr_AgrJednostki_slo_ID, spr_DysponentDotacji_jst_ID, spr_RodzajZadania_slo_ID);
        }

        /// <summary>
        /// Here the key is a unit ID and a Guid disposer; it lists matching reports by type and is
        /// true when at least one row comes back.
        /// </summary>
        public virtual bool CzySprawozdanieIstnieje(Guid spr_TypSprawozdania_slo_ID, object spr_Jednostkowe, Guid spr_oks_ID, Guid spr_jst_ID, Guid spr_DysponentDotacji_jst_ID, object spr_RodzajZadania_slo_ID)
        {
            DataTable dawneSprawozdanie = ((DBSprawozdanie)dbWrapper).PodajSprawozdaniaPoTypie(spr_TypSprawozdania_slo_ID, spr_Jednostkowe, spr_oks_ID, spr_jst_ID, spr_DysponentDotacji_jst_ID, spr_RodzajZadania_slo_ID);
            return dawneSprawozdanie.Rows.Count > 0;
        }

        /// <summary>
        /// Passes true so that Okres deletes only the reports of the period.
        /// </summary>
        public static void UsunSprawozdaniaWOkresie(Guid oks_ID, DateTime stanNa)
        {
            Boolean UsunTylkoSprawozdania = true;
            Okres.UsunSprawozdaniaWOkresie(stanNa, oks_ID, UsunTylkoSprawozdania);
        }

        public int ZwrocIloscPodpisowSprawozdania()
        {
            // The count comes from the database for this report's ID.
            return ((DBSprawozdanie)dbWrapper).ZwrocIloscPodpisow(ID);
        }
        #endregion Metody Publiczne

        /// <summary>
        /// Shorthand that calls the overload with false.
        /// </summary>
        public bool AgregujSprawozdaniaJednostkowe ()
        { return AgregujSprawozdaniaJednostkowe(false); }
    }
}
