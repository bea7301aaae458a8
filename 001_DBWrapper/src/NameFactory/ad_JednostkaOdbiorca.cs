/*
 * Gives three constant name strings prefixed "jo_", two of which end in the text of
 * ad_Jednostka.ConstID.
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
    public class ad_JednostkaOdbiorca
    {
        /// <summary>
        /// This is the only constructor and it is private, so there are no instances.
        /// </summary>
        private ad_JednostkaOdbiorca()
        {

        }
        
        /// <summary>
        /// ID
        /// </summary>
        public static string ID
        {
            // "jo_ID" is the one name here that does not end in another class's identifier text.
            get { return "jo_ID"; }
        }

        public static string Jednostka_jst_ConstID
        {
            // Two names end in "jst_ConstID", distinguished by the Jednostka_ and Odbiorca_ parts
            // in front.
            get { return "jo_Jednostka_jst_ConstID"; }
        }

        public static string Odbiorca_jst_ConstID
        {
            get { return "jo_Odbiorca_jst_ConstID"; }
        }

    }
}
