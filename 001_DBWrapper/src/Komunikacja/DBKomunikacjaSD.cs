using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Komunikacja
{
	/// <summary>
	/// Klasa reprezentuje klase ze sklasy bazodanowej warstwy DBWrapper.
	/// </summary>
	public class DBKomunikacjaSD : AbstractMSSQLWrapper
	{
        /// <summary>
        /// Konstruktor klasy reprezentującej dostęp do danych po 
        /// aktualizacji sd do wersji 2.0.
        /// </summary>
		public DBKomunikacjaSD()
		{
			if (!isInCache())
			{
                SqlCommand pobierzCzasOstOdbioruSRK = new SqlCommand("select kon_DataOstOdbioru_SRK from kom_Konfiguracja");
                setCustomCommand("PobierzCzasOstOdbioruSRK", pobierzCzasOstOdbioruSRK);

                SqlCommand pobierzCzasOstOdbioruSKB = new SqlCommand("select kon_DataOstOdbioru_SKB from kom_Konfiguracja");
                setCustomCommand("PobierzCzasOstOdbioruSKB", pobierzCzasOstOdbioruSKB);

                SqlCommand pobierzCzasOstOdbioruPW = new SqlCommand("select kon_DataOstOdbioru_PW from kom_Konfiguracja");
                setCustomCommand("PobierzCzasOstOdbioruPW", pobierzCzasOstOdbioruPW);

                // Latest of the three receipt dates; UNION drops nulls only via MAX, so all three
                // null gives null, which the getter turns into the earliest SQL date.
                SqlCommand pobierzCzasOstSynchronizacji = new SqlCommand(@"select max(d) from ( select kon_DataOstOdbioru_PW as d from kom_Konfiguracja
                                                                                                        union
                                                                                                    select kon_DataOstOdbioru_SKB from kom_Konfiguracja
                                                                                                        union
                                                                                                    select kon_DataOstOdbioru_SRK from kom_Konfiguracja) f");
                setCustomCommand("PobierzCzasOstSynchronizacji", pobierzCzasOstSynchronizacji);

                // No WHERE clause: every configuration row is updated, which assumes the table
                // holds a single row.
                SqlCommand ustawOstCzasOdbiorSRK = new SqlCommand("update kom_Konfiguracja set kon_DataOstOdbioru_SRK = @czas");
                ustawOstCzasOdbiorSRK.Parameters.Add("@czas", SqlDbType.DateTime);
                setCustomCommand("UstawOstCzasOdbSRK", ustawOstCzasOdbiorSRK);

                SqlCommand ustawOstCzasOdbiorSKB = new SqlCommand("update kom_Konfiguracja set kon_DataOstOdbioru_SKB = @czas");
                ustawOstCzasOdbiorSKB.Parameters.Add("@czas", SqlDbType.DateTime);
                setCustomCommand("UstawOstCzasOdbSKB", ustawOstCzasOdbiorSKB);

                SqlCommand ustawOstCzasOdbiorPW = new SqlCommand("update kom_Konfiguracja set kon_DataOstOdbioru_PW = @czas");
                ustawOstCzasOdbiorPW.Parameters.Add("@czas", SqlDbType.DateTime);
                setCustomCommand("UstawOstCzasOdbPW", ustawOstCzasOdbiorPW);
			}
		}

        /// <summary>
        /// Pobiera datę ostatniego odbioru w przypadku odbioru uchwał z SRK.
        /// </summary>
        public DateTime PobierzCzasOstOdbioruSRK()
        {
            return PodajCzas("PobierzCzasOstOdbioruSRK");
        }

        /// <summary>
        /// Pobiera datę ostatniego odbioru w przypadku odbioru uchwał ze SKB.
        /// </summary>
        public DateTime PobierzCzasOstOdbioruSKB()
        {
            return PodajCzas("PobierzCzasOstOdbioruSKB");
        }

        /// <summary>
        /// Pobiera datę ostatniego odbioru w przypadku odbioru uchwał i dotacji z PW.
        /// </summary>
        public DateTime PobierzCzasOstOdbioruPW()
        {
            return PodajCzas("PobierzCzasOstOdbioruPW");
        }

        /// <summary>
        /// Pobiera datę ostatniej synchronizacji danych.
        /// </summary>
        public DateTime PobierzCzasOstSynchronizacji()
        {
            return PodajCzas("PobierzCzasOstSynchronizacji");
        }

        /// <summary>
        /// A date not stored yet (NULL, or no configuration row) is the earliest SQL date.
        /// </summary>
        private DateTime PodajCzas(string polecenie)
        {
            object wynik = executeScalar(polecenie);
            return wynik is DateTime ? (DateTime)wynik : SqlDateTime.MinValue.Value;
        }

        /// <summary>
        /// Zapisuje datę ostatniego odbioru w przypadku odbioru uchwał z SRK.
        /// </summary>
        public void UstawOstCzasOdbioruSRK(DateTime ostCzasOdbioru)
        {
            attachParameterValueToCustomCommand("UstawOstCzasOdbSRK", "@czas", ostCzasOdbioru);
            executeNonQuery("UstawOstCzasOdbSRK");
        }

        /// <summary>
        /// Zapisuje datę ostatniego odbioru w przypadku odbioru uchwał ze SKB.
        /// </summary>
        public void UstawOstCzasOdbioruSKB(DateTime ostCzasOdbioru)
        {
            attachParameterValueToCustomCommand("UstawOstCzasOdbSKB", "@czas", ostCzasOdbioru);
            executeNonQuery("UstawOstCzasOdbSKB");
        }

        // <summary>
        // Zapisuje datę ostatniego odbioru w przypadku odbioru uchwał i dotacji z 
        // Partnera Wojewódzkiego.
        // </summary>
        public void UstawOstCzasOdbioruPW(DateTime ostCzasOdbioru)
        {
            attachParameterValueToCustomCommand("UstawOstCzasOdbPW", "@czas", ostCzasOdbioru);
            executeNonQuery("UstawOstCzasOdbPW");
        }
	}
}
