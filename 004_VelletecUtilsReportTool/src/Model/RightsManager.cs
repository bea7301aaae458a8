using System;
using System.Collections;
using System.Data;

using Velletec.Utils.ReportTool.DbWrapper;
using Velletec.Library.DbWrapper;

namespace Velletec.Utils.ReportTool.Model
{
	/// <summary>
	/// Klasa implementująca uprawnienia
	/// </summary>
	public class RightsManager
	{
		/// <summary>
		/// Stałe globalne
		/// </summary>
		public class GlobalRights
		{
			/// <summary>
			/// Opisuje widoczne prezentacje
			/// </summary>
			public class VisiblePresentation
			{
				/// <summary>
				/// Czy wyświetlać typ prezentacji "Tabela przestawna"
				/// </summary>
				public static bool CanViewTablePresentation = true;
				/// <summary>
				/// Czy wyświetlać typ prezentacji "Sharp Shooter"
				/// </summary>
				public static bool CanViewSharpShooterPresentation = true;
				/// <summary>
				/// Czy wyświetlać typ prezentacji "Sharp Shooter Ver2"
				/// </summary>
				public static bool CanViewSharpShooterPresentation2 = true;
				/// <summary>
				/// Czy wyświetlać typ prezentacji "Plik tekstowy"
				/// </summary>
				public static bool CanViewTXPresentation = true;
				/// <summary>
				/// Czy wyświetlać typ prezentacji "Mapa"
				/// </summary>
				public static bool CanViewMapPresentation = true;
				///<summary>
				/// Czy wyświetlać typ prezentacji "Wykres"
				/// </summary>
				public static bool CanViewChartPresentation = true;
				/// <summary>
				/// Czy wyświetlać typ prezentacji "OLAP"
				/// </summary>
				public static bool CanViewOlapPresentation = true;
				/// <summary>
				/// Czy wyświetlać typ prezentacji "Raport Excel"
				/// </summary>
				public static bool CanViewExcelPresentation = true;
				/// <summary>
				/// Czy wyświetlać typ prezentacji "Plik"
				/// </summary>
				public static bool CanViewFilePresentation = true;
                /// <summary>
                /// Czy wyświetlać typ prezentacji "FastReport"
                /// </summary>
                public static bool CanViewFastReportPresentation = true;
                /// <summary>
                /// Czy wyświetlać typ prezentacji "FastReport X64"
                /// </summary>
                public static bool CanViewFastReportX64Presentation = true;
                /// <summary>
                /// Czy wyświetlać typ prezentacji "FastReport z cache"
                /// </summary>
                public static bool CanViewFastReportWithCachePresentation = true;

            }
			//Uprawnienia do raportów
            /// <summary>
            /// Czy sprawdzać integralność zapisywanego raportu
            /// </summary>
            public static bool CheckSavedReportIntegrity = true;
			/// <summary>
			/// Czy można publikować raporty
			/// </summary>
			public static bool CanPublishReports;
            /// <summary>
            /// Czy można subskrybować raporty
            /// </summary>
            public static bool CanSubscribeReports;
			/// <summary>
			/// Czy można dzielić raporty w RaportoWorni
			/// </summary>
			public static bool CanShareReports;
			/// <summary>
			/// Czy można przeglądać raporty
			/// </summary>
			public static bool CanViewReports;
			/// <summary>
			/// Czy można dodawać raporty
			/// </summary>
			public static bool CanAddReports;
			/// <summary>
			/// Czy można edytować raporty
			/// </summary>
			public static bool CanEditReports;
			/// <summary>
			/// Czy można kasować raporty
			/// </summary>
			public static bool CanDeleteReports;
			//Uprawnienia do grup raportów
			/// <summary>
			/// Czy można dodawać grupy raportów
			/// </summary>
			public static bool CanAddGroups;
			/// <summary>
			/// Czy można edytować grupy raportów
			/// </summary>
			public static bool CanEditGroups;
			/// <summary>
			/// Czy można kasować grupy raportów
			/// </summary>
			public static bool CanDeleteGroups;
			/// <summary>
			/// Czy można przeglądać grupy raportów
			/// </summary>
			public static bool CanViewGroups;
			//Reszta uprawnien
			/// <summary>
			/// Czy można zmieniać wartość flagi IsSystem dla raportu
			/// </summary>
			public static bool CanSetSystemReports;
			/// <summary>
			/// Czy można tworzyć scrypty SQL z bazy
			/// </summary>
			public static bool CanCreateSqlScripts=false;
			/// <summary>
			/// Czy włączony jest tryb debugowania
			/// </summary>
			public static bool DebugMode
			{
				get { return _debugMode; }
				set 
				{
					_debugMode = value;
					CanSetSystemReports = value;
					CanCreateSqlScripts = value;
					CanShowHiddenReports = value;
					CanSetHiddenReports = value;
				}
			}
			private static bool _debugMode = false;
			/// <summary>
			/// Czy można wyświetlać raporty oznaczone jako ukryte
			/// </summary>
			public static bool CanShowHiddenReports=false;
			/// <summary>
			/// Czy można oznaczać raport jako ukryty
			/// </summary>
			public static bool CanSetHiddenReports=false;
		}

