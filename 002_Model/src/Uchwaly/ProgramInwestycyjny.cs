using System;
using System.Collections;
using System.Data;

using Model.Administracja;
using Model.Common;
using DBWrapper.Uchwaly;

namespace Model.Uchwaly
{
	/// <summary>
	/// domena programu inwestycyjnego
	/// </summary>
	/// <remarks>
	/// Skrót klasy <see cref="Model.Common.Element"/>
	/// </remarks>
	public class ProgramInwestycyjny : Element
	{
		#region eventy
		
		public static event DomainObjectChangedEventHandler DatabaseChanged;

		#endregion
		
		#region składowe
		private ArrayList typyJednostek;
		#endregion

		#region właściwości

		/// <summary>
		/// Reprezentuje nazwę programu inwestycyjnego
		/// </summary>
		/// <value>wartość typu string</value>
		/// <remarks>
		/// Nie może być pusta
		/// </remarks>
		public string Nazwa
		{
			get { return Row[NameFactory.uch_Program.Nazwa].ToString(); }
			// Editing the name clears its earlier validation error, so a stale message does not
			// stay after the user corrects the value.
			set { Row[NameFactory.uch_Program.Nazwa] = value; ErrorList.ClearErrorForProperty("Nazwa"); }
		}

		/// <summary>
		/// Slownik jednostek dla programów inwestycyjnych 
		/// </summary>
		/// <value>DataView z kolumnami ID i nazwa</value>
		public System.Data.DataView SlownikJednostek
		{
			get
			{
			    // Lists only units whose type is one of the five dictionary types collected in the
			    // constructor. jstSelector keeps the licensed unit off its list: a JST's own programme
			    // gets it as Zadanie.SlownikJednostek does.
			    DataView jednostki = Administracja.jstSelector.GetInstance().PodajZaznaczone(typyJednostek);
			    if (Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JST)
			        jednostki.RowFilter = "(" + jednostki.RowFilter + ") OR (" + Administracja.jstSelector.GetInstance().PodajJednostkeGlowna().RowFilter + ")";
			    return jednostki;
			}
		}

		/// <summary>
		/// id jednostki dla programów inwestycyjnych z slownika jednostek
		/// </summary>
		/// <value>wartość typu guid</value>
		public object JednostkaConstID
		{
			get { return Row[NameFactory.uch_Program.jst_ConstID]; }
			set { Row[NameFactory.uch_Program.jst_ConstID] = value; }
		}

        /// <summary>
        /// id jednostki dla programów inwestycyjnych z słownika jednostek
        /// </summary>
        public object JednostkaID
        {
            get
            {
                return Row[NameFactory.uch_Program.jst_ID];
            }
            set
            {
                Row[NameFactory.uch_Program.jst_ID] = value;
            }
        }

		/// <summary>
		/// Określa ogólny cel programu inwestycyjnego
		/// </summary>
		/// <value>string</value>
		public string Cel
		{
			get { return Row[NameFactory.uch_Program.Cel].ToString(); }
			set { Row[NameFactory.uch_Program.Cel] = value; }
		}

		/// <summary>
		/// Opis programu inwestycyjnego
		/// </summary>
		/// <value>string</value>
		public string Opis
		{
			get { return Row[NameFactory.uch_Program.Opis].ToString(); }
			set { Row[NameFactory.uch_Program.Opis] = value; }
		}

		/// <summary>
		/// Rok budżetowy, w którym rozpocznie się realizacja programu inwestycyjnego
		/// </summary>
		/// <value>int</value>
		/// <remarks>
		/// Nie może być równy null, może przyjąć tę samą wartość co RokDo<br></br>
		/// Powinien być równy lub mniejszy od RokDo<br></br>
		/// </remarks>
		public int RokOd
		{
			get { return Convert.ToInt32(Row[NameFactory.uch_Program.RokOd]); }
			// Both year errors are cleared together, because WeryfikujDane always reports them as
			// a pair.
			set { Row[NameFactory.uch_Program.RokOd] = value; ErrorList.ClearErrorForProperty("RokOd"); ErrorList.ClearErrorForProperty("RokDo"); }
		}

