/*
 * Keeps the license state of one organisational unit in a single shared instance that is created
 * on first use. It wraps a database license accessor and a cached data row that most properties
 * read from. A license arrives in one of three ways: a key typed in directly, a key looked up on a
 * communication web service by its SHA-1 hash, or an XML import file. When the unit is new or the
 * license is set up for the first time, the server and import paths save unit data to files beside
 * the executable instead of writing it straight away. SprawdzLicencje later applies those files to
 * the database, deletes them and then asks the database whether a license exists.
 * PobierzSkroconeInfoOJednostce or PobierzInformacjeOJednostce must run before the row-backed
 * properties, because they fill the shared row, key, hash and unit type that the integration flags
 * depend on.
 */
using DBWrapper;
using Model.Administracja;
using Model.Administracja.Xml;
using Model.FK;
using Model.WebService;
using Velletec.DbWrapper.Parser;
using Velletec.Library.UserAccess;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Xml;
using static Model.Common.Licencja;
using static Velletec.DbWrapper.Parser.SqlParserEx;

namespace Model.Common
{
    /// <summary>
    /// Klaswa licencjii
    /// </summary>
    /// <remarks>Singleton</remarks>
    public class Licencja : AbstractDomainClass
    {
        /// <summary>
        /// Backing field for Instance; it is null until the first read and becomes null again after
        /// Reset.
        /// </summary>
        private static Licencja _licencja;

        /// <summary>
        /// Data saved by PobierzInformajceZSerwera to plikNowejJednostki and read back by
        /// SprawdzLicencje with the same DataContractSerializer type, so its fields must stay
        /// compatible with files already on disk.
        /// </summary>
        [Serializable]
        public class NowaJednostkaInfo
        {
            public Guid constID;
            public byte[] klucz;
            public string nazwa;
            public int typ;
            public string slownikad_Jednostka;

            public NowaJednostkaInfo(Guid constID, byte[] klucz, string nazwa, int typ, string slownikad_Jednostka)
            {
                this.constID = constID;
                this.klucz = klucz;
                this.nazwa = nazwa;
                this.typ = typ;
                this.slownikad_Jednostka = slownikad_Jednostka;
            }
        }
        /// <summary>
        /// Zwraca instancję obiektu klasy Licencja
        /// </summary>
        public static Licencja Instance
        {
            // Creates the instance on first read, which also builds its database accessor; later
            // reads return the same object.
            get
            {
                if (_licencja == null)
                {
                    _licencja = new Licencja();
                }
                return _licencja;
            }
        }
        /// <summary>
        /// After Reset the next Instance read builds a fresh object with no cached row and the
        /// default unit type, so the row-backed properties need a new load call before use.
        /// </summary>
        public static void Reset()
        {
            _licencja = null;
        }


