using System.Drawing;
using System.Windows.Forms;

namespace PelveVia.Ui
{
    /// <summary>
    /// Panel boczny okna głównego, z tytułem i ikoną.
    /// </summary>
    public class AbstractContextNavigator : UserControl
    {
        private string _caption = "";
        private Icon _icon;

        public string Caption
        {
            get { return _caption; }
            set { _caption = value; }
        }

        public Icon Icon
        {
            get { return _icon; }
            set { _icon = value; }
        }
    }
}
