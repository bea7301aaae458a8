/*
 * Builds the whole reports tree for the Sprawozdania module and rebuilds it when units, periods or
 * other clients change. PobierzDane loads years, periods and packages into tables. StworzDrzewko
 * walks them to create the Wszystko root with year, period and package nodes, plus the
 * control-data, dictionary and letters-register branches. OdswiezDrzewko clears, reloads and
 * rebuilds in that order. The two DataViews are shared state: their RowFilter and Sort are reset
 * for each year and each period during iteration, and subclasses supply the package filter through
 * PodajWarunekWhereDlaPaczek.
 */
using System;
using System.Linq;
using System.Data;

using Model.Common;
using Model.Common.ViewsHelpers.Drzewko;

using DBWrapper.ACL;
using Velletec.Library.DbWrapper;
using System.Windows.Forms;
using Model.Administracja.Drzewko;
using Model.Common.ViewsHelpers;

namespace Model.Sprawozdania.Drzewko
{
	public class SprawozdaniaAbstractDrzewko:AbstractDrzewko
	{
        /// <summary>
        /// Period rows from GetExtendedTable, read only through _dvOkres.
        /// </summary>
        private DataTable _tableOkresySprawozdawcze;
        /// <summary>
        /// One row per reporting year; an empty table makes StworzDrzewko add a DodajOkres node
        /// under the root.
        /// </summary>
        protected DataTable _tableLataSprawozdawcze;
        
        private DataTable _tablePaczki;

        /// <summary>
        /// Filtered per year and sorted by OkresNr descending, so the highest period numbers come
        /// first under each year.
        /// </summary>
        protected DataView _dvOkres;
        /// <summary>
        /// Filtered per period and by the subclass condition, and sorted by pa_Kolejnosc.
        /// </summary>
        protected DataView _dvPaczka;

        public SprawozdaniaAbstractDrzewko()
            : base(Moduły.Sprawozdania.ToString())
		{
            // Data must be loaded first, because StworzDrzewko reads the tables and views that
            // PobierzDane fills.
            PobierzDane();
            StworzDrzewko();

            // Unit changes rebuild the tree; period changes may move the selector date first;
            // notifications from other clients rebuild only on the matching channel.
            Administracja.JednostkaOrganizacyjna.DatabaseChanged += new DomainObjectChangedEventHandler(JednostkaOrganizacyjna_DatabaseChanged);
            Okres.OkresChanged+=new DomainObjectChangedEventHandler(Okres_OkresChanged);

            Notifier.Instance.NotifiedFromOthers+=new PelveVia.DbNotifier.NotifiedEventHandler (Instance_NotifiedFromOthers);
		}

