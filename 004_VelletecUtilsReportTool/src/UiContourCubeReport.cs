using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Velletec.Utils.ReportTool;
using Velletec.Utils.ReportTool.Model.Utils;
using Velletec.Utils.ReportTool.View.Designer;

namespace Velletec.Utils.ReportTool
{
	/// <summary>
	/// Kostka OLAP
	/// </summary>
	public class UiContourCubeReport : UiAbstractReport
	{
		/// <summary>
		/// proper implementation of the OLap report
		/// </summary>
		private UiOlapDesigner _uiOlap;

		private System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UiContourCubeReport));

		/// <summary>
		/// Inicjuje komponent
		/// </summary>
		private void InitializeComponent()
		{
			this._uiOlap = new UiOlapDesigner();
			this.SuspendLayout();
			// 
			// _uiOlap
			// 
			this._uiOlap.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this._uiOlap.Location = new System.Drawing.Point(0, 0);
			this._uiOlap.Name = "_uiOlap";
			this._uiOlap.ShowDesigner = false;
			this._uiOlap.Size = new System.Drawing.Size(976, 536);
			this._uiOlap.TabIndex = 1;
			// 
			// UiContourCubeReport
			// 
			this.Controls.Add(this._uiOlap);
			this.Name = "UiContourCubeReport";
			this.Size = new System.Drawing.Size(976, 569);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Konstruktor
		/// </summary>
		public UiContourCubeReport()
		{
			InitializeComponent();

		}

		/// <summary>
		/// Zbiór przycisków (drukowanie, ...)
		/// </summary>
		protected override void addButtons(Control control)
		{
			// Offsets are relative to a right-anchored bar, so Print sits left of Close and Export
			// left of Print.
			var uiPrint = createButton("Drukuj...", 4, 42);
			uiPrint.Click += new EventHandler(_uiPrint_Click);
			control.Controls.Add(uiPrint);

			var uiExport = createButton("Eksportuj...", 4, -38);
			uiExport.Click += new EventHandler(_uiExport_Click);
			control.Controls.Add(uiExport);
		}

		/// <summary>
		/// Ustawia widok
		/// </summary>
		public override void SetView(object data)
		{
			// Unlike other views, this accepts only a byte array; any other type throws from the
			// cast.
			_uiOlap.LoadCube((byte[])data);
		}

		/// <summary>
		/// Sposób przekazaia danych do raportu
		/// </summary>
		internal override BindingTypes GetBindingType()
		{
			// The cube receives SQL text rather than a DataSet, so the caller must use the
			// ArrayList overload of Bind.
			return BindingTypes.SqlQuery;
		}

		/// <summary>
		/// Wiąże źródło danych
		/// </summary>
		public override void Bind(ArrayList sources)
		{
			// Only the first source's SQL is used; an empty list throws.
			string sql = ((ReportDataSource)sources[0]).Sql;

			_uiOlap.BindData(sql);
		}

		/// <summary>
		/// Zdarzenie wywoływane przez klawisz Drukuj
		/// </summary>
		private void _uiPrint_Click(object sender, EventArgs e)
		{
			_uiOlap.PrintCube(true);
		}

		/// <summary>
		/// Zdarzenie wywoływane przez klawisz Eksport
		/// </summary>
		private void _uiExport_Click(object sender, EventArgs e)
		{
			_uiOlap.ExportCube();
		}

		/// <summary>
		/// Zdażenie zakończenia widoku
		/// </summary>
		protected override void onClose()
		{
			// The temporary table is removed before base.onClose, which may dispose this control.
			_uiOlap.DeleteTemporaryTable();

			base.onClose();
		}

		internal override void Print()
		{
			// Passing false here, unlike the print button's true, is the background printing path.
			_uiOlap.PrintCube(false);
		}
	}
}
