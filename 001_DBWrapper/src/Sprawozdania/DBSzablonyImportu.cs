/*
 * Reads and edits import templates in sb_SzablonImportu. The constructor registers a filtered
 * extended select, a list of model templates, a lookup by type and code, a single-template text
 * query and a delete. It has no isInCache check, so all of these are rebuilt on every
 * construction. Each public method fills the parameters of a registered command and runs it by
 * name.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	public class DBSzablonyImportu : AbstractMSSQLWrapper
	{
		public DBSzablonyImportu() 
		{
            selectCommand = createSelectCommand("sb_SzablonImportu");
			// AND binds before OR, so the filter reads (@id matches) OR (@id null AND
			// ssi_CzyWzorcowy null AND @typSprawozdania null) OR (type equals @typSprawozdania).
			// With @id null and a type given, every template of that type comes back, whatever
			// ssi_CzyWzorcowy holds.
			setExtendedSelectCommand("defaultExtendedAdapter", new SqlCommand(@"SELECT sb_SzablonImportu.*, sb_SzablonImportu_1.ssi_Nazwa AS Szablon
					  FROM         sb_SzablonImportu LEFT OUTER JOIN
                     sb_SzablonImportu sb_SzablonImportu_1 ON sb_SzablonImportu.ssi_Wzorzec_ssi_ID = sb_SzablonImportu_1.ssi_ID
		  			  WHERE @id=sb_SzablonImportu.ssi_ID OR(@id IS NULL 
							AND (sb_SzablonImportu.ssi_CzyWzorcowy IS NULL))
                            AND @typSprawozdania is null or (@typSprawozdania is not null and sb_SzablonImportu.ssi_TypSprawozdania_slo_ID=@typSprawozdania)
                                "), "ssi_ID");

            // The new SqlCommand serves only to supply an empty SqlParameterCollection for the
            // extended command.
            SqlParameterCollection parColl = new SqlCommand().Parameters;
            SqlParameter parameter = null;
            parameter = new SqlParameter("@id", SqlDbType.UniqueIdentifier);
            // @id starts as DBNull, so the id branch of the filter stays off unless a caller sets
            // it; @typSprawozdania gets no default here.
            parameter.Value = DBNull.Value;
            parColl.Add(parameter);
            parameter = new SqlParameter("@typSprawozdania", SqlDbType.UniqueIdentifier);
            parColl.Add(parameter);
            attachParametersToExtendedCommand("defaultExtendedAdapter", parColl);

            SqlCommand cmd = new SqlCommand(@"SELECT ssi_ID, ssi_Nazwa
											  FROM sb_SzablonImportu WHERE ssi_CzyWzorcowy = 1");
            setCustomCommand("ListaSzablonow", cmd);

            // Only templates with a code are returned. A null @kodSzablonu drops the code filter
            // and lists every coded template of the type, sorted by ssi_Kod.
            setExtendedSelectCommand("PodajSzablon", new SqlCommand(@"SELECT *
                                                                    FROM sb_SzablonImportu
                                                                    where   ssi_Kod is not null and
                                                                            ssi_TypSprawozdania_slo_ID = @typSprawozdania and
                                                                            (@kodSzablonu is null or (@kodSzablonu is not null and ssi_Kod=@kodSzablonu))
                                                                    order by ssi_Kod "));
            attachParametersToExtendedCommand("PodajSzablon", new SqlParameter("@typSprawozdania", SqlDbType.UniqueIdentifier));
            attachParametersToExtendedCommand("PodajSzablon", new SqlParameter("@kodSzablonu", SqlDbType.VarChar));

            cmd = new SqlCommand("SELECT ssi_Szablon FROM sb_SzablonImportu WHERE ssi_ID = @wzorzecID");
            cmd.Parameters.Add("@wzorzecID", SqlDbType.UniqueIdentifier);
            setCustomCommand("SzablonWzorca", cmd);

            cmd = new SqlCommand("delete from sb_SzablonImportu where ssi_ID = @id");
            cmd.Parameters.Add("@id", SqlDbType.UniqueIdentifier);
            setCustomCommand("Usun", cmd);
		}

		/// <summary>
		/// Returns true whenever executeNonQuery comes back without throwing; the row count is not
		/// looked at.
		/// </summary>
		public bool WprowadzPozycje(SimpleParameterCollection spc)
		{
			executeNonQuery("WstawPozycje", spc);
			return true;
		}

		public string PobierzSzablonWzorca(Guid wzorzecID)
		{
			attachParameterValueToCustomCommand("SzablonWzorca", "@wzorzecID", wzorzecID);

            // Reads ssi_Szablon of the template with the given id and casts it to string.
            return (string)executeScalar("SzablonWzorca");
        }

        /// <summary>
        /// Usuwa zadany szablon.
        /// </summary>
        /// <param name="id">Identyfikator szablonu do usunięcia.</param>
        /// <returns>Usunięcia się powiodło.</returns>
		public bool Usun(Guid id)
		{
			attachParameterValueToCustomCommand("Usun", "@id", id);

			// True only when exactly one row was deleted; an unknown id deletes zero rows and
			// gives false.
			return executeNonQuery("Usun") == 1;
		}

		public Hashtable PobierzListeSzablonow()
		{
			Hashtable ht = new Hashtable();

			SqlDataReader reader = executeReader("ListaSzablonow");

			while (reader.Read())
			{
				// Keys are ssi_ID and values are ssi_Nazwa, covering model templates only
				// (ssi_CzyWzorcowy = 1).
				ht.Add(reader.GetGuid(0), reader.GetString(1));
			}

			reader.Close();

			return ht;
		}

		public void RozpocznijTranzakcje()
		{
			beginTransaction();
		}

        /// <summary>
        /// Pobiera szablony na podstawie typu i kodu (skrótu), uporządkowane według kodu.
        /// </summary>
        /// <param name="typSprawozdania">Typ sprawozdania (identyfiaktor Słownikowy).</param>
        /// <param name="kodSzablonu">Kod szablonu (skrót).</param>
        public DataTable PodajSzablon(Guid typSprawozdania, string kodSzablonu)
        {
            SimpleParameterCollection spc = new SimpleParameterCollection();
            spc.Add(new SimpleParameter("typSprawozdania", typSprawozdania));
            spc.Add(new SimpleParameter("kodSzablonu", kodSzablonu));
            try
            {
                return GetExtendedTable(spc, "PodajSzablon");
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Runs the same command as PodajSzablon with only the report type supplied.
        /// </summary>
        public DataTable PodajSzablony(Guid typSprawozdania)
        {
            SimpleParameterCollection spc = new SimpleParameterCollection();
            spc.Add(new SimpleParameter("typSprawozdania", typSprawozdania));
            try
            {
                return GetExtendedTable(spc, "PodajSzablon");
            }
            catch (Exception err)
            {
                throw err;
            }
        }
	}
}
