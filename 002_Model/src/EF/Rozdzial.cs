/*
 * A Rozdzial with a symbol, text, remarks, a version number, dates from DataOd to an optional
 * DataDo, the symbol of its Dzial as plain text and a required RozporzadzenieID. Document lines
 * refer back to it through uch_Pozycja.
 */
using System;
using System.Collections.Generic;

namespace Model.EF
{
    public class Rozdzial
    {
        /// <summary>
        /// uch_Pozycja starts empty, so lines can be attached without a null check.
        /// </summary>
        public Rozdzial()
        {
            this.uch_Pozycja = new HashSet<PozycjaDokumentu>();
        }
    
        public System.Guid ID { get; set; }
        public System.Guid ConstID { get; set; }
        public string Symbol { get; set; }
        public string Tekst { get; set; }
        public string Uwagi { get; set; }
        public int Wersja { get; set; }
        public System.DateTime DataOd { get; set; }
        public Nullable<System.DateTime> DataDo { get; set; }
        public string SymbolDzialu { get; set; }
        public System.Guid RozporzadzenieID { get; set; }
        public long Atrybut { get; set; }
        public long WystepujeWTypieJednostki { get; set; }
    
        public virtual Rozporzadzenie Rozporzadzenie { get; set; }
        public virtual ICollection<PozycjaDokumentu> uch_Pozycja { get; set; }
    }
}
