// Replaces Janus.Windows.UI.CommandBars.UICommandBar: a tool bar or menu bar (a ToolStrip) that shows its commands.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.UI.CommandBars
{
	public class UICommandBar : ToolStrip, ISupportInitialize
	{
		readonly UICommandCollection _commands;
		UICommandManager _manager;
		CommandBarType _type;
		string _key = "";
		bool _initializing;

		public UICommandBar()
		{
			_commands = new UICommandCollection(this);
			GripStyle = ToolStripGripStyle.Hidden;
			Dock = DockStyle.None;
		}

		public UICommandBar(string key) : this()
		{
			_key = key ?? "";
		}

		public string Key { get { return _key; } set { _key = value ?? ""; } }

		/// <summary>The entries of the bar; an entry with the key of a manager command shows that command.</summary>
		public UICommandCollection Commands { get { return _commands; } }

		public UICommandManager CommandManager
		{
			get { return _manager; }
			set
			{
				_manager = value;
				_commands.SetManager(value);
				Rebuild();
			}
		}

		public CommandBarType CommandBarType
		{
			get { return _type; }
			set { _type = value; Rebuild(); }
		}

		public InheritableBoolean AllowMerge { get; set; }
		public Point FloatingLocation { get; set; }
		public Size FloatingSize { get; set; }
		public int MergeRowOrder { get; set; }

		/// <summary>The row of the rebar the bar stands in.</summary>
		public int RowIndex { get; set; }

		public void BeginInit()
		{
			_initializing = true;
		}

		public void EndInit()
		{
			_initializing = false;
			Rebuild();
		}

		internal void Rebuild()
		{
			if (_initializing || IsDisposed)
				return;
			SuspendLayout();
			CommandItems.Clear(Items);
			CommandItems.Fill(Items, _commands, _manager, _type == CommandBarType.Menu, null);
			ResumeLayout();
			UIRebar rebar = Parent as UIRebar;
			if (rebar != null)
				rebar.LayoutBars();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				CommandItems.Clear(Items);
			base.Dispose(disposing);
		}
	}
}
