// Replaces NineRays.Reporting (9Rays SharpShooter Reports): the generator that renders a template with its data sources.
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NineRays.Reporting.DOM;
using NineRays.Reporting.Rendering;

namespace NineRays.Reporting
{
	/// <summary>Marks a class with the licence key of the reporting library; the stand-in checks nothing.</summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly)]
	public class RegisterKeyAttribute : Attribute
	{
		public RegisterKeyAttribute(string key)
		{
			Key = key;
		}

		public string Key { get; private set; }
	}
}

namespace NineRays.Reporting.Rendering
{
	public enum ExceptionMode
	{
		None,
		Throw,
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

	/// <summary>The rendering run that report scripts see.</summary>
	public class RenderEngine
	{
		public bool IsDoublePass { get; internal set; }
		public bool Cancelled { get; private set; }

		public void CancelRender()
		{
			Cancelled = true;
		}
	}

	/// <summary>The data objects a report script reads.</summary>
	public class ObjectPointerCollection : Dictionary<string, object>
	{
	}
}

namespace NineRays.Reporting.Components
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
			Document = Template.Render(DataSources.Values.SelectMany(ReportStandIn.ReportContent.TablesOf));
			return Document;
		}
	}
}

namespace NineRays.Reporting.NObjects
{
	internal static class NamespaceMarker { }
}

namespace NineRays.Reporting.ReportExpressions
{
	internal static class NamespaceMarker { }
}

namespace NineRays.Reporting.Core
{
	internal static class NamespaceMarker { }
}

namespace NineRays.Reporting.Rendering.Preview
{
	internal static class NamespaceMarker { }
}

namespace NineRays.Reporting.Exporting
{
	internal static class NamespaceMarker { }
}

namespace NineRays.Reporting.Data.XmlData
{
	internal static class NamespaceMarker { }
}
