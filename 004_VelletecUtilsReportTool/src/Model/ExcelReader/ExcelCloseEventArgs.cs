/*
 * Event arguments carrying the name of the Excel file being closed.
 */
using System;

namespace Velletec.Utils.ReportTool.Model.ExcelReader
{
    public class ExcelCloseEventArgs : EventArgs
    {
        public string FileName;
        public ExcelCloseEventArgs(string ClosingFileName)
        {
            FileName = ClosingFileName;
        }
    }
}
