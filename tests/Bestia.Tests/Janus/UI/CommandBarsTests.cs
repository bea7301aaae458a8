using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.UI;
using Janus.Windows.UI.CommandBars;
using Xunit;

namespace Bestia.Tests.JanusUI
{
	public class CommandBarsTests
	{
		/// <summary>A screen as its designer code builds it: the manager holds the command, the bar an entry with the same key.</summary>
		sealed class Screen : Form
		{
			public readonly UICommandManager Manager = new UICommandManager();
			public readonly UICommandBar Bar = new UICommandBar();
			public readonly UICommand Zapisz = new UICommand("_uiZapisz");
			public string Clicked;

			public Screen()
			{
				UIRebar topRebar = new UIRebar();
				UICommand zapiszEntry = new UICommand("_uiZapisz");
				((ISupportInitialize)Manager).BeginInit();
				((ISupportInitialize)Bar).BeginInit();
				Manager.CommandBars.AddRange(new[] { Bar });
				Manager.Commands.AddRange(new[] { Zapisz });
				Manager.ContainerControl = this;
				Manager.TopRebar = topRebar;
				Bar.CommandManager = Manager;
				Bar.Commands.AddRange(new[] { zapiszEntry });
				Bar.Key = "_uiToolBar";
				Zapisz.Key = "_uiZapisz";
				Zapisz.Text = "Zapisz";
				topRebar.CommandManager = Manager;
				topRebar.Dock = DockStyle.Top;
				Controls.Add(topRebar);
				((ISupportInitialize)Bar).EndInit();
				((ISupportInitialize)Manager).EndInit();
				Manager.CommandClick += (sender, e) => Clicked = e.Command.Key;
			}

			public ToolStripItem Item(string key)
			{
				return Bar.Items[key];
			}
		}

		[Fact]
		public void KlikniecieWPaskuWywolujeCommandClickZKluczemPolecenia()
		{
			using (Screen screen = new Screen())
			{
				screen.Show();
				Assert.Equal("Zapisz", screen.Item("_uiZapisz").Text);
				screen.Item("_uiZapisz").PerformClick();
				Assert.Equal("_uiZapisz", screen.Clicked);

				// A subcommand added at run time shows as a drop-down entry and reaches the same handler.
				screen.Manager.Commands["_uiZapisz"].Commands.Add(new UICommand("_uiZapiszJako", "Zapisz jako"));
				ToolStripDropDownItem dropDown = (ToolStripDropDownItem)screen.Item("_uiZapisz");
				dropDown.DropDownItems["_uiZapiszJako"].PerformClick();
				Assert.Equal("_uiZapiszJako", screen.Clicked);
			}
		}

		[Fact]
		public void WylaczonePolecenieNieWywolujeNiczego()
		{
			using (Screen screen = new Screen())
			{
				screen.Show();
				bool clickRaised = false;
				screen.Zapisz.Click += (sender, e) => clickRaised = true;
				screen.Manager.Commands["_uiZapisz"].Enabled = InheritableBoolean.False;

				Assert.False(screen.Item("_uiZapisz").Enabled);
				screen.Item("_uiZapisz").PerformClick();
				Assert.Null(screen.Clicked);
				Assert.False(clickRaised);
			}
		}
	}
}
