/*
 * Modal dialog for picking one of two financial plan types with radio buttons. The constructor
 * preselects a button from a bool; OK copies the checked button's Tag into selectedMode and sets
 * DialogResult.OK, after which CzyPlanyDoProjektow reports whether the Tag "1" option was chosen.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Widok.Common;

namespace Widok.Uchwaly
{
    public class WyborTypuPlanuFinansowego : Form
    {
        #region wlasnosci klasy

        public const int TRYB_AKTUALIZACJA = 0;
        public const int TRYB_UZUPELNIENIE = 1;

        public const int TRYB_STAN_NA = 0;
        public const int TRYB_WSZYSTKIE = 1;

        private GroupBox groupBoxKategoria;
        private RadioButton _uiRadioButtonPlanyFin;
        private RadioButton _uiRadioButtonPlanyFinDoProjektu;
        private BestiaUIButton _uiOKButton;
        private int selectedMode { get; set; }


        #endregion



        public bool CzyPlanyDoProjektow
        {
            get
            {
                // selectedMode is set only in the OK handler, so before OK this returns false even
                // if the constructor preselected the project option.
                return selectedMode == TRYB_UZUPELNIENIE;
            }
        }


        public WyborTypuPlanuFinansowego(bool planyDoProjektow)
        {
            InitializeComponent();

            _uiRadioButtonPlanyFinDoProjektu.Checked = planyDoProjektow;
            _uiRadioButtonPlanyFin.Checked = !planyDoProjektow;
        }


        private void _uiOKButton_Click(object sender, EventArgs e)
        {
            foreach (Control c in groupBoxKategoria.Controls)
            {
                if (c is RadioButton)
                {
                    RadioButton g = (RadioButton)c;
                    if (g.Checked)
                    {
                        // The Tags "0" and "1" set in InitializeComponent map onto
                        // TRYB_AKTUALIZACJA and TRYB_UZUPELNIENIE.
                        selectedMode = Convert.ToInt16(g.Tag);
                        break;
                    }
                }
            }
            this.DialogResult = DialogResult.OK;
        }




        private void InitializeComponent()
        {
            this.groupBoxKategoria = new System.Windows.Forms.GroupBox();
            this._uiRadioButtonPlanyFin = new System.Windows.Forms.RadioButton();
            this._uiRadioButtonPlanyFinDoProjektu = new System.Windows.Forms.RadioButton();
            this._uiOKButton = new Widok.Common.BestiaUIButton();
            this.groupBoxKategoria.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxKategoria
            // 
            this.groupBoxKategoria.Controls.Add(this._uiRadioButtonPlanyFin);
            this.groupBoxKategoria.Controls.Add(this._uiRadioButtonPlanyFinDoProjektu);
            this.groupBoxKategoria.Location = new System.Drawing.Point(10, 10);
            this.groupBoxKategoria.Name = "groupBoxKategoria";
            this.groupBoxKategoria.Size = new System.Drawing.Size(179, 71);
            this.groupBoxKategoria.TabIndex = 10;
            this.groupBoxKategoria.TabStop = false;
            this.groupBoxKategoria.Text = "Typ";
            // 
            // _uiRadioButtonPlanyFin
            // 
            this._uiRadioButtonPlanyFin.AutoSize = true;
            this._uiRadioButtonPlanyFin.Location = new System.Drawing.Point(7, 41);
            this._uiRadioButtonPlanyFin.Name = "_uiRadioButtonPlanyFin";
            this._uiRadioButtonPlanyFin.Size = new System.Drawing.Size(101, 17);
            this._uiRadioButtonPlanyFin.TabIndex = 8;
            this._uiRadioButtonPlanyFin.TabStop = true;
            this._uiRadioButtonPlanyFin.Tag = "0";
            this._uiRadioButtonPlanyFin.Text = "plany finansowe";
            this._uiRadioButtonPlanyFin.UseVisualStyleBackColor = true;
            // 
            // _uiRadioButtonPlanyFinDoProjektu
            // 
            this._uiRadioButtonPlanyFinDoProjektu.AutoSize = true;
            this._uiRadioButtonPlanyFinDoProjektu.Location = new System.Drawing.Point(7, 18);
            this._uiRadioButtonPlanyFinDoProjektu.Name = "_uiRadioButtonPlanyFinDoProjektu";
            this._uiRadioButtonPlanyFinDoProjektu.Size = new System.Drawing.Size(157, 17);
            this._uiRadioButtonPlanyFinDoProjektu.TabIndex = 7;
            this._uiRadioButtonPlanyFinDoProjektu.TabStop = true;
            this._uiRadioButtonPlanyFinDoProjektu.Tag = "1";
            this._uiRadioButtonPlanyFinDoProjektu.Text = "plany finansowe do projektu";
            this._uiRadioButtonPlanyFinDoProjektu.UseVisualStyleBackColor = true;
            // 
            // _uiOKButton
            // 
            this._uiOKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._uiOKButton.Appearance = Janus.Windows.UI.Appearance.Office3D;
            this._uiOKButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this._uiOKButton.FlatBorderColor = System.Drawing.Color.FromArgb(90, 106, 116);
            this._uiOKButton.Location = new System.Drawing.Point(89, 113);
            this._uiOKButton.Name = "_uiOKButton";
            this._uiOKButton.ShowFocusRectangle = false;
            this._uiOKButton.Size = new System.Drawing.Size(80, 20);
            this._uiOKButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
            this._uiOKButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(225, 232, 236);
            this._uiOKButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsXP;
            this._uiOKButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
            this._uiOKButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(192, 206, 214);
            this._uiOKButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsXP;
            this._uiOKButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
            this._uiOKButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(154, 176, 190);
            this._uiOKButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsXP;
            this._uiOKButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(217, 227, 234);
            this._uiOKButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(173, 188, 197);
            this._uiOKButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsXP;
            this._uiOKButton.TabIndex = 3;
            this._uiOKButton.Text = "OK";
            this._uiOKButton.UseThemes = false;
            this._uiOKButton.Click += new System.EventHandler(this._uiOKButton_Click);
            // 
            // WyborTypuPlanuFinansowego
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
            this.ClientSize = new System.Drawing.Size(236, 143);
            this.Controls.Add(this.groupBoxKategoria);
            this.Controls.Add(this._uiOKButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "WyborTypuPlanuFinansowego";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Parametry";
            this.groupBoxKategoria.ResumeLayout(false);
            this.groupBoxKategoria.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
