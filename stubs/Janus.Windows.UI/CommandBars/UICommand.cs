// Replaces Janus.Windows.UI.CommandBars.UICommand: a command with a key, text, icon and enabled/visible/checked states, shown by command bars and context menus.
using System;
using System.Drawing;

namespace Janus.Windows.UI.CommandBars
{
	/// <summary>
	/// A command. The command manager holds one command a key; a command bar or a submenu can hold
	/// another command with the same key, which then shows and runs the manager's command.
	/// </summary>
	public class UICommand
	{
		readonly UICommandCollection _commands;
		string _key = "", _name = "", _text = "", _toolTipText = "", _description = "", _categoryName = "";
		Icon _icon;
		Bitmap _iconImage;
		InheritableBoolean _enabled, _visible, _checked, _isEditableControl;
		CommandType _commandType;

		public event CommandEventHandler Click;

		public UICommand()
		{
			_commands = new UICommandCollection(this);
		}

		public UICommand(string key) : this()
		{
			_key = key ?? "";
		}

		public UICommand(string key, string text) : this(key)
		{
			_text = text ?? "";
		}

		public UICommand(string key, string text, CommandType commandType) : this(key, text)
		{
			_commandType = commandType;
		}

		/// <summary>The manager whose CommandClick this command raises; set when the command joins its collections.</summary>
		internal UICommandManager Manager { get; private set; }

		internal void SetManager(UICommandManager manager)
		{
			if (Manager != null || manager == null)
				return;
			Manager = manager;
			foreach (UICommand child in _commands)
				child.SetManager(manager);
		}

		public string Key { get { return _key; } set { _key = value ?? ""; Changed(); } }
		public string Name { get { return _name; } set { _name = value ?? ""; } }
		public string Text { get { return _text; } set { _text = value ?? ""; Changed(); } }
		public string ToolTipText { get { return _toolTipText; } set { _toolTipText = value ?? ""; Changed(); } }
		public string Description { get { return _description; } set { _description = value ?? ""; } }
		public string CategoryName { get { return _categoryName; } set { _categoryName = value ?? ""; } }
		public object Tag { get; set; }
		public string TagString { get; set; }
		public CommandMergeType MergeType { get; set; }
		public InheritableBoolean IsEditableControl { get { return _isEditableControl; } set { _isEditableControl = value; } }

		public CommandType CommandType { get { return _commandType; } set { _commandType = value; Changed(); } }

		public Icon Icon
		{
			get { return _icon; }
			set
			{
				_icon = value;
				_iconImage = null;
				Changed();
			}
		}

		internal Image IconImage
		{
			get
			{
				if (_iconImage == null && _icon != null)
					_iconImage = _icon.ToBitmap();
				return _iconImage;
			}
		}

		public InheritableBoolean Enabled { get { return _enabled; } set { if (_enabled != value) { _enabled = value; Changed(); } } }
		public InheritableBoolean Visible { get { return _visible; } set { if (_visible != value) { _visible = value; Changed(); } } }
		public InheritableBoolean Checked { get { return _checked; } set { if (_checked != value) { _checked = value; Changed(); } } }

		public bool IsEnabled
		{
			get { return _enabled != InheritableBoolean.False; }
			set { Enabled = value ? InheritableBoolean.True : InheritableBoolean.False; }
		}

		public bool IsVisible
		{
			get { return _visible != InheritableBoolean.False; }
			set { Visible = value ? InheritableBoolean.True : InheritableBoolean.False; }
		}

		public bool IsChecked
		{
			get { return _checked == InheritableBoolean.True; }
			set { Checked = value ? InheritableBoolean.True : InheritableBoolean.False; }
		}

		/// <summary>The subcommands, shown as a drop-down or submenu.</summary>
		public UICommandCollection Commands { get { return _commands; } }

		/// <summary>A new command with the same key, text, states and data, and no subcommands.</summary>
		public UICommand Clone()
		{
			UICommand copy = new UICommand(_key, _text, _commandType);
			copy._name = _name;
			copy._toolTipText = _toolTipText;
			copy._description = _description;
			copy._categoryName = _categoryName;
			copy._icon = _icon;
			copy._enabled = _enabled;
			copy._visible = _visible;
			copy._checked = _checked;
			copy._isEditableControl = _isEditableControl;
			copy.Tag = Tag;
			copy.TagString = TagString;
			copy.MergeType = MergeType;
			return copy;
		}

		/// <summary>Raises Click; the manager then raises CommandClick.</summary>
		protected internal virtual void OnClick(CommandEventArgs e)
		{
			if (Click != null)
				Click(this, e);
		}

		internal void Changed()
		{
			if (Manager != null)
				Manager.RefreshBarsLater();
		}
	}
}
