using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.UI.Tab;
using Velletec;

namespace Widok.Administracja
{
    public class WyborParamImportuRegonAPI_JST : Form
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
        public WyborParamImportuRegonAPI_JST()
        {
            this.InitializeComponent();
            _uiRadioButtonAktualizacja.Checked = true;

        }

        private void _uiOKButton_Click(object sender, EventArgs e)
        {
            foreach (Control c in groupBoxTryb.Controls)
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
            
            this.DialogResult = DialogResult.OK;
        }

        #endregion

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.groupBoxTryb = new System.Windows.Forms.GroupBox();
            this._uiRadioButtonUzupelnienie = new System.Windows.Forms.RadioButton();
            this._uiRadioButtonAktualizacja = new System.Windows.Forms.RadioButton();
            this._uiOKButton = new Widok.Common.BestiaUIButton();
            this.groupBoxTryb.SuspendLayout();
            this.SuspendLayout();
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
            this._uiOKButton.Location = new System.Drawing.Point(60, 108);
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
            // WyborParamImportuRegonAPI_JST
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(236, 143);
            this.Controls.Add(this.groupBoxTryb);
            this.Controls.Add(this._uiOKButton);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "WyborParamImportuRegonAPI_JST";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Parametry";
            this.groupBoxTryb.ResumeLayout(false);
            this.groupBoxTryb.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
