/*
 * Holds the communication settings as a single database row loaded through DBKomSerwSettings, and
 * exposes its columns as properties, mostly with defaults in place of DBNull. Trezor, SD and GUS
 * passwords are kept in the row as TripleDES Base64 text and are decrypted when read. Edit
 * permissions come from the ACL check made in the constructor, combined with the licence unit type
 * for some sections. As a package component, Wyslij puts the object into a PaczkaKomunikacyjna
 * addressed to the selected units, PobierzXml and WczytajZXml pass it through
 * SerializatorKomSerwSettings, and Przetworz saves it with ZapiszDane.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using Model.Common;
using System.Data;
using Model.Komunikacja.Serializacja;
using System.Collections;
using System.Security.Cryptography;
using Model.Sprawozdania;
using DBWrapper.Szablony;
using DBWrapper.Sprawozdania;

namespace Model.Komunikacja
{
    public class KomSerwSettings : Element, ISkladnikPaczkiKom
    {
        private string _logUslugi;
        private string _ostOdbior;
        private string _ostWyslanie;
        private DataView _okresyDataView;
        /// <summary>
        /// Set once in the constructor from the ACL check; every *_Enabled property reads this
        /// cached value.
        /// </summary>
        private bool _czyMozliwaEdycja = false;

        #region Constructors

        public KomSerwSettings()
        {
            dbWrapper = new DBWrapper.Komunikacja.DBKomSerwSettings();
            _sourceDataTable = dbWrapper.GetTable();
            // The kon_NatWyslj column is made writable so that the WysylajOdRazu setter can assign
            // it.
            _sourceDataTable.Columns["kon_NatWyslj"].ReadOnly = false;

            // The existing row is used only if the table holds exactly one; with zero rows, or
            // with two or more, a fresh row is added and edited instead.
            if (_sourceDataTable.Rows.Count == 1)
            {
                _row = _sourceDataTable.Rows[0];
            }
            else
            {
                _row = _sourceDataTable.NewRow();
                // The new row gets a fresh ID before it is appended to the table.
                ID = Guid.NewGuid();
                _sourceDataTable.Rows.Add(_row);
            }

            // Fills the service log and the last send and receive dates from the database.
            this.PobierzDaneUslugi();
            _czyMozliwaEdycja = DBWrapper.ACL.Manager.UserHasAccess(DBWrapper.ACL.Administracja_UstawieniaKomunikacji.Edytowanie);
        }
        #endregion

        #region jakie systemy dystrybucyjne

        /// <summary>
        /// These flags are not stored in _row, so ZapiszDane does not persist them; WyslanoSkladnik
        /// reads them to build its log text.
        /// </summary>
        public bool Dystrybucja_SerwerKomunikacyjny { get; set; }
        public bool Dystrybucja_ApiREGON { get; set; }
        public bool Dystrybucja_TransGUS { get; set; }
        public bool Dystrybucja_Trezor { get; set; }

        #endregion

        public DataView OkresyDataView
        {
            get
            {
                // The view is built from the quarter and month period dictionary on the first get;
                // the setter replaces it.
                if (_okresyDataView == null)
                {
                    var okresy = new DBOkres();
                    _okresyDataView = new DataView(okresy.SlownikOkresowKwMies());
                }
                return _okresyDataView;
            }
            set
            {
                _okresyDataView = value;
            }
        }

        public String Url
        {
            get
            {
                // Getters built on ToString return an empty string when the column is DBNull.
                return _row["kon_UrlSerwera"].ToString();
            }
            set
            {
                _row["kon_UrlSerwera"] = value;
            }
        }

        public bool SK_Enabled
        {
            get
            {
                return this._czyMozliwaEdycja;
            }
        }

        public String AlternatywnyUrl
        {
            get
            {
                return _row["kon_AlternatywnyUrlSerwera"].ToString();
            }
            set
            {
                _row["kon_AlternatywnyUrlSerwera"] = value;
            }
        }

        public String ChunkSize
        {
            get
            {
                return _row["kon_RozmiarPaczkiDanych"].ToString();
            }
            set
            {
                // Int32.Parse throws on text that is not a number, and the column is then left
                // unchanged; "512" is stored as the integer 512.
                _row["kon_RozmiarPaczkiDanych"] = Int32.Parse(value);
            }
        }

        public String OkresSynchronizacji
        {
            get
            {
                return _row["kon_OkresSynchronizacji"].ToString();
            }
            set
            {
                _row["kon_OkresSynchronizacji"] = Int32.Parse(value);
            }
        }

        public bool KomunikacjaOffline
        {
            get
            {
                // Unlike the flags below it, there is no DBNull check here, so the column must
                // hold a bool.
                return (bool)_row["kon_KomunikacjaOffline"];
            }
            set
            {
                _row["kon_KomunikacjaOffline"] = value;
            }
        }

        public bool WysylajOdRazu
        {
            get
            {
                // A DBNull column is read as false, here and in the other bool properties with the
                // same check.
                if (_row["kon_NatWyslj"] == DBNull.Value)
                    return false;
                else
                    return (bool)_row["kon_NatWyslj"];
            }
            set
            {
                _row["kon_NatWyslj"] = value;
            }
        }

        public bool UseProxy
        {
            get
            {
                if (_row["kon_UseProxy"] == DBNull.Value)
                    return false;
                else
                    return (bool)_row["kon_UseProxy"];
            }
            set
            {
                _row["kon_UseProxy"] = value;
            }
        }

        public bool UseProxyLogin
        {
            get
            {
                if (_row["kon_UseProxyLogin"] == DBNull.Value)
                    return false;
                else
                    return (bool)_row["kon_UseProxyLogin"];
            }
            set
            {
                _row["kon_UseProxyLogin"] = value;
            }
        }

        public string ProxyAdres
        {
            get
            {
                // DBNull is read as an empty string, so callers never receive DBNull.
                if (_row["kon_ProxyAdres"] == DBNull.Value)
                    return string.Empty;
                else
                    return _row["kon_ProxyAdres"].ToString();
            }
            set
            {
                _row["kon_ProxyAdres"] = value;
            }
        }

        public string ProxyLogin
        {
            get
            {
                if (_row["kon_ProxyLogin"] == DBNull.Value)
                    return string.Empty;
                else
                    return _row["kon_ProxyLogin"].ToString();
            }
            set
            {
                _row["kon_ProxyLogin"] = value;
            }
        }

        public string ProxyPassword
        {
            get
            {
                if (_row["kon_ProxyPassword"] == DBNull.Value)
                    return string.Empty;
                else
                    return _row["kon_ProxyPassword"].ToString();
            }
            set
            {
                _row["kon_ProxyPassword"] = value;
            }
        }

        public string ProxyPort
        {
            get
            {
                if (_row["kon_ProxyPort"] == DBNull.Value)
                    return string.Empty;
                else
                    return _row["kon_ProxyPort"].ToString();
            }
            set
            {
                // The port is stored as an integer but shown as text; an empty string throws in
                // Int32.Parse.
                _row["kon_ProxyPort"] = Int32.Parse(value);
            }
        }

        public bool UseDefaultCredentials
        {
            get
            {
                if (_row["kon_UseDefaultCredentials"] == DBNull.Value)
                    return false;
                else
                    return (bool)_row["kon_UseDefaultCredentials"];
            }
            set
            {
                _row["kon_UseDefaultCredentials"] = value;
            }
        }

        public bool UseProxyCredentials
        {
            get
            {
                if (_row["kon_UseProxyCredentials"] == DBNull.Value)
                    return false;
                else
                    return (bool)_row["kon_UseProxyCredentials"];
            }
            set { _row["kon_UseProxyCredentials"] = value; }
        }

        public String DataOstOdbioru
        {
            get
            {
                return _row["kon_DataOstOdbioru"].ToString();
            }
            set
            {
                // The first conversion only checks the text; text that is not a date is ignored
                // and the stored date stays as it was.
                try
                {
                    Convert.ToDateTime(value);
                    _row["kon_DataOstOdbioru"] = Convert.ToDateTime(value);
                }
                catch (Exception ex)
                {
                }
            }
        }

        public String DataOstWyslania
        {
            get
            {
                // Unlike DataOstOdbioru, this value comes from the service data loaded by
                // PobierzDaneUslugi, not from the row.
                return _ostWyslanie;
            }
            set
            {
                //nie może być możliwa zmiana Daty wysyłki i odbioru z wartości z usług
            }
        }

        public event EventHandler DaneUslugiChanged;

        public string LogUslugiKomunikacji
        {
            get { return _logUslugi; }
            // Assignments are ignored; the log text is set only by PobierzDaneUslugi.
            set
            {
            }
        }

        #region Trezor

        public bool Trezor_Enabled
        {
            get
            {
                // Editable only when the user has edit rights and the licence unit type is MF.
                return this._czyMozliwaEdycja && Model.Common.Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.MF;
            }
        }

        public String TrezorUrl
        {
            get
            {
                if (_row["kon_TrezorUrl"] == DBNull.Value)
                    return string.Empty;
                else
                    return _row["kon_TrezorUrl"].ToString();
            }
            set
            {
                _row["kon_TrezorUrl"] = value;
            }
        }

        public String TrezorLogin
        {
            get
            {
                if (_row["kon_TrezorLogin"] == DBNull.Value)
                    return string.Empty;
                else
                    return _row["kon_TrezorLogin"].ToString();
            }
            set
            {
                _row["kon_TrezorLogin"] = value;
            }
        }

        public String TrezorHaslo
        {
            get
            {
                // The column holds Base64 ciphertext; Decrypt must use the same key text that the
                // setter used, otherwise it returns an empty string.
                if (_row["kon_TrezorHaslo"] == DBNull.Value)
                    return string.Empty;
                else
                    return Decrypt(_row["kon_TrezorHaslo"].ToString(), "KLUCZ_SZYFROWANIA_PLACEHOLDER");
            }
            set
            {
                // The plain password is encrypted before it is stored; if encryption throws, the
                // error text returned by Encrypt is stored instead.
                _row["kon_TrezorHaslo"] = Encrypt(value, "KLUCZ_SZYFROWANIA_PLACEHOLDER");
            }
        }

        public String TrezorIdSystemu
        {
            get
            {
                if (_row["kon_TrezorIdSys"] == DBNull.Value)
                    return string.Empty;
                else
                    return _row["kon_TrezorIdSys"].ToString();
            }
            set
            {
                _row["kon_TrezorIdSys"] = value;
            }
        }

        public bool TrezorWysylajPodpis
        {
            get
            {
                // Read-only: the value can come only from the row itself.
                if (_row["kon_TrezorWysylajPodpis"] == DBNull.Value)
                    return false;
                else
                    return (bool)_row["kon_TrezorWysylajPodpis"];
            }
        }

        public bool GusWysylajPodpis
        {
            // Always false; there is no column behind it.
            get { return false; }
        }

        public bool SD_Enabled
        {
            get
            {
                return this._czyMozliwaEdycja;
            }
        }

        public String SDUrl
        {
            get
            {
                if (_row["kon_SDUrl"] == DBNull.Value)
                    return string.Empty;
                else
                    return _row["kon_SDUrl"].ToString();
            }
            set
            {
                _row["kon_SDUrl"] = value;
            }
        }

        public String SDLogin
        {
            get
            {
                if (_row["kon_SDLogin"] == DBNull.Value)
                    return string.Empty;
                else
                    return _row["kon_SDLogin"].ToString();
            }
            set
            {
                _row["kon_SDLogin"] = value;
            }
        }

        public String SDHaslo
        {
            get
            {
                // SD passwords use a different key text from the Trezor and GUS passwords, so each
                // must be read through its own property.
                if (_row["kon_SDHaslo"] == DBNull.Value)
                    return string.Empty;
                else
                    return Decrypt(_row["kon_SDHaslo"].ToString(), "KLUCZ_SZYFROWANIA_SD_PLACEHOLDER");
            }
            set
            {
                _row["kon_SDHaslo"] = Encrypt(value, "KLUCZ_SZYFROWANIA_SD_PLACEHOLDER");
            }
        }

        public bool SDAktywnaKomunikacja
        {
            get
            {
                if (_row["kon_SDAktywnaKomunikacja"] == DBNull.Value)
                    return false;
                else
                    return (bool)_row["kon_SDAktywnaKomunikacja"];
            }
            set
            {
                _row["kon_SDAktywnaKomunikacja"] = value;
            }
        }

        #endregion

        #region SRK

        public String DataOstOdbioru_SRK
        {
            get
            {
                return _row["kon_DataOstOdbioru_SRK"].ToString();
            }
            set
            {
                try
                {
                    Convert.ToDateTime(value);
                    _row["kon_DataOstOdbioru_SRK"] = Convert.ToDateTime(value);
                }
                catch (Exception ex)
                {
                }
            }
        }

        public String DataOstOdbioru_SKB
        {
            get
            {
                return _row["kon_DataOstOdbioru_SKB"].ToString();
            }
            set
            {
                try
                {
                    Convert.ToDateTime(value);
                    _row["kon_DataOstOdbioru_SKB"] = Convert.ToDateTime(value);
                }
                catch (Exception ex)
                {
                }
            }
        }

        public String DataOstOdbioru_PW
        {
            get
            {
                return _row["kon_DataOstOdbioru_PW"].ToString();
            }
            set
            {
                try
                {
                    Convert.ToDateTime(value);
                    _row["kon_DataOstOdbioru_PW"] = Convert.ToDateTime(value);
                }
                catch (Exception ex)
                {
                }
            }
        }

        #endregion

        #region Regon

        public bool Regon_Enabled
        {
            get
            {
                return this._czyMozliwaEdycja && Model.Common.Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.MF;
            }
        }
        public String Regon_EndpointAddress
        {
            get
            {
                if (_row["kon_Regon_EndpointAddress"] == DBNull.Value)
                    return string.Empty;
                else
                    return _row["kon_Regon_EndpointAddress"].ToString();
            }
            set
            {
                _row["kon_Regon_EndpointAddress"] = value;
            }
        }
        public String Regon_UserKey
        {
            get
            {
                if (_row["kon_Regon_UserKey"] == DBNull.Value)
                    return string.Empty;
                else
                    return _row["kon_Regon_UserKey"].ToString();
            }
            set
            {
                _row["kon_Regon_UserKey"] = value;
            }
        }
        public Int32 Regon_RequestInterval
        {
            get
            {
                // DBNull is read as 0; otherwise the column must hold an int for the unboxing cast
                // to succeed.
                if (_row["kon_Regon_RequestInterval"] == DBNull.Value)
                    return 0;
                else
                    return (int)_row["kon_Regon_RequestInterval"];
            }
            set
            {
                _row["kon_Regon_RequestInterval"] = value;
            }
        }

        #endregion

        #region GUS

        public bool Gus_Enabled
        {
            get
            {
                return this._czyMozliwaEdycja && Model.Common.Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.MF;
            }
        }

        public String GusUrl
        {
            get
            {
                if (_row["kon_Gus_EndpointAddress"] == DBNull.Value)
                    return string.Empty;
                else
                    return _row["kon_Gus_EndpointAddress"].ToString();
            }
            set
            {
                _row["kon_Gus_EndpointAddress"] = value;
            }
        }

        public String GusLogin
        {
            get
            {
                if (_row["kon_Gus_Login"] == DBNull.Value)
                    return string.Empty;
                else
                    return _row["kon_Gus_Login"].ToString();
            }
            set
            {
                _row["kon_Gus_Login"] = value;
            }
        }

        public String GusHaslo
        {
            get
            {
                if (_row["kon_Gus_Haslo"] == DBNull.Value)
                    return string.Empty;
                else
                    return Decrypt(_row["kon_Gus_Haslo"].ToString(), "KLUCZ_SZYFROWANIA_PLACEHOLDER");
            }
            set
            {
                _row["kon_Gus_Haslo"] = Encrypt(value, "KLUCZ_SZYFROWANIA_PLACEHOLDER");
            }
        }

        public Object GusDataDo
        {
            get
            {
                // Uses the Row property rather than _row; values that CzyNull treats as empty are
                // written as DBNull.
                return Row["kon_Gus_DataDo"];
            }
            set
            {
                if (!CzyNull(value))
                    Row["kon_Gus_DataDo"] = value;
                else
                    Row["kon_Gus_DataDo"] = DBNull.Value;
            }
        }


        #endregion


        public override Boolean ZapiszDane()
        {
            // After every save, whichever column changed, the communication singleton is flagged
            // that its addresses may have changed; the method always returns true.
            dbWrapper.UpdateRow(_row);
            Komunikacja.Instance.AdresUrlChanged = true;
            return true;
        }

        private void PobierzDaneUslugi()
        {
            (dbWrapper as DBWrapper.Komunikacja.DBKomSerwSettings).PobierzLogUslugi(out _logUslugi, out _ostOdbior, out _ostWyslanie);
            // The event is raised only if a handler is attached at the time of the call.
            if (DaneUslugiChanged != null)
                DaneUslugiChanged(this, new EventArgs());
        }

        #region SzyfrowanieTDES

        /// <summary>
        /// Hashes the key text with MD5 into 16 bytes that serve as the TripleDES key, uses ECB
        /// mode, encodes the input as UTF-8 and returns Base64; for example, "abc" becomes 3 bytes,
        /// is padded to one 8-byte block, and yields 12 Base64 characters.
        /// </summary>
        public String Encrypt(String strToEncrypt, String strKey)
        {
            try
            {
                using (TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider())
                using (MD5CryptoServiceProvider hashMD5 = new MD5CryptoServiceProvider())
                {
                    byte[] byteHash, byteBuff;
                    string strTempKey = strKey;

                    byteHash = hashMD5.ComputeHash(ASCIIEncoding.ASCII.GetBytes(strTempKey));
                    des.Key = byteHash;
                    des.Mode = CipherMode.ECB;
                    byteBuff = Encoding.UTF8.GetBytes(strToEncrypt);
                    using (ICryptoTransform encryptor = des.CreateEncryptor())
                        return Convert.ToBase64String(encryptor.
                            TransformFinalBlock(byteBuff, 0, byteBuff.Length));
                }
            }
            catch (Exception Ex)
            {
                // On any exception the method returns a message string instead of ciphertext, and
                // callers cannot tell the two apart.
                return ("Błąd podczas szyfrowania " + Ex.Message);
            }
        }

        /// <summary>
        /// Reverses Encrypt: the same MD5-derived key and ECB mode, Base64 decoding first and UTF-8
        /// decoding last.
        /// </summary>
        public String Decrypt(String strEncrypted, String strKey)
        {
            try
            {
                TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
                MD5CryptoServiceProvider hashMD5 = new MD5CryptoServiceProvider();
                byte[] byteHash, byteBuff;
                string strTempKey = strKey;

                byteHash = hashMD5.ComputeHash(ASCIIEncoding.ASCII.GetBytes(strTempKey));
                hashMD5.Clear();
                des.Key = byteHash;
                des.Mode = CipherMode.ECB;

                byteBuff = Convert.FromBase64String(strEncrypted);
                string strDecrypted;
                using (ICryptoTransform decryptor = des.CreateDecryptor())
                    strDecrypted = Encoding.UTF8.GetString
                    (decryptor.TransformFinalBlock(byteBuff, 0, byteBuff.Length));
                des.Clear();
                des = null;
                return strDecrypted;
            }
            catch (Exception Ex)
            {
                // Bad Base64, a wrong key or bad padding end here: the failure is written to the
                // event log and an empty string is returned.
                Model.Administracja.EventLog.Instance.LogEvent("Błąd podczas deszyfrowania " + Ex.Message, Administracja.EventDomain.Komunikacja);
                return string.Empty;
            }
        }
        #endregion

        public void PobierzXml(XmlWriter xml)
        {
            try
            {
                // Writing is delegated to SerializatorKomSerwSettings; exceptions are passed on to
                // the caller.
                SerializatorKomSerwSettings.ZapiszXmlZObiektu(this, xml);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        public void WczytajZXml(XmlReader xml, Int32 WersjaSkladnika)
        {
            try
            {
                // WersjaSkladnika is not consulted; every version is loaded by the same serializer
                // call.
                SerializatorKomSerwSettings.ZaladujObiektZXmla(this, xml);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        public string PobierzNazwe()
        {
            return "Ustawienia komunikacji ";
        }

        public String PobierzNazweKlasy()
        {
            return this.ToString();
        }

        public Object Przetworz(PrzetworzInfo info)
        {
            this.ZapiszDane();//nic nie ma do przetworzenia, wystarczy zapisać ustawienia
            return null;
        }

        public Int32 PobierzWersje()
        {
            // The component format version written with the package.
            return 1;
        }

        private bool _zaladowanyZXml = false;

        /// <summary>
        /// Set from outside to mark an object that was rebuilt from XML held in the mailbox.
        /// </summary>
        public bool ZbudowanyZXmlWSkrzynce
        {
            get { return _zaladowanyZXml; }
            set { _zaladowanyZXml = value; }
        }

        public Boolean DostepnyPodglad
        {
            get { return false; }
        }

        public void WyslanoSkladnik(DateTime data, ArrayList odbiorcy, Type typ = null)
        {
            // Systems are listed in a fixed order; with only the communication server and Trezor
            // enabled, the log reads "Wysłano parametry komunikacji (Serwer komunikacyjny,
            // Trezor)", and with none enabled the parentheses are empty.
            List<string> systemy = new List<string>();
            if (this.Dystrybucja_SerwerKomunikacyjny)
                systemy.Add("Serwer komunikacyjny");
            if (this.Dystrybucja_ApiREGON)
                systemy.Add("API Regon");
            if (this.Dystrybucja_TransGUS)
                systemy.Add("Trans GUS");
            if (this.Dystrybucja_Trezor)
                systemy.Add("Trezor");

            string opis = String.Format("Wysłano parametry komunikacji ({0})", String.Join(", ", systemy));
            Model.Administracja.EventLog.Instance.LogEvent(opis, Administracja.EventDomain.Komunikacja);
        }

        public PaczkaKomunikacyjna Wyslij()
        {
            // The package carries this settings object as its only component.
            PaczkaKomunikacyjna paczka = new PaczkaKomunikacyjna("Parametry komunikacji", true, false, true);
            paczka.Opis = "Konfiguracja";
            paczka.DodajSkladnik(this);

            ArrayList odbiorcy = new ArrayList();
            // Recipients are the units currently selected in the jstSelector singleton; an empty
            // selection gives a package with no recipients.
            foreach (DataRowView dr in Administracja.jstSelector.GetInstance().PodajZaznaczone())
            {
                odbiorcy.Add(dr["jst_ConstId"]);
            }
            paczka.DodajOdbiorcow(odbiorcy);
            // The package is marked as needing processing; this component's Przetworz saves the
            // settings and returns null.
            paczka.WymagajPrzetworzenia = true;
            return paczka;
        }
    }
}
