// Replaces FastReport (Fast Reports .NET 4): the preview control with its toolbar, and the texts of its locale.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using FastReport.DevComponents.DotNetBar;
using FastReport.Export;
using FastReport.Utils;

namespace FastReport.Utils
{
	public enum UIStyle
	{
		Office2003,
		Office2007Blue,
		Office2007Silver,
		Office2007Black,
		VisualStudio2005,
		VistaGlass
	}

	/// <summary>The texts of the user interface: a locale file holds elements with the attributes Name and Text.</summary>
	public static class Res
	{
		static readonly Dictionary<string, string> Texts = new Dictionary<string, string>();

		public static void LoadLocale(Stream stream)
		{
			var document = new XmlDocument();
			document.Load(stream);
			Texts.Clear();
			foreach (XmlElement item in document.SelectNodes("//*[@Name and @Text]"))
				Texts[item.GetAttribute("Name")] = item.GetAttribute("Text");
		}

		public static string Get(string name, string text)
		{
			string value;
			return Texts.TryGetValue(name, out value) ? value : text;
		}
	}
}

namespace FastReport.DevComponents.DotNetBar
{
	public class BaseItem
	{
		public string Name { get; set; }
		public string Text { get; set; }
		public bool Visible { get; set; } = true;
		public SubItemsCollection SubItems { get; } = new SubItemsCollection();
		public event EventHandler Click;

		internal void RaiseClick()
		{
			if (Click != null)
				Click(this, EventArgs.Empty);
		}
	}

	public class ButtonItem : BaseItem
	{
		public ButtonItem(string name, string text)
		{
			Name = name;
			Text = text;
		}

		public Image Image { get; set; }
	}

	public class SubItemsCollection : List<BaseItem>
	{
		public BaseItem this[string name]
		{
			get { return this.FirstOrDefault(i => i.Name == name); }
		}

		public bool Contains(string name)
		{
			return this[name] != null;
		}

		public void Add(BaseItem item, int index)
		{
			Insert(Math.Max(0, Math.Min(index, Count)), item);
		}
	}

	/// <summary>A toolbar: its items are shown as buttons, an item with sub-items as a drop-down.</summary>
	public class Bar : ToolStrip
	{
		public new SubItemsCollection Items { get; } = new SubItemsCollection();

		internal void Rebuild()
		{
			base.Items.Clear();
			foreach (var item in Items.Where(i => i.Visible))
			{
				var current = item;
				if (item.SubItems.Count == 0)
				{
					base.Items.Add(item.Text, (item as ButtonItem)?.Image, (s, e) => current.RaiseClick());
					continue;
				}
				var dropDown = new ToolStripDropDownButton(item.Text);
				foreach (var sub in item.SubItems.Where(i => i.Visible))
				{
					var subItem = sub;
					dropDown.DropDownItems.Add(sub.Text, (sub as ButtonItem)?.Image, (s, e) => subItem.RaiseClick());
				}
				base.Items.Add(dropDown);
			}
		}
	}
}

namespace FastReport.Preview
{
	/// <summary>Shows a prepared report as its data tables, with the toolbar of print, export and navigation buttons.</summary>
	public class PreviewControl : UserControl
	{
		readonly TabControl _pages = new TabControl { Dock = DockStyle.Fill };
		Report _report;

		public PreviewControl()
		{
			ToolBar = new Bar { Dock = DockStyle.Top };
			Controls.Add(_pages);
			Controls.Add(ToolBar);
			Add("btnPrint", "Print", PrintReport);
			// Buttons added with no action, from Open through Last page, do nothing when clicked
			// in this stub, unlike FastReport's preview, which opens, mails, searches and pages
			// through the report.
			Add("btnOpen", "Open", null);
			var save = Add("btnSave", "Save", null);
			AddExport(save, "Pdf", "Adobe Acrobat...", new Export.Pdf.PDFExport());
			AddExport(save, "Rtf", "Rich Text (RTF)...", new Export.Standard.RTFExport());
			AddExport(save, "Html", "HTML file...", new Export.Standard.HTMLExport());
			AddExport(save, "XmlExcel", "XML (Excel) file...", new Export.Standard.XMLExport());
			AddExport(save, "Xlsx", "Excel 2007 file...", new Export.OoXML.Excel2007Export());
			AddExport(save, "Docx", "Microsoft Word 2007 file...", new Export.OoXML.Word2007Export());
			AddExport(save, "Csv", "CSV file...", new Export.Standard.CSVExport());
			AddExport(save, "Text", "Text File/Matrix Printer...", new Export.Standard.TextExport());
			Add("btnEmail", "Email", null);
			Add("btnFind", "Find", null);
			Add("btnOutline", "Outline", null);
			Add("btnPageSetup", "Page setup", null);
			Add("btnEdit", "Edit page", null);
			Add("btnWatermark", "Watermark", null);
			Add("btnFirst", "First page", null);
			Add("btnPrior", "Previous page", null);
			Add("btnNext", "Next page", null);
			Add("btnLast", "Last page", null);
		}

		ButtonItem Add(string name, string text, Action run)
		{
			var item = new ButtonItem(name, Res.Get(name, text));
			if (run != null)
				item.Click += (s, e) => run();
			ToolBar.Items.Add(item);
			return item;
		}

		void AddExport(ButtonItem save, string name, string text, ExportBase export)
		{
			var item = new ButtonItem("btn" + name, Res.Get("Export," + name, text));
			item.Click += (s, e) =>
			{
				if (_report == null)
					return;
				using (var dialog = new SaveFileDialog())
				{
					dialog.Filter = item.Text.TrimEnd('.') + "|*." + export.Format;
					if (dialog.ShowDialog(this) == DialogResult.OK)
						_report.Export(export, dialog.FileName);
				}
			};
			save.SubItems.Add(item);
		}

		public Bar ToolBar { get; private set; }
		/// <summary>
		/// Buttons, UIStyle and PageOffset are only stored: this stub shows every button in one
		/// style, while FastReport's preview hides the buttons that Buttons leaves out and restyles
		/// itself by UIStyle.
		/// </summary>
		public PreviewButtons Buttons { get; set; }
		public UIStyle UIStyle { get; set; }
		public Point PageOffset { get; set; }

		public override void Refresh()
		{
			ToolBar.Rebuild();
			base.Refresh();
		}

		internal void ShowContent(Report report, ReportStandIn.ReportContent content)
		{
			_report = report;
			ToolBar.Rebuild();
			_pages.TabPages.Clear();
			// Each table of the prepared content becomes a read-only grid on its own tab, where
			// FastReport's preview shows the rendered report pages.
			foreach (DataTable table in content.Tables)
			{
				var page = new TabPage(table.TableName);
				page.Controls.Add(new DataGridView { Dock = DockStyle.Fill, DataSource = table, ReadOnly = true, AllowUserToAddRows = false });
				_pages.TabPages.Add(page);
			}
		}

		void PrintReport()
		{
			if (_report != null)
				ReportStandIn.ReportFiles.Print(_report.Prepare());
		}
	}
}
