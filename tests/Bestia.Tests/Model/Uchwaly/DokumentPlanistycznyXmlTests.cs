/*
 * Builds a planning document in memory through the binding classes and validates it against the
 * schema embedded in the model assembly. It then saves the document to a temporary file, loads it
 * into a fresh document and validates it again. Zbuduj assembles the tree and Waliduj collects
 * schema messages rather than throwing. The first test compares the header, expenditure items and
 * text after the round trip. The second shows that leaving out the category makes validation fail
 * and makes the category getter throw.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using Model.Common.Altova;
using Model.Uchwaly.Xml.DokumentPlanistyczny;
using Xunit;

namespace Bestia.Tests.Model.Uchwaly
{
	/// <summary>
	/// The planning-document file of the XML export and import: built through the binding classes,
	/// checked against the schema the importer checks, saved and read back.
	/// </summary>
	public class DokumentPlanistycznyXmlTests
	{
		/// <summary>
		/// Each element is created from its parent with _StworzNowyObiekt, filled, and only then
		/// attached with _Dodaj. When zKategoria is false the header gets no category, which is
		/// what the second test relies on.
		/// </summary>
		private static XmlDokumentPlanistyczny2 Zbuduj(XmlDokumentPlanistycznyDokument dokumentXml, bool zKategoria)
		{
			var root = new XmlDokumentPlanistyczny2(dokumentXml, string.Empty, string.Empty, "DokumentPlanistyczny");
			root.Wersja_Dodaj(new SchemaString("1.0"));
			XmlDokument dokument = root.Dokument_StworzNowyObiekt();

			XmlNaglowek naglowek = dokument.Naglowek_StworzNowyObiekt();
			Xmlt_Jednostka jednostka = naglowek.Jednostka_StworzNowyObiekt();
			jednostka.Nazwa_Dodaj(new SchemaString("Gmina Testowa"));
			jednostka.WK_Dodaj(new XmlWK("02"));
			jednostka.PK_Dodaj(new XmlPK("01"));
			jednostka.GK_Dodaj(new XmlGK("01"));
			jednostka.GT_Dodaj(new XmlGT("1"));
			jednostka.PT_Dodaj(new XmlPT("00"));
			naglowek.Jednostka_Dodaj(jednostka);
			if (zKategoria)
				naglowek.Kategoria_Dodaj(new XmlKategoria("UchwalaBudzetowa"));
			naglowek.RokBudzetowy_Dodaj(new XmlRokBudzetowy("2024"));
			naglowek.Numer_Dodaj(new SchemaString("XII/12/2023"));
			naglowek.DataWejscia_Dodaj(new SchemaString("2024-01-01"));
			dokument.Naglowek_Dodaj(naglowek);

			XmlZalaczniki zalaczniki = dokument.Zalaczniki_StworzNowyObiekt();
			XmlWydatki wydatki = zalaczniki.Wydatki_StworzNowyObiekt();
			// Two items, the second negative with two decimals, so the read-back can check both
			// their order and that "-20.50" returns as written rather than as -20.5.
			foreach (var (dzial, wartosc) in new[] { ("750", "1500"), ("801", "-20.50") })
			{
				Xmlt_Pozycja pozycja = wydatki.Pozycja_StworzNowyObiekt();
				pozycja.Dzial_Dodaj(new XmlDzial(dzial));
				pozycja.Wartosc_Dodaj(new XmlWartosc(wartosc));
				wydatki.Pozycja_Dodaj(pozycja);
			}
			zalaczniki.Wydatki_Dodaj(wydatki);
			XmlTekst tekst = zalaczniki.Tekst_StworzNowyObiekt();
			tekst.RTF_Dodaj(new SchemaString("{\\rtf1 Uzasadnienie}"));
			zalaczniki.Tekst_Dodaj(tekst);
			dokument.Zalaczniki_Dodaj(zalaczniki);

			root.Dokument_Dodaj(dokument);
			return root;
		}

		/// <summary>
		/// The schema comes from a manifest resource of the assembly holding XmlNaglowek and is
		/// added to this document's DOM schema set. The validation handler turns each message into
		/// a list entry, so an empty list means the document passed.
		/// </summary>
		private static List<string> Waliduj(XmlDokumentPlanistycznyDokument dokumentXml)
		{
			var bledy = new List<string>();
			using (Stream xsd = typeof(XmlNaglowek).Assembly.GetManifestResourceStream("Model.Resources.XML.Uchwaly.DokumentPlanistyczny.xsd"))
				dokumentXml.GetDomDocument().Schemas.Add(XmlSchema.Read(xsd, null));
			dokumentXml.GetDomDocument().Validate((s, e) => bledy.Add(e.Message));
			return bledy;
		}

		[Fact]
		public void PlikDokumentuPrzechodziSchematIWracaPoOdczycie()
		{
			var dokumentXml = new XmlDokumentPlanistycznyDokument();
			XmlDokumentPlanistyczny2 root = Zbuduj(dokumentXml, true);
			Assert.Empty(Waliduj(dokumentXml));

			// A GUID in the name keeps parallel or repeated runs apart. The finally block removes
			// the file even when an assertion fails.
			string plik = Path.Combine(Path.GetTempPath(), "dokplan_" + Guid.NewGuid().ToString("N") + ".xml");
			try
			{
				dokumentXml.Save(plik, root);
				var odczyt = new XmlDokumentPlanistycznyDokument();
				// What Load returns is wrapped in a new root binding, and validating that document
				// checks the file exactly as it was written.
				var wczytany = new XmlDokumentPlanistyczny2(odczyt.Load(plik));
				Assert.Empty(Waliduj(odczyt));

				Assert.Equal("1.0", wczytany.Wersja.Value);
				XmlNaglowek naglowek = wczytany.Dokument.Naglowek;
				// The year was written as the text "2024" but is read back as the number 2024.
				Assert.Equal(2024, naglowek.RokBudzetowy.Value);
				Assert.Equal("UchwalaBudzetowa", naglowek.Kategoria.myValue);
				Assert.Equal("Gmina Testowa", naglowek.Jednostka.Nazwa.Value);
				// Only expenditures were attached, so the revenue element must be absent after
				// reading.
				Assert.False(wczytany.Dokument.Zalaczniki.Dochody_CzyIstnieje());
				var pozycje = new List<string>();
				foreach (Xmlt_Pozycja pozycja in wczytany.Dokument.Zalaczniki.Wydatki.Pozycja_Kolekcja)
					pozycje.Add(pozycja.Dzial.myValue + ":" + pozycja.Wartosc.myValue);
				Assert.Equal(new[] { "750:1500", "801:-20.50" }, pozycje);
				Assert.Equal("{\\rtf1 Uzasadnienie}", wczytany.Dokument.Zalaczniki.Tekst.RTF.myValue);
			}
			finally
			{
				File.Delete(plik);
			}
		}

		[Fact]
		public void NaglowekBezKategoriiNiePrzechodziSchematu()
		{
			var dokumentXml = new XmlDokumentPlanistycznyDokument();
			XmlDokumentPlanistyczny2 root = Zbuduj(dokumentXml, false);
			// Without a category the schema reports an error, and the getter throws the binding
			// XmlException instead of returning null.
			Assert.NotEmpty(Waliduj(dokumentXml));
			Assert.Throws<global::Model.Common.Altova.XmlException>(() => root.Dokument.Naglowek.Kategoria);
		}
	}
}
