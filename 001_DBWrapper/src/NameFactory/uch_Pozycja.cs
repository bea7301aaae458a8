/*
 * Returns the uch_Pozycja column names from static getters, each a fixed literal, for code that
 * builds queries or reads result rows for this table.
 */
namespace DBWrapper.NameFactory
{
    /// <summary>
    /// Column names of the uch_Pozycja table: "poz_" columns and the amounts before and after the change.
    /// </summary>
    public class uch_Pozycja
    {
        private uch_Pozycja()
        {
        }

        public static string Atrybut
        {
            get { return "poz_Atrybut"; }
        }

        public static string Czesc_slo_ID
        {
            get { return "poz_Czesc_slo_ID"; }
        }

        /// <summary>
        /// Dzial, Rozdzial and Paragraf return "poz_Dzial", "poz_Rozdzial" and "poz_Paragraf",
        /// which are separate from the ID columns dz_ID, roz_ID and par_ID further down, so pick
        /// the one the query stores.
        /// </summary>
        public static string Dzial
        {
            get { return "poz_Dzial"; }
        }

        public static string FinPar
        {
            get { return "poz_FinPar"; }
        }

        public static string Finansowanie_slo_ID
        {
            get { return "poz_Finansowanie_slo_ID"; }
        }

        public static string Grupa
        {
            get { return "poz_Grupa"; }
        }

        public static string GrupaRozp
        {
            get { return "poz_GrupaRozp"; }
        }

        public static string ID
        {
            get { return "poz_ID"; }
        }

        public static string Kolejnosc
        {
            get { return "poz_Kolejnosc"; }
        }

        public static string Paragraf
        {
            get { return "poz_Paragraf"; }
        }

        /// <summary>
        /// PoZmianie returns "PoZmianie" with no "poz_" prefix, as do PrzedZmiana and
        /// WynikaZPoprzedniego, so code that forms a name by putting "poz_" before a property name
        /// would not match the values these three return.
        /// </summary>
        public static string PoZmianie
        {
            get { return "PoZmianie"; }
        }

        public static string PrzedZmiana
        {
            get { return "PrzedZmiana"; }
        }

        public static string Rozdzial
        {
            get { return "poz_Rozdzial"; }
        }

        public static string Szczegolowosc
        {
            get { return "poz_Szczegolowosc"; }
        }

        public static string TypPozycjiPlanuJPB
        {
            get { return "poz_TypPozycjiPlanuJPB"; }
        }

        public static string Typ_slo_ID
        {
            get { return "poz_Typ_slo_ID"; }
        }

        public static string Wartosc
        {
            get { return "poz_Wartosc"; }
        }

        /// <summary>
        /// With no table prefix, "WynikaZPoprzedniego" can be ambiguous in a join if another joined
        /// source has a column of that name, unless it is qualified.
        /// </summary>
        public static string WynikaZPoprzedniego
        {
            get { return "WynikaZPoprzedniego"; }
        }

        public static string dz_ID
        {
            get { return "poz_dz_ID"; }
        }

        public static string fp_ID
        {
            get { return "poz_fp_ID"; }
        }

        public static string gp_ID
        {
            get { return "poz_gp_ID"; }
        }

        public static string gpr_ID
        {
            get { return "poz_gpr_ID"; }
        }

        public static string jst_ConstID
        {
            get { return "poz_jst_ConstID"; }
        }

        public static string jst_ID
        {
            get { return "poz_jst_ID"; }
        }

        public static string par_ID
        {
            get { return "poz_par_ID"; }
        }

        /// <summary>
        /// The value "poz_pl_ID" ends in "pl_ID", the value of uch_Plan.ID, so a text search for
        /// "pl_ID" also finds this column.
        /// </summary>
        public static string pl_ID
        {
            get { return "poz_pl_ID"; }
        }

        public static string roz_ID
        {
            get { return "poz_roz_ID"; }
        }

        public static string tyt_ID
        {
            get { return "poz_tyt_ID"; }
        }
    }
}
