/*
 * Maps a Dzial dictionary entry onto a data row through DB.DBDzial, with typed properties over its
 * columns, defaults for new rows and validation before saving. Entries are versioned: rows sharing
 * a ConstID form one chain ordered by Wersja. The Entity Framework queries at the end compare a
 * row with the other versions in its chain, to decide whether a new version may be added and
 * whether a start date overlaps an earlier version. The regulations a row may refer to are loaded
 * once into a filtered, sorted view.
 */
using System;
using System.Data;
using System.Linq;
using Model.EF;
using Utils = Model.Common.Utils;
using DB = DBWrapper.Administracja;

namespace Model.Administracja
{
	public class Dzial : AbstractSlownik
	{
		public static event Common.DomainObjectChangedEventHandler DomainObjectChanged;
		private System.Data.DataView _rozporzadzenia;

		public Dzial(Guid id) : base(id, new DB.DBDzial()) { }

		/// <summary>
		/// Wraps an existing row without loading anything; PodajDzialODanymSymbolu uses it to
		/// return a row it has found.
		/// </summary>
		public Dzial(DataRow row)
		{
			dbWrapper = new DB.DBDzial();
			this.Row = row;
		}
		protected override string Kod { get { return "dzialy"; } }

		public override Guid ConstID
		{
			get
			{
				return (Guid)Row[DBWrapper.NameFactory.ad_Dzial.ConstID];
			}
			set
			{
				Row[DBWrapper.NameFactory.ad_Dzial.ConstID] = value;
			}
		}

		public override string Tekst
		{
			get
			{
				return (string)Row[DBWrapper.NameFactory.ad_Dzial.Tekst];
			}
			set
			{
				Row[DBWrapper.NameFactory.ad_Dzial.Tekst] = value;
			}
		}

		public override object Uwagi
		{
			get
			{
				return Row[DBWrapper.NameFactory.ad_Dzial.Uwagi];
			}
			set
			{
				Row[DBWrapper.NameFactory.ad_Dzial.Uwagi] = value;
			}
		}
		public override int Wersja
		{
			get
			{
				return (int)Row[DBWrapper.NameFactory.ad_Dzial.Wersja];
			}
			set
			{
				Row[DBWrapper.NameFactory.ad_Dzial.Wersja] = value;
			}
		}

		public override DateTime DataOd
		{
			get
			{
				return (DateTime)Row[DBWrapper.NameFactory.ad_Dzial.DataOd];
			}
			set
			{
				Row[DBWrapper.NameFactory.ad_Dzial.DataOd] = value;
			}
		}
		public override object DataDo
		{
			get
			{
				return Row[DBWrapper.NameFactory.ad_Dzial.DataDo];
			}
			set
			{
				Row[DBWrapper.NameFactory.ad_Dzial.DataDo] = value;
			}
		}

		public override object RozporzadzenieID
		{
			get
			{
				return Row[DBWrapper.NameFactory.ad_Dzial.rozp_ID];
			}
			set
			{
				Row[DBWrapper.NameFactory.ad_Dzial.rozp_ID] = value;
			}
		}

		public override DataView Rozporzadzenia
		{
			get
			{
				// Built on first read and then cached, so later changes to IsNew or
				// RozporzadzeniaNowszeOd do not change the filter. Only regulations whose
				// DataWejscia is later than RozporzadzeniaNowszeOd are kept, and for a new entry
				// those with the approved status are also excluded. The view stays usable after
				// the list is closed.
				if (_rozporzadzenia == null)
				{
					ListaRozporzadzen listaRozporzadzen = new ListaRozporzadzen();
					DataView dataView = listaRozporzadzen.Tabela.DefaultView;
					dataView.RowFilter = DBWrapper.NameFactory.ad_Rozporzadzenie.DataWejscia + " > '" + RozporzadzeniaNowszeOd + "'";
					if (IsNew)
					{
						dataView.RowFilter += " AND NOT " + DBWrapper.NameFactory.ad_Rozporzadzenie.Status_slo_ID + "='" + Rozporzadzenie.GuidStatusuZatwierdzonego + "'";
					}
					dataView.Sort = DBWrapper.NameFactory.ad_Rozporzadzenie.DziennikUstaw;
					_rozporzadzenia = dataView;
					listaRozporzadzen.Close();
				}
				return _rozporzadzenia;
			}
		}

