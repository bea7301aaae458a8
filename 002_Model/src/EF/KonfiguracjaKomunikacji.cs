/*
 * Holds communication settings as plain auto-properties: server and alternative URLs, last receive
 * and send timestamps, synchronisation and package-size values, offline mode, proxy and SMTP
 * settings, and endpoint addresses with logins for several external services. Every value-type
 * member is nullable, so a setting that was never stored reads as null rather than 0 or false. Any
 * caller must decide what a null value means.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.EF
{
    public class KonfiguracjaKomunikacji
    {
        /// <summary>
        /// Both timestamps start as null on a new instance, so code comparing them with a date must
        /// handle null first.
        /// </summary>
        public System.Nullable<System.DateTime> DataOstOdbioru
        {
            get;
            set;
        }
        public System.Nullable<System.DateTime> DataOstWyslania
        {
            get;
            set;
        }
        /// <summary>
        /// Nullable int, so an unset value (null) differs from an explicit 0; the same holds for
        /// RozmiarPaczkiDanych below.
        /// </summary>
        public System.Nullable<int> OkresSynchronizacji
        {
            get;
            set;
        }
        public string UrlSerwera
        {
            get;
            set;
        }
        public System.Nullable<int> RozmiarPaczkiDanych
        {
            get;
            set;
        }
        public string LogUslugi
        {
            get;
            set;
        }
        /// <summary>
        /// KomunikacjaOffline, WyslanoOffline and NatWyslj can each be true, false or null.
        /// GetValueOrDefault() turns null into false.
        /// </summary>
        public System.Nullable<bool> KomunikacjaOffline
        {
            get;
            set;
        }
        public string SciezkaOffline
        {
            get;
            set;
        }
        public System.Nullable<bool> WyslanoOffline
        {
            get;
            set;
        }
        public System.Nullable<bool> NatWyslj
        {
            get;
            set;
        }
        public System.Nullable<int> EtapAktualizacjiUslugi
        {
            get;
            set;
        }
        public System.Nullable<long> NumerDanych
        {
            get;
            set;
        }
        /// <summary>
        /// Nullable Guid, so null and Guid.Empty are two different states.
        /// </summary>
        public System.Nullable<System.Guid> Bilet
        {
            get;
            set;
        }
        /// <summary>
        /// The proxy group pairs the UseProxy and UseProxyLogin flags with address, port, login and
        /// password values. The class does not check that a login is present when UseProxyLogin is
        /// true.
        /// </summary>
        public System.Nullable<bool> UseProxy
        {
            get;
            set;
        }
        public string ProxyAdres
        {
            get;
            set;
        }
        public System.Nullable<int> ProxyPort
        {
            get;
            set;
        }
        public System.Nullable<bool> UseProxyLogin
        {
            get;
            set;
        }
        public string ProxyLogin
        {
            get;
            set;
        }
        public string ProxyPassword
        {
            get;
            set;
        }
        /// <summary>
        /// SMTP settings: host, nullable port, user name, password and sender address, each set
        /// independently.
        /// </summary>
        public string SmtpHost
        {
            get;
            set;
        }
        public System.Nullable<int> SmtpPort
        {
            get;
            set;
        }
        public string SmtpUserName
        {
            get;
            set;
        }
        public string SmtpPassword
        {
            get;
            set;
        }
        public string SmtpFrom
        {
            get;
            set;
        }
        public string AlternatywnyUrlSerwera
        {
            get;
            set;
        }
        public System.Nullable<bool> UseDefaultCredentials
        {
            get;
            set;
        }
        public System.Nullable<bool> UseProxyCredentials
        {
            get;
            set;
        }
        /// <summary>
        /// The Trezor and SD settings each group a URL, a login, a TrezorHaslo or SDHaslo string
        /// and a nullable bool flag.
        /// </summary>
        public string TrezorUrl
        {
            get;
            set;
        }
        public string CryptoVerifierUrl
        {
            get;
            set;
        }
        public string TrezorLogin
        {
            get;
            set;
        }
        public string TrezorHaslo
        {
            get;
            set;
        }
        public string TrezorIdSys
        {
            get;
            set;
        }
        public System.Nullable<bool> TrezorWysylajPodpis
        {
            get;
            set;
        }
        public string SDUrl
        {
            get;
            set;
        }
        public string SDLogin
        {
            get;
            set;
        }
        public string SDHaslo
        {
            get;
            set;
        }
        public System.Nullable<bool> SDAktywnaKomunikacja
        {
            get;
            set;
        }
        /// <summary>
        /// Three further nullable timestamps share the DataOstOdbioru name with the suffixes _SRK,
        /// _SKB and _PW. Each one is set on its own.
        /// </summary>
        public System.Nullable<System.DateTime> DataOstOdbioru_SRK
        {
            get;
            set;
        }
        public System.Nullable<System.DateTime> DataOstOdbioru_SKB
        {
            get;
            set;
        }
        public System.Nullable<System.DateTime> DataOstOdbioru_PW
        {
            get;
            set;
        }
        /// <summary>
        /// The Regon_ and Gus_ members each group an endpoint address with their own credentials.
        /// Regon_RequestInterval is a nullable int and Gus_DataDo a nullable date.
        /// </summary>
        public string Regon_EndpointAddress
        {
            get;
            set;
        }
        public string Regon_UserKey
        {
            get;
            set;
        }
        public System.Nullable<int> Regon_RequestInterval
        {
            get;
            set;
        }
        public string Gus_EndpointAddress
        {
            get;
            set;
        }
        public string Gus_Login
        {
            get;
            set;
        }
        public string Gus_Haslo
        {
            get;
            set;
        }
        public System.Nullable<System.DateTime> Gus_DataDo
        {
            get;
            set;
        }
    }
}
