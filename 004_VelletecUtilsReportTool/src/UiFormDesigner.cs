/*
 * Edits a report form's model through a tree and a property grid. The root node stands for the
 * form, with one node per group and one per control under it; each node's Tag holds the model
 * object that the grid edits. Toolbar actions change the model and then rebuild the tree,
 * selecting what they touched. BindModel must run on a loaded form first, because adding and
 * removing rely on the back-references it restores.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Velletec.Utils.ReportTool.Model;

namespace Velletec.Utils.ReportTool
{
	/// <summary>
	/// Projektant formatki filtrów: drzewo grup i kontrolek formatki, ich właściwości, dodawanie
	/// i usuwanie, podgląd formatki.
	/// </summary>
	public class UiFormDesigner : UserControl
	{
		/// <summary>
		/// Each pair holds a factory key and a menu caption, and becomes one item of the
		/// add-control drop-down.
		/// </summary>
		private static readonly string[][] ControlTypes =
		{
			new string[] { "textbox", "Pole tekstowe" },
			new string[] { "numericbox", "Pole liczbowe" },
			new string[] { "combobox", "Lista rozwijana" },
			new string[] { "checkbox", "Pola wyboru" },
			new string[] { "radiobutton", "Przyciski opcji" },
			new string[] { "multilist", "Lista wielokrotnego wyboru" },
			new string[] { "calendar", "Kalendarz" }
		};

		private readonly TreeView _uiTree = new TreeView();
		private readonly PropertyGrid _uiProperties = new PropertyGrid();
		private ReportForm _model = new ReportForm();

		public UiFormDesigner()
		{
			ToolStrip tools = new ToolStrip();
			tools.Items.Add("Dodaj grupę", null, delegate { addGroup(); });
			ToolStripDropDownButton add = new ToolStripDropDownButton("Dodaj kontrolkę");
			foreach (string[] type in ControlTypes)
			{
				string key = type[0];
				add.DropDownItems.Add(type[1], null, delegate { addControl(key); });
			}
			tools.Items.Add(add);
			tools.Items.Add("Usuń", null, delegate { remove(); });
			tools.Items.Add("Podgląd formatki", null, delegate { preview(); });

			_uiTree.Dock = DockStyle.Left;
			_uiTree.Width = 240;
			_uiTree.HideSelection = false;
			_uiTree.AfterSelect += delegate { _uiProperties.SelectedObject = _uiTree.SelectedNode == null ? null : _uiTree.SelectedNode.Tag; };
			_uiProperties.Dock = DockStyle.Fill;
			_uiProperties.PropertyValueChanged += delegate { refreshTexts(); };

			// Docking is applied in reverse order of adding: the toolbar takes the top edge, the
			// tree the left edge, and the grid fills the rest.
			Controls.Add(_uiProperties);
			Controls.Add(_uiTree);
			Controls.Add(tools);
		}

		public ReportForm Model
		{
			get { return _model; }
		}

		public void BindModel(ReportForm model)
		{
			_model = model;
			foreach (GroupGrid group in model)
			{
				group.ReportForm = model;
				foreach (AbstractControl control in group.ContainedControls)
					control.Grid = group;
			}
			rebuild(null);
		}

		/// <summary>
		/// Recreates every node. The node whose Tag equals select ends up selected; if select is
		/// null or not found, the root is selected.
		/// </summary>
		private void rebuild(object select)
		{
			_uiTree.BeginUpdate();
			_uiTree.Nodes.Clear();
			TreeNode root = _uiTree.Nodes.Add("Formatka");
			root.Tag = _model;
			TreeNode selected = root;
			foreach (GroupGrid group in _model)
			{
				TreeNode groupNode = root.Nodes.Add(group.Text);
				groupNode.Tag = group;
				if (group == select)
					selected = groupNode;
				foreach (AbstractControl control in group.ContainedControls)
				{
					TreeNode node = groupNode.Nodes.Add(text(control));
					node.Tag = control;
					if (control == select)
						selected = node;
				}
			}
			_uiTree.ExpandAll();
			_uiTree.EndUpdate();
			_uiTree.SelectedNode = selected;
		}

		private static string text(AbstractControl control)
		{
			return control.Name + " [" + control.FilterName + "]";
		}

		/// <summary>
		/// Rewrites node texts in place, so editing a property keeps the current selection and
		/// expansion.
		/// </summary>
		private void refreshTexts()
		{
			if (_uiTree.Nodes.Count == 0)
				return;
			foreach (TreeNode groupNode in _uiTree.Nodes[0].Nodes)
			{
				GroupGrid group = groupNode.Tag as GroupGrid;
				if (group == null)
					continue;
				groupNode.Text = group.Text;
				foreach (TreeNode node in groupNode.Nodes)
					node.Text = text((AbstractControl)node.Tag);
			}
		}

		private GroupGrid selectedGroup
		{
			get
			{
				// Walks up from the selected node, so a selected control resolves to its group;
				// the root, or no selection, gives null.
				for (TreeNode node = _uiTree.SelectedNode; node != null; node = node.Parent)
					if (node.Tag is GroupGrid)
						return (GroupGrid)node.Tag;
				return null;
			}
		}

		private void addGroup()
		{
			GroupGrid group = new GroupGrid();
			group.ReportForm = _model;
			_model.Groups.Add(group);
			rebuild(group);
		}

		/// <summary>
		/// The new control takes a new row at the end of the selected group (a new group when none
		/// is), under a filter name no other control has.
		/// </summary>
		private void addControl(string type)
		{
			GroupGrid group = selectedGroup;
			if (group == null)
			{
				addGroup();
				group = selectedGroup;
			}
			AbstractControl control = AbstractControlFactory.GetAbstractControl(type);
			// The new row is one past the largest MaxRows in the group, and at least 1. For
			// example, controls with MaxRows 2 and 4 give row 5, and the group's Rows grows to 5
			// if it was smaller.
			int row = 1;
			foreach (AbstractControl other in group.ContainedControls)
				row = Math.Max(row, other.MaxRows + 1);
			group.Rows = Math.Max(group.Rows, row);
			control.Grid = group;
			control.Column = 1;
			control.Row = row;
			// Filter names are checked across all groups. With Filtr1 and Filtr2 taken, the new
			// control gets Filtr3; a free lower number is used first.
			int number = 1;
			while (filterExists("Filtr" + number))
				number++;
			control.FilterName = "Filtr" + number;
			group.ContainedControls.Add(control);
			rebuild(control);
		}

		private bool filterExists(string name)
		{
			foreach (GroupGrid group in _model)
				foreach (AbstractControl control in group.ContainedControls)
					if (control.FilterName == name)
						return true;
			return false;
		}

		private void remove()
		{
			object selected = _uiTree.SelectedNode == null ? null : _uiTree.SelectedNode.Tag;
			// Removing a group removes its controls with it. A control is removed through its Grid
			// back-reference, which BindModel or addControl must have set.
			if (selected is GroupGrid)
				_model.Groups.Remove(selected);
			else if (selected is AbstractControl)
				((AbstractControl)selected).Grid.ContainedControls.Remove(selected);
			else
				return;
			rebuild(null);
		}

		/// <summary>
		/// The form as it will be shown, built from the model in design mode.
		/// </summary>
		private void preview()
		{
			try
			{
				// Generates the form from the model's XML in design mode and turns off filter
				// creation on it; any error is logged and shown as a warning.
				FormGenerator generator = new FormGenerator(ReportEngine.FormType.Design);
				generator.SetDocument(_model.WriteXml());
				UiReportForm form = generator.CreateForm("Podgląd formatki", Guid.Empty, false);
				form.CreateFilters = false;
				using (Form window = new Form())
				{
					window.Text = "Podgląd formatki";
					window.Size = new Size(_model.Width + 80, 500);
					window.StartPosition = FormStartPosition.CenterParent;
					window.Controls.Add(form);
					window.ShowDialog(this);
				}
			}
			catch (Exception ex)
			{
				ErrorHelper.Save(ex, false);
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
	}
}
