/*
 * Declares a SchemaString subtype with no added behaviour; its three constructors pass no
 * argument, a string or a SchemaString straight to the base.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Model.Common.Altova;

namespace Model.Administracja.Xml.PaczkaRegulKontrolnych
{
	/// <summary>
	/// Wersja reguły kontrolnej (tekst).
	/// </summary>
	public class XmlWersja : SchemaString
	{
		public XmlWersja() : base() { }
		public XmlWersja(string nowaWartosc) : base(nowaWartosc) { }
		public XmlWersja(SchemaString nowaWartosc) : base(nowaWartosc) { }
	}
}
