/*
 * Turns a DataTable of numbered text cells into an XML string. Eksportuj hands the table to
 * EksportujDane, which stores it in the shared tabela field, builds a SprawozdanieWierszPomoc
 * root, adds one Komorka per row in row order and runs the schema check before serialising. The
 * exception type caught in Eksportuj yields null; any other error reaches the caller.
 */
using System;
using System.Data;

using System.Xml;
using XSWP = Model.Administracja.Xml.SprawozdanieWierszPomoc_2_;
using Model.Common.Altova;


namespace Model.Administracja.Xml
{
    public class XmlSprawozdanieWierszPomocEksporter : XmlSprawozdanieWierszPomocBase
    {
        public string Eksportuj(DataTable dane)
        {
            try
            {
                return EksportujDane(dane);
            }
            catch (XmlPaczkaSlownikowKlasyfikacjiBudzetowejException)
            {
                return null;
            }
        }



        #region Metody prywatne

        private string EksportujDane(DataTable dt)
        {
            tabela = dt;
            XSWP.XmlSprawozdanieWierszPomoc_2_Dokument dokumentXML = new XSWP.XmlSprawozdanieWierszPomoc_2_Dokument();
            XSWP.XmlSprawozdanieWierszPomoc root = new XSWP.XmlSprawozdanieWierszPomoc(dokumentXML, string.Empty, string.Empty, "SprawozdanieWierszPomoc");
            ExportujKomorki(root);
            SprawdzZgodnoscZeSchematem(dokumentXML);

            return dokumentXML.SaveToString(root);
        }

        private void ExportujKomorki(XSWP.XmlSprawozdanieWierszPomoc wlasciciel)
        {
            wlasciciel.Komorki_Dodaj(wlasciciel.Komorki_StworzNowyObiekt());

            foreach (DataRow row in tabela.Rows)
            {
                XSWP.XmlKomorka komorka = wlasciciel.Komorki.Komorka_StworzNowyObiekt();
                wlasciciel.Komorki.Komorka_Dodaj(komorka);
                // TabelaNumer and TabelaTresc name the columns read; a DBNull or non-numeric
                // number throws from Convert.ToInt32 and is not caught by Eksportuj.
                komorka.Numer_Dodaj(new SchemaInt(Convert.ToInt32(row[TabelaNumer])));
                komorka.Tresc_Dodaj(new SchemaString(row[TabelaTresc].ToString()));
            }
        }

        #endregion
    }
}