		private RightsManager()
		{}

		private static ElementRightsCollection _rightsCollection = new ElementRightsCollection();

		/// <summary>
		/// Zdarzenie żądania uprawnień
		/// </summary>
		public static event RightsChangeRequestEventHandler RightsChangeRequest;
		/// <summary>
		/// Wywoływanie zdarzenia RightsChangeRequest
		/// </summary>
		/// <param name="col">Kolekcja uprawnień</param>
		internal static void OnRightsChangeRequest (ElementRightsCollection col)
		{
			try
			{
			if (RightsChangeRequest!=null)
			{
				RightsChangeRequest(null, new RightsChangeRequestEventArgs(col));
				if (col!=null)
				{
					foreach (ElementRights rights in col)
					{
						if (!_rightsCollection.Contains(rights._elementId))
							_rightsCollection.Add(rights);
						else
							_rightsCollection[rights._elementId]=rights;
					}
				}
			}
			}
			catch (Exception ex)
			{
				throw new Exception("Wywołanie metody obsługującej zdarzenie RightsChangeRequest spowodowało wystąpienie wyjątku",ex);
			}
		}
		/// <summary>
		/// Zdarzenie żądania udostępnienia raportu
		/// </summary>
		public static event ShareReportRequestEventHandler ShareReportRequest;
		/// <summary>
		/// Wywoływanie zdarzenia ShareReportRequest
		/// </summary>
		/// <param name="report">Raport</param>
		internal static void OnShareReportRequest(Report report)
		{
			if (ShareReportRequest!=null)
			{
				ShareReportRequestEventArgs args=new ShareReportRequestEventArgs(report.ReportId,
					report.OwnerId,report.ReportName,ReportEngine.Config.OwnerId);
				ShareReportRequest(null, args);
			}
		}
		/// <summary>
		/// Odświeżenie uprawnień
		/// </summary>
		public static void RefreshAllRights()
		{
			IReportWrapper reportWrapper = (IReportWrapper) WrapperFactory.Instance.GetWrapper ("ReportWrapper", new object[0]);

			// Ustawia raporty ownerID jako domyślne.
			SimpleParameterCollection parameters = new SimpleParameterCollection ();
			parameters.Add ("rp_owner_ID", ReportEngine.Config.OwnerId);
			reportWrapper.ExecuteNonQuery ("SetReportDefaultOwner", parameters);

			// Pobranie raportów
			ElementRightsCollection rightsCollection= new ElementRightsCollection();
			
			// Ustawienie pustej kolekcji.
			_rightsCollection.Clear();

			if(ReportEngine.Config.ReportListBoost)
			{
				// Przypisanie pustej kolekcji.
				OnRightsChangeRequest(rightsCollection);
				return;
			}

			// Pobranie tabeli z raportami.
			DataTable reportTable = reportWrapper.GetExtendedTable ("GetReportRights");
			foreach (DataRow row in reportTable.Rows)
			{
				ReportRights rights=new ReportRights();
				rights.ReportId= new Guid(row["rp_ID"].ToString());
				rights.OwnerId=new Guid(row["rp_owner_ID"].ToString());
				rights.State=(ElementStates) row["rp_state"];
				rights.ServiceType = (ElementServiceTypes)row["rp_servicetype"];
				rights.ReportName=row["rp_name"].ToString();
				rights.Status=ElementStatuses.Existing;
				rightsCollection.Add(rights);
			}

			// Pobranie grup.
			IReportGroupWrapper reportGroupWrapper = (IReportGroupWrapper) WrapperFactory.Instance.GetWrapper ("ReportGroupWrapper", new object[0]);

			// Pobranie tabeli z grupami.
			DataTable reportGroups = reportGroupWrapper.GetExtendedTable("GetReportGroupRights");
			foreach (DataRow row in reportGroups.Rows)
			{
				ReportGroupRights groupRights=new ReportGroupRights();
				groupRights.ReportGroupID = new Guid(row["rg_ID"].ToString());
				groupRights.ReportGroupName=row["rg_name"].ToString();
				groupRights.Status=ElementStatuses.Existing;
				rightsCollection.Add(groupRights);
			}
			OnRightsChangeRequest(rightsCollection);
		}
		/// <summary>
		/// Zwraca uprawnienia dla raportu
		/// </summary>
		/// <param name="ReportId">Identyfikator raportu</param>
		internal static ReportRights GetReportRights(Guid ReportId)
		{
			ReportRights rights=new ReportRights();
			if (_rightsCollection.Contains(ReportId))
				rights=(ReportRights) _rightsCollection[ReportId];
			//Obsługa uprawnień globalnych
			if (!GlobalRights.CanDeleteReports)
				rights.CanDelete=false;
			if (!GlobalRights.CanEditReports)
				rights.CanEdit=false;
			if (!GlobalRights.CanPublishReports)
				rights.CanPublish=false;
			if (!GlobalRights.CanSubscribeReports)
				rights.CanSubscribe=false;
			if (!GlobalRights.CanViewReports)
				rights.CanView=false;
			return rights;
		}
		
