/*
 * Wraps an XmlNode and gives subclasses zero-based, index-based access to its child elements or
 * attributes that share a namespace and local name. Every lookup goes through Dzieci, which picks
 * either the attribute collection or the child node list, and Pasuje, which filters by node kind,
 * local name and namespace. As a result, an index counts only the matching children. The Get and
 * Count methods only read. The Append, Insert, Replace and Remove methods build new nodes in the
 * owning document through Utworz and attach them. The element variants take another Node, move its
 * content into this document under the requested name via Przygotuj, and then repoint that Node's
 * domNode at the attached element.
 */
using System;
using System.Xml;

namespace Model.Common.Altova
{
	/// <summary>
	/// Węzeł XML klas wygenerowanych ze schematów: elementy i atrybuty dzieci wyszukiwane po
	/// przestrzeni nazw i nazwie lokalnej, liczone od zera wśród dzieci o tej samej nazwie.
	/// </summary>
	public class Node
	{
		/// <summary>
		/// Selects whether a lookup searches the attribute collection or the child node list.
		/// </summary>
		public enum NodeType
		{
			Attribute,
			Element
		}

		/// <summary>
		/// The wrapped DOM node; the element-insert methods reassign it on the Node passed in, so
		/// one wrapper can move from a detached element to its place in a tree.
		/// </summary>
		protected internal XmlNode domNode;

		public Node(XmlDocument doc)
		{
			// A document with a root element is wrapped at that root; an empty document is wrapped
			// itself, and Dokument then returns it directly.
			domNode = doc.DocumentElement != null ? (XmlNode)doc.DocumentElement : doc;
		}

		public Node(XmlNode node)
		{
			domNode = node;
		}

		public Node(Node node)
		{
			domNode = node.domNode;
		}

		/// <summary>
		/// Nowy element główny dokumentu.
		/// </summary>
		public Node(Document doc, string namespaceURI, string prefix, string name)
		{
			domNode = doc.CreateRootElement(namespaceURI, prefix, name);
		}

		public virtual void AdjustPrefix()
		{
		}

		/// <summary>
		/// Nadaje elementowi z przestrzenią nazw prefiks zadeklarowany dla niej w dokumencie.
		/// </summary>
		protected static void InternalAdjustPrefix(XmlNode node, bool qualified)
		{
			// Nothing changes for unqualified names, nodes without a namespace, or nodes without a
			// parent, since the prefix is looked up in the parent's scope.
			if (!qualified || string.IsNullOrEmpty(node.NamespaceURI) || node.ParentNode == null)
				return;
			string prefix = node.ParentNode.GetPrefixOfNamespace(node.NamespaceURI);
			if (prefix != null && prefix != node.Prefix)
				node.Prefix = prefix;
		}

		public static string GetDomNodeValue(XmlNode node)
		{
			if (node == null)
				throw new XmlException("Out of range");
			// Attributes yield their value, elements the concatenated text of all their
			// descendants.
			return node.NodeType == XmlNodeType.Attribute ? node.Value : node.InnerText;
		}

		private static bool Pasuje(XmlNode child, NodeType type, string namespaceURI, string name)
		{
			XmlNodeType oczekiwany = type == NodeType.Element ? XmlNodeType.Element : XmlNodeType.Attribute;
			// A null namespace is compared as the empty namespace, which is what unqualified DOM
			// nodes report.
			return child.NodeType == oczekiwany && child.LocalName == name && child.NamespaceURI == (namespaceURI ?? string.Empty);
		}

		private System.Collections.IEnumerable Dzieci(NodeType type)
		{
			if (type == NodeType.Attribute)
				return domNode.Attributes != null ? (System.Collections.IEnumerable)domNode.Attributes : new XmlNode[0];
			return domNode.ChildNodes;
		}

		protected XmlNode GetDomFirstChild(NodeType type, string namespaceURI, string name)
		{
			foreach (XmlNode child in Dzieci(type))
				if (Pasuje(child, type, namespaceURI, name))
					return child;
			return null;
		}

		protected XmlNode GetDomNextChild(NodeType type, string namespaceURI, string name, XmlNode previous)
		{
			// Turns true once previous has been passed, so the first match after it is returned;
			// if previous is not among the children, the result is null.
			bool poPoprzednim = false;
			foreach (XmlNode child in Dzieci(type))
			{
				if (poPoprzednim && Pasuje(child, type, namespaceURI, name))
					return child;
				if (child == previous)
					poPoprzednim = true;
			}
			return null;
		}

		protected int DomChildCount(NodeType type, string namespaceURI, string name)
		{
			int ile = 0;
			foreach (XmlNode child in Dzieci(type))
				if (Pasuje(child, type, namespaceURI, name))
					ile++;
			return ile;
		}

		protected bool HasDomChild(NodeType type, string namespaceURI, string name)
		{
			return GetDomFirstChild(type, namespaceURI, name) != null;
		}

		protected bool HasAnyDomChild()
		{
			// Any element child counts regardless of name; text and comment nodes are ignored.
			foreach (XmlNode child in domNode.ChildNodes)
				if (child.NodeType == XmlNodeType.Element)
					return true;
			return false;
		}

