/*
 * Zapisz wraps whatever a serializer writes inside a Zalacznik element that ends with an Opis
 * element. A reader can then check that Opis still reads correctly after the table. The first test
 * writes one table while skipping one column and renaming another, then reads it into an empty
 * clone using the same mapping. The second test writes three related tables, each child table
 * nested under its parent's TagChildItems element. It reads them into an empty clone of the
 * DataSet and checks that every child row is back under its parent.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Xml;
using Model.Common;
using Xunit;

namespace Bestia.Tests.Model
{
	/// <summary>
	/// The flat XML form in which attachments and reports put their tables into packages and
	/// documents, read back inside the document that holds it.
	/// </summary>
	public class DataTableSerializerTests
	{
		/// <summary>
		/// The XML declaration is left out, so the result is a plain fragment with the serializer's
		/// output as the first child.
		/// </summary>
		private static string Zapisz(Action<XmlWriter> zapis)
		{
			StringBuilder sb = new StringBuilder();
			using (XmlWriter w = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true }))
			{
				w.WriteStartElement("Zalacznik");
				zapis(w);
				w.WriteElementString("Opis", "po tabeli");
				w.WriteEndElement();
			}
			return sb.ToString();
		}

		[Fact]
		public void Tabela_wraca_bez_pominietych_kolumn_z_nazwami_wg_mapowania()
		{
			DataTable zrodlo = new DataTable("uch_Pozycja");
			zrodlo.Columns.Add("poz_ID", typeof(Guid));
			zrodlo.Columns.Add("poz_Wartosc", typeof(decimal));
			zrodlo.Columns.Add("poz_Data", typeof(DateTime));
			zrodlo.Columns.Add("pi_Prognoza01", typeof(decimal));
			zrodlo.Columns.Add("Nowy", typeof(bool));
			Guid id = Guid.NewGuid();
			zrodlo.Rows.Add(id, 1234.56m, new DateTime(2024, 3, 31), 7m, true);
			// The second row carries nulls in its value and date columns, which must come back as
			// DBNull.
			zrodlo.Rows.Add(Guid.NewGuid(), DBNull.Value, DBNull.Value, 8m, true);

			DataTableSerializer zapis = new DataTableSerializer(zrodlo) { TagTableName = "Pozycje" };
			zapis.AddIgnoredColumn("Nowy");
			// The mapping runs from the table's column name to the XML element name, so
			// pi_Prognoza01 is written as pi_Prognoza2025.
			zapis.AddColumnNameMapping("pi_Prognoza01", "pi_Prognoza2025");
			string xml = Zapisz(w => zapis.FlatSerialize(w));
			Assert.Contains("<pi_Prognoza2025>7</pi_Prognoza2025>", xml);
			// The ignored column leaves no trace in the XML, not even an empty element.
			Assert.DoesNotContain("Nowy", xml);

			// Clone copies the columns without the rows, so the target starts empty but still has
			// Nowy.
			DataTable cel = zrodlo.Clone();
			DataTableSerializer odczyt = new DataTableSerializer();
			// The reader registers the same column-to-element pair, which turns pi_Prognoza2025
			// back into pi_Prognoza01.
			odczyt.AddColumnNameMapping("pi_Prognoza01", "pi_Prognoza2025");
			using (XmlReader r = XmlReader.Create(new StringReader(xml)))
			{
				// The reader goes to FlatDeserialize on the Tabela element. The later Opis
				// assertion runs only if deserialization leaves the reader where the outer loop
				// can still reach Opis.
				while (r.Read())
					if (r.NodeType == XmlNodeType.Element && r.Name == "Tabela")
						odczyt.FlatDeserialize(r, cel);
					else if (r.NodeType == XmlNodeType.Element && r.Name == "Opis")
						Assert.Equal("po tabeli", r.ReadElementContentAsString());
			}

			Assert.Equal(2, cel.Rows.Count);
			Assert.Equal(id, cel.Rows[0]["poz_ID"]);
			Assert.Equal(1234.56m, cel.Rows[0]["poz_Wartosc"]);
			Assert.Equal(new DateTime(2024, 3, 31), cel.Rows[0]["poz_Data"]);
			Assert.Equal(7m, cel.Rows[0]["pi_Prognoza01"]);
			Assert.Equal(DBNull.Value, cel.Rows[1]["poz_Wartosc"]);
			// Nowy was never written, so the restored row holds DBNull even though the source held
			// true.
			Assert.Equal(DBNull.Value, cel.Rows[0]["Nowy"]);
		}

		[Fact]
		public void Wiersze_podrzedne_wracaja_do_swoich_wierszy_nadrzednych()
		{
			DataSet ds = new DataSet();
			DataTable pozycje = ds.Tables.Add("Pozycje");
			pozycje.Columns.Add("ID", typeof(int));
			pozycje.Columns.Add("Nazwa", typeof(string));
			DataTable przedsiewziecia = ds.Tables.Add("Przedsiewziecia");
			przedsiewziecia.Columns.Add("ID", typeof(int));
			przedsiewziecia.Columns.Add("PozycjaID", typeof(int));
			DataTable zadania = ds.Tables.Add("Zadania");
			zadania.Columns.Add("PrzedsiewziecieID", typeof(int));
			zadania.Columns.Add("Limit", typeof(decimal));
			// Position 1 has no undertakings. Position 2 has undertakings 10 and 11, and only
			// undertaking 11 has a task, with a limit of 500.
			ds.Relations.Add(pozycje.Columns["ID"], przedsiewziecia.Columns["PozycjaID"]);
			ds.Relations.Add(przedsiewziecia.Columns["ID"], zadania.Columns["PrzedsiewziecieID"]);
			pozycje.Rows.Add(1, "Wydatki bieżące");
			pozycje.Rows.Add(2, "Wydatki majątkowe");
			przedsiewziecia.Rows.Add(10, 2);
			przedsiewziecia.Rows.Add(11, 2);
			zadania.Rows.Add(11, 500m);

			// The cloned DataSet has the same tables and relations but no rows.
			DataSet kopia = ds.Clone();
			// The serializers are given in order from parent to child. Each parent's TagChildItems
			// names the element its children are nested under, and the last one has none.
			string xml = Zapisz(w => DataTableSerializer.FlatRelationSerialize(w,
				new DataTableSerializer(pozycje) { TagChildItems = "Przedsiewziecia" },
				new DataTableSerializer(przedsiewziecia) { TagChildItems = "Zadania" },
				new DataTableSerializer(zadania)));
			using (XmlReader r = XmlReader.Create(new StringReader(xml)))
			{
				// ReadToFollowing leaves the reader on the first Tabela element before
				// FlatRelationDeserialize takes over.
				r.ReadToFollowing("Tabela");
				DataTableSerializer.FlatRelationDeserialize(r,
					new DataTableSerializer(kopia.Tables["Pozycje"]) { TagChildItems = "Przedsiewziecia" },
					new DataTableSerializer(kopia.Tables["Przedsiewziecia"]) { TagChildItems = "Zadania" },
					new DataTableSerializer(kopia.Tables["Zadania"]));
			}

			DataRow majatkowe = kopia.Tables["Pozycje"].Select("ID=2")[0];
			DataRow[] podrzedne = majatkowe.GetChildRows(kopia.Relations[0]);
			Assert.Equal(2, podrzedne.Length);
			// podrzedne[1] is undertaking 11 only if the child rows come back in their written
			// order, and its single task must carry the limit of 500.
			Assert.Equal(500m, podrzedne[1].GetChildRows(kopia.Relations[1])[0]["Limit"]);
			// Position 1 must come back without any children.
			Assert.Empty(kopia.Tables["Pozycje"].Select("ID=1")[0].GetChildRows(kopia.Relations[0]));
		}
	}
}
