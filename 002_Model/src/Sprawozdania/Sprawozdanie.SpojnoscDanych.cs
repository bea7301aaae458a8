/*
 * Holds the part of the report object that decides editability, caches database lookups, filters
 * the detail grids and checks data consistency. DokumentReadOnly, ItemsReadOnly and
 * DokumentKompletny read _statusManager, which KonfiguracjaStatusow creates from the unit-level or
 * summary status dictionary. Editability combines the status attributes, dictionary bit flags of
 * the report type, and a year- and period-based aggregation configuration read through Entities.
 * SprawdzSpojnoscDanych builds a fresh report from this one's exported XML. It compares the header
 * and the data, optionally repairs them with the user's consent, and saves when anything was
 * changed.
 */
using System;
using System.Data;
using System.Linq;
using DBWrapper.Sprawozdania;
using Model.Administracja;
using Model.Common;
using System.Xml.Serialization;
using System.Xml.Schema;
using Model.Common.Xsd;
using Model.Common.XmlValidation.Xsd;
using Model.Common.XmlValidation;
using Model.EF;
using Jednostka = Model.Administracja.Jednostka;
using System.Runtime.Serialization.Formatters.Binary;
using DBWrapper.ACL;
using DBWrapper;

namespace Model.Sprawozdania
{
    /// <summary>
    /// Łączy w sobie wszystkie cechy obiektu Element (posiadający ID itp.) 
    /// Element zawiera metody i właściwości zaimplementowane w bazach danych.
    /// 
    /// Sprawozdanie zawiera właściwości biznesowe na bazie których opierają się 
    /// modele GUI
    /// </summary>
    public partial class Sprawozdanie : Element, ISkladnikPaczkiKom, IObiektWeryfikowalny
    {
        /// <summary>
        /// Podaje informację kto i kiedy zmienił umiejscowienie podpisów.
        /// </summary>
        public string ZmUmiejscPodpisowKtoKiedy
        {
            get
            {
                // Both null and DBNull mean no change was recorded, so an empty string is shown.
                // Otherwise the result is "user: date", using the date value's default ToString;
                // uakutalnijUmiejscPodpisowKtoKiedy fills both values.
                if (DataZmUmiejscPodpisow == null || DataZmUmiejscPodpisow == DBNull.Value)
                {
                    return "";
                }
                else
                {
                    return string.Format("{0}: {1}", ZmUmiejscPodpisowUzytkownik, DataZmUmiejscPodpisow);
                }
            }
        }

        public Object PodpisWiazacyPrawnieEnabled
        {
            get
            {
                // The same value as DokumentAllowEdit, boxed as object.
                return !DokumentReadOnly;
            }
        }

        public Object PodpisWiazacyPrawnieSlownikowy
        {
            get
            {
                // Maps the nullable column to a dictionary-friendly number: DBNull reads as -1.
                // Any stored value is converted to Int16, so stored 2 reads as 2.
                if (PodpisWiazacyPrawnie == DBNull.Value)
                    return -1;
                else
                    return Convert.ToInt16(PodpisWiazacyPrawnie);
            }
            set
            {
                // The DBNull test comes first because Convert.ToInt16 throws on DBNull. Writing -1
                // stores DBNull again, so -1 works as the "no choice" entry in both directions.
                if (value != DBNull.Value && Convert.ToInt16(value) == -1)
                    value = DBNull.Value;
                PodpisWiazacyPrawnie = value;

            }
        }

        public Object UwagaWPozycjach
        {
            get
            {
                return Row[NameFactory.sb_Sprawozdanie.UwagaWPozycjach];
            }
            set
            {
                // Input that CzyNull reports as null is stored as false, not as DBNull, so this
                // setter never leaves the column empty.
                if (!CzyNull(value))
                    Row[NameFactory.sb_Sprawozdanie.UwagaWPozycjach] = value;
                else
                    Row[NameFactory.sb_Sprawozdanie.UwagaWPozycjach] = false;

            }
        }

        /// <summary>
        /// Podaje listę jednostek znajdujących się w hierarchi sprawozdania. Czy jest to JO jeżeli sprawozdanie jest
        /// jednostkowe czy też jednostki znajdujące się w hierarchi jeżeli jest to sprawozdanie zbiorcze. W przypadku 
        /// sprawozdań zbiorczych ograniczona jest do wyboru jednostek danego typu
        /// </summary>
        public DataView SloZaznaczoneJednostki
        {
            get
            {
                // Assigned only in KonfiguracjaStatusow; until that runs this returns null.
                return _sloZaznaczoneJednostki;
            }
        }


        /// <summary>
        /// Podaje słownik podpisów wiążących prawnie
        /// </summary>
        public DataView SloPodpisWiazacyPrawnie
        {
            get
            {
                // Built on first read from the dictionary state at StanSlownikaNaDzien and then
                // kept for the life of the instance; a later change of that date does not refresh
                // it.
                if (_sloPodpisWiazacyPrawnie == null)
                {
                    _sloPodpisWiazacyPrawnie = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajSlownik_PodpisWiazacyPrawnie();

                }
                return _sloPodpisWiazacyPrawnie;
            }
        }


        /// <summary>
        /// Podaje referencje do obsługi cech
        /// </summary>
        public CechaManager StatusManager
        {
            get { return _statusManager; }
        }

