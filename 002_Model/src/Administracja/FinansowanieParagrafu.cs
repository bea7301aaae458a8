/*
 * Wraps one DataRow of the paragraph financing dictionary and exposes its columns as typed
 * properties, with DBFinansowanieParagrafu doing the database work. Records that share a ConstID
 * are versions of one entry, ordered by Wersja. Saving runs WeryfikujDane first and then the base
 * save inside a wrapper transaction. The date checks query those earlier versions through EF.
 * Rozporzadzenia and GrupyParagrafowHierarchicznie are loaded on first read and then kept for the
 * object's lifetime.
 */
using Model.Common;
using System;
using System.Data;
using System.Linq;

namespace Model.Administracja
{
	public class FinansowanieParagrafu : AbstractSlownik
	{
		public FinansowanieParagrafu(Guid id) : base(id, new DBWrapper.Administracja.DBFinansowanieParagrafu()) { }

		/// <summary>
		/// Builds the object from an already loaded row without querying. dbWrapper is set here
		/// because this constructor does not go through the base constructor that takes a wrapper.
		/// </summary>
		public FinansowanieParagrafu(DataRow row)
		{
			dbWrapper = new DBWrapper.Administracja.DBFinansowanieParagrafu();
			Row = row;
		}

		#region Pola Pochodne

		/// <summary>
		/// The two type Guids are looked up on every read. Any other TypSlownikaID, including
		/// DBNull, makes Guid.Equals return false, so the getter throws.
		/// </summary>
		protected override string Kod
		{
			get
			{
				if (GuidTypuDochodowego.Equals(TypSlownikaID))
				{
					return "CzwartaCyfraDochodow";
				}
				else if (GuidTypuWydatkowego.Equals(TypSlownikaID))
				{
					return "CzwartaCyfraWydatkow";
				}
				else
				{
					throw new ArgumentOutOfRangeException();
				}
			}
		}

		public override Guid ConstID
		{
			get { return (Guid)Row[DBWrapper.NameFactory.ad_FinansowanieParagrafu.ConstID]; }
			set { Row[DBWrapper.NameFactory.ad_FinansowanieParagrafu.ConstID] = value; }
		}

		public override string Symbol
		{
			// ToString turns a DBNull into an empty string, which WeryfikujDane then reports as
			// the wrong length.
			get { return Row[DBWrapper.NameFactory.ad_FinansowanieParagrafu.Symbol].ToString(); }
			set { Row[DBWrapper.NameFactory.ad_FinansowanieParagrafu.Symbol] = value; }
		}

		public override string Tekst
		{
			get { return (string)Row[DBWrapper.NameFactory.ad_FinansowanieParagrafu.Tekst]; }
			set { Row[DBWrapper.NameFactory.ad_FinansowanieParagrafu.Tekst] = value; }
		}

		public override object Uwagi
		{
			get { return Row[DBWrapper.NameFactory.ad_FinansowanieParagrafu.Uwagi]; }
			set { Row[DBWrapper.NameFactory.ad_FinansowanieParagrafu.Uwagi] = value; }
		}

		protected override AbstractSlownik PodajSlownikODanymSymbolu(Guid rozporzadzenieID, string symbol)
		{
			return PodajParagrafODanymSymbolu(rozporzadzenieID, symbol);
		}

		/// <summary>
		/// Only the first matching row is used, and null comes back when the table is null or has
		/// no rows.
		/// </summary>
		public static FinansowanieParagrafu PodajParagrafODanymSymbolu(Guid rozporzadzenieID, string symbol)
		{
			var wrapper = new DBWrapper.Administracja.DBFinansowanieParagrafu();
			var table = wrapper.PodajParagraf(rozporzadzenieID, symbol);
			if (table != null && table.Rows.Count > 0)
			{
				return new FinansowanieParagrafu(table.Rows[0]);
			}
			return null;
		}

		public override int Wersja
		{
			get { return (int)Row[DBWrapper.NameFactory.ad_FinansowanieParagrafu.Wersja]; }
			set { Row[DBWrapper.NameFactory.ad_FinansowanieParagrafu.Wersja] = value; }
		}

		protected override string NazwaObiektu
		{
			get { return "Finansowanie Paragrafu"; }
		}

		public override DateTime DataOd
		{
			get { return (DateTime)Row[DBWrapper.NameFactory.ad_FinansowanieParagrafu.DataOd]; }
			set { Row[DBWrapper.NameFactory.ad_FinansowanieParagrafu.DataOd] = value; }
		}

		public override object DataDo
		{
			get { return Row[DBWrapper.NameFactory.ad_FinansowanieParagrafu.DataDo]; }
			set { Row[DBWrapper.NameFactory.ad_FinansowanieParagrafu.DataDo] = value; }
		}

		public override long Atrybut
		{
			get { return (long)Row[DBWrapper.NameFactory.ad_FinansowanieParagrafu.Atrybut]; }
			set { Row[DBWrapper.NameFactory.ad_FinansowanieParagrafu.Atrybut] = value; }
		}

