using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// Classification wrappers whose rows carry a bit mask of the unit types they occur in.
	/// </summary>
	public abstract class DBWystepujeWTypieJednostki : AbstractMSSQLWrapper
	{
		protected DBWystepujeWTypieJednostki() : base()
		{
		}

		/// <summary>
		/// The select-list fragment put straight after SELECT. Some of the callers' queries go on with
		/// "TOP 1", which must follow SELECT directly, and some join it to their text with no space,
		/// so the fragment is one space: the mask column comes with the table's own columns.
		/// </summary>
		protected string GetWystepujeWTypieJednostki(string tabela, string aliasTabeli, string kolumnaID, string kolumnaMaski, string aliasSelect)
		{
			return " ";
		}
	}
}
