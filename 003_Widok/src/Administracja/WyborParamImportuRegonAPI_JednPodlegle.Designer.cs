using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.UI.Tab;
using Velletec;

namespace Widok.Administracja
{
    public class WyborParamImportuRegonAPI_JednPodlegle : Form
    {
        #region


        #region MOJE ZMIENNE
        #region Stałe
        public const int TRYB_AKTUALIZACJA = 0;
        public const int TRYB_UZUPELNIENIE = 1;
        public const int TRYB_STAN_NA = 0;
        public const int TRYB_WSZYSTKIE = 1;
        #endregion
        #region Kontrolki
        private GroupBox groupBoxJednostki;
        private RadioButton _uiRadioButtonWszystkie;
        private RadioButton _uiRadioButtonStanNa;
        private Janus.Windows.CalendarCombo.CalendarCombo _uiCalComboDataSpr;
        private GroupBox groupBoxTryb;
        private RadioButton _uiRadioButtonUzupelnienie;
        private RadioButton _uiRadioButtonAktualizacja;
        #endregion

        private Widok.Common.BestiaUIButton _uiOKButton;
        #endregion

        #endregion

        #region METODY

        public int SelectedMode { get; set; }
        public int SelectedState { get; set; }
        public DateTime SelectedDate { get; set; }
        public WyborParamImportuRegonAPI_JednPodlegle()
        {
            this.InitializeComponent();
            _uiRadioButtonAktualizacja.Checked = true;
            _uiRadioButtonStanNa.Checked = true;

        }

        private void _uiOKButton_Click(object sender, EventArgs e)
        {
            foreach(Control c in groupBoxTryb.Controls)
            {
                if (c is RadioButton)
                {
                    RadioButton b = (RadioButton)c;
                    if (b.Checked)
                    {
                        SelectedMode = Convert.ToInt16(b.Tag);
                        break;
                    }
                }
            }
            foreach (Control c in groupBoxJednostki.Controls)
            {
                if (c is RadioButton)
                {
                    RadioButton b = (RadioButton)c;
                    if (b.Checked)
                    {
                        SelectedState = Convert.ToInt16(b.Tag);
                        break;
                    }
                }
            }
            SelectedDate = _uiCalComboDataSpr.Value;
            this.DialogResult = DialogResult.OK;
        }

