/*
 * A test window with a grid, a multiline edit box and two buttons. The edit box text is passed to
 * testDB.GetTable, and the resulting table is bound to grid1. The second constructor binds a given
 * DataView directly instead. The "Odbuduj" button asks the jstSelector singleton to rebuild its
 * temporary table. refreshData builds a CechaManager and subscribes to its events, and the
 * handlers that read cm depend on that having happened first.
 */
using System;
using System.Drawing;
using Velletec.Library;
using System.ComponentModel;
using System.Windows.Forms;
using Model.Others;
using Model.DomainModel;
using Model.Administracja;
using System.Data;
using my = Janus.Windows.GridEX;

namespace Bestia
{
	/// <summary>
	/// Summary description for testForm.
	/// </summary>
	public class testForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components;
		private System.Windows.Forms.ErrorProvider errorProvider1;
		private Velletec.Library.Grid.Grid grid1;
		private Janus.Windows.GridEX.EditControls.EditBox editBox1;
		private Janus.Windows.EditControls.UIButton uiButton1;
		private System.Windows.Forms.Button button1;
		/// <summary>
		/// Assigned only in refreshData, so it stays null until that runs; button1_Click_1 and
		/// button2_Click read it without a check.
		/// </summary>
		private Model.Administracja.CechaManager cm;


		public testForm()
		{
			InitializeComponent();
		}

