/*
 * Gives ten constant name strings prefixed "kkp_": an identifier, a name ending in the text of
 * ad_KombinacjaKlasyfikacji.ID, the Dzial, Rozdzial, Paragraf, Finansowanie and Grupa names,
 * Atrybut and a date range. The getters are static and return literals.
 */
using Velletec.Module.DBWrapper.Reflection.DBDefaultValue;
using Velletec.Module.DBWrapper.Reflection.DBInsertProcedure;
using Velletec.Module.DBWrapper.Reflection.DBRelation;
using Velletec.Module.DBWrapper.Reflection.DBTable;
using Velletec.Module.DBWrapper.Reflection.DBUniqueIndex;
using Velletec.Module.DBWrapper.Reflection.Extension;
using Velletec.Module.DBWrapper.Resource;

namespace DBWrapper.NameFactory
{
    public class ad_KombinacjaKlasyfikacjiPozycja
    {
        /// <summary>
        /// The sole constructor is private, so the class is used only statically.
        /// </summary>
        private ad_KombinacjaKlasyfikacjiPozycja()
        {

        }
        
        /// <summary>
        /// ID
        /// </summary>
        public static string ID
        {
            get { return "kkp_ID"; }
        }

        /// <summary>
        /// kk_ID
        /// </summary>
        public static string kk_ID
        {
            // The "kk_ID" suffix is the text of ad_KombinacjaKlasyfikacji.ID, written here as its
            // own literal.
            get { return "kkp_kk_ID"; }
        }

        /// <summary>
        /// Dzial
        /// </summary>
        public static string Dzial
        {
            // Dzial, Rozdzial and Paragraf match the plain names in ad_DanaKontrolnaPozycja, but
            // under "kkp_" rather than "dkp_".
            get { return "kkp_Dzial"; }
        }

        /// <summary>
        /// Rozdzial
        /// </summary>
        public static string Rozdzial
        {
            get { return "kkp_Rozdzial"; }
        }

        /// <summary>
        /// Paragraf
        /// </summary>
        public static string Paragraf
        {
            get { return "kkp_Paragraf"; }
        }

        /// <summary>
        /// Finansowanie
        /// </summary>
        public static string Finansowanie
        {
            // The full word Finansowanie is used here, where ad_DanaKontrolnaPozycja has FinPar.
            get { return "kkp_Finansowanie"; }
        }

        /// <summary>
        /// Grupa
        /// </summary>
        public static string Grupa
        {
            // "kkp_Grupa" is a plain name, not one ending in a group class's ID text.
            get { return "kkp_Grupa"; }
        }

        /// <summary>
        /// Atrybut
        /// </summary>
        public static string Atrybut
        {
            get { return "kkp_Atrybut"; }
        }

        /// <summary>
        /// DataOd
        /// </summary>
        public static string DataOd
        {
            get { return "kkp_DataOd"; }
        }

        /// <summary>
        /// DataDo
        /// </summary>
        public static string DataDo
        {
            get { return "kkp_DataDo"; }
        }
    }
}
