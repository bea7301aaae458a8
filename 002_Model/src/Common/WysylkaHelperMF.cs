/*
 * Builds communication packages (PaczkaKomunikacyjna) for distributing correction requests,
 * control rules, dictionaries, the unit dictionary, budget classification and control data, while
 * the capability flags report which of these kinds this helper supports. Each builder creates a
 * package, sets its description and processing flags, adds recipients and then adds one or more
 * payload components. Recipients come from the units currently selected in jstSelector, from the
 * cached unit table filtered by dictionary-resolved type IDs, or from address-book lookups. Every
 * "Paczka systemowa" package is marked as requiring both ordering and processing. Planning
 * documents and report batches are not built here: those overrides return null.
 */
namespace Model.Common
{
    using DBWrapper;
    using DBWrapper.Administracja;
    using DBWrapper.CacheManager;
    using Model;
    using Model.Administracja;
    using Model.Common;
    using Model.EF;
    using DanaKontrolna = Model.Administracja.DanaKontrolna;
    using Sprawozdanie = Model.Sprawozdania.Sprawozdanie;
    using Model.Komunikacja;
    using Model.Sprawozdania;
    using Model.Templates.Core.Generator;
    using Velletec.BaseFramework.Common;
    using Velletec.DbWrapper;
    using System;
    using System.Data;
    using System.Linq;

    public class WysylkaHelperMF : AbstractWysylkaHelper
    {
        /// <summary>
        /// Constant false, consistent with both planning-document builders below returning null.
        /// </summary>
        public override bool MozeWysylacDokumentyPlanistyczne
        {
            get { return false; }
        }

        /// <summary>
        /// This flag and every flag after it return a constant true.
        /// </summary>
        public override bool MozeDystrybuowacSlowniki
        {
            get { return true; }
        }

        public override bool MozeDystrybuowacSlownikJednostek
        {
            get { return true; }
        }

        public override bool MozeDystrybuowacSlownikJednostekDoZwiazkow
        {
            get { return true; }
        }

        public override bool MozeDystrybuowacSlownikiKlasyfikacjiBudzetowej
        {
            get { return true; }
        }

        public override bool MozeDystrybuowacRegulyKontrolne
        {
            get
            {
                return true;
            }
        }

        public override bool MozeDystrybuowacDaneKontrolne
        {
            get { return true; }
        }

        /// <summary>
        /// Returns null rather than a package; the array overload below does the same.
        /// </summary>
        public override PaczkaKomunikacyjna PrzygotujDokumentPlanistycznyDoWysylki(Uchwaly.Dokument dokument)
        {
            return null;
        }

        public override PaczkaKomunikacyjna[] PrzygotujDokumentPlanistycznyDoWysylki(Uchwaly.Dokument[] dokumenty)
        {
            return null;
        }

        /// <summary>
        /// Ignores all arguments and returns null.
        /// </summary>
        public override PaczkaKomunikacyjna[] PrzygotujSprawozdaniaDoWysylki(global::System.Guid oks_ID, global::System.Guid paczka_ID, string nazwaPaczki, bool czyDlaWszystkichJST)
        {
            return null;
        }

