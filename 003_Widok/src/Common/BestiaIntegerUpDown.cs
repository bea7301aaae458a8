using Janus.Windows.GridEX.EditControls;

namespace Widok.Common
{
	/// <summary>
	/// Pole liczby całkowitej ze strzałkami.
	/// </summary>
	public class BestiaIntegerUpDown : IntegerUpDown
	{
	}
}
