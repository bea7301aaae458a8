namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the sb_RbZzu table, all with the "rbzzu_" prefix.
    /// </summary>
    public class sb_RbZzu
    {
        private sb_RbZzu()
        {
        }

        public static string BCzyUjeto_slo_ID
        {
            get { return "rbzzu_BCzyUjeto_slo_ID"; }
        }

        public static string BDK
        {
            get { return "rbzzu_BDK"; }
        }

        public static string BDP
        {
            get { return "rbzzu_BDP"; }
        }

        public static string BDZ
        {
            get { return "rbzzu_BDZ"; }
        }

        public static string BWN
        {
            get { return "rbzzu_BWN"; }
        }

        public static string ICzyUjeto_slo_ID
        {
            get { return "rbzzu_ICzyUjeto_slo_ID"; }
        }

        /// <summary>
        /// ID sorts between ICzyUjeto_slo_ID and IDK in ordinal order, because "IC" comes before
        /// "ID", which comes before "IDK". Its value is "rbzzu_ID".
        /// </summary>
        public static string ID
        {
            get { return "rbzzu_ID"; }
        }

        public static string IDK
        {
            get { return "rbzzu_IDK"; }
        }

        public static string IDP
        {
            get { return "rbzzu_IDP"; }
        }

        public static string IDZ
        {
            get { return "rbzzu_IDZ"; }
        }

        public static string IWN
        {
            get { return "rbzzu_IWN"; }
        }

        public static string LP
        {
            get { return "rbzzu_LP"; }
        }

        public static string UwagaJST
        {
            get { return "rbzzu_UwagaJST"; }
        }

        public static string spr_ID
        {
            get { return "rbzzu_spr_ID"; }
        }
    }
}
