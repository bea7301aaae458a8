/*
 * A result row with a report key, its unit key pair, the DysponentDotacji unit key and the
 * RodzajZadania key. Every column is nullable, so missing values arrive as null.
 */
using System;

namespace Model.EF
{
    public class sb_ListaSprawozdanWgDatyIPotw_Result
    {
        public Nullable<System.Guid> spr_ID { get; set; }
        public Nullable<System.Guid> spr_jst_ConstID { get; set; }
        public Nullable<System.Guid> spr_jst_ID { get; set; }
        public Nullable<System.Guid> spr_DysponentDotacji_jst_ID { get; set; }
        public Nullable<System.Guid> spr_RodzajZadania_slo_ID { get; set; }
    }
}
