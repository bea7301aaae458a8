/*
 * Treats a string as a value only when parsing it as an int or a double and formatting the result
 * back gives exactly the same text under the current culture. So "12" passes, while "012", " 12"
 * and "1e3" do not, and any parse exception counts as false.
 */
using System;

namespace Velletec.Utils.ReportTool.Model
{
  public class ValueTypeHelper
  {
    private ValueTypeHelper() {}
    internal static bool IsValue(String str)
    {
      bool result = false;
      try
      {
        if (Convert.ToInt32(str.ToString()).ToString() == str.ToString())
          result = true;
      }
      catch
      { }
      if (!result)
        try
        {
          if (Convert.ToDouble(str.ToString()).ToString() == str.ToString())
            result = true;
        }
        catch
        { }
      return result;
    }
  }
}