        #endregion

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.groupBoxJednostki = new System.Windows.Forms.GroupBox();
            this._uiRadioButtonWszystkie = new System.Windows.Forms.RadioButton();
            this._uiRadioButtonStanNa = new System.Windows.Forms.RadioButton();
            this._uiCalComboDataSpr = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.groupBoxTryb = new System.Windows.Forms.GroupBox();
            this._uiRadioButtonUzupelnienie = new System.Windows.Forms.RadioButton();
            this._uiRadioButtonAktualizacja = new System.Windows.Forms.RadioButton();
            this._uiOKButton = new Widok.Common.BestiaUIButton();
            this.groupBoxJednostki.SuspendLayout();
            this.groupBoxTryb.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxJednostki
            // 
            this.groupBoxJednostki.Controls.Add(this._uiRadioButtonWszystkie);
            this.groupBoxJednostki.Controls.Add(this._uiRadioButtonStanNa);
            this.groupBoxJednostki.Controls.Add(this._uiCalComboDataSpr);
            this.groupBoxJednostki.Location = new System.Drawing.Point(12, 100);
            this.groupBoxJednostki.Name = "groupBoxJednostki";
            this.groupBoxJednostki.Size = new System.Drawing.Size(215, 88);
            this.groupBoxJednostki.TabIndex = 9;
            this.groupBoxJednostki.TabStop = false;
            this.groupBoxJednostki.Text = "Jednostki";
            // 
            // _uiRadioButtonWszystkie
            // 
            this._uiRadioButtonWszystkie.AutoSize = true;
            this._uiRadioButtonWszystkie.Location = new System.Drawing.Point(9, 55);
            this._uiRadioButtonWszystkie.Name = "_uiRadioButtonWszystkie";
            this._uiRadioButtonWszystkie.Size = new System.Drawing.Size(83, 20);
            this._uiRadioButtonWszystkie.TabIndex = 6;
            this._uiRadioButtonWszystkie.TabStop = true;
            this._uiRadioButtonWszystkie.Tag = "1";
            this._uiRadioButtonWszystkie.Text = "wszystkie";
            this._uiRadioButtonWszystkie.UseVisualStyleBackColor = true;
            // 
            // _uiRadioButtonStanNa
            // 
            this._uiRadioButtonStanNa.AutoSize = true;
            this._uiRadioButtonStanNa.Location = new System.Drawing.Point(9, 29);
            this._uiRadioButtonStanNa.Name = "_uiRadioButtonStanNa";
            this._uiRadioButtonStanNa.Size = new System.Drawing.Size(72, 20);
            this._uiRadioButtonStanNa.TabIndex = 5;
            this._uiRadioButtonStanNa.TabStop = true;
            this._uiRadioButtonStanNa.Tag = "0";
            this._uiRadioButtonStanNa.Text = "stan na ";
            this._uiRadioButtonStanNa.UseVisualStyleBackColor = true;
            // 
            // _uiCalComboDataSpr
            // 
            this._uiCalComboDataSpr.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this._uiCalComboDataSpr.Location = new System.Drawing.Point(92, 29);
            this._uiCalComboDataSpr.Name = "_uiCalComboDataSpr";
            this._uiCalComboDataSpr.Size = new System.Drawing.Size(105, 22);
            this._uiCalComboDataSpr.TabIndex = 4;
            // 
            // groupBoxTryb
            // 
            this.groupBoxTryb.Controls.Add(this._uiRadioButtonUzupelnienie);
            this.groupBoxTryb.Controls.Add(this._uiRadioButtonAktualizacja);
            this.groupBoxTryb.Location = new System.Drawing.Point(12, 12);
            this.groupBoxTryb.Name = "groupBoxTryb";
            this.groupBoxTryb.Size = new System.Drawing.Size(215, 82);
            this.groupBoxTryb.TabIndex = 10;
            this.groupBoxTryb.TabStop = false;
            this.groupBoxTryb.Text = "Tryb";
            // 
            // _uiRadioButtonUzupelnienie
            // 
            this._uiRadioButtonUzupelnienie.AutoSize = true;
            this._uiRadioButtonUzupelnienie.Location = new System.Drawing.Point(9, 47);
            this._uiRadioButtonUzupelnienie.Name = "_uiRadioButtonUzupelnienie";
            this._uiRadioButtonUzupelnienie.Size = new System.Drawing.Size(104, 20);
            this._uiRadioButtonUzupelnienie.TabIndex = 8;
            this._uiRadioButtonUzupelnienie.TabStop = true;
            this._uiRadioButtonUzupelnienie.Tag = "1";
            this._uiRadioButtonUzupelnienie.Text = "uzupełnienie";
            this._uiRadioButtonUzupelnienie.UseVisualStyleBackColor = true;
            // 
            // _uiRadioButtonAktualizacja
            // 
            this._uiRadioButtonAktualizacja.AutoSize = true;
            this._uiRadioButtonAktualizacja.Location = new System.Drawing.Point(9, 21);
            this._uiRadioButtonAktualizacja.Name = "_uiRadioButtonAktualizacja";
            this._uiRadioButtonAktualizacja.Size = new System.Drawing.Size(97, 20);
            this._uiRadioButtonAktualizacja.TabIndex = 7;
            this._uiRadioButtonAktualizacja.TabStop = true;
            this._uiRadioButtonAktualizacja.Tag = "0";
            this._uiRadioButtonAktualizacja.Text = "aktualizacja";
            this._uiRadioButtonAktualizacja.UseVisualStyleBackColor = true;
            // 
            // _uiOKButton
            // 
            this._uiOKButton.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this._uiOKButton.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this._uiOKButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this._uiOKButton.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
            this._uiOKButton.Location = new System.Drawing.Point(69, 195);
            this._uiOKButton.Name = "_uiOKButton";
            this._uiOKButton.ShowFocusRectangle = false;
            this._uiOKButton.Size = new System.Drawing.Size(96, 23);
            this._uiOKButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this._uiOKButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            this._uiOKButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiOKButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiOKButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiOKButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiOKButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this._uiOKButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this._uiOKButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiOKButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
            this._uiOKButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
            this._uiOKButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this._uiOKButton.TabIndex = 3;
            this._uiOKButton.Text = "OK";
            this._uiOKButton.UseThemes = false;
            this._uiOKButton.Click += new System.EventHandler(this._uiOKButton_Click);
            // 
            // WyborParamImportuRegonAPI_JednPodlegle
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(236, 230);
            this.Controls.Add(this.groupBoxTryb);
            this.Controls.Add(this.groupBoxJednostki);
            this.Controls.Add(this._uiOKButton);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "WyborParamImportuRegonAPI_JednPodlegle";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Parametry";
            this.groupBoxJednostki.ResumeLayout(false);
            this.groupBoxJednostki.PerformLayout();
            this.groupBoxTryb.ResumeLayout(false);
            this.groupBoxTryb.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
