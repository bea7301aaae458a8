using System.Data.SqlClient;
using System.Windows.Forms;
using MSSQLDataSource;
using PelveVia.Ui;

namespace Widok.Common
{
    public class Config
    {
        /// <summary>
        /// Static, so every caller shares one settings object, created on first use of Config.
        /// </summary>
        public static PelveVia.Ui.DBSettings dbSettings = new PelveVia.Ui.DBSettings("ADG-SE0-WER-RT");

    }
}
