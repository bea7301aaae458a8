/*
 * Node wrapper for a yearly limit element, built over an XmlDocument, a raw XmlNode or another
 * Node wrapper.
 */
namespace Model.Uchwaly.Xml.DokumentPlanistyczny
{
	using System.Xml;
	using Model.Common.Altova;

	/// <summary>
	/// Limit przedsięwzięcia w roku.
	/// </summary>
	public class Xmlt_WartoscRok : Node
	{
		public Xmlt_WartoscRok(XmlDocument dokument) : base(dokument) { }
		public Xmlt_WartoscRok(XmlNode wezel) : base(wezel) { }
		public Xmlt_WartoscRok(Node wezel) : base(wezel) { }
	}
}
