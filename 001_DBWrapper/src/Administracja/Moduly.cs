namespace DBWrapper.ACL
{
	/// <summary>
	/// Moduły programu; nazwa modułu trafia do drzewka modułu (AbstractDrzewko.Modul).
	/// </summary>
	public enum Moduły
	{
		ADMINISTRACJA,
		Sprawozdania,
		Uchwały,
		WPF
	}
}
