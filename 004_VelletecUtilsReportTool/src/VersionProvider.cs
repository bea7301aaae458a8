/*
 * Works out candidate next version strings from a dotted version string. BuildVersions returns one
 * candidate for each dotted part, bumping that part and zeroing the parts after it, and then a
 * last candidate that appends ".1". GetNextVersion picks the second-to-last candidate, which bumps
 * the last part, or the only candidate when there is just one.
 */
using System;
using System.Text;

namespace Velletec.Utils.ReportTool
{
    public class VersionProvider
	{
        /// <summary>
        /// * string wersja * jak to string z odnośnika
        /// </summary>
        private string _version;
        /// <summary>
        /// 
        /// </summary>
        /// <param name="version"></param>
        public VersionProvider(string version)
		{
            _version = version;
		}
        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public string GetNextVersion()
        {

            string[] versions = BuildVersions();
            if (versions.Length > 1)
				return versions [versions.Length - 2];
			return versions [0];
        }

        /// <summary>
        /// A null version gives an empty array; otherwise the array has one entry per part plus
        /// one.
        /// </summary>
        public string[] BuildVersions()
        {
            string version = _version;
            string[] ret = new string[0];
            if (version != null)
            {
                
				string[] bits = version.Split (new char[] {'.'});
				for (int i = 0; i < bits.Length; i++)
				{				
					// Empty parts such as the middle of "1..2" become "0" before any candidates
					// are built.
					if (bits [i] == null ||
						bits [i] == string.Empty)
						bits [i] = "0";
				}
                
				ret = new string[bits.Length + 1];
				StringBuilder tmp = null;
				for(int i = 0; i < bits.Length; i++)
                {
                    tmp = new StringBuilder();
                    for (int j = 0; j < i; j++)
                    {
                        if (j > 0)
                            tmp.Append('.');
                        tmp.Append(bits[j]);
						
                    }
					// A non-numeric part gets "1" appended instead of being incremented: "1.a"
					// gives "1.a1" at i = 1.
					if (! isDigit (bits [i]))
					{
						if (i > 0)
							tmp.Append ('.');
						tmp.Append (bits [i]);
						tmp.Append ('1');
					}
					else
					{
						// A part too large for int makes int.Parse throw; the catch then appends
						// "1" to the part instead, as for non-numeric parts.
						try
						{
						int part = int.Parse (bits [i]);
						if (i > 0)
							tmp.Append ('.');
						tmp.Append ((part + 1).ToString ());
						}
						catch
						{
							if (i > 0)
								tmp.Append ('.');
							tmp.Append (bits [i]);
							tmp.Append ('1');
						}
					}
					for (int j = i + 1; j < bits.Length; j++)
					{
							tmp.Append('.');
							tmp.Append('0');
					}
                    ret[i] = tmp.ToString();
                }
                tmp = new StringBuilder();
				foreach (string bit in bits)
				{
					tmp.Append (bit);
					tmp.Append ('.');
				}
				ret[bits.Length] = tmp.ToString() + "1";
            }
            return ret;
        }
		/// <summary>
		/// 
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		private bool isDigit (string str)
		{
			// Returns true only if every character is a digit; an empty string passes.
			try
			{
				foreach (char c in str)
				{
					if (!char.IsDigit (c))
						return false;
				}
				return true;
			}
			catch
			{
				return false;
			}
		}
	}
}
