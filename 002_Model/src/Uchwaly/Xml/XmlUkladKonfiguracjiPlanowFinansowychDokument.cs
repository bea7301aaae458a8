using Model.Common.Altova;

namespace Model.Uchwaly.Xml
{
	/// <summary>
	/// Dokument XML układu konfiguracji planów finansowych; elementy są bez przestrzeni nazw.
	/// </summary>
	public class XmlUkladKonfiguracjiPlanowFinansowychDokument : Document
	{
		protected internal override void DeclareNamespaces(Node node)
		{
		}
	}
}
