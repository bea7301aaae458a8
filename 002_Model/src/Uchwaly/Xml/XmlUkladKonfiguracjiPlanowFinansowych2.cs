namespace Model.Uchwaly.Xml
{
	using System.Xml;
	using Model.Common.Altova;

	using XmlException = Model.Common.Altova.XmlException;

	/// <summary>
	/// Element główny UkladKonfiguracjiPlanowFinansowych: wersja schematu (atrybut), rok
	/// budżetowy i układy dokumentów dla projektów i uchwał, każdy w zapisie swojej klasy.
	/// </summary>
	public class XmlUkladKonfiguracjiPlanowFinansowych2 : Node
	{
		public XmlUkladKonfiguracjiPlanowFinansowych2(XmlNode wezel) : base(wezel) { }
		public XmlUkladKonfiguracjiPlanowFinansowych2(Document dokument, string namespaceURI, string prefix, string nazwa) : base(dokument, namespaceURI, prefix, nazwa) { }

		public bool Wersja_CzyIstnieje()
		{
			return HasDomChild(NodeType.Attribute, "", "Wersja");
		}

		public void Wersja_Dodaj(SchemaInt nowaWartosc)
		{
			if (!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Attribute, "", "Wersja", nowaWartosc.ToString());
		}

		public SchemaInt Wersja
		{
			get
			{
				XmlNode wezel = GetDomChildAt(NodeType.Attribute, "", "Wersja", 0);
				if (wezel == null)
					throw new XmlException("Out of range");
				return new SchemaInt(GetDomNodeValue(wezel));
			}
		}

		/// <summary>
		/// Nowy element podrzędny o podanej nazwie; jego treść dopisuje zwrócony pisarz.
		/// </summary>
		public XmlWriter Element_Dodaj(string nazwa)
		{
			XmlNode element = domNode.AppendChild(domNode.OwnerDocument.CreateElement(nazwa, ""));
			return element.CreateNavigator().AppendChild();
		}

		/// <summary>
		/// Czytnik treści pierwszego elementu o podanej nazwie albo null, gdy go nie ma.
		/// </summary>
		public XmlReader Element_Podaj(string nazwa)
		{
			XmlNode element = GetDomFirstChild(NodeType.Element, "", nazwa);
			if (element == null)
				return null;
			return new XmlNodeReader(element);
		}
	}
}