		public override long WystepujeWTypieJednostki
		{
			get { return (long)Row[DBWrapper.NameFactory.ad_FinansowanieParagrafu.WystepujeWTypieJednostki]; }
			set { Row[DBWrapper.NameFactory.ad_FinansowanieParagrafu.WystepujeWTypieJednostki] = value; }
		}

		public override object RozporzadzenieID
		{
			get { return Row[DBWrapper.NameFactory.ad_FinansowanieParagrafu.Rozp_ID]; }
			set
			{
				Row[DBWrapper.NameFactory.ad_FinansowanieParagrafu.Rozp_ID] = value;
			}
		}

		private DataView _rozporzadzenia;
		/// <summary>
		/// Built once: regulations whose DataWejscia is later than RozporzadzeniaNowszeOd, sorted
		/// by DziennikUstaw. For a new object, approved regulations are also filtered out. IsNew is
		/// read only on that first call, so the cached view does not change after the object is
		/// saved.
		/// </summary>
		public override DataView Rozporzadzenia
		{
			get
			{
				if (_rozporzadzenia == null)
				{
					var repo = new ListaRozporzadzen();
					var view = repo.Tabela.DefaultView;
					view.RowFilter = DBWrapper.NameFactory.ad_Rozporzadzenie.DataWejscia + " > '" + RozporzadzeniaNowszeOd + "'";
					if (IsNew)
					{
						view.RowFilter += " AND NOT " + DBWrapper.NameFactory.ad_Rozporzadzenie.Status_slo_ID + "='" + Rozporzadzenie.GuidStatusuZatwierdzonego + "'";
					}
					view.Sort = DBWrapper.NameFactory.ad_Rozporzadzenie.DziennikUstaw;
					_rozporzadzenia = view;
					// The view is taken before Close, and the cached view is what later reads
					// return.
					repo.Close();
				}
				return _rozporzadzenia;
			}
		}

		public object TypSlownikaID
		{
			get { return Row[DBWrapper.NameFactory.ad_FinansowanieParagrafu.Typ_slo_ID]; }
			set { Row[DBWrapper.NameFactory.ad_FinansowanieParagrafu.Typ_slo_ID] = value; }
		}

		protected override void UstawWartosciDomyslne()
		{
			// A first version gets a ConstID equal to its own ID, and later versions reuse that
			// ConstID. DataDo, RozporzadzenieID and TypSlownikaID are left as they are, so
			// validation reports them until they are set.
			Row[DBWrapper.NameFactory.ad_FinansowanieParagrafu.ConstID] = Row[DBWrapper.NameFactory.ad_FinansowanieParagrafu.ID];
			Row[DBWrapper.NameFactory.ad_FinansowanieParagrafu.DataOd] = DateTime.Today;
			Row[DBWrapper.NameFactory.ad_FinansowanieParagrafu.Symbol] = "";
			Row[DBWrapper.NameFactory.ad_FinansowanieParagrafu.Tekst] = "";
			Row[DBWrapper.NameFactory.ad_FinansowanieParagrafu.Uwagi] = "";
			Row[DBWrapper.NameFactory.ad_FinansowanieParagrafu.Wersja] = 0;
			Row[DBWrapper.NameFactory.ad_FinansowanieParagrafu.Atrybut] = 0;
			Row[DBWrapper.NameFactory.ad_FinansowanieParagrafu.WystepujeWTypieJednostki] = 0;
			Row[DBWrapper.NameFactory.ad_FinansowanieParagrafu.WartoscBitowa] = 0;
		}

		public override long WartoscBitowa
		{
			get { return (long)Row[DBWrapper.NameFactory.ad_FinansowanieParagrafu.WartoscBitowa]; }
			set { Row[DBWrapper.NameFactory.ad_FinansowanieParagrafu.WartoscBitowa] = value; }
		}

		private DataTable _grupyParagrafowhierarchicznie;
		/// <summary>
		/// Assigning null clears the cache, so the next read queries the groups again for the
		/// current ID.
		/// </summary>
		public DataTable GrupyParagrafowHierarchicznie
		{
			get {
				if (_grupyParagrafowhierarchicznie == null)
				{
					_grupyParagrafowhierarchicznie = new DBWrapper.Administracja.DBGrupaParagrafow().PodajGrupyParagrafowDanegoParagrafuHierarchicznie(ID);
				} 
				return _grupyParagrafowhierarchicznie; 
			}
			set { _grupyParagrafowhierarchicznie = value; }
		}

		#endregion

		/// <summary>
		/// The event is static, so handlers see changes from every instance, with the instance
		/// passed as sender.
		/// </summary>
		public static event DomainObjectChangedEventHandler DomainObjectChanged;

		public override void OnDatabaseChanged(DomainObjectChangedEventArgs dbargs)
		{
			if (DomainObjectChanged != null) DomainObjectChanged(this, dbargs);
		}