		public override void StworzDrzewko()
		{                   

            // The root node comes from the subsystem factory rather than being constructed here.
            SprawozdaniaPozycjaWszystko pozWszystko = SubSystemFactory.Concrete.MakeSprawozdaniaPozycjaWszystko();            
            pozWszystko.Nazwa = "Wszystko";
            this.DodajGalaz(pozWszystko);
            //generujemy okres sprawoz jesli nie ma innych okresow w bazie
            if (_tableLataSprawozdawcze.Rows.Count == 0)
            {
                pozWszystko.DodajDziecko(new DodajOkres(pozWszystko));
            }

			// Periods are matched to a year only through the text filter on oks_Rok, so a period
			// appears under a year when that column equals the year's Nazwa.
			foreach (DataRow rowRok in _tableLataSprawozdawcze.Rows) 
			{
                PozycjaRok pozRok = new PozycjaRok();
                pozRok.Nazwa = Common.Utils.ConvertDBNullToStr(rowRok[DBWrapper.NameFactory.sb_OkresSprawozdawczy.Rok]);
                pozWszystko.DodajDziecko(pozRok);

                //pobieramy okresy sprawozdawcze
                _dvOkres.RowFilter = "oks_Rok = '" + pozRok.Nazwa + "'";
                _dvOkres.Sort = " OkresNr DESC";
                foreach (DataRowView rowOkres in _dvOkres)
                {
                    // Constructing PozycjaOkres loads the period again by ID to compute its
                    // liquidated flag, year and menu.
                    PozycjaOkres pozOkr = new PozycjaOkres((Guid)rowOkres[DBWrapper.NameFactory.sb_OkresSprawozdawczy.ID]);
                    pozOkr.Nazwa = rowOkres["Okres"].ToString();
                    pozOkr.ID = (Guid)rowOkres[DBWrapper.NameFactory.sb_OkresSprawozdawczy.ID];
                    pozOkr.NazwaIkonki = (string)rowOkres["NazwaIkonki"];

                    // A period is held back only when the licence handles liquidated periods, the
                    // period carries the liquidated attribute and its year is 2021 or later. In
                    // that case a JST or JO licence keeps it only if the licence unit or a direct
                    // child was liquidated in that year on a day other than 31 December, and other
                    // licence types keep it unconditionally.
                    if (Common.Licencja.Instance.CzyObslugaOkresuZlikwidowane && pozOkr.CzyOkresZliwidowane && pozOkr.Rok >=2021)
                    {
                        if(Common.Licencja.Instance.TypJednostki == Common.Licencja.TypJednostkiEnum.JST || Common.Licencja.Instance.TypJednostki == Common.Licencja.TypJednostkiEnum.JO)
                        {
                            using (var _ctxEF = new Model.EF.Entities(Model.EF.Entities.ConnectionString))
                            {
                                int subJednostkiOkresu = pozOkr.Rok;
                                Guid parent = Common.Licencja.Instance.JstID;
                                // For example, for a 2021 period, a child unit liquidated mid-2021
                                // keeps the period visible, while one liquidated on the last day
                                // of that year does not.
                                if (_ctxEF.Jednostki.Where(jednostka =>
                                jednostka.DataLikwidacji != null
                                    && jednostka.DataLikwidacji.Value.Year == subJednostkiOkresu
                                    && !(jednostka.DataLikwidacji.Value.Month == 12 && jednostka.DataLikwidacji.Value.Day == 31)
                                    && (jednostka.ID == parent || jednostka.JednostkaNadrzednaID == parent)
                                ).FirstOrDefault() != null)
                                {
                                    pozRok.DodajDziecko(pozOkr);
                                }
                            }
                        }
                        else {
                            pozRok.DodajDziecko(pozOkr);
                        }
                    }
                    else
                    {
                        pozRok.DodajDziecko(pozOkr);
                    }
                    
                    // The period ID filter is joined with the subclass condition such as IsJST =
                    // 1; the base method throws NotImplementedException, so only an overriding
                    // subclass can build the tree.
                    _dvPaczka.RowFilter = "oks_ID = '" + pozOkr.ID.ToString() + "'"+" AND "+PodajWarunekWhereDlaPaczek();
                    _dvPaczka.Sort = "pa_Kolejnosc";

                    // Package nodes are built only when the factory's level name equals one of the
                    // two literals compared here; under any other name, periods get no package
                    // children.
                    if (Common.SubSystemFactory.Concrete.getNazwaDlaPoziomu() == "BeSTia")
                    {
                        foreach (DataRowView rowViewPaczka in _dvPaczka)
                        {
                            // The year from the year row, the package ID and the period's type and
                            // kind GUIDs decide which add entries the package node offers.
                            PozycjaPaczka pozPaczka = new PozycjaPaczka(
                                (Int32)rowRok[DBWrapper.NameFactory.sb_OkresSprawozdawczy.Rok],
                                (Guid)rowViewPaczka["pa_ID"],
                                (Guid)rowOkres["TypOkresuID"],
                                (Guid)rowOkres["oks_Okres_slo_ID"]);

                            pozPaczka.Nazwa = rowViewPaczka[DBWrapper.NameFactory.ad_Paczka.Nazwa].ToString();
                            pozPaczka.ID = (Guid)rowViewPaczka[DBWrapper.NameFactory.ad_Paczka.ID];
                            pozPaczka.NazwaIkonki = "dokument.ico";
                            pozOkr.DodajDziecko(pozPaczka);
                        }
                    }
                    if (Common.SubSystemFactory.Concrete.getNazwaDlaPoziomu() == "SOLTENOR BeSTia")
                    {
                        foreach (DataRowView rowViewPaczka in _dvPaczka)
                        {
                            // Every row gets a constructed node, but only the name check below
                            // decides whether it is attached to the period.
                            PozycjaPaczka pozPaczka = new PozycjaPaczka(
                                (Int32)rowRok[DBWrapper.NameFactory.sb_OkresSprawozdawczy.Rok],
                                (Guid)rowViewPaczka["pa_ID"],
                                (Guid)rowOkres["TypOkresuID"],
                                (Guid)rowOkres["oks_Okres_slo_ID"]);

                            // SOLTENOR shows only the unit-level report and balance packages.
                            if (rowViewPaczka[DBWrapper.NameFactory.ad_Paczka.Nazwa].ToString() == "Sprawozdania jednostkowe" || rowViewPaczka[DBWrapper.NameFactory.ad_Paczka.Nazwa].ToString() == "Bilanse jednostkowe")
                            {
                                pozPaczka.Nazwa = rowViewPaczka[DBWrapper.NameFactory.ad_Paczka.Nazwa].ToString();
                                pozPaczka.ID = (Guid)rowViewPaczka[DBWrapper.NameFactory.ad_Paczka.ID];
                                pozPaczka.NazwaIkonki = "dokument.ico";
                                pozOkr.DodajDziecko(pozPaczka);
                            }
                        }
                    }
                } 
			}

            // Every licence type except JO gets the control-data subtree.
            if (Common.Licencja.Instance.TypJednostki != Common.Licencja.TypJednostkiEnum.JO)
            {
                this.DodajGalaz(new Administracja.Drzewko.Drzewko().stworzPoddrzewkoDanychKontrolnych());
            }

            // The dictionaries branch is always added, even when the user lacks read access and it
            // ends up with no children.
            PozycjaTypSlownika pozSlowniki = new PozycjaTypSlownika();pozSlowniki.Nazwa="Słowniki"; 
            if (Manager.UserHasAccess(Administracja_SlownikPozycjiUzupelnien.Czytanie))
			{
                pozSlowniki.DodajDziecko(new PozycjaListaPozycjiUzupelnien());
			}
            this.DodajGalaz(pozSlowniki);
            
            // The letters register appears only for a JST licence and a user with access to it.
            if (Model.Common.Licencja.Instance.TypJednostki == Common.Licencja.TypJednostkiEnum.JST)
            {
                if (Manager.UserHasAccess(Administracja_RejestrPism.Dostep))
                {
                    this.DodajGalaz(new PozycjaRejestrPism());
                }
            }           
		}

