/*
 * A Przedsiewziecie is owned by the required unit pair jst_ID and jst_ConstID, and can have the
 * optional pair JO_jst_ID and JO_jst_ConstID. It spans RokOd to RokDo, with an optional Limit and
 * closing year, and groups Zadanie rows in uch_Zadanie.
 */
using System;
using System.Collections.Generic;

namespace Model.EF
{
    public class Przedsiewziecie
    {
        /// <summary>
        /// uch_Zadanie starts empty, so tasks can be added to a new instance at once.
        /// </summary>
        public Przedsiewziecie()
        {
            this.uch_Zadanie = new HashSet<Zadanie>();
        }
    
        public System.Guid ID { get; set; }
        public string Nazwa { get; set; }
        public System.Guid KategoriaID { get; set; }
        public string Cel { get; set; }
        public string Opis { get; set; }
        public System.Guid jst_ID { get; set; }
        public System.Guid jst_ConstID { get; set; }
        public int RokOd { get; set; }
        public int RokDo { get; set; }
        public Nullable<decimal> Limit { get; set; }
        public Nullable<System.Guid> JO_jst_ID { get; set; }
        public Nullable<System.Guid> JO_jst_ConstID { get; set; }
        public string Symbol { get; set; }
        public Nullable<System.DateTime> DataUtworzenia { get; set; }
        public Nullable<System.DateTime> DataOstAktualizacji { get; set; }
        public Nullable<int> RokZamkniecia { get; set; }
    
        /// <summary>
        /// There are two Jednostka references, as there are two unit key pairs, one required and
        /// one optional.
        /// </summary>
        public virtual Jednostka ad_Jednostka { get; set; }
        public virtual Jednostka ad_Jednostka1 { get; set; }
        public virtual ICollection<Zadanie> uch_Zadanie { get; set; }
    }
}
