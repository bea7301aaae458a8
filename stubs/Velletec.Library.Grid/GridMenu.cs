// Replaces Velletec.Library.Grid.GridMenu: the grid's context menu, in sections of commands; the program adds its own sections after the grid's commands.
using System.Collections.Generic;
using System.Windows.Forms;
using Janus.Windows.UI.CommandBars;

namespace Velletec.Library.Grid
{
	public class GridMenu
	{
		readonly UIContextMenu _menu = new UIContextMenu();
		readonly List<List<UICommand>> _sections = new List<List<UICommand>>();

		internal GridMenu()
		{
		}

		/// <summary>Adds an empty section at the end of the menu and returns its number.</summary>
		public int AddLastSection()
		{
			_sections.Add(new List<UICommand>());
			Rebuild();
			return _sections.Count - 1;
		}

		public void AddUICommandToSection(int section, UICommand command)
		{
			_sections[section].Add(command);
			Rebuild();
		}

		internal UIContextMenu ContextMenu
		{
			get { return _menu; }
		}

		void Rebuild()
		{
			_menu.Commands.Clear();
			bool first = true;
			foreach (var section in _sections)
			{
				if (section.Count == 0) continue;
				if (!first) _menu.Commands.AddSeparator();
				foreach (var command in section) _menu.Commands.Add(command);
				first = false;
			}
		}

		internal void Show(Control control)
		{
			_menu.Show(control);
		}
	}
}
