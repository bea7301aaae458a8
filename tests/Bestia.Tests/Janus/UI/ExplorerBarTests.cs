using System.Windows.Forms;
using Janus.Windows.ExplorerBar;
using Xunit;

namespace Bestia.Tests.JanusUI
{
	public class ExplorerBarTests
	{
		[Fact]
		public void GrupaZwijaIRozwijaSwojKontener()
		{
			using (Form form = new Form())
			{
				ExplorerBar bar = new ExplorerBar { Dock = DockStyle.Fill };
				ExplorerBarContainerControl opis = new ExplorerBarContainerControl(), odbiorcy = new ExplorerBarContainerControl();
				ExplorerBarGroup opisGroup = new ExplorerBarGroup { Key = "Opis", Text = "Wiadomość", Container = true, ContainerControl = opis, ContainerHeight = 80 };
				ExplorerBarGroup odbiorcyGroup = new ExplorerBarGroup { Key = "Odbiorcy", Text = "Odbiorcy", Container = true, ContainerControl = odbiorcy, ContainerHeight = 120 };
				bar.BeginInit();
				bar.Controls.Add(opis);
				bar.Controls.Add(odbiorcy);
				bar.Groups.AddRange(new[] { opisGroup, odbiorcyGroup });
				bar.EndInit();
				form.Controls.Add(bar);
				form.Show();

				int expandedTop = odbiorcy.Top;
				string collapsed = null;
				bar.GroupCollapsed += (sender, e) => collapsed = e.Group.Key;
				bar.Groups["Opis"].Expanded = false;
				Assert.False(opis.Visible);
				Assert.Equal("Opis", collapsed);
				Assert.Equal(expandedTop - 81, odbiorcy.Top);

				// An expansion that GroupExpanding cancels leaves the group collapsed.
				GroupCancelEventHandler cancel = (sender, e) => e.Cancel = true;
				bar.GroupExpanding += cancel;
				bar.Groups["Opis"].Expanded = true;
				Assert.False(opis.Visible);
				bar.GroupExpanding -= cancel;

				bar.Groups["Opis"].Expanded = true;
				Assert.True(opis.Visible);
				Assert.Equal(expandedTop, odbiorcy.Top);
			}
		}
	}
}
