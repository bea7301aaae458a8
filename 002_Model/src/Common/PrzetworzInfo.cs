/*
 * Read-only holder for a received communication package and what its processing needs: the
 * package, signature info, receive and send times, MD5 string, sender GUID and recovery-mode flag,
 * all set once in the constructor and exposed through getter-only properties.
 */
using System;
using Model.Komunikacja;

namespace Model.Common
{
    /// <summary>
    /// Informacje niezbędne do przetworzenia odebranej paczki komunikacyjnej
    /// </summary>
    public class PrzetworzInfo
    {
        private PaczkaKomunikacyjna _paczka;
        private PodpisInfo _podpisInfo;
        private DateTime _dataOdbioru;
        private DateTime _dataWyslania;
		private Guid _od;
		/// <summary>
		/// Stored exactly as given; nothing here checks or computes it.
		/// </summary>
		private string _md5;
		private bool _trybOdzyskaniaWiadomosci;
        
        /// <summary>
        /// Argument order differs from field order: md5 comes before od, so positional calls must
        /// follow this signature.
        /// </summary>
        public PrzetworzInfo(PaczkaKomunikacyjna paczka, PodpisInfo podpis, DateTime dataOdbioru, DateTime dataWyslania, string md5,Guid od, bool trybOdzyskaniaWiadomosci)
        {
            _paczka = paczka;
            _podpisInfo = podpis;
            _dataOdbioru = dataOdbioru;
            _dataWyslania = dataWyslania;
			_md5 = md5;
			_od = od;
            _trybOdzyskaniaWiadomosci = trybOdzyskaniaWiadomosci;
		}

        public PodpisInfo PodpisInfo
        {
            get
            {
                return _podpisInfo;
            }
        }

        public PaczkaKomunikacyjna Paczka
        {
            get
            {
                return _paczka;
            }
        }

        public DateTime DataOdbioru
        {
            get
            {
                return _dataOdbioru;
            }
        }

        public DateTime DataWyslania
        {
            get
            {
                return _dataWyslania;
            }
        }

		/// <summary>
		/// Sender GUID as passed in by the caller.
		/// </summary>
		public Guid Od
        {
			get
			{
				return _od;
			}
        }

        /// <summary>
        /// Informacja, czy paczka jest przetwarzana w trybie odzyskania wiadomości.
        /// </summary>
		public bool TrybOdzyskaniaWiadomosci
		{
			get
			{
				return _trybOdzyskaniaWiadomosci;
			}
		}

		public string Md5
		{
			get
			{
				return _md5;
			}
		}
    }
}