        /// <summary>
        /// The values G, M, P and W are chosen in PobierzInformacjeOJednostce from matching
        /// single-letter codes returned by KodTypuJednostki; any other code gives Z, and NieDotyczy
        /// is used when the unit-type branch is not taken.
        /// </summary>
        public enum TypJSTEnum { G, M, P, W, Z, NieDotyczy };
        public enum TypJednostkiEnum { MF, RIO, JST, WYKONAWCA, JO, SO, ALL, UMWM, POZ, Brak, Podstawowa, CI, TJST, Etat, BudzetSzczegolowy, SoltenorBestia, ZBiorczeSprawozdaniaJO, JednostkaSamorzadowa_Powiat };
        public enum TypAplikacji { ZSX };
        /// <summary>
        ///  Zwraca informację czy podczas instalacji system ma skonfigurować interfejs serwera komunikacyjnego
        /// </summary>
        public bool CzyDostępnaKonfiguracjaSerweraDystrubucyjnego
        {
            get
            {
                // True for MF, RIO or JO units, the union of the supervision and receive flags;
                // for example, a JST unit gives false.
                return IntegracjaZSerweremDystrubucyjnyNadzor || IntegracjaZSerweremDystrubucyjnymOdbior;
            }
        }
        /// <summary>
        /// Zwraca informację czy podczas konfigruacji systemu ma można skonfigurować ustawienia dla serwera komunikacji
        /// </summary>
        public bool IntegracjaZSerweremDystrubucyjnym
        {
            get
            {
                // True for MF, JO or RIO units, combining the send, receive and supervision flags.
                return IntegracjaZSerweremDystrubucyjnymWysylka || IntegracjaZSerweremDystrubucyjnymOdbior || IntegracjaZSerweremDystrubucyjnyNadzor;
            }
        }
        /// <summary>
        /// Zwraca informację czy w systemie jest dostępna integracja z serwerem komunikacji w trybie wysyłki
        /// </summary>
        public bool IntegracjaZSerweremDystrubucyjnymWysylka
        {
            get
            {
                // Sending through the communication server is enabled only for MF units.
                if (TypJednostki == TypJednostkiEnum.MF)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Zwraca informację czy w systemie jest dostępna integracja z serwerem komunikacji w trybie odbioru
        /// </summary>
        public bool IntegracjaZSerweremDystrubucyjnymOdbior
        {
            get
            {
                // Receiving is enabled only for JO units.
                if (TypJednostki == TypJednostkiEnum.JO)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Zwraca informację czy w systemie jest dostępna integracja z serwerem komunikacji w trybie nadzoru z podglądu jednostek
        /// </summary>
        public bool IntegracjaZSerweremDystrubucyjnyNadzor
        {
            get
            {
                // Supervision is enabled for RIO and MF units.
                if (TypJednostki == TypJednostkiEnum.RIO || TypJednostki == TypJednostkiEnum.MF)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Zwraca informację czy podczas konfiguracji systemu będzie dostępna konfiguracja do aystemu Trezor
        /// </summary>
        public bool CzyDostępnaKonfiguracjaSystemuTrezor
        {
            get
            {
                // Configuration of this integration is offered to JST, RIO and MF units, while the
                // integration itself, below, is active only for JST.
                if ((TypJednostki == TypJednostkiEnum.JST) || (TypJednostki == TypJednostkiEnum.RIO) ||
                    (TypJednostki == TypJednostkiEnum.MF))
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Zwraca informację czy w systemie jest włączona integracka z systemem Trezor
        /// </summary>
        public bool IntegracjaZSystememTrezor
        {
            get
            {
                if (TypJednostki == TypJednostkiEnum.JST)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Zwraca informację czy podczas konfiguracji systemu będzie dostępna konfiguracja do systemu TransGus
        /// </summary>
        public bool CzyDostępnaKonfiguracjaSystemuTransGus
        {
            get
            {
                // As with the property above, configuration is offered to JST, MF and RIO units,
                // but the integration itself is active only for JST.
                if ((TypJednostki == TypJednostkiEnum.JST) || (TypJednostki == TypJednostkiEnum.MF) ||
                    (TypJednostki == TypJednostkiEnum.RIO))
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Zwraca informację czy w systemie jest włączona integracka z systemem TransGus
        /// </summary>
        public bool IntegracjaZSystememTransGus
        {
            get
            {
                if (TypJednostki == TypJednostkiEnum.JST)
                {
                    return true;
                }
                return false;
            }
        }
        // separacja funkcjonalności systemu 
        /// <summary>
        /// Czy w programie mają być dostępne funkcjonalności ze względu na ukończoną zmianę WPF
        /// </summary>
        public bool CzyObslugaSumulacjiWPF
        {
            get
            {
                // Returns a fixed false regardless of the license.
                return false;
            }
        }
        public bool CzyObslugaOkresuZlikwidowane
        {
            get
            {

                // Returns false when the extra-configuration dictionary is empty; otherwise it is
                // true only when that dictionary has an entry with this code. The dictionary
                // helper is queried again on every read.
                if (Model.Administracja.SlownikHelper.GetInstance().PodajSlownik(Model.Administracja.SlownikHelper.Kod.DodatkowaKonfiguracja).Count <= 0)
                    return false;

                return Model.Administracja.SlownikHelper.GetInstance().PodajPozycjeSlownika(Model.Administracja.SlownikHelper.Kod.DodatkowaKonfiguracja, "CzyDostepnyOkresZlikwidowane") != null;
            }
        }

        public bool CzyDostepneAnalizySymulacjiWPF
        {
            get
            {

                // Same rule as CzyObslugaOkresuZlikwidowane, but checking a different entry code.
                if (Model.Administracja.SlownikHelper.GetInstance().PodajSlownik(Model.Administracja.SlownikHelper.Kod.DodatkowaKonfiguracja).Count <= 0)
                    return false;

                return Model.Administracja.SlownikHelper.GetInstance().PodajPozycjeSlownika(Model.Administracja.SlownikHelper.Kod.DodatkowaKonfiguracja, "CzyDostepneAnalizySymulacjiWPF") != null;
            }
        }
        /// <summary>
        /// Set through AdresSerwera and used as the web-service URL and stored address in
        /// PobierzInformajceZSerwera.
        /// </summary>
        private string _adresSerwera = string.Empty;
        private DBWrapper.ACL.DBLicencja _dbLicencja;
        /// <summary>
        /// First row of the most recent license query; its columns depend on which query filled it,
        /// so properties check for a column and reload when it is missing.
        /// </summary>
        private DataRow _row;
        /// <summary>
        /// SHA-1 of the license key bytes (20 bytes), filled only by PobierzInformacjeOJednostce.
        /// </summary>
        private byte[] _hashKom;
        private Guid _jstID;
        private bool _trybOdzyskaniaPaczek = false;
        
        private bool _informujOBledachKrytycznychPrzyWeryfikacjiRK = true;
        private byte[] _klucz;
        /// <summary>
        /// Defaults to the first enum value, MF, until a load method sets it, so the integration
        /// flags answer as for MF before any license is read.
        /// </summary>
        private TypJednostkiEnum _typJednostki;
        private TypJSTEnum _typJST;
        /// <summary>
        /// Identyfikator jednostki
        /// </summary>
        public Guid JstID
        {
            // Guid.Empty until PobierzInformacjeOJednostce has read jst_ID from the row.
            get
            {
                return _jstID;
            }
        }
        /// <summary>
        /// Tworzy obiekt dostępu do licencji w bazie danych.
        /// </summary>
        private Licencja()
        {
            // Only creates the database accessor; no license data is read until a load method is
            // called.
            _dbLicencja = new DBWrapper.ACL.DBLicencja();
        }
        /// <summary>
        /// Próbuje załadować istniejącą licencję.
        /// </summary>
        /// <returns></returns>
        public bool SprawdzLicencje()
        {
            // Applies a unit saved by PobierzInformajceZSerwera: it inserts the full license and
            // then the unit's dictionaries, parsed from DataSet XML. If a database step throws,
            // the exception is ignored and the file is still deleted, so it is not retried. A
            // deserialization error is outside the try, so it escapes and leaves the file in
            // place.
            if(File.Exists(Application.StartupPath + @"\" + plikNowejJednostki))
            {
                using(FileStream fs = new FileStream(Application.StartupPath + @"\" + plikNowejJednostki, FileMode.Open))
                {
                    DataContractSerializer formatter = new DataContractSerializer(typeof(NowaJednostkaInfo));

                    NowaJednostkaInfo obj = (NowaJednostkaInfo)formatter.ReadObject(fs);

                    try
                    {
                        _dbLicencja.WprowadzCalaLicencje(obj.constID, obj.klucz, obj.nazwa, obj.typ);
                        DataSet _slownikAd_Jednostki = new DataSet();

                        // The XML reader prohibits DTDs and has no resolver, so the server string
                        // is parsed without fetching external entities.
                        _slownikAd_Jednostki.ReadXml(XmlReader.Create(new StringReader(obj.slownikad_Jednostka),
                            new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }));

                        _dbLicencja.UaktulanijSlownikNowejJednostki(_slownikAd_Jednostki);
                    }
                    catch (Exception)
                    { }



                }
                // The delete comes after the using block, because the file stream must be closed
                // before the file can be removed.
                File.Delete(Application.StartupPath + @"\" + plikNowejJednostki);
            }
            // Applies the parent units saved by ImportujZPliku. They are handled before the
            // subordinate-unit file below, so parent records exist when subordinates are added.
            if (File.Exists(Application.StartupPath + @"\" + plikNowejJednostkiMacierz))
            {
                using (FileStream fs = new FileStream(Application.StartupPath + @"\" + plikNowejJednostkiMacierz, FileMode.Open))
                {
                    DataContractSerializer formatter = new DataContractSerializer(typeof(SortedList<int, JednostkaContainer>));

                    SortedList<int, JednostkaContainer> jeds = (SortedList<int, JednostkaContainer>)formatter.ReadObject(fs);

                    try
                    {
                        JednostkaOrganizacyjna.DodajDoBazy(jeds);
                    }
                    catch (Exception)
                    { }
                }
                File.Delete(Application.StartupPath + @"\" + plikNowejJednostkiMacierz);
            }
            // Applies subordinate units saved by a first-time import. It adds the units, links the
            // first one to the licensed user's ConstID, and then denies the inherited access
            // privilege of the "Wszystkie jednostki" role on that unit.
            if (File.Exists(Application.StartupPath + @"\" + plikJednostekPodleglych))
            {
                using (FileStream fs = new FileStream(Application.StartupPath + @"\" + plikJednostekPodleglych, FileMode.Open))
                {
                    DataContractSerializer formatter = new DataContractSerializer(typeof(SortedList<int, JednostkaContainer>));

                    SortedList<int, JednostkaContainer> jeds = (SortedList<int, JednostkaContainer>)formatter.ReadObject(fs);
                    try
                    {
                        JednostkaOrganizacyjna.DodajDoBazy(jeds);

                        // A fresh accessor is used and its first row is read, so this step needs a
                        // license row to exist already; otherwise the indexer throws and the catch
                        // ignores it.
                        DataTable reader = new DBWrapper.ACL.DBLicencja().PobierzSkroconeInfoOJednostce();
                        DBWrapper.Administracja.DBJednostkaOdbiorca dbJstOddbiorca = new DBWrapper.Administracja.DBJednostkaOdbiorca();
                        // Values[0] is the entry with the smallest integer key in the sorted list.
                        dbJstOddbiorca.Tymczasowy_JST_JO(jeds.Values[0].ConstID, (Guid)reader.Rows[0][NameFactory.ad_Uzytkownicy.ConstID]);
                        
                        DBWrapper.ACL.Manager.Acl.Roles["Wszystkie jednostki"].SetInheritedPrivilege(DBWrapper.ACL.JednostkaOrganizacyjna.Dostep, AclPrivilege.Deny, jeds.Values[0].ConstID);

                        

                    }
                    catch (Exception)
                    { }
                }
                File.Delete(Application.StartupPath + @"\" + plikJednostekPodleglych);
            }
            // The answer reflects the database after all pending files above have been applied.
            return _dbLicencja.SprawdzLicencje();
        }
        /// <summary>
        /// Typ jednostki wynikający z licencji.
        /// </summary>
        public TypJednostkiEnum TypJednostki
        {
            get
            {
                return _typJednostki;
            }
        }
        /// <summary>
        /// Typ JST wynikający z licencji.
        /// </summary>
        public TypJSTEnum TypJST
        {
            get
            {
                return _typJST;
            }
        }
        /// <summary>
        /// Próbuje wprowadzić licencję
        /// </summary>
        /// <remarks>Metoda powinna być wywywołana tylko podczas mogram nie ma pobranego hashu</remarks>
        public bool WprowadzLicencje(string klucz)
        {
            // The key is stored as UTF-8 bytes; KluczLicencyjny decodes the row's key the same way
            // when comparing keys during import.
            _klucz = Encoding.UTF8.GetBytes(klucz);
            return _dbLicencja.WprowadzLicencje(_klucz);
        }
        /// <summary>
        /// Wywoływane przed usuwanie jednostki
        /// </summary>
        public void UsunKluczLicencyjny()
        {
            _dbLicencja.CzyscLicencje();
        }
        /// <summary>
        /// Pobiera podstawowe informacje o jednostce
        /// </summary>
        /// <returns>string z nazwą jednostki</returns>
        public string PobierzSkroconeInfoOJednostce()
        {
            // If the short query returns a uz_Nazwa column, that name is returned and the unit is
            // marked JO. Otherwise the full query runs and fills the row, key, hash and types, but
            // its name is not returned, so the result is an empty string. Any failure, including
            // an empty table at Rows[0], is rethrown with the original exception text appended.
            string nazwa = "";
            try
            {
                DataTable reder = _dbLicencja.PobierzSkroconeInfoOJednostce();
                _row = reder.Rows[0];
                if (reder.Columns.Contains("uz_Nazwa"))
                {
                    nazwa = (string)_row["uz_Nazwa"];
                    _typJednostki = TypJednostkiEnum.JO;
                }
                else
                {
                    PobierzInformacjeOJednostce();
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Nie udało się pobrać informacji o jednostce na podstawie licencji." + ex.ToString());
            }
            return nazwa;
        }
        /// <summary>
        /// Pobiera informacje o jednostce
        /// </summary>
        /// <returns>Nazwa jednostki</returns>
        public string PobierzInformacjeOJednostce()
        {
            // An empty result throws before any cached state changes, so the previous row, key and
            // hash remain as they were.
            DataTable reader = _dbLicencja.PobierzInformacjeOJednostce();
            if (reader.Rows.Count == 0)
                throw new Exception("Nie udało się pobrać informacji o jednostce na podstawie licencji.");
         
            _row = reader.Rows[0];
            _klucz = (byte[])_row["uz_Klucz"];
            _jstID = (Guid)_row["jst_ID"];
            // The cached hash is SHA-1 over the raw key bytes, the same computation
            // PobierzInformajceZSerwera uses to look a unit up on the server.
            SHA1CryptoServiceProvider cryptoTransformSHA1 = new SHA1CryptoServiceProvider();
            _hashKom = cryptoTransformSHA1.ComputeHash(_klucz);
            // The result is "dictionary name: unit name GUS code". A DBNull column gives an empty
            // string through ToString, so for example "Gmina", "X" and a null code give "Gmina: X
            // ".
            string nazwa = _row[NameFactory.ad_Slownik.Nazwa]?.ToString() + ": " +
                _row[NameFactory.ad_Jednostka.Nazwa]?.ToString() + " " +
                _row[NameFactory.ad_Jednostka.KodGUS]?.ToString();
            // The unit type is set to JO right before the check below, so the subtype lookup runs;
            // it needs a non-null type Guid, because GuidTypuJST returns DBNull for a null value
            // and the Guid cast would throw.
            _typJednostki = TypJednostkiEnum.JO;
            // do celów wydajności pobieranie określonego typu jednostki
            if (TypJednostki == TypJednostkiEnum.JST || TypJednostki == TypJednostkiEnum.JO)
            {
                string kod = _dbLicencja.KodTypuJednostki((Guid)GuidTypuJST);
                // Example: a code of "P" sets TypJST to P and returns; any code not matched here,
                // such as "X", falls through to Z.
                if (kod.Equals("G"))
                {
                    _typJST = TypJSTEnum.G;
                    return nazwa;
                }
                if (kod.Equals("M"))
                {
                    _typJST = TypJSTEnum.M;
                    return nazwa;
                }
                if (kod.Equals("P"))
                {
                    _typJST = TypJSTEnum.P;
                    return nazwa;
                }
                if (kod.Equals("W"))
                {
                    _typJST = TypJSTEnum.W;
                    return nazwa;
                }
                _typJST = TypJSTEnum.Z;
                return nazwa;
            }
            _typJST = TypJSTEnum.NieDotyczy;
            return nazwa;
        }
        /// <summary>
        /// If the database already knows the unit ID, only the key is stored for it; otherwise the
        /// whole license is inserted. In both cases the cached data is then reloaded through the
        /// short query.
        /// </summary>
        public string PobierzInformacjeZLicencjaContainer(LicencjaContainer licencjaContainer)
        {
            if (_dbLicencja.CzyJestID(licencjaContainer.ConstId))
            {
                _dbLicencja.WprowadzLicencjeDlaID(licencjaContainer.ConstId, licencjaContainer.Klucz);
                return PobierzSkroconeInfoOJednostce();
            }
            else
            {
                _dbLicencja.WprowadzCalaLicencje(licencjaContainer.ConstId, licencjaContainer.Klucz,
                    licencjaContainer.Nazwa, licencjaContainer.Typ);
                return PobierzSkroconeInfoOJednostce();
            }
        }

        /// <summary>
        /// Only the SHA-1 of the key is sent to the server; the raw key bytes stay in _klucz for
        /// storage in the database.
        /// </summary>
        public string PobierzInformajceZSerwera(string klucz)
        {
            _klucz = Encoding.UTF8.GetBytes(klucz);
            SHA1CryptoServiceProvider cryptoTransformSHA1 = new SHA1CryptoServiceProvider();
            byte[] _hash = cryptoTransformSHA1.ComputeHash(_klucz);
            WebServerKomunikacji serwerKomunikacji = new WebServerKomunikacji();
            // TLS 1.2 is added to the process-wide protocol flags without removing the protocols
            // already enabled.
            System.Net.ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;

            // The address is saved to the database inside the same try, so a failure while saving
            // also shows the wrong-format message and returns null.
            try
            {
                serwerKomunikacji.Url = _adresSerwera;
                _dbLicencja.UstawAdresSerwera(_adresSerwera);
            }
            catch (Exception)
            {
                MessageBox.Show("Podany adres serwera komunikacyjego: " + _adresSerwera + "\n" +
                    "jest w złym formacie.\n", "Uwaga!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
            object[] result = null;
            try
            {
                result = serwerKomunikacji.PobierzDaneJSTNaPodstawieHashu(_hash);
            }
            catch (Exception)
            {
                MessageBox.Show("Nie można nawiązać połączenia z serwerem komunikacyjnym.\n" +
                    " Sprawdź czy adres serwera jest popranie ustawiony.", "Uwaga!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
            // The result array is read as [0] unit Guid, [1] name and [2] integer type; a null
            // result means the server found nothing and null is returned.
            if (result != null)
            {
                Guid idJST = (Guid)result[0];
                if (_dbLicencja.CzyJestID(idJST))
                {
                    _dbLicencja.WprowadzLicencjeDlaID(idJST, _klucz);
                    return PobierzSkroconeInfoOJednostce();
                }
                else
                {
                    string slownikAd_Jednostki = string.Empty;
                    try
                    {
                        // The dictionaries are fetched before anything is written, so a failure
                        // here leaves the database untouched.
                        slownikAd_Jednostki = serwerKomunikacji.PobierzSlownikiDlaNowejJendostki(idJST);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Nie można nawiązać połączenia z serwerem komunikacyjnym w celu pobrania słowników dla jednostki.\n" +
                            " Sprawdź czy adres serwera jest popranie ustawiony.", "Uwaga!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return null;
                    }
                    string nazwa = (string)result[1];
                    int typ = (int)result[2];
                    // The license is written at once, but the dictionaries are deferred to the
                    // file that SprawdzLicencje applies on its next call.
                    _dbLicencja.WprowadzCalaLicencje(idJST, _klucz, nazwa, typ);
                    using (FileStream fs = new FileStream(Application.StartupPath + @"\" + plikNowejJednostki, FileMode.Create))
                    {
                        NowaJednostkaInfo obj = new NowaJednostkaInfo(idJST, _klucz, nazwa, typ, slownikAd_Jednostki);
                        DataContractSerializer bf = new DataContractSerializer(typeof(NowaJednostkaInfo));
                        bf.WriteObject(fs, obj);
                    }
                    return PobierzSkroconeInfoOJednostce();
                }
            }
            else
            {
                return null;
            }
        }



        /// <summary>
        /// Metoda zczytuje dane z pliku i wprowadza licencję do systemu. Metoda weryfikuje czy plik jest właściwy.
        /// </summary>
        /// <param name="fileName">Ścieżka do pliku.</param>
        /// <returns>True jeśli zaimportowano licencję.</returns>
        public bool ImportujZPliku(string fileName,bool pierwotnaInicjacjaLicencji)
        {
            // Each section of the file is imported separately. A missing license, parent list or
            // recipient list ends the import with false before any dialog is shown.
            XmlJednostkaOrganizacyjnaImporter importer = new XmlJednostkaOrganizacyjnaImporter();
            LicencjaContainer licencja = importer.ImportujLicencje(fileName, false);
            if (licencja == null)
                return false;
            SortedList<int, JednostkaContainer> macierzysta = importer.ImportujJednostkeMacierzysta(fileName, false);
            if (macierzysta == null)
                return false;
            SortedList<int, JednostkaContainer> podlegle = importer.ImportujJednostkePodlegla(fileName, false);
            SortedList<Guid, Guid> odbiorcy = importer.ImportujOdbiorcow(fileName, false);
            if (odbiorcy == null)
                return false;
            List<Model.EF.OkresyRachunku> okresy = importer.ImportujOkresyRachunku(fileName, false);

            // An empty subordinate list also stops the import.
            if (licencja == null || macierzysta == null || podlegle.Count == 0)
                return false;

            // Files whose first subordinate unit has this specific type ID are rejected with an
            // error dialog.
            if ((Guid)podlegle[0].TypID == new Guid("{002257f5-768d-4f09-8b0d-b6d189131cbd}"))
            {
                onDomainDialog("Jednostkę organizacyjną tego typu nie można importować.",
                    DomainDialog.MessageType.error);
                return false;
            }

            // Outside first-time setup, the file's key must equal the current license key.
            // KluczLicencyjny reads the cached row, so a license must already be loaded.
            if (!pierwotnaInicjacjaLicencji && KluczLicencyjny != Encoding.UTF8.GetString(licencja.Klucz))
            {
                string message = "System nie może obsługiwać jednostek organizacyjnych dwóch różnych jednostek macierzystych." + Environment.NewLine;
                message += "Obecnie obsługiwana jednostka macierzysta: " + Model.Common.Licencja.Instance.Nazwa + Environment.NewLine;
                message += "Jednostka macierzysta w pliku: " + licencja.Nazwa;
                onDomainDialog(message, DomainDialog.MessageType.error);
                return false;
            }
            

            string question = "Plik zawiera następujące dane:" + Environment.NewLine;
            // The parent name shown is taken from the entry with the highest key in the sorted
            // list.
            string nazwaJednostki = macierzysta.Values[macierzysta.Count - 1].Nazwa;
            question += "Jednostka macierzysta: " + nazwaJednostki + Environment.NewLine;
            question += "Jednostka organizacyjna: " + Environment.NewLine;
           
            foreach (JednostkaContainer item in podlegle.Values)
            {
                // Each subordinate unit is listed with its start date and, when present, its end
                // date; a null DataDo leaves the end date blank.
                question += string.Format("{0} ({1} - {2}){3}", item.Nazwa, item.DataOd.ToShortDateString(),
                    item.DataDo != null ? ((DateTime)item.DataDo).ToShortDateString() : string.Empty, Environment.NewLine);
            }
            question += Environment.NewLine + "Czy chcesz dokonać importu jednostki z tego pliku?";
            if (onDomainDialog(question, DomainDialog.MessageType.question) != DomainDialog.Result.Yes)
            {
                return false;
            }
            

            // WprowadzLicencje runs on every call, because it is the left operand of &&. The short
            // reload happens only when it succeeds outside first-time setup. Otherwise the license
            // is inserted from the file's container and the parent units are saved to a file for
            // SprawdzLicencje.
            if (_licencja.WprowadzLicencje(Encoding.UTF8.GetString(licencja.Klucz)) && !pierwotnaInicjacjaLicencji)
            {
                PobierzSkroconeInfoOJednostce();
            }
            else
            {
                _licencja.PobierzInformacjeZLicencjaContainer(licencja);
                using (FileStream fs = new FileStream(Application.StartupPath + @"\" + plikNowejJednostkiMacierz, FileMode.Create))
                {
                    DataContractSerializer bf = new DataContractSerializer(typeof(SortedList<int, JednostkaContainer>));
                    bf.WriteObject(fs, macierzysta);
                }
            }
            // On first-time setup, subordinate units are also deferred to a file. Otherwise
            // everything is written straight away: subordinates, then parents, then the link, the
            // recipients under the first parent, the periods under the first subordinate, and the
            // access denial.
            if (pierwotnaInicjacjaLicencji)
            {
                using (FileStream fs = new FileStream(Application.StartupPath + @"\" + plikJednostekPodleglych, FileMode.Create))
                {
                    DataContractSerializer bf = new DataContractSerializer(typeof(SortedList<int, JednostkaContainer>));
                    bf.WriteObject(fs, podlegle);
                }
            }
            else
            {
                JednostkaOrganizacyjna.DodajDoBazy(podlegle);
                
                JednostkaOrganizacyjna.DodajDoBazy(macierzysta);
                DBWrapper.Administracja.DBJednostkaOdbiorca dbJstOddbiorca = new DBWrapper.Administracja.DBJednostkaOdbiorca();
                dbJstOddbiorca.Tymczasowy_JST_JO(podlegle.Values[0].ConstID, Model.Common.Licencja.Instance.ConstID);
                JednostkaOrganizacyjna.DodajDoBazy(macierzysta.Values[0].ID, odbiorcy);
                JednostkaOrganizacyjna.DodajDoBazy(podlegle.Values[0].ID, okresy);
                DBWrapper.ACL.Manager.Acl.Roles["Wszystkie jednostki"].SetInheritedPrivilege(DBWrapper.ACL.JednostkaOrganizacyjna.Dostep, AclPrivilege.Deny, podlegle.Values[0].ConstID);
                
                // The unit selector is refreshed only when it has already been created.
                if (jstSelector.InstanceExists())
                    Administracja.jstSelector.GetInstance().OdswiezListe();
                if (Instance.CzyObslugaOkresuZlikwidowane)
                {
                    using (Model.EF.Entities entities = new Model.EF.Entities(Model.EF.Entities.ConnectionString))
                    {
                        var slo_ar = Model.Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Model.Administracja.SlownikHelper.Kod.okresyMF, "Z1");
                        var slo_typ = Model.Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Model.Administracja.SlownikHelper.Kod.typyOkresowSprawozdawczych, "OkresMF");
                        var jstid = Model.Common.Licencja.Instance.JstID;
                        // Selects units under this JST that were liquidated in 2021 or later on a
                        // day other than 31 December, newest first. For example, 2022-06-30
                        // qualifies, while 2022-12-31 does not.
                        var jednostkiZliwidowane = entities.Jednostki.Where(jednostka =>
                        jednostka.DataLikwidacji != null &&
                            //data zlikwidowania inna niż 31.12
                            !(jednostka.DataLikwidacji.Value.Month == 12 && jednostka.DataLikwidacji.Value.Day == 31)
                            && jednostka.JednostkaNadrzednaID == jstid
                            && jednostka.DataLikwidacji.Value.Year >= 2021
                        ).OrderByDescending((c) => c.DataLikwidacji).ToList();


                        //dla każdej jednostki dodaj okres sprawozdawczy, jeśli taki okres jeszcze nie istnieje
                        foreach(var jednostka in jednostkiZliwidowane)
                        {
                            // At most one Z1 period is created per liquidation year. SaveChanges
                            // runs before the next unit is checked, so two units liquidated in
                            // 2022 produce only one new period.
                            var c = entities.OkresySprawozdawcze.Where((okres) => okres.Rok == jednostka.DataLikwidacji.Value.Year && okres.OkresID == slo_ar).FirstOrDefault();
                            if (c == null)
                            {
                                var newOkres = new Model.EF.OkresSprawozdawczy()
                                {
                                    ID = Guid.NewGuid(),
                                    Rok = jednostka.DataLikwidacji.Value.Year,
                                    OkresID = slo_ar,
                                    TypOkresuID = slo_typ
                                };

                                entities.OkresySprawozdawcze.Add(newOkres);
                                entities.SaveChanges();

                                // Listeners are told about each new period with an added event
                                // that has no sender.
                                DomainObjectChangedEventArgs args = new DomainObjectChangedEventArgs();
                                args.ID = newOkres.ID;
                                args.Type = DomainObjectChangedEventArgs.ActionType.added;
                                Model.Sprawozdania.Okres.OnOkresChanged(null, args);
                            }
                            
                        }
                    }
                    // The report tree refresh is sent after the loop, even when no period was
                    // added.
                    Notifier.Instance.Notify(NotifyChannels.SprawozdaniaOdswiezDrzewko);

                }



            }



            return true;
        }
        /// <summary>
        /// Metoda wypełnia dane do kontenera LicencjaContainer
        /// </summary>
        /// <param name="licencjaContainer">LicencjaContainer z jemioną licencją</param>
        public void WypelnijLicencjaContainer(LicencjaContainer licencjaContainer)
        {
            // Reads the licensed-user columns from the cached row, so a load that returns those
            // columns must have run first; a missing column or DBNull makes a cast throw.
            licencjaContainer.ConstId = (Guid)_row[NameFactory.ad_Uzytkownicy.ConstID];
            licencjaContainer.Hash = (byte[])_row[NameFactory.ad_Uzytkownicy.Hash];
            licencjaContainer.Klucz = (byte[])_row[NameFactory.ad_Uzytkownicy.Klucz];
            licencjaContainer.Nazwa = (string)_row[NameFactory.ad_Uzytkownicy.Nazwa];
            licencjaContainer.Typ = (int)_row[NameFactory.ad_Uzytkownicy.Typ];
        }
        /// <summary>
        /// Przechowywuje adres serwera
        /// </summary>
        /// <remarks>Property dla zakładu bazy danych. Musi być przechowywany w klasie, ponieważ 
        /// sama baza danych nie przechowuje adersu serwera. Parametr używany przy instalacji</remarks>
        public string AdresSerwera
        {
            get
            {
                // The value is held only in memory until PobierzInformajceZSerwera saves it to the
                // database.
                return _adresSerwera;
            }
            set
            {
                _adresSerwera = value;
            }
        }

        /// <summary>
        /// Dane z obiektu licencyjnego.
        /// </summary>
        public string REGON
        {
            get
            {
                // When the cached row lacks this column, the full query reloads it first; ToString
                // turns DBNull into an empty string.
                if (_row.Table.Columns.IndexOf(NameFactory.ad_Jednostka.Regon) == -1)
                {
                    PobierzInformacjeOJednostce();
                }
                return _row[NameFactory.ad_Jednostka.Regon].ToString();
            }
        }
        /// <summary>
        /// Dane z obiektu licencyjnego.
        /// </summary>
        public string RegonUrzedu
        {
            get
            {
                // Same reload-on-missing-column rule as REGON, applied to the office REGON column.
                if (_row.Table.Columns.IndexOf(NameFactory.ad_Jednostka.RegonUrzedu) == -1)
                {
                    PobierzInformacjeOJednostce();
                }
                return _row[NameFactory.ad_Jednostka.RegonUrzedu].ToString();
            }
        }
        /// <summary>
        /// Nazwa z obiektu licencyjnego.
        /// </summary>
        public string Nazwa
        {
            get
            {
                // Same reload rule; if PobierzInformacjeOJednostce throws because no row was
                // found, the exception reaches the caller.
                if (_row.Table.Columns.IndexOf(NameFactory.ad_Jednostka.Nazwa) == -1)
                {
                    PobierzInformacjeOJednostce();
                }
                return _row[NameFactory.ad_Jednostka.Nazwa].ToString();
            }
        }
        /// <summary>
        /// WK z obiektu licencyjnego.
        /// </summary>
        public string WK
        {
            get
            {
                // Same reload rule, applied to the WK column.
                if (_row.Table.Columns.IndexOf(NameFactory.ad_Jednostka.WK) == -1)
                {
                    PobierzInformacjeOJednostce();
                }
                return _row[NameFactory.ad_Jednostka.WK].ToString();
            }
        }
        /// <summary>
        /// Hash komputera
        /// </summary>
        public byte[] Hash
        {
            get
            {
                // Null until PobierzInformacjeOJednostce has computed the hash.
                return _hashKom;
            }
        }
        /// <summary>
        /// Licencjonowany użytkownik
        /// </summary>
        public Guid ConstID
        {
            get
            {
                // Unlike the properties above, this one does not reload, so it throws when the
                // cached row lacks the column.
                return (Guid)_row[NameFactory.ad_Uzytkownicy.ConstID];
            }
        }
        /// <summary>
        /// Z obiektu licencyjnego.
        /// </summary>
        public string Typ
        {
            get
            {
                // Reads the dictionary name column straight from the cached row, with no reload.
                return (string)_row[NameFactory.ad_Slownik.Nazwa];
            }
        }
        /// <summary>
        /// Guid typu jednostki.
        /// </summary>
        public Guid GuidTypu
        {
            get
            {
                // Reads the dictionary ID column straight from the cached row, with no reload.
                return (Guid)_row[NameFactory.ad_Slownik.ID];
            }
        }
        /// <summary>
        /// Zwraca Guid typy jednostki o ile jest słownikiem null w przeciwnym wypadku.
        /// </summary>
        public object GuidTypuJST
        {
            get
            {
                // Returns a boxed Guid or DBNull.Value, which is why the property type is object.
                if (_row[NameFactory.ad_Jednostka.Typ_slo_ID] != DBNull.Value)
                {
                    return (Guid)_row[NameFactory.ad_Jednostka.Typ_slo_ID];
                }
                return _row[NameFactory.ad_Jednostka.Typ_slo_ID];
            }
        }
        /// <summary>
        /// Z obiektu licencyjnego.
        /// </summary>
        public string KluczLicencyjny
        {
            get
            {
                // Decodes the stored key bytes as UTF-8, the same encoding WprowadzLicencje uses.
                return Encoding.UTF8.GetString((byte[])_row[NameFactory.ad_Uzytkownicy.Klucz]);
            }
        }
        /// <summary>
        /// Z obiektu licencjonowanego użytkownika.
        /// </summary>
        public Guid LicencjonowanyUzytkownikConstID
        {
            get
            {
                // Returns the same column as ConstID.
                return (Guid)_row[NameFactory.ad_Uzytkownicy.ConstID];
            }
        }
        /// <summary>
        /// Z obiektu licencjonowanego użytkownika.
        /// </summary>
        public byte[] LicencjonowanyUzytkownikHash
        {
            get
            {
                return (byte[])_row[NameFactory.ad_Uzytkownicy.Hash];
            }
        }
        /// <summary>
        /// Z obiektu licencjonowanego użytkownika.
        /// </summary>
        public byte[] LicencjonowanyUzytkownikKlucz
        {
            get
            {
                return (byte[])_row[NameFactory.ad_Uzytkownicy.Klucz];
            }
        }
        /// <summary>
        /// Z obiektu licencjonowanego użytkownika.
        /// </summary>
        public string LicencjonowanyUzytkownikNazwa
        {
            get
            {
                return (string)_row[NameFactory.ad_Uzytkownicy.Nazwa];
            }
        }
        /// <summary>
        /// Z obiektu licencjonowanego użytkownika.
        /// </summary>
        public int LicencjonowanyUzytkownikTyp
        {
            get
            {
                return (int)_row[NameFactory.ad_Uzytkownicy.Typ];
            }
        }
        /// <summary>
        /// Oflaga informująca czy licencja byłaz importowana z pliku
        /// </summary>
        public bool TrybOdzyskaniaPaczek
        {
            // Only stores the flag; nothing in this class reads it.
            get
            {
                return _trybOdzyskaniaPaczek;
            }
            set
            {
                _trybOdzyskaniaPaczek = value;
            }
        }
        /// <summary>
        ///  Informuje traybunał weryfikacji konieczny jest opis błędu przy weryfikacji
        /// </summary>
        public bool InforumujOBledachKrytycznychPrzyWeryfikacjiRK
        {
            get
            {
                // Defaults to true; this class only stores the value.
                return _informujOBledachKrytycznychPrzyWeryfikacjiRK;
            }
            set
            {
                _informujOBledachKrytycznychPrzyWeryfikacjiRK = value;
            }
        }

        /// <summary>
        /// These names are joined to Application.StartupPath. The server and import paths write the
        /// files, and SprawdzLicencje consumes and deletes them.
        /// </summary>
        private const string plikNowejJednostki = "nowajednostka.dat";
        private const string plikNowejJednostkiMacierz = "NowaJednostkaM.dat";
        private const string plikJednostekPodleglych = "NowaJednostkaP.dat";
    }
}
