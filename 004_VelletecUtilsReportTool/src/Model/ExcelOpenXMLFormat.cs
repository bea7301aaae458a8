using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using System.Linq;
using DocumentFormat.OpenXml.Spreadsheet;

namespace Velletec.Utils.ReportTool.Model
{
    public class ExcelOpenXMLFormat
    {

        /// <summary>
        /// Creates a workbook with one empty sheet at filepath; an existing file there is
        /// overwritten by Create.
        /// </summary>
        public void CreateSpreadsheetWorkbook(string filepath, SpreadsheetDocumentType spreadsheetDocumentType, string sheetName)
        {
            // Create a spreadsheet document by supplying the filepath.
            SpreadsheetDocument spreadsheetDocument = SpreadsheetDocument.Create(filepath, spreadsheetDocumentType);

            // Add a WorkbookPart to the document.
            WorkbookPart workbookpart = spreadsheetDocument.AddWorkbookPart();
            // The workbook part needs a root Workbook element before sheets can be added.
            workbookpart.Workbook = new Workbook();

            // Add a WorksheetPart to the WorkbookPart.
            WorksheetPart worksheetPart = workbookpart.AddNewPart<WorksheetPart>();
            // An empty SheetData gives a valid sheet with no rows.
            worksheetPart.Worksheet = new Worksheet(new SheetData());

            Sheets sheets = spreadsheetDocument.WorkbookPart.Workbook.AppendChild<Sheets>(new Sheets());

            // Append a new worksheet and associate it with the workbook.
            Sheet sheet = new Sheet() { Id = spreadsheetDocument.WorkbookPart.GetIdOfPart(worksheetPart), SheetId = 1, Name = sheetName };
            sheets.Append(sheet);

            // Save must run before Close so the sheet list is written into the package.
            workbookpart.Workbook.Save();

            // Close the document.
            spreadsheetDocument.Close();
        }
    }
}
