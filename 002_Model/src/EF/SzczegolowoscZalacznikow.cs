/*
 * Pairs a Nadkategoria entry with a Zalacznik entry and a long WypelnianeKolumny value. It is
 * optionally placed under one UkladDokumentowPlanistycznych, and a null key leaves it under none.
 */
using System;

namespace Model.EF
{
    public class SzczegolowoscZalacznikow
    {
        public System.Guid ID { get; set; }
        public Nullable<System.Guid> UkladDokumentowPlanistycznychID { get; set; }
        public System.Guid NadkategoriaID { get; set; }
        public System.Guid ZalacznikID { get; set; }
        public long WypelnianeKolumny { get; set; }
    
        public virtual PozycjaSlownika Nadkategoria { get; set; }
        public virtual UkladDokumentowPlanistycznych UkladDokumentowPlanistycznych { get; set; }
        public virtual PozycjaSlownika Zalacznik { get; set; }
    }
}
