/*
 * Shows report rows in a grid whose column layout comes from XML sent as bytes. SetView creates
 * the grid and parses the layout, and Bind later attaches the first table of the DataSet and
 * applies that layout. SetView has to run first: Bind uses the grid it creates, so if SetView gets
 * something other than bytes or fails, Bind fails on a null grid.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Velletec.Utils.ReportTool;
using Janus.Windows.GridEX;
using Velletec.Library.Grid;
using Velletec.Library.Grid.Default;
using Velletec.Utils.ReportTool.Model.Utils;

namespace Velletec.Utils.ReportTool
{
	/// <summary>
	/// Widok w postaci kontrolki GridEX - lista
	/// </summary>
	public class UiGridReport : UiAbstractReport
	{
		/// <summary>
		/// Kontrolka dataGrid'a
		/// </summary>
		private Velletec.Library.Grid.Grid _grid;

		/// <summary>
		/// Wzorzec widoxu
		/// </summary>
		private GridEXLayout _layout;

		/// <summary>
		/// Ustala widok tablicy / listy
		/// </summary>
		public override void SetView(object data)
		{
			if(data is byte[])
			{
				try
				{
                    // Decoded as UTF-8 by the base helper, which returns an empty string instead
                    // of throwing when decoding fails.
                    string layoutXml = byteArrayToString((byte[])data);
                    _grid = new Velletec.Library.Grid.Grid();
                    // The layout is only kept here, because the grid has no columns until Bind
                    // binds data and calls RetrieveStructure.
                    _layout = GridEXLayout.FromXMLString(layoutXml);
					_grid.Dock = DockStyle.Fill;
					_grid.VisualStyle = VisualStyle.Office2003;
					this.Controls.Add(_grid);
					_grid.BringToFront();
				}
				catch (Exception exception)
				{
					// Errors are logged with the report name and id and not rethrown, so the
					// control is left without a grid.
					ErrorHelper.AddExceptionData(exception, "AboutReport", AboutReport());
					ErrorHelper.Save(exception, true);
				}
			}
		}

		/// <summary>
		/// Wiąże źródło danych
		/// </summary>
		public override void Bind(DataSet data, string dataMember)
		{
			// Any dataMember the caller passes is replaced by the first table's name; the base
			// Bind(DataSet) passes null.
			dataMember = data.Tables[0].TableName;
			if (dataMember == null || dataMember == String.Empty)
			{
				throw new ApplicationException("Źródło danych posiada więcej niż jedną tabelę i nie \r\n\t\t\t\t\t\t\t\t\t\t\t\tzostał określony parametr dataMember");
			}

			_grid.SetDataBinding(data, dataMember);
			_grid.RetrieveStructure();
			if (_layout != null)
			{
				// Applied after RetrieveStructure so the layout acts on the columns built from the
				// bound table.
				_grid.LoadLayout(_layout);
			}

			_grid.FilterMode = FilterMode.Manual;


			_grid.BuiltInTexts[GridEXBuiltInText.GroupByBoxInfo] = "Upuść kolumnę aby po niej pogrupować";
		}
	}
}
