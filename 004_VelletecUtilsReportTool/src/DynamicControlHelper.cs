/*
 * Runs ad hoc SQL through the DynamicWrapper obtained from WrapperFactory and turns the result
 * into strings, integers, dates or fill tables for filter controls. Each query method builds a
 * fresh wrapper and reads the whole table before picking values from it. ProcessEnablement ties
 * these together. It reads the current value of the sending control and renders it as an SQL
 * literal. It then substitutes that literal into an enablement query, runs the query through
 * GetScalar and enables or disables the filter panel from the answer. Errors there are shown to
 * the user and logged through ErrorHelper instead of being thrown.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using Velletec.Utils.ReportTool.DbWrapper;
using Velletec.Utils.ReportTool.Model;


namespace Velletec.Utils.ReportTool
{
   /// <summary>
   /// Klasa służąca do obsługiwania pomocniczych
   /// metod używanych przez kontrolki klasy
   /// Velletec.Utils.ReportTool.View.Form.Controls.DynamicControls.Control
   /// </summary>
   public class DynamicControlHelper
   {
      /// <summary>
      /// Private constructor; the class is used only through its static methods.
      /// </summary>
      private DynamicControlHelper()
      { }

      /// <summary>
      /// Dla łatwych zastosowań wykonuje dowolny skrypt Sql
      /// w celu zwrócenia pojedynczej wartości
      /// </summary>
      /// <param name="sql">Sql</param>
      /// <returns>Wartość</returns>
      public static string GetEasyValue(string sql)
      {
         // Returns the first cell of the first row as text. A query with no columns or no rows
         // gives an empty string, and a DBNull cell also becomes an empty string.
         IDynamicWrapper wrapper = (IDynamicWrapper)WrapperFactory.Instance.GetWrapper("DynamicWrapper", sql);
         DataTable table = wrapper.GetTable();
         if (table.Columns.Count > 0 && table.Rows.Count > 0)
            return table.Rows[0][0].ToString();
         else
            return string.Empty;
      }

      /// <summary>
      /// Zwraca tabelę na podstawie podanego Sql.
      /// Jeżeli nie podano fillDispaly lub fillValue to używa
      /// tabel fillValue = Columns[0].ColumnName,
      /// fillDispaly = Columns[1].ColumnName
      /// </summary>
      /// <param name="fillSql">Fill Sql</param>
      /// <returns>Fill Table</returns>
      public static DataTable GetFillTable(string fillSql, ref string fillValue, ref string fillDisplay)
      {
         IDynamicWrapper wrapper = (IDynamicWrapper)WrapperFactory.Instance.GetWrapper("DynamicWrapper", fillSql);
         DataTable table = wrapper.GetTable();

         // Column names are filled in only when both names are empty; if either one was supplied,
         // both are left as passed. Example: a query returning Id, Name with both refs empty sets
         // fillValue to "Id" and fillDisplay to "Name"; a one-column result throws
         // ApplicationException.
         if (fillValue == null || fillValue == string.Empty)
            if (fillDisplay == null || fillDisplay == string.Empty)
            {
               if (table.Columns.Count > 1)
               {
                  fillValue = table.Columns[0].ColumnName;
                  fillDisplay = table.Columns[1].ColumnName;
               }
               else throw new ApplicationException("Niepoprawnie zdefiniowany FillSql");
            }
         return table;
      }

      /// <summary>
      /// Zwraca tabelę na podstawie podanego Sql.
      /// Jeżeli nie podano fillDispaly lub fillValue to używa
      /// tabel fillValue = Columns[0].ColumnName
      /// </summary>
      /// <param name="fillSql">Fill Sql</param>
      /// <returns>Fill Table</returns>
      public static DataTable GetFillTable(string fillSql, ref string fillValue)
      {
         IDynamicWrapper wrapper = (IDynamicWrapper)WrapperFactory.Instance.GetWrapper("DynamicWrapper", fillSql);
         DataTable table = wrapper.GetTable();

         // Whenever fillValue is empty, the result must have at least two columns or
         // ApplicationException is thrown; fillValue then takes the first column's name. A
         // supplied fillValue skips the check.
         if (fillValue == null || fillValue == string.Empty)
         {
            if (table.Columns.Count > 1)
            {
               fillValue = table.Columns[0].ColumnName;
            }
            else throw new ApplicationException("Niepoprawnie zdefiniowany FillSql");
         }
         return table;
      }

      /// <summary>
      /// Dla SQL'a zwraca wartość z pojedańczej kolumn
      /// </summary>
      /// <param name="sql">Sql</param>
      /// <returns>Skalar</returns>
      public static int GetScalar(string sql)
      {
         IDynamicWrapper wrapper = (IDynamicWrapper)WrapperFactory.Instance.GetWrapper("DynamicWrapper", sql);
         DataTable table = wrapper.GetTable();
         // The result must be exactly one row by one column, otherwise ApplicationException is
         // thrown, so the initial 1 is always overwritten or the method throws. The cell text goes
         // through Convert.ToInt32, so "1" gives 1 while "yes" or "1.5" throws FormatException.
         int result = 1;
         if (table.Rows.Count == 1 && table.Columns.Count == 1)
         {
            result = Convert.ToInt32(table.Rows[0][0].ToString());
         }
         else
            throw new ApplicationException("Niepoprawnie zdefiniowany FillSql");
         return result;
      }

      /// <summary>
      /// Dla SQL'a zwraca pojedyńczą data
      /// </summary>
      /// <param name="sql">Sql</param>
      /// <returns>Wartość pola typu DateTime</returns>
      public static DateTime GetDate(string sql)
      {
         // Falls back to the current time for a null or empty table and for any exception. This
         // includes a first cell that is not a DateTime, such as DBNull, so callers never see a
         // query failure.
         try
         {
            IDynamicWrapper wrapper = (IDynamicWrapper)WrapperFactory.Instance.GetWrapper("DynamicWrapper", sql);
            DataTable table = wrapper.GetTable();

            if (table != null && table.Rows.Count > 0)
               return (DateTime)table.Rows[0][0];
            else
               return DateTime.Now;
         }
         catch
         { return DateTime.Now; }
      }

      /// <summary>
      /// Zamienia podany obiekt na sqlowy string
      /// </summary>
      /// <param name="obj">Objekt</param>
      /// <param name="castWasSuccessful">True jeżeli konwersja powiodła się</param>
      /// <returns>Wynik konwersji</returns>
      private static string ConvertToSqlString(object obj, out bool castWasSuccessful)
      {
         // Renders a value as an SQL literal and reports through castWasSuccessful whether its
         // type was handled. Unhandled types such as bool yield an empty string and false.
         castWasSuccessful = false;
         string result = String.Empty;

         if (obj is Guid)
         {
            result = "'" + obj.ToString() + "'";
            castWasSuccessful = true;
         }
         else if (obj is short || obj is int || obj is long)
         {
            result = obj.ToString();
            castWasSuccessful = true;
         }
         else if (obj is decimal)
         {
            // The en-GB culture gives a dot decimal separator, so 1234.5m becomes 1234.5 whatever
            // the current culture is.
            result = ((Decimal)obj).ToString(CultureInfo.CreateSpecificCulture("en-GB"));
            castWasSuccessful = true;
         }
         else if (obj is Double)
         {
            result = ((Double)obj).ToString(CultureInfo.CreateSpecificCulture("en-GB"));
            castWasSuccessful = true;
         }
         else if (obj is DateTime)
         {
            // Only the date part is written, quoted in yyyy-MM-dd form; the time of day is
            // dropped.
            result = "'" + ((DateTime)obj).ToString("yyyy-MM-dd") + "'";
            castWasSuccessful = true;
         }
         else if (obj is string)
         {
            // Single quotes are doubled so the text stays one literal, e.g. a'b becomes 'a''b'.
            result = "'" + obj.ToString().Replace("'", "''") + "'";
            castWasSuccessful = true;
         }
         else if (obj == null || obj == DBNull.Value)
         {
            // Reached only after the typed branches, which are all false for null, so both null
            // and DBNull become the keyword NULL.
            castWasSuccessful = true;
            result = "NULL";
         }
         else if (obj is System.Collections.IList)
         {
            // An empty list also becomes NULL. Otherwise each element is converted recursively and
            // joined with commas, e.g. {1, "a"} gives 1,'a'. One unhandled element marks the whole
            // result unsuccessful, while its empty text still takes a comma slot.
            if (((System.Collections.IList)obj).Count == 0)
            {
               result = "NULL";
               castWasSuccessful = true;
            }
            else
            {
               Boolean tmpBool = true;
               castWasSuccessful = true;

               foreach (Object objTmp in (System.Collections.IList)obj)
               {
                  result = result + ConvertToSqlString(objTmp, out tmpBool) + ",";
                  if (!tmpBool)
                     castWasSuccessful = false;
               }

               // Strips the comma appended after the last element.
               if ((!string.IsNullOrEmpty(result)) && result[result.Length - 1] == ',')
                  result = result.Remove(result.Length - 1, 1);
            }
         }

         return result;
      }

      /// <summary>
      /// Wetyfikuje wszystkie kontrolki połączone z podaną kontrolka
      /// </summary>
      /// <param name="filterControl">Kontrolka wyzwalająca akcję</param>
      /// <param name="ConnectedControlEnablementQueryString">Sql określający kiedy kontrolka powinna być włączona</param>
      /// <param name="valueName">Wartość pola</param>
      /// <param name="senderControl">Filtr na którego kontrolka została wywołany został ten event</param>
      public static void ProcessEnablement(IFilterConnected filterControl, string ConnectedControlEnablementQueryString, string valueName, object senderControl)
      {
         // Reads the sender's current value by its concrete control type; a sender of any other
         // type leaves value null, which renders as NULL.
         object value = null;
         if (senderControl is UiComboBoxControl) value = ((UiComboBoxControl)senderControl).SelectedValue;
         if (senderControl is UiCalendarControl) value = ((UiCalendarControl)senderControl).Value;
         if (senderControl is UiMultiListControl) value = ((UiMultiListControl)senderControl).GetCheckedValue();
         if (senderControl is UiCheckBoxControl) value = ((UiCheckBoxControl)senderControl).GetCheckedValue();
         if (senderControl is UiNumericBoxControl) value = ((UiNumericBoxControl)senderControl).Value;
         if (senderControl is UiTextBoxControl) value = ((UiTextBoxControl)senderControl).Text;
         if (senderControl is UiRadioButtonControl) value = ((UiRadioButtonControl)senderControl).GetCheckedValue();

         String sqlString = String.Empty;
         String disabledSql = String.Empty;
         bool castWasSuccessful = false;

         try
         {

            sqlString = ConvertToSqlString(value, out castWasSuccessful);

            // value cannot be null here because null always converts. The thrown exception names
            // the filter and the unhandled type, and it is handled by the catch below.
            if (!castWasSuccessful)
            {
               Type type = value.GetType();
               throw new NotImplementedException("ConnectedControlEnablementQueryString. FilterName:'" + ReflectionHelper.GetValueFromProperty((Control)filterControl, "FilterName") + "'. Typ danych '" + type.FullName + "' nie został obsłużony");
            }

            //sql określający czy kontrola powinna być włączona
            disabledSql = ConnectedControlEnablementQueryString.Replace(valueName, sqlString);
            Control panel = (Control)filterControl;
            // The substituted query must return a single integer cell; 1 enables and any other
            // number disables. Example: with valueName "@v" and a value of 5, "select case when @v
            // > 3 then 1 else 0 end" becomes "... 5 > 3 ..." and returns 1.
            int retVal = GetScalar(disabledSql);
            // Besides the panel itself, the control placed immediately after it in the parent's
            // Controls collection gets the same Enabled state. The panel therefore needs a
            // following sibling.
            panel.Parent.Controls[panel.Parent.Controls.IndexOf(panel) + 1].Enabled = retVal == 1;
            panel.Enabled = retVal == 1;
            // Refreshes the filter description; a control whose AddInfoAboutFilter throws
            // NotImplementedException is simply left without it.
            try
            { (panel as IFilterControl).AddInfoAboutFilter(); }
            catch (NotImplementedException ex) { }
         }
         catch (Exception ex)
         {
            // Any failure, including a malformed query or a non-integer result, is reported in a
            // message box naming the filter. The exception is also shown through ErrorHelper,
            // tagged with FilterName in its data and appended to the log without the handler's
            // stack trace.
            MessageBox.Show("Wystąpił błąd. ConnectedControlEnablementQueryString. FilterName:'" + ReflectionHelper.GetValueFromProperty((Control)filterControl, "FilterName") + "'.");
            ErrorHelper.ShowError(ex);
            ex.Data.Add("FilterName", ReflectionHelper.GetValueFromProperty((Control)filterControl, "FilterName"));
            ErrorHelper.Save(ex, false);
         }
      }


   }
}
