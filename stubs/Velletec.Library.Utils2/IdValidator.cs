// Replaces Velletec.Library.Utils2.IdValidator: check digits of the Polish REGON and NIP and of a bank account number (IBAN, or the 26-digit NRB as a PL IBAN).
using System.Linq;

namespace Velletec.Library.Utils2
{
	public static class IdValidator
	{
		private static readonly int[] WagiRegon9 = { 8, 9, 2, 3, 4, 5, 6, 7 };
		private static readonly int[] WagiRegon14 = { 2, 4, 8, 5, 0, 9, 7, 3, 6, 1, 2, 4, 8 };
		private static readonly int[] WagiNip = { 6, 5, 7, 2, 3, 4, 5, 6, 7 };

		private static string Oczysc(string wartosc)
		{
			return wartosc == null ? string.Empty : new string(wartosc.Where(c => c != ' ' && c != '-').ToArray());
		}

		private static bool SameCyfry(string s)
		{
			return s.Length > 0 && s.All(c => c >= '0' && c <= '9');
		}

		/// <summary>
		/// The weighted sum of the leading digits mod 11 (10 counts as 0) equals the last digit.
		/// </summary>
		private static bool CyfraKontrolna(string s, int[] wagi, bool dziesiecJakoZero)
		{
			int suma = 0;
			for (int i = 0; i < wagi.Length; i++)
				suma += (s[i] - '0') * wagi[i];
			int reszta = suma % 11;
			if (reszta == 10)
			{
				if (!dziesiecJakoZero)
					return false;
				reszta = 0;
			}
			return reszta == s[wagi.Length] - '0';
		}

		/// <summary>
		/// A 9-digit REGON, or a 14-digit one whose first nine digits are a valid REGON as well.
		/// </summary>
		public static bool IsREGON(string regon)
		{
			string s = Oczysc(regon);
			if (!SameCyfry(s))
				return false;
			if (s.Length == 9)
				return CyfraKontrolna(s, WagiRegon9, true);
			if (s.Length == 14)
				return CyfraKontrolna(s, WagiRegon9, true) && CyfraKontrolna(s, WagiRegon14, true);
			return false;
		}

		/// <summary>
		/// A 10-digit NIP (dashes and spaces allowed) whose check sum is not 10.
		/// </summary>
		public static bool IsNIP(string nip)
		{
			string s = Oczysc(nip);
			return s.Length == 10 && SameCyfry(s) && CyfraKontrolna(s, WagiNip, false);
		}

		/// <summary>
		/// An IBAN (mod 97 = 1); 26 digits without a country code are a Polish NRB.
		/// </summary>
		public static bool IsIBAN(string iban)
		{
			string s = Oczysc(iban).ToUpperInvariant();
			if (s.Length == 26 && SameCyfry(s))
				s = "PL" + s;
			if (s.Length < 15 || s.Length > 34 || !char.IsLetter(s[0]) || !char.IsLetter(s[1]) || !SameCyfry(s.Substring(2, 2)))
				return false;
			if (!s.All(c => (c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z')))
				return false;
			string przestawiony = s.Substring(4) + s.Substring(0, 4);
			int reszta = 0;
			foreach (char c in przestawiony)
				reszta = char.IsDigit(c) ? (reszta * 10 + (c - '0')) % 97 : (reszta * 100 + (c - 'A' + 10)) % 97;
			return reszta == 1;
		}
	}
}
