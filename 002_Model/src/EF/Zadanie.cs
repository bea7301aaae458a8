/*
 * A task owned by the required unit pair jst_ID and jst_ConstID, with the optional pair JO_jst_ID
 * and JO_jst_ConstID. It has a required Typ_slo_ID, runs from RokOd to an optional RokDo, and
 * carries an optional total value and closing year, optional programme and classification keys,
 * and the Wyst flags.
 */
using System;

namespace Model.EF
{
    public class Zadanie
    {
        public System.Guid ID { get; set; }
        public string Nazwa { get; set; }
        public string Symbol { get; set; }
        public string Opis { get; set; }
        public string Osoba { get; set; }
        public Nullable<System.Guid> JO_jst_ID { get; set; }
        public Nullable<System.Guid> JO_jst_ConstID { get; set; }
        public System.Guid jst_ID { get; set; }
        public System.Guid jst_ConstID { get; set; }
        public Nullable<System.Guid> Program_pro_ID { get; set; }
        public Nullable<System.Guid> KlasyfUE_Program_pw_ID { get; set; }
        public Nullable<System.Guid> KlasyfUE_Priorytet_pw_ID { get; set; }
        public Nullable<System.Guid> KlasyfUE_Dzialanie_pw_ID { get; set; }
        public Nullable<System.Guid> KlasyfUE_Schemat_pw_ID { get; set; }
        /// <summary>
        /// WystZU is a plain bool, while WystWPI and WystZI are nullable, so only those two can be
        /// unset.
        /// </summary>
        public Nullable<bool> WystWPI { get; set; }
        public Nullable<bool> WystZI { get; set; }
        public bool WystZU { get; set; }
        public Nullable<decimal> WartoscCalkowita { get; set; }
        public int RokOd { get; set; }
        /// <summary>
        /// A null RokDo leaves the task with no end year.
        /// </summary>
        public Nullable<int> RokDo { get; set; }
        public System.Guid Typ_slo_ID { get; set; }
        /// <summary>
        /// Classification is kept twice, as keys (dz_ID, roz_ID, par_ID, fp_ID) and as strings
        /// (dzial, rozdzial, paragraf, finpar), and nothing here keeps each pair in step.
        /// </summary>
        public Nullable<System.Guid> dz_ID { get; set; }
        public string dzial { get; set; }
        public Nullable<System.Guid> roz_ID { get; set; }
        public string rozdzial { get; set; }
        public Nullable<System.Guid> par_ID { get; set; }
        public string paragraf { get; set; }
        public Nullable<System.Guid> fp_ID { get; set; }
        public string finpar { get; set; }
        public Nullable<System.Guid> PoziomSystemu_slo_ID { get; set; }
        public Nullable<System.Guid> pds_ID { get; set; }
        public Nullable<int> RokZamkniecia { get; set; }
    
        public virtual Jednostka ad_Jednostka { get; set; }
        public virtual Jednostka ad_Jednostka1 { get; set; }
        public virtual PozycjaSlownika ad_Slownik { get; set; }
        public virtual Przedsiewziecie uch_Przedsiewziecie { get; set; }
    }
}
