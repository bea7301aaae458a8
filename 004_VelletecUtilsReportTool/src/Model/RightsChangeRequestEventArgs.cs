/*
 * Event data that hands a whole ElementRightsCollection to handlers through a public field, so a
 * handler sees and can change the very collection the raiser passed in.
 */
using System;

namespace Velletec.Utils.ReportTool.Model
{
  public class RightsChangeRequestEventArgs : System.EventArgs
	{
    public ElementRightsCollection ElementRightsCollection;
    public RightsChangeRequestEventArgs(ElementRightsCollection elementRightsCollection)
		{
      this.ElementRightsCollection = elementRightsCollection;
		}
	}
}
