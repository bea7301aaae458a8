/*
 * Holds a data source with its display and value member names, the three settings used to bind a
 * list control.
 */
namespace Model.Administracja
{
    public class SloBinding
    {
        private object _dataSource;
        private string _displayMember;
        private string _valueMember;

        public object DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; }
        }

        public string DisplayMember
        {
            get { return _displayMember; }
            set { _displayMember = value; }
        }

        public string ValueMember
        {
            get { return _valueMember; }
            set { _valueMember = value; }
        }
    }
}
