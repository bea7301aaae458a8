using Janus.Windows.UI.Tab;

namespace Widok.Common
{
	/// <summary>
	/// Zakładki ekranów programu.
	/// </summary>
	public class BestiaTab : UITab
	{
	}
}
