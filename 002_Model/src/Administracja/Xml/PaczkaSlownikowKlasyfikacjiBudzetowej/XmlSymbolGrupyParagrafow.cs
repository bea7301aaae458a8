/*
 * Wraps a string schema value for a paragraph-group symbol. The constructors pass straight to
 * SchemaString and add no checks of their own.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Model.Common.Altova;

namespace Model.Administracja.Xml.PaczkaSlownikowKlasyfikacjiBudzetowej
{
	/// <summary>
	/// Symbol grupy paragrafów.
	/// </summary>
	public class XmlSymbolGrupyParagrafow : SchemaString
	{
		public XmlSymbolGrupyParagrafow() : base() { }
		public XmlSymbolGrupyParagrafow(string nowaWartosc) : base(nowaWartosc) { }
		public XmlSymbolGrupyParagrafow(SchemaString nowaWartosc) : base(nowaWartosc) { }
	}
}