        /// <summary>
        /// The description is concatenated from the report type's dictionary code, "  W:" plus the
        /// version, the report's own info, the period name and year, the unit's GUS code, an
        /// optional MSWiA code and the unit name, e.g. "&lt;code&gt;  W:2&lt;info&gt;  -
        /// &lt;period&gt; &lt;year&gt;  -  &lt;gus&gt; &lt;name&gt;". The payload carries the
        /// report ID, the report-level remark and one row per item-level remark.
        /// </summary>
        public override PaczkaKomunikacyjna PrzygotujZadanieKorektySprawozdaniaDoWysylki(Sprawozdanie spr)
        {
            PaczkaKomunikacyjna paczka = new PaczkaKomunikacyjna("Żądanie korekty sprawozdania", true, false, true);
            paczka.Opis = (string)SlownikHelper.GetInstance().PodajPozycjeSlownika((System.Guid)spr.TypSpr).Kod;
            paczka.Opis += "  W:" + spr.Wersja.ToString();
            paczka.Opis += spr.PodajInfoDoPaczki();
            Okres okressprawozdawczy = new Okres((System.Guid)spr.OkresId);
            paczka.Opis += "  -  " + SlownikHelper.GetInstance().PodajPozycjeSlownika((System.Guid)okressprawozdawczy.OkresSpr).Nazwa;
            paczka.Opis += " " + okressprawozdawczy.Rok.ToString();
            paczka.Opis += "  -  " + spr.Jednostka.KodGus;
            // The MSWiA code and its leading space are added only when the code is neither null
            // nor empty, so no stray double space appears.
            if (spr.Jednostka.KodMSWiA != null && spr.Jednostka.KodMSWiA != string.Empty)
            {
                paczka.Opis += " " + spr.Jednostka.KodMSWiA;
            }
            paczka.Opis += " " + spr.Jednostka.Nazwa;
            ZadanieKorekty z = new ZadanieKorekty();
            z.Spr_Id = spr.ID;
            // UwagaRio may hold DBNull.Value, so it is cast to string only when it is a real
            // value; otherwise Uwagi is left unset.
            if (spr.UwagaRio != null && spr.UwagaRio != DBNull.Value)
            {
                z.Uwagi = (string)spr.UwagaRio;
            }

            // For each detail table only the first column whose name ends in "_UwagaRIO" is used;
            // tables without such a column contribute nothing.
            foreach (DBWrapper.Sprawozdania.DetailDataSource detDatSrc in spr.DetailDataSourceList)
            {
                bool czyUwagiWPozycji = false;
                string uwagiPozNazwa = string.Empty;
                foreach (DataColumn col in detDatSrc.DetailDataTable.Columns)
                {
                    if (col.ColumnName.EndsWith("_UwagaRIO"))
                    {
                        czyUwagiWPozycji = true;
                        uwagiPozNazwa = col.ColumnName;
                        break;
                    }
                }

                if (czyUwagiWPozycji)
                {
                    foreach (DataRow dr in detDatSrc.DetailDataTable.Rows)
                    {
                        // Each row with a non-null remark becomes a row of UwagiPozycja whose ID
                        // is the value of the row's first primary-key column, so the detail table
                        // must have a primary key defined or PrimaryKey[0] throws.
                        if (dr[uwagiPozNazwa] != DBNull.Value)
                        {
                            DataRow uwagaPozDR = z.UwagiPozycja.NewRow();
                            uwagaPozDR["ID"] = dr[dr.Table.PrimaryKey[0]];
                            uwagaPozDR["Uwagi"] = dr[uwagiPozNazwa];
                            z.UwagiPozycja.Rows.Add(uwagaPozDR);
                        }
                    }
                }
            }

            paczka.DodajSkladnik(z);
            // Two recipients: the reporting unit itself and the RIO address resolved from the
            // "RIO" recipient type for that same unit.
            paczka.DodajOdbiorce((System.Guid)spr.JstConstId);
            paczka.DodajOdbiorce(KsiazkaAdresowaHelper.PodajGuidOdbiorcy(
                SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOdbiorcow, "RIO"),
                (System.Guid)spr.JstConstId));
            paczka.WymagajPrzetworzenia = true;
            return paczka;
        }

        public override PaczkaKomunikacyjna PrzygotujRegulyDoWysylki()
        {
            PaczkaKomunikacyjna paczka = new PaczkaKomunikacyjna("Paczka systemowa", true, false, true);
            paczka.WymagajPrzetworzenia = true;
            paczka.Opis = "Aktualizacja reguł kontrolnych";
            paczka.WymagajKolejnosci = true;

            // Recipients are the units currently selected in jstSelector; with nothing selected
            // the package has no recipients.
            foreach (DataRowView drw in jstSelector.GetInstance().PodajZaznaczone())
            {
                paczka.DodajOdbiorce((System.Guid)drw[NameFactory.ad_Jednostka.ConstID]);
            }

            // The payload component is created with no arguments, so it is not scoped to any rule
            // or unit.
            paczka.DodajSkladnik(new RegulyKontrolneDataTranfer());

            return paczka;
        }

        public override PaczkaKomunikacyjna PrzygotujWszystkieSlownikiDoWysylki()
        {
            PaczkaKomunikacyjna paczka = new PaczkaKomunikacyjna("Paczka systemowa", true, false, true);
            paczka.WymagajPrzetworzenia = true;
            paczka.Opis = "Aktualizacja słowników systmowych";
            paczka.WymagajKolejnosci = true;

            // Without braces this foreach covers only the next statement.
            foreach (DataRowView drw in jstSelector.GetInstance().PodajZaznaczone())
            paczka.DodajOdbiorce((System.Guid)drw[NameFactory.ad_Jednostka.ConstID]);
            
            // Parameterless MetaSlownikDataTransfer, compared with the overload below, which
            // passes a single mslo_ID.
            paczka.DodajSkladnik(new MetaSlownikDataTransfer());

            return paczka;
        }

