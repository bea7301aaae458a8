using System;
using System.Text;
using System.Data;
using System.Xml;
using DBWrapper.Komunikacja;
using System.IO;

namespace Model.Common
{
	/// <summary>
	/// Stores the signature-check results of one message as XML with a schema in kpod_Opis.
	/// </summary>
	public class PodpisInfo : Element
	{
		private DataTable _podpisyOpis;

		private DBListaCertyfikatow _dbWrapper;

		/// <summary>
		/// Pobiera i ustawia info o podpisach
		/// </summary>
		public System.Data.DataTable OpisPodpisow
		{
			get
			{
				// Parsed once and then cached; later changes to the row are not read again.
				if (_podpisyOpis == null)
				{
					if (Row["kpod_Opis"] == DBNull.Value)
						return null;

					StringReader strReader = new StringReader((string)Row["kpod_Opis"]);

					XmlReaderSettings settings = new XmlReaderSettings();
					// DTDs and external resolution are turned off when the stored XML is parsed.
					settings.DtdProcessing = DtdProcessing.Prohibit;
					settings.XmlResolver = null;

					DataSet ds = new DataSet("Opis");
					using (XmlReader xmlReader = XmlReader.Create(strReader, settings))
					{
						ds.ReadXml(xmlReader, XmlReadMode.ReadSchema);
					}
					_podpisyOpis = ds.Tables[0];
                    // The table is removed from the temporary DataSet so it can be placed in
                    // another DataSet later.
                    ds.Tables.Clear();
				}

				return _podpisyOpis;
			}
			set
			{
				_podpisyOpis = value;

				DataSet ds = new DataSet("Opis");
				// Adding a table that already belongs to another DataSet throws, which is why
				// tables are removed after use.
				ds.Tables.Add(value);

				StringBuilder sb = new StringBuilder();
				StringWriter sw = new StringWriter(sb);

				ds.WriteXml(sw, XmlWriteMode.WriteSchema);

				Row["kpod_Opis"] = sb.ToString();

                ds.Tables.Clear();
			}

		}

		public object DataOstatniejWeryfikacji
		{
			get
			{
				return Row["kpod_DataOstWer"];
			}
			set
			{
				Row["kpod_DataOstWer"] = value;

			}
		}

		public PodpisInfo(Guid idWiadomosci)
		{
			_dbWrapper = new DBListaCertyfikatow();
			// The message ID is also used as this element's ID.
			Row = _dbWrapper.PobierzPodpis(idWiadomosci);
			ID = idWiadomosci;
		}

		#region metody zarządzania podpisami

		/// <summary>
		/// metoda umożkiwająca wypełnienie obiektów reprezentujących podpisy
		/// </summary>
		public void Wypelnij(DataTable podpisyOpis, DateTime dataWeryfikacji)
		{
			this.OpisPodpisow = podpisyOpis;
			this.DataOstatniejWeryfikacji = dataWeryfikacji;
		}

		/// <summary>
		/// metoda pozwalająca zapisać informacje na temat weryfikacji podpisu do bazy danych
		/// </summary>
		public void ZapamietajInformacje()
		{
			// Saves only the row; Wypelnij must run first so that the XML and the date are up to
			// date.
			_dbWrapper.ZapiszPodpis(this.Row);
		}


		public int Ilosc
		{
			get
			{
				// Counts only the cached table; it is zero until OpisPodpisow has been read or
				// set.
				return _podpisyOpis == null ? 0 : _podpisyOpis.Rows.Count;
			}
		}

		public Podpis this[int index]
		{
			get
			{
				// Expects a bool array in the Weryfikacja column; another type gives a Podpis
				// whose checks throw.
				return new Podpis(_podpisyOpis.Rows[index]["Weryfikacja"] as bool[]);
			}
		}

		public DataTable OpisyPodpisow
		{
			get
			{
				return _podpisyOpis;
			}
		}

		#endregion

		#region podklasa reprezentująca jeden podpis

		public class Podpis
		{
			/// <summary>
			/// Order of the flags: cryptographic check, validity dates, trusted issuer, qualified
			/// certificate.
			/// </summary>
			private bool[] _wlasciwosci;

			public Podpis()
			{ }

			public Podpis(bool[] wlasciwosci)
			{
				_wlasciwosci = wlasciwosci;
			}

			#region wlasności

			/// <summary>
			/// sprawdza czy podpis jest poprawny kryptograficznie
			/// </summary>
			public bool WaznyKryptograficznie
			{
				get
				{
					return _wlasciwosci[0];
				}
			}

			/// <summary>
			/// Sprawdza czy format certyfikatu jest prawidłowy i czy data wystawienia jest poprawna
			/// </summary>
			public bool CertyfikatWaznyCzasowo
			{
				get
				{
					return _wlasciwosci[1];
				}
			}

			/// <summary>
			/// sprawdza czy podpis pochodzi od jednego z certyfikowanych podmiotów
			/// </summary>
			public bool ZaufanyCertyfikat
			{
				get
				{
					return _wlasciwosci[2];
				}
			}

			/// <summary>
			/// sprawdza czy podpis jest kwalifikowany
			/// </summary>
			public bool CertyfikatKwalifikowany
			{
				get
				{
					return _wlasciwosci[3];
				}
			}
			#endregion
		}

		#endregion
	}
}
