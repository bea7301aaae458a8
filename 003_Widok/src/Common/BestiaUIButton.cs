using Janus.Windows.EditControls;

namespace Widok.Common
{
	/// <summary>
	/// Przycisk ekranów programu.
	/// </summary>
	public class BestiaUIButton : UIButton
	{
	}
}
