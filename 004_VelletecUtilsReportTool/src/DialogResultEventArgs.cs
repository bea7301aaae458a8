/*
 * Carries a dialog result together with a free-form Info text.
 */
using System.Windows.Forms;


namespace Velletec.Utils.ReportTool
{
   public class DialogResultEventArgs
   {
      public DialogResult DialogResult;

      public string Info;
   }

}
