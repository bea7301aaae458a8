/*
 * Records which kind of element (group, report or report version) was affected and its id. The
 * constructor never sets ElementOperation, so it holds the enum's first and only value, Delete.
 */
using System;

namespace Velletec.Utils.ReportTool.Model
{
  public class ElementChangedEventArgs
  {
    public enum ElementOperations {Delete};
    public enum ElementTypes {Group, Report, ReportVersion};

    public ElementOperations ElementOperation;
    public ElementTypes ElementType;
    public Guid ElementId = Guid.Empty;

    internal ElementChangedEventArgs(ElementTypes type, System.Guid elementId)
    {
      ElementType = type;
      ElementId = elementId;
    }
  }
}
