/*
 * Looks up uch_WPFWzorzec rows by wpfw_DlaTabeli and year, counts how often one of them is used by
 * a jst_ConstID, and lists its uch_WPFPozycjaWzorca rows. The constructor registers each SQL
 * command under a string key, and each public method binds its arguments to the matching command
 * and runs it as a scalar or as an extended table. Both year lookups use the same rule: a row
 * covers @rok from wpfw_RokOd on, up to wpfw_RokDo, or without an end when wpfw_RokDo is null.
 */
using System;
using System.Linq;
using Velletec.Library.DbWrapper;
using System.Data.SqlClient;
using System.Data;
using DBWrapper;

namespace DBWrapper.UchwalyWPF
{
    public class DBWPFWzorzec : AbstractMSSQLWrapper
    {
        private const string PODAJ_WZORZEC_NA_ROK = "PodajWzorzecNaRok";
        private const string PODAJ_WZORZEC_NA_DZIEN = "PodajWzorzecNaDzien";
        private const string PODAJ_WYKORZYSTANIE_WZORCA_WFP = "PodajWykorzystanieWzorcaWPF";
        private const string PODAJ_WYKORZYSTANIE_WZORCA_PRZEDS = "PodajWykorzystanieWzorcaPrzedsiewziecWPF";
        private const string PODAJ_POZYCJE_WZORCA = "PodajPozycjeWzorca";


        public DBWPFWzorzec()
        {

            selectCommand = createSelectCommand("uch_WPFWzorzec");

            // Year range example: wpfw_RokOd 2011 with wpfw_RokDo 2013 matches @rok 2012 but not
            // 2014. wpfw_RokOd 2011 with wpfw_RokDo null matches 2011 and every later year.
            String commandText =
                @"SELECT wpfw_ID
							FROM uch_WPFWzorzec
							WHERE wpfw_DlaTabeli=@DlaTabeli 
                                AND (wpfw_RokOd <= @rok) 
                                AND (wpfw_RokDo >= @rok OR wpfw_RokDo IS NULL)";

            setCustomCommand(PODAJ_WZORZEC_NA_ROK, new SqlCommand(commandText));
            attachParameterToCustomCommand(PODAJ_WZORZEC_NA_ROK,
                new SqlParameter("@DlaTabeli", SqlDbType.NVarChar));
            attachParameterToCustomCommand(PODAJ_WZORZEC_NA_ROK,
                new SqlParameter("@rok", SqlDbType.Int));
            // Adds uch_Rozporzadzenie through uch_RozpWPFWzr. A null @rozporzadzenie_ID turns the
            // rzp_ID filter off, so a row linked to several rzp_ID values then appears once per
            // link. ORDER BY wpfw_RokDo sorts NULLs first in SQL Server, so open-ended rows come
            // before those ending, for example, in 2015 and then 2020.
            commandText =
                @"SELECT *
							FROM uch_WPFWzorzec     INNER JOIN uch_RozpWPFWzr ON rwz_wpfw_ID = uch_WPFWzorzec.wpfw_ID
                                                    INNER JOIN uch_Rozporzadzenie ON uch_RozpWPFWzr.rwz_rzp_ID = uch_Rozporzadzenie.rzp_ID                                                
							WHERE wpfw_DlaTabeli=@DlaTabeli 
                                AND (wpfw_RokOd <= @rok) 
                                AND (wpfw_RokDo >= @rok OR wpfw_RokDo IS NULL)
                                AND (@rozporzadzenie_ID is null or (@rozporzadzenie_ID is not null and rzp_ID=@rozporzadzenie_ID))
                          order by wpfw_RokDo ";
            
           

            setExtendedSelectCommand(PODAJ_WZORZEC_NA_DZIEN, new SqlCommand(commandText));
            attachParametersToExtendedCommand(PODAJ_WZORZEC_NA_DZIEN,
                new SqlParameter[] { new SqlParameter("@DlaTabeli", SqlDbType.NVarChar) });
            attachParametersToExtendedCommand(PODAJ_WZORZEC_NA_DZIEN,
                new SqlParameter[] { new SqlParameter("@naDzien", SqlDbType.DateTime) });
            attachParametersToExtendedCommand(PODAJ_WZORZEC_NA_DZIEN,
                new SqlParameter[] { new SqlParameter("@rok", SqlDbType.Int) });
            attachParametersToExtendedCommand(PODAJ_WZORZEC_NA_DZIEN,
                new SqlParameter[] { new SqlParameter("@rozporzadzenie_ID", SqlDbType.UniqueIdentifier) });

            // Counts uch_WPF rows that use the given wzorzec within plans whose pl_jstConstID is
            // the given value.
            commandText =
                @"  SELECT COUNT(*) FROM uch_WPF INNER JOIN uch_WPFWzorzec ON uch_WPF.wpf_wpfw_ID=uch_WPFWzorzec.wpfw_ID
                        INNER JOIN uch_Plan ON dbo.uch_Plan.pl_ID=uch_WPF.wpf_plan_ID
                        WHERE pl_jstConstID=@jst_ConstID 
                                AND uch_WPFWzorzec.wpfw_ID=@wzorzecID";

            setCustomCommand(PODAJ_WYKORZYSTANIE_WZORCA_WFP, new SqlCommand(commandText));
            attachParameterToCustomCommand(PODAJ_WYKORZYSTANIE_WZORCA_WFP,
                new SqlParameter("@wzorzecID", SqlDbType.UniqueIdentifier));
            attachParameterToCustomCommand(PODAJ_WYKORZYSTANIE_WZORCA_WFP,
                new SqlParameter("@jst_ConstID", SqlDbType.UniqueIdentifier));

            // The same count for uch_WPFPrzedsiewziecia rows, reached through wpp_wpfw_ID and
            // wpp_plan_ID.
            commandText =
                @"  SELECT COUNT(*) FROM uch_WPFPrzedsiewziecia INNER JOIN uch_WPFWzorzec ON uch_WPFPrzedsiewziecia.wpp_wpfw_ID=uch_WPFWzorzec.wpfw_ID
                        INNER JOIN uch_Plan ON dbo.uch_Plan.pl_ID=uch_WPFPrzedsiewziecia.wpp_plan_ID
                        WHERE pl_jstConstID=@jst_ConstID 
                                AND uch_WPFWzorzec.wpfw_ID=@wzorzecID";

            setCustomCommand(PODAJ_WYKORZYSTANIE_WZORCA_PRZEDS, new SqlCommand(commandText));
            attachParameterToCustomCommand(PODAJ_WYKORZYSTANIE_WZORCA_PRZEDS,
                new SqlParameter("@wzorzecID", SqlDbType.UniqueIdentifier));
            attachParameterToCustomCommand(PODAJ_WYKORZYSTANIE_WZORCA_PRZEDS,
                new SqlParameter("@jst_ConstID", SqlDbType.UniqueIdentifier));

            // Positions of one wzorzec in wpfpw_Kolejnosc order.
            commandText = @"select * from uch_WPFPozycjaWzorca  where wpfpw_wpfw_ID=@wpfw_ID order by wpfpw_Kolejnosc ";
           
            setExtendedSelectCommand(PODAJ_POZYCJE_WZORCA, new SqlCommand(commandText));
            attachParametersToExtendedCommand(PODAJ_POZYCJE_WZORCA,
                new SqlParameter[] { new SqlParameter("@wpfw_ID", SqlDbType.UniqueIdentifier) });

        }

