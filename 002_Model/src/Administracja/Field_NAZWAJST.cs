/*
 * Base class that adds one 255-character NAZWAJST text column to DBF export records.
 */
using Flex.Export.Dbf;

namespace Model.Administracja {
    internal class Field_NAZWAJST {

        private string _nazwajst;

        [ExportAsCharacterColumnAttribute("NAZWAJST", 255)]
        public string NAZWAJST {
            get { return _nazwajst; }
            set { _nazwajst = value; }
        }

    }
}
