/*
 * One line of a Dokument. It holds a decimal Wartosc and places it in the classification through
 * Dzial, Rozdzial, Paragraf, FinPar and Grupa, each kept as a symbol string and, for all but
 * Grupa, as a nullable key beside it. Many optional keys tie the line to tasks, units, programmes,
 * priorities and financing. DokumentID is a non-nullable Guid, so every line names exactly one
 * owning Dokument, which the Dokument reference reaches.
 */
using System;

namespace Model.EF
{
    public class PozycjaDokumentu
    {
        public System.Guid ID { get; set; }
        public System.Guid DokumentID { get; set; }
        /// <summary>
        /// Each symbol is a separate string from its key, so a line can carry a symbol while its
        /// key is null, and the two can disagree unless callers keep them in step.
        /// </summary>
        public string DzialSymbol { get; set; }
        public Nullable<System.Guid> DzialID { get; set; }
        public string RozdzialSymbol { get; set; }
        public Nullable<System.Guid> RozdzialID { get; set; }
        public string ParagrafSymbol { get; set; }
        public Nullable<System.Guid> ParagrafID { get; set; }
        public string FinParSymbol { get; set; }
        public Nullable<System.Guid> FinParID { get; set; }
        public Nullable<System.Guid> ZadanieID { get; set; }
        public Nullable<System.Guid> GrupaID { get; set; }
        public Nullable<System.Guid> TypID { get; set; }
        public Nullable<System.Guid> FinansowanieID { get; set; }
        public Nullable<System.Guid> CzescID { get; set; }
        public int Kolejnosc { get; set; }
        /// <summary>
        /// Wartosc is a non-nullable decimal, so a line with no amount entered holds 0.
        /// </summary>
        public decimal Wartosc { get; set; }
        public long Atrybut { get; set; }
        public string UwagaJst { get; set; }
        public string UwagaRio { get; set; }
        public Nullable<System.Guid> JednostkaID { get; set; }
        public Nullable<System.Guid> JednostkaConstID { get; set; }
        /// <summary>
        /// Both years are optional ints, and nothing in this class checks that RokRozpoczecia is
        /// not after RokZakonczenia.
        /// </summary>
        public Nullable<int> RokRozpoczecia { get; set; }
        public Nullable<int> RokZakonczenia { get; set; }
        public Nullable<System.Guid> ObszarInterwencjiID { get; set; }
        public Nullable<System.Guid> ProgramID { get; set; }
        public Nullable<System.Guid> PriorytetID { get; set; }
        public Nullable<System.Guid> DzialanieID { get; set; }
        public Nullable<System.Guid> TypPozycjiPlanuJPBID { get; set; }
        public long Szczegolowosc { get; set; }
        public string GrupaSymbol { get; set; }
        public Nullable<System.Guid> ZrodloFinansowaniaInwestycjiID { get; set; }
        public Nullable<System.Guid> GrupaRozpID { get; set; }
        public string GrupaRozpSymbol { get; set; }
    
        /// <summary>
        /// The reference properties are virtual, so a derived type can override them.
        /// </summary>
        public virtual Dzial Dzial { get; set; }
        public virtual FinansowanieParagrafu FinansowanieParagrafu { get; set; }
        public virtual Paragraf Paragraf { get; set; }
        public virtual Rozdzial Rozdzial { get; set; }
        public virtual PozycjaSlownika Typ { get; set; }
        public virtual Dokument Dokument { get; set; }
        /// <summary>
        /// Two references to GrupaParagrafow sit beside the two group keys GrupaID and GrupaRozpID,
        /// and only the suffix 1 tells the references apart.
        /// </summary>
        public virtual GrupaParagrafow ad_GrupaParagrafow { get; set; }
        public virtual GrupaParagrafow ad_GrupaParagrafow1 { get; set; }
    }
}
