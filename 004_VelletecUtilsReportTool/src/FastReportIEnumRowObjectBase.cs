/*
 * Holds a row's values either strongly or through a weak reference, so outside FormatOnlyMode the
 * array can be reclaimed by the garbage collector and reloaded on demand through ItemsRequested.
 */
using System;

namespace Velletec.Utils.ReportTool
{
    public class FastReportIEnumRowObjectBase
    {
        public event EventHandler ItemsRequested;

        public object[] Items
        {
            get
            {
                if (FormatOnlyMode)
                    return _items;

                object[] py = _itemsWeak.Target as object[];
                if (py == null)
                {
                    // Handlers are expected to assign Items again; the value is re-read afterwards
                    // and is still null if they do not.
                    ItemsRequested(this, EventArgs.Empty);
                }

                return (object[])_itemsWeak.Target;
            }
            set
            {
                if (FormatOnlyMode)
                {
                    _items = value;
                    return;
                }

                _itemsWeak.Target = value;
            }
        }

        private WeakReference _itemsWeak = new WeakReference(null);

        public bool FormatOnlyMode;

        public long PositionInCache;

        private object[] _items;
    }
}
