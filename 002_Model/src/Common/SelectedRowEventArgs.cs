/*
 * Event arguments carrying one DataRow in a public field that the raiser sets directly.
 */
using System;
using System.Data;

namespace Model.Common
{
    public class SelectedRowEventArgs : EventArgs
    {
        public DataRow row;
    }
}
