/*
 * Declares two SchemaString subtypes, XmlSymbol and XmlOpis, that add no behaviour. Each forwards
 * its three constructors (no argument, a string or a SchemaString) to the base, so XmlPozycja can
 * give its Symbol and Opis values separate types.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Model.Common.Altova;

namespace Model.Administracja.Xml.PaczkaInformacjeUzupelniajace
{
	/// <summary>
	/// Symbol pozycji.
	/// </summary>
	public class XmlSymbol : SchemaString
	{
		public XmlSymbol() : base() { }
		public XmlSymbol(string nowaWartosc) : base(nowaWartosc) { }
		public XmlSymbol(SchemaString nowaWartosc) : base(nowaWartosc) { }
	}

	/// <summary>
	/// Opis pozycji.
	/// </summary>
	public class XmlOpis : SchemaString
	{
		public XmlOpis() : base() { }
		public XmlOpis(string nowaWartosc) : base(nowaWartosc) { }
		public XmlOpis(SchemaString nowaWartosc) : base(nowaWartosc) { }
	}
}
