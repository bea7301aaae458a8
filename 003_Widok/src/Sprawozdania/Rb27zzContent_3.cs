/*
 * Shows the element through the base AbstractRb27zzContent form, with two changes. The constructor
 * hides the dz_ID, par_ID and fp_ID columns and shows the NP column in both Naleznosci grids: grid
 * A uses the sb_Rb27zzna column names and grid B the sb_Rb27zznb ones. The EditingCell override
 * narrows the roz_ID drop-down of the positions grid to rows whose roz_SymbolDzialu matches the
 * current row's dz_ID text. It does this by rewriting the RowFilter of the element's Rozdzialy
 * view.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.GridEX;


using Model;
using Model.Common;
using Model.Administracja;
using Model.Sprawozdania;

using PelveVia.Ui;

using DBWrapper;


namespace Widok.Sprawozdania
{
	public class Rb27zzContent_3 : AbstractRb27zzContent
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Rb27zzContent_3(Element elem, AbstractContent parentContent):base(elem,parentContent){
			
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		
			// Each column is changed both in InvisibleColumns and through its Visible flag, so the
			// two settings agree for the grid.
			_uiNaleznosciAGrid.InvisibleColumns.Add(_uiNaleznosciAGrid.RootTable.Columns[NameFactory.sb_Rb27zzna.dz_ID]);
			_uiNaleznosciAGrid.RootTable.Columns[NameFactory.sb_Rb27zzna.dz_ID].Visible = false;
		
			_uiNaleznosciAGrid.InvisibleColumns.Add(_uiNaleznosciAGrid.RootTable.Columns[NameFactory.sb_Rb27zzna.par_ID]);
			_uiNaleznosciAGrid.RootTable.Columns[NameFactory.sb_Rb27zzna.par_ID].Visible = false;

			_uiNaleznosciAGrid.InvisibleColumns.Add(_uiNaleznosciAGrid.RootTable.Columns[NameFactory.sb_Rb27zzna.fp_ID]);
			_uiNaleznosciAGrid.RootTable.Columns[NameFactory.sb_Rb27zzna.fp_ID].Visible = false;

			_uiNaleznosciAGrid.InvisibleColumns.Remove(_uiNaleznosciAGrid.RootTable.Columns[NameFactory.sb_Rb27zzna.NP]);
			_uiNaleznosciAGrid.RootTable.Columns[NameFactory.sb_Rb27zzna.NP].Visible = true;
			
			_uiNaleznosciBGrid.InvisibleColumns.Add(_uiNaleznosciBGrid.RootTable.Columns[NameFactory.sb_Rb27zznb.dz_ID]);
			_uiNaleznosciBGrid.RootTable.Columns[NameFactory.sb_Rb27zznb.dz_ID].Visible = false;

			_uiNaleznosciBGrid.InvisibleColumns.Add(_uiNaleznosciBGrid.RootTable.Columns[NameFactory.sb_Rb27zznb.par_ID]);
			_uiNaleznosciBGrid.RootTable.Columns[NameFactory.sb_Rb27zznb.par_ID].Visible = false;

			_uiNaleznosciBGrid.InvisibleColumns.Add(_uiNaleznosciBGrid.RootTable.Columns[NameFactory.sb_Rb27zznb.fp_ID]);
			_uiNaleznosciBGrid.RootTable.Columns[NameFactory.sb_Rb27zznb.fp_ID].Visible = false;

			_uiNaleznosciBGrid.InvisibleColumns.Remove(_uiNaleznosciBGrid.RootTable.Columns[NameFactory.sb_Rb27zznb.NP]);
			_uiNaleznosciBGrid.RootTable.Columns[NameFactory.sb_Rb27zznb.NP].Visible = true;

		}

		/// <summary>
		/// Only the grid named _uiPozycjeGrid is handled, and the cast expects every sender to be a
		/// Velletec.Library.Grid.Grid.
		/// </summary>
		protected override void AbstractRb27zzContent_GridEX_EditingCell(object sender, Janus.Windows.GridEX.EditingCellEventArgs e)
		{
			if (((Velletec.Library.Grid.Grid)sender).Name == "_uiPozycjeGrid")
			{
				// Stays empty when the row has no dz_ID, so the filter then matches only rows with
				// an empty roz_SymbolDzialu.
				string symbolDzialu = "";
				if (e.Column == null )
				{
					return;
				}
				else

				if ( e.Column.Key == NameFactory.sb_Rb27zz.roz_ID 
					&& (_element as SprawozdanieKlasyfikacjaBudzetowa).Rozdzialy != null 
					)
				{
					// When dz_ID is unset, the row's roz_ID value is cleared before the filter is
					// applied.
					if (_uiPozycjeGrid.GetRow().Cells[NameFactory.sb_Rb27zz.dz_ID].Value != null)
						symbolDzialu = _uiPozycjeGrid.GetRow().Cells[NameFactory.sb_Rb27zz.dz_ID].Text;
					else
						_uiPozycjeGrid.GetRow().Cells[NameFactory.sb_Rb27zz.roz_ID].Value = null;
				
					
					(_element as SprawozdanieKlasyfikacjaBudzetowa).Rozdzialy.RowFilter = _rozdzialViewString + 
						" AND roz_SymbolDzialu ='" + 
						(symbolDzialu == null ? "" : symbolDzialu.Replace("'", "''")) + "'";
					// Quotes in the symbol are doubled for the filter. For example, dz_ID text 600
					// gives _rozdzialViewString + " AND roz_SymbolDzialu ='600'". Refetch then
					// reloads the drop-down from the filtered view, which keeps this filter until
					// roz_ID is edited again.
					_uiPozycjeGrid.RootTable.Columns[NameFactory.sb_Rb27zz.roz_ID].DropDown.Refetch();
				
				
				}
			}

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null ) components.Dispose();
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

	}
}