		protected XmlNode GetDomChildAt(NodeType type, string namespaceURI, string name, int index)
		{
			int i = 0;
			foreach (XmlNode child in Dzieci(type))
			{
				if (!Pasuje(child, type, namespaceURI, name))
					continue;
				// i counts only matching children, so index 1 of name b among children a, b, a, b
				// is the fourth child.
				if (i++ == index)
					return child;
			}
			// A negative or too large index ends the loop without a match and throws.
			throw new XmlException("Index out of range");
		}

		protected void RemoveDomChildAt(NodeType type, string namespaceURI, string name, int index)
		{
			XmlNode child = GetDomChildAt(type, namespaceURI, name, index);
			if (type == NodeType.Attribute)
				domNode.Attributes.Remove((XmlAttribute)child);
			else
				domNode.RemoveChild(child);
		}

		private XmlDocument Dokument
		{
			get { return domNode as XmlDocument ?? domNode.OwnerDocument; }
		}

		private XmlNode Utworz(NodeType type, string namespaceURI, string name, string value)
		{
			if (type == NodeType.Attribute)
			{
				XmlAttribute atrybut = Dokument.CreateAttribute(name, namespaceURI ?? string.Empty);
				atrybut.Value = value;
				return atrybut;
			}
			XmlElement element = Dokument.CreateElement(name, namespaceURI ?? string.Empty);
			element.InnerText = value;
			return element;
		}

		protected XmlNode AppendDomChild(NodeType type, string namespaceURI, string name, string value)
		{
			XmlNode nowy = Utworz(type, namespaceURI, name, value);
			if (type == NodeType.Attribute)
				return domNode.Attributes.SetNamedItem(nowy);
			return domNode.AppendChild(nowy);
		}

		protected XmlNode InsertDomChildAt(NodeType type, string namespaceURI, string name, int index, string value)
		{
			// Attributes have no order, so the index is ignored and the attribute is set by name.
			if (type == NodeType.Attribute)
				return AppendDomChild(type, namespaceURI, name, value);
			XmlNode nowy = Utworz(type, namespaceURI, name, value);
			// An index at or beyond the count of matching children appends; otherwise the new node
			// goes before the current holder of that index, which moves to index + 1.
			if (index < DomChildCount(type, namespaceURI, name))
				return domNode.InsertBefore(nowy, GetDomChildAt(type, namespaceURI, name, index));
			return domNode.AppendChild(nowy);
		}

		protected XmlNode ReplaceDomChildAt(NodeType type, string namespaceURI, string name, int index, string value)
		{
			XmlNode stary = GetDomChildAt(type, namespaceURI, name, index);
			if (type == NodeType.Attribute)
			{
				// An attribute keeps its node and only its value changes.
				stary.Value = value;
				return stary;
			}
			XmlNode nowy = Utworz(type, namespaceURI, name, value);
			domNode.ReplaceChild(nowy, stary);
			return nowy;
		}

		/// <summary>
		/// Element węzła node pod nazwą name, przeniesiony do dokumentu tego węzła; node wskazuje
		/// potem dołączony element.
		/// </summary>
		private XmlNode Przygotuj(string namespaceURI, string name, Node node)
		{
			XmlNode element = node.domNode;
			// A node from another document is deep-copied with ImportNode, so the moves below act
			// on the copy.
			if (element.OwnerDocument != Dokument)
				element = Dokument.ImportNode(element, true);
			// On a name mismatch a new element with the requested name gets copies of the
			// attributes and the original children, moved one by one because AppendChild detaches
			// FirstChild each time.
			if (element.LocalName != name || element.NamespaceURI != (namespaceURI ?? string.Empty))
			{
				XmlElement nowy = Dokument.CreateElement(name, namespaceURI ?? string.Empty);
				foreach (XmlAttribute atrybut in element.Attributes)
					nowy.Attributes.Append((XmlAttribute)atrybut.CloneNode(true));
				while (element.FirstChild != null)
					nowy.AppendChild(element.FirstChild);
				element = nowy;
			}
			return element;
		}

		protected XmlNode AppendDomElement(string namespaceURI, string name, Node node)
		{
			// Reassigning domNode makes the caller's wrapper refer to the element now in this
			// tree.
			node.domNode = domNode.AppendChild(Przygotuj(namespaceURI, name, node));
			return node.domNode;
		}

		protected XmlNode InsertDomElementAt(string namespaceURI, string name, int index, Node node)
		{
			XmlNode element = Przygotuj(namespaceURI, name, node);
			if (index < DomChildCount(NodeType.Element, namespaceURI, name))
				node.domNode = domNode.InsertBefore(element, GetDomChildAt(NodeType.Element, namespaceURI, name, index));
			else
				node.domNode = domNode.AppendChild(element);
			return node.domNode;
		}

		protected XmlNode ReplaceDomElementAt(string namespaceURI, string name, int index, Node node)
		{
			// The old element is looked up before Przygotuj, so an out-of-range index throws
			// before anything is moved.
			XmlNode stary = GetDomChildAt(NodeType.Element, namespaceURI, name, index);
			XmlNode element = Przygotuj(namespaceURI, name, node);
			domNode.ReplaceChild(element, stary);
			node.domNode = element;
			return element;
		}
	}
}
