using System;
using System.Collections;
using System.Diagnostics;
using PelveVia.DbNotifier;
using Velletec.Library.DbWrapper;
using Xunit;

namespace Bestia.Tests.PelveVia
{
	public class DbNotifierTests
	{
		[Fact]
		public void PowiadomienieNaKanaleDocieraDoSubskrybenta()
		{
			AbstractMSSQLWrapper.DefaultConnectionProvider.ConnectionString = TestServer.CreateDatabase("PelveViaNotifier");
			Assert.False(DbNotifier.ChannelExistsInDB("Odswiez"));
			DbNotifier.CreateChannel("Odswiez");
			DbNotifier.CreateChannel("Inny");
			Assert.True(DbNotifier.ChannelExistsInDB("Odswiez"));
			DbNotifier.Interval = 100;
			DbNotifier.Subscribe("Odswiez");
			Assert.True(DbNotifier.ChannelExists("Odswiez"));
			Assert.False(DbNotifier.ChannelExists("Inny"));

			ArrayList kanaly = null;
			NotifiedEventHandler obsluga = delegate(object s, NotifierEventArgs e) { kanaly = e.NotifiedChannels; };
			DbNotifier.OnNotify += obsluga;
			try
			{
				DbNotifier.Notify("Inny", "x");
				DbNotifier.Notify("Odswiez", "instancja;tekst");
				Stopwatch czas = Stopwatch.StartNew();
				while (kanaly == null && czas.ElapsedMilliseconds < 10000)
					System.Threading.Thread.Sleep(20);
				Assert.Equal(new ArrayList { "Odswiez" }, kanaly);
				Assert.Equal("instancja;tekst", DbNotifier.GetData("Odswiez"));
			}
			finally
			{
				DbNotifier.OnNotify -= obsluga;
			}
		}
	}
}
