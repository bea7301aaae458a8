/*
 * Passes template reads and row writes straight through to the one DBWzorzecWpf created with the
 * object, with no caching or checks of its own. The two write methods pick the target by grid
 * name. "uiWzorzecGrid" means the template itself; any other name, including null, is treated as a
 * template position.
 */
#region

using System.Data;
using DBWrapper.Administracja;
using Model.Common;

#endregion

namespace Model.Administracja
{
    public class WzorzecWpf : AbstractDomainClass
    {
        private DBWzorzecWpf _dbWzorzecWpf;

        public WzorzecWpf()
        {
            _dbWzorzecWpf = new DBWzorzecWpf();
        }

        public DataTable GetPozycje(System.Guid guid)
        {
            return _dbWzorzecWpf.GetPozycjeWzorca(guid);
        }

        public DataTable GetWzorzec()
        {
            return _dbWzorzecWpf.GetWzorzec();
        }

        public DataTable GetRozporzadzenia()
        {
            return _dbWzorzecWpf.GetRozporzadzenia();
        }

        public DataTable GetPowiazania()
        {
            return _dbWzorzecWpf.GetPowiazania();
        }

        public DataTable GetPrzejsciaWzorca()
        {
            return _dbWzorzecWpf.GetPrzejsciaWzorca();
        }

        public void UpdateRow(string tableName, DataRow row)
        {
            // The exact string "uiWzorzecGrid" selects the template table; everything else updates
            // a position row.
            if (tableName == "uiWzorzecGrid")
            {
                _dbWzorzecWpf.UpdateWzorzecRow(row);
            }
            else
            {
                _dbWzorzecWpf.UpdateWzorzecPozycjeRow(row);
            }
        }

        /// <summary>
        /// Inserts a copy of the given row, using the same grid-name rule to choose between
        /// template and position.
        /// </summary>
        public void CopyAndInsertRow(string tableName, DataRow row)
        {
            if (tableName == "uiWzorzecGrid")
            {
                _dbWzorzecWpf.InsertCopiedRowWzorzec(row);
            }
            else
            {
                _dbWzorzecWpf.InsertCopiedRowPozycjeWzorca(row);
            }
        }
    }
}