		public testForm(DataView dv)
		{
			InitializeComponent();
			// The view is bound after InitializeComponent, because grid1 exists only once that
			// method has run.
			grid1.SetDataSource("", dv, true);
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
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
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider();
			this.grid1 = new Velletec.Library.Grid.Grid();
			this.editBox1 = new Janus.Windows.GridEX.EditControls.EditBox();
			this.uiButton1 = new Janus.Windows.EditControls.UIButton();
			this.button1 = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
			this.SuspendLayout();
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			// 
			// grid1
			// 
			this.grid1.AddRecordContextMenuEnable = true;
			this.grid1.AllowAddNewBoolean = false;
			this.grid1.AllowDeleteBoolean = false;
			this.grid1.AllowEditBoolean = true;
			this.grid1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.grid1.DataSourceID = null;
			this.grid1.EditRecordContextMenuEnable = true;
			this.grid1.FindContextMenuEnable = true;
			this.grid1.FoundCellColor = System.Drawing.Color.YellowGreen;
			this.grid1.HideSelection = Janus.Windows.GridEX.HideSelection.WithoutFocus;
			this.grid1.Location = new System.Drawing.Point(8, 192);
			this.grid1.Name = "grid1";
			this.grid1.PrimaryKeyColumn = "";
			this.grid1.ShowColumnsContextMenuEnable = true;
			this.grid1.Size = new System.Drawing.Size(896, 216);
			this.grid1.TabIndex = 3;
			this.grid1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// editBox1
			// 
			this.editBox1.AutoScroll = false;
			this.editBox1.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.editBox1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.editBox1.AutoScrollPosition = new System.Drawing.Point(0, 0);
			this.editBox1.Location = new System.Drawing.Point(8, 8);
			this.editBox1.Multiline = true;
			this.editBox1.Name = "editBox1";
			this.editBox1.Size = new System.Drawing.Size(864, 144);
			this.editBox1.TabIndex = 4;
			this.editBox1.Text = "editBox1";
			this.editBox1.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			// 
			// uiButton1
			// 
			this.uiButton1.Location = new System.Drawing.Point(792, 160);
			this.uiButton1.Name = "uiButton1";
			this.uiButton1.Size = new System.Drawing.Size(75, 23);
			this.uiButton1.TabIndex = 5;
			this.uiButton1.Text = "uiButton1";
			this.uiButton1.Click += new System.EventHandler(this.uiButton1_Click);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(480, 424);
			this.button1.Name = "button1";
			this.button1.TabIndex = 6;
			this.button1.Text = "Odbuduj";
			this.button1.Click += new System.EventHandler(this.button1_Click_2);
			// 
			// testForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(912, 454);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.uiButton1);
			this.Controls.Add(this.editBox1);
			this.Controls.Add(this.grid1);
			this.Name = "testForm";
			this.Text = "testForm";
			this.Load += new System.EventHandler(this.testForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void testForm_Load(object sender, System.EventArgs e)
		{
		
		}

		private void refreshData()
		{
			// Each call builds a new CechaManager from a fixed GUID and the code made by
			// SubSystemFactory, replacing the one in cm; the earlier instance keeps its
			// CechaChanging subscription.
			cm = new Model.Administracja.CechaManager(new Guid("{9CCA8F1C-822F-453D-B8C6-A9A3FC85497A}"),
				Model.Common.SubSystemFactory.Concrete.MakeKodSlownikaStatusowSprawozdan());
			cm.CechaChanging +=new CechaChangingEventHandler(cm_CechaChanging);

			try 
			{
				// Opens the grid settings file for reading with no sharing and closes it at once;
				// any exception, such as a missing file, is caught and refreshData carries on.
				new System.IO.FileStream("testForm.Grid.settings",System.IO.FileMode.Open,System.IO.FileAccess.Read,System.IO.FileShare.None).Close();
			}
			catch(Exception)
			{}
		
			// Every refreshData call adds another subscription, so after three calls
			// testForm_Disposed runs three times on disposal.
			this.Disposed +=new EventHandler(testForm_Disposed);
		}
		private void calendarCombo1_ValueChanged(object sender, System.EventArgs e)
		{
			refreshData();
		}

		private void testForm_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
		{
		
		}

		private void dv_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
		{
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			// Looks up the metadictionary GUID for the status-report code, then shows that
			// dictionary's attribute dictionary as text.
			MessageBox.Show(SlownikHelper.GetInstance().
				PodajSlownikAtrybutowSlownika(SlownikHelper.GetInstance().PodajGiudDlaMetaslownika(Model.Common.SubSystemFactory.Concrete.MakeKodSlownikaStatusowSprawozdan())).ToString());

			try
			{
				// The object is only constructed; an exception from its constructor is caught and
				// nothing is shown.
				DBWrapper.Administracja.DBCechaManager test = new DBWrapper.Administracja.DBCechaManager();
				
			}
			catch(Exception)
			{}
		}

		private void gridEX1_CellValueChanged(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
		{
		
		}

		private void button1_Click_1(object sender, System.EventArgs e)
		{
			cm.ZapiszCechy();
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			// MessageBox.Show is modal, so the form closes only after the user dismisses the
			// result of the "dokumentReadOnly" check.
			MessageBox.Show(cm.SprawdzAtrybut("dokumentReadOnly").ToString());
			this.Close();
		}



		private void cm_CechaChanging(object sender, CechaChangingEventArgs e)
		{
		}

		private void cm_ZmianaCechyRejected(object sender, ZmianaCechyRejectedEventArgs e)
		{
		
		}

		private void testForm_Disposed(object sender, System.EventArgs e)
		{
		}

		private void jstSelector_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			refreshData();
		}

		private void uiButton1_Click(object sender, System.EventArgs e)
		{
			DBWrapper.Administracja.testDB ad = new DBWrapper.Administracja.testDB();

			try
			{
				// The box text goes to GetTable unchanged; RetrieveStructure then rebuilds the
				// columns from the new source, and if either call throws, the grid stays as it was
				// left, with no message.
				grid1.SetDataSource("",ad.GetTable(editBox1.Text), true);
				grid1.RetrieveStructure();
			}
			catch(Exception)
			{}
		}

		private void button1_Click_2(object sender, System.EventArgs e)
		{
			jstSelector.GetInstance().OdbudujTabeleTymczasowa();				
		}
	}
}
