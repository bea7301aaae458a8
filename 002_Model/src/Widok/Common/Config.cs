/*
 * Exposes one shared static DBSettings instance built from a fixed string.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using PelveVia.Ui;

namespace Widok.Common
{
    public class Config
    {
        public static PelveVia.Utils.DBSettings dbSettings = new PelveVia.Utils.DBSettings("ADG-SE0-WER-RT");

    }
}
