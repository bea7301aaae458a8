using AttributeViewer;

namespace Widok.Uchwaly.Controls
{
	/// <summary>
	/// Wybór załączników dokumentu: pola wyboru pozycji słownika załączników, których bity składają
	/// się na wartość.
	/// </summary>
	public class ZalacznikiViewer : AttributeViewerControl
	{
	}
}
