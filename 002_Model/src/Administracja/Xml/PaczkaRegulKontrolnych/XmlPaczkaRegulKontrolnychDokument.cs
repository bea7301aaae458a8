/*
 * A Document subclass whose DeclareNamespaces override is empty: it neither calls the base nor
 * adds declarations.
 */
using Model.Common.Altova;

namespace Model.Administracja.Xml.PaczkaRegulKontrolnych
{
	public class XmlPaczkaRegulKontrolnychDokument : Document
	{
		protected internal override void DeclareNamespaces(Node node)
		{
		}

	}
}
