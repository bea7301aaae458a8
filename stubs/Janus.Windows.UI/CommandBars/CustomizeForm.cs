// Replaces Janus.Windows.UI.CommandBars.CustomizeForm: the dialog for customizing command bars (tool bars, commands, options tabs), whose controls a subclass relabels.
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.UI.Tab;

namespace Janus.Windows.UI.CommandBars
{
	public class CustomizeForm : Form
	{
		protected UITab janusTab;
		protected UITabPage jtpToolbars, jtpCommands, jtpOptions;
		protected Button btnClose, btnKeyboard, btnNew, btnRename, btnDelete, btnReset, btnResetUsageData, btnModifySelection, btnDescription;
		protected Label lblToolbars, lblPersonalize, lblOther, lblAnimation, lblInfo1, lblCategories, lblCommands, lblSelected;
		protected ComboBox jcboAnimation;
		protected ListView lvwToolbars;
		protected ListBox lbCategories, lbCommands;
		protected CheckBox chkAlwaysShow, chkShowAfterDelay, chkLargeIcons, chkFontName, chkScreenTips, chkShortcutTips;

		/// <summary>Names of the menu animations listed in the animation box.</summary>
		protected string AnimationTextNone = "None", AnimationTextSystem = "System default", AnimationTextRandom = "Random",
			AnimationTextUnfold = "Unfold", AnimationTextSlide = "Slide", AnimationTextFade = "Fade";

		public CustomizeForm()
		{
			janusTab = new UITab();
			jtpToolbars = new UITabPage("Toolbars");
			jtpCommands = new UITabPage("Commands");
			jtpOptions = new UITabPage("Options");
			((System.ComponentModel.ISupportInitialize)janusTab).BeginInit();
			SuspendLayout();

			lblToolbars = NewLabel(jtpToolbars, "Toolbars:", 8, 8, 200);
			lvwToolbars = new ListView { Location = new Point(8, 28), Size = new Size(260, 220), View = View.List, CheckBoxes = true };
			jtpToolbars.Controls.Add(lvwToolbars);
			btnNew = NewButton(jtpToolbars, "&New...", 279, 28);
			btnRename = NewButton(jtpToolbars, "R&ename...", 279, 58);
			btnDelete = NewButton(jtpToolbars, "&Delete", 279, 88);
			btnReset = NewButton(jtpToolbars, "&Reset...", 279, 118);

			lblInfo1 = NewLabel(jtpCommands, "To add a command to a toolbar: select a category and drag the command out of this dialog box to a toolbar.", 8, 8, 356);
			lblInfo1.Height = 30;
			lblCategories = NewLabel(jtpCommands, "Ca&tegories:", 8, 42, 120);
			lblCommands = NewLabel(jtpCommands, "Comman&ds:", 136, 42, 120);
			lbCategories = new ListBox { Location = new Point(8, 60), Size = new Size(120, 130) };
			lbCommands = new ListBox { Location = new Point(136, 60), Size = new Size(228, 130) };
			jtpCommands.Controls.Add(lbCategories);
			jtpCommands.Controls.Add(lbCommands);
			lblSelected = NewLabel(jtpCommands, "Selected command:", 8, 200, 200);
			btnDescription = NewButton(jtpCommands, "Description", 8, 222);
			btnModifySelection = NewButton(jtpCommands, "&Modify Selection", 116, 222);

			lblPersonalize = NewLabel(jtpOptions, "Personalized Menus and Toolbars", 8, 8, 300);
			chkAlwaysShow = NewCheckBox(jtpOptions, "Always show full menus", 16, 28);
			chkShowAfterDelay = NewCheckBox(jtpOptions, "Show full menus after a short delay", 16, 50);
			btnResetUsageData = NewButton(jtpOptions, "&Reset menu and toolbar usage data", 16, 74);
			btnResetUsageData.Width = 224;
			lblOther = NewLabel(jtpOptions, "Other", 8, 108, 300);
			chkLargeIcons = NewCheckBox(jtpOptions, "&Large icons", 16, 128);
			chkFontName = NewCheckBox(jtpOptions, "List font names in their font", 16, 150);
			chkScreenTips = NewCheckBox(jtpOptions, "Show ScreenTips on toolbars", 16, 172);
			chkShortcutTips = NewCheckBox(jtpOptions, "Show shortcut keys in ScreenTips", 16, 194);
			lblAnimation = NewLabel(jtpOptions, "&Menu animations:", 16, 220, 100);
			jcboAnimation = new ComboBox { Location = new Point(120, 216), Size = new Size(140, 21), DropDownStyle = ComboBoxStyle.DropDownList };
			jtpOptions.Controls.Add(jcboAnimation);

			janusTab.Location = new Point(6, 6);
			janusTab.Size = new Size(376, 284);
			janusTab.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			janusTab.TabPages.AddRange(new[] { jtpToolbars, jtpCommands, jtpOptions });

			btnKeyboard = new Button { Text = "&Keyboard...", Location = new Point(6, 304), Size = new Size(84, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
			btnClose = new Button { Text = "Close", Location = new Point(298, 304), Size = new Size(84, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.OK };
			btnClose.Click += delegate { Close(); };
			Controls.Add(janusTab);
			Controls.Add(btnKeyboard);
			Controls.Add(btnClose);
			AcceptButton = btnClose;
			CancelButton = btnClose;
			ClientSize = new Size(390, 340);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Customize";
			((System.ComponentModel.ISupportInitialize)janusTab).EndInit();
			ResumeLayout(false);
		}

		/// <summary>Lists the animation names, which a subclass may have relabelled, once the form is shown.</summary>
		protected override void OnLoad(System.EventArgs e)
		{
			jcboAnimation.Items.Clear();
			jcboAnimation.Items.AddRange(new object[] { AnimationTextNone, AnimationTextSystem, AnimationTextRandom, AnimationTextUnfold, AnimationTextSlide, AnimationTextFade });
			jcboAnimation.SelectedIndex = 1;
			base.OnLoad(e);
		}

		static Label NewLabel(Control parent, string text, int x, int y, int width)
		{
			Label label = new Label { Text = text, Location = new Point(x, y), Size = new Size(width, 17) };
			parent.Controls.Add(label);
			return label;
		}

		static Button NewButton(Control parent, string text, int x, int y)
		{
			Button button = new Button { Text = text, Location = new Point(x, y), Size = new Size(84, 23) };
			parent.Controls.Add(button);
			return button;
		}

		static CheckBox NewCheckBox(Control parent, string text, int x, int y)
		{
			CheckBox check = new CheckBox { Text = text, Location = new Point(x, y), Size = new Size(300, 20) };
			parent.Controls.Add(check);
			return check;
		}
	}
}
