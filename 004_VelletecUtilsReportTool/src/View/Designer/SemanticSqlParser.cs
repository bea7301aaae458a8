namespace Velletec.Utils.ReportTool.View.Designer
{
	/// <summary>
	/// The semantic parser of the SQL language of the query editor.
	/// </summary>
	public class SemanticSqlParser : ActiproSoftware.SyntaxEditor.ISemanticParser
	{
	}
}
