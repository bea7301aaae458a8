/*
 * Returns constant name strings for a record kind whose names start with "blk_". Each getter
 * returns a literal, so results never change between calls and no state or ordering is involved.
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
    public class ad_Blokada
    {
        /// <summary>
        /// Private and the only constructor, which leaves the static properties as the sole way in.
        /// </summary>
        private ad_Blokada()
        {

        }
        
        /// <summary>
        /// ID
        /// </summary>
        public static string ID
        {
            get { return "blk_ID"; }
        }

        /// <summary>
        /// UzytkownikId
        /// </summary>

        public static string UzytkownikID
        {
            // The returned text is "blk_usr_ID" and is not built from the property name
            // UzytkownikID, so search by the string when tracing uses.
            get { return "blk_usr_ID"; }
        }

        /// <summary>
        /// DataUstawienia
        /// </summary>
        public static string DataUstawienia
        {
            get { return "blk_DataUstawienia"; }
        }

        /// <summary>
        /// BlokadaLogowania
        /// </summary>
        public static string BlokadaLogowania
        {
            get { return "blk_BlokadaLogowania"; }
        }

        /// <summary>
        /// SprawozdanieID
        /// </summary>
        public static string SprawozdanieID
        {
            // This name, DokumentID and ZalacznikID all use a short suffix (spr, dok, zal) rather
            // than the property name, as in "blk_spr_ID".
            get { return "blk_spr_ID"; }
        }

        /// <summary>
        /// DokumentID
        /// </summary>
        public static string DokumentID
        {
            get { return "blk_dok_ID"; }
        }

        /// <summary>
        /// ZalacznikID
        /// </summary>
        public static string ZalacznikID
        {
            get { return "blk_zal_ID"; }
        }

        /// <summary>
        /// ZalacznikiSum
        /// </summary>
        public static string ZalacznikiSum
        {
            // Unlike its neighbours, this name is lowercase after the prefix and does not echo the
            // property name ZalacznikiSum.
            get { return "blk_pl_zalaczniki"; }
        }
    }
}