        /// <summary>
        /// Podaje czy dokument jest tylko do odczytu. Pozwala to sprawdzić czy możliwa jest edycja danych sprawozdania
        /// </summary>
        public bool DokumentReadOnly
        {
            get
            {
                // Checks run in priority order: full read-only wins over everything, then the
                // special case below, then the status attributes.
                if (DokumentFullReadOnly)
                    return true;

                // For one subsystem factory and one report-type identifier, reporting years 2004
                // and 2005 stay editable whatever the status says; every other combination falls
                // through to the status check.
                if (Common.SubSystemFactory.Concrete.ToString() == "Model.Common.MfFactory" && TypSpr.ToString() == "c0f0457b-6215-4344-af9b-a16713a62350")
                {
                    if ((int)Okres.Rok == 2004 || (int)Okres.Rok == 2005)
                    {
                        return false;
                    }
                }


                // A read-only status can be reopened. It must also carry both the
                // StatusUstawianyPoAgregacji and UmozliwiaDokonanieAgregacji attributes. Then the
                // result follows CzyEdycjaWylaczen: if the report type has the EdycjaWylaczen bit,
                // readOnly becomes false.
                bool readOnly = _statusManager.SprawdzAtrybut("DokumentReadOnly");
                if (readOnly && StatusManager.SprawdzAtrybut("StatusUstawianyPoAgregacji") && StatusManager.SprawdzAtrybut("UmozliwiaDokonanieAgregacji"))
                    readOnly = !CzyEdycjaWylaczen;

                return readOnly;
            }
        }

        /// <summary>
        /// podaje informację czy na podstawie konfiguracji i sprawdzanego zastawu pól sprawozdania powinno być możliwe wpisywanie danych tylko poprzez agregacje 
        /// </summary>
        virtual public bool CzyKonfiuguracjaWymuszaWylacznaAgregacje
        {
            get
            {
                // Nullable cache: the check, which may query the database, runs once per instance,
                // and later reads return the stored value.
                if (_czyKonfiuguracjaWymuszaWylacznaAgregacje == null)
                {
                    _czyKonfiuguracjaWymuszaWylacznaAgregacje = czyKonfiguracjaWymuszaWylacznaAgregacjeSprawdzenie();
                }
                return (bool)_czyKonfiuguracjaWymuszaWylacznaAgregacje;
            }
        }

        /// <summary>
        /// Podaje czy źródło danych wierszy jest tylko do odczytu. Pozwala to sprawdzić czy możliwa jest edycja danych wierszy. Informacja ta nie zawiera sprawdzenia czy dokument i żródło danych powinny tylko do odczytu. Sprawdzenie tego nalerzy zrobić osobno
        /// </summary>
        public bool ItemsReadOnly
        {
            get
            {
                // Truth table: a read-only document gives read-only rows; an editable unit-level
                // (JO) report gives editable rows. An editable summary report gives read-only rows
                // only when configuration forces aggregation-only input.
                if (DokumentReadOnly == false && CzySprawozdanieJo == false)
                {
                    return CzyKonfiuguracjaWymuszaWylacznaAgregacje;
                }
                else
                {
                    return DokumentReadOnly;
                }
            }
        }

        /// <summary>
        /// Podaje czy dokument jest do całkowicie tylko do odczytu. 
        /// </summary>
        public bool DokumentFullReadOnly
        {
            get
            {
                return _dokumentFullReadOnly;
            }
        }


        /// <summary>
        /// Podaje czy można edytować cały dokument.
        /// </summary>
        public bool DokumentAllowEdit { get { return !DokumentReadOnly; } }
        /// <summary>
        /// Podaje czy można edytować pozycje dokumentu.
        /// </summary>
        public bool ItemsAllowEdit { get { return !ItemsReadOnly; } }


        /// <summary>
        /// Podaje czy dokument dokument jest kompletny
        /// </summary>
        public bool DokumentKompletny
        {
            get
            {
                // Completeness is only an attribute of the current status; nothing in the data is
                // checked here.
                return _statusManager.SprawdzAtrybut("DokumentKompletny");
            }
        }

        /// <summary>
        /// Podaje czy weryfikacja online jest załączona. Przy włączeniu auruamatycznie weryfikuje dokument
        /// </summary>
        public bool WeryfikacjaOnline
        {
            get
            {
                return Weryfikator.WeryfikacjaOnline;
            }
            set
            {
                // Switching on also runs a verification at once, with argument true; switching off
                // only clears the flag.
                Weryfikator.WeryfikacjaOnline = value;
                if (Weryfikator.WeryfikacjaOnline == true)
                {
                    Weryfikator.Weryfikuj(true);
                }
            }
        }


        /// <summary>
        /// Sprawdza czy dla tego typu sprawozdania i statusu sprawozdania mozliwe jest dokonywanie edycji wylaczen
        /// </summary>
        public bool CzyEdycjaWylaczen
        {
            get
            {
                // Bitmask test: the report type's attribute bits are ANDed with the bit value of
                // the "EdycjaWylaczen" entry. Example: type attribute 6 (binary 110) and required
                // value 4 (binary 100) give 4, which is above 0, so the result is true.
                long attrTypSpr = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)TypSpr).Atrybut;
                long wymagayWartosc = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.AtrybutySprawozdania, "EdycjaWylaczen").WartoscBitowa;

