/*
 * Adds a string comparison that treats CRLF, CR and LF line endings as equal.
 */
using System;

namespace Velletec.Utils.ReportTool.Model
{
    public static class ExtensionMethods
    {
        public static bool EqualsIgnoringLinefeed(this string s1, string s2)
        {
            // Two nulls count as equal, and a single null never matches.
            if (s1 == null && s2 == null)
                return true;

            if (s1 == null || s2 == null)
                return false;

            if (s1.Equals(s2))
                return true;

            // CRLF is replaced first so that it becomes one LF, not two. Example: "a\r\nb" and
            // "a\rb" both become "a\nb" and compare equal.
            s1 = s1.Replace("\r\n", "\n").Replace("\r", "\n");
            s2 = s2.Replace("\r\n", "\n").Replace("\r", "\n");

            return s1.Equals(s2);

        }
    }
}
