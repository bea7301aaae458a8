namespace Model.Uchwaly.Xml.DokumentPlanistyczny
{
	using System.Xml;
	using Model.Common.Altova;

	/// <summary>
	/// Rozbicie pozycji (element Rozbicie pozycji z rozbiciem).
	/// </summary>
	public class XmlRozbicie : Node
	{
		public XmlRozbicie(XmlDocument dokument) : base(dokument) { }
		public XmlRozbicie(XmlNode wezel) : base(wezel) { }
		public XmlRozbicie(Node wezel) : base(wezel) { }
	}
}
