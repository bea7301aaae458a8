/*
 * Wraps budget-plan queries over uch_Plan. The constructor registers four named, parameterised SQL
 * commands. The PodajId… methods fill a SimpleParameterCollection and run one of those commands
 * through executeScalar to get a single plan ID. The list methods instead bind parameters to
 * extended commands and return or refill a DataTable through GetExtendedTable and
 * RefillExtendedTable. Both budget-list methods share the @bud_rok parameter of the default
 * extended adapter.
 */
namespace DBWrapper.Uchwaly
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using Velletec.Library.DbWrapper;


    public class DBBudzet : AbstractMSSQLWrapper
    {
        /// <summary>
        /// Keys under which createCommands registers each custom command; the scalar methods pass
        /// the same constants to executeScalar, so renaming one side alone breaks the lookup.
        /// </summary>
        public const string PODAJ_ID_OSTATNIEGO_DOKUMENTU = "PodajIdOstatniegoDokumentu";
        public const string PODAJ_ID_OSTATNIEGO_DOKUMENTU_WG_TYPU = "PodajIdOstatniegoDokumentuWgTypu";
        public const string PODAJ_ID_OSTATNIEGO_DOKUMENTU_Z_PLANEM = "PodajIdOstatniegoDokumentuZPlanem";
        public const string PODAJ_ID_OSTATNIEGO_DOKUMENTU_Z_PLANEM_KAZDY = "PodajIdOstatniegoDokumentuZPlanemKazdego";

        public DBBudzet()
        {
            // Runs before any other member can be called, so every command key is registered for
            // the whole lifetime of the object.
            createCommands();
        }
        /// <summary>
        /// Reads the extended command named ListaLat without binding any parameters.
        /// </summary>
        public DataTable PodajListeLat()
        {
            return GetExtendedTable("ListaLat");
        }

        private void createCommands()
        {
            // Picks the newest plan in force at @dataWejscia: rows dated after it are excluded,
            // the rest are sorted by entry date and then by pl_Kolejnosc, both descending, and TOP
            // 1 keeps the first. Example: plans at d1 (order 1), d2 (order 1), d2 (order 2) and
            // d3, with d2 < @dataWejscia < d3, give the d2 order-2 plan. If no plan qualifies, no
            // row comes back.
            string sql = @"SELECT top 1 pl_ID
					FROM uch_Plan
					WHERE     (pl_jstConstID = @jstConstID) 
					AND (pl_Rok = @rok) 
					AND (pl_DataWejscia <= @dataWejscia) 
					AND (pl_PelnaSzczegolowosc = @pelnaSzczegolowosc)
					ORDER BY pl_DataWejscia DESC, pl_Kolejnosc DESC";

            this.setCustomCommand(PODAJ_ID_OSTATNIEGO_DOKUMENTU, new SqlCommand(sql));
            this.attachParameterToCustomCommand(PODAJ_ID_OSTATNIEGO_DOKUMENTU, new SqlParameter("@jstConstID", SqlDbType.UniqueIdentifier));
            this.attachParameterToCustomCommand(PODAJ_ID_OSTATNIEGO_DOKUMENTU, new SqlParameter("@rok", SqlDbType.Int));
            this.attachParameterToCustomCommand(PODAJ_ID_OSTATNIEGO_DOKUMENTU, new SqlParameter("@dataWejscia", SqlDbType.DateTime));
            this.attachParameterToCustomCommand(PODAJ_ID_OSTATNIEGO_DOKUMENTU, new SqlParameter("@pelnaSzczegolowosc", SqlDbType.Bit));

            // Delegates the choice to the database function uch_IDPlanuBudzetu with an extra @typ;
            // a SELECT of a scalar function always yields one row, whose value may be NULL.
            sql = @"SELECT dbo.uch_IDPlanuBudzetu(@jstConstID,@rok,@dataWejscia,@pelnaSzczegolowosc,@typ)";

            this.setCustomCommand(PODAJ_ID_OSTATNIEGO_DOKUMENTU_WG_TYPU, new SqlCommand(sql));

            this.attachParameterToCustomCommand(PODAJ_ID_OSTATNIEGO_DOKUMENTU_WG_TYPU, new SqlParameter("@jstConstID", SqlDbType.UniqueIdentifier));
            this.attachParameterToCustomCommand(PODAJ_ID_OSTATNIEGO_DOKUMENTU_WG_TYPU, new SqlParameter("@rok", SqlDbType.Int));
            this.attachParameterToCustomCommand(PODAJ_ID_OSTATNIEGO_DOKUMENTU_WG_TYPU, new SqlParameter("@dataWejscia", SqlDbType.DateTime));
            this.attachParameterToCustomCommand(PODAJ_ID_OSTATNIEGO_DOKUMENTU_WG_TYPU, new SqlParameter("@pelnaSzczegolowosc", SqlDbType.Bit));
            this.attachParameterToCustomCommand(PODAJ_ID_OSTATNIEGO_DOKUMENTU_WG_TYPU, new SqlParameter("@typ", SqlDbType.UniqueIdentifier));

            // Uses the same newest-first rule as the first query, with three extra conditions. The
            // plan must have type @typ. Its status dictionary entry must have the tested
            // slo_Atrybut bit set. It must have at least one position of type @typPozycji. The
            // join may repeat a plan once per matching position, which TOP 1 makes harmless.
            sql = @"SELECT top 1 pl_ID FROM uch_Plan INNER JOIN uch_Pozycja ON uch_Plan.pl_ID = uch_Pozycja.poz_pl_ID INNER JOIN
		    ad_Slownik atrybutStatusu ON uch_Plan.pl_Status_slo_ID = atrybutStatusu.slo_ID
	        WHERE (atrybutStatusu.slo_Atrybut & 131072) > 0 
            AND pl_jstConstID = @jstConstID	
					AND pl_Rok = @rok 
			AND pl_DataWejscia <= @dataWejscia
					AND pl_Typ_slo_ID = @typ
                    AND pl_PelnaSzczegolowosc = @pelnaSzczegolowosc
            AND poz_Typ_slo_ID = @typPozycji
					ORDER BY pl_DataWejscia DESC , pl_Kolejnosc DESC ";

            this.setCustomCommand(PODAJ_ID_OSTATNIEGO_DOKUMENTU_Z_PLANEM, new SqlCommand(sql));
            this.attachParameterToCustomCommand(PODAJ_ID_OSTATNIEGO_DOKUMENTU_Z_PLANEM, new SqlParameter("@jstConstID", SqlDbType.UniqueIdentifier));
            this.attachParameterToCustomCommand(PODAJ_ID_OSTATNIEGO_DOKUMENTU_Z_PLANEM, new SqlParameter("@rok", SqlDbType.Int));
            this.attachParameterToCustomCommand(PODAJ_ID_OSTATNIEGO_DOKUMENTU_Z_PLANEM, new SqlParameter("@dataWejscia", SqlDbType.DateTime));
            this.attachParameterToCustomCommand(PODAJ_ID_OSTATNIEGO_DOKUMENTU_Z_PLANEM, new SqlParameter("@typ", SqlDbType.UniqueIdentifier));
            this.attachParameterToCustomCommand(PODAJ_ID_OSTATNIEGO_DOKUMENTU_Z_PLANEM, new SqlParameter("@pelnaSzczegolowosc", SqlDbType.Bit));
            this.attachParameterToCustomCommand(PODAJ_ID_OSTATNIEGO_DOKUMENTU_Z_PLANEM, new SqlParameter("@typPozycji", SqlDbType.UniqueIdentifier));

            // Identical to the previous query except that the pl_PelnaSzczegolowosc condition is
            // dropped, so plans at either detail level can match.
            sql = @"SELECT top 1 pl_ID FROM uch_Plan INNER JOIN uch_Pozycja ON uch_Plan.pl_ID = uch_Pozycja.poz_pl_ID INNER JOIN
		    ad_Slownik atrybutStatusu ON uch_Plan.pl_Status_slo_ID = atrybutStatusu.slo_ID
	        WHERE (atrybutStatusu.slo_Atrybut & 131072) > 0 
            AND pl_jstConstID = @jstConstID	
					AND pl_Rok = @rok 
			AND pl_DataWejscia <= @dataWejscia
					AND pl_Typ_slo_ID = @typ
            AND poz_Typ_slo_ID = @typPozycji
					ORDER BY pl_DataWejscia DESC, pl_Kolejnosc DESC";

            this.setCustomCommand(PODAJ_ID_OSTATNIEGO_DOKUMENTU_Z_PLANEM_KAZDY, new SqlCommand(sql));

            this.attachParameterToCustomCommand(PODAJ_ID_OSTATNIEGO_DOKUMENTU_Z_PLANEM_KAZDY, new SqlParameter("@jstConstID", SqlDbType.UniqueIdentifier));
            this.attachParameterToCustomCommand(PODAJ_ID_OSTATNIEGO_DOKUMENTU_Z_PLANEM_KAZDY, new SqlParameter("@rok", SqlDbType.Int));
            this.attachParameterToCustomCommand(PODAJ_ID_OSTATNIEGO_DOKUMENTU_Z_PLANEM_KAZDY, new SqlParameter("@dataWejscia", SqlDbType.DateTime));
            this.attachParameterToCustomCommand(PODAJ_ID_OSTATNIEGO_DOKUMENTU_Z_PLANEM_KAZDY, new SqlParameter("@typ", SqlDbType.UniqueIdentifier));
            this.attachParameterToCustomCommand(PODAJ_ID_OSTATNIEGO_DOKUMENTU_Z_PLANEM_KAZDY, new SqlParameter("@typPozycji", SqlDbType.UniqueIdentifier));
        }

        /// <summary>
        /// Binds the year and unit ID to the extended command named PodajBudzetDlaJst, then reads
        /// that command's table.
        /// </summary>
        public DataTable PodajBudzetDlaJst(int rok, Guid jstConstId)
        {
            this.attachParameterToExtendedCommand("PodajBudzetDlaJst", "@rok", rok);
            this.attachParameterToExtendedCommand("PodajBudzetDlaJst", "@jstConstID", jstConstId);

            return GetExtendedTable("PodajBudzetDlaJst");
        }

        public System.Data.DataTable PodajListeBudzetow(object Rok)
        {
            // A null Rok becomes DBNull.Value because ADO.NET sends SQL NULL for DBNull but does
            // not send a parameter whose Value is null.
            if (Rok == null)
            {
                this.attachParameterToExtendedCommand("defaultExtendedAdapter", "@bud_rok", System.DBNull.Value);
            }
            else
            {
                this.attachParameterToExtendedCommand("defaultExtendedAdapter", "@bud_rok", Rok);
            }

            return GetExtendedTable();
        }

        /// <summary>
        /// Odswieżenie tabeli wynikowej obiektem, którego kryteria rozszerzonego commanda.
        /// </summary>
        /// <param name="dt">Tabela</param>
        public void OdswiezListeBudzetow(System.Data.DataTable dt, object Rok)
        {
            // Uses the same null-to-DBNull mapping as PodajListeBudzetow, then refills dt in place
            // instead of returning a new table.
            if (Rok == null)
            {
                this.attachParameterToExtendedCommand("defaultExtendedAdapter", "@bud_rok", System.DBNull.Value);
            }
            else
            {
                this.attachParameterToExtendedCommand("defaultExtendedAdapter", "@bud_rok", Rok);
            }
            this.RefillExtendedTable(dt);
        }

        /// <summary>
        /// Tworzy zawartość obiektu DataAdapter
        /// </summary>
        /// <returns>Wypełniony System.Data.DataTable</returns>
        public override System.Data.DataTable GetExtendedTable()
        {
            // Adds nothing to the base behaviour; PodajListeBudzetow reaches the default extended
            // adapter through this method.
            return base.GetExtendedTable();
        }
        /// <summary>
        /// Runs PODAJ_ID_OSTATNIEGO_DOKUMENTU and returns the scalar untyped, so callers cast it to
        /// the plan ID themselves.
        /// </summary>
        public object PodajIdOstatniegoDokumentu(Guid jstConstID, int rok, DateTime dataWejscia, bool pelnaSzczegolowosc)
        {
            SimpleParameterCollection parameters = new SimpleParameterCollection();

            parameters.Add("rok", rok);
            parameters.Add("dataWejscia", dataWejscia);
            parameters.Add("pelnaSzczegolowosc", pelnaSzczegolowosc);
            parameters.Add("jstConstID", jstConstID);

            return base.executeScalar(PODAJ_ID_OSTATNIEGO_DOKUMENTU, parameters);

        }
        /// <summary>
        /// This overload adds typ, which routes the lookup to uch_IDPlanuBudzetu instead of the
        /// inline TOP 1 query.
        /// </summary>
        public object PodajIdOstatniegoDokumentu(Guid jstConstID, Guid typ, int rok, DateTime dataWejscia, bool pelnaSzczegolowosc)
        {
            SimpleParameterCollection parameters = new SimpleParameterCollection();

            parameters.Add("rok", rok);
            parameters.Add("dataWejscia", dataWejscia);
            parameters.Add("pelnaSzczegolowosc", pelnaSzczegolowosc);
            parameters.Add("jstConstID", jstConstID);
            parameters.Add("typ", typ);
            return base.executeScalar(PODAJ_ID_OSTATNIEGO_DOKUMENTU_WG_TYPU, parameters);

        }

        /// <summary>
        /// Requires a plan of type typ that contains a position of type typPozycji and has a
        /// matching pelnaSzczegolowosc.
        /// </summary>
        public object PodajIDDokumentuZPlanem(Guid jstConstID, Guid typ, int rok, DateTime dataWejscia, bool pelnaSzczegolowosc, Guid typPozycji)
        {
            SimpleParameterCollection parameters = new SimpleParameterCollection();

            parameters.Add("jstConstID", jstConstID);
            parameters.Add("typ", typ);
            parameters.Add("rok", rok);
            parameters.Add("dataWejscia", dataWejscia);
            parameters.Add("pelnaSzczegolowosc", pelnaSzczegolowosc);
            parameters.Add("typPozycji", typPozycji);

            return base.executeScalar(PODAJ_ID_OSTATNIEGO_DOKUMENTU_Z_PLANEM, parameters);
        }

        /// <summary>
        /// Works like PodajIDDokumentuZPlanem but takes no pelnaSzczegolowosc argument, so the
        /// detail level is not filtered.
        /// </summary>
        public object PodajIDDokumentuZPlanemKazdy(Guid jstConstID, Guid typ, int rok, DateTime dataWejscia, Guid typPozycji)
        {
            SimpleParameterCollection parameters = new SimpleParameterCollection();

            parameters.Add("jstConstID", jstConstID);
            parameters.Add("typ", typ);
            parameters.Add("rok", rok);
            parameters.Add("dataWejscia", dataWejscia);
            parameters.Add("typPozycji", typPozycji);

            return base.executeScalar(PODAJ_ID_OSTATNIEGO_DOKUMENTU_Z_PLANEM_KAZDY, parameters);
        }
    }

}
