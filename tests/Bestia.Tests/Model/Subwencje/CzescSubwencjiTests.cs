/*
 * Opens a subsidy part on its detail screen and drives that screen, then checks the database to
 * see what its buttons saved. The test builds its own program database and logs in. It inserts a
 * unit, a reserve tied to a part definition, a realization of that part with amount 0, two amount
 * rows of 100 and 50, and one reserve grant of 30. It then shows the part through the object
 * viewer in a main form, expands the groups, and clicks recalculate, recalculate instalments and
 * save. Finally it reads back the part amount and the sum of instalments.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Model.Subwencje;
using PelveVia.Ui;
using Velletec.Library.DbWrapper;
using Widok.Common;
using Widok.Subwencje;
using Xunit;

namespace Bestia.Tests.Model.Subwencje
{
	/// <summary>
	/// The screen of a unit's subsidy part: opened from the database through the object viewer, the
	/// part's amount is recalculated from its amounts, the reserve increase gets its instalment and
	/// both are saved.
	/// </summary>
	public class CzescSubwencjiTests
	{
		[Fact]
		public void Ekran_czesci_przelicza_kwote_generuje_raty_i_zapisuje()
		{
			// The class carries no Collection attribute, so it sets up a separate named database
			// instead of the shared one.
			TestServer.CreateProgramDatabase("bestia_sub_czesc");
			Assert.True(global::DBWrapper.ACL.Manager.LoginUser("sysadmin", "Bestia2026!"));
			Guid jst = Guid.NewGuid(), czs = Guid.NewGuid(), cre = Guid.NewGuid(), sur = Guid.NewGuid(), rez = Guid.NewGuid(), ksd = Guid.NewGuid();
			// cre_Kwota starts at 0, so the expected 150 can only come from the recalculation,
			// which sums 100 + 50. The reserve grant of 30 has no sub_Rata rows yet, so every
			// instalment checked later is one the screen generated.
			using (SqlCommand cmd = new SqlCommand(@"INSERT INTO ad_Jednostka (jst_ID, jst_ConstID, jst_Nazwa, jst_KodGUS) VALUES (@jst, @jst, N'Gmina Próbna', '0201011')
				INSERT INTO sub_RezerwaDefinicja (rez_ID, rez_NazwaRezerwy) VALUES (@rez, N'Część oświatowa')
				INSERT INTO sub_CzescSubwencjiDefinicja (czs_ID) VALUES (@czs)
				INSERT INTO sub_SubwencjaRezerwa (sre_ID, sre_rez_ID, sre_czs_ID) VALUES (NEWID(), @rez, @czs)
				INSERT INTO sub_SubwencjaRealizacja (sur_ID, sur_jst_ID) VALUES (@sur, @jst)
				INSERT INTO sub_CzescSubwencjiRealizacja (cre_ID, cre_sur_ID, cre_czs_ID, cre_Kwota) VALUES (@cre, @sur, @czs, 0)
				INSERT INTO sub_KwotaSubwencjiDefinicja (ksd_ID, ks_czs_ID, ks_Nazwa) VALUES (@ksd, @czs, N'Uczniowie')
				INSERT INTO sub_KwotaSubwencjiRealizacja (kwr_ID, kwr_cre_ID, kwr_ksd_ID, kwr_Kwota) VALUES (NEWID(), @cre, @ksd, 100)
				INSERT INTO sub_KwotaSubwencjiRealizacja (kwr_ID, kwr_cre_ID, kwr_ksd_ID, kwr_Kwota) VALUES (NEWID(), @cre, @ksd, 50)
				INSERT INTO sub_RezerwaRealizacja (rer_ID, rer_cre_ID, rer_Kwota, rer_DataPrzyznania) VALUES (NEWID(), @cre, 30, '20300115')", AbstractMSSQLWrapper.Connection))
			{
				foreach (var p in new[] { Tuple.Create("@jst", jst), Tuple.Create("@czs", czs), Tuple.Create("@cre", cre), Tuple.Create("@sur", sur), Tuple.Create("@rez", rez), Tuple.Create("@ksd", ksd) })
					cmd.Parameters.AddWithValue(p.Item1, p.Item2);
				cmd.ExecuteNonQuery();
			}

			// The viewer places the screen in the shown main form. Application.DoEvents lets
			// pending window messages run before the tab page is inspected.
			using (AbstractMainForm okno = new AbstractMainForm())
			{
				okno.Show();
				BestiaObjectViewer.DisplayObject(new CzescSubwencji(cre));
				Application.DoEvents();
				// The screen is expected as the first control of the first tab page of the form's
				// first control, which must be a TabControl.
				CzesciSzczegolyContent ekran = Assert.IsType<CzesciSzczegolyContent>(((TabControl)okno.Controls[0]).TabPages[0].Controls[0]);
				// The caption joins the reserve name with the unit's name and its GUS code, all
				// taken from the inserted rows.
				Assert.Equal("Część oświatowa - (Gmina Próbna - 0201011)", ekran.Caption);

				// The amounts and instalments groups open collapsed; the user expands them.
				Janus.Windows.ExplorerBar.ExplorerBar grupy = (Janus.Windows.ExplorerBar.ExplorerBar)ekran.Controls.Find("explorerBar1", true)[0];
				grupy.Groups["Kwoty"].Expanded = true;
				grupy.Groups["Raty"].Expanded = true;
				((Button)ekran.Controls.Find("_uibtnPrzelicz", true)[0]).PerformClick();
				((Button)ekran.Controls.Find("_uibtnPrzeliczRaty", true)[0]).PerformClick();
				((Button)ekran.Controls.Find("_uiZapiszBtn", true)[0]).PerformClick();
			}

			// The instalments are reached through the part's reserve grants. With one grant of 30,
			// a sum of 30 means its instalments together cover the whole grant. If no instalment
			// were saved, SUM gives NULL and GetDecimal throws.
			using (SqlCommand cmd = new SqlCommand(@"SELECT cre_Kwota, (SELECT SUM(rat_Kwota) FROM sub_Rata INNER JOIN sub_RezerwaRealizacja ON rer_ID = rat_rer_ID WHERE rer_cre_ID = cre_ID)
				FROM sub_CzescSubwencjiRealizacja WHERE cre_ID = @cre", AbstractMSSQLWrapper.Connection))
			{
				cmd.Parameters.AddWithValue("@cre", cre);
				using (SqlDataReader r = cmd.ExecuteReader())
				{
					Assert.True(r.Read());
					Assert.Equal(150m, r.GetDecimal(0));
					Assert.Equal(30m, r.GetDecimal(1));
				}
			}
		}
	}
}
