/*
 * Event argument that bundles a data set with an untyped list of sources, both kept as the
 * references passed in.
 */
using System;
using System.Collections;
using System.Data;

namespace Velletec.Utils.ReportTool
{
    public class ApplyFormEventArgs : EventArgs
    {
        public DataSet DataSource;
        public ArrayList Sources;

        public ApplyFormEventArgs(DataSet dataSource, ArrayList sources)
        {
            DataSource = dataSource;
            Sources = sources;
        }
    }
}
