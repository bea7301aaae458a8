// Replaces NineRays.Basics (9Rays): the XML serialization manager that reads a stored report template.
using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace NineRays.Basics.Serialization
{
	/// <summary>
	/// Reads an object written as XML: the root element names the type (a loaded type of that name that
	/// implements IXmlSerializable), which then reads itself.
	/// </summary>
	public class XmlSerializationManager
	{
		public object DeSerialize(Stream stream)
		{
			using (XmlReader reader = XmlReader.Create(stream))
			{
				reader.MoveToContent();
				string name = reader.LocalName;
				Type type = AppDomain.CurrentDomain.GetAssemblies()
					.Where(a => a.GetName().Name.StartsWith("NineRays", StringComparison.Ordinal))
					.SelectMany(a => a.GetTypes())
					.FirstOrDefault(t => t.Name == name && typeof(IXmlSerializable).IsAssignableFrom(t) && !t.IsAbstract);
				if (type == null)
					throw new InvalidDataException("Nieznany element główny szablonu: " + name);
				var result = (IXmlSerializable)Activator.CreateInstance(type);
				result.ReadXml(reader);
				return result;
			}
		}
	}
}
