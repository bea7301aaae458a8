using Velletec.Library.DbWrapper;

namespace DBWrapper.Komunikacja
{
	/// <summary>
	/// The message lists; each list's select takes @filtrJst (NULL: every unit, else only the
	/// units in #zaznaczoneJst).
	/// </summary>
	public abstract class DBBaseFilter : AbstractMSSQLWrapper
	{
		protected DBBaseFilter() : base()
		{
		}
	}
}
