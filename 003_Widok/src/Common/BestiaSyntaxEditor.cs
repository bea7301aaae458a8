using ActiproSoftware.SyntaxEditor;
using Janus.Windows.UI.Tab;

namespace Widok.Common
{
	/// <summary>
	/// Edytor formuł, z zakładkami podpowiedzi (agregacje, funkcje, parametry, rodzaje szczegółowości).
	/// </summary>
	public class BestiaSyntaxEditor : SyntaxEditor
	{
		public UITabPage TabAgregacji { get; set; }
		public UITabPage TabFunkcji { get; set; }
		public UITabPage TabParametrow { get; set; }
		public UITabPage TabRodzajSzczegol { get; set; }
	}
}
