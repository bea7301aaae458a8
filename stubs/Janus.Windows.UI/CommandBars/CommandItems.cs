// Replaces the command rendering of Janus.Windows.UI.CommandBars: turns commands into tool strip items and routes their clicks.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Janus.Windows.UI.CommandBars
{
	internal static class CommandItems
	{
		/// <summary>The manager's command with the entry's key, else the entry itself.</summary>
		internal static UICommand Resolve(UICommand entry, UICommandManager manager)
		{
			if (manager != null && entry.CommandType != CommandType.Separator && entry.Key.Length > 0)
			{
				UICommand command = manager.Commands[entry.Key];
				if (command != null)
					return command;
			}
			return entry;
		}

		/// <summary>Adds one item a shown command; <paramref name="menu"/> makes menu items, else tool bar buttons.</summary>
		internal static void Fill(ToolStripItemCollection items, UICommandCollection entries, UICommandManager manager, bool menu, UIContextMenu source)
		{
			items.AddRange(CreateItems(entries, manager, menu, source));
		}

		static ToolStripItem[] CreateItems(UICommandCollection entries, UICommandManager manager, bool menu, UIContextMenu source)
		{
			List<ToolStripItem> items = new List<ToolStripItem>();
			foreach (UICommand entry in entries)
			{
				ToolStripItem item = CreateItem(entry, manager, menu, source);
				if (item != null)
					items.Add(item);
			}
			return items.ToArray();
		}

		/// <summary>Adds the shown children to the item's drop-down, which is made only when there is one to show.</summary>
		static void FillDropDown(ToolStripDropDownItem item, UICommandCollection children, UICommandManager manager, UIContextMenu source)
		{
			ToolStripItem[] subItems = CreateItems(children, manager, true, source);
			if (subItems.Length > 0)
				item.DropDownItems.AddRange(subItems);
		}

		/// <summary>
		/// Removes and disposes the items with their drop-downs: Mono keeps every drop-down not disposed in its ToolStripManager.
		/// An item gets a drop-down only with children (CreateItem): reading a leaf's DropDown makes one, and its Dispose a window
		/// that Mono keeps for good.
		/// </summary>
		internal static void Clear(ToolStripItemCollection items)
		{
			for (int i = items.Count - 1; i >= 0; i--)
			{
				ToolStripDropDownItem dropDown = items[i] as ToolStripDropDownItem;
				if (dropDown != null && dropDown.HasDropDownItems)
				{
					Clear(dropDown.DropDownItems);
					dropDown.DropDown.Dispose();
				}
				items[i].Dispose();
			}
			items.Clear();
		}

		static ToolStripItem CreateItem(UICommand entry, UICommandManager manager, bool menu, UIContextMenu source)
		{
			UICommand command = Resolve(entry, manager);
			if (!entry.IsVisible || !command.IsVisible)
				return null;
			if (command.CommandType == CommandType.Separator)
				return new ToolStripSeparator();

			UICommandCollection children = command.Commands.Count > 0 ? command.Commands : entry.Commands;
			string text = entry.Text.Length > 0 ? entry.Text : command.Text;
			// An entry whose manager command is gone and which has nothing of its own to show is left out.
			if (text.Length == 0 && entry.Icon == null && command.Icon == null && children.Count == 0)
				return null;

			bool isChecked = (entry != command && entry.Checked != InheritableBoolean.Default ? entry : command).IsChecked;
			ToolStripItem item;
			if (menu)
			{
				ToolStripMenuItem menuItem = new ToolStripMenuItem();
				menuItem.Checked = isChecked;
				FillDropDown(menuItem, children, manager, source);
				item = menuItem;
			}
			else if (children.Count > 0)
			{
				ToolStripDropDownButton dropDown = new ToolStripDropDownButton();
				FillDropDown(dropDown, children, manager, source);
				item = dropDown;
			}
			else
			{
				ToolStripButton button = new ToolStripButton();
				button.Checked = isChecked;
				item = button;
			}

			item.Text = text;
			item.Image = entry.IconImage ?? command.IconImage;
			if (!menu)
				item.DisplayStyle = item.Image != null && text.Length > 0 ? ToolStripItemDisplayStyle.ImageAndText
					: item.Image != null ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
			item.ToolTipText = entry.ToolTipText.Length > 0 ? entry.ToolTipText : command.ToolTipText;
			item.Enabled = entry.IsEnabled && command.IsEnabled;
			item.Name = entry.Key;
			item.Tag = entry;
			if (children.Count == 0)
				item.Click += delegate { Dispatch(entry, command, manager, source); };
			return item;
		}

		/// <summary>
		/// Runs a click on an entry: nothing while the entry or its command is disabled; else the
		/// command's Click, the context menu's CommandClick, then the manager's CommandClick.
		/// </summary>
		internal static void Dispatch(UICommand entry, UICommand command, UICommandManager barManager, UIContextMenu source)
		{
			if (!entry.IsEnabled || !command.IsEnabled)
				return;
			CommandEventArgs e = new CommandEventArgs(command);
			UICommandManager manager = command.Manager ?? entry.Manager ?? barManager;
			if (manager != null)
				manager.BeginDispatch();
			try
			{
				command.OnClick(e);
				if (source != null)
					source.OnCommandClick(e);
				if (manager != null)
					manager.RaiseCommandClick(e);
			}
			finally
			{
				if (manager != null)
					manager.EndDispatch();
			}
		}
	}
}
