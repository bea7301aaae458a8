/*
 * Shows a small dialog that collects an import mode and a year. The constructor checks the
 * "aktualizacja" radio button and preselects the year from the first row of
 * ListaOkresow().PodajLataSprawozdawcze4kw(). The OK handler copies both choices into SelectedMode
 * and SelectedYear, then sets DialogResult to OK, so callers should read those properties only
 * after an OK result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Model.Sprawozdania;
using DBWrapper;

namespace Widok.Administracja
{
	public class WyborParamImportuRegonAPI_JednRbZ : Form
	{
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo _uiRokMultiColumnCombo;
		private Widok.Common.BestiaUIButton _uiOKButton;
        private System.Windows.Forms.RadioButton _uiRadioButtonUzupelnienie;
        private System.Windows.Forms.RadioButton _uiRadioButtonAktualizacja;
        private GroupBox groupBoxTryb;
        private Label labelRok;

		public int SelectedMode { get; set; }
		public int SelectedYear { get; set; }

		public WyborParamImportuRegonAPI_JednRbZ()
		{
			InitializeComponent();
            _uiRadioButtonAktualizacja.Checked = true;
            // Let's create the DT, needed to initialize the MultiColumnCombo.
            DataTable dt = new ListaOkresow().PodajLataSprawozdawcze4kw();
            _uiRokMultiColumnCombo.DataSource = dt;
            // Rows[0] throws if the period table is empty; otherwise the first row's year becomes
            // the default.
            _uiRokMultiColumnCombo.Value = dt.Rows[0][NameFactory.sb_OkresSprawozdawczy.Rok];
		}

		private void _uiOKButton_Click(object sender, EventArgs e)
		{
            foreach (Control c in groupBoxTryb.Controls)
            {
                if (c is RadioButton)
                {
                    RadioButton rb = (RadioButton)c;
                    if (rb.Checked)
                    {
                        // The mode code comes from the Tag set in InitializeComponent: "0" for
                        // aktualizacja and "1" for uzupełnienie.
                        SelectedMode = Convert.ToInt16(rb.Tag);
                        break;
                    }
                }
            }

            SelectedYear = Convert.ToInt16(_uiRokMultiColumnCombo.Value);
			this.DialogResult = DialogResult.OK;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Janus.Windows.GridEX.GridEXLayout _uiRokMultiColumnCombo_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WyborParamImportuRegonAPI_JednRbZ));
            this._uiOKButton = new Widok.Common.BestiaUIButton();
            this._uiRokMultiColumnCombo = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this._uiRadioButtonUzupelnienie = new System.Windows.Forms.RadioButton();
            this._uiRadioButtonAktualizacja = new System.Windows.Forms.RadioButton();
            this.groupBoxTryb = new System.Windows.Forms.GroupBox();
            this.labelRok = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._uiRokMultiColumnCombo)).BeginInit();
            this.groupBoxTryb.SuspendLayout();
            this.SuspendLayout();
            // 
            // _uiOKButton
            // 
            this._uiOKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._uiOKButton.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this._uiOKButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this._uiOKButton.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
            this._uiOKButton.Location = new System.Drawing.Point(70, 152);
            this._uiOKButton.Name = "_uiOKButton";
            this._uiOKButton.ShowFocusRectangle = false;
            this._uiOKButton.Size = new System.Drawing.Size(80, 20);
            this._uiOKButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this._uiOKButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this._uiOKButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this._uiOKButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiOKButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiOKButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this._uiOKButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiOKButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this._uiOKButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this._uiOKButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this._uiOKButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this._uiOKButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this._uiOKButton.TabIndex = 3;
            this._uiOKButton.Text = "OK";
            this._uiOKButton.UseThemes = false;
            this._uiOKButton.Click += new System.EventHandler(this._uiOKButton_Click);
            // 
            // _uiRokMultiColumnCombo
            // 
            this._uiRokMultiColumnCombo.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            _uiRokMultiColumnCombo_DesignTimeLayout.LayoutString = resources.GetString("_uiRokMultiColumnCombo_DesignTimeLayout.LayoutString");
            this._uiRokMultiColumnCombo.DesignTimeLayout = _uiRokMultiColumnCombo_DesignTimeLayout;
            this._uiRokMultiColumnCombo.DisplayMember = "oks_Rok";
            this._uiRokMultiColumnCombo.Location = new System.Drawing.Point(57, 95);
            this._uiRokMultiColumnCombo.Name = "_uiRokMultiColumnCombo";
            this._uiRokMultiColumnCombo.SelectedIndex = -1;
            this._uiRokMultiColumnCombo.SelectedItem = null;
            this._uiRokMultiColumnCombo.Size = new System.Drawing.Size(104, 20);
            this._uiRokMultiColumnCombo.TabIndex = 0;
            this._uiRokMultiColumnCombo.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this._uiRokMultiColumnCombo.ValueMember = "oks_Rok";
            this._uiRokMultiColumnCombo.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _uiRadioButtonUzupelnienie
            // 
            this._uiRadioButtonUzupelnienie.AutoSize = true;
            this._uiRadioButtonUzupelnienie.Location = new System.Drawing.Point(7, 41);
            this._uiRadioButtonUzupelnienie.Name = "_uiRadioButtonUzupelnienie";
            this._uiRadioButtonUzupelnienie.Size = new System.Drawing.Size(86, 17);
            this._uiRadioButtonUzupelnienie.TabIndex = 8;
            this._uiRadioButtonUzupelnienie.TabStop = true;
            this._uiRadioButtonUzupelnienie.Tag = "1";
            this._uiRadioButtonUzupelnienie.Text = "uzupełnienie";
            this._uiRadioButtonUzupelnienie.UseVisualStyleBackColor = true;
            // 
            // _uiRadioButtonAktualizacja
            // 
            this._uiRadioButtonAktualizacja.AutoSize = true;
            this._uiRadioButtonAktualizacja.Location = new System.Drawing.Point(7, 18);
            this._uiRadioButtonAktualizacja.Name = "_uiRadioButtonAktualizacja";
            this._uiRadioButtonAktualizacja.Size = new System.Drawing.Size(81, 17);
            this._uiRadioButtonAktualizacja.TabIndex = 7;
            this._uiRadioButtonAktualizacja.TabStop = true;
            this._uiRadioButtonAktualizacja.Tag = "0";
            this._uiRadioButtonAktualizacja.Text = "aktualizacja";
            this._uiRadioButtonAktualizacja.UseVisualStyleBackColor = true;
            // 
            // groupBoxTryb
            // 
            this.groupBoxTryb.Controls.Add(this._uiRadioButtonUzupelnienie);
            this.groupBoxTryb.Controls.Add(this._uiRadioButtonAktualizacja);
            this.groupBoxTryb.Location = new System.Drawing.Point(10, 10);
            this.groupBoxTryb.Name = "groupBoxTryb";
            this.groupBoxTryb.Size = new System.Drawing.Size(151, 71);
            this.groupBoxTryb.TabIndex = 11;
            this.groupBoxTryb.TabStop = false;
            this.groupBoxTryb.Text = "Tryb";
            // 
            // labelRok
            // 
            this.labelRok.BackColor = System.Drawing.Color.Transparent;
            this.labelRok.Location = new System.Drawing.Point(11, 95);
            this.labelRok.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelRok.Name = "labelRok";
            this.labelRok.Size = new System.Drawing.Size(33, 18);
            this.labelRok.TabIndex = 17;
            this.labelRok.Text = "Rok";
            this.labelRok.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // WyborParamImportuRegonAPI_JednRbZ
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(211, 183);
            this.Controls.Add(this.labelRok);
            this.Controls.Add(this.groupBoxTryb);
            this.Controls.Add(this._uiRokMultiColumnCombo);
            this.Controls.Add(this._uiOKButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "WyborParamImportuRegonAPI_JednRbZ";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Parametry";
            ((System.ComponentModel.ISupportInitialize)(this._uiRokMultiColumnCombo)).EndInit();
            this.groupBoxTryb.ResumeLayout(false);
            this.groupBoxTryb.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