		public override string Symbol
		{
			get
			{
				return (string)Row[DBWrapper.NameFactory.ad_Dzial.Symbol];
			}
			set
			{
				Row[DBWrapper.NameFactory.ad_Dzial.Symbol] = value;
			}
		}
		public override long Atrybut
		{
			get
			{
				return (long)Row[DBWrapper.NameFactory.ad_Dzial.Atrybut];
			}
			set
			{
				Row[DBWrapper.NameFactory.ad_Dzial.Atrybut] = value;
			}
		}
		public override long WystepujeWTypieJednostki
		{
			get
			{
				return (long)Row[DBWrapper.NameFactory.ad_Dzial.WystepujeWTypieJednostki];
			}
			set
			{
				Row[DBWrapper.NameFactory.ad_Dzial.WystepujeWTypieJednostki] = value;
			}
		}

		protected override void UstawWartosciDomyslne()
		{
			Row[DBWrapper.NameFactory.ad_Dzial.DataOd] = DateTime.Today;
			Row[DBWrapper.NameFactory.ad_Dzial.Symbol] = "";
			Row[DBWrapper.NameFactory.ad_Dzial.Tekst] = "";
			Row[DBWrapper.NameFactory.ad_Dzial.Uwagi] = "";
			Row[DBWrapper.NameFactory.ad_Dzial.Wersja] = 0;
			// ConstID is set to the row's own ID, so a new entry starts its own version chain at
			// Wersja 0.
			Row[DBWrapper.NameFactory.ad_Dzial.ConstID] = Row[DBWrapper.NameFactory.ad_Dzial.ID];
			Row[DBWrapper.NameFactory.ad_Dzial.Atrybut] = 0;
			Row[DBWrapper.NameFactory.ad_Dzial.WystepujeWTypieJednostki] = 0;
		}

		public override void OnDatabaseChanged(Common.DomainObjectChangedEventArgs dbargs)
		{
			if (DomainObjectChanged != null) DomainObjectChanged(this, dbargs);
		}

		protected override AbstractSlownik PodajSlownikODanymSymbolu(Guid rozporzadzenieID, string symbol)
		{
			return PodajDzialODanymSymbolu(rozporzadzenieID, symbol);
		}

		public static Dzial PodajDzialODanymSymbolu(Guid rozporzadzenieID, string symbol)
		{
			// Returns the first matching row, or null when the query gives no table or no rows.
			DataTable listaSlownikow = (new DB.DBDzial()).PodajDzial(rozporzadzenieID, symbol);
			if (listaSlownikow != null && listaSlownikow.Rows.Count > 0)
			{
				return new Dzial(listaSlownikow.Rows[0]);
			}

			return null;
		}

		public static string GetFirstDzial()
		{
			// Returns the Symbol of the first Dzialy entity the query yields, with no ordering
			// applied, or an empty string when there are none.
			using (var entities = new Entities(EF.Entities.ConnectionString))
			{
				var tekst = entities.Dzialy.FirstOrDefault();
				if (tekst != null)
					return tekst.Symbol;

			}

			return String.Empty;
		}

		protected override string NazwaObiektu
		{
			get { return "Dział"; }
		}

