/*
 * Wraps a node through the three base Node constructors only; it adds no accessors of its own, so
 * its content is read through Node.
 */
namespace Model.Uchwaly.Xml.DokumentPlanistyczny
{
	using System.Xml;
	using Model.Common.Altova;

	/// <summary>
	/// Jednostka odpowiedzialna za przedsięwzięcie.
	/// </summary>
	public class XmlJednostkaOdpowiedzialna : Node
	{
		public XmlJednostkaOdpowiedzialna(XmlDocument dokument) : base(dokument) { }
		public XmlJednostkaOdpowiedzialna(XmlNode wezel) : base(wezel) { }
		public XmlJednostkaOdpowiedzialna(Node wezel) : base(wezel) { }
	}
}
