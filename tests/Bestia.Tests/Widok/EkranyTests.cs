using System.Windows.Forms;
using Model.Administracja;
using PelveVia.Ui;
using Velletec.Library.DbWrapper;
using Widok.Administracja;
using Widok.Common;
using Xunit;

namespace Bestia.Tests.Widok
{
	[Collection("WinForms")]
	public class EkranyTests
	{
		/// <summary>Baza programu: schemat i dane startowe (ekrany obiektów w ad_WidokObiektu).</summary>
		private static void NowaBazaProgramu(string nazwa)
		{
			string cs = TestServer.CreateDatabase(nazwa);
			AbstractMSSQLWrapper.DefaultConnectionProvider.ConnectionString = cs;
			new DbUpdater(cs).UpdateDatabase();
		}

		[Fact]
		public void ObiektOtwieraSieWEkranieZAdWidokObiektuWZakladceOknaGlownego()
		{
			NowaBazaProgramu("bestia_widok_ekrany");
			using (AbstractMainForm okno = new AbstractMainForm())
			{
				okno.Show();
				TabControl zakladki = (TabControl)okno.Controls[0];

				BestiaObjectViewer.DisplayObject(new WzorzecWpf());
				Application.DoEvents();

				Assert.Equal(1, zakladki.TabCount);
				WzorzecWpfContent ekran = Assert.IsType<WzorzecWpfContent>(zakladki.TabPages[0].Controls[0]);
				Assert.Equal(ekran.CaptionOnTab, zakladki.TabPages[0].Text);
				ekran.Close();
				Assert.Equal(0, zakladki.TabCount);
			}
		}
	}
}
