// Replaces Janus.Windows.UI.CommandBars.UICommandManager: holds the commands, bars and context menus of a screen, shows the bars in its rebar and raises CommandClick.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Janus.Windows.UI.CommandBars
{
	public class UICommandManager : Component, ISupportInitialize
	{
		readonly UICommandCollection _commands;
		readonly UICommandBarCollection _commandBars;
		readonly UIContextMenuCollection _contextMenus;
		Control _containerControl;
		UIRebar _topRebar;
		int _initializing, _dispatching;
		bool _refreshPending, _refreshPosted;

		/// <summary>Raised after any command of this manager, its bars or its menus is clicked.</summary>
		public event CommandEventHandler CommandClick;

		public UICommandManager()
		{
			_commands = new UICommandCollection(this);
			_commandBars = new UICommandBarCollection(this);
			_contextMenus = new UIContextMenuCollection(this);
		}

		public UICommandManager(IContainer container) : this()
		{
			if (container != null)
				container.Add(this);
		}

		public UICommandCollection Commands { get { return _commands; } }
		public UICommandBarCollection CommandBars { get { return _commandBars; } }
		public UIContextMenuCollection ContextMenus { get { return _contextMenus; } }
		public Guid Id { get; set; }
		public bool AllowMerge { get; set; }

		/// <summary>The control that holds the bars when there is no top rebar.</summary>
		public Control ContainerControl
		{
			get { return _containerControl; }
			set { _containerControl = value; AttachBars(); }
		}

		/// <summary>The rebar that shows the command bars.</summary>
		public UIRebar TopRebar
		{
			get { return _topRebar; }
			set { _topRebar = value; AttachBars(); }
		}

		public UIRebar BottomRebar { get; set; }
		public UIRebar LeftRebar { get; set; }
		public UIRebar RightRebar { get; set; }

		/// <summary>Shows <paramref name="menu"/> when <paramref name="control"/> is right-clicked.</summary>
		public void SetContextMenu(Control control, UIContextMenu menu)
		{
			if (menu != null && menu.CommandManager == null)
				menu.CommandManager = this;
			control.ContextMenuStrip = menu == null ? null : menu.Strip;
		}

		public void BeginInit()
		{
			_initializing++;
		}

		public void EndInit()
		{
			if (_initializing > 0 && --_initializing == 0)
			{
				AttachBars();
				RefreshBars();
			}
		}

		protected virtual void OnCommandClick(CommandEventArgs e)
		{
			if (CommandClick != null)
				CommandClick(this, e);
		}

		internal void RaiseCommandClick(CommandEventArgs e)
		{
			OnCommandClick(e);
		}

		internal void BeginDispatch()
		{
			_dispatching++;
		}

		/// <summary>Rebuilds the bars once the click has been handled, after the tool strip is done with the clicked item.</summary>
		internal void EndDispatch()
		{
			if (--_dispatching > 0 || !_refreshPending)
				return;
			RefreshBarsLater();
		}

		/// <summary>
		/// Rebuilds the bars once at the next message for all the commands changed until then (a screen sets many at a time);
		/// at once while no bar has its window.
		/// </summary>
		internal void RefreshBarsLater()
		{
			if (_refreshPosted)
				return;
			foreach (UICommandBar bar in _commandBars)
			{
				if (bar.IsHandleCreated && !bar.IsDisposed)
				{
					_refreshPosted = true;
					bar.BeginInvoke(new MethodInvoker(delegate { _refreshPosted = false; RefreshBars(); }));
					return;
				}
			}
			RefreshBars();
		}

		/// <summary>Rebuilds the items of every bar from the current commands.</summary>
		internal void RefreshBars()
		{
			if (_initializing > 0 || _dispatching > 0)
			{
				_refreshPending = true;
				return;
			}
			_refreshPending = false;
			foreach (UICommandBar bar in _commandBars)
				if (!bar.IsDisposed)
					bar.Rebuild();
		}

		/// <summary>Puts the bars into the top rebar, or at the top of the container control.</summary>
		internal void AttachBars()
		{
			if (_initializing > 0)
				return;
			Control host = (Control)_topRebar ?? _containerControl;
			if (host == null)
				return;
			foreach (UICommandBar bar in _commandBars)
			{
				if (bar.Parent != null)
					continue;
				if (host != _topRebar)
					bar.Dock = DockStyle.Top;
				host.Controls.Add(bar);
			}
			if (_topRebar != null)
				_topRebar.LayoutBars();
		}
	}

	public class UICommandBarCollection : IEnumerable
	{
		readonly List<UICommandBar> _list = new List<UICommandBar>();
		readonly UICommandManager _manager;

		internal UICommandBarCollection(UICommandManager manager)
		{
			_manager = manager;
		}

		public int Count { get { return _list.Count; } }
		public UICommandBar this[int index] { get { return _list[index]; } }

		public UICommandBar this[string key]
		{
			get { return _list.Find(b => b.Key == key); }
		}

		public UICommandBar Add(UICommandBar bar)
		{
			_list.Add(bar);
			if (bar.CommandManager == null)
				bar.CommandManager = _manager;
			_manager.AttachBars();
			return bar;
		}

		public void AddRange(UICommandBar[] bars)
		{
			foreach (UICommandBar bar in bars)
			{
				_list.Add(bar);
				if (bar.CommandManager == null)
					bar.CommandManager = _manager;
			}
			_manager.AttachBars();
		}

		public IEnumerator GetEnumerator()
		{
			return _list.ToArray().GetEnumerator();
		}
	}

	public class UIContextMenuCollection : IEnumerable
	{
		readonly List<UIContextMenu> _list = new List<UIContextMenu>();
		readonly UICommandManager _manager;

		internal UIContextMenuCollection(UICommandManager manager)
		{
			_manager = manager;
		}

		public int Count { get { return _list.Count; } }
		public UIContextMenu this[int index] { get { return _list[index]; } }

		public void AddRange(UIContextMenu[] menus)
		{
			foreach (UIContextMenu menu in menus)
			{
				_list.Add(menu);
				if (menu.CommandManager == null)
					menu.CommandManager = _manager;
			}
		}

		public IEnumerator GetEnumerator()
		{
			return _list.ToArray().GetEnumerator();
		}
	}
}
