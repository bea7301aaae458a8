/*
 * Event argument that carries a new name string in its public NewName field.
 */
using System;

namespace Velletec.Utils.ReportTool
{
    public class AbstractTreeElementNameEventArgs : EventArgs
    {
        public string NewName;

        public AbstractTreeElementNameEventArgs(string newName)
        {
            NewName = newName;
        }

    }
}
