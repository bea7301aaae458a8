/*
 * Binds the reserved xml prefix to its standard namespace when the document declares namespaces on
 * a node.
 */
using Model.Common.Altova;
namespace Model.Administracja.Xml.JednostkaOrganizacyjna 
{
public class XmlJednostkaOrganizacyjnaDokument : Document
{
  protected internal override void DeclareNamespaces(Node node)
  {
    DeclareNamespace(node, "xml", "http://www.w3.org/XML/1998/namespace");
  }
}
}
