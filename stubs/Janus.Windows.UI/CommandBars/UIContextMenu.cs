// Replaces Janus.Windows.UI.CommandBars.UIContextMenu: a pop-up menu (a ContextMenuStrip) of commands, built from its commands each time it opens.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.UI.CommandBars
{
	public class UIContextMenu : Component, ISupportInitialize
	{
		readonly UICommandCollection _commands;
		UICommandManager _manager;
		ContextMenuStrip _strip;
		string _key = "";

		/// <summary>Raised when a command of this menu is clicked, before the manager's CommandClick.</summary>
		public event CommandEventHandler CommandClick;

		public UIContextMenu()
		{
			_commands = new UICommandCollection(this);
		}

		public string Key { get { return _key; } set { _key = value ?? ""; } }
		public UICommandCollection Commands { get { return _commands; } }
		public InheritableBoolean UseThemes { get; set; }
		public VisualStyle VisualStyle { get; set; }

		public UICommandManager CommandManager
		{
			get { return _manager; }
			set
			{
				_manager = value;
				_commands.SetManager(value);
			}
		}

		internal ContextMenuStrip Strip
		{
			get
			{
				if (_strip == null)
				{
					_strip = new ContextMenuStrip();
					_strip.Opening += delegate(object sender, CancelEventArgs e)
					{
						Rebuild();
						e.Cancel = _strip.Items.Count == 0;
					};
				}
				return _strip;
			}
		}

		/// <summary>Shows the menu at the mouse pointer.</summary>
		public void Show(Control control)
		{
			Show(control, control.PointToClient(Control.MousePosition));
		}

		public void Show(Control control, Point position)
		{
			Rebuild();
			if (Strip.Items.Count > 0)
				Strip.Show(control, position);
		}

		public void Close()
		{
			if (_strip != null)
				_strip.Close();
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		internal void OnCommandClick(CommandEventArgs e)
		{
			if (CommandClick != null)
				CommandClick(this, e);
		}

		void Rebuild()
		{
			CommandItems.Clear(Strip.Items);
			CommandItems.Fill(Strip.Items, _commands, _manager, true, this);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && _strip != null)
			{
				CommandItems.Clear(_strip.Items);
				_strip.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
