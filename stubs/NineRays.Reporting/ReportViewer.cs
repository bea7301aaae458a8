// Replaces NineRays.Reporting (9Rays SharpShooter Reports): the viewer control with its toolbar actions.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using NineRays.Reporting.Components;
using NineRays.Reporting.DOM;
using NineRays.Reporting.Export;
using NineRays.Reporting.Windows.Forms;
using Action = NineRays.Reporting.Windows.Forms.Action;

namespace NineRays.Reporting.Windows.Forms
{
	public class Action
	{
		public string Name { get; set; }
		public string Text { get; set; }
		public string ToolTip { get; set; }
		public bool Visible { get; set; } = true;
		public bool Enabled { get; set; } = true;
		public bool ShowTextInToolBar { get; set; }
		public Shortcut Shortcut { get; set; }
		public event EventHandler Execute;

		internal ToolBarButton Button { get; private set; }

		public void BindControl(ToolBarButton button)
		{
			Button = button;
		}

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

namespace NineRays.Reporting.View
{
	/// <summary>Shows a rendered document as its data tables, with a toolbar of actions (print, export, ...).</summary>
	public class ReportViewer : Control
	{
		readonly ToolBar _toolBar = new ToolBar();
		readonly TabControl _pages = new TabControl();
		ReportGenerator _source;

		public ReportViewer()
		{
			_toolBar.ImageList = new ImageList();
			_toolBar.Appearance = ToolBarAppearance.Flat;
			_toolBar.ButtonClick += (s, e) =>
			{
				var action = Actions.FirstOrDefault(a => a.Button == e.Button);
				if (action != null)
					action.ExecuteAction();
			};
			_pages.Dock = DockStyle.Fill;
			Controls.Add(_pages);
			Controls.Add(_toolBar);
			AddAction("Open", "Otwórz", Shortcut.CtrlO, null);
			AddAction("Save", "Zapisz", Shortcut.CtrlS, null);
			AddAction("Export", "Eksportuj", Shortcut.CtrlE, ExportDialog);
			AddAction("Print", "Drukuj", Shortcut.CtrlP, PrintDocument);
			AddAction("Find", "Znajdź", Shortcut.CtrlF, null);
			AddAction("Content", "Spis treści", Shortcut.None, null);
			AddAction("Design", "Projektuj", Shortcut.None, null);
		}

		void AddAction(string name, string text, Shortcut shortcut, System.Action run)
		{
			var action = new Action { Name = name, Text = text, ToolTip = text, Shortcut = shortcut };
			if (run != null)
				action.Execute += (s, e) => run();
			var button = new ToolBarButton(text);
			_toolBar.Buttons.Add(button);
			action.BindControl(button);
			Actions.Add(action);
		}

		public ActionCollection Actions { get; } = new ActionCollection();

		public bool ShowDesigner { get; set; }
		public bool ShowOpen { get; set; }
		public bool ShowSave { get; set; }
		public bool ShowStatusBar { get; set; }
		public bool ShowStatusBarGrip { get; set; }
		public bool ShowContent { get; set; }

		public ReportGenerator Source
		{
			get { return _source; }
			set
			{
				_source = value;
				ShowDocument();
			}
		}

		public Document Document
		{
			get { return _source == null ? null : _source.Document; }
		}

		void ShowDocument()
		{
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

		void PrintDocument()
		{
			if (Document != null)
				ReportStandIn.ReportFiles.Print(Document.Content);
		}
	}
}
