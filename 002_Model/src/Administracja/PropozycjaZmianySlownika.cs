/*
 * Represents a proposal to correct a dictionary entry, which the user fills in and sends as a
 * system communication package. The user picks a dictionary and a corrective action from two
 * dictionary views, then types a symbol and optional current value, corrected value and remarks.
 * WeryfikujDane checks the required fields, and PrzygotujDoWyslania wraps the object in a package.
 * PobierzXml and WczytajZXml carry the fields through XML.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Data;

using Model.Common;
using Model.Komunikacja;

namespace Model.Administracja
{
	public class PropozycjaZmianySlownika : Element, ISkladnikPaczkiKom
	{
		#region fields

		DataView _sloSlowniki;
		
		/// <summary>
		/// Holds the Guid of the chosen dictionary; PobierzXml and PobierzNazwe cast it to Guid, so
		/// any other value here makes that cast fail.
		/// </summary>
		object _slownik;
		string _symbol = string.Empty;
		object _czynnosc;
		DataView _sloCzynnosc;
		string _wartoscBiezaca = string.Empty;
		string _wartoscPoprawiona = string.Empty;
		string _uwagi = string.Empty;

		bool _zbudowanyZXmlWSkrzynce;

		#endregion

		#region ctor

		public PropozycjaZmianySlownika()
		{
			// Both views come from the dictionary helper and feed the action picker and the
			// dictionary picker.
			_sloCzynnosc = SlownikHelper.GetInstance().PodajSlownik(SlownikHelper.Kod.czynnosciKorygujace);
			_sloSlowniki = SlownikHelper.GetInstance().PodajSlownik(SlownikHelper.Kod.slownikiDoKorekty);
		}

		#endregion

		#region methods

		public PaczkaKomunikacyjna PrzygotujDoWyslania()
		{
			// Returns null instead of a package when validation fails; ErrorList then holds the
			// reasons.
			if (!WeryfikujDane())
			{
				return null;
			}

			PaczkaKomunikacyjna paczka = new PaczkaKomunikacyjna(
				"Paczka systemowa", 
				false, 
				false, 
				true);

			// The only recipient is resolved from the recipient-type dictionary entry with a fixed
			// code.
			paczka.DodajOdbiorce(KsiazkaAdresowaHelper.PodajGuidOdbiorcy(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOdbiorcow, "DFST MF")));

			paczka.Opis = "Propozycja zmiany słownika";

			paczka.DodajSkladnik(this);
			return paczka;
		}

		public override bool WeryfikujDane()
		{
			ErrorList.Clear();

			if (Slownik == null)
			{ 
				ErrorList.Add(new Error("Wybierz słownik", "Slownik"));
			}
			if (Czynnosc == null)
			{ 
				ErrorList.Add(new Error("Wybierz czynność", "Czynnosc"));
			}
			// Only an exactly empty string fails this check; a symbol made of spaces passes.
			if (Symbol == string.Empty)
			{ 
				ErrorList.Add(new Error("Wprowadź symbol pozycji", "Symbol"));
			}
			
			if (ErrorList.Count > 0)
				return false;
			
			return true;
		}

		#endregion

		#region properties

		public DataView SloSlowniki
		{
			get { return _sloSlowniki; }
		}

		public DataView SloCzynnosc
		{
			get { return _sloCzynnosc; }
		}

		public object Slownik
		{
			get { return _slownik; }
			set
			{ 
				// Setting a field clears its pending validation error, so the error message goes
				// away as soon as the user changes that field.
				ErrorList.ClearErrorForProperty("Slownik");
				_slownik = value; 
			}
		}

		public string Symbol
		{
			get { return _symbol; }
			set
			{
				ErrorList.ClearErrorForProperty("Symbol");
				_symbol = value;
			}
		}

		public object Czynnosc
		{
			get { return _czynnosc; }
			set
			{ 
				ErrorList.ClearErrorForProperty("Czynnosc");
				_czynnosc = value; 
			}
		}

		public string WartoscBiezaca
		{
			get { return _wartoscBiezaca; }
			set { _wartoscBiezaca = value; }
		}

		public string WartoscPoprawiona
		{
			get { return _wartoscPoprawiona; }
			set { _wartoscPoprawiona = value; }
		}

		public string Uwagi
		{
			get { return _uwagi; }
			set { _uwagi = value; }
		}

		#endregion

		#region ISkladnikPaczkiKom Members

		public void PobierzXml(XmlWriter xml)
		{
			// Both the readable name and the Guid code are written for the dictionary and the
			// action, but WczytajZXml reads back only the Kod elements.
			xml.WriteElementString("Slownik", SlownikHelper.GetInstance().PodajPozycjeSlownika(((Guid)Slownik)).Nazwa);
			xml.WriteElementString("SlownikKod", Slownik.ToString());
			
			xml.WriteElementString("Czynnosc", SlownikHelper.GetInstance().PodajPozycjeSlownika(((Guid)Czynnosc)).Nazwa);
			xml.WriteElementString("CzynnoscKod", Czynnosc.ToString());
			
			xml.WriteElementString("Symbol", Symbol);
			xml.WriteElementString("WartoscBiezaca", WartoscBiezaca);
			xml.WriteElementString("WartoscPoprawiona", WartoscPoprawiona);
			xml.WriteElementString("Uwagi", Uwagi);
		}

		public void WczytajZXml(XmlReader xml, int WersjaSkladnika)
		{
			// Reads to the end of the stream and matches element names exactly, so the name-only
			// Slownik and Czynnosc elements are skipped. Assigning through the properties also
			// clears any errors on those fields.
			while (xml.Read())
			{
				if (xml.NodeType == XmlNodeType.Element)
				{
					if (xml.Name == "CzynnoscKod")
					{ 
						this.Czynnosc = new Guid(xml.ReadString());
					}
					if (xml.Name == "SlownikKod")
					{
						this.Slownik = new Guid(xml.ReadString());
					}
					if (xml.Name == "Symbol")
					{
						this.Symbol = xml.ReadString();
					}
					if (xml.Name == "WartoscBiezaca")
					{
						this.WartoscBiezaca = xml.ReadString();
					}
					if (xml.Name == "WartoscPoprawiona")
					{
						this.WartoscPoprawiona = xml.ReadString();
					}
					if (xml.Name == "Uwagi")
					{
						this.Uwagi = xml.ReadString();
					}
				}
			}
		}

		public string PobierzNazwe()
		{
			return "Propozycja zmiany słownika: " + SlownikHelper.GetInstance().PodajPozycjeSlownika(((Guid)Slownik)).Nazwa; 
		}

		public string PobierzNazweKlasy()
		{
			return ToString();
		}

		public object Przetworz(PrzetworzInfo info)
		{
			return null;
		}

		public int PobierzWersje()
		{
			return 0;
		}
		 
		public bool ZbudowanyZXmlWSkrzynce
		{
			get { return _zbudowanyZXmlWSkrzynce; }
			set { _zbudowanyZXmlWSkrzynce = value; }
		}

		public bool DostepnyPodglad
		{
			get { return true; }
		}

		#endregion
	}
}
