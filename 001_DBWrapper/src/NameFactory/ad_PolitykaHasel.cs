/*
 * Provides nineteen constant name strings prefixed "ph_". Each static getter returns a literal,
 * and the class holds no values of its own, so any limit or switch the names suggest is not
 * applied here.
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
    public class ad_PolitykaHasel
    {
        /// <summary>
        /// This is the only constructor and it is private, so access is purely static.
        /// </summary>
        private ad_PolitykaHasel()
        {

        }
        
        public static string ID
        {
            get { return "ph_ID"; }
        }

        public static string Domyslna
        {
            get { return "ph_Domyslna"; }
        }

        public static string Wymuszaj
        {
            get { return "ph_Wymuszaj"; }
        }

        /// <summary>
        /// One of three CzyGrupa names, with CzyGrupaBlokady and CzyGrupaZlozonosci further down;
        /// each is its own literal.
        /// </summary>
        public static string CzyGrupaHistorii
        {
            get { return "ph_CzyGrupaHistorii"; }
        }

        public static string DlugoscHistorii
        {
            get { return "ph_DlugoscHistorii"; }
        }

        /// <summary>
        /// MaksLiczbaDniWaznosc and MinLiczbaDniWaznosc below differ only in the Maks/Min start,
        /// and the literals keep that exact spelling.
        /// </summary>
        public static string MaksLiczbaDniWaznosc
        {
            get { return "ph_MaksLiczbaDniWaznosc"; }
        }

        public static string MinLiczbaDniWaznosc
        {
            get { return "ph_MinLiczbaDniWaznosc"; }
        }

        public static string MinDlugosc
        {
            get { return "ph_MinDlugosc"; }
        }

        public static string Zlozonosc
        {
            get { return "ph_Zlozonosc"; }
        }

        public static string CzyGrupaBlokady
        {
            get { return "ph_CzyGrupaBlokady"; }
        }

        public static string ProgBlokadyKonta
        {
            get { return "ph_ProgBlokadyKonta"; }
        }

        public static string BlokadaCzasowa
        {
            get { return "ph_BlokadaCzasowa"; }
        }

        public static string LiczbaMinutBlokadyKonta
        {
            get { return "ph_LiczbaMinutBlokadyKonta"; }
        }

        public static string CzyGrupaZlozonosci
        {
            get { return "ph_CzyGrupaZlozonosci"; }
        }

        /// <summary>
        /// An abbreviated name, returned as "ph_LiczbaMinutOpoznNieudLogowan" with no expansion.
        /// </summary>
        public static string LiczbaMinutOpoznNieudLogowan
        {
            get { return "ph_LiczbaMinutOpoznNieudLogowan"; }
        }

        /// <summary>
        /// The underscore inside the property name is kept in the string:
        /// "ph_CzyAktywna_LiczbaDniOstrzPrzedWygasnieciem".
        /// </summary>
        public static string CzyAktywna_LiczbaDniOstrzPrzedWygasnieciem
        {
            get { return "ph_CzyAktywna_LiczbaDniOstrzPrzedWygasnieciem"; }
        }

        /// <summary>
        /// This has the same words as the previous name without the "CzyAktywna_" part, so the two
        /// strings differ only by that fragment.
        /// </summary>
        public static string LiczbaDniOstrzPrzedWygasnieciem
        {
            get { return "ph_LiczbaDniOstrzPrzedWygasnieciem"; }
        }

        public static string BlokujTozsamoscLoginuiIHasla
        {
            get { return "ph_BlokujTozsamoscLoginuiIHasla"; }
        }

        public static string BlokujZawieranieHaslaWLoginie
        {
            // The last name; it returns "ph_BlokujZawieranieHaslaWLoginie" and does no checking of
            // any login or password.
            get { return "ph_BlokujZawieranieHaslaWLoginie"; }
        }
    }
}
