using System;

namespace Model.Common
{
    /// <summary>
    /// Dummy class for preventing copying three (BESTYJKA, BSNBEST, BSNLIB) dlls that share common code from one assembly to the other
    /// </summary>
    public class DllGuard
    {
        /// <summary>
        /// Returns this assembly's marker only when the DBWrapper guard returns the same marker.
        /// Otherwise it returns an empty string.
        /// </summary>
        public static String Get()
        {
            if (_get() == DBWrapper.Common.DllGuard.Get())
            {
                return _get();
            }
            else
            {
                return string.Empty;
            }
        }

        private static string _get()
        {
            return "BESTYJKA";
        }
    }
}