        public override PaczkaKomunikacyjna PrzygotujSlownikDoWysylki(Guid mslo_ID)
        {
            PaczkaKomunikacyjna paczka = new PaczkaKomunikacyjna("Paczka systemowa", true, false, true);
            paczka.WymagajPrzetworzenia = true;
            paczka.Opis = "Aktualizacja słowników systmowych";
            paczka.WymagajKolejnosci = true;

            foreach (DataRowView drw in jstSelector.GetInstance().PodajZaznaczone())
            paczka.DodajOdbiorce((System.Guid)drw[NameFactory.ad_Jednostka.ConstID]);

            // Same package shape as the all-dictionaries variant, but the payload is limited to
            // the dictionary mslo_ID.
            paczka.DodajSkladnik(new MetaSlownikDataTransfer(mslo_ID));

            return paczka;
        }

        /// <summary>
        /// Recipients are every cached unit whose unit type is "Z" and whose recipient type is
        /// "JST". The given collection goes into one unit-dictionary component, followed by one
        /// recipient-dictionary component per such unit, so a filter matching three units yields
        /// three recipients and four components.
        /// </summary>
        public override PaczkaKomunikacyjna PrzygotujSlownikJednostekDoWysylkiDoZwiazkow(System.Collections.ICollection collection)
        {
            PaczkaKomunikacyjna paczka = new PaczkaKomunikacyjna("Paczka systemowa", true, false, true);
            paczka.WymagajPrzetworzenia = true;
            paczka.Opis = "Aktualizacja słownika JST";
            paczka.WymagajKolejnosci = true;

            Guid typOdbiorcyJST = SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyOdbiorcow, "JST").ID;
            Guid typZwiazekJst = SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyJst, "Z").ID;

            DataView dv = new DataView(JednostkaCache.Instance.TabelaJednostek);
            // The GUIDs are quoted so the DataView expression compares them as strings, producing
            // a filter of the form "<typeColumn>='<guid>' and <recipientTypeColumn>='<guid>'".
            dv.RowFilter = string.Format("{0}='{1}' and {2}='{3}'",
                NameFactory.ad_Jednostka.Typ_slo_ID, typZwiazekJst,
                NameFactory.ad_Jednostka.TypOdbiorcy_slo_ID, typOdbiorcyJST);

            foreach (DataRowView drv in dv)
                paczka.DodajOdbiorce((System.Guid)drv[NameFactory.ad_Jednostka.ConstID]);

            paczka.DodajSkladnik(new SlownikJednostekDataTransfer(collection));

            // The view is enumerated a second time with the same filter, so it yields the same
            // units as the recipient loop unless the cached table changes in between.
            foreach (DataRowView drv in dv)
                paczka.DodajSkladnik(new SlownikOdbiorcowDataTransfer((System.Guid)drv[NameFactory.ad_Jednostka.ConstID]));

            return paczka;
        }



        /// <summary>
        /// Recipients are the given unit, WykonawcaConstID, every unit of recipient type "RIO" and
        /// every unit of type "Z" with recipient type "JST"; both payload components are scoped to
        /// jstConstID.
        /// </summary>
        public override PaczkaKomunikacyjna PrzygotujSlownikJednostekDoWysylki(Guid jstConstID)
        {
            PaczkaKomunikacyjna paczka = new PaczkaKomunikacyjna("Paczka systemowa", true, false, true);
            paczka.WymagajPrzetworzenia = true;
            paczka.Opis = "Aktualizacja słownika JST";
            paczka.WymagajKolejnosci = true;

            paczka.DodajOdbiorce(jstConstID);

            paczka.DodajOdbiorce(Model.Administracja.Jednostka.WykonawcaConstID);

            Guid typOdbiorcyRio = SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyOdbiorcow, "RIO").ID;
            Guid typOdbiorcyJST = SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyOdbiorcow, "JST").ID;
            Guid typZwiazekJst = SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyJst, "Z").ID;


            DataView dv = new DataView(JednostkaCache.Instance.TabelaJednostek);
            dv.RowFilter = NameFactory.ad_Jednostka.TypOdbiorcy_slo_ID + " = '" + typOdbiorcyRio.ToString() + "'";

            foreach (DataRowView drv in dv)
                paczka.DodajOdbiorce((System.Guid)drv[NameFactory.ad_Jednostka.ConstID]);

            // Assigning RowFilter replaces the RIO filter instead of adding to it, so the second
            // loop sees only the association units.
            dv.RowFilter = string.Format("{0}='{1}' and {2}='{3}'",
                NameFactory.ad_Jednostka.Typ_slo_ID, typZwiazekJst,
                NameFactory.ad_Jednostka.TypOdbiorcy_slo_ID, typOdbiorcyJST);

            foreach (DataRowView drv in dv)
                paczka.DodajOdbiorce((System.Guid)drv[NameFactory.ad_Jednostka.ConstID]);

            paczka.DodajSkladnik(new SlownikJednostekDataTransfer(jstConstID));
            paczka.DodajSkladnik(new SlownikOdbiorcowDataTransfer(jstConstID));

            return paczka;
        }

        public override PaczkaKomunikacyjna PrzygotujWszystkieZatwierdzoneRozporzadzeniaDoWysylki()
        {
            // The context is used only for this check and is disposed before the package is built.
            using (Entities context = new Model.EF.Entities(Entities.ConnectionString))
            {
                // FirstOrDefault stops at the first regulation whose status code is not
                // "Zatwierdzony"; it is only a yes/no test for whether any such regulation exists.
                var rozzatw = context.Rozporzadzenia.Where(rozporzadzenie => rozporzadzenie.Status.Kod != "Zatwierdzony").FirstOrDefault();
                if (rozzatw != null)
                {
                    // Any answer other than Yes makes the method return null, so callers must
                    // expect a null package here.
                    if (onDomainDialog("Co najmniej jedno z rozporządzeń nie zostało zatwierdzone." + System.Environment.NewLine
                        + "Klasyfikacja budżetowa powiązana z z nim nie zostanie zawarta w dystrybuowanej paczce. Czy Kontynuować ?"
                         , DomainDialog.MessageType.question) != DomainDialog.Result.Yes)
                        return null;
                }
            }

            PaczkaKomunikacyjna paczka = new PaczkaKomunikacyjna("Paczka systemowa", true, false, true);
            paczka.WymagajKolejnosci = true;

            foreach (DataRowView drw in jstSelector.GetInstance().PodajZaznaczone())
            {
                paczka.DodajOdbiorce((System.Guid)drw[NameFactory.ad_Jednostka.ConstID]);
            }

            paczka.WymagajPrzetworzenia = true;
            paczka.Opis = "Aktualizacja słownika klasyfikacji budżetowej";

            // The payload component takes no arguments; the dialog above only warns the user and
            // does not filter the content.
            paczka.DodajSkladnik(new RozporzadzenieDataTransfer());
            return paczka;
        }

        /// <summary>
        /// Builds one package per RIO row and one per JST row for control data id. The array is
        /// sized to the sum of both counts and filled RIO first: with 2 RIO rows and 3 JST rows it
        /// holds 5 packages, RIO at indexes 0–1 and JST at 2–4. With no rows the array is empty.
        /// </summary>
        public override PaczkaKomunikacyjna[] PrzygotujDaneKontrolneDoWysylki(Guid id)
        {
            DBPozycjaKontrolna dbPK = new DBPozycjaKontrolna();
            DanaKontrolna dk = new DanaKontrolna(id);
            // dk.Typ is turned into a string and parsed as a Guid, so it must hold a Guid value;
            // its dictionary name becomes the description of every package.
            string strTyp = SlownikHelper.GetInstance().PodajPozycjeSlownika(new Guid(dk.Typ.ToString())).Nazwa;

            DataTable tabRio = dbPK.PodajRIO(id);
            DataTable tabJst = dbPK.PodajJST(id);

            PaczkaKomunikacyjna[] paczki = new PaczkaKomunikacyjna[tabRio.Rows.Count + tabJst.Rows.Count];

            int i = 0;
            foreach (DataRow dr in tabRio.Rows)
            {
                PaczkaKomunikacyjna paczka = new PaczkaKomunikacyjna("Dane kontrolne", true, false, true);
                paczka.Opis = strTyp;
                // For RIO rows the WK string selects both the payload data and the recipient
                // address.
                paczka.DodajSkladnik(new DaneKontrolneDataTransfer(id, dr[NameFactory.ad_Jednostka.WK].ToString()));
                paczka.DodajOdbiorce(KsiazkaAdresowaHelper.PodajGuidRIO(dr[NameFactory.ad_Jednostka.WK].ToString()));
                paczka.WymagajPrzetworzenia = true;
                paczki[i++] = paczka;
            }

            foreach (DataRow dr in tabJst.Rows)
            {
                PaczkaKomunikacyjna paczka = new PaczkaKomunikacyjna("Dane kontrolne", true, false, true);
                paczka.Opis = strTyp;
                // For JST rows the unit's ConstID is used both for the payload and as the
                // recipient.
                paczka.DodajSkladnik(new DaneKontrolneDataTransfer(id, (Guid)dr[NameFactory.ad_DanaKontrolnaPozycja.jst_ConstID]));
                paczka.DodajOdbiorce((Guid)dr[NameFactory.ad_DanaKontrolnaPozycja.jst_ConstID]);
                paczka.WymagajPrzetworzenia = true;
                paczki[i++] = paczka;
            }
            return paczki;
        }
    }
}
