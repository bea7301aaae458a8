/*
 * Describes one Paragraf row: symbol, text, notes, version, a DataOd–DataDo range, Atrybut and
 * Kategoria longs, a required RozporzadzenieID and an optional TypID. Navigation properties lead
 * to Rozporzadzenie, to a PozycjaSlownika Typ and to the PozycjaDokumentu rows in uch_Pozycja,
 * which the constructor creates empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.EF
{
    public class Paragraf
    {
        public Paragraf()
        {
            this.uch_Pozycja = new HashSet<PozycjaDokumentu>();
        }
        public System.Guid ID
        {
            get;
            set;
        }
        public System.Guid ConstID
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
        public System.Nullable<DateTime> DataDo
        {
            get;
            set;
        }
        /// <summary>
        /// Plain long, so an unset value reads 0; FinansowanieParagrafu uses a nullable long for
        /// the same property name.
        /// </summary>
        public long Atrybut
        {
            get;
            set;
        }
        public System.Guid RozporzadzenieID
        {
            get;
            set;
        }
        /// <summary>
        /// Nullable here, whereas FinansowanieParagrafu declares TypID as a non-nullable Guid, so a
        /// Paragraf may have no Typ at all.
        /// </summary>
        public Nullable<System.Guid> TypID
        {
            get;
            set;
        }
        public long Kategoria
        {
            get;
            set;
        }
        public long WystepujeWTypieJednostki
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
