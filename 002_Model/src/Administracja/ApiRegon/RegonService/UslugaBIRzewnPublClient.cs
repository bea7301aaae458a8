/*
 * Declares the contract of the public entity registry service and a client for it. Zaloguj takes a
 * user key, Wyloguj takes a session identifier, DaneSzukajPodmioty searches entities by the
 * ParametryWyszukiwania criteria, and DanePobierzPelnyRaport fetches a named report for one REGON
 * number; the search and the report come back as strings. Each client method forwards to the WCF
 * channel through Wywolaj, which clears the thread's SynchronizationContext for the call and
 * restores it afterwards.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;

namespace Model.RegonService
{
    /// <summary>
    /// Kontrakt usługi GUS BIR 1.1 (Baza Internetowa REGON, wersja publiczna).
    /// </summary>
    [ServiceContract(Namespace = "http://CIS/BIR/PUBL/2014/07", ConfigurationName = "RegonService.IUslugaBIRzewnPubl")]
    public interface IUslugaBIRzewnPubl
    {
        [OperationContract(Action = "http://CIS/BIR/PUBL/2014/07/IUslugaBIRzewnPubl/Zaloguj", ReplyAction = "http://CIS/BIR/PUBL/2014/07/IUslugaBIRzewnPubl/ZalogujResponse")]
        string Zaloguj(string pKluczUzytkownika);

        [OperationContract(Action = "http://CIS/BIR/PUBL/2014/07/IUslugaBIRzewnPubl/Wyloguj", ReplyAction = "http://CIS/BIR/PUBL/2014/07/IUslugaBIRzewnPubl/WylogujResponse")]
        bool Wyloguj(string pIdentyfikatorSesji);

        /// <summary>
        /// The search criteria go out as a data-contract object, and the reply comes back as one
        /// string.
        /// </summary>
        [OperationContract(Action = "http://CIS/BIR/PUBL/2014/07/IUslugaBIRzewnPubl/DaneSzukajPodmioty", ReplyAction = "http://CIS/BIR/PUBL/2014/07/IUslugaBIRzewnPubl/DaneSzukajPodmiotyResponse")]
        string DaneSzukajPodmioty(ParametryWyszukiwania pParametryWyszukiwania);

        /// <summary>
        /// pNazwaRaportu selects which report the service returns for the given REGON.
        /// </summary>
        [OperationContract(Action = "http://CIS/BIR/PUBL/2014/07/IUslugaBIRzewnPubl/DanePobierzPelnyRaport", ReplyAction = "http://CIS/BIR/PUBL/2014/07/IUslugaBIRzewnPubl/DanePobierzPelnyRaportResponse")]
        string DanePobierzPelnyRaport(string pRegon, string pNazwaRaportu);
    }

    /// <summary>
    /// Kryteria wyszukiwania podmiotów; podaje się jedno z nich.
    /// </summary>
    [DataContract(Name = "ParametryWyszukiwania", Namespace = "http://CIS/BIR/PUBL/2014/07/DataContract")]
    public class ParametryWyszukiwania
    {
        /// <summary>
        /// EmitDefaultValue = false leaves an unset criterion out of the request, so only the
        /// criteria that were given are sent.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string Krs { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Krsy { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Nip { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Nipy { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Regon { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Regony14zn { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Regony9zn { get; set; }
    }

    /// <summary>
    /// Klient usługi BIR 1.1 pod adresem z ustawień komunikacji (kon_Regon_EndpointAddress).
    /// </summary>
    public class UslugaBIRzewnPublClient : ClientBase<IUslugaBIRzewnPubl>, IUslugaBIRzewnPubl
    {
        /// <summary>
        /// The caller supplies the binding and the address, and the base class builds the channel
        /// from them.
        /// </summary>
        public UslugaBIRzewnPublClient(Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        public string Zaloguj(string pKluczUzytkownika)
        {
            // Channel is the base class's proxy; the lambda defers the call so that Wywolaj can
            // run it with the context cleared.
            return Wywolaj(() => Channel.Zaloguj(pKluczUzytkownika));
        }

        public bool Wyloguj(string pIdentyfikatorSesji)
        {
            return Wywolaj(() => Channel.Wyloguj(pIdentyfikatorSesji));
        }

        public string DaneSzukajPodmioty(ParametryWyszukiwania pParametryWyszukiwania)
        {
            return Wywolaj(() => Channel.DaneSzukajPodmioty(pParametryWyszukiwania));
        }

        public string DanePobierzPelnyRaport(string pRegon, string pNazwaRaportu)
        {
            return Wywolaj(() => Channel.DanePobierzPelnyRaport(pRegon, pNazwaRaportu));
        }

        /// <summary>
        /// Under Mono the HTTP channel (of this client and of TransGUS) finishes a call through the caller's SynchronizationContext, which a window
        /// thread waiting for that call never runs (the call hangs until its timeout): the call runs without it.
        /// </summary>
        internal static T Wywolaj<T>(Func<T> wywolanie)
        {
            // The current context is saved first so that the finally block can put the caller's
            // own context back, even if the call throws.
            SynchronizationContext kontekst = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                // Any fault from the channel reaches the caller only after the context has been
                // restored.
                return wywolanie();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(kontekst);
            }
        }
    }
}
