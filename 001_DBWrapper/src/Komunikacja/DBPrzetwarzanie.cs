/*
 * Marks data processing as taken by one station through a transaction kept open between calls.
 * BeginLock writes this machine's name into ad_Przetwarzanie without committing. IsLockedBySomeone
 * reads that name from a separate connection with ReadUncommitted. ReleaseLock rolls the write
 * back. BeginLock must come before ReleaseLock on the same instance, because the connection and
 * transaction are kept in fields between the two calls.
 */
using System;
using Velletec.Library.DbWrapper;
using System.Data;
using System.Data.SqlClient;

namespace DBWrapper.Komunikacja
{
    /// <summary>
    /// Zawiera stan, metody związane ze stanem sprawdzania cyklicznego tabeli 
    /// normalizatora.
    /// </summary>
    public class DBPrzetwarzanie : AbstractMSSQLWrapper
    {
        /// <summary>
        /// Set by BeginLock and nulled only on its failure path; ReleaseLock uses both without a
        /// null check.
        /// </summary>
        SqlConnection conn;
        SqlTransaction trans;

        public bool IsInLockeMode = false;

        public DBPrzetwarzanie()
        {
        }

        public void BeginLock()
        {
            conn = new SqlConnection(ConnectionString);
            try
            {
                conn.Open();
                trans = conn.BeginTransaction();

                using (SqlCommand comm = new SqlCommand(@"UPDATE [ad_Przetwarzanie] SET [prz_stacja] = @stacja", conn, trans))
                {
                    comm.Parameters.AddWithValue("@stacja", System.Environment.MachineName);
                    comm.ExecuteNonQuery();
                }
            }
            catch
            {
                // A failed open or update leaves nothing held: both objects are disposed and
                // nulled, and IsInLockeMode stays false.
                if (trans != null)
                    trans.Dispose();
                conn.Dispose();
                trans = null;
                conn = null;
                throw;
            }

            IsInLockeMode = true;
        }

        public void ReleaseLock()
        {
            // The rollback restores the previous prz_stacja value, so the machine name is never
            // committed.
            trans.Rollback();
            conn.Close();

            trans.Dispose();
            conn.Dispose();

            IsInLockeMode = false;
        }

        /// <summary>
        /// Sprawdza czy ktoś inny rozpoczął przetwarzanie w tym przypadku zwraca
        /// nazwę stacji.
        /// </summary>
        public string IsLockedBySomeone()
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();

                using (SqlTransaction tr = conn.BeginTransaction(IsolationLevel.ReadUncommitted))
                {
                    using (SqlCommand comm = new SqlCommand(@"SELECT TOP 1 [prz_stacja] FROM [ad_Przetwarzanie]", conn, tr))
                    {
                        object stacja = comm.ExecuteScalar();
                        // With no row, ExecuteScalar returns null, which casts to a null string,
                        // so an empty table and a NULL column both give null; the name returned
                        // may be this machine's own.
                        return (stacja != DBNull.Value ? (string)stacja : null);
                    }
                }
            }
        }
    }
}
