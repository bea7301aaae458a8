/*
 * Event data that carries a UiSubscribeList form. The constructor sets it, and a handler can read
 * or replace it through Form.
 */
using System;

namespace Velletec.Utils.ReportTool
{
    public class UiSubscribeEventArgs : EventArgs
    {
        private UiSubscribeList _form;

        public UiSubscribeList Form
        {
            get
            {
                return _form;
            }
            set
            {
                _form = value;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="form"></param>
        public UiSubscribeEventArgs(UiSubscribeList form)
        {
            _form = form;
        }
    }

}
