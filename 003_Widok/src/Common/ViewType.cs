namespace Widok.Common
{
	/// <summary>
	/// Sposób pokazania raportu obiektu: podgląd albo wydruk do pliku PDF.
	/// </summary>
	public enum ViewType
	{
		Podglad,
		WydrukPdf
	}
}
