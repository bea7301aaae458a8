// Replaces Velletec.Library.Grid.DefaultLayoutProvider and the provider contract of Grid.LayoutProvider: where a grid keeps the layout a user gave it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Janus.Windows.GridEX;

namespace Velletec.Library.Grid
{
	/// <summary>Keeps the layouts of grids under a name.</summary>
	public interface ILayoutProvider
	{
		/// <summary>The layout kept under the name, or null.</summary>
		GridEXLayout LoadLayout(string layoutName);

		void SaveLayout(string layoutName, GridEXLayout layout);
	}

	/// <summary>Keeps each layout in a file of its own in the user's application data folder.</summary>
	public class DefaultLayoutProvider : ILayoutProvider
	{
		string _folder;

		public DefaultLayoutProvider()
		{
			_folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Path.Combine("Velletec", "GridLayouts"));
		}

		/// <summary>Folder the layout files are kept in.</summary>
		public string Folder
		{
			get { return _folder; }
			set { _folder = value; }
		}

		public virtual GridEXLayout LoadLayout(string layoutName)
		{
			string path = FileOf(layoutName);
			if (path == null || !File.Exists(path)) return null;
			try
			{
				return GridEXLayout.FromXMLString(File.ReadAllText(path, Encoding.UTF8));
			}
			catch (Exception)
			{
				return null;
			}
		}

		public virtual void SaveLayout(string layoutName, GridEXLayout layout)
		{
			string path = FileOf(layoutName);
			if (path == null || layout == null) return;
			try
			{
				Directory.CreateDirectory(_folder);
				File.WriteAllText(path, layout.GetXmlString(), Encoding.UTF8);
			}
			catch (IOException) { }
			catch (UnauthorizedAccessException) { }
		}

		string FileOf(string layoutName)
		{
			if (string.IsNullOrEmpty(layoutName)) return null;
			var sb = new StringBuilder();
			var invalid = new HashSet<char>(Path.GetInvalidFileNameChars());
			foreach (char c in layoutName) sb.Append(invalid.Contains(c) ? '_' : c);
			return Path.Combine(_folder, sb + ".xml");
		}
	}
}
