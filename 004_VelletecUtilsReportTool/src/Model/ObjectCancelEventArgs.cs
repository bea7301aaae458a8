/*
 * Cancelable event arguments that carry one value of type T, which handlers can read or replace.
 */
using System.ComponentModel;

namespace Velletec.Utils.ReportTool.Model
{
    public class ObjectCancelEventArgs<T> : CancelEventArgs
    {
        public ObjectCancelEventArgs() : base() { }
        public ObjectCancelEventArgs(T val) : this() { this.Value = val; }

        public T Value { get; set; }
    }
}
