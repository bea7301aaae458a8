/*
 * Parses a SprawozdanieWierszPomoc XML string and appends each Komorka as a row of the shared
 * tabela field, then returns that table. An empty string skips parsing entirely. The exception
 * type caught in Importuj is swallowed, leaving whatever rows were added before it was raised.
 */
using System.Data;
using System.IO;

using System.Xml;
using XSWP = Model.Administracja.Xml.SprawozdanieWierszPomoc_2_;


namespace Model.Administracja.Xml
{
    public class XmlSprawozdanieWierszPomocImporter : XmlSprawozdanieWierszPomocBase
    {
        public DataTable Importuj(string xml)
        {
            try
            {
                // Only string.Empty is skipped; null does not equal it and goes on to
                // ImportujDane.
                if (xml != string.Empty)
                {
                    ImportujDane(xml);
                }
            }
            catch (XmlPaczkaRegulKontrolnychException)
            {
            }
            return tabela;
        }

        #region Metody prywatne

        private void ImportujDane(string xml)
        {
            XSWP.XmlSprawozdanieWierszPomoc_2_Dokument dokument = new XSWP.XmlSprawozdanieWierszPomoc_2_Dokument();
            XSWP.XmlSprawozdanieWierszPomoc root = new XSWP.XmlSprawozdanieWierszPomoc(dokument.LoadFromString(xml));

            //wczytuję komórki i ich zawartość
            ImportujKomorki(root);
        }

        private XSWP.XmlSprawozdanieWierszPomoc WczytajPlik(XSWP.XmlSprawozdanieWierszPomoc_2_Dokument dokument, MemoryStream xmlStream)
        {
            XmlTextReader reader = null;
            reader = new XmlTextReader(xmlStream);
            try
            {
                //plik wczytany tylko po to, żeby wykryć tu ewentualną nieprawidłową strukturę
                XSWP.XmlSprawozdanieWierszPomoc_2_Dokument tymczasowy = dokument;
                new XSWP.XmlSprawozdanieWierszPomoc(tymczasowy.Load(reader));
                return new XSWP.XmlSprawozdanieWierszPomoc(dokument.Load(@"C:\SprawozdanieWierszPomocPrzyklad.xml"));
            }
            catch (XmlPaczkaRegulKontrolnychException e)
            {
                throw e;
            }
        }

        private void ImportujKomorki(XSWP.XmlSprawozdanieWierszPomoc root)
        {
            // Rows are appended without clearing tabela, so repeated calls on one instance
            // accumulate rows. Each row passes the number and content objects by position, so the
            // table's first column takes the number and the second the content. A document without
            // Komorki adds nothing.
            if (root.Komorki_CzyIstnieje())
                foreach (XSWP.XmlKomorka komorka in root.Komorki.Komorka_Kolekcja)
                    tabela.Rows.Add(new object[] { komorka.Numer, komorka.Tresc });   
        }

        #endregion
    }
}
