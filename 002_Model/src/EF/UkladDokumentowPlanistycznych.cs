/*
 * Settings of a Jednostka for planning documents, in force from DataOd to an optional DataDo. They
 * include flags for full detail in resolutions, system groups and groups in financial plans, plus
 * an optional level entry and layout type entry. The record owns its attachment detail rows and
 * its related Dokument rows.
 */
using System;
using System.Collections.Generic;

namespace Model.EF
{
    public class UkladDokumentowPlanistycznych
    {
        /// <summary>
        /// Both collections start empty, so detail rows and documents can be added to a new
        /// instance directly.
        /// </summary>
        public UkladDokumentowPlanistycznych()
        {
            this.SzczegolowoscZalacznikow = new HashSet<SzczegolowoscZalacznikow>();
            this.uch_Plan = new HashSet<Dokument>();
        }
    
        public System.Guid ID { get; set; }
        public System.Guid JednostkaID { get; set; }
        public System.Guid JednostkaConstID { get; set; }
        public System.DateTime DataOd { get; set; }
        public Nullable<System.DateTime> DataDo { get; set; }
        public bool UchwalyPelnaSzczegolowosc { get; set; }
        public bool UzyjGrupSystemowych { get; set; }
        public Nullable<System.Guid> PoziomSystemuID { get; set; }
        public Nullable<System.Guid> TypUkladuDokPlanistycznychID { get; set; }
        public bool GrupyWPlanachFinansowych { get; set; }
    
        public virtual ICollection<SzczegolowoscZalacznikow> SzczegolowoscZalacznikow { get; set; }
        public virtual Jednostka Jednostka { get; set; }
        public virtual PozycjaSlownika PoziomSystemu { get; set; }
        public virtual PozycjaSlownika TypUkladuDokumentow { get; set; }
        public virtual ICollection<Dokument> uch_Plan { get; set; }
    }
}
