/*
 * Holds unit identifiers for XML serialization. PobierzZJST fills the fields from a Jednostka by
 * cutting its KodGus into fixed segments and copying the IDs, MSWiA code and name. Every field is
 * marked IsNullable, so a null field is written as an xsi:nil element rather than omitted.
 */
using System.Xml;
using DBWrapper.Administracja;
using Model.Administracja;
using System.Xml.Serialization;
namespace Model.Common
{
    public class SerializatorDaneJST
    {
        [XmlElement(IsNullable=true)]
        public string Nazwa;

        [XmlElement(IsNullable = true)]
        public string WK; 
        [XmlElement(IsNullable = true)]
        public string PK;
        [XmlElement(IsNullable = true)]
        public string GK;
        [XmlElement(IsNullable = true)]
        public string GT;
        [XmlElement(IsNullable = true)]
        public string PT;
        [XmlElement(IsNullable = true)]
        public string KOD_MSWIA;
        [XmlElement(IsNullable = true)]
        public string JST_ID;
        [XmlElement(IsNullable = true)]
        public string JST_CONSTID;
        [XmlElement(IsNullable = true)]
        public string KOD_JEDNOSTKI;

        /// <summary>
        /// Each segment is set only if KodGus is long enough. For example, "1234567" gives WK "12",
        /// PK "34", GK "56" and GT "7"; with "1234" only WK and PK are set, and the others keep
        /// their earlier values (null on a fresh object).
        /// </summary>
        public void PobierzZJST(Model.Administracja.Jednostka jst)
        {
            if (jst.KodGus.Length >= 2)
                WK = jst.KodGus.Substring(0, 2); 

            if (jst.KodGus.Length >= 6)
                GK = jst.KodGus.Substring(4, 2); 
            
            if (jst.KodGus.Length >= 7)
                GT = jst.KodGus.Substring(6, 1);

            if (jst.KodGus.Length >= 4)
                PK = jst.KodGus.Substring(2, 2); 
            PT = "zaimplementowac"; 



            // Both IDs are stored as Guid strings, not Guid values.
            JST_CONSTID = jst.ConstID.ToString(); 
            JST_ID = jst.ID.ToString();
            KOD_JEDNOSTKI = "zaimplementowac";
            KOD_MSWIA = jst.KodMSWiA;
            Nazwa = jst.Nazwa; 
            
        }
         
    }
}
