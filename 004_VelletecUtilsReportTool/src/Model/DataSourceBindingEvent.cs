/*
 * Read-only progress payload for binding report data sources: the current source's name, its
 * number and the total number of sources, all set once through the constructor.
 */
namespace Velletec.Utils.ReportTool.Model
{
    public class DataSourceBindingEvent
    {
        #region Fields

        private string dataSourceName;
        private int dataSourceNumber;
        private int allDataSources;

        #endregion

        #region Constructors

        /// <summary>
        /// Values are stored as given; nothing checks that the number lies within the total.
        /// </summary>
        public DataSourceBindingEvent(string dataSourceName, int dataSourceNumber, int allDataSources)
        {
            this.dataSourceName = dataSourceName;
            this.allDataSources = allDataSources;
            this.dataSourceNumber = dataSourceNumber;
        }

        #endregion

        #region Properties

        public string DataSourceName
        {
            get { return dataSourceName; }
        }

        public int DataSourceNumber
        {
            get { return dataSourceNumber; }
        }

        public int AllDataSources
        {
            get { return allDataSources; }
        }

        #endregion
    }
}
