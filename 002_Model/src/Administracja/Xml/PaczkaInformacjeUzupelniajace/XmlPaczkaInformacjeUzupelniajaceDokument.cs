using System;
using System.Collections.Generic;
using System.Xml;
using Model.Common.Altova;

namespace Model.Administracja.Xml.PaczkaInformacjeUzupelniajace
{
	/// <summary>
	/// Dokument paczki informacji uzupełniających; elementy bez przestrzeni nazw.
	/// </summary>
	public class XmlPaczkaInformacjeUzupelniajaceDokument : Document
	{
		protected internal override void DeclareNamespaces(Node node)
		{
		}
	}
}
