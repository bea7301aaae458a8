/*
 * A Rozporzadzenie with its DziennikUstaw text, adoption and entry dates, a status taken from the
 * dictionary through StatusID, the subject and the issuing body. It owns the Dzial, Rozdzial,
 * Paragraf and FinansowanieParagrafu entries in four collections.
 */
using System;
using System.Collections.Generic;

namespace Model.EF
{
    public class Rozporzadzenie
    {
        /// <summary>
        /// All four collections start empty, so a new record can receive entries before it is
        /// saved.
        /// </summary>
        public Rozporzadzenie()
        {
            this.Dzialy = new HashSet<Dzial>();
            this.Rozdzialy = new HashSet<Rozdzial>();
            this.FinansowaniaParagrafu = new HashSet<FinansowanieParagrafu>();
            this.Paragrafy = new HashSet<Paragraf>();
        }
    
        public System.Guid ID { get; set; }
        public string DziennikUstaw { get; set; }
        public System.DateTime DataPodjecia { get; set; }
        public System.DateTime DataWejscia { get; set; }
        public System.Guid StatusID { get; set; }
        public string WSprawie { get; set; }
        public string OrganPodejmujacy { get; set; }
    
        public virtual ICollection<Dzial> Dzialy { get; set; }
        public virtual ICollection<Rozdzial> Rozdzialy { get; set; }
        public virtual ICollection<FinansowanieParagrafu> FinansowaniaParagrafu { get; set; }
        public virtual ICollection<Paragraf> Paragrafy { get; set; }
        public virtual PozycjaSlownika Status { get; set; }
    }
}
