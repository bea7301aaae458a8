/*
 * Describes one PozycjaRb27S row that belongs to a Sprawozdanie. For each of Dzial, Rozdzial,
 * Paragraf and FinPar it keeps a symbol string, an optional Guid and an Oryginalny string, plus
 * decimal amounts and two remark strings. Navigation properties lead to the Sprawozdanie and to a
 * Dzial, Rozdzial, Paragraf and FinansowanieParagrafu. There are two constructors: a public one
 * taking a DataTable and a protected parameterless one.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.EF
{
    public class PozycjaRb27S
    {
		public PozycjaRb27S(System.Data.DataTable datatable)
		{

		}

		/// <summary>
		/// Protected, so outside code cannot create an instance without a DataTable, while derived
		/// types and reflection-based creation can still use it.
		/// </summary>
		protected PozycjaRb27S()
		{
		}

		public System.Guid ID
        {
            get;
            set;
        }
        /// <summary>
        /// Non-nullable, unlike the four classification IDs below, so every row holds a
        /// Sprawozdanie key, even if that key is Guid.Empty.
        /// </summary>
        public System.Guid SprawozdanieID
        {
            get;
            set;
        }
        public string DzialSymbol
        {
            get;
            set;
        }
        /// <summary>
        /// Each classification keeps a symbol string and a nullable Guid side by side, so a row can
        /// hold a symbol with no resolved ID.
        /// </summary>
        public System.Nullable<System.Guid> DzialID
        {
            get;
            set;
        }
        public string RozdzialSymbol
        {
            get;
            set;
        }
        public System.Nullable<System.Guid> RozdzialID
        {
            get;
            set;
        }
        public string ParagrafSymbol
        {
            get;
            set;
        }
        public System.Nullable<System.Guid> ParagrafID
        {
            get;
            set;
        }
        public string FinParSymbol
        {
            get;
            set;
        }
        public System.Nullable<System.Guid> FinParID
        {
            get;
            set;
        }
        /// <summary>
        /// All amounts are non-nullable decimals, so an unset amount reads as 0 rather than null.
        /// This differs from PozycjaDanejKontrolnej, whose amounts are nullable.
        /// </summary>
        public decimal PL
        {
            get;
            set;
        }
        public decimal NA
        {
            get;
            set;
        }
        public decimal PO
        {
            get;
            set;
        }
        public decimal DW
        {
            get;
            set;
        }
        public decimal DO
        {
            get;
            set;
        }
        public decimal NO
        {
            get;
            set;
        }
        public decimal NZ
        {
            get;
            set;
        }
        public decimal NP
        {
            get;
            set;
        }
        public decimal SO
        {
            get;
            set;
        }
        public decimal SU
        {
            get;
            set;
        }
        public string UwagaJST
        {
            get;
            set;
        }
        public string UwagaRIO
        {
            get;
            set;
        }
        /// <summary>
        /// These strings are separate from the Symbol properties above, so a row can keep two
        /// different texts for each classification.
        /// </summary>
        public string DzialOryginalny
        {
            get;
            set;
        }
        public string RozdzialOryginalny
        {
            get;
            set;
        }
        public string ParagrafOryginalny
        {
            get;
            set;
        }
        public string FinParOryginalny
        {
            get;
            set;
        }
        public decimal SD
        {
            get;
            set;
        }
        public decimal UZ
        {
            get;
            set;
        }
        public decimal OT
        {
            get;
            set;
        }
        public virtual Sprawozdanie Sprawozdanie
        {
            get;
            set;
        }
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
