// Replaces PerpetuumSoft.Reporting (PerpetuumSoft SharpShooter Reports.WinForms): the generator that renders a template with its data sources.
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PerpetuumSoft.Reporting.DOM;
using PerpetuumSoft.Reporting.Rendering;

namespace PerpetuumSoft.Reporting.Rendering
{
	public enum ExceptionMode
	{
		None,
		Throw,
		ThrowAndStop,
		ShowDialog
	}

	public class ScriptException : Exception
	{
		public ScriptException(string message, CompilerResults results) : base(message)
		{
			CompilerResults = results;
		}

		public CompilerResults CompilerResults { get; private set; }
	}
}

namespace PerpetuumSoft.Reporting.Components
{
	public class DataSourceCollection : Dictionary<string, object>
	{
	}

	public class ReportGenerator
	{
		public DataSourceCollection DataSources { get; } = new DataSourceCollection();
		public Document Template { get; set; }
		public Form OwnerForm { get; set; }
		public ExceptionMode ExceptionMode { get; set; }

		/// <summary>The document made by the last RenderDocument.</summary>
		public Document Document { get; private set; }

		public Document RenderDocument()
		{
			if (Template == null)
				throw new InvalidOperationException("Brak szablonu raportu.");
			// This stub only passes every data source's tables to Template.Render and runs no
			// template scripts, unlike SharpShooter, so ExceptionMode and OwnerForm are never
			// read.
			Document = Template.Render(DataSources.Values.SelectMany(ReportStandIn.ReportContent.TablesOf));
			return Document;
		}
	}
}

namespace PerpetuumSoft.Reporting
{
	internal static class NamespaceMarker { }
}

namespace PerpetuumSoft.Reporting.Designer
{
	internal static class NamespaceMarker { }
}
