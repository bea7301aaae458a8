/*
 * Turns the module tree's positions into a flat DataTable of Id, Parent, Name, Order and Icon rows
 * that the side-panel tree view builds its nodes from, and keeps a map from each generated node id
 * back to its position. The table is rebuilt from scratch when a tree is assigned and whenever
 * that tree raises DrzewkoChanged or PozycjaModified, and the previously selected id is written
 * back. Selecting a node sets the tree's current position. Right-click, the Apps key or Shift+F10
 * show a context menu built from the position's menu; double-click and Enter run its default
 * entry.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Model.Common;

namespace Widok.Common
{
	/// <summary>
	/// Panel boczny modułu z drzewkiem modułu (AbstractDrzewko): węzeł na widoczną pozycję drzewka,
	/// menu kontekstowe z jej MenuPozycji. Wybór pozycji menu (albo dwuklik: pozycja domyślna)
	/// wykonuje WykonajMenu i otwiera zwrócony obiekt przez BestiaObjectViewer.DisplayObject.
	/// </summary>
	public class DrzewkoStaticNavigator : BestiaStaticNavigatorUI
	{
		private AbstractDrzewko _drzewko;
		/// <summary>
		/// Maps node ids made in DodajWezly, such as "2.0", to their positions; it is cleared and
		/// refilled on every rebuild, so an id resolves only against the latest table.
		/// </summary>
		private readonly Dictionary<string, AbstractPozycjaDrzewka> _pozycje = new Dictionary<string, AbstractPozycjaDrzewka>();
		private ContextMenuStrip _uiMenuPozycji;
		private ImageList _uiIkony;

		public DrzewkoStaticNavigator()
		{
			_uiMenuPozycji = new ContextMenuStrip();
			// Icons are added on demand by PodajIkone, keyed by icon name, so each name is loaded
			// once per control.
			_uiIkony = new ImageList();
			_uiIkony.ColorDepth = ColorDepth.Depth32Bit;
			uiNavigationTreeView.ImageList = _uiIkony;
			// These column names must match the columns created in Odswiez.
			uiNavigationTreeView.CollapsedIconColumn = "Icon";
			uiNavigationTreeView.ExpandedIconColumn = "Icon";
			uiNavigationTreeView.IdColumn = "Id";
			uiNavigationTreeView.ParentColumn = "Parent";
			uiNavigationTreeView.NameColumn = "Name";
			uiNavigationTreeView.OrderColumn = "Order";
			uiNavigationTreeView.NodeMouseClick += new TreeNodeMouseClickEventHandler(uiNavigationTreeView_NodeMouseClick);
			uiNavigationTreeView.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(uiNavigationTreeView_NodeMouseDoubleClick);
			uiNavigationTreeView.AfterSelect += new TreeViewEventHandler(uiNavigationTreeView_AfterSelect);
			uiNavigationTreeView.KeyDown += new KeyEventHandler(uiNavigationTreeView_KeyDown);
		}

		/// <summary>
		/// Drzewko modułu pokazywane w panelu; puste drzewko jest najpierw budowane.
		/// </summary>
		public AbstractDrzewko Drzewko
		{
			get { return _drzewko; }
			set
			{
				// Handlers are detached from the old tree first, so its events no longer rebuild
				// this panel.
				if (_drzewko != null)
				{
					_drzewko.DrzewkoChanged -= new EventHandler(Drzewko_Changed);
					_drzewko.PozycjaModified -= new PozycjaDrzewkaModifiedEventHandler(Drzewko_PozycjaModified);
				}
				_drzewko = value;
				if (_drzewko != null)
				{
					if (_drzewko.TablicaPozycji.Length == 0)
						_drzewko.StworzDrzewko();
					_drzewko.DrzewkoChanged += new EventHandler(Drzewko_Changed);
					_drzewko.PozycjaModified += new PozycjaDrzewkaModifiedEventHandler(Drzewko_PozycjaModified);
				}
				// Also runs for null, which leaves an empty table and an empty panel.
				Odswiez();
			}
		}

		/// <summary>
		/// Pozycja drzewka pokazana w węźle o podanej nazwie (TreeNode.Name).
		/// </summary>
		public AbstractPozycjaDrzewka PodajPozycje(TreeNode wezel)
		{
			AbstractPozycjaDrzewka pozycja;
			// Returns null for a null node or for a name not in the current map.
			if (wezel != null && _pozycje.TryGetValue(wezel.Name, out pozycja))
				return pozycja;
			return null;
		}

		/// <summary>
		/// Wykonuje pozycję menu pozycji drzewka i otwiera obiekt, który zwróciła.
		/// </summary>
		public void WykonajMenu(AbstractPozycjaDrzewka pozycja, ElementMenu elementMenu)
		{
			if (pozycja == null || elementMenu == null)
				return;
			// The tree's current position is set before the entry runs; an entry that returns null
			// opens nothing.
			if (_drzewko != null)
				_drzewko.AktualnaPozycja = pozycja;
			AbstractDomainClass obiekt = pozycja.WykonajMenu(elementMenu);
			if (obiekt != null)
				BestiaObjectViewer.DisplayObject(obiekt);
		}

		private void Odswiez()
		{
			// Zmiany drzewka przychodzą też z wątków powiadomień (np. odświeżenie drzewka komunikacji).
			if (InvokeRequired)
			{
				BeginInvoke(new MethodInvoker(Odswiez));
				return;
			}
			// The selected id is read before the data source is replaced and written back
			// afterwards, to keep the same node id selected across the rebuild.
			string wybrany = uiNavigationTreeView.selectedNodeId;
			DataTable wezly = new DataTable("Drzewko");
			wezly.Columns.Add("Id", typeof(string));
			wezly.Columns.Add("Parent", typeof(string));
			wezly.Columns.Add("Name", typeof(string));
			wezly.Columns.Add("Order", typeof(int));
			wezly.Columns.Add("Icon", typeof(int));
			_pozycje.Clear();
			if (_drzewko != null)
				DodajWezly(wezly, _drzewko.TablicaPozycji, null, "");
			uiNavigationTreeView.DataSource = wezly;
			uiNavigationTreeView.selectedNodeId = wybrany;
		}

		private void DodajWezly(DataTable wezly, AbstractPozycjaDrzewka[] pozycje, string rodzic, string prefiks)
		{
			for (int i = 0; i < pozycje.Length; i++)
			{
				AbstractPozycjaDrzewka pozycja = pozycje[i];
				// Null positions and positions without read rights are skipped together with their
				// whole subtree; i still advances, so sibling ids can have gaps, for example 0 and
				// 2.
				if (pozycja == null || !pozycja.PrawoCzytanie)
					continue;
				// Ids are the index path: child 1 of top-level item 2 gets "2.1". Top-level rows
				// get a null Parent.
				string id = prefiks + i;
				_pozycje[id] = pozycja;
				// Order is the current row count, so rows keep the depth-first order in which they
				// were added.
				wezly.Rows.Add(id, rodzic, pozycja.Nazwa, wezly.Rows.Count, PodajIkone(pozycja.NazwaIkonki));
				DodajWezly(wezly, pozycja.ListaDzieci, id, id + ".");
			}
		}

		/// <summary>
		/// Numer ikony pozycji (NazwaIkonki, zasób IconManager) na liście ikon drzewka; bez nazwy: brak.
		/// </summary>
		private object PodajIkone(string nazwa)
		{
			// No icon name gives DBNull, which leaves the node without an icon.
			if (string.IsNullOrEmpty(nazwa))
				return DBNull.Value;
			if (!_uiIkony.Images.ContainsKey(nazwa))
				_uiIkony.Images.Add(nazwa, Resources.IconManager.GetIcon(nazwa, 16, 16));
			// The index is looked up by key after any add, so it is the icon's position in the
			// image list.
			return _uiIkony.Images.IndexOfKey(nazwa);
		}

		private void Drzewko_Changed(object sender, EventArgs e)
		{
			Odswiez();
		}

		private void Drzewko_PozycjaModified(object sender, PozycjaDrzewkaModifiedEventArgs e)
		{
			Odswiez();
		}

		private void uiNavigationTreeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			AbstractPozycjaDrzewka pozycja = PodajPozycje(e.Node);
			if (_drzewko != null && pozycja != null)
				_drzewko.AktualnaPozycja = pozycja;
		}

		private void uiNavigationTreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			// Only a right click moves the selection to the node and opens its menu; other clicks
			// are left to the tree view.
			if (e.Button != MouseButtons.Right)
				return;
			uiNavigationTreeView.SelectedNode = e.Node;
			PokazMenu(e.Node, e.Location);
		}

		private void uiNavigationTreeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
				return;
			AbstractPozycjaDrzewka pozycja = PodajPozycje(e.Node);
			// Runs the entry that PodajDomyslne returns; WykonajMenu ignores a null entry.
			if (pozycja != null)
				WykonajMenu(pozycja, pozycja.MenuPozycji.PodajDomyslne());
		}

		private void uiNavigationTreeView_KeyDown(object sender, KeyEventArgs e)
		{
			TreeNode wezel = uiNavigationTreeView.SelectedNode;
			AbstractPozycjaDrzewka pozycja = PodajPozycje(wezel);
			if (pozycja == null)
				return;
			// Enter runs the default entry; Apps or Shift+F10 open the menu at the node's top-left
			// corner. Handled stops further processing of these keys.
			if (e.KeyCode == Keys.Enter)
			{
				WykonajMenu(pozycja, pozycja.MenuPozycji.PodajDomyslne());
				e.Handled = true;
			}
			else if (e.KeyCode == Keys.Apps || (e.KeyCode == Keys.F10 && e.Shift))
			{
				PokazMenu(wezel, wezel.Bounds.Location);
				e.Handled = true;
			}
		}

		/// <summary>
		/// Menu kontekstowe pozycji: jej elementy menu i separatory, w kolejności MenuPozycji.
		/// </summary>
		public ContextMenuStrip PodajMenu(AbstractPozycjaDrzewka pozycja)
		{
			// One shared ContextMenuStrip is cleared and refilled on each call, so a menu returned
			// earlier changes as well.
			_uiMenuPozycji.Items.Clear();
			foreach (object element in pozycja.MenuPozycji)
			{
				ElementMenu elementMenu = element as ElementMenu;
				if (elementMenu == null)
				{
					// Entries that are not ElementMenu become separators, but only after at least
					// one item, so the menu never starts with a separator.
					if (_uiMenuPozycji.Items.Count > 0)
						_uiMenuPozycji.Items.Add(new ToolStripSeparator());
					continue;
				}
				ToolStripMenuItem item = new ToolStripMenuItem(elementMenu.Nazwa);
				item.Name = elementMenu.Key;
				if (elementMenu.DomyslnaPozycja)
					item.Font = new System.Drawing.Font(item.Font, System.Drawing.FontStyle.Bold);
				// elementMenu is declared inside the loop, so each click runs its own entry for
				// the position the menu was built for.
				item.Click += delegate { WykonajMenu(pozycja, elementMenu); };
				_uiMenuPozycji.Items.Add(item);
			}
			return _uiMenuPozycji;
		}

		private void PokazMenu(TreeNode wezel, System.Drawing.Point miejsce)
		{
			AbstractPozycjaDrzewka pozycja = PodajPozycje(wezel);
			if (pozycja == null)
				return;
			ContextMenuStrip menu = PodajMenu(pozycja);
			// An empty menu is not shown.
			if (menu.Items.Count > 0)
				menu.Show(uiNavigationTreeView, miejsce);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Detaching from the tree stops its events from calling Odswiez on a disposed
				// control.
				if (_drzewko != null)
				{
					_drzewko.DrzewkoChanged -= new EventHandler(Drzewko_Changed);
					_drzewko.PozycjaModified -= new PozycjaDrzewkaModifiedEventHandler(Drzewko_PozycjaModified);
				}
				_uiMenuPozycji.Dispose();
				_uiIkony.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