		/// <summary>
		/// Rok budżetowy, w którym zakończy się realizacja programu inwestycyjnego
		/// </summary>
		/// <value>int</value>
		/// <remarks>
		/// Może być równy null, może przyjąć tę samą wartość co RokOd<br></br>
		/// Powinien być równy lub większy od RokOd
		/// </remarks>
		public object RokDo
		{
			get { return Row[NameFactory.uch_Program.RokDo]; }
			set { Row[NameFactory.uch_Program.RokDo] = value; ErrorList.ClearErrorForProperty("RokOd"); ErrorList.ClearErrorForProperty("RokDo"); }
		}

		/// <summary>
		/// Limit programu inwestycyjnego
		/// </summary>
		public object Limit
		{
			get { return Row[NameFactory.uch_Program.Limit]; }
			set 
			{
				try
				{
					// A value that cannot be parsed becomes DBNull; other conversion exceptions,
					// such as overflow or an invalid cast, are not caught and pass to the caller.
					Row[NameFactory.uch_Program.Limit] = Convert.ToDecimal(value);
				}
				catch (FormatException )
				{
					Row[NameFactory.uch_Program.Limit] = DBNull.Value;
				}
			}
		}
		#endregion
		#region konstruktory

		/// <summary>
		/// Nowy obiekt domeny programu inwestycyjnego <see cref="ProgramInwestycyjny"/>.
		/// </summary>
		/// <param name="ID">Guid obiektu domeny</param>
		public ProgramInwestycyjny(System.Guid ID) : base(ID, new DBProgramInwestycyjny())
		{
			// The list must be filled before SlownikJednostek is read below, because that property
			// filters by these types.
			typyJednostek = new ArrayList();
            typyJednostek.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "W"));
            typyJednostek.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "P"));
            typyJednostek.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "G"));
            typyJednostek.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "M"));
            typyJednostek.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "Z"));
			
			if (CzyNowy)
			{
				RokOd = System.DateTime.Now.Year;//domyślny rok jest rok roboczy
				// A unit is chosen automatically only when exactly one unit can be picked.
				if (SlownikJednostek.Count == 1)
				{
					JednostkaConstID = SlownikJednostek[0][NameFactory.ad_Jednostka.ConstID];
				    JednostkaID = SlownikJednostek[0][NameFactory.ad_Jednostka.ID];
				}

			}
		}

		#endregion metody publiczne

		public override bool WeryfikujDane()
		{
			ErrorList.Clear();
			if (Nazwa == string.Empty)
				ErrorList.Add(new Error("Podaj nazwę", "Nazwa"));
			// JednostkaConstID must hold a Guid; DBNull or any value of another type counts as
			// missing.
			if ((JednostkaConstID == DBNull.Value) || (!(JednostkaConstID is System.Guid)))
				ErrorList.Add(new Error("Podaj jednostkę", "JednostkaConstID"));
			// RokDo may be DBNull, meaning there is no end year; only a year earlier than RokOd is
			// an error. Equal years are allowed.
			if ((RokDo != DBNull.Value) && ((System.Convert.ToInt32(RokDo) < this.RokOd)))
			{ 
				ErrorList.Add(new Error("Rok początkowy musi być wcześniejszy niż końcowy", "RokOd"));
				ErrorList.Add(new Error("Rok końcowy musi być późniejszy niż początkowy", "RokDo"));
			}
			// Limit is unboxed as decimal, which matches what the setter stores.
			if ((this.Limit != DBNull.Value) && ((decimal)this.Limit > 999999999))
				ErrorList.Add(new Error("Za duża wartość", "Limit"));
			return (ErrorList.Count == 0);

		}
		/// <summary>
		/// Usuwa dane programu z bazy
		/// </summary>
		public void Usun()
		{
			// The event arguments are built before Delete, while the row can still be read.
			DomainObjectChangedEventArgs dbargs = new DomainObjectChangedEventArgs(ID, DomainObjectChangedEventArgs.ActionType.deleted,this);
			this.Row.Delete();
			this.ZapiszDoBazy();

			OnDatabaseChanged(dbargs);
		}

		public override void OnDatabaseChanged(DomainObjectChangedEventArgs dbargs)
		{
            // The cached classification's investment programs are refreshed before subscribers are
            // told, so handlers see the new list.
            Model.Administracja.Klasyfikacja.GetInstance().OdswiezProgramyInwestycyjne();
			//informowanie subskrybentów events
			if (DatabaseChanged != null)
				DatabaseChanged(this,dbargs);
		}
	}
}
