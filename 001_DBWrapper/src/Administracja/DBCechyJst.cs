/*
 * Wraps ad_CechaJst queries, but every public lookup shown returns null without touching the
 * database.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
    public class DBCechyJst : AbstractMSSQLWrapper
    {
        public DBCechyJst()
        {
        }

        /// <summary>
        /// Sets the base select command to the one createSelectCommand builds for ad_CechaJst.
        /// </summary>
        private void _createCommands()
        {
            base.selectCommand = base.createSelectCommand("ad_CechaJst");
        }

        public DataTable PodajCecheDlaJednostki(Guid jednostkaID, Guid cechaID)
        {
            return null;
        }

        public DataTable PodajCechyDlaJednostki(Guid jednostkaID)
        {
            return null;
        }

        public DataTable PodajCecheDlaWszystkich(Guid cechaID)
        {
            return null;
        }
        /// <summary>
        /// The overloads differ only by the stanNaDzien date, and both return null.
        /// </summary>
        public DataTable PodajCecheDlaWszystkich(Guid cechaID, DateTime stanNaDzien)
        {
            return null;
        }
        public DataTable PodajWszystkieCechy(DateTime stanNaDzien)
        {
            return null;
        }
        public DataTable PodajWszystkieCechy()
        {
            return null;
        }
    }
}
