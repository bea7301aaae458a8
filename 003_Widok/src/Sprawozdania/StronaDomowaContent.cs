/*
 * Home page for the Sprawozdania section, which sets only its captions and name, with a handler
 * that closes the page.
 */
#region usings

using System;
using System.Windows.Forms;
using Widok.Common;

#endregion usings

namespace Widok.Sprawozdania
{
    public class StronaDomowaContent : BestiaStronaDomowaContentUI
    {
        #region ui's

        private System.Windows.Forms.PictureBox _uiPictureBox;

        #endregion ui's

        private System.ComponentModel.Container components = null;

        #region defaults

        public StronaDomowaContent()
        {
            InitializeComponent();
        }

        #endregion defaults

        /// <summary>
        /// Closes the page through the base class's Close.
        /// </summary>
        private void uiZamknijButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Sets the caption shown on the page and on its tab; no child controls are created or laid
        /// out here.
        /// </summary>
        private void InitializeComponent()
        {
            Caption = "Sprawozdania";
            CaptionOnTab = "Sprawozdania";
            Name = "StronaDomowaContent";
        }

        #endregion Windows Form Designer generated code
    }
}
