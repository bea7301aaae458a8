/*
 * Wraps access to the ad_JednostkaOdbiorca link table, which pairs a unit's const ID
 * (jo_Jednostka_jst_ConstID) with a recipient unit's const ID (jo_Odbiorca_jst_ConstID). The
 * constructor registers every named query and command once, and the public methods later look them
 * up by the same string keys, so each key used in a method must match one registered here. Reads
 * return DataTables. Writes either push a whole edited DataTable back through a SqlDataAdapter or
 * run a registered custom command with Guid parameters.
 */
namespace DBWrapper.Administracja
{
    using NameFactory;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using Velletec.Library.DbWrapper;

    public class DBJednostkaOdbiorca : AbstractMSSQLWrapper
    {
        public DBJednostkaOdbiorca()
        {
            this.selectCommand = this.createSelectCommand("ad_JednostkaOdbiorca");
            // Recipients are matched by const ID, but the sender is chosen by its row ID (@jstID),
            // and results are filtered to one recipient type.
            this.setExtendedSelectCommand("Odbiorca", new SqlCommand(@"	SELECT	Odbiorca.jst_ID, Odbiorca.jst_ConstID
																				FROM	ad_JednostkaOdbiorca INNER JOIN
																							ad_Jednostka Odbiorca ON ad_JednostkaOdbiorca.jo_Odbiorca_jst_ConstID = Odbiorca.jst_ConstID INNER JOIN
																							ad_Jednostka Nadawca ON ad_JednostkaOdbiorca.jo_Jednostka_jst_ConstID = Nadawca.jst_ConstID
																				WHERE	(Nadawca.jst_ID = @jstID AND 
																								(Odbiorca.jst_TypOdbiorcy_slo_ID = @typOdbId))
																					ORDER BY Nadawca.jst_DataOd DESC"));

            // The two parameters are attached in separate calls, one per call, and PodajOdbiorce
            // supplies both by name.
            this.attachParametersToExtendedCommand("Odbiorca", new SqlParameter[] {
																														new SqlParameter("@jstID", SqlDbType.UniqueIdentifier)});
            this.attachParametersToExtendedCommand("Odbiorca", new SqlParameter[] {
																														new SqlParameter("@typOdbId", SqlDbType.UniqueIdentifier)});

            // The inner join with the view drops any link row whose recipient const ID has no row
            // in sub_JednostkaConst_IDView.
            SqlCommand zapytanieOdbiorcy = new SqlCommand(
                @"SELECT ad_JednostkaOdbiorca.*, sub_JednostkaConst_IDView.*
				FROM ad_JednostkaOdbiorca
				JOIN sub_JednostkaConst_IDView
				ON jo_Odbiorca_jst_ConstID = jst_ConstID
				WHERE jo_Jednostka_jst_ConstID = @jednostkaConstID");

            zapytanieOdbiorcy.Parameters.Add("@jednostkaConstID", SqlDbType.UniqueIdentifier);

            this.setExtendedSelectCommand("getOdbiorcyJednostki", zapytanieOdbiorcy, ad_JednostkaOdbiorca.ID);

            // This query has no join, so it also returns link rows that the view-joined query
            // above would drop.
            zapytanieOdbiorcy = new SqlCommand(
                @"SELECT ad_JednostkaOdbiorca.*
				FROM ad_JednostkaOdbiorca				
				WHERE jo_Jednostka_jst_ConstID = @jednostkaConstID");

            zapytanieOdbiorcy.Parameters.Add("@jednostkaConstID", SqlDbType.UniqueIdentifier);

            this.setExtendedSelectCommand("getWszyscyOdbiorcyJednostki", zapytanieOdbiorcy, ad_JednostkaOdbiorca.ID);

            SqlCommand zapytanieOdbiorcyUproszczone = new SqlCommand(
                @"SELECT *
				FROM sub_JednostkaConst_IDView");

            this.setExtendedSelectCommand("odbiorcy", zapytanieOdbiorcyUproszczone, ad_Jednostka.ID);

            // Positional INSERTs rely on the table's column order (ID, unit, recipient), the same
            // order used by the insert in UpdateOdbiorcy. For joID = A and jstID = B, this adds
            // (new, A, B) and (new, B, A), linking the two units in both directions.
            SqlCommand zapytanieUstawiajaceTymczasowaRelacje =
                new SqlCommand(
                    @"INSERT INTO ad_JednostkaOdbiorca
				VALUES (newID(), @joID, @jstID)
				INSERT INTO ad_JednostkaOdbiorca
				VALUES (newID(), @jstID, @joID)");

            zapytanieUstawiajaceTymczasowaRelacje.Parameters.Add("@joID", SqlDbType.UniqueIdentifier);
            zapytanieUstawiajaceTymczasowaRelacje.Parameters.Add("@jstID", SqlDbType.UniqueIdentifier);

            setCustomCommand("tymczasowo", zapytanieUstawiajaceTymczasowaRelacje);

            // Only rows where the given unit is the sender are removed. Rows naming it as a
            // recipient stay.
            SqlCommand zapytanieUsuwajaceOdbiorce =
                new SqlCommand(
                    @"DELETE FROM ad_JednostkaOdbiorca
				WHERE jo_Jednostka_jst_ConstID = @jstConstID");

            zapytanieUsuwajaceOdbiorce.Parameters.Add("@jstConstID", SqlDbType.UniqueIdentifier);

            setCustomCommand("usuwanie", zapytanieUsuwajaceOdbiorce);
        }

        /// <summary>
        /// Parameter names are given without the "@" prefix used in the SQL text.
        /// </summary>
        public DataTable PodajOdbiorce(Guid typOdbiorcyId, Guid nadawcaID)
        {
            SimpleParameterCollection parametry = new SimpleParameterCollection();
            parametry.Add("jstID", nadawcaID);
            parametry.Add("typOdbId", typOdbiorcyId);
            return this.GetExtendedTable(parametry, "Odbiorca");
        }

        public DataTable getOdbiorcyJednostki(Guid jednostkaConstID)
        {
            // The value is bound to the shared registered command before each read, so it replaces
            // the value bound on an earlier call.
            this.attachParameterToExtendedCommand("getOdbiorcyJednostki", "@jednostkaConstID", jednostkaConstID);
            return this.GetExtendedTable("getOdbiorcyJednostki");
        }

        public DataTable getWszyscyOdbiorcyJednostki(Guid jednostkaConstID)
        {
            this.attachParameterToExtendedCommand("getWszyscyOdbiorcyJednostki", "@jednostkaConstID", jednostkaConstID);
            return this.GetExtendedTable("getWszyscyOdbiorcyJednostki");
        }

        public DataTable getOdbiorcy()
        {
            return this.GetExtendedTable("odbiorcy");
        }

        /// <summary>
        /// The adapter runs the UPDATE, INSERT or DELETE below for each row according to its
        /// RowState. Unchanged rows send nothing. Each parameter reads its value from the row
        /// column named by its source column.
        /// </summary>
        public void UpdateOdbiorcy(DataTable table)
        {
            // The adapter is built from the main select text.
            SqlDataAdapter adapa = new SqlDataAdapter(this.selectCommand.CommandText, this._connection);

            SqlCommand komenda = new SqlCommand(@"UPDATE ad_JednostkaOdbiorca
				SET jo_Jednostka_jst_ConstID = @jednostka, jo_Odbiorca_jst_ConstID = @odbiorca
				WHERE jo_ID = @id");
            komenda.Parameters.Add("@id", SqlDbType.UniqueIdentifier, 16, ad_JednostkaOdbiorca.ID);
            komenda.Parameters.Add("@jednostka", SqlDbType.UniqueIdentifier, 16, ad_JednostkaOdbiorca.Jednostka_jst_ConstID);
            komenda.Parameters.Add("@odbiorca", SqlDbType.UniqueIdentifier, 16, ad_JednostkaOdbiorca.Odbiorca_jst_ConstID);
            komenda.Connection = this._connection;
            adapa.UpdateCommand = komenda;

            // Inserted rows must already carry their own jo_ID, because @id comes from the row
            // rather than from newID().
            komenda = new SqlCommand(@"INSERT INTO ad_JednostkaOdbiorca
				VALUES (@id, @jednostka, @odbiorca)");
            komenda.Parameters.Add("@id", SqlDbType.UniqueIdentifier, 16, ad_JednostkaOdbiorca.ID);
            komenda.Parameters.Add("@jednostka", SqlDbType.UniqueIdentifier, 16, ad_JednostkaOdbiorca.Jednostka_jst_ConstID);
            komenda.Parameters.Add("@odbiorca", SqlDbType.UniqueIdentifier, 16, ad_JednostkaOdbiorca.Odbiorca_jst_ConstID);
            komenda.Connection = this._connection;
            adapa.InsertCommand = komenda;

            komenda = new SqlCommand(
                 @"DELETE FROM ad_JednostkaOdbiorca
				WHERE jo_ID = @id");
            komenda.Parameters.Add("@id", SqlDbType.UniqueIdentifier, 16, ad_JednostkaOdbiorca.ID);
            komenda.Connection = this._connection;

            adapa.DeleteCommand = komenda;

            adapa.Update(table);
        }

        /// <summary>
        /// Reassigns the shared selectCommand field before building the adapter, so later users of
        /// that field see this newly created command.
        /// </summary>
        public void UpdateOdbiorcyUproszczona(DataTable table)
        {
            this.selectCommand = this.createSelectCommand("ad_JednostkaOdbiorca");
            SqlDataAdapter adapa = new SqlDataAdapter(this.selectCommand.CommandText, this._connection);

            adapa.SelectCommand.Parameters.Add("@id", SqlDbType.UniqueIdentifier, 16, ad_JednostkaOdbiorca.ID);

            // SqlCommandBuilder derives the write commands from the select's result metadata. This
            // needs the select to return a key column, otherwise generating them throws.
            SqlCommandBuilder builder = new SqlCommandBuilder(adapa);

            // Calling these forces the update and delete commands to be generated before Update
            // runs.
            builder.GetUpdateCommand();
            builder.GetDeleteCommand();

            adapa.Update(table);
        }

        public void Tymczasowy_JST_JO(Guid joID, Guid jstID)
        {
            SimpleParameterCollection parametry = new SimpleParameterCollection();
            parametry.Add("@joID", joID);
            parametry.Add("@jstID", jstID);
            // Both values are passed with the "@" prefix, matching the parameter names registered
            // on the "tymczasowo" command.
            this.executeNonQuery("tymczasowo", parametry);
        }

        public void DeleteOdbiorcy(Guid jstConstID)
        {
            SimpleParameterCollection parametry = new SimpleParameterCollection();
            parametry.Add("@jstConstID", jstConstID);
            // Runs the registered "usuwanie" delete for the given sender const ID.
            this.ExecuteNonQuery("usuwanie", parametry);
        } 
    }
}
