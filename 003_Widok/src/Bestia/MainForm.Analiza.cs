/*
 * Adds the analysis navigator and its tree, with no access check.
 */
namespace Bestia
{
	public partial class MainForm
	{
		partial void DodajNawigatorAnalizy()
		{
			DodajNawigator(new Widok.Analiza.AnalizaStaticNavigator(), new Model.Analiza.Drzewko.Drzewko());
		}
	}
}
