/*
 * Cancelable event arguments that carry a single date, which handlers can read or replace; only
 * this assembly can create them.
 */
using System;
using Model.JSTReference;
using DBWrapper;
using Model.Common;

namespace Model.Administracja
{
    public class DateEventArgs : System.ComponentModel.CancelEventArgs
    {
        private DateTime _data;

        internal DateEventArgs()
        { }

        public DateTime Data
        {
            set { _data = value; }
            get { return _data; }
        }
    } 

   
}
