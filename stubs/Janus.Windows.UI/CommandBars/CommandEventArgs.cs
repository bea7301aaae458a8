// Replaces Janus.Windows.UI.CommandBars.CommandEventArgs and CommandEventHandler: the command that was clicked.
using System;

namespace Janus.Windows.UI.CommandBars
{
	public delegate void CommandEventHandler(object sender, CommandEventArgs e);

	public class CommandEventArgs : EventArgs
	{
		readonly UICommand _command;

		public CommandEventArgs(UICommand command)
		{
			_command = command;
		}

		public UICommand Command { get { return _command; } }
	}
}
