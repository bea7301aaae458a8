// Replaces Janus.Windows.UI.CommandBars.UICommandCollection: the commands of a manager, a bar, a context menu or a command, found by key.
using System.Collections;
using System.Collections.Generic;

namespace Janus.Windows.UI.CommandBars
{
	public class UICommandCollection : IEnumerable
	{
		readonly List<UICommand> _list = new List<UICommand>();
		readonly object _owner;

		internal UICommandCollection(object owner)
		{
			_owner = owner;
		}

		/// <summary>The manager of the collection's owner, handed on to the commands added to it.</summary>
		internal UICommandManager Manager
		{
			get
			{
				if (_owner is UICommandManager) return (UICommandManager)_owner;
				if (_owner is UICommandBar) return ((UICommandBar)_owner).CommandManager;
				if (_owner is UIContextMenu) return ((UIContextMenu)_owner).CommandManager;
				return ((UICommand)_owner).Manager;
			}
		}

		public int Count { get { return _list.Count; } }

		public UICommand this[int index] { get { return _list[index]; } }

		/// <summary>The first command with this key, or null.</summary>
		public UICommand this[string key]
		{
			get
			{
				foreach (UICommand command in _list)
					if (command.Key == key)
						return command;
				return null;
			}
		}

		public UICommand Add(UICommand command)
		{
			_list.Add(command);
			command.SetManager(Manager);
			OnChanged();
			return command;
		}

		public void Insert(int index, UICommand command)
		{
			_list.Insert(index, command);
			command.SetManager(Manager);
			OnChanged();
		}

		public int IndexOf(UICommand command)
		{
			return _list.IndexOf(command);
		}

		public void AddRange(UICommand[] commands)
		{
			foreach (UICommand command in commands)
			{
				_list.Add(command);
				command.SetManager(Manager);
			}
			OnChanged();
		}

		public UICommand AddSeparator()
		{
			return Add(new UICommand("", "", CommandType.Separator));
		}

		public bool Contains(string key)
		{
			return this[key] != null;
		}

		public void Remove(UICommand command)
		{
			if (_list.Remove(command))
				OnChanged();
		}

		public void Clear()
		{
			_list.Clear();
			OnChanged();
		}

		public IEnumerator GetEnumerator()
		{
			return _list.ToArray().GetEnumerator();
		}

		internal void SetManager(UICommandManager manager)
		{
			foreach (UICommand command in _list)
				command.SetManager(manager);
		}

		void OnChanged()
		{
			UICommandManager manager = Manager;
			if (manager != null)
				manager.RefreshBarsLater();
			else if (_owner is UICommandBar)
				((UICommandBar)_owner).Rebuild();
		}
	}
}
