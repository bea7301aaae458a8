using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.UI.Tab;
using Velletec;

namespace Widok.Administracja
{
    public class WyborImportDKTypuJednostki : Form
    {
        #region


        #region MOJE ZMIENNE
        #region Kontrolki
        private GroupBox groupBoxTyp;
        private RadioButton _uiRadioButtonPowiaty;
        private RadioButton _uiRadioButtonWojewodztwa;
        private RadioButton _uiRadioButtonGminy;
        #endregion

        private Widok.Common.BestiaUIButton _uiOKButton;
        #endregion

        #endregion

        #region METODY

        public string SelectedType { get; set; }

        public WyborImportDKTypuJednostki()
        {
            this.InitializeComponent();
            _uiRadioButtonWojewodztwa.Checked = true;
        }

        private void _uiOKButton_Click(object sender, EventArgs e)
        {
            foreach (Control c in groupBoxTyp.Controls)
            {
                if (c is RadioButton)
                {
                    RadioButton b = (RadioButton)c;
                    if (b.Checked)
                    {
                        SelectedType = b.Tag.ToString();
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
            this.groupBoxTyp = new System.Windows.Forms.GroupBox();
            this._uiRadioButtonPowiaty = new System.Windows.Forms.RadioButton();
            this._uiRadioButtonWojewodztwa = new System.Windows.Forms.RadioButton();
            this._uiOKButton = new Widok.Common.BestiaUIButton();
            this._uiRadioButtonGminy = new System.Windows.Forms.RadioButton();
            this.groupBoxTyp.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxTyp
            // 
            this.groupBoxTyp.Controls.Add(this._uiRadioButtonGminy);
            this.groupBoxTyp.Controls.Add(this._uiRadioButtonPowiaty);
            this.groupBoxTyp.Controls.Add(this._uiRadioButtonWojewodztwa);
            this.groupBoxTyp.Location = new System.Drawing.Point(10, 10);
            this.groupBoxTyp.Name = "groupBoxTyp";
            this.groupBoxTyp.Size = new System.Drawing.Size(208, 103);
            this.groupBoxTyp.TabIndex = 10;
            this.groupBoxTyp.TabStop = false;
            this.groupBoxTyp.Text = "Typ";
            // 
            // _uiRadioButtonPowiaty
            // 
            this._uiRadioButtonPowiaty.AutoSize = true;
            this._uiRadioButtonPowiaty.Location = new System.Drawing.Point(7, 41);
            this._uiRadioButtonPowiaty.Name = "_uiRadioButtonPowiaty";
            this._uiRadioButtonPowiaty.Size = new System.Drawing.Size(61, 17);
            this._uiRadioButtonPowiaty.TabIndex = 8;
            this._uiRadioButtonPowiaty.TabStop = true;
            this._uiRadioButtonPowiaty.Tag = "P";
            this._uiRadioButtonPowiaty.Text = "powiaty";
            this._uiRadioButtonPowiaty.UseVisualStyleBackColor = true;
            // 
            // _uiRadioButtonWojewodztwa
            // 
            this._uiRadioButtonWojewodztwa.AutoSize = true;
            this._uiRadioButtonWojewodztwa.Location = new System.Drawing.Point(7, 18);
            this._uiRadioButtonWojewodztwa.Name = "_uiRadioButtonWojewodztwa";
            this._uiRadioButtonWojewodztwa.Size = new System.Drawing.Size(89, 17);
            this._uiRadioButtonWojewodztwa.TabIndex = 7;
            this._uiRadioButtonWojewodztwa.TabStop = true;
            this._uiRadioButtonWojewodztwa.Tag = "W";
            this._uiRadioButtonWojewodztwa.Text = "województwa";
            this._uiRadioButtonWojewodztwa.UseVisualStyleBackColor = true;
            // 
            // _uiOKButton
            // 
            this._uiOKButton.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this._uiOKButton.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this._uiOKButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this._uiOKButton.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
            this._uiOKButton.Location = new System.Drawing.Point(67, 124);
            this._uiOKButton.Name = "_uiOKButton";
            this._uiOKButton.ShowFocusRectangle = false;
            this._uiOKButton.Size = new System.Drawing.Size(80, 20);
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
            // _uiRadioButtonGminy
            // 
            this._uiRadioButtonGminy.AutoSize = true;
            this._uiRadioButtonGminy.Location = new System.Drawing.Point(7, 64);
            this._uiRadioButtonGminy.Name = "_uiRadioButtonGminy";
            this._uiRadioButtonGminy.Size = new System.Drawing.Size(52, 17);
            this._uiRadioButtonGminy.TabIndex = 9;
            this._uiRadioButtonGminy.TabStop = true;
            this._uiRadioButtonGminy.Tag = "G";
            this._uiRadioButtonGminy.Text = "gminy";
            this._uiRadioButtonGminy.UseVisualStyleBackColor = true;
            // 
            // WyborImportDKTypuJednostki
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(232, 156);
            this.Controls.Add(this.groupBoxTyp);
            this.Controls.Add(this._uiOKButton);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "WyborImportDKTypuJednostki";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Parametry";
            this.groupBoxTyp.ResumeLayout(false);
            this.groupBoxTyp.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