		/// <summary>
		/// Returns false without opening a transaction when validation fails. Any exception from
		/// the base save rolls the transaction back and is turned into false.
		/// </summary>
		protected override bool ZapiszDoBazy()
		{
			if (WeryfikujDane() == true)
			{
				var wrapper = (DBWrapper.Administracja.DBFinansowanieParagrafu)dbWrapper;
				try
				{
					wrapper.RozpocznijTranzakcje();
					base.ZapiszDoBazy();
					wrapper.ZatwierdzTranzakcje();
				}
				catch (Exception)
				{
					wrapper.AnulujTranzakcje();
					return false;
				}
				return true;
			}
			else
			{
				return false;	
			}
		}

		/// <summary>
		/// Every rule is checked, so ErrorList collects all problems at once. Example: Symbol "12"
		/// fails the length rule, "a" fails the digit rule, and "7" passes both.
		/// </summary>
		public override bool WeryfikujDane()
		{
			ErrorList.Clear();
			if (Symbol.Length != 1)
			{
				ErrorList.Add(new Error("Symbol powinien mieć 1 znak", "Symbol"));
			}
			if (Symbol.Length==1 && !char.IsDigit(Symbol, 0))
			{
				ErrorList.Add(new Error("Symbol powinien być cyfrą", "Symbol"));
			}
			// Example: an earlier version covers day 1 to day 10 and DataOd is day 5, so the error
			// quotes the latest DataDo among earlier versions.
			if (!DBNull.Value.Equals(DataOd) && DataJuzJestWeWczesniejszejWersji())
			{
				var najpozniejszaData = DajMaxDataZWczesniejszejWersji();
				ErrorList.Add(new Error("'Data od' nie może być mniejsza od maksymalnej daty z wcześniejszej wersji tego symbolu tj. " + najpozniejszaData.ToString("dd.MM.yyyy").Substring(0, 10), "DataOd"));
			}
			// The comparison is strict, so a DataDo equal to DataOd passes.
			if (!DBNull.Value.Equals(DataDo) && (DataOd > (DateTime)DataDo))
			{
				ErrorList.Add(new Error("Data do musi być większa od daty od", "DataDo"));
			}
			// Guid.Empty.Equals matches only a boxed empty Guid, so DBNull needs its own test.
			if (Guid.Empty.Equals(RozporzadzenieID) || DBNull.Value.Equals(RozporzadzenieID))
			{
				ErrorList.Add(new Error("Nie wybrano rozporządzenia", "RozporzadzenieID"));
			}
			if (DBNull.Value.Equals(TypSlownikaID) || TypSlownikaID==null)
			{
				ErrorList.Add(new Error("Nie wybrano typu", "TypSlownikaID"));
			}
			return ErrorList.Count==0;
		}

		/// <summary>
		/// The item codes here match the strings that Kod returns, which ties each type to its
		/// dictionary code.
		/// </summary>
		public static Guid GuidTypuWydatkowego
		{
			get { return SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyFinansowanParagrafow, "CzwartaCyfraWydatkow"); }
		}


		public static Guid GuidTypuDochodowego
		{
			get { return SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyFinansowanParagrafow, "CzwartaCyfraDochodow"); }
		}

		/// <summary>
		/// A version with an open DataDo can always get a successor. A closed one qualifies only
		/// when it has the highest Wersja for its ConstID.
		/// </summary>
		public override bool CzyMoznaDodacNowaWersje()
		{
			using (var entity = new EF.Entities(EF.Entities.ConnectionString))
			{
				if (DataDo == DBNull.Value)
				{
					return true;
				}
				return entity.FinansowaniaParagrafu.Where(f => f.ConstID == ConstID).OrderByDescending(f=>f.Wersja).FirstOrDefault()?.ID == ID;
			}
		}

		/// <summary>
		/// Compares DataOd with each version of lower Wersja, inclusive at both ends. For an
		/// earlier version with a null DataDo, the lifted comparison is false, so an open ended
		/// earlier version never counts as a clash.
		/// </summary>
		public bool DataJuzJestWeWczesniejszejWersji()
		{
			using (var entity = new EF.Entities(EF.Entities.ConnectionString))
			{
				var data = DataOd as DateTime?;
				if (data == null) return false;
				foreach (var paragraf in entity.FinansowaniaParagrafu.Where(f => f.ConstID == ConstID && f.Wersja < Wersja))
				{
					if(data>=paragraf.DataOd && data <= paragraf.DataDo) return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Returns the latest DataDo among earlier versions, skipping nulls. When none has a
		/// DataDo, it returns the early date it starts from.
		/// </summary>
		public DateTime DajMaxDataZWczesniejszejWersji()
		{
			var data = new DateTime(1800,1,1,0,0,0);
			using (var entity = new EF.Entities(EF.Entities.ConnectionString))
			{
				foreach (var paragraf in entity.FinansowaniaParagrafu.Where(f => f.ConstID == ConstID && f.Wersja < Wersja))
				{
					if (paragraf.DataDo == null) continue;
					if (data < paragraf.DataDo) data = paragraf.DataDo.Value;
				}
			}
			return data;
		}
	}
}