                if ((attrTypSpr & wymagayWartosc) > 0)
                {
                    return true;
                }
                return false;
            }
        }


        /// <summary>
        /// Podaje informację czy w systemie istnieją korekty tego dokumentu.
        /// </summary>
        public bool CzySprawozdaniePosiadaKorekte
        {
            get
            {
                // Queried once by ConstId and Wersja and then cached, so a correction created
                // later is not seen by this instance.
                if (_czySprawozdaniePosiadaKorekte == null)
                {
                    DBSprawozdanie db = new DBSprawozdanie();
                    _czySprawozdaniePosiadaKorekte = db.CzySprawozdaniePosiadaKorekte((Guid)ConstId, (int)Wersja);
                }
                return (bool)_czySprawozdaniePosiadaKorekte;
            }
        }
        public bool CzySprawozdaniePosiadaKorekteBezOdrzuconych(Guid grupa_ID)
        {
            // Not cached: each call queries the database, narrowed to the given group.
            return new DBSprawozdanie().CzySprawozdaniePosiadaKorekteBezOdrzuconych((Guid)ConstId, (int)Wersja, grupa_ID);
        }

        /// <summary>
        /// Informuje czy interesujący użytkownika dokument dotyczy jednostki JO lub JST
        /// </summary>
        public bool CzySprawozdanieJo
        {
            get
            {
                // Cached after the first database query by ID; the setter lets a caller supply the
                // value and skip that query.
                if (_czySprawozdanieJO == null)
                {
                    DBSprawozdanie db = new DBSprawozdanie();
                    _czySprawozdanieJO = db.CzySprawozdanieJO(ID);
                }
                return (bool)_czySprawozdanieJO;
            }
            set { _czySprawozdanieJO = value; }
        }

        /// <summary>
        /// Informuje czy komunikaty dla użytkownika mają być pomijane przy zmianie statusu. Używane w nietypowej sytacji
        /// </summary>
        public bool CichaZmianaStatusu
        {
            get
            {
                return _cichaZmianaStatusu;
            }
            set
            {
                _cichaZmianaStatusu = value;
            }
        }

        /// <summary>
        /// Informuje czy komunikaty dla użytkownika mają być pomijane przy imporcie sprawozdania z podpisem. Używane w nietypowej sytacji
        /// </summary>
        public bool BardzoCichaZmianaStatusuIBrakWeryfikacjiPrzyImporcieSprawozdaniaZPodpisem
        {
            get
            {
                return _bardzoCichaZmianaStatusuIBrakWeryfikacjiPrzyImporcieSprawozdaniaZPodpisem;
            }
            set
            {
                _bardzoCichaZmianaStatusuIBrakWeryfikacjiPrzyImporcieSprawozdaniaZPodpisem = value;
            }
        }


        /// <summary>
        /// Informuje czy włąćzenie/włączenie filtra tylko na błądernych wierszach 
        /// </summary>
        public bool FiltrPozycjeTylkoBledneWlaczony
        {
            get
            {
                return _filtrPozycjeTylkoBledneWlaczony;
            }
            set
            {
                _filtrPozycjeTylkoBledneWlaczony = value;
                // Only sources with free rows (FixedRows false) that have the error column are
                // affected; the others keep their current filter.
                foreach (DetailDataSource dd in _detailDataSourceList)
                {
                    if (dd.FixedRows == false && dd.DetailDataTable.Columns.Contains(BestiaTableWrapper.ERROR_COLUMN_NAME))
                    {
                        if (value)
                        {
                            // Keeps rows whose error column equals 1. Switching off clears the
                            // whole RowFilter, which also drops any filter set by
                            // FiltrujPoTypieBledu.
                            dd.DetailDataView.RowFilter = BestiaTableWrapper.ERROR_COLUMN_NAME + " = 1";
                        }
                        else
                        {
                            dd.DetailDataView.RowFilter = string.Empty;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// przekazuje referencję helpera, używane przy importowaniu xml 
        /// </summary>
        public SprawozdanieXmlHelper XmlHelper
        {
            get
            {
                return _helper;
            }
            set
            {
                _helper = value;
            }

        }

        /// <summary>
        /// Używane aby uniknąć przeliczenia wiersza mimo update cecha. Lepiej ustawic go na false, potem wykonać metody
        /// a na końcu PrzeliczenieWierszy po zakończeniu ustawic na true
        /// </summary>
        public bool AutoPrzeliczenieWierszy
        {
            get
            {
                return _autoPrzeliczanieWierszy;
            }
            set
            {
                _autoPrzeliczanieWierszy = value;
            }
        }


        /// <summary>
        /// Sprawdza uprawnienie podpisu elektronicznego 
        /// </summary>
        public bool PodpisElektronicznyWymagaRoli_nie_uzywany_atrybut
        {
            get
            {
                // The same bitmask test as CzyEdycjaWylaczen, against the
                // "PodpisElektronicznyWymagaRoli" entry.
                long attrTypSpr = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)TypSpr).Atrybut;
                long wymagayWartosc = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.AtrybutySprawozdania, "PodpisElektronicznyWymagaRoli").WartoscBitowa;

                if ((attrTypSpr & wymagayWartosc) > 0)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Stworzenie nowego sprawozdania powinno sprawdzać czy nie istnie juz podobnie. Oznacza to że 
        /// w następnym okresie (kwartał) nie powinno być wersji tego sprawozdania.
        /// </summary>
        public bool SprawdzCzyMoznaStworzycKorekteKW
        {
            get
            {
                // Returns false only when all of these hold: the year is after 2013, the type is
                // one of the six listed report codes, and a report for the same unit and type
                // already exists in the following quarter of the same year.
                if (Convert.ToInt32(Okres.Rok) > 2013)
                {
                    if ((Guid)this.TypSpr == SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-NDS") || (Guid)this.TypSpr == SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-30s") ||
                        (Guid)this.TypSpr == SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-34s") || (Guid)this.TypSpr == SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-27s") ||
                        (Guid)this.TypSpr == SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-28s") || (Guid)this.TypSpr == SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.sprawozdania, "Rb-28nws"))
                    {
                        Guid nowyOkres = Guid.Empty;
                        // Quarters 1, 2 and 3 map to quarters 2, 3 and 4; the three tests are
                        // independent, and at most one of them matches.
                        if ((Guid)Okres.OkresSpr == SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.kwartaly, "1"))
                        {
                            nowyOkres = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.kwartaly, "2");
                        }
                        if ((Guid)Okres.OkresSpr == SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.kwartaly, "2"))
                        {
                            nowyOkres = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.kwartaly, "3");
                        }
                        if ((Guid)Okres.OkresSpr == SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.kwartaly, "3"))
                        {
                            nowyOkres = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.kwartaly, "4");
                        }

                        // The inherited wrapper is cast to DBSprawozdanie; the cast throws
                        // InvalidCastException if it is a different wrapper type.
                        DBSprawozdanie dbSprawozdanie = (DBSprawozdanie)dbWrapper;

                        // Any non-null result means such a report already exists, so no correction
                        // is allowed.
                        if (dbSprawozdanie.CzyIstniejeSprawozdanieWOkresie((Guid)JstId, nowyOkres, (Guid)TypSpr, Okres.Rok) != null)
                        {
                            return false;
                        }
                        return true;
                    }
                    return true;
                }
                return true;
            }
        }





        #region metody

        bool czyKonfiguracjaWymuszaWylacznaAgregacjeSprawdzenie()
        {

            // Without a period nothing can be looked up, so aggregation is not forced; the test
            // flag also turns forcing off.
            if (this.Okres == null)
                return false;

            if (Testy_EdycjaSprawozdanZbiorczych == true)
                return false;
            Int16 rok = Convert.ToInt16(Okres.Rok);
            // For 2022 only period "4" of the okresyMF dictionary forces aggregation; other
            // periods of that year reach the final return false.
            if (rok == 2022)
            {
                if ((Guid)this.Okres.OkresSpr == SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "4"))
                {
                    return true;
                }
            }


            // From 2023, period "4" is decided per report type and year range, and every other
            // period is decided by the yearly aggregation configuration.
            if (rok >= 2023)
            {
                if ((Guid)this.Okres.OkresSpr == SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.okresyMF, "4"))
                {
                    using (Entities db = new Entities(Entities.ConnectionString))
                    {
                        // A row matches if its RokOd is at or before the year and its RokDo is
                        // empty or at or after it, with the type code equal to TypSprKod. No
                        // matching row means aggregation is not forced.
                        var konfRok = db.KonfiguracjeSprawozdanieRok.Where(konf => konf.RokOd <= rok && (konf.RokDo == null || konf.RokDo >= rok) && konf.TypSprawozdania.Kod == this.TypSprKod).FirstOrDefault();
                        if (konfRok != null)
                        {
                            // WylacznieAgregacja is nullable, and a matching configuration row
                            // that holds null counts as false.
                            return konfRok.WylacznieAgregacja == true;
                        }
                        return false;
                    }
                }
                else
                {
                    using (Entities db = new Entities(Entities.ConnectionString))
                    {
                        var konf = db.KonfiguracjeAgregacji.FirstOrDefault(p => p.Rok == rok);
                        if (konf != null)
                        {
                            // Only an explicit false on a found row releases the lock. A missing
                            // row, or a row holding true or null, gives true. Example: year 2024,
                            // period "1", no row, so aggregation-only.
                            if (konf.WylacznieAgregacja == false)
                                return false;
                        }
                        return true;
                    }
                }
            }

            return false;
        }



        public void UstawDaneGus(DateTime dataWyslaniaGus)
        {
            // The first send sets both the first and the last send date; later sends move only the
            // last one, so the first date is kept.
            if (DataWyslaniaGus == null || DataWyslaniaGus == DBNull.Value)
            {
                DataWyslaniaGus = dataWyslaniaGus;
                DataOstatniegoWyslaniaGus = dataWyslaniaGus;
            }
            else
            {
                DataOstatniegoWyslaniaGus = dataWyslaniaGus;
            }
        }

        void uakutalnijUmiejscPodpisowKtoKiedy()
        {
            // Records the logged-in user, cast to AclDbElement (another user type makes the cast
            // throw), and local time; ZmUmiejscPodpisowKtoKiedy formats these two values.
            ZmUmiejscPodpisowUzytkownik = ((Velletec.Library.UserAccess.AclElements.AclDbElement)DBWrapper.ACL.Manager.Acl.LoggedUser).Name;
            DataZmUmiejscPodpisow = DateTime.Now;
        }

        /// <summary>
        /// konwerter triku spuntika aby można było sprawdzić czy wymagana jest konfiguracja sprawozdania jednostkowego JO
        /// </summary>
        /// <param name="jednostka"></param>
        /// <param name="czyJednostkowe"></param>
        /// <returns></returns>
        protected Guid podajTypJednostkiDoKonfiguracji(Jednostka jednostka, bool czyJednostkowe)
        {
            // By default the unit's own type is used. A unit-level report for the unit whose
            // ConstID matches the licence gets the "ORG" entry of typyJst instead, searched among
            // all entries.
            Guid typJednostki = jednostka.Typ.ID;
            if (czyJednostkowe == true)
            {
                if (jednostka.ConstID == Model.Common.Licencja.Instance.ConstID)
                {
                    typJednostki = Model.Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownikaWszystkie(SlownikHelper.Kod.typyJst, "ORG");
                }
            }
            return typJednostki;
        }


        /// <summary>
        /// Sprawdza czy w systemie istnieje podobne sprawozdanie w aktualnie wybranym okresie
        /// </summary>
        /// <param name="sprawdz_zlikwidowane"></param>
        /// <returns></returns>
        public bool CzyIstniejeSprawozdanieWOkresieZliwidowane(bool sprawdz_zlikwidowane)
        {
            // When the licence disables handling of the liquidation period the answer is false
            // with no database query.
            if (Licencja.Instance.CzyObslugaOkresuZlikwidowane == false)
            {
                return false;
            }
            // The "Z1" entry of okresyMF identifies the liquidation period; the flag chooses
            // between searching that period and searching all other periods of the same year.
            Guid okresZliwidowane = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Model.Administracja.SlownikHelper.Kod.okresyMF, "Z1");
            using (Entities db = new Entities(Entities.ConnectionString))
            {
                // The cross join filtered on OkresSprawozdawczyID == okres.ID behaves as an inner
                // join. It matches on unit ConstID, report type and year, and only whether any row
                // exists matters.
                if (db.Sprawozdania
                    .SelectMany(sprawozdanie => db.OkresySprawozdawcze, (sprawozdanie, okres) => new { sprawozdanie, okres })
                    .Where(h => h.sprawozdanie.OkresSprawozdawczyID == h.okres.ID && h.sprawozdanie.JednostkaConstID == Jednostka.ConstID && h.sprawozdanie.TypSprawozdaniaID == (Guid)TypSpr && h.okres.Rok == (int)Okres.Rok && ((sprawdz_zlikwidowane == true && h.okres.OkresID == okresZliwidowane) || (sprawdz_zlikwidowane == false && h.okres.OkresID != okresZliwidowane)))
                    .Select(h => h.sprawozdanie)
                    .FirstOrDefault() != null
                    )
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Podpowiada nazwę pliku sprawozdania złożoną z wersji, okresu, roku, typu sprawozdania, kodu GUS i nazwy jednostki
        /// </summary>
        /// <returns></returns>
        public string PodpowiedzNazwePliku()
        {
            string okr_naz = "";
            // Linear scan for the period's name; if no row matches OkresId, an empty segment is
            // used.
            foreach (DataRow dr in OkresySprawozdawczeDataTable.Rows)
            {
                if (dr["oks_ID"].ToString() == OkresId.ToString())
                {
                    okr_naz = dr["slo_Nazwa"].ToString();
                    break;
                }
            }

            string typSprNaz = "";
            // The type's short code (slo_Kod), not its name, goes into the file name; it is empty
            // if the type is not found.
            foreach (DataRowView drv in SlownikHelper.GetInstance().PodajSlownik(SlownikHelper.Kod.sprawozdania))
            {
                if (drv["slo_ID"].ToString() == TypSpr.ToString())
                {
                    typSprNaz = drv["slo_Kod"].ToString();
                    break;
                }
            }

            string kodGus = Jednostka.KodGus;
            string nazwaJednostki = Jednostka.Nazwa;

            // Each part sits in brackets, spaces are stripped, then invalid file-name characters
            // are erased. Example: version "K1", period "kw 1", year 2020, code "Rb-27s", GUS
            // "0101", unit "Gmina A" give "[K1][kw1][2020][Rb-27s][0101][GminaA]".
            return Utils.EraseInvalidFileNameChars(("[" + WersjaNazwa.ToString() + "][" + okr_naz + "][" + Okres.Rok.ToString() + "][" + typSprNaz + "][" + kodGus + "][" + nazwaJednostki + "]").Replace(" ", ""));
        }

        /// <summary>
        /// Podaje listę jednostek jak i sprawozdań ktore dotychczas nie zostały podpisane ani 
        /// nie posiadają oświadczeń o odmowie.
        /// </summary>
        /// <param name="oks_ID"></param>
        /// <param name="jst_ConstID"></param>
        /// <returns></returns>
        public static DataTable PodajListeBrakujacychOdmowPodpisow(Guid oks_ID, Guid jst_ConstID)
        {
            return new DBSprawozdanie().PodajListeBrakujacychOdmowPodpisow(oks_ID, jst_ConstID);
        }
        /// <summary>
        /// Sprawdza spójność danych między m.in listą jednostek, okresem, sprawozdaniem, 
        /// </summary>
        public void SprawdzSpojnoscDanych()
        {
            // Interactive variant: no logging and no repair; the result only picks which message
            // the dialog shows.
            bool logujzdarzenia = false;
            if (SprawdzSpojnoscDanych(logujzdarzenia, false))
            {
                onDomainDialog("Dane sprawozdania są poprawne.", DomainDialog.MessageType.information);
            }
            else
            {
                onDomainDialog("Dane w tym sprawozdania nie są poprawne.", DomainDialog.MessageType.warning);
            }
        }

        public bool SprawdzSpojnoscDanych(bool logujzdarzenia, bool naprawiaj)
        {
            Logger l = null;
            // The logger is created only on request and announced through OnObiektWystrzelony
            // before any check runs.
            if (logujzdarzenia)
            {
                l = new Logger();
                OnObiektWystrzelony(l);
            }

            bool wynik = true;
            bool dokonanoZmian = false;

            // Reports excluded from checking pass at once; nothing is compared or saved.
            if (!CzyPodlegaSprawdzeniuSpojnosciDanych)
            {
                return true;
            }

            // A new report with a fresh id, for the same period, unit and type, is obtained
            // through _dzialajNaSprawozdaniu. This report's exported XML is then loaded into it,
            // so spr shows what the export holds.
            Guid noweSp_ID = Guid.NewGuid();
            Sprawozdanie spr;
            SprawozdanieParameters sp = new SprawozdanieParameters();
            sp.Okres_ID = OkresId;
            sp.Jst_ID = JstId;

            // Both branches make the same call; they differ only in the unit-level flag passed in
            // sp.
            if (CzySprawozdanieJo)
            {
                sp.CzySprawozdanieJednostkowe = true;
                spr = _dzialajNaSprawozdaniu(StanSlownikaNaDzien, noweSp_ID, sp, (Guid)TypSpr, rodzajAkcji.Podaj);
            }
            else
            {
                sp.CzySprawozdanieJednostkowe = false;
                spr = _dzialajNaSprawozdaniu(StanSlownikaNaDzien, noweSp_ID, sp, (Guid)TypSpr, rodzajAkcji.Podaj);
            }

            spr.ImportXMLSprawozdaniaZWyeksportowanyXml(WyeksportowanyXml);

            // Header fields are compared as strings. A difference asks SpytajCzyNaprawiacNaglowek:
            // yes copies the value from spr, no sets wynik false. Later checks are guarded by
            // wynik, so they are skipped.
            if (wynik && DataSprawozdania.ToString() != spr.DataSprawozdania.ToString())
            {
                if (SpytajCzyNaprawiacNaglowek(l, naprawiaj, ref dokonanoZmian))
                {
                    DataSprawozdania = spr.DataSprawozdania;
                }
                else
                {
                    wynik = false;
                }
            }
            if (wynik && UwagaJst.ToString() != spr.UwagaJst.ToString())
            {
                if (SpytajCzyNaprawiacNaglowek(l, naprawiaj, ref dokonanoZmian))
                {
                    UwagaJst = spr.UwagaJst;
                }
                else
                {
                    wynik = false;
                }
            }
            // The extra header field exists only on SprawozdanieDysponent; spr is cast to that
            // type as well for the comparison.
            if (this is SprawozdanieDysponent)
            {
                if (wynik && ((SprawozdanieDysponent)this).DysponentDotacjiID.ToString() != ((SprawozdanieDysponent)spr).DysponentDotacjiID.ToString())
                {
                    if (SpytajCzyNaprawiacNaglowek(l, naprawiaj, ref dokonanoZmian))
                    {
                        ((SprawozdanieDysponent)this).DysponentDotacjiID = ((SprawozdanieDysponent)spr).DysponentDotacjiID;
                    }
                    else
                    {
                        wynik = false;
                    }
                }
            }

            if (wynik && l != null)
            {
                l.LogEvent(LogEventType.info, "Sprawdzenie nagłówka zakończone pozytywnie");
            }

            // The data comparison shares the same dokonanoZmian flag, so a consent given for the
            // header also covers it.
            if (wynik && (!PorownajDaneSprawozdania(spr, l, naprawiaj, ref dokonanoZmian)))
            {
                wynik = false;
            }
            // The save runs whenever any repair was made, even if a later comparison failed, so
            // partial repairs are kept.
            if (dokonanoZmian)
            {
                this.ZapiszDane();
                if (l != null)
                {
                    l.LogEvent(LogEventType.info, "Zapisano poprawione sprawozdanie");
                }
            }
            if (wynik == false)
            {
                if (l != null)
                {
                    l.LogEvent(LogEventType.error, "Sprawdzenie spójności zakończyło się niepowodzeniem");
                }
                return false;
            }
            else
            {
                if (l != null)
                {
                    l.LogEvent(LogEventType.info, "Sprawdzenie spójności zakończono.");
                }
                return true;
            }
        }

        private bool SpytajCzyNaprawiacNaglowek(Logger logger, bool naprawiaj, ref bool autonaprawa)
        {
            // autonaprawa is shared by ref across calls, so once it is true every later difference
            // is accepted without asking or logging.
            if (autonaprawa == true)
            {
                return true;
            }

            string komunikat = "Wykryto różnice w danych w nagłówku sprawozdania";
            if (logger != null)
            {
                logger.LogEvent(LogEventType.error, komunikat);
            }

            // Without naprawiaj nothing is repaired and the result is false. With it the user is
            // asked once, and Yes sets the shared flag that later calls see.
            if (naprawiaj)
            {
                if (autonaprawa || onDomainDialog(komunikat + Environment.NewLine + "Czy naprawić dane w tym sprawozdaniu ?", DomainDialog.MessageType.question) == DomainDialog.Result.Yes)
                {
                    autonaprawa = true;

                    if (logger != null)
                    {
                        logger.LogEvent(LogEventType.info, "Poprawiono dane w nagłówku sprawozdania");
                    }
                }
            }
            if (!autonaprawa)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Informuje czy dana klasa dokumentu posiada implementację do obsługi integracji z systemem Trezor
        /// </summary>
        public virtual bool CzyIntegrowacZSystememTrezor()
        {
            // Default for the base class; subclasses override these virtual answers.
            return false;
        }

        /// <summary>
        /// Informuje czy blokowane jest tworzenie korekt tego sprawozdania od grudnia 2013
        /// </summary>
        public virtual bool ZablokujTworzenieKorektOdGrudnia2013()
        {
            return true;
        }

        /// <summary>
        /// Informuje czy automatyczna walidacja regulaminami kontrolnymi jest włączona w przypadku importu XML
        /// </summary>
        public virtual bool CzyWeryfikowacRegulamiKontrolnymiPoImporciezXML()
        {
            return false;
        }

        /// <summary>
        /// zwraca numer tak by wygenerować kod na postać int NN gdzize NN to iteracja w obecnym wierszu (item #MA#)
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="nazwakol_sw_ID"></param>
        /// <param name="nazwakol_uszczeg"></param>
        /// <param name="swID"></param>
        /// <returns></returns>
        public string PodajNastepnyWierszUszczegolawiającySymbol(DataTable dt, string nazwakol_sw_ID, string nazwakol_uszczeg, Guid swID)
        {
            string wynik = "";
            DataView dv = new DataView(dt);
            // Finds the base row's symbol (detail flag 0) for the swID. If there is none, the base
            // stays empty and the result starts with ".".
            dv.RowFilter = nazwakol_sw_ID + " = '" + swID.ToString() + "' and " + nazwakol_uszczeg + " = 0 ";
            if (dv.Count > 0)
            {
                wynik = dv[0]["sw_Symbol"].ToString();
            }
            // Starts at the number of detail rows plus one and increases until "base.i" is not in
            // use. Example: base "12" with details "12.1" and "12.2" gives count 2, then i 3, and
            // "12.3" is free, so the result is "12.3".
            dv.RowFilter = nazwakol_sw_ID + " = '" + swID.ToString() + "' and " + nazwakol_uszczeg + " = 1 ";
            int i = dv.Count;
            do
            {
                i++;
                dv.RowFilter = "sw_Symbol = '" + wynik + "." + i.ToString() + "' ";
            } while (dv.Count > 0);

            return wynik + "." + i.ToString();
        }

        /// <summary>
        /// zwraca numer tak by wygenerować kod na postac int NN gdzize NN to iteracja (item #MA#)
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="nazwakol_sw_ID"></param>
        /// <param name="nazwakol_uszczeg"></param>
        /// <param name="swID"></param>
        /// <returns></returns>
        public string PodajWierszUszczegolawiającySymbol(DataTable dt, string nazwakol_sw_ID, string nazwakol_uszczeg, Guid swID, int i)
        {
            string wynik = "";
            DataView dv = new DataView(dt);
            // The same base lookup as above, but the caller's number is appended unchecked: base
            // "7" and i 4 give "7.4", even if that symbol exists.
            dv.RowFilter = nazwakol_sw_ID + " = '" + swID.ToString() + "' and " + nazwakol_uszczeg + " = 0 ";
            if (dv.Count > 0)
            {
                wynik = dv[0]["sw_Symbol"].ToString();
            }
            return wynik + "." + i.ToString();
        }

        public void PoinformujUzytkownika(string message, Common.DomainDialog.MessageType messageType)
        {
            // Silent verification suppresses everything. Otherwise the message goes to a dialog
            // unless a quiet status-change flag is set, in which case it is stored as an Error in
            // ErrorList.
            if (CichaWeryfikacja == false)
            {
                if (!BardzoCichaZmianaStatusuIBrakWeryfikacjiPrzyImporcieSprawozdaniaZPodpisem && !CichaZmianaStatusu)
                {
                    onDomainDialog(message, messageType);
                }
                else
                {
                    this.ErrorList.Add(new Error(message, ErrorTypes.Error, ""));
                }
            }
        }

        /// <summary>
        /// Podaje identyfikator sprawozdania używany w XML
        /// </summary>
        /// <returns></returns>
        public string PobierzIDForXml()
        {
            return IDForXml;
        }

        public void FiltrujPoTypieBledu(DataTable tabelaBledow, string typBledu)
        {
            // For each source with free rows, each row's icon is rebuilt from the error table. The
            // match is the string value of the table's first primary-key column against
            // ww_IdPozycji, and when several error rows match, the last one's icon is kept.
            foreach (DetailDataSource dd in _detailDataSourceList)
            {
                if (dd.FixedRows == false)
                {
                    foreach (DataRow dr in dd.DetailDataTable.Rows)
                    {
                        // The "ikona" int column is added on first use, inside the row loop; a
                        // table with no rows never gets it.
                        if (!dd.DetailDataTable.Columns.Contains("ikona"))
                        {
                            dd.DetailDataTable.Columns.Add("ikona", typeof(int));
                        }
                        // The previous icon is cleared before matching, so rows with no current
                        // error end with DBNull; deleted rows are not cleared.
                        if (dr.RowState != DataRowState.Deleted && dr["ikona"] != DBNull.Value)
                            dr["ikona"] = DBNull.Value;
                        foreach (DataRow dr2 in tabelaBledow.Rows)
                        {
                            if (dr2.RowState != DataRowState.Deleted)
                            {
                                if (dr[dd.DetailDataTable.PrimaryKey[0].ColumnName].ToString() == dr2["ww_IdPozycji"].ToString())
                                {
                                    dr["ikona"] = dr2["ikonka"];
                                }
                            }
                        }
                    }
                    // A table that never got the column (no rows) gets its filter cleared.
                    if (dd.DetailDataTable.Columns["ikona"] != null)
                    {
                        // "4" shows every row with an icon and "5" shows all rows. Any other value
                        // is put unquoted into the filter, so "2" gives "ikona = 2", and it must
                        // be numeric for the filter expression to parse.
                        if (typBledu == "4") //bledy wgspecyfikacji
                            dd.DetailDataView.RowFilter = "ikona is not null";
                        else if (typBledu == "5") //bledy x+p   
                            dd.DetailDataView.RowFilter = string.Empty;
                        else
                            dd.DetailDataView.RowFilter = "ikona = " + typBledu;
                    }
                    else
                    {
                        dd.DetailDataView.RowFilter = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Podaje wartość bitową kolumn niedostępnych we wskazanej tabeli. Domyślnie brak niedostępnych kolumn.
        /// </summary>
        /// <returns></returns>
        public virtual long PodajNiedostepneKolumnyJakoAtrybut(string tableName)
        {
            // 0 means no unavailable columns; overriding classes return bit flags for the given
            // table.
            return 0;
        }



        /// <summary>
        /// Konstrukcja statusu zależy od tego czy mamy do czynienia z JO czy JST
        /// oba statusy zawierają takie same kody statusów lecz ich przyporządkowanie do 
        /// słownika kontrolera rożni się i trzeba je ustawić ręcznie.
        /// </summary>
        protected void KonfiguracjaStatusow(SprawozdanieParameters sp)
        {

            bool czySprawozdanieJednostkowe = false;

            // A new (detached) row takes the unit-level flag from the parameters, because
            // CzySprawozdanieJo would query the database by an ID that is not stored yet.
            if (Row.RowState == DataRowState.Detached) // utworzenie sprawozdania
            {
                if (sp.CzySprawozdanieJednostkowe == true)
                {
                    czySprawozdanieJednostkowe = true;
                }
            }
            else
            {
                if (CzySprawozdanieJo)
                {
                    czySprawozdanieJednostkowe = true;
                }
            }

            // Unit-level reports use the JO status dictionary and the virtual unit list. Summary
            // reports use the subsystem's status dictionary and units of recipient type "JST".
            if (czySprawozdanieJednostkowe)
            {
                _statusManager = new CechaManager(this, SlownikHelper.Kod.statusySprawozdanJO);
                _sloZaznaczoneJednostki = PodajZaznaczoneJednostki_SprawozdanieJednostkowe();
            }
            else
            {
                _statusManager = new CechaManager(this, SubSystemFactory.Concrete.MakeKodSlownikaStatusowSprawozdan());
                object odbiorca = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOdbiorcow, "JST");
                _sloZaznaczoneJednostki = jstSelector.GetInstance().PodajZaznaczoneWedlugTypuOdbiorcy(4, odbiorca);
            }
            // Events are attached only after the new manager exists, so handlers bind to it.
            podepnijZdarzeniaStatusManagera();

            // The row's Status and StatusAtrybut are written only when they differ from the
            // manager's current state, so an already matching row is not changed.
            if (Status == DBNull.Value || (Guid)Status != _statusManager.AktualnyCecha)
            {
                Status = _statusManager.AktualnyCecha;
            }
            if (StatusAtrybut == DBNull.Value || (long)StatusAtrybut != _statusManager.AtrybutAktualnejCechy)
            {
                StatusAtrybut = _statusManager.AtrybutAktualnejCechy;
            }
        }

        virtual protected DataView PodajZaznaczoneJednostki_SprawozdanieJednostkowe()
        {
            // From 2023 on, null is passed instead of the JO recipient id; subclasses can override
            // the whole choice.
            object odbiorca = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOdbiorcow, "JO");
            if (Convert.ToInt16(Okres.Rok) >= 2023)
            {
                odbiorca = null;
            }
            return jstSelector.GetInstance().PodajZaznaczoneWedlugTypuOdbiorcy(4, odbiorca);
        }

        #endregion
    }
}
