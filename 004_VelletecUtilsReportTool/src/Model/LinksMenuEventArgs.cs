/*
 * Event data that pairs a ReportListNode with a Link.MenuActions value; both are public fields
 * that the constructor sets once.
 */
using System;

namespace Velletec.Utils.ReportTool.Model
{
  /// <summary>
  /// Summary description for LinksMenuEventArgs.
  /// </summary>
  public class LinksMenuEventArgs : System.EventArgs
  {
    public ReportListNode Node;
    public Link.MenuActions MenuAction;

    public LinksMenuEventArgs(ReportListNode node, Link.MenuActions action)
    {
      Node = node;
      MenuAction = action;
    }
  }
}
