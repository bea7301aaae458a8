/*
 * Provides the docked "Analiza" tree navigator. The constructor runs the designer setup, which
 * sizes the inherited tree view to 312×450 inside a 312×456 panel and names the inherited command
 * bar, and then passes the panel to PrzypiszKlawiszF1. Disposal releases the designer component
 * container before the base class disposes.
 */
using System.Drawing;
using System.Windows.Forms;
using Velletec.Library.UserAccess;
using Velletec.Library.Commons;
using Janus.Windows.UI.Dock;
using Janus.Windows.UI.CommandBars;
using Widok.Common;
using Model.DAL_EF;
using Widok.StartPanel;
using NineRays.Reporting.DOM;
using NineRays.Reporting;
using NineRays.Reporting.Rendering;

using NineRays.Reporting.Rendering.Preview;
using NineRays.Reporting.Exporting;
using Velletec.Library.Grid;
using Janus.Windows.GridEX;


namespace Widok.Analiza
{
    public class AnalizaStaticNavigator : DrzewkoStaticNavigator
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public AnalizaStaticNavigator()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so PrzypiszKlawiszF1 receives the panel with its
            // designer layout already applied.
            PrzypiszKlawiszF1(this);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check lets disposal go ahead when no component container was created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
            this.SuspendLayout();
            // 
            // uiNavigationTreeView
            // 
            this.uiNavigationTreeView.Location = new System.Drawing.Point(0, 0);
            this.uiNavigationTreeView.Name = "uiNavigationTreeView";
            this.uiNavigationTreeView.Size = new System.Drawing.Size(312, 450);
            // 
            // uiCommandBar1
            // 
            this.uiCommandBar1.Name = "uiCommandBar1";
            // 
            // AnalizaStaticNavigator
            // 
            this.Caption = "Analiza";
            this.Name = "AnalizaStaticNavigator";
            this.Size = new System.Drawing.Size(312, 456);
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
