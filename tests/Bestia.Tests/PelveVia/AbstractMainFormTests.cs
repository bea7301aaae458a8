/*
 * Checks that content shown in the main form's tab takes its tab caption from CaptionOnTab, even
 * when the caption changes after the content is shown. It also checks that Close respects a
 * Closing handler that cancels: the first Close keeps the tab, and the second removes it, raises
 * Closed after the removal and disposes the content.
 */
using System.Windows.Forms;
using PelveVia.Ui;
using Xunit;

namespace Bestia.Tests.PelveVia
{
	public class AbstractMainFormTests
	{
		[Fact]
		public void ZawartoscWZakladceZamykaSiePoClosingIZglaszaClosed()
		{
			using (AbstractMainForm okno = new AbstractMainForm())
			{
				TabControl zakladki = (TabControl)okno.Controls[0];
				AbstractContent zawartosc = new AbstractContent();
				zawartosc.CaptionOnTab = "Rola";
				okno.ShowContent(zawartosc);
				zawartosc.CaptionOnTab = "Rola: admin";
				Assert.Same(okno, AbstractMainForm.MainForm);
				Assert.Equal("Rola: admin", zakladki.TabPages[0].Text);

				bool anuluj = true, zamknieta = false;
				zawartosc.Closing += delegate(object s, System.ComponentModel.CancelEventArgs e) { e.Cancel = anuluj; };
				// Closed records whether the tab was already gone when it fired, which checks that
				// the tab is removed before Closed is raised.
				zawartosc.Closed += delegate { zamknieta = zakladki.TabCount == 0; };
				zawartosc.Close();
				Assert.Equal(1, zakladki.TabCount);
				anuluj = false;
				zawartosc.Close();
				Assert.True(zamknieta);
				Assert.True(zawartosc.IsDisposed);
			}
		}
	}
}
