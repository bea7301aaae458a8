/*
 * Records a range for one jst_ConstID that runs from RokOd with OkresOd_slo_ID to RokDo with
 * OkresDo_slo_ID. The end year and end period are both nullable, so the range can stay open at the
 * end.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.EF
{
    public class OkresyRachunku
    {
        public System.Guid ID
        {
            get;
            set;
        }
        public System.Guid jst_ConstID
        {
            get;
            set;
        }
        public int RokOd
        {
            get;
            set;
        }
        public System.Guid OkresOd_slo_ID
        {
            get;
            set;
        }
        public System.Nullable<int> RokDo
        {
            get;
            set;
        }
        public System.Nullable<System.Guid> OkresDo_slo_ID
        {
            get;
            set;
        }
    }
}
