namespace Model.Administracja
{
	/// <summary>
	/// Interface do przekazywania treści (rekordów) drżewka. W oparciu o ten interface jest tworzony plik XML
	/// z propozycjami zmian
	/// </summary>
	public interface IPropozycjaZmiany
	{
		/// <summary>
		/// Metoda przekazująca zawartość rekordu w taki sposób aby mógł być dopisany do syntezy
		/// </summary>
		void PropozycjaZmiany();

        /// <summary>
        /// Kod słownika (potrzebny do wygenerowania propozycji zmiany)
        /// </summary>
        string KodSlownika { get; }
	}
}
