/*
 * Writes the supplementary-information dictionary held in ListaPozycjiUzupelnien.Tabela to an XML
 * file. EksportujDane builds the document in this order: version attribute, parent-unit ConstID
 * from the licence, then one Pozycja per table row. It validates and saves the document only when
 * there is at least one row. Failures surface as XmlPaczkaInformacjeUzupelniajaceException, which
 * Eksportuj logs and turns into false.
 */
#region

using System;
using System.Data;
using DBWrapper;
using Model.Common;
using Model.Administracja.Xml.PaczkaInformacjeUzupelniajace;

#endregion

namespace Model.Administracja.Xml
{
   public class XmlPaczkaInformacjeUzupelniajaceEksporter : XmlPaczkaInformacjeUzupelniajaceBase
   {
      public XmlPaczkaInformacjeUzupelniajaceEksporter(ListaPozycjiUzupelnien listaPozycjiUzupelnien)
         : base(listaPozycjiUzupelnien)
      {
      }

      /// <summary>
      /// Returns false only on XmlPaczkaInformacjeUzupelniajaceException; an empty list still
      /// returns true with no file written. Other exceptions pass on.
      /// </summary>
      public bool Eksportuj(string nazwaPliku, out int ile)
      {
         ile = 0;
         if (!OuterLogger) Logger = ListaPozycjiUzupelnien.UruchomLoggera();
         try
         {
            ile = EksportujDane(nazwaPliku);
         }
         catch (XmlPaczkaInformacjeUzupelniajaceException ex)
         {
            Logger.LogEvent(LogEventType.criticalError, ex.Message);
            Logger.LogEvent(LogEventType.criticalError, "Operacja zakończyła się nieprawidłowo.");
            if (!OuterLogger) Logger.FinishLogging();
            return false;
         }
         // With no rows, only the warning from EksportujPozycje is logged.
         if (ile > 0)
            Logger.LogEvent(LogEventType.success, "Operacja zakończyła się prawidłowo.");
         if(!OuterLogger) Logger.FinishLogging();
         return true;
      }

      private int EksportujDane(string nazwaPliku)
      {

         XmlPaczkaInformacjeUzupelniajaceDokument dokumentXML = new XmlPaczkaInformacjeUzupelniajaceDokument();

         XmlPaczkaInformacjeUzupelniajace2 root = new XmlPaczkaInformacjeUzupelniajace2(dokumentXML, string.Empty, string.Empty, "PaczkaInformacjeUzupelniajace");

         EksportujAtrybuty(root);

         EksportujDaneJednostkiMacierzystej(root);

         int iloscPozycji = EksportujPozycje(root);

         if (iloscPozycji > 0)
         {
            // Validation runs before Save, so a document that fails the XSD is never written.
            SprawdzZgodnoscZeSchematem(dokumentXML);
            Logger.LogEvent(LogEventType.info, "Zapis do pliku eksportowanych danych.");
            dokumentXML.Save(nazwaPliku, root);
         }

         return iloscPozycji;
      }

      private void EksportujAtrybuty(XmlPaczkaInformacjeUzupelniajace2 wlasciciel)
      {
         Logger.LogEvent(LogEventType.info, "Eksport wersji schematu.");
         wlasciciel.Wersja_Dodaj(new Common.Altova.SchemaString(WersjaSchematu.ToString()));
      }

      private int EksportujPozycje(XmlPaczkaInformacjeUzupelniajace2 wlasciciel)
      {
         // This count, taken before the loop, is the number returned and reported through
         // Eksportuj's out parameter.
         int iloscPozycji = ListaPozycjiUzupelnien.Tabela.Rows.Count;
         if (iloscPozycji == 0)
         {
            Logger.LogEvent(LogEventType.warning, "Brak danych do eksportu.");
            return 0;
         }
         foreach (DataRow dr in ListaPozycjiUzupelnien.Tabela.Rows)
         {
            // Each row is reloaded as a PozycjaUzupelnien by its ID, and the written values come
            // from that object rather than from the table row.
            PozycjaUzupelnien pozycjaUzup = new PozycjaUzupelnien((Guid) dr[NameFactory.ad_SlownikUzupelnien.ID]);
            XmlPozycja xmlPozycja = wlasciciel.Pozycja_StworzNowyObiekt();

            xmlPozycja.ID_Dodaj(new XmlIdentyfikator(pozycjaUzup.ID.ToString()));
            xmlPozycja.Symbol_Dodaj(new XmlSymbol(pozycjaUzup.Symbol.ToString()));
            xmlPozycja.Opis_Dodaj(new XmlOpis(pozycjaUzup.Opis.ToString()));
            wlasciciel.Pozycja_Dodaj(xmlPozycja);
         }
         return iloscPozycji;
      }

      private void EksportujDaneJednostkiMacierzystej(XmlPaczkaInformacjeUzupelniajace2 wlasciciel)
      {
         XmlJednostkaMacierzysta xmlJednostkaMacierzysta = wlasciciel.JednostkaMacierzysta_StworzNowyObiekt();
         xmlJednostkaMacierzysta.ConstID_Dodaj(new XmlIdentyfikator(Licencja.Instance.ConstID.ToString()));
         wlasciciel.JednostkaMacierzysta_Dodaj(xmlJednostkaMacierzysta);
      }
   }
}
