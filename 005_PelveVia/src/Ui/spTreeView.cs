/*
 * Builds the tree from a DataView, a DataTable or the first table of a DataSet every time
 * DataSource is assigned. Odswiez makes one node per row keyed by IdColumn, attaches each node
 * under the node whose id equals its ParentColumn value, and then expands the flagged rows. Column
 * properties are read only during a rebuild, so they must be set before DataSource. Icons switch
 * between the two icon columns as nodes expand and collapse, and a selection is written back
 * through any binding on selectedNodeId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;

namespace PelveVia.Ui
{
    /// <summary>
    /// Drzewo budowane z tabeli: węzeł na wiersz, rodzic z kolumny ParentColumn (pusty = korzeń),
    /// nazwa z NameColumn, ikona z CollapsedIconColumn/ExpandedIconColumn, rozwinięcie z ExpandedColumn,
    /// kolejność rodzeństwa z OrderColumn. selectedNodeId to IdColumn wybranego węzła ("" gdy brak).
    /// </summary>
    public class spTreeView : TreeView
    {
        private object _dataSource;
        private string _idColumn = "";
        private string _parentColumn = "";
        private string _nameColumn = "";
        private string _orderColumn = "";
        private string _typeColumn = "";
        private string _expandedColumn = "";
        private string _collapsedIconColumn = "";
        private string _expandedIconColumn = "";

        public event EventHandler selectedNodeIdChanged;

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                // Assigning the source rebuilds the whole tree at once, and the current selection
                // is lost.
                _dataSource = value;
                Odswiez();
            }
        }

        public string IdColumn { get { return _idColumn; } set { _idColumn = value; } }
        public string ParentColumn { get { return _parentColumn; } set { _parentColumn = value; } }
        public string NameColumn { get { return _nameColumn; } set { _nameColumn = value; } }
        public string OrderColumn { get { return _orderColumn; } set { _orderColumn = value; } }
        public string TypeColumn { get { return _typeColumn; } set { _typeColumn = value; } }
        public string ExpandedColumn { get { return _expandedColumn; } set { _expandedColumn = value; } }
        public string CollapsedIconColumn { get { return _collapsedIconColumn; } set { _collapsedIconColumn = value; } }
        public string ExpandedIconColumn { get { return _expandedIconColumn; } set { _expandedIconColumn = value; } }

        public string selectedNodeId
        {
            // Each node's Name holds the row's IdColumn value as a string.
            get { return SelectedNode == null ? "" : SelectedNode.Name; }
            set
            {
                // The search covers the whole tree and the first match wins; an empty or unknown
                // id clears the selection.
                TreeNode[] found = string.IsNullOrEmpty(value) ? new TreeNode[0] : Nodes.Find(value, true);
                SelectedNode = found.Length > 0 ? found[0] : null;
            }
        }

        private DataView Widok()
        {
            // A DataView is used as it is, so its sort and filter decide which rows appear.
            if (_dataSource is DataView)
                return (DataView)_dataSource;
            if (_dataSource is DataTable)
                return ((DataTable)_dataSource).DefaultView;
            // A DataSet with no tables, or any other source, gives null and an empty tree.
            if (_dataSource is DataSet && ((DataSet)_dataSource).Tables.Count > 0)
                return ((DataSet)_dataSource).Tables[0].DefaultView;
            return null;
        }

        private static bool Jest(DataRow row, string column)
        {
            // Optional columns can be left unset or missing from the table; a DBNull value counts
            // as absent too.
            return !string.IsNullOrEmpty(column) && row.Table.Columns.Contains(column) && row[column] != DBNull.Value;
        }

        private static void UstawIkone(TreeNode node, string column)
        {
            DataRow row = node.Tag as DataRow;
            if (row != null && Jest(row, column))
                node.ImageIndex = node.SelectedImageIndex = Convert.ToInt32(row[column]);
        }

        private void Odswiez()
        {
            // Painting is suspended while the nodes are cleared and rebuilt.
            BeginUpdate();
            Nodes.Clear();
            DataView view = Widok();
            if (view != null)
            {
                List<DataRow> rows = new List<DataRow>();
                foreach (DataRowView row in view)
                    rows.Add(row.Row);
                if (!string.IsNullOrEmpty(_orderColumn))
                    rows = rows.OrderBy(r => r[_orderColumn] == DBNull.Value ? null : r[_orderColumn], Comparer<object>.Default).ToList();

                Dictionary<string, TreeNode> nodes = new Dictionary<string, TreeNode>();
                foreach (DataRow row in rows)
                {
                    TreeNode node = new TreeNode(Convert.ToString(row[_nameColumn]));
                    node.Name = Convert.ToString(row[_idColumn]);
                    node.Tag = row;
                    UstawIkone(node, _collapsedIconColumn);
                    nodes[node.Name] = node;
                }
                foreach (DataRow row in rows)
                {
                    // A second pass is needed so that a child listed before its parent can still
                    // find the parent's node.
                    TreeNode node = nodes[Convert.ToString(row[_idColumn])];
                    TreeNode parent;
                    // A null parent, an id with no row, or a row naming itself makes the node a
                    // root; a parent id 7 with no row 7 puts the node at the top level.
                    if (Jest(row, _parentColumn) && nodes.TryGetValue(Convert.ToString(row[_parentColumn]), out parent) && parent != node)
                        parent.Nodes.Add(node);
                    else
                        Nodes.Add(node);
                }
                // Expansion waits until all nodes are attached, so an expanded node already has
                // its children.
                foreach (DataRow row in rows)
                {
                    if (Jest(row, _expandedColumn) && Convert.ToBoolean(row[_expandedColumn]))
                        nodes[Convert.ToString(row[_idColumn])].Expand();
                }
            }
            EndUpdate();
        }

        protected override void OnAfterExpand(TreeViewEventArgs e)
        {
            // A node whose row lacks the icon column keeps its current image.
            UstawIkone(e.Node, _expandedIconColumn);
            base.OnAfterExpand(e);
        }

        protected override void OnAfterCollapse(TreeViewEventArgs e)
        {
            UstawIkone(e.Node, _collapsedIconColumn);
            base.OnAfterCollapse(e);
        }

        /// <summary>
        /// Wybór węzła od razu trafia do powiązanego źródła (DataBindings "selectedNodeId").
        /// </summary>
        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            if (selectedNodeIdChanged != null)
                selectedNodeIdChanged(this, EventArgs.Empty);
            // With no selection, nothing is written back to the bound source.
            if (SelectedNode == null)
                return;
            foreach (Binding b in DataBindings)
            {
                if (b.PropertyName == "selectedNodeId")
                    b.WriteValue();
            }
        }
    }
}
