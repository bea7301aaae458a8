/*
 * Reads simulations, and by a simulation's name the variants that carry it and their parameters,
 * and renames a simulation on its variants. The constructor registers each command under a key,
 * and every public method fills parameters through Parametr and runs the command by that key, so
 * the key strings must match on both sides.
 */
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Analiza
{
	/// <summary>
	/// The simulations (ma_Symulacja); their variants are the ma_Wariant rows that bear the
	/// simulation's name in war_Symulacja.
	/// </summary>
	public class DBSymulacja : AbstractMSSQLWrapper
	{
		public DBSymulacja()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ma_Symulacja");
				// With @id left as DBNull the first test holds for every row, so all simulations
				// come back sorted by name.
				SqlCommand lista = new SqlCommand("SELECT * FROM ma_Symulacja WHERE @id IS NULL OR sym_ID = @id ORDER BY sym_Nazwa");
				lista.Parameters.Add("@id", SqlDbType.UniqueIdentifier).Value = System.DBNull.Value;
				this.setExtendedSelectCommand("defaultExtendedAdapter", lista, "sym_ID");

				SqlCommand cmd = new SqlCommand("SELECT * FROM ma_Wariant WHERE war_Symulacja = @Nazwa");
				cmd.Parameters.Add("@Nazwa", SqlDbType.NVarChar, 255);
				this.setExtendedSelectCommand("Warianty", cmd, "war_ID");

				// The join brings the parameters of every variant with that name into one table.
				cmd = new SqlCommand("SELECT ma_Parametr.* FROM ma_Parametr INNER JOIN ma_Wariant ON mpar_war_ID = war_ID WHERE war_Symulacja = @Nazwa");
				cmd.Parameters.Add("@Nazwa", SqlDbType.NVarChar, 255);
				this.setExtendedSelectCommand("Parametry", cmd, "mpar_ID");

				// Only ma_Wariant is updated; the ma_Symulacja row keeps its old name here.
				cmd = new SqlCommand("UPDATE ma_Wariant SET war_Symulacja = @Nowa WHERE war_Symulacja = @Stara");
				cmd.Parameters.Add("@Nowa", SqlDbType.NVarChar, 255);
				cmd.Parameters.Add("@Stara", SqlDbType.NVarChar, 255);
				this.setCustomCommand("ZmienNazwe", cmd);
			}
		}

		public DataTable PodajWarianty(string nazwa)
		{
			return this.GetExtendedTable(Parametr("Nazwa", nazwa), "Warianty");
		}

		public DataTable PodajParametry(string nazwa)
		{
			return this.GetExtendedTable(Parametr("Nazwa", nazwa), "Parametry");
		}

		/// <summary>
		/// Moves the variants of the simulation to its new name.
		/// </summary>
		public void ZmienNazwe(string stara, string nowa)
		{
			SimpleParameterCollection pc = Parametr("Stara", stara);
			pc.Add("Nowa", nowa);
			this.executeNonQuery("ZmienNazwe", pc);
		}

		private static SimpleParameterCollection Parametr(string nazwa, object wartosc)
		{
			SimpleParameterCollection pc = new SimpleParameterCollection();
			pc.Add(nazwa, wartosc);
			return pc;
		}
	}
}
