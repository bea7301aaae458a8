using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.EF
{
    /// <summary>
    /// Encja represetujaca pozycje danej kontrolnej
    /// </summary>
    public class PozycjaDanejKontrolnej
    {
        /// <summary>
        /// Identyfikator pozycji danej kontrolnej
        /// </summary>
        public System.Guid ID
        {
            get;
            set;
        }
        /// <summary>
        /// Identyfikator danej kontrolnej, do ktorej nalezy pozycja danej kontrolnej
        /// </summary>
        public System.Guid DanaKontrolnaID
        {
            get;
            set;
        }
        /// <summary>
        /// Identyfikator jednostki budżetowej, dla ktorej podano wartosci danej kontrolnej
        /// </summary>
        public System.Guid JednostkaID
        {
            get;
            set;
        }
        /// <summary>
        /// JednostkaConstID is stored beside JednostkaID, so a row can be matched to a unit across
        /// versions as well as to one specific version.
        /// </summary>
        public System.Guid JednostkaConstID
        {
            get;
            set;
        }
        /// <summary>
        /// Identyfikator działu, którego dotyczy wykonanie
        /// </summary>
        public System.Guid DzialID
        {
            // The classification IDs here are non-nullable Guids, unlike the nullable ones in
            // PozycjaRb27S. A row always carries a value, which may be an empty Guid.
            get;
            set;
        }
        /// <summary>
        /// Symbol działu, którego dotyczy wykonanie
        /// </summary>
        public string DzialSymbol
        {
            get;
            set;
        }
        /// <summary>
        /// Identyfikator rozdziału, którego dotyczy wykonanie
        /// </summary>
        public System.Guid RozdzialID
        {
            get;
            set;
        }
        /// <summary>
        /// Symbol rozdziału, którego dotyczy wykonanie
        /// </summary>
        public string RozdzialSymbol
        {
            get;
            set;
        }
        /// <summary>
        /// Identyfikator paragrafu, którego dotyczy wykonanie
        /// </summary>
        public System.Guid ParagrafID
        {
            get;
            set;
        }
        /// <summary>
        /// Symbol paragrafu, którego dotyczy wykonanie
        /// </summary>
        public string ParagrafSymbol
        {
            get;
            set;
        }
        /// <summary>
        /// Identyfikator grupy źródła finansowania paragrafu, którego dotyczy wykonanie
        /// </summary>
        public System.Guid FinansowanieParagrafuID
        {
            get;
            set;
        }
        /// <summary>
        /// Symbol grupy źródła finansowania paragrafu, którego dotyczy wykonanie
        /// </summary>
        public string FinansowanieParagrafuSymbol
        {
            get;
            set;
        }
        /// <summary>
        /// Plan budżetowy
        /// </summary>
        public Nullable<decimal> Plan
        {
            // The amounts are nullable decimals, so null means no value was given. Sums must treat
            // null separately from 0.
            get;
            set;
        }
        /// <summary>
        /// Wykonanie budżetu
        /// </summary>
        public Nullable<decimal> Wykonanie
        {
            get;
            set;
        }
        /// <summary>
        /// Należności
        /// </summary>
        public Nullable<decimal> Naleznosci
        {
            get;
            set;
        }
        /// <summary>
        /// Potrącenia
        /// </summary>
        public Nullable<decimal> Potracenia
        {
            get;
            set;
        }
        /// <summary>
        /// Dochody przekazane
        /// </summary>
        public Nullable<decimal> DochodyPrzekazane
        {
            get;
            set;
        }
        /// <summary>
        /// Należności pozostałe
        /// </summary>
        public Nullable<decimal> NaleznosciPozostale
        {
            get;
            set;
        }
        /// <summary>
        /// Zaległości netto
        /// </summary>
        public Nullable<decimal> ZaleglosciNetto
        {
            get;
            set;
        }
        /// <summary>
        /// Nadpłaty
        /// </summary>
        public Nullable<decimal> Nadplaty
        {
            get;
            set;
        }
        /// <summary>
        /// Identyfikator dysponenta środków, dla którego przekazano rekordy na dane
        /// </summary>
        public Nullable<System.Guid> DysponentID
        {
            // DysponentID is nullable. When it is null, the Dysponent navigation has nothing to
            // load.
            get;
            set;
        }
        /// <summary>
        /// Urząd skarbowy
        /// </summary>
        public string UrzadSkarbowy
        {
            get;
            set;
        }
        public virtual DanaKontrolna DanaKontrolna
        {
            get;
            set;
        }
        /// <summary>
        /// Jednostka and Dysponent are two separate relations to the same Jednostka type. Each one
        /// follows its own key.
        /// </summary>
        public virtual Jednostka Jednostka
        {
            get;
            set;
        }
        public virtual Jednostka Dysponent
        {
            get;
            set;
        }
        /// <summary>
        /// Each classification navigation follows the matching ID above, and the Symbol string is
        /// stored beside it.
        /// </summary>
        public virtual Dzial Dzial
        {
            get;
            set;
        }
        public virtual Rozdzial Rozdzial
        {
            get;
            set;
        }
        public virtual Paragraf Paragraf
        {
            get;
            set;
        }
        public virtual FinansowanieParagrafu FinansowanieParagrafu
        {
            get;
            set;
        }
    }
}
