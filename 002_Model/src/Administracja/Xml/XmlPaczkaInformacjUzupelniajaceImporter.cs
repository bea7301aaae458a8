/*
 * Imports supplementary-information dictionary entries from an XML file into the database for the
 * current licence's unit. Importuj runs the steps in order: load, XSD validation, schema-version
 * check, then insert entry by entry. It turns any XmlPaczkaInformacjeUzupelniajaceException raised
 * by those steps into a logged failure and a false result. A one-row staging table carries each
 * entry to DBSlownikUzupelnien.Dodaj.
 */
#region

using System;
using System.Data;
using DBWrapper;
using DBWrapper.Administracja;
using Model.Common;
using Model.Administracja.Xml.PaczkaInformacjeUzupelniajace;

#endregion

namespace Model.Administracja.Xml
{
    internal class XmlPaczkaInformacjUzupelniajaceImporter : XmlPaczkaInformacjeUzupelniajaceBase
   {
      /// <summary>
      /// Columns are added by name only, so all five hold strings. The table holds at most one row
      /// at a time.
      /// </summary>
      private DataTable dt;

      public XmlPaczkaInformacjUzupelniajaceImporter(ListaPozycjiUzupelnien listaPozycjiUzupelnien) : base(listaPozycjiUzupelnien)
      {
          dt = new DataTable();
          dt.Columns.Add(NameFactory.ad_SlownikUzupelnien.ID);
          dt.Columns.Add(NameFactory.ad_SlownikUzupelnien.Symbol);
          dt.Columns.Add(NameFactory.ad_SlownikUzupelnien.Opis);
          dt.Columns.Add(NameFactory.ad_SlownikUzupelnien.jst_ID);
          dt.Columns.Add(NameFactory.ad_SlownikUzupelnien.jst_ConstID);

      }

      /// <summary>
      /// Starts its own logger unless OuterLogger is set; in that case the caller must already have
      /// assigned Logger and finishes it. Exception types other than
      /// XmlPaczkaInformacjeUzupelniajaceException are not caught here, and they skip
      /// FinishLogging.
      /// </summary>
      public bool Importuj(string nazwaPliku)
      {
          if (!OuterLogger) Logger = ListaPozycjiUzupelnien.UruchomLoggera();
          try
         {
             ImortujDane(nazwaPliku);
         }
         catch (XmlPaczkaInformacjeUzupelniajaceException ex)
         {      
             Logger.LogEvent(LogEventType.criticalError, ex.Message);
             Logger.LogEvent(LogEventType.criticalError, "Operacja zakończyła się nieprawidłowo.");
             if (!OuterLogger) Logger.FinishLogging();
             return false;
         } 
         Logger.LogEvent(LogEventType.success, "Operacja zakończyła się prawidłowo.");
         if (!OuterLogger) Logger.FinishLogging();
         return true;
      }


      private void ImortujDane(string nazwaPliku)
      {
          XmlPaczkaInformacjeUzupelniajaceDokument dokumentXML = new XmlPaczkaInformacjeUzupelniajaceDokument();
          XmlPaczkaInformacjeUzupelniajace2 root = WczytajPlik(dokumentXML, nazwaPliku);

         // Validation and the version check run before any insert, so a rejected file adds no
         // rows.
         SprawdzZgodnoscZeSchematem(dokumentXML);

         SprawdzZgodnoscWersji(root);

         ImportujPozycje(root);
      }

      /// <summary>
      /// Only XmlException is wrapped, so malformed XML ends as a logged failure; other load errors
      /// pass on to the caller.
      /// </summary>
      private XmlPaczkaInformacjeUzupelniajace2 WczytajPlik(XmlPaczkaInformacjeUzupelniajaceDokument dokument, string nazwaPliku)
      {
         try
         {          
            return new XmlPaczkaInformacjeUzupelniajace2(dokument.Load(nazwaPliku));
         }
         catch (System.Xml.XmlException ex)
         {
            throw new XmlPaczkaInformacjeUzupelniajaceException("Plik nie posiada prawidłowej struktury XML. " + ex.Message, ex);
         }
      }

      private void ImportujPozycje(XmlPaczkaInformacjeUzupelniajace2 root)
      {
          if (root.Pozycja_CzyIstnieje())
          {
              DBSlownikUzupelnien db = new DBSlownikUzupelnien();
              foreach (XmlPozycja p in root.Pozycja_Kolekcja)
              {
                  // Each entry is stamped with the licence's JstID and ConstID rather than values
                  // from the file.
                  dt.Rows.Add(new Object[] { p.ID, p.Symbol, p.Opis, Licencja.Instance.JstID, Licencja.Instance.ConstID });
                  try
                  {
                      // A failing insert is logged and skipped. The loop goes on, and Importuj
                      // still reports success.
                      db.Dodaj(dt.Rows[0]);
                  }
                  catch (Exception ex)
                  {
                      Logger.LogEvent(LogEventType.error, "Błąd dodawania pozycji : " + p.Symbol + " Szczegóły: " + ex.Message);
                  }
                  // Clearing keeps the current entry at index 0 for the next pass.
                  dt.Clear();
              }
          }
      }
   }
}
