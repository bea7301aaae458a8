// Replaces the event arguments and handlers of Janus.Windows.GridEX.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
	public class ColumnActionEventArgs : EventArgs
	{
		public ColumnActionEventArgs(GridEXColumn column) { Column = column; }

		public GridEXColumn Column { get; private set; }
	}

	public delegate void ColumnActionEventHandler(object sender, ColumnActionEventArgs e);

	public class EditingCellEventArgs : CancelEventArgs
	{
		public EditingCellEventArgs(GridEXColumn column, object value)
		{
			Column = column;
			Value = value;
		}

		public GridEXColumn Column { get; private set; }
		public object Value { get; private set; }
	}

	public delegate void EditingCellEventHandler(object sender, EditingCellEventArgs e);

	public class UpdatingCellEventArgs : CancelEventArgs
	{
		public UpdatingCellEventArgs(GridEXColumn column, object initialValue, object value)
		{
			Column = column;
			InitialValue = initialValue;
			Value = value;
		}

		public GridEXColumn Column { get; private set; }
		public object InitialValue { get; private set; }
		public object Value { get; set; }
	}

	public delegate void UpdatingCellEventHandler(object sender, UpdatingCellEventArgs e);

	public class RowLoadEventArgs : EventArgs
	{
		public RowLoadEventArgs(GridEXRow row) { Row = row; }

		public GridEXRow Row { get; private set; }
	}

	public delegate void RowLoadEventHandler(object sender, RowLoadEventArgs e);

	public class RowActionEventArgs : EventArgs
	{
		public RowActionEventArgs(GridEXRow row) { Row = row; }

		public GridEXRow Row { get; private set; }
	}

	public delegate void RowActionEventHandler(object sender, RowActionEventArgs e);

	public class RowActionCancelEventArgs : CancelEventArgs
	{
		public RowActionCancelEventArgs(GridEXRow row) { Row = row; }

		public GridEXRow Row { get; private set; }
	}

	public delegate void RowActionCancelEventHandler(object sender, RowActionCancelEventArgs e);

	public class FetchCellToolTipTextEventArgs : EventArgs
	{
		public FetchCellToolTipTextEventArgs(GridEXCell cell, string toolTipText)
		{
			Cell = cell;
			ToolTipText = toolTipText;
		}

		public GridEXCell Cell { get; private set; }
		public GridEXColumn Column
		{
			get { return Cell == null ? null : Cell.Column; }
		}
		public string ToolTipText { get; set; }
	}

	public delegate void FetchCellToolTipTextEventHandler(object sender, FetchCellToolTipTextEventArgs e);

	public class InitCustomEditEventArgs : EventArgs
	{
		public InitCustomEditEventArgs(GridEXRow row, GridEXColumn column, object value)
		{
			Row = row;
			Column = column;
			Value = value;
		}

		public GridEXRow Row { get; private set; }
		public GridEXColumn Column { get; private set; }
		public object Value { get; private set; }

		/// <summary>The control the handler gives to edit the cell; with none the cell is not edited.</summary>
		public Control EditControl { get; set; }
	}

	public delegate void InitCustomEditEventHandler(object sender, InitCustomEditEventArgs e);

	public class EndCustomEditEventArgs : CancelEventArgs
	{
		public EndCustomEditEventArgs(GridEXRow row, GridEXColumn column, Control editControl, object value)
		{
			Row = row;
			Column = column;
			EditControl = editControl;
			Value = value;
		}

		public GridEXRow Row { get; private set; }
		public GridEXColumn Column { get; private set; }
		public Control EditControl { get; private set; }

		/// <summary>The value the handler reads from the edit control; it is written to the cell.</summary>
		public object Value { get; set; }
	}

	public delegate void EndCustomEditEventHandler(object sender, EndCustomEditEventArgs e);

	public class ErrorEventArgs : EventArgs
	{
		public ErrorEventArgs(Exception exception)
		{
			Exception = exception;
			DisplayErrorMessage = true;
		}

		public Exception Exception { get; private set; }
		public bool DisplayErrorMessage { get; set; }
	}

	public delegate void ErrorEventHandler(object sender, ErrorEventArgs e);
}
