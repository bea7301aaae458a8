using System;
using System.Configuration;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Velletec.Utils.ReportTool
{
   /// <summary>
   /// Klasa odpowiedzialna za zarządzanie wyjątkami.
   /// </summary>
   public class ErrorHelper
   {
      private ErrorHelper()
      { }

      /// <summary>
      /// Wyświetla proste okno wyjątku
      /// </summary>
      /// <param name="ex">Wyjątek</param>
      public static void ShowError(Exception ex)
      {
         // Uses the application's product name as the dialog caption.
         MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }


      /// <summary>
      /// Szczegóły wyjątku
      /// </summary>
      /// <param name="ex">wyjątek</param>
      public static string GetExceptionDetails(Exception ex, bool addStackTrace = false)
      {
         // The bool is turned into a non-null marker string; only its nullness is tested later.
         string trace = addStackTrace ? Environment.StackTrace : null;

         return GetExceptionDetails(ex, trace, 0);
      }

      /// <summary>
      /// Szczegóły wyjątku
      /// </summary>
      /// <param name="ex">wyjątek</param>
      private static string GetExceptionDetails(Exception ex, string addStackTrace, int innerExceptionLevel)
      {
         StringBuilder s = new StringBuilder();

         // Inner exceptions are numbered by depth, starting at 1 for the first inner.
         if (innerExceptionLevel > 0)
            s.AppendLine("* Inner exception " + innerExceptionLevel);
         s.AppendLine(ex.GetType().Name);
         s.AppendLine(ex.Message);
         if (ex.TargetSite != null)
            s.AppendLine(ex.TargetSite.Name);
         s.AppendLine(ex.StackTrace); // do wykrycia miejsca wystąpienia wyjątku

         // na wszelki wypadek jeśli nie masz możliwości wykrycia miejsca wystąpienia
         if (innerExceptionLevel == 0 && addStackTrace != null)
            s.AppendLine("Sciezka do miejsca obslugi" + Environment.NewLine + Environment.StackTrace);

         // Wyjątki mogą zawierać dodatkowe dane (jeśli dodałeś je w tej aplikacji)
         if (ex.Data != null && ex.Data.Count > 0)
         {
            s.AppendLine("Exception data:");
            foreach (System.Collections.DictionaryEntry de in ex.Data)
               s.AppendLine(String.Format("{0}: {1}", de.Key, de.Value));
         }

         // Recurses down the whole inner-exception chain without the caller's stack flag.
         if (ex.InnerException != null)
            s.Append(GetExceptionDetails(ex.InnerException, null, innerExceptionLevel + 1));

         return s.ToString();
      }


      /// <summary>
      /// Do wyjątku możesz dodac dowolne dane jeśli je udostepniasz.
      /// Mogą to być np. wartości ze zmiennych lokalnych (parametrów metody) w miejscu wystąpienia wyjątku.
      /// Metoda pomocnicza generuje unikalny klucz (zostaną zapakowane tylko unikalne dane)
      /// </summary>
      /// <param name="ex">wyjątek</param>
      /// <param name="key">Nazwa pola</param>
      /// <param name="data">Wartość pola</param>
      public static void AddExceptionData(Exception ex, string key, object data)
      {
         // Appends a counter until the key is free, e.g. key "Id" used twice more gives "Id1" then
         // "Id2".
         string uniqueKey = key;
         int ctr = 1;
         while (ex.Data.Contains(uniqueKey))
            uniqueKey = key + (ctr++);

         ex.Data.Add(uniqueKey, data);
      }


      /// <summary>
      /// Akcja wykonywana podczais logowania błędu.
      /// </summary>
      public static event EventHandler ExceptionSaving;

      /// <summary>
      /// Zapisanie szczegółów wyjątku
      /// </summary>
      /// <param name="e">wyjątek</param>
      public static void Save(Exception e, bool addStackTrace = false)
      {
         // The log file is written before subscribers run, so a throwing handler cannot stop the
         // entry being saved.
         string file = GetExceptionDetails(e, addStackTrace);

         SaveToFile(file);

			ExceptionSaving?.Invoke(e, EventArgs.Empty);
      }

      

      /// <summary>
      /// Logging is off when the ReportToolLogFile app setting is missing or blank; write errors
      /// are swallowed so logging never throws.
      /// </summary>
      public static void SaveToFile(string text)
      {
         string fileName = ConfigurationManager.AppSettings["ReportToolLogFile"];

         if (!string.IsNullOrWhiteSpace(fileName))
         {
            try
            {
               // Each entry starts with the local time in the current culture's default format.
               string logText = string.Format("{0} {1}" + Environment.NewLine, DateTime.Now, text); 
               File.AppendAllText(fileName, logText);
            }
            catch
            {
               // nie udało się zapisać logu
            }
         }
      }
      
   }
}
