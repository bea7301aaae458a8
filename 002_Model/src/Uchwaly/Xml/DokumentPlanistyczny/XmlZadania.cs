/*
 * Only passes a document or node on to Node's constructors; no child accessors are defined here.
 */
namespace Model.Uchwaly.Xml.DokumentPlanistyczny
{
	using System.Xml;
	using Model.Common.Altova;

	/// <summary>
	/// Zadania przedsięwzięcia.
	/// </summary>
	public class XmlZadania : Node
	{
		public XmlZadania(XmlDocument dokument) : base(dokument) { }
		public XmlZadania(XmlNode wezel) : base(wezel) { }
		public XmlZadania(Node wezel) : base(wezel) { }
	}
}
