namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Element podpisu wg standardu .xades 
    /// (za wyjątkiem pola data - ktore jest dodane pomocniczo - patrz uwaga)
    /// Zawiera nazwy pól w tabeli kcu_PodpisXades w ktorej przechowywane są elementy podpisu xades
    /// </summary>
    public class ad_PodpisXades
    {
        /// <summary>
        /// Konstruktor asekuracyjny
        /// </summary>
        private ad_PodpisXades() { }

        /// <summary>
        /// ID rekordu w tabeli
        /// </summary>
        public static string ID { get { return "pxs_ID"; } }

        /// <summary>
        /// Data podpisania dokumentu
        /// Nie jest polem standardu .xades 
        /// </summary>
        public static string Data { get { return "pxs_Data"; } }

        /// <summary>
        /// FK do sprawozdania, ktorego dotyczy element podpisu
        /// </summary>
        public static string Sprawozdanie_spr_ID { get { return "pxs_Sprawozdanie_spr_ID"; } }

        /// <summary>
        /// FK do planu, ktorego dotyczy element podpisu
        /// </summary>
        public static string Plan_pl_ID { get { return "pxs_Plan_pl_ID"; } }

        /// <summary>
        /// Pole z Xades element SubjectShort
        /// </summary>
        public static string SubjectShort { get { return "pxs_SubjectShort"; } }

        /// <summary>
        /// Pole z Xades element ExpiryDate
        /// </summary>
        public static string ExpiryDate { get { return "pxs_ExpiryDate"; } }

        /// <summary>
        /// Pole z Xades element Valid
        /// </summary>
        public static string Valid { get { return "pxs_Valid"; } }

        /// <summary>
        /// Pole z Xades element Role
        /// </summary>
        public static string Role_slo_ID { get { return "pxs_Role_slo_ID"; } }

        /// <summary>
        /// Pole z Xades element Qualified
        /// </summary>
        public static string Qualified { get { return "pxs_Qualified"; } }

        /// <summary>
        /// Pole z Xades element SignDate
        /// </summary>
        public static string SignDate { get { return "pxs_SignDate"; } }

        /// <summary>
        /// Pole z Xades element Rejection
        /// </summary>
        public static string Rejection { get { return "pxs_Rejection"; } }

        /// <summary>
        /// Data weryfikacji podpisu
        /// </summary>
        public static string VerificationData { get { return "pxs_VerificationData"; } }
    }
}
