using Model.Common.Altova;

namespace Model.Uchwaly.Xml.DokumentPlanistyczny
{
	/// <summary>
	/// Dokument XML dokumentu planistycznego; elementy i atrybuty są bez przestrzeni nazw.
	/// </summary>
	public class XmlDokumentPlanistycznyDokument : Document
	{
		protected internal override void DeclareNamespaces(Node node)
		{
		}
	}
}
