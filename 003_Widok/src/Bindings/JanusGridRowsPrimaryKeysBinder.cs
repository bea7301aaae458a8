/*
 * Binds the selected rows of a Grid to a Guid[] model property. When the grid's selection changes,
 * SetModel writes the selected primary keys to the model, but only if the grid has a primary key
 * column. SetView reads the array back and selects those rows. It detaches the grid handler for
 * the duration of that update, so selecting rows from the model does not echo back into SetModel.
 */
using System;

using Velletec.Library.Grid;
using System.Windows.Forms;
using Model.Common;

namespace Widok.Bindings
{
	/// <summary>
	/// Powiazanie komponentu Grid z wlasciwoscia DomainObject. W tym przypadku
	/// wlasciwosc ma typ System.Guid[]. 
	/// </summary>
	public class JanusGridRowsPrimaryKeysBinder : Binder
	{
        Grid _uiGrid = null;

		#region konstruktory
        public JanusGridRowsPrimaryKeysBinder(Grid grid, BindowalnaWlasciwosc bindowalnaWlasciwosc)
            : base(grid, bindowalnaWlasciwosc)
		{
		    _uiGrid = grid;
            BindowalnaWlasciwosc = bindowalnaWlasciwosc;
            _uiGrid.SelectedRowsPrimaryKeysChanged += new EventHandler(_grid_SelectedRowsPrimaryKeysChanged);
		}
		#endregion

        void _grid_SelectedRowsPrimaryKeysChanged(object sender, EventArgs e)
		{
            this.SetModel();
		}

        #region Binder members
        public override void SetModel()
        {
            if (String.IsNullOrEmpty(this._uiGrid.PrimaryKeyColumn) == false)
            {
                // With no primary key column configured, the selection is not written and the
                // model keeps its old value.
                DomainObject.UstawWlasciwosc(BindowalnaWlasciwosc, _uiGrid.SelectedRowsPrimaryKeys);
            }
        }

        public override void SetView()
        {
            _uiGrid.SelectedRowsPrimaryKeysChanged -= _grid_SelectedRowsPrimaryKeysChanged;
            
            // A property holding anything other than a Guid[] or null throws InvalidCastException.
            // A null value passes the cast.
            Guid[] id = (Guid[])DomainObject.PobierzWlasciwosc(BindowalnaWlasciwosc);
            
            // An empty array is treated like null, so the grid is given null rather than a
            // zero-length key list.
            if (id == null || id.Length == 0)
            {
                _uiGrid.SelectedRowsPrimaryKeys = null;
            }
            else
            {
                _uiGrid.SelectedRowsPrimaryKeys = id;
            }
            
            _uiGrid.SelectedRowsPrimaryKeysChanged += _grid_SelectedRowsPrimaryKeysChanged;
        }

        public override void Dispose()
        {
            if (_uiGrid != null)
            {
                // Detaching the handler removes the grid's reference to this binder, so later
                // selection changes do not call SetModel on a disposed binder.
                _uiGrid.SelectedRowsPrimaryKeysChanged -= _grid_SelectedRowsPrimaryKeysChanged;
                _uiGrid = null;
            }
            
            base.Dispose();
        }
        #endregion
	}
}
