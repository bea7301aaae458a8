// Replaces Janus.Windows.ButtonBar.ButtonBarItem: an item of a button bar, known by its key.
namespace Janus.Windows.ButtonBar
{
	public class ButtonBarItem
	{
		string _key = "";

		public string Key { get { return _key; } set { _key = value ?? ""; } }
	}
}