		/// <summary>
		/// Errors are gathered in ErrorList, and true is returned only when there are none.
		/// </summary>
		public override bool WeryfikujDane()
		{

			ErrorList.Clear();
			Guid referencja = Guid.Empty;
			if (referencja.Equals(RozporzadzenieID) || DBNull.Value.Equals(RozporzadzenieID))
			{
				ErrorList.Add(new Common.Error("Nie wybrano rozporządzenia", "RozporzadzenieID"));
			}
			// Exactly three characters are required, so both "12" and "1234" fail.
			if (Symbol.Length != 3)
			{
				ErrorList.Add(new Common.Error("Symbol powinien składać się z 3 znaków", "Symbol"));
			}
			// The end date is checked only when it is set, and equal dates pass.
			if (!DBNull.Value.Equals(DataDo) && DataOd > (DateTime)DataDo)
			{
				ErrorList.Add(new Common.Error("Data do musi być większa od daty od", "DataDo"));
			}

			if (!DBNull.Value.Equals(DataOd))
				if (DataJuzJestWeWczesniejszejWersji())
				{
					DateTime maxData = DajMaxDataZWczesniejszejWersji();
					// The date is formatted as dd.MM.yyyy, which is ten characters, so
					// Substring(0, 10) keeps it whole.
					ErrorList.Add(new Common.Error("'Data od' nie może być mniejsza od maksymalnej daty z wcześniejszej wersji tego symbolu tj. " + maxData.ToString("dd.MM.yyyy").Substring(0, 10), "DataOd"));
				}

			return ErrorList.Count == 0;
		}

		/// <summary>
		/// An open-ended row (DataDo is DBNull) may always get a new version. Otherwise only the
		/// highest Wersja among rows with the same ConstID may. With versions 0, 1 and 2 in a chain
		/// and DataDo set, only version 2 returns true.
		/// </summary>
		public override bool CzyMoznaDodacNowaWersje()
		{
			using (var entities = new Entities(EF.Entities.ConnectionString))
			{
				if (DataDo == DBNull.Value)
					return true;

				var ostatnieIdVersji = entities.Dzialy.Where(d => d.ConstID == ConstID).OrderByDescending(d => d.Wersja).FirstOrDefault();
				if (ostatnieIdVersji == null)
					return false;

				if (ostatnieIdVersji.ID == this.ID)
					return true;

				return false;
			}
		}

		/// <summary>
		/// Looks only at earlier versions (same ConstID, lower Wersja) and returns true when this
		/// DataOd falls within one of their ranges, both ends included. For example, an earlier
		/// range from the 1st to the 30th of a month and a DataOd on the 15th gives true. An
		/// earlier version without DataDo never matches, because comparing with a null date is
		/// false.
		/// </summary>
		public bool DataJuzJestWeWczesniejszejWersji()
		{
			bool wynik = false;
			using (var entities = new Entities(EF.Entities.ConnectionString))
			{
				var poprzednieDzialy = entities.Dzialy.Where(pd => pd.ConstID == this.ConstID && pd.Wersja < this.Wersja);

				foreach (var poprzedniDzial in poprzednieDzialy)
				{
					//Jeżeli data ustawianego Działu znajduje się pomiędzy datami z poprzedniej wersji to daty mogą za chodzić na siebie
					if (this.DataOd >= poprzedniDzial.DataOd && this.DataOd <= poprzedniDzial.DataDo)
					{
						wynik = true;
						break;
					}
				}
			}
			return wynik;
		}
		public DateTime DajMaxDataZWczesniejszejWersji()
		{
			// This start value is returned when no earlier version has a DataDo; otherwise the
			// latest DataDo among the earlier versions wins.
			DateTime wynik = new DateTime(1800, 1, 1, 0, 0, 0);
			using (var entities = new Entities(EF.Entities.ConnectionString))
			{
				var poprzedniePomoce = entities.Dzialy.Where(pp => pp.ConstID == this.ConstID && pp.Wersja < this.Wersja);
				foreach (var poprzedniaPomoc in poprzedniePomoce)
				{
					if (poprzedniaPomoc.DataDo != null && wynik < poprzedniaPomoc.DataDo)
					{
						wynik = (DateTime) poprzedniaPomoc.DataDo;
					}
				}
			}
			return wynik;
		}
	}
}
