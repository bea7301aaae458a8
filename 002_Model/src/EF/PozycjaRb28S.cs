/*
 * One row of an Rb28S report. It holds classification by Dzial, Rozdzial, Paragraf, FinPar and
 * Grupa, each as a symbol and an optional key, plus nine amount columns and JST and RIO remarks.
 * SprawozdanieID is required, so each row belongs to one Sprawozdanie.
 */
using System;

namespace Model.EF
{
    public class PozycjaRb28S
    {
        public System.Guid ID { get; set; }
        public System.Guid SprawozdanieID { get; set; }
        public string DzialSymbol { get; set; }
        public Nullable<System.Guid> DzialID { get; set; }
        public string RozdzialSymbol { get; set; }
        public Nullable<System.Guid> RozdzialID { get; set; }
        public string ParagrafSymbol { get; set; }
        public Nullable<System.Guid> ParagrafID { get; set; }
        public string FinParSymbol { get; set; }
        public Nullable<System.Guid> FinParID { get; set; }
        /// <summary>
        /// All nine amount columns (PL, ZA, WW, ZO, ZW, WN, LU, RB, WFS) are non-nullable decimals,
        /// so an unfilled cell reads as 0 rather than as missing.
        /// </summary>
        public decimal PL { get; set; }
        public decimal ZA { get; set; }
        public decimal WW { get; set; }
        public decimal ZO { get; set; }
        public decimal ZW { get; set; }
        public decimal WN { get; set; }
        public string UwagaJST { get; set; }
        public string UwagaRIO { get; set; }
        /// <summary>
        /// The Oryginalny strings are separate from the Symbol strings, so a row can keep a second
        /// value of each level that differs from the linked one.
        /// </summary>
        public string DzialOryginalny { get; set; }
        public string RozdzialOryginalny { get; set; }
        public string ParagrafOryginalny { get; set; }
        public string FinParOryginalny { get; set; }
        public decimal LU { get; set; }
        public decimal RB { get; set; }
        public decimal WFS { get; set; }
        public Nullable<System.Guid> GrupaID { get; set; }
        public string GrupaSymbol { get; set; }
    
        public virtual Sprawozdanie Sprawozdanie { get; set; }
        public virtual Dzial Dzial { get; set; }
        public virtual Rozdzial Rozdzial { get; set; }
        public virtual Paragraf Paragraf { get; set; }
        public virtual FinansowanieParagrafu FinansowanieParagrafu { get; set; }
        public virtual GrupaParagrafow ad_GrupaParagrafow { get; set; }
    }
}
