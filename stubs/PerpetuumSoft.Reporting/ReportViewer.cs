// Replaces PerpetuumSoft.Reporting (PerpetuumSoft SharpShooter Reports.WinForms): the viewer control with its toolbar actions.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PerpetuumSoft.Framework.Localization;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.DOM;
using PerpetuumSoft.Reporting.Export;
using Action = PerpetuumSoft.Reporting.Windows.Forms.Action;

namespace PerpetuumSoft.Reporting.Windows.Forms
{
	public class Action
	{
		public string Name { get; set; }
		public string Text { get; set; }
		public bool Enabled { get; set; } = true;
		public event EventHandler Execute;

		internal ToolStripItem Item { get; set; }

		public void ExecuteAction()
		{
			if (Enabled && Execute != null)
				Execute(this, EventArgs.Empty);
		}
	}

	public class ActionCollection : List<Action>
	{
		public Action this[string name]
		{
			get { return this.FirstOrDefault(a => a.Name == name); }
		}
	}
}

namespace PerpetuumSoft.Reporting.View
{
	/// <summary>Shows a rendered document as its data tables, with a toolbar of actions (print, export, ...).</summary>
	public class ReportViewer : UserControl
	{
		readonly ToolStrip _toolBar = new ToolStrip { Name = "toolBar" };
		readonly TabControl _pages = new TabControl { Dock = DockStyle.Fill };
		ReportGenerator _source;

		public ReportViewer()
		{
			Controls.Add(_pages);
			Controls.Add(_toolBar);
			AddAction("Export", "Eksportuj", ExportDialog);
			AddAction("Print", "Drukuj", PrintReport);
			// Find gets no handler, so its button does nothing, while the SharpShooter viewer
			// searches the document.
			AddAction("Find", "Znajdź", null);
		}

		void AddAction(string name, string text, System.Action run)
		{
			var action = new Action { Name = name, Text = Language.Localize(text) };
			if (run != null)
				action.Execute += (s, e) => run();
			action.Item = _toolBar.Items.Add(action.Text);
			action.Item.Name = name;
			action.Item.Click += (s, e) => action.ExecuteAction();
			Actions.Add(action);
		}

		public Windows.Forms.ActionCollection Actions { get; } = new Windows.Forms.ActionCollection();

		/// <summary>
		/// These flags are only stored and show or hide nothing, unlike SharpShooter's viewer,
		/// where they toggle toolbar buttons and the status bar.
		/// </summary>
		public bool ShowDesigner { get; set; }
		public bool ShowOpen { get; set; }
		public bool ShowSave { get; set; }
		public bool ShowStatusBar { get; set; }
		public bool ShowStatusBarGrip { get; set; }

		public ReportGenerator Source
		{
			get { return _source; }
			set
			{
				_source = value;
				_pages.TabPages.Clear();
				if (Document == null)
					return;
				foreach (DataTable table in Document.Tables)
				{
					var page = new TabPage(table.TableName);
					page.Controls.Add(new DataGridView { Dock = DockStyle.Fill, DataSource = table, ReadOnly = true, AllowUserToAddRows = false });
					_pages.TabPages.Add(page);
				}
			}
		}

		public Document Document
		{
			get { return _source == null ? null : _source.Document; }
		}

		void ExportDialog()
		{
			if (Document == null)
				return;
			var factories = ExportFilter.ExportFilters.ToList();
			using (var dialog = new SaveFileDialog())
			{
				dialog.Filter = string.Join("|", factories.Select(f => f.GetFilterName() + " (*." + f.GetFilterFileExtension() + ")|*." + f.GetFilterFileExtension()));
				if (dialog.ShowDialog(this) == DialogResult.OK)
					factories[dialog.FilterIndex - 1].CreateFilter().Export(Document, dialog.FileName, true);
			}
		}

		/// <summary>Prints the document's tables, a line a row.</summary>
		public void PrintReport()
		{
			if (Document != null)
				ReportStandIn.ReportFiles.Print(Document.Content);
		}
	}
}
