/*
 * A dictionary entry under SlownikID, with a code, a name, an order, a long WartoscBitowa, two
 * long attributes and dates from DataOd to an optional DataDo. PozycjaNadrzednaID can point to a
 * parent entry. Reports, tasks and configuration rows refer back to it through its collections.
 */
using System;
using System.Collections.Generic;

namespace Model.EF
{
    public class PozycjaSlownika
    {
        /// <summary>
        /// Every collection starts as an empty HashSet, so related rows can be added to a new entry
        /// without a null check.
        /// </summary>
        public PozycjaSlownika()
        {
            this.sb_Sprawozdanie5 = new HashSet<Sprawozdanie>();
            this.uch_Zadanie = new HashSet<Zadanie>();
            this.ad_SprawozdanieRok = new HashSet<KonfiguracjaSprawozdanieRok>();
        }
    
        public System.Guid ID { get; set; }
        public System.Guid SlownikID { get; set; }
        public string Kod { get; set; }
        public long WartoscBitowa { get; set; }
        public string Nazwa { get; set; }
        public int Kolejnosc { get; set; }
        public System.DateTime DataOd { get; set; }
        public Nullable<System.DateTime> DataDo { get; set; }
        public long Atrybut { get; set; }
        public long Atrybut2 { get; set; }
        /// <summary>
        /// A null PozycjaNadrzednaID leaves the entry without a parent.
        /// </summary>
        public Nullable<System.Guid> PozycjaNadrzednaID { get; set; }
        public string LiczbaMnoga { get; set; }
        public string NazwaIkonki { get; set; }
        public string Tag { get; set; }
        public string Opis { get; set; }
    
        public virtual ICollection<Sprawozdanie> sb_Sprawozdanie5 { get; set; }
        public virtual ICollection<Zadanie> uch_Zadanie { get; set; }
        public virtual ICollection<KonfiguracjaSprawozdanieRok> ad_SprawozdanieRok { get; set; }
    }
}
