/*
 * Deletes saved grid-layout files named Widok*_<user>.sgcsettings from the application's startup
 * folder, either for the logged-in user or for all users. A single, lazily created instance
 * captures the user name once. Reset drops that instance, so the next read of Instance picks up
 * whoever is logged in then.
 */
#region

using System;
using System.IO;
using System.Linq;
using static DBWrapper.ACL.Manager;
using Velletec.Library.UserAccess.AclElements;
using System.Windows.Forms;

#endregion

namespace Model.Administracja
{
    public class WidokiTabel
    {
        private static WidokiTabel _widokiTabel;

        public static WidokiTabel Instance
        {
            get
            {
                if (_widokiTabel == null)
                {
                    _widokiTabel = new WidokiTabel();
                }
                return _widokiTabel;
            }
        }

        public static void Reset()
        {
            _widokiTabel = null;
        }

        private string _nazwauzytkownika = string.Empty;

        private WidokiTabel()
        {
            // Acl.LoggedUser must be an AclDbElement here. The name stays fixed for the instance's
            // lifetime.
            _nazwauzytkownika = ((AclDbElement)Acl.LoggedUser).Name;
        }

        public void Usun()
        {
            string sciezkaDoPlikuZWidokiem = string.Format("Widok*_{0}.sgcsettings", _nazwauzytkownika);
            // Example: for user "ab" the pattern also matches "Widok1_x_ab.sgcsettings". If a user
            // "x_ab" exists, that file is skipped below, while "Widok1_ab.sgcsettings" is deleted.
            foreach (string s in Directory.GetFiles(Application.StartupPath, sciezkaDoPlikuZWidokiem))
            {
                // The wildcard also matches layouts of a user whose name ends with "_" and this name.
                if (Acl.Users.Cast<AclUser>().Any(u => u.Name.Length > _nazwauzytkownika.Length && s.EndsWith("_" + u.Name + ".sgcsettings", StringComparison.OrdinalIgnoreCase)))
                {
                    continue;
                }
                File.Delete(s);
            }
        }

        public void UsunWszystkie()
        {
            // The pattern becomes "Widok*_*.sgcsettings", so layout files of every user are
            // deleted.
            string sciezkaDoPlikuZWidokiem = string.Format("Widok*_{0}.sgcsettings", "*");

            foreach (string s in Directory.GetFiles(Application.StartupPath, sciezkaDoPlikuZWidokiem))
            {
                File.Delete(s);
            }
        }
    }
}
