// Replaces Microsoft.Office.Interop.Excel (Excel automation): workbooks opened, calculated and saved through NPOI instead of Excel.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Microsoft.Office.Interop.Excel
{
	public enum XlFileFormat
	{
		xlOpenXMLWorkbook = 51,
		xlOpenXMLWorkbookMacroEnabled = 52,
		xlExcel8 = 56
	}

	public enum XlSaveAsAccessMode
	{
		xlNoChange = 1,
		xlShared = 2,
		xlExclusive = 3
	}

	public interface _Worksheet
	{
		int Index { get; }
	}

	/// <summary>Excel itself is not here: its workbooks are files read and written with NPOI; a visible application opens them in the system's spreadsheet program.</summary>
	public class Application
	{
		public Application()
		{
			Workbooks = new Workbooks(this);
		}

		public Workbooks Workbooks { get; private set; }
		public bool DisplayAlerts { get; set; }

		public bool Visible
		{
			get { return _visible; }
			set
			{
				_visible = value;
				if (value)
					foreach (var workbook in Workbooks)
					{
						workbook.Save();
						Process.Start(workbook.FullName);
					}
			}
		}
		bool _visible;

		public void Quit()
		{
			Workbooks.Clear();
		}
	}

	/// <summary>The coclass of the application, as code written for Excel creates it.</summary>
	public class ApplicationClass : Application
	{
	}

	public class Workbooks : List<Workbook>
	{
		readonly Application _application;

		internal Workbooks(Application application)
		{
			_application = application;
		}

		public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null, object Password = null,
			object WriteResPassword = null, object IgnoreReadOnlyRecommended = null, object Origin = null, object Delimiter = null, object Editable = null,
			object Notify = null, object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
		{
			IWorkbook book;
			using (var file = File.OpenRead(Filename))
				book = WorkbookFactory.Create(file);
			var workbook = new Workbook(book, Path.GetFullPath(Filename));
			Add(workbook);
			return workbook;
		}
	}

	public class Workbook
	{
		internal Workbook(IWorkbook book, string fullName)
		{
			Book = book;
			FullName = fullName;
			Evaluator = book.GetCreationHelper().CreateFormulaEvaluator();
			Worksheets = new Sheets();
			for (int i = 0; i < book.NumberOfSheets; i++)
				Worksheets.Add(new Worksheet(this, book.GetSheetAt(i), i + 1));
		}

		internal IWorkbook Book { get; private set; }
		internal IFormulaEvaluator Evaluator { get; private set; }
		public string FullName { get; private set; }
		public Sheets Worksheets { get; private set; }

		/// <summary>Closes the workbook, saved first when SaveChanges is true.</summary>
		public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
		{
			if (SaveChanges is bool && (bool)SaveChanges)
				Save();
			Book.Close();
		}

		public void Save()
		{
			using (var file = new FileStream(FullName, FileMode.Create))
				Book.Write(file);
		}

		/// <summary>Saves as .xls (xlExcel8, cell values and formulas copied into a BIFF workbook) or in the workbook's own format.</summary>
		public void SaveAs(object Filename, object FileFormat = null, object Password = null, object WriteResPassword = null, object ReadOnlyRecommended = null,
			object CreateBackup = null, XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlNoChange, object ConflictResolution = null, object AddToMru = null,
			object TextCodepage = null, object TextVisualLayout = null, object Local = null)
		{
			string name = Path.GetFullPath(Convert.ToString(Filename));
			IWorkbook target = Book;
			if (FileFormat is XlFileFormat && (XlFileFormat)FileFormat == XlFileFormat.xlExcel8 && !(Book is HSSFWorkbook))
				target = ToXls(Book);
			using (var file = new FileStream(name, FileMode.Create))
				target.Write(file);
			FullName = name;
		}

		static IWorkbook ToXls(IWorkbook source)
		{
			var target = new HSSFWorkbook();
			for (int i = 0; i < source.NumberOfSheets; i++)
			{
				ISheet from = source.GetSheetAt(i), to = target.CreateSheet(from.SheetName);
				foreach (IRow row in from)
				{
					IRow newRow = to.CreateRow(row.RowNum);
					foreach (ICell cell in row)
					{
						ICell copy = newRow.CreateCell(cell.ColumnIndex);
						switch (cell.CellType)
						{
							case CellType.Formula: copy.SetCellFormula(cell.CellFormula); break;
							case CellType.Numeric: copy.SetCellValue(cell.NumericCellValue); break;
							case CellType.Boolean: copy.SetCellValue(cell.BooleanCellValue); break;
							case CellType.String: copy.SetCellValue(cell.StringCellValue); break;
						}
					}
				}
			}
			return target;
		}
	}

	/// <summary>The worksheets of a workbook; get_Item counts from 1, as in Excel.</summary>
	public class Sheets : List<Worksheet>
	{
		public object get_Item(object Index)
		{
			return this[Convert.ToInt32(Index) - 1];
		}
	}

	public class Worksheet : _Worksheet
	{
		internal Worksheet(Workbook workbook, ISheet sheet, int index)
		{
			Workbook = workbook;
			Sheet = sheet;
			Index = index;
		}

		internal Workbook Workbook { get; private set; }
		internal ISheet Sheet { get; private set; }
		public int Index { get; private set; }
		public string Name { get { return Sheet.SheetName; } }

		/// <summary>The cell at a 1-based row and column.</summary>
		public Range Cell(int row, int column)
		{
			IRow r = Sheet.GetRow(row - 1) ?? Sheet.CreateRow(row - 1);
			return new Range(this, r.GetCell(column - 1) ?? r.CreateCell(column - 1));
		}

		/// <summary>The area from the first to the last cell that holds a value.</summary>
		public Range UsedRange
		{
			get
			{
				int r1 = int.MaxValue, c1 = int.MaxValue, r2 = 0, c2 = 0;
				foreach (IRow row in Sheet)
					foreach (ICell cell in row)
						if (cell.CellType != CellType.Blank && !(cell.CellType == CellType.String && cell.StringCellValue.Length == 0))
						{
							r1 = Math.Min(r1, cell.RowIndex + 1); r2 = Math.Max(r2, cell.RowIndex + 1);
							c1 = Math.Min(c1, cell.ColumnIndex + 1); c2 = Math.Max(c2, cell.ColumnIndex + 1);
						}
				return r2 == 0 ? new Range(this, 1, 1, 1, 1) : new Range(this, r1, c1, r2, c2);
			}
		}

		/// <summary>All rows of the sheet (the area of the cells there are).</summary>
		public Range Rows
		{
			get { return CalyArkusz().Rows; }
		}

		/// <summary>All columns of the sheet (the area of the cells there are).</summary>
		public Range Columns
		{
			get { return CalyArkusz().Columns; }
		}

		Range CalyArkusz()
		{
			int r2 = Sheet.LastRowNum + 1, c2 = 1;
			foreach (IRow row in Sheet)
				c2 = Math.Max(c2, row.LastCellNum);
			return new Range(this, 1, 1, Math.Max(r2, 1), c2);
		}

		/// <summary>The cells that hold something, row by row.</summary>
		public IEnumerable<Range> UsedCells
		{
			get
			{
				var cells = new List<Range>();
				foreach (IRow row in Sheet)
					foreach (ICell cell in row)
						cells.Add(new Range(this, cell));
				return cells;
			}
		}
	}

	/// <summary>One cell, or an area of cells (1-based rows and columns, both ends included).</summary>
	public class Range
	{
		enum Liczenie { Komorki, Wiersze, Kolumny }

		readonly ICell _cell;
		readonly int _r1, _c1, _r2, _c2;
		readonly Liczenie _liczenie;

		internal Range(Worksheet worksheet, ICell cell)
		{
			Worksheet = worksheet;
			_cell = cell;
			_r1 = _r2 = cell.RowIndex + 1;
			_c1 = _c2 = cell.ColumnIndex + 1;
		}

		internal Range(Worksheet worksheet, int r1, int c1, int r2, int c2)
			: this(worksheet, r1, c1, r2, c2, Liczenie.Komorki)
		{
		}

		Range(Worksheet worksheet, int r1, int c1, int r2, int c2, Liczenie liczenie)
		{
			Worksheet = worksheet;
			_r1 = r1; _c1 = c1; _r2 = r2; _c2 = c2;
			_liczenie = liczenie;
			if (r1 == r2 && c1 == c2 && liczenie == Liczenie.Komorki)
				_cell = worksheet.Cell(r1, c1)._cell;
		}

		/// <summary>The cell at a row and column counted from the area's first cell (from 1).</summary>
		public KomorkiObszaru Cells
		{
			get { return new KomorkiObszaru(this); }
		}

		public class KomorkiObszaru
		{
			readonly Range _obszar;

			internal KomorkiObszaru(Range obszar)
			{
				_obszar = obszar;
			}

			public object this[object RowIndex, object ColumnIndex]
			{
				get { return _obszar.Worksheet.Cell(_obszar._r1 + Convert.ToInt32(RowIndex) - 1, _obszar._c1 + Convert.ToInt32(ColumnIndex) - 1); }
			}
		}

		/// <summary>The same area counted by rows.</summary>
		public Range Rows
		{
			get { return new Range(Worksheet, _r1, _c1, _r2, _c2, Liczenie.Wiersze); }
		}

		/// <summary>The same area counted by columns.</summary>
		public Range Columns
		{
			get { return new Range(Worksheet, _r1, _c1, _r2, _c2, Liczenie.Kolumny); }
		}

		public int Count
		{
			get
			{
				int wiersze = _r2 - _r1 + 1, kolumny = _c2 - _c1 + 1;
				return _liczenie == Liczenie.Wiersze ? wiersze : _liczenie == Liczenie.Kolumny ? kolumny : wiersze * kolumny;
			}
		}

		/// <summary>Gives the existing cells of the area the workbook's default style.</summary>
		public void ClearFormats()
		{
			ICellStyle domyslny = Worksheet.Workbook.Book.GetCellStyleAt(0);
			for (int r = _r1; r <= _r2; r++)
			{
				IRow row = Worksheet.Sheet.GetRow(r - 1);
				if (row == null)
					continue;
				for (int c = _c1; c <= _c2; c++)
				{
					ICell cell = row.GetCell(c - 1);
					if (cell != null)
						cell.CellStyle = domyslny;
				}
			}
		}

		/// <summary>The value without formatting: numbers as double, text as string.</summary>
		public object Value2
		{
			get { return Value; }
			set { Value = value; }
		}

		public Worksheet Worksheet { get; private set; }
		public int Row { get { return _r1; } }
		public int Column { get { return _c1; } }

		public string Formula
		{
			get { return _cell.CellType == CellType.Formula ? "=" + _cell.CellFormula : Convert.ToString(Value); }
			set
			{
				if (value != null && value.StartsWith("=") && value.Length > 1)
					_cell.SetCellFormula(value.Substring(1));
				else
					Value = value;
			}
		}

		public object Value
		{
			get
			{
				CellType type = _cell.CellType == CellType.Formula ? _cell.CachedFormulaResultType : _cell.CellType;
				switch (type)
				{
					case CellType.Numeric: return _cell.NumericCellValue;
					case CellType.Boolean: return _cell.BooleanCellValue;
					case CellType.String: return _cell.StringCellValue;
					default: return null;
				}
			}
			set
			{
				if (value == null || value == DBNull.Value)
					_cell.SetCellType(CellType.Blank);
				else if (value is DateTime)
					_cell.SetCellValue((DateTime)value);
				else if (value is bool)
					_cell.SetCellValue((bool)value);
				else if (value is string)
					_cell.SetCellValue((string)value);
				else
				{
					double number;
					if (double.TryParse(Convert.ToString(value), out number))
						_cell.SetCellValue(number);
					else
						_cell.SetCellValue(Convert.ToString(value));
				}
			}
		}

		public void Calculate()
		{
			if (_cell.CellType == CellType.Formula)
				Worksheet.Workbook.Evaluator.EvaluateFormulaCell(_cell);
		}
	}
}
