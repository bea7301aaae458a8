namespace Widok.Common
{
	/// <summary>
	/// Wybór jednostki organizacyjnej z listy (te same właściwości co BestiaJSTCombo).
	/// </summary>
	public class BestiaJOCombo : BestiaJSTCombo
	{
	}
}
