/*
 * A small modal dialog offers three export modes as radio buttons in one panel, plus a date
 * picker. Clicking OK reads the checked button's Tag into SelectedMode, whose values match the
 * TRYB_ constants. It copies the calendar value into SelectedDate and closes the dialog with OK.
 * The caller reads both properties after the dialog returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Velletec;
using PelveVia.Utils;
using Velletec.Logic.Common;
using Model;
using Model.BL;
using Model.Common;
using Model.Sprawozdania;
using Model.Structure;
using Velletec.Library.DatabaseResources;
using PelveVia.Ui;
using Janus.Windows.ExplorerBar;
using Janus.Windows.GridEX;
using Janus.Windows.CalendarCombo;
using Janus.Windows.UI;
using Janus.Windows.EditControls;
using Janus.Windows.UI.Dock;
using Janus.Windows.UI.Tab;
using Model.Commons.Report;
using Velletec.ReportTool;
using ActiproSoftware.SyntaxEditor;
using AxELS_QBLib71;
using PelveVia;
using Janus.Windows.Common;


using Widok.Common;
namespace Widok.Sprawozdania
{
	/// <summary>
	/// Dialog pozwala na wybór trybu eksportu sprawozdania do PDF
	/// </summary>
	public class WyborEksportuPDF : System.Windows.Forms.Form
	{
        #region Constant

        /// <summary>
        /// Tryb eksportu: wg daty wpływu
        /// </summary>
        public const int TRYB_WG_DATY_WPLYWU = 0;

        /// <summary>
        /// Tryb eksportu: wszystkie
        /// </summary>
        public const int TRYB_WSZYSTKIE = 1;

        /// <summary>
        /// Tryb eksportu: zaznaczone
        /// </summary>
        public const int TRYB_ZAZNACZONE = 2;

        #endregion Constant

        #region Ui Widgets

        private Widok.Common.BestiaUIButton _uiOKButton;
        private Panel uiModesPanel;
        private CalendarCombo _uiCalComboDataSpr;
        private RadioButton _uiRadioButtonZaznaczone;
        private RadioButton _uiRadioButtonWszystkie;
        private RadioButton _uiRadioButtonWgDatyWplywu;
        #endregion Ui Widgets

        /// <summary>
        /// Wybrany tryb
        /// </summary>
		public int SelectedMode { get; set; }

        /// <summary>
        /// Wybrana data
        /// </summary>
        public DateTime SelectedDate { get; set; }

        #region InitializeComponent
        public WyborEksportuPDF()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Preselects the inflow-date mode, so OK yields mode 0 unless the user picks another. The
        /// parameterless constructor leaves no button checked.
        /// </summary>
        public WyborEksportuPDF(Okres oks)
        {
            InitializeComponent();
            _uiRadioButtonWgDatyWplywu.Checked = true;
        }

        #endregion InitializeComponent

        #region OnButtonClick

        private void _uiOKButton_Click(object sender, EventArgs e)
        {
            // The type test skips the calendar combo in the same panel. If no button is checked,
            // SelectedMode keeps its previous value.
            foreach (Control c in uiModesPanel.Controls)
                if (c is RadioButton)
                {
                    RadioButton rb = (RadioButton)c;
                    if (rb.Checked)
                    {
                        // Tags are the strings "0", "1" and "2". For example, checking "wszystkie"
                        // gives Tag "1", so SelectedMode becomes 1 (TRYB_WSZYSTKIE). Any new
                        // button needs a numeric Tag.
                        SelectedMode = Convert.ToInt16(rb.Tag);
                        break;
                    }
                }

            // The date is copied whatever mode is chosen.
            SelectedDate = _uiCalComboDataSpr.Value;
            // Setting DialogResult closes a modal form and returns OK from ShowDialog.
            this.DialogResult = DialogResult.OK;
        }
        #endregion OnButtonClick

        #region InitializeComponent

        /// <summary>
        /// Placing all three radio buttons in uiModesPanel makes them one exclusive group.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiModesPanel = new System.Windows.Forms.Panel();
            this._uiCalComboDataSpr = new Janus.Windows.CalendarCombo.CalendarCombo();
            this._uiRadioButtonWgDatyWplywu = new System.Windows.Forms.RadioButton();
            this._uiRadioButtonWszystkie = new System.Windows.Forms.RadioButton();
            this._uiRadioButtonZaznaczone = new System.Windows.Forms.RadioButton();
            this._uiOKButton = new Widok.Common.BestiaUIButton();
            this.uiModesPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiModesPanel
            // 
            this.uiModesPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uiModesPanel.AutoScroll = true;
            this.uiModesPanel.Controls.Add(this._uiRadioButtonZaznaczone);
            this.uiModesPanel.Controls.Add(this._uiRadioButtonWszystkie);
            this.uiModesPanel.Controls.Add(this._uiRadioButtonWgDatyWplywu);
            this.uiModesPanel.Controls.Add(this._uiCalComboDataSpr);
            this.uiModesPanel.Location = new System.Drawing.Point(12, 8);
            this.uiModesPanel.Name = "uiModesPanel";
            this.uiModesPanel.Size = new System.Drawing.Size(248, 121);
            this.uiModesPanel.TabIndex = 8;
            // 
            // _uiCalComboDataSpr
            // 
            this._uiCalComboDataSpr.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this._uiCalComboDataSpr.Location = new System.Drawing.Point(119, 16);
            this._uiCalComboDataSpr.Name = "_uiCalComboDataSpr";
            this._uiCalComboDataSpr.Size = new System.Drawing.Size(120, 20);
            this._uiCalComboDataSpr.TabIndex = 1;
            // 
            // _uiRadioButtonWgDatyWplywu
            // 
            this._uiRadioButtonWgDatyWplywu.AutoSize = true;
            this._uiRadioButtonWgDatyWplywu.Location = new System.Drawing.Point(11, 18);
            this._uiRadioButtonWgDatyWplywu.Name = "_uiRadioButtonWgDatyWplywu";
            this._uiRadioButtonWgDatyWplywu.Size = new System.Drawing.Size(102, 17);
            this._uiRadioButtonWgDatyWplywu.TabIndex = 2;
            this._uiRadioButtonWgDatyWplywu.TabStop = true;
            this._uiRadioButtonWgDatyWplywu.Tag = "0";
            this._uiRadioButtonWgDatyWplywu.Text = "wg daty wpływu";
            this._uiRadioButtonWgDatyWplywu.UseVisualStyleBackColor = true;
            // 
            // _uiRadioButtonWszystkie
            // 
            this._uiRadioButtonWszystkie.AutoSize = true;
            this._uiRadioButtonWszystkie.Location = new System.Drawing.Point(11, 53);
            this._uiRadioButtonWszystkie.Name = "_uiRadioButtonWszystkie";
            this._uiRadioButtonWszystkie.Size = new System.Drawing.Size(70, 17);
            this._uiRadioButtonWszystkie.TabIndex = 3;
            this._uiRadioButtonWszystkie.TabStop = true;
            this._uiRadioButtonWszystkie.Tag = "1";
            this._uiRadioButtonWszystkie.Text = "wszystkie";
            this._uiRadioButtonWszystkie.UseVisualStyleBackColor = true;
            // 
            // _uiRadioButtonZaznaczone
            // 
            this._uiRadioButtonZaznaczone.AutoSize = true;
            this._uiRadioButtonZaznaczone.Location = new System.Drawing.Point(11, 88);
            this._uiRadioButtonZaznaczone.Name = "_uiRadioButtonZaznaczone";
            this._uiRadioButtonZaznaczone.Size = new System.Drawing.Size(82, 17);
            this._uiRadioButtonZaznaczone.TabIndex = 4;
            this._uiRadioButtonZaznaczone.TabStop = true;
            this._uiRadioButtonZaznaczone.Tag = "2";
            this._uiRadioButtonZaznaczone.Text = "zaznaczone";
            this._uiRadioButtonZaznaczone.UseVisualStyleBackColor = true;
            // 
            // _uiOKButton
            // 
            this._uiOKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._uiOKButton.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this._uiOKButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this._uiOKButton.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
            this._uiOKButton.Location = new System.Drawing.Point(90, 148);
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
            // WyborEksportuPDF
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(267, 180);
            this.Controls.Add(this.uiModesPanel);
            this.Controls.Add(this._uiOKButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "WyborEksportuPDF";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wybór sprawozdań";
            this.uiModesPanel.ResumeLayout(false);
            this.uiModesPanel.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion InitializeComponent
	}
}