		/// <summary>
		/// Zwraca uprawnienia dla grupy raportów
		/// </summary>
		internal static ReportGroupRights GetReportGroupRights(Guid groupId)
		{
			ReportGroupRights rights=new ReportGroupRights();
			if (_rightsCollection.Contains(groupId))
				rights=(ReportGroupRights) _rightsCollection[groupId];
			//Obsługa uprawnień globalnych raportów
			if (!GlobalRights.CanDeleteGroups)
				rights.CanDelete=false;
			if (!GlobalRights.CanEditGroups)
				rights.CanEdit=false;
			if (!GlobalRights.CanViewGroups)
				rights.CanView=false;
			return rights;
		}
		/// <summary>
		/// Ustawia uprawnienia do raportów
		/// </summary>
		/// <param name="reports">Raporty</param>
		/// <param name="status">Status</param>
		internal static void SetReportRights(ArrayList reports, ElementStatuses status)
		{
			ElementRightsCollection col=new ElementRightsCollection();
			foreach (Report r in reports)
			{
				ReportRights rights =
					new ReportRights(r.ReportId, r.ReportName, 
						r.OwnerId, status, r.State, r.ServiceType);
				col.Add(rights);
			}
			OnRightsChangeRequest(col);
		}
		
		internal static void SetReportRights(Report r, ElementStatuses status)
		{
			ArrayList reports = new ArrayList();
			reports.Add(r);
			SetReportRights(reports, status);
		}
	}

	/// <summary>
	/// Klasa argumentów zdarzenia żądania publikowania raportu na serwerze portalowym
	/// </summary>
	public class ShareReportRequestEventArgs:EventArgs
	{
		public ShareReportRequestEventArgs()
		{}
		public ShareReportRequestEventArgs(Guid reportId, Guid reportOwnerId, string reportName, Guid currentUserId)
		{
			ReportId=reportId;
			ReportOwnerId=reportOwnerId;
			ReportName=reportName;
			CurrentUserId=currentUserId;
		}
		public Guid ReportId;
		public Guid ReportOwnerId;
		public string ReportName;
		public Guid CurrentUserId;
	}
}
