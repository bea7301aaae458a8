namespace Widok.Common
{
	/// <summary>
	/// Sposób pokazania obiektu (czynności słownika czynnosciObjectViewera): ekran edycji, podgląd
	/// wydruku albo wydruk do pliku PDF.
	/// </summary>
	public enum ViewType
	{
		Edycja,
		PodgladWydruku,
		WydrukPdf
	}
}
