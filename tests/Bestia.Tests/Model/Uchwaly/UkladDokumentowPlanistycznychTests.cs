/*
 * Checks that copying a unit's projects layout into a resolutions layout makes exactly one new
 * layout that carries the projects layout's attachment rows, and that the copy can be made at a
 * different system level than the source. Each test seeds a projects layout and one attachment row
 * by raw SQL, using fresh GUIDs for the unit and the layout. It then calls
 * SkopiujUkladZProjektowDoUchwal and reads the result back through the Entity Framework context,
 * picking the unit's layouts other than the seeded one. xUnit makes a new instance for each test,
 * so the constructor's BazaModelu.Ustaw runs before every test.
 */
using System;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using global::Model.Administracja;
using global::Model.EF;
using Velletec.Library.DbWrapper;
using Xunit;

namespace Bestia.Tests.Model.Uchwaly
{
	/// <summary>
	/// The layout of planning documents (uch_UkladDokumentowPlanistycznych with its attachment rows
	/// in uch_SzczegolowoscZalacznikow): a unit's resolutions layout made from its projects layout,
	/// as JstFactory.MakeUkladDokumentowPlanistycznych does it before a resolution is edited.
	/// </summary>
	[Collection("Database")]
	public class UkladDokumentowPlanistycznychTests
	{
		/// <summary>
		/// Level written into the seeded projects layout; both tests pass this same value as the
		/// first level argument of SkopiujUkladZProjektowDoUchwal.
		/// </summary>
		private static readonly Guid Poziom = new Guid("5D07DE69-A056-403D-A32C-AE08B2343A44");

		public UkladDokumentowPlanistycznychTests()
		{
			BazaModelu.Ustaw();
		}

		/// <summary>
		/// Resolves a dictionary item's GUID from its dictionary and code, so the seeded rows and
		/// the assertions use the IDs the program itself resolves.
		/// </summary>
		private static Guid Pozycja(SlownikHelper.Kod slownik, string kod)
		{
			return SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(slownik, kod);
		}

		/// <summary>A unit's projects layout at the JST level, with one attachment row (expenditure, columns 7).</summary>
		private static void DodajUkladProjektow(Guid uklad, Guid jst)
		{
			// Both inserts run in one batch, and the attachment row is tied to the layout through
			// sz_udp_ID; the value 7 in sz_WypelnianeKolumny is what the copy is later asserted to
			// keep.
			SqlCommand cmd = new SqlCommand(@"INSERT INTO uch_UkladDokumentowPlanistycznych (udp_ID, udp_UchwalyPelnaSzczegolowosc, udp_jst_ID, udp_jst_ConstID, udp_DataOd, udp_PoziomSystemu_slo_ID, udp_TypUkladuDokPlanistycznych_slo_ID, udp_GrupyWPlanachFinansowych)
				VALUES (@udp, 1, @jst, @jst, '2024-01-01', @poziom, @typ, 0);
				INSERT INTO uch_SzczegolowoscZalacznikow (sz_ID, sz_Nadkategoria_slo_ID, sz_Zalacznik_slo_ID, sz_WypelnianeKolumny, sz_udp_ID) VALUES (NEWID(), @nadkategoria, @zalacznik, 7, @udp)", AbstractMSSQLWrapper.Connection);
			cmd.Parameters.AddWithValue("@udp", uklad);
			cmd.Parameters.AddWithValue("@jst", jst);
			cmd.Parameters.AddWithValue("@poziom", Poziom);
			cmd.Parameters.AddWithValue("@typ", Pozycja(SlownikHelper.Kod.typyUkladowDokumentowPlanistycznych, "Projekty"));
			cmd.Parameters.AddWithValue("@nadkategoria", Pozycja(SlownikHelper.Kod.nadkategorieDokumentuPlanistycznego, "uchwaly"));
			cmd.Parameters.AddWithValue("@zalacznik", Pozycja(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "Wydatki"));
			cmd.ExecuteNonQuery();
		}

		[Fact]
		public void Uklad_uchwal_powstaje_z_ukladu_projektow_z_jego_zalacznikami_i_tylko_raz()
		{
			Guid jst = Guid.NewGuid(), uklad = Guid.NewGuid();
			DodajUkladProjektow(uklad, jst);
			Guid uchwala = Pozycja(SlownikHelper.Kod.typyDokumentowPlanistycznych, "Uchwala");

			// Runs the copy twice and then expects a single resolutions layout, which checks that
			// a second call adds no further layout.
			for (int i = 0; i < 2; i++)
				global::Model.Uchwaly.UkladDokumentowPlanistycznych.SkopiujUkladZProjektowDoUchwal(Poziom, Poziom, jst, 2024, uchwala);

			using (Entities entities = new Entities(Entities.ConnectionString))
			{
				// The seeded layout has the same unit ConstID, so it is left out by its ID, and
				// Assert.Single fails if the copy made none or more than one; Include loads the
				// attachment rows together with the layout.
				var uchwal = Assert.Single(entities.UkladDokumentowPlanistycznych.Include(u => u.SzczegolowoscZalacznikow)
					.Where(u => u.JednostkaConstID == jst && u.ID != uklad).ToList());
				// The copy changes the layout type from Projekty to Uchwaly, keeps full detail,
				// and keeps the single Wydatki attachment with its columns value 7.
				Assert.Equal(Pozycja(SlownikHelper.Kod.typyUkladowDokumentowPlanistycznych, "Uchwaly"), uchwal.TypUkladuDokPlanistycznychID);
				Assert.True(uchwal.UchwalyPelnaSzczegolowosc);
				var zalacznik = Assert.Single(uchwal.SzczegolowoscZalacznikow);
				Assert.Equal(Pozycja(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "Wydatki"), zalacznik.ZalacznikID);
				Assert.Equal(7L, zalacznik.WypelnianeKolumny);
			}
		}

		/// <summary>
		/// RIO (RioFactory): the unit's projects layout is at the JST level and its resolutions layout is made at the RIO level.
		/// </summary>
		[Fact]
		public void Uklad_uchwal_RIO_powstaje_z_ukladu_projektow_jednostki_z_poziomu_JST()
		{
			Guid jst = Guid.NewGuid(), uklad = Guid.NewGuid(), rio = new Guid("BAA6230A-D5D2-4139-BF5F-DA3085CEBE13");
			DodajUkladProjektow(uklad, jst);

			// Poziom is the level where the projects layout was seeded, and rio is the target
			// level that the assertion below expects on the new layout.
			global::Model.Uchwaly.UkladDokumentowPlanistycznych.SkopiujUkladZProjektowDoUchwal(Poziom, rio, jst, 2024, Pozycja(SlownikHelper.Kod.typyDokumentowPlanistycznych, "Uchwala"));

			using (Entities entities = new Entities(Entities.ConnectionString))
			{
				var uchwal = Assert.Single(entities.UkladDokumentowPlanistycznych.Include(u => u.SzczegolowoscZalacznikow)
					.Where(u => u.JednostkaConstID == jst && u.ID != uklad).ToList());
				Assert.Equal(rio, uchwal.PoziomSystemuID);
				Assert.Equal(7L, Assert.Single(uchwal.SzczegolowoscZalacznikow).WypelnianeKolumny);
			}
		}
	}
}
