/*
 * Shows a modal reminder that the password will expire soon, offering to change it now or later.
 * The constructor fills in the day count and enables postponing only while days remain. Both
 * buttons just set DialogResult, leaving the caller to act on the choice. While the form exists,
 * it answers the static AbstractDomainClass.DomainDialogE event with message boxes owned by this
 * form, and it unsubscribes in Dispose.
 */
namespace Widok
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Model.Administracja;
	using Janus.Windows.EditControls;
	using Janus.Windows.UI;
	
	using Model.Others;
	using Model.Common;
	using static Model.Common.SubSystemFactory;
	using Model.DomainModel;
	/// <summary>
	/// Summary description for MonitZmianyHaslaForm.
	/// </summary>
	public class MonitZmianyHaslaForm : System.Windows.Forms.Form
	{
		private Haslo _haslo;
		private UIButton _uiOkButton;
		private UIButton _uiAnulujButton;
		private Janus.Windows.EditControls.UIGroupBox _uiGroupBoxMain;
		private Label labelMsg;
		private System.ComponentModel.Container components;

		public MonitZmianyHaslaForm(int liczbaDniDoWygasnieciaHasla)
		{
			InitializeComponent();
			// For example, 3 gives " Hasło wygasa za: 3 dni", while 1, 0 or a negative count end
			// in "dzień".
			labelMsg.Text = String.Format(@" Hasło wygasa za: {0} ",liczbaDniDoWygasnieciaHasla) +
				(liczbaDniDoWygasnieciaHasla > 1 ? "dni":"dzień");
			// At 0 or fewer days, only "Zmień hasło" can be chosen.
			_uiAnulujButton.Enabled = liczbaDniDoWygasnieciaHasla>0;
			AbstractDomainClass.DomainDialogE +=new DomainDialogEventHandler(DomainDialogE); 
		}
		public void DomainDialogE(object sender, DomainDialogEventArgs e)
		{
			// The answer is written back into the event args so the code raising the event can
			// read the user's choice.
			e.DomainDialog.DialogResult = MessageBox.Show(this,
				e.DomainDialog.Message,e.DomainDialog.Caption,e.DomainDialog.DialogInput,
				e.DomainDialog.DialogIcon);
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Removing via a new delegate works because delegates compare equal by target and
				// method; without it, the static event would keep this form alive.
				AbstractDomainClass.DomainDialogE -= new DomainDialogEventHandler(DomainDialogE);
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this._uiOkButton = new Janus.Windows.EditControls.UIButton();
			this._uiAnulujButton = new Janus.Windows.EditControls.UIButton();
			this._uiGroupBoxMain = new Janus.Windows.EditControls.UIGroupBox();
			this.labelMsg = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this._uiGroupBoxMain)).BeginInit();
			this._uiGroupBoxMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// _uiOkButton
			// 
			this._uiOkButton.Location = new System.Drawing.Point(168, 78);
			this._uiOkButton.Name = "_uiOkButton";
			this._uiOkButton.Size = new System.Drawing.Size(83, 22);
			this._uiOkButton.TabIndex = 47;
			this._uiOkButton.Text = "Zmień hasło";
			this._uiOkButton.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this._uiOkButton.Click += new System.EventHandler(this._uiOkButton_Click);
			// 
			// _uiAnulujButton
			// 
			this._uiAnulujButton.Location = new System.Drawing.Point(38, 78);
			this._uiAnulujButton.Name = "_uiAnulujButton";
			this._uiAnulujButton.Size = new System.Drawing.Size(115, 22);
			this._uiAnulujButton.TabIndex = 48;
			this._uiAnulujButton.Text = "Zrobię to później";
			this._uiAnulujButton.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this._uiAnulujButton.Click += new System.EventHandler(this._uiAnulujButton_Click);
			// 
			// _uiGroupBoxMain
			// 
			this._uiGroupBoxMain.BackColor = System.Drawing.Color.Transparent;
			this._uiGroupBoxMain.Controls.Add(this.labelMsg);
			this._uiGroupBoxMain.Controls.Add(this._uiAnulujButton);
			this._uiGroupBoxMain.Controls.Add(this._uiOkButton);
			this._uiGroupBoxMain.Location = new System.Drawing.Point(8, 4);
			this._uiGroupBoxMain.Name = "_uiGroupBoxMain";
			this._uiGroupBoxMain.Size = new System.Drawing.Size(308, 118);
			this._uiGroupBoxMain.TabIndex = 7;
			// 
			// labelMsg
			// 
			this.labelMsg.BackColor = System.Drawing.Color.Transparent;
			this.labelMsg.Location = new System.Drawing.Point(2, 24);
			this.labelMsg.Name = "labelMsg";
			this.labelMsg.Size = new System.Drawing.Size(292, 40);
			this.labelMsg.TabIndex = 49;
			this.labelMsg.Text = "Hasło wygasa za 0 dni";
			// 
			// MonitZmianyHaslaForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(222)), ((System.Byte)(227)), ((System.Byte)(237)));
			this.ClientSize = new System.Drawing.Size(320, 133);
			this.ControlBox = false;
			this.Controls.Add(this._uiGroupBoxMain);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "MonitZmianyHaslaForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Przypomnienie o zmianie hasła";
			this.TopMost = true;
			((System.ComponentModel.ISupportInitialize)(this._uiGroupBoxMain)).EndInit();
			this._uiGroupBoxMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#region events
		private void _uiOkButton_Click(object sender, System.EventArgs e)
		{
			// On a form shown modally, setting DialogResult also closes it.
			DialogResult = DialogResult.OK;
		}

		private void _uiAnulujButton_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}
		#endregion
	}
}
