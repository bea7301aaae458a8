/*
 * Describes one FinansowanieParagrafu row with its Symbol and Tekst, a Wersja number, a
 * DataOd–DataDo range and several Guid keys. Navigation properties lead to a Rozporzadzenie, to a
 * PozycjaSlownika named Typ and to the PozycjaDokumentu rows in uch_Pozycja. The constructor only
 * creates that collection, so a new instance can take added items before any data is loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.EF
{
    public class FinansowanieParagrafu
    {
        public FinansowanieParagrafu()
        {
            this.uch_Pozycja = new HashSet<PozycjaDokumentu>();
        }
        public System.Guid ID
        {
            get;
            set;
        }
        public string Symbol
        {
            get;
            set;
        }
        public string Tekst
        {
            get;
            set;
        }
        public string Uwagi
        {
            get;
            set;
        }
        public int Wersja
        {
            get;
            set;
        }
        public System.DateTime DataOd
        {
            get;
            set;
        }
        /// <summary>
        /// Nullable, unlike DataOd, so a row can carry a start date with no end date.
        /// </summary>
        public System.Nullable<DateTime> DataDo
        {
            get;
            set;
        }
        /// <summary>
        /// Nullable long here, while Paragraf and GrupaParagrafow declare Atrybut as a plain long,
        /// so shared code must handle null for this type.
        /// </summary>
        public System.Nullable<long> Atrybut
        {
            get;
            set;
        }
        public System.Guid RozporzadzenieID
        {
            get;
            set;
        }
        public System.Guid TypID
        {
            get;
            set;
        }
        public long WystepujeWTypieJednostki
        {
            get;
            set;
        }
        public long WartoscBitowa
        {
            get;
            set;
        }
        public System.Guid ConstID
        {
            get;
            set;
        }
        public virtual Rozporzadzenie Rozporzadzenie
        {
            get;
            set;
        }
        public virtual PozycjaSlownika Typ
        {
            get;
            set;
        }
        public virtual ICollection<PozycjaDokumentu> uch_Pozycja
        {
            get;
            set;
        }
    }
}
