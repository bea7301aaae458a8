// Replaces the enums of Janus.Windows.UI.CommandBars: command kinds, bar kinds and how commands merge.
namespace Janus.Windows.UI.CommandBars
{
	public enum CommandType
	{
		Button,
		Separator
	}

	public enum CommandBarType
	{
		CommandBar,
		Menu
	}

	public enum CommandMergeType
	{
		Concatenate,
		Remove
	}
}
