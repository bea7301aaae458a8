/*
 * Wraps one element whose only mapped content is its ConstID children, found by local name with an
 * empty namespace URI. Each value is made from the child's text as XmlIdentyfikator. An index that
 * finds no child throws XmlException "Out of range", and appending skips values whose IsNull() is
 * true.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Model.Common.Altova;

namespace Model.Administracja.Xml.PaczkaInformacjeUzupelniajace
{
	/// <summary>
	/// Jednostka, która wyeksportowała paczkę.
	/// </summary>
	public class XmlJednostkaMacierzysta : Node
	{
		public XmlJednostkaMacierzysta(XmlDocument dokument) : base(dokument) { }
		public XmlJednostkaMacierzysta(XmlNode wezel) : base(wezel) { }
		public XmlJednostkaMacierzysta(Node wezel) : base(wezel) { }
		public XmlJednostkaMacierzysta(Document dokument, String namespaceURI, String prefix, String nazwa) : base(dokument, namespaceURI, prefix, nazwa) { }

		public int ConstID_LiczbaWystapien
		{
			get { return DomChildCount(NodeType.Element, "", "ConstID"); }
		}
		public bool ConstID_CzyIstnieje()
		{
			return HasDomChild(NodeType.Element, "", "ConstID");
		}
		public XmlIdentyfikator ConstID_Podaj(int indeks)
		{
			XmlNode wezel = GetDomChildAt(NodeType.Element, "", "ConstID", indeks);
			if (wezel == null)
				throw new Model.Common.Altova.XmlException("Out of range");
			return new XmlIdentyfikator(Node.GetDomNodeValue(wezel));
		}
		public void ConstID_Dodaj(XmlIdentyfikator nowaWartosc)
		{
			if (!nowaWartosc.IsNull())
				AppendDomChild(NodeType.Element, "", "ConstID", nowaWartosc.ToString());
		}
		public XmlIdentyfikator ConstID
		{
			get { return ConstID_Podaj(0); }
		}
		/// <summary>
		/// The loop re-evaluates ConstID_LiczbaWystapien before each step, so enumeration ends at
		/// the count current at that moment rather than the count at the start.
		/// </summary>
		public IEnumerable<XmlIdentyfikator> ConstID_Kolekcja
		{
			get
			{
				for (int i = 0; i < ConstID_LiczbaWystapien; i++)
					yield return ConstID_Podaj(i);
			}
		}
	}
}
