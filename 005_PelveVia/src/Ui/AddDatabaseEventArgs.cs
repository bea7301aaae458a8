using System;

namespace PelveVia.Ui
{
    public delegate void AddDatabeseEventHandler(object sender, AddDatabaseEventArgs e);

    /// <summary>
    /// Zdarzenie dodania nowej bazy w DBSettingsForm: obsluga zakłada bazę i podaje jej nazwę.
    /// </summary>
    public class AddDatabaseEventArgs : EventArgs
    {
        private bool _databaseAddedSuccessfully = false;
        private string _newDataBaseName = "";

        public bool DatabaseAddedSuccessfully
        {
            get { return _databaseAddedSuccessfully; }
            set { _databaseAddedSuccessfully = value; }
        }

        public string NewDataBaseName
        {
            get { return _newDataBaseName; }
            set { _newDataBaseName = value; }
        }
    }
}
