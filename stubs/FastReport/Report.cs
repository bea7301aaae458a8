// Replaces FastReport (Fast Reports .NET 4): the report, its data dictionary and the objects of a loaded .frx template.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using FastReport.Data;
using FastReport.Export;

namespace FastReport
{
	[Flags]
	public enum PreviewButtons
	{
		None = 0,
		Print = 1,
		Open = 2,
		Save = 4,
		Email = 8,
		Find = 16,
		Zoom = 32,
		Outline = 64,
		PageSetup = 128,
		Edit = 256,
		Watermark = 512,
		Navigator = 1024,
		Close = 2048,
		All = 4095
	}

	/// <summary>An object of the template: an element of the .frx file with a Name.</summary>
	public class Base
	{
		public string Name { get; set; }
	}

	/// <summary>A band that prints a row for each row of its data source.</summary>
	public class DataBand : Base
	{
		public DataSourceBase DataSource { get; set; }
	}

	public class ObjectCollection : List<Base>
	{
	}

	public class Dictionary
	{
		public DataSourceCollection DataSources { get; } = new DataSourceCollection();

		public void ClearRegisteredData()
		{
			DataSources.RemoveAll(d => d.Registered);
		}
	}

	/// <summary>A report: the template read from .frx text, the data registered for it, its preview and export.</summary>
	public class Report : Component, ISupportInitialize
	{
		public ObjectCollection AllObjects { get; } = new ObjectCollection();
		public Dictionary Dictionary { get; } = new Dictionary();
		public Preview.PreviewControl Preview { get; set; }
		public string ReportName { get; set; }
		public bool Landscape { get; set; }

		public string ReportResourceString
		{
			get { return _resource; }
			set
			{
				_resource = value;
				if (!string.IsNullOrEmpty(value))
					LoadFromString(value);
			}
		}
		string _resource;

		public void LoadFromString(string frx)
		{
			// Only names are read here: ReportName, Landscape, the dictionary's data sources, and
			// a Base or DataBand for each other named element. FastReport builds the full object
			// tree with the contents of its bands, which this stub never lays out or prints.
			AllObjects.Clear();
			Dictionary.DataSources.Clear();
			var document = new XmlDocument();
			document.LoadXml(frx);
			var info = document.SelectSingleNode("//ReportInfo") as XmlElement;
			ReportName = info != null ? info.GetAttribute("Name") : document.DocumentElement.GetAttribute("ReportInfo.Name");
			var page = document.SelectSingleNode("//ReportPage") as XmlElement;
			Landscape = page != null && page.GetAttribute("Landscape") == "true";
			foreach (XmlElement element in document.SelectNodes("//Dictionary/*[@Name]"))
				Dictionary.DataSources.Add(new DataSourceBase(element.GetAttribute("Name"), element.HasAttribute("Alias") ? element.GetAttribute("Alias") : element.GetAttribute("Name"), null));
			foreach (XmlElement element in document.SelectNodes("//*[@Name]"))
			{
				if (element.ParentNode != null && element.ParentNode.Name == "Dictionary")
					continue;
				Base item = element.Name == "DataBand" ? new DataBand { DataSource = GetDataSource(element.GetAttribute("DataSource")) } : new Base();
				item.Name = element.GetAttribute("Name");
				AllObjects.Add(item);
			}
		}

		public void RegisterData(DataTable table, string name)
		{
			Register(new DataSourceBase(name, name, () => table));
		}

		public void RegisterData(IEnumerable data, string name)
		{
			Register(new DataSourceBase(name, name, () => ReportStandIn.ReportContent.FromObjects(data, name)));
		}

		void Register(DataSourceBase source)
		{
			Dictionary.DataSources.RemoveAll(d => d.Name == source.Name);
			source.Registered = true;
			Dictionary.DataSources.Add(source);
		}

		public DataSourceBase GetDataSource(string alias)
		{
			return Dictionary.DataSources.FirstOrDefault(d => d.Alias == alias || d.Name == alias);
		}

		internal ReportStandIn.ReportContent Prepare()
		{
			// Prepare only gathers the enabled, registered tables, each renamed to its alias.
			// FastReport's Prepare runs the report engine to lay out pages, which nothing here
			// does.
			var content = new ReportStandIn.ReportContent { Title = ReportName ?? "", Landscape = Landscape };
			foreach (var source in Dictionary.DataSources.Where(d => d.Enabled && d.Registered))
			{
				var table = source.GetTable();
				table.TableName = source.Alias;
				content.Tables.Add(table);
			}
			return content;
		}

		/// <summary>Prepares the report and shows it in its preview control, or in a window of its own.</summary>
		public void Show()
		{
			var content = Prepare();
			if (Preview != null)
			{
				Preview.ShowContent(this, content);
				return;
			}
			var form = new Form { Text = content.Title, Width = 1000, Height = 700 };
			var preview = new Preview.PreviewControl { Dock = DockStyle.Fill };
			form.Controls.Add(preview);
			preview.ShowContent(this, content);
			form.Show();
		}

		public void Export(ExportBase export, string fileName)
		{
			export.Export(Prepare(), fileName);
		}

		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
		}
	}
}

namespace FastReport.Data
{
	public class DataSourceBase
	{
		readonly Func<DataTable> _table;

		internal DataSourceBase(string name, string alias, Func<DataTable> table)
		{
			Name = name;
			Alias = alias;
			_table = table;
		}

		public string Name { get; set; }
		public string Alias { get; set; }
		public bool Enabled { get; set; }
		internal bool Registered { get; set; }

		internal DataTable GetTable()
		{
			return _table != null ? _table() : new DataTable(Alias);
		}
	}

	public class DataSourceCollection : List<DataSourceBase>
	{
	}
}
