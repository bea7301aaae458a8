/*
 * Reflection helpers for wiring controls by name. SubscribeEvent binds a public instance method of
 * one control, which must fit the EventHandler signature, to a named public event of another.
 * GetValueFromProperty reads a public non-indexed property as text and returns an empty string
 * when it is missing, indexed or null.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

namespace Velletec.Utils.ReportTool.Model
{
    public class ReflectionHelper
    {
        #region Methods
        public static void SubscribeEvent(Control control, Control parentControl, string eventName, string methodName)
        {
            MethodInfo methodInfo = control.GetType().GetMethod(methodName);
            Type delegateType = typeof(EventHandler);
            // Throws when the method is not found or does not match EventHandler, and
            // AddEventHandler fails if the event is missing.
            Delegate methodDelegate = Delegate.CreateDelegate(delegateType, control, methodInfo);
            EventInfo eventInfo = parentControl.GetType().GetEvent(eventName);
            eventInfo.AddEventHandler(parentControl, methodDelegate);
        }

        public static string GetValueFromProperty(object obj, string propertyName)
        {
            PropertyInfo pi = obj.GetType().GetProperty(propertyName);
            if (pi == null)
            {
                return string.Empty;
            }
            ParameterInfo[] pis = pi.GetIndexParameters();
            if (pis != null && pis.Length == 0)
            {
                object value = pi.GetValue(obj, null);
                if (value == null)
                {
                    return string.Empty;
                }
                return value.ToString();
            }
            return string.Empty;
        }
        #endregion
    }
}
