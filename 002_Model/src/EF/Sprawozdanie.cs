/*
 * A report header. It has required keys to its type, unit pair, reporting period and status, plus
 * a version number, sending dates, remarks, signature flags and the exported XML bytes. Its rows
 * sit in separate collections by kind: Rb27S, Rb28S, Rb28Sd and RbZjo, plus Agregacje. Rb28S,
 * Rb28Sd and RbZjo rows point back through a required SprawozdanieID. Type, status, SymbolPozabud,
 * RodzajZadania, AgrJednostki and SymbolJop all resolve to PozycjaSlownika entries.
 */
using System;
using System.Collections.Generic;

namespace Model.EF
{
    public class Sprawozdanie
    {
        /// <summary>
        /// All five collections start empty, so rows of any kind can be attached to a new report
        /// before it is saved.
        /// </summary>
        public Sprawozdanie()
        {
            this.PozycjeRb27S = new HashSet<PozycjaRb27S>();
            this.PozycjeRb28S = new HashSet<PozycjaRb28S>();
            this.PozycjeRb28Sd = new HashSet<PozycjaRb28Sd>();
            this.PozycjeRbZjo = new HashSet<PozycjaRbZjo>();
            this.Agregacje = new HashSet<Agregacja>();
        }
    
        public System.Guid ID { get; set; }
        public System.Guid ConstID { get; set; }
        public System.Guid TypSprawozdaniaID { get; set; }
        public System.Guid JednostkaID { get; set; }
        public System.Guid JednostkaConstID { get; set; }
        public int Wersja { get; set; }
        public System.Guid OkresSprawozdawczyID { get; set; }
        public System.Guid StatusID { get; set; }
        /// <summary>
        /// StatusAtrybut is its own long next to StatusID. It is not read from the Status entry, so
        /// the two can differ unless callers copy one to the other.
        /// </summary>
        public long StatusAtrybut { get; set; }
        public Nullable<System.DateTime> DataSprawozdania { get; set; }
        public Nullable<System.DateTime> DataWyslaniaJST { get; set; }
        public Nullable<System.DateTime> DataWyslaniaRIO { get; set; }
        public string UwagaJST { get; set; }
        public string UwagaRIO { get; set; }
        public Nullable<System.Guid> SymbolPozabudID { get; set; }
        public Nullable<System.Guid> DzialID { get; set; }
        public Nullable<System.Guid> RozdzialID { get; set; }
        /// <summary>
        /// DysponentDotacjiID is optional, and the Dysponent reference is a second Jednostka beside
        /// the required Jednostka.
        /// </summary>
        public Nullable<System.Guid> DysponentDotacjiID { get; set; }
        public Nullable<System.Guid> RodzajZadaniaID { get; set; }
        public Nullable<System.Guid> AgrJednostkiID { get; set; }
        public string Znacznik { get; set; }
        public bool ZnacznikZweryfikowany { get; set; }
        public bool PodpisaneElektronicznie { get; set; }
        public Nullable<bool> PodpisWiazacyPrawnie { get; set; }
        /// <summary>
        /// The export is kept as a byte array, so reading it back as text needs an encoding chosen
        /// by the caller.
        /// </summary>
        public byte[] WyeksportowanyXml { get; set; }
        public Nullable<bool> UwagaWPozycjach { get; set; }
        public string OdpowiedzJST { get; set; }
        /// <summary>
        /// Trezor sending keeps a first date, a last date, a reference number, a status string and
        /// a flag for sending with a signature, while Gus keeps only a first and a last date.
        /// </summary>
        public Nullable<System.DateTime> DataWyslaniaTrezor { get; set; }
        /// <summary>
        /// DataWyslaniaDoRIO is a separate field from DataWyslaniaRIO, and setting one leaves the
        /// other unchanged.
        /// </summary>
        public Nullable<System.DateTime> DataWyslaniaDoRIO { get; set; }
        public string NrRefTrezor { get; set; }
        public string StatusTrezor { get; set; }
        public Nullable<System.DateTime> DataOstatniegoWyslaniaTrezor { get; set; }
        public Nullable<bool> TrezorWyslaneZPodpisem { get; set; }
        public Nullable<bool> DostepneGrupyParagrafow { get; set; }
        /// <summary>
        /// Potwierdzone is a plain bool, while flags such as Jednostkowe and PodpisyWSystemie are
        /// nullable, so for those null means unset rather than false.
        /// </summary>
        public bool Potwierdzone { get; set; }
        public Nullable<System.DateTime> DataLikwidacjiJednostki { get; set; }
        public Nullable<System.Guid> SymbolJopID { get; set; }
        public Nullable<bool> Jednostkowe { get; set; }
        public Nullable<bool> PodpisyWSystemie { get; set; }
        public Nullable<System.DateTime> DataZmUmiejscPodpisow { get; set; }
        public string ZmUmiejscPodpisowUzytkownik { get; set; }
        public Nullable<System.DateTime> DataWyslaniaGus { get; set; }
        public Nullable<System.DateTime> DataOstatniegoWyslaniaGus { get; set; }
    
        public virtual ICollection<PozycjaRb27S> PozycjeRb27S { get; set; }
        public virtual Jednostka Jednostka { get; set; }
        public virtual Jednostka Dysponent { get; set; }
        public virtual OkresSprawozdawczy OkresSprawozdawczy { get; set; }
        public virtual PozycjaSlownika TypSprawozdania { get; set; }
        public virtual PozycjaSlownika Status { get; set; }
        public virtual PozycjaSlownika SymbolPozabud { get; set; }
        public virtual PozycjaSlownika RodzajZadania { get; set; }
        public virtual PozycjaSlownika AgrJednostki { get; set; }
        public virtual ICollection<PozycjaRb28S> PozycjeRb28S { get; set; }
        public virtual ICollection<PozycjaRb28Sd> PozycjeRb28Sd { get; set; }
        /// <summary>
        /// ad_Dzial and ad_Rozdzial go with the optional DzialID and RozdzialID, so both can be
        /// absent.
        /// </summary>
        public virtual Dzial ad_Dzial { get; set; }
        public virtual Rozdzial ad_Rozdzial { get; set; }
        public virtual PozycjaSlownika SymbolJop { get; set; }
        public virtual ICollection<PozycjaRbZjo> PozycjeRbZjo { get; set; }
        public virtual ICollection<Agregacja> Agregacje { get; set; }
    }
}
