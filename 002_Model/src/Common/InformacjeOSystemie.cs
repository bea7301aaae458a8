/*
 * Gathers environment facts: the Windows kernel version, SQL Server version, level, edition and
 * primary data file size, the highest .NET Framework folder version, and registry checks for .NET
 * Framework 4.5 and 4.7.2. All SQL queries go through WykonajPolecenie, which opens a new
 * connection from the shared default connection string for each call and closes it in a finally
 * block, so no connection is kept between calls. The registry checks walk the NDP setup key and
 * read nested values through OdczytajWartosc.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using Microsoft.Win32;

namespace Model.Common
{
    public class InformacjeOSystemie : IInofrmacjeOSystemie
    {
        #region IInofrmacjeOSystemie Members

        public string WerjsaSystemu()
        {
            // Returns the kernel version reported by the runtime as Major.Minor.Build.Revision,
            // not a product name.
            return Environment.OSVersion.Version.ToString();
        }

        public string WersjaSQL()
        {
            return WykonajPolecenie("SELECT SERVERPROPERTY('productversion')");
        }

        public string SQLLevel()
        {
            return WykonajPolecenie("SELECT SERVERPROPERTY ('productlevel')");
        }

        public string SQLDbSize(string dbName)
        {
           try {
               // sys.master_files reports size in 8 KB pages, so multiplying by 8 gives KB and
               // integer division by 1024 gives whole MB; 1300 pages become 10400 KB and then 10
               // MB, with the remainder dropped. file_id 1 limits the result to the primary data
               // file, and a null dbName is bound as an empty string.
               return WykonajPolecenie("SELECT (mf.size*8)/1024 SizeMB FROM sys.master_files mf INNER JOIN " +
                                   " sys.databases db ON (mf.database_id = db.database_id) WHERE db.name = @dbName AND mf.file_id = 1",
                                   new SqlParameter("@dbName", (object)dbName ?? string.Empty));
            } catch(Exception) {

                    // Any exception from the query lands here, not only a permission error; the
                    // modal warning is shown and the method returns an empty size instead of
                    // throwing.
                    System.Windows.Forms.MessageBox.Show($"Aktualny użytkownik, który łączy się do bazy danych: {dbName}. {Environment.NewLine}" +
                        $"Nieposiada uprawnień typu \"db_owner\" dla bazy \"master\"." +
                        $"{Environment.NewLine}{Environment.NewLine}Z tego powodu nie można sprawdzić wielkości aktualnej bazy danych.", 
                        "Brak uprawnień", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return String.Empty;
            }
        }

        public string SQLEdition()
        {
            return WykonajPolecenie("SELECT SERVERPROPERTY ('edition')");
        }

        public string WersjaFrameworka()
        {
            string[] subfolders =
                Directory.GetDirectories(
                    Path.Combine(Environment.GetEnvironmentVariable("windir"), @"Microsoft.NET\Framework"), "v*");

            string subfolder = "Unknown";
            var versionList = new List<Version>();

            for (int i = subfolders.Length - 1; i >= 0; i--)
            {
                // The +2 skips both the backslash and the leading v, so a path ending in
                // \v4.0.30319 yields 4.0.30319.
                int lastSlash = subfolders[i].LastIndexOf(@"\") + 2;
                subfolder = subfolders[i].Substring(lastSlash, subfolders[i].Length - lastSlash);

                // Only names shaped digit, dot, digit reach the Version constructor; other
                // v-prefixed folders are skipped.
                if (subfolder.Length > 2
                    && Char.IsDigit(subfolder[0])
                    && subfolder[1] == '.' && char.IsDigit(subfolder[2]))
                {
                    // Add to array for sorting
                    versionList.Add(new Version(subfolder));
                }
            }

            // Version sorting compares components numerically, so 4.0.30319 ranks above 2.0.50727
            // and the last element is the highest. With no parseable folder, the result is the
            // stripped name of the first listed folder, or Unknown when there are no folders.
            versionList.Sort();
            if (versionList.Count > 0)
            {
                subfolder = versionList[versionList.Count - 1].ToString();
            }

            return subfolder;
        }

        public bool CzyZainstalowanyFramework45()
        {
            bool czyZainstalowany = false;
            // An empty machine name opens the local LocalMachine hive; if the NDP key is absent,
            // rk is null and GetSubKeyNames throws.
            using (RegistryKey baseKey = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, ""))
            using (RegistryKey rk = baseKey
                .OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\"))
            {
                foreach (string skeyName in rk.GetSubKeyNames())
                {
                    if (skeyName.StartsWith("v"))
                    {
                        using (RegistryKey key = rk.OpenSubKey(skeyName))
                        {
                            string version = (string)key.GetValue("Version", "");

                            // Keys that carry their own Version value are skipped; only keys
                            // without one are searched for a Full child.
                            if (!string.IsNullOrEmpty(version))
                                continue;

                            foreach (string subKeyName in key.GetSubKeyNames())
                            {
                                // The first three characters of the Full Version are parsed with
                                // invariant culture, so 4.5.51209 becomes 4.5 and passes; a Full
                                // key without Version yields an empty string and Substring throws.
                                if (subKeyName == "Full" &&
                                    Double.Parse(((string)OdczytajWartosc(key, subKeyName, "Version", ""))
                                        .Substring(0, 3),
                                        CultureInfo.InvariantCulture) >= 4.5)
                                {
                                    czyZainstalowany = true;
                                    break;
                                }
                            }
                        }
                    }

                    // break only left the inner loop, so this stops the outer scan once a match is
                    // found.
                    if (czyZainstalowany)
                        break;
                }
            }

            return czyZainstalowany;
        }

        public bool CzyZainstalowanyFramework472()
        {
            bool czyZainstalowany = false;
            using (RegistryKey baseKey = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, ""))
            using (RegistryKey rk = baseKey
                .OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\"))
            {
                foreach (string skeyName in rk.GetSubKeyNames())
                {
                    if (skeyName.StartsWith("v"))
                    {
                        using (RegistryKey key = rk.OpenSubKey(skeyName))
                        {
                            string version = (string)key.GetValue("Version", "");

                            if (!string.IsNullOrEmpty(version))
                                continue;

                            foreach (string subKeyName in key.GetSubKeyNames())
                            {
                                // Same three-character cut as above: "4.7.03190" parses as 4.7, so the
                                // Release value is also required to reach the 4.7.2 release number.
                                if (subKeyName == "Full" &&
                                    Double.Parse(((string)OdczytajWartosc(key, subKeyName, "Version", ""))
                                        .Substring(0, 3),CultureInfo.InvariantCulture) >= 4.7 &&
                                    Convert.ToInt32(OdczytajWartosc(key, subKeyName, "Release", 0)) >= 461808)
                                {
                                    czyZainstalowany = true;
                                    break;
                                }
                            }
                        }
                    }

                    if (czyZainstalowany)
                        break;
                }
            }

            return czyZainstalowany;
        }

     
        public bool CzyZainstalowanyFramework472_NowySposob()
        {
            bool CzyZainstalowany = false;
            // Reads the v4\Full key directly in the 32-bit registry view instead of scanning all
            // version keys; a missing key leaves the result false.
            using (RegistryKey ndpKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full\"))
            {
                // Release is compared as a raw number with the threshold 461808; a Release that is
                // not stored as a DWORD fails the int cast.
                if (ndpKey != null && ndpKey.GetValue("Release") != null && (int)ndpKey.GetValue("Release") >= 461808)
                {
                    CzyZainstalowany = true;
                }
            }
            return CzyZainstalowany;
        }

        #endregion

        /// <summary>
        /// Returns the first column of the first row as text. An empty result set gives null from
        /// ExecuteScalar, so ToString throws; a database NULL arrives as DBNull and becomes an
        /// empty string.
        /// </summary>
        public static string WykonajPolecenie(string polecenie)
        {
            SqlConnection cn = null;
            try
            {
                cn = new SqlConnection(Velletec.Library.DbWrapper.AbstractMSSQLWrapper.DefaultConnectionProvider.ConnectionString);
                cn.Open();

                SqlCommand cmd = new SqlCommand(polecenie, cn);

                return cmd.ExecuteScalar().ToString();
            }
            finally
            {
                if (cn != null) cn.Close();
            }
        }

        private static string WykonajPolecenie(string polecenie, SqlParameter parametr)
        {
            SqlConnection cn = null;
            try
            {
                cn = new SqlConnection(Velletec.Library.DbWrapper.AbstractMSSQLWrapper.DefaultConnectionProvider.ConnectionString);
                cn.Open();

                SqlCommand cmd = new SqlCommand(polecenie, cn);
                cmd.Parameters.Add(parametr);

                return cmd.ExecuteScalar().ToString();
            }
            finally
            {
                if (cn != null) cn.Close();
            }
        }

        /// <summary>
        /// Opens the child key, reads one value with the given default and disposes the child; a
        /// missing child gives null and GetValue throws.
        /// </summary>
        private static object OdczytajWartosc(RegistryKey key, string subKeyName, string nazwa, object domyslna)
        {
            using (RegistryKey subKey = key.OpenSubKey(subKeyName))
            {
                return subKey.GetValue(nazwa, domyslna);
            }
        }
    }
}
