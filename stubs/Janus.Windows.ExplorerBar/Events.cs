// Replaces the events of Janus.Windows.ExplorerBar: a group that expanded or collapsed, a cancellable expansion, an item click.
using System;
using System.ComponentModel;

namespace Janus.Windows.ExplorerBar
{
	public delegate void GroupEventHandler(object sender, GroupEventArgs e);

	public delegate void GroupCancelEventHandler(object sender, GroupCancelEventArgs e);

	public delegate void ItemEventHandler(object sender, ItemEventArgs e);

	public class GroupEventArgs : EventArgs
	{
		readonly ExplorerBarGroup _group;

		public GroupEventArgs(ExplorerBarGroup group)
		{
			_group = group;
		}

		public ExplorerBarGroup Group { get { return _group; } }
	}

	public class GroupCancelEventArgs : CancelEventArgs
	{
		readonly ExplorerBarGroup _group;

		public GroupCancelEventArgs(ExplorerBarGroup group)
		{
			_group = group;
		}

		public ExplorerBarGroup Group { get { return _group; } }
	}

	/// <summary>An item click; the groups of this program hold controls, not items.</summary>
	public class ItemEventArgs : EventArgs
	{
	}
}