        /// <summary>
        /// The query has no ORDER BY, so when several rows cover the year, the row whose wpfw_ID
        /// the scalar returns is not fixed.
        /// </summary>
        public Object PodajWzorzecNaRok(String dlaTabeli, int rok)
        {
            attachParameterValueToCustomCommand(PODAJ_WZORZEC_NA_ROK, "@DlaTabeli", dlaTabeli);
            attachParameterValueToCustomCommand(PODAJ_WZORZEC_NA_ROK, "@rok", rok);

            return executeScalar(PODAJ_WZORZEC_NA_ROK);
        }

        public DataTable PodajWzorceNaDzien(String dlaTabeli, int rok, DateTime naDzien, Object rozporzadzenie_ID)
        {
            attachParameterToExtendedCommand(PODAJ_WZORZEC_NA_DZIEN, "@DlaTabeli", dlaTabeli);
            attachParameterToExtendedCommand(PODAJ_WZORZEC_NA_DZIEN, "@naDzien", naDzien);
            attachParameterToExtendedCommand(PODAJ_WZORZEC_NA_DZIEN, "@rok", rok);
            attachParameterToExtendedCommand(PODAJ_WZORZEC_NA_DZIEN, "@rozporzadzenie_ID", rozporzadzenie_ID??DBNull.Value);
            return GetExtendedTable(PODAJ_WZORZEC_NA_DZIEN);
        }

        /// <summary>
        /// A null scalar gives 0; otherwise the COUNT passes through Convert.ToInt16 before it is
        /// returned as int.
        /// </summary>
        public int PodajWykorzystanieWzorcaWPF(Guid idwzorca,Guid jst_ConstID)
        {
            attachParameterValueToCustomCommand(PODAJ_WYKORZYSTANIE_WZORCA_WFP, "@wzorzecID", idwzorca);
            attachParameterValueToCustomCommand(PODAJ_WYKORZYSTANIE_WZORCA_WFP, "@jst_ConstID", jst_ConstID);

            Object o=executeScalar(PODAJ_WYKORZYSTANIE_WZORCA_WFP);
            if (o == null)
                return 0;

            return Convert.ToInt16(o);
        }

        /// <summary>
        /// Same handling as PodajWykorzystanieWzorcaWPF, applied to the uch_WPFPrzedsiewziecia
        /// count.
        /// </summary>
        public int PodajWykorzystanieWzorcaPrzeds(Guid idwzorca, Guid jst_ConstID)
        {
            attachParameterValueToCustomCommand(PODAJ_WYKORZYSTANIE_WZORCA_PRZEDS, "@wzorzecID", idwzorca);
            attachParameterValueToCustomCommand(PODAJ_WYKORZYSTANIE_WZORCA_PRZEDS, "@jst_ConstID", jst_ConstID);

            Object o = executeScalar(PODAJ_WYKORZYSTANIE_WZORCA_PRZEDS);
            if (o == null)
                return 0;

            return Convert.ToInt16(o);
        }
        /// <summary>
        /// Binds wpfw_ID and returns the ordered uch_WPFPozycjaWzorca rows as an extended table.
        /// </summary>
        public DataTable PodajPozycjeWzorca(Guid wpfw_ID)
        {
            attachParameterToExtendedCommand(PODAJ_POZYCJE_WZORCA, "@wpfw_ID", wpfw_ID);
            return GetExtendedTable(PODAJ_POZYCJE_WZORCA);
        }
    }
}
