// Replaces PerpetuumSoft.Framework (PerpetuumSoft SharpShooter Reports.WinForms): template serialization and localization files.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace PerpetuumSoft.Framework.Serialization
{
	/// <summary>
	/// Reads an object written as XML: the root element names the type (a type of that name in a
	/// PerpetuumSoft assembly, loaded or referenced by a loaded one, that implements IXmlSerializable),
	/// which then reads itself.
	/// </summary>
	public class XSerializationManager
	{
		public object Deserialize(XmlReader reader)
		{
			reader.MoveToContent();
			string name = reader.LocalName;
			foreach (var reference in AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).SelectMany(a => a.GetReferencedAssemblies()).ToList())
				if (reference.Name.StartsWith("PerpetuumSoft", StringComparison.Ordinal))
					System.Reflection.Assembly.Load(reference);
			Type type = AppDomain.CurrentDomain.GetAssemblies()
				.Where(a => a.GetName().Name.StartsWith("PerpetuumSoft", StringComparison.Ordinal))
				.SelectMany(a => a.GetTypes())
				.FirstOrDefault(t => t.Name == name && typeof(IXmlSerializable).IsAssignableFrom(t) && !t.IsAbstract);
			if (type == null)
				throw new System.IO.InvalidDataException("Nieznany element główny szablonu: " + name);
			var result = (IXmlSerializable)Activator.CreateInstance(type);
			result.ReadXml(reader);
			return result;
		}
	}
}

namespace PerpetuumSoft.Framework.Localization
{
	/// <summary>A file of translated texts: elements with the attributes Key and Value.</summary>
	public class LocalizationFile
	{
		public Dictionary<string, string> Items { get; } = new Dictionary<string, string>();

		public void Read(string fileName)
		{
			var document = new XmlDocument();
			document.Load(fileName);
			foreach (XmlElement item in document.SelectNodes("//*[@Key]"))
				Items[item.GetAttribute("Key")] = item.GetAttribute("Value");
		}
	}

	public class Language
	{
		readonly List<LocalizationFile> _files = new List<LocalizationFile>();

		public static Language CurrentLanguage { get; set; }
		public static bool LocalizeProperties { get; set; }

		public void AddLocalizationFile(LocalizationFile file)
		{
			_files.Add(file);
		}

		/// <summary>The translation of a text, or the text itself.</summary>
		public static string Localize(string key)
		{
			if (CurrentLanguage != null)
				foreach (var file in CurrentLanguage._files)
				{
					string value;
					if (file.Items.TryGetValue(key, out value))
						return value;
				}
			return key;
		}
	}
}