        /// <summary>
        /// StworzDrzewko calls this for each period and appends the result to a DataView RowFilter,
        /// so it must be valid filter syntax.
        /// </summary>
        protected virtual string PodajWarunekWhereDlaPaczek() { 
            throw new NotImplementedException();
        }


        public void PobierzDane()
        {
            // Each call replaces the tables and creates new views, so filters left from the
            // previous build are dropped.
            _tableLataSprawozdawcze = new DBWrapper.Sprawozdania.DBOkres().DajLataSprawozdawcze();
            SimpleParameterCollection paramCol = new SimpleParameterCollection();
            _tableOkresySprawozdawcze = ((AbstractMSSQLWrapper)new DBWrapper.Sprawozdania.DBOkres()).GetExtendedTable(paramCol);
            _dvOkres = new DataView(_tableOkresySprawozdawcze);

            _tablePaczki = new DBWrapper.Administracja.DBPaczkaSprawozdan().PodajPaczkiWOkresach();
            _dvPaczka = new DataView(_tablePaczki);
        }


        #region eventy z polaczenia
        private void JednostkaOrganizacyjna_DatabaseChanged(object sender, DomainObjectChangedEventArgs e)
        {
            OdswiezDrzewko();
        }
        /// <summary>
        /// A period in close-date edit mode does not trigger a refresh.
        /// </summary>
        private void Okres_OkresChanged(object sender, DomainObjectChangedEventArgs e)
        {
            if (sender != null)
            {
                if (((Okres)sender).TrybEdycjiDatyZamkniecia) return;
            }
            // Under a JST licence, if the period's end date is set, the selector date moves to it
            // before the rebuild.
            if (Common.Licencja.Instance.TypJednostki == Common.Licencja.TypJednostkiEnum.JST)
            {
                DateTime? dataKoncaOkresu = ((Okres)sender).DataKoncaOkresu;
                if (dataKoncaOkresu.HasValue)
                {
                    bool nieInformujObudki = Administracja.jstSelector.GetInstance().NieInformujOZmianieDaty;
                    Administracja.jstSelector.GetInstance().NieInformujOZmianieDaty = false;
                    Administracja.jstSelector.GetInstance().DataSlownika = dataKoncaOkresu.Value;
                    Administracja.jstSelector.GetInstance().NieInformujOZmianieDaty = nieInformujObudki;
                }
            }
            OdswiezDrzewko();
        }
        /// <summary>
        /// Order matters: clear the existing nodes, reload data, rebuild, then raise the change
        /// event so views redraw.
        /// </summary>
        public void OdswiezDrzewko()
        {
            this.Wyczysc();
            PobierzDane();
            StworzDrzewko();
            this.onDrzewkoChanged();
        }
        void Instance_NotifiedFromOthers(object sender, PelveVia.DbNotifier.NotifierEventArgs args)
        {
            // Only notifications that list the reports-tree refresh channel trigger a rebuild.
            if (args.NotifiedChannels.IndexOf(NotifyChannels.SprawozdaniaOdswiezDrzewko) != -1)
            {
                OdswiezDrzewko();
            }
        }
        #endregion


    }
}
