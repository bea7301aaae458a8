using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;
using System.Collections;
using System.Windows.Forms;
using DBWrapper;
using DBWrapper.NameFactory;
using DBWrapper.Common;


namespace DBWrapper.Komunikacja
{
	/// <summary>
	/// Klasa DBZleZaimportowane odpowiada za pobranie wiadomości niepoprawnie odczytanych przez system
    /// i wyświetlenego ich w formie listy - odpowiednik opcji "Do zaimportowania"
	/// </summary>
    public class DBZleZaimportowane : DBBaseFilter
    {
        /// <summary>
        /// The statements are prepared only when the cache does not already hold them. A cached
        /// instance reuses the commands, parameters and deleteCommand set up by an earlier
        /// instance.
        /// </summary>
        public DBZleZaimportowane()
        {
            if (!this.isInCache())
            {
                #region INICJACJA KOMUNIKACJI

                // Lists messages with dn_Status 10, the same value that
                // UstawStatusNaZleZaimportowana writes. Setting status 8 removes a message from
                // this list.
                SqlCommand sqlSelect = new SqlCommand(@"select dn_ID, dn_Wersja, Convert(bit,0) as Zaznacz, dn_Data, jst_Nazwa+ISNULL(' ('+jst_KodGUS+')', '') as jst_Nazwa, dn_Opis, dn_Nazwa, di_DataOdbioru, dn_Podpis 
									from kom_Dane, kom_DaneInfo, ad_Jednostka jst
									where di_dn_ID = dn_ID and jst_ConstID = dn_Od 
                                                                      and (jst_Wersja =  (SELECT MAX(jst_Wersja) FROM ad_Jednostka AS ad_Jednostka_1 WHERE (ad_Jednostka_1.jst_ConstID = jst.jst_ConstID)) )
                                                                      and dn_Status = 10
									                                  and (dn_Data > @dataOd or @dataOd is null)
									                                  and (dn_Data < @dataDo or @dataDo is null)
									                                  and (di_Do IN  (select jst_ConstID from #zaznaczoneJst) or @filtrJst is null)
									ORDER BY dn_Wersja");
                               // dn_ID is passed as the key column of the extended select.
                               this.setExtendedSelectCommand(sqlSelect, "dn_ID");
                               this.attachParametersToExtendedCommand("defaultExtendedAdapter",
                               new SqlParameter[]{new SqlParameter("@dataOd", SqlDbType.DateTime),
                                                  new SqlParameter("@dataDo", SqlDbType.DateTime),
                                                  new SqlParameter("@filtrJst", SqlDbType.Bit)
                                                  });


                               // dn_ID is a 16-byte uniqueidentifier whose value is taken from the
                               // row's dn_ID column.
                               deleteCommand = new SqlCommand("delete from kom_Dane where dn_ID=@dn_ID");
                               deleteCommand.Parameters.Add("@dn_ID", SqlDbType.UniqueIdentifier, 16, "dn_ID");
                               
                               // Status 8 is the value this class writes to mark a message as
                               // imported.
                               sqlSelect = new SqlCommand(@"update kom_Dane set dn_Status = 8 where dn_ID = @idWiad");
                               // The name "Zaimportowana" must match the name used in
                               // UstawStatusNaZaimportowana.
                               this.setCustomCommand("Zaimportowana", sqlSelect);
                               this.attachParameterToCustomCommand("Zaimportowana", new SqlParameter("@idWiad", SqlDbType.UniqueIdentifier));

                               sqlSelect = new SqlCommand(@"update kom_Dane set dn_Status = 10 where dn_ID = @idWiad");
                               this.setCustomCommand("ZleZaimportowana", sqlSelect);
                               this.attachParameterToCustomCommand("ZleZaimportowana", new SqlParameter("@idWiad", SqlDbType.UniqueIdentifier));




                #endregion INICJACJA KOMUNIKACJI

            }
        } //DBZleZaimportowane constructor
      
        /// <summary>
        /// Metoda rozpoczyna transakcje 
        /// </summary>
        public void RozpocznijTransakcje()
        {
            // The status updates below run inside this transaction when it is opened first. Each
            // begin needs a matching commit or rollback.
            this.beginTransaction();
        }

        /// <summary>
        /// Metoda zatwierdza transakcje
        /// </summary>
        public void ZatwierdzTransakcje()
        {
            this.commitTransaction();
        }

        /// <summary>
        /// Metoda cofa transakcje
        /// </summary>
        public void CofnijTransakcje()
        {
            this.rollbackTransaction();
        }


        /// <summary>
        /// Metoda ustawia wartość statusu zaimportowana
        /// </summary>
        public void UstawStatusNaZaimportowana(Guid guidWiadomosci)
        {
            // Binds the message GUID to @idWiad just before the update, so each call overwrites
            // the previous value.
            this.attachParameterValueToCustomCommand("Zaimportowana", "@idWiad", guidWiadomosci);
            // Updates at most one row, because dn_ID identifies the message.
            this.executeNonQuery("Zaimportowana");
        }

        /// <summary>
        /// Metoda ustawia wartość statusu ZleZaimportowana
        /// </summary>
        public void UstawStatusNaZleZaimportowana(Guid guidWiadomosci)
        {
            // Puts the message back into the list of failed imports shown by the select above.
            this.attachParameterValueToCustomCommand("ZleZaimportowana", "@idWiad", guidWiadomosci);
            this.executeNonQuery("ZleZaimportowana");
        }
    }  
    
    
    /// <summary>
	/// Klasa wymiany przechowuje dane o wiadomości.
	/// </summary>
	[System.Serializable()]
	public class RekordWiad
	{
		/// <summary>
		/// Adres wiadomości.
		/// </summary>
		public System.Guid DaneID;
		/// <summary>
		/// Identyfikator użytkownika.
		/// </summary>
		public System.Guid UserID;
		/// <summary>
		/// Opis przechowywanych danych.
		/// </summary>
		public string Opis;
		/// <summary>
		/// Status wiadomości w systemie.
		/// </summary>
		public int Status;
		/// <summary>
		/// Data wstawienia wiadomości do systemu.
		/// </summary>
		public object DataPrzyjscia;
		/// <summary>
		/// Nazwa załącznika z wiadomością.
		/// </summary>
		public string Nazwa;
		/// <summary>
		/// Nazwa klasy wiadomości.
		/// </summary>
		public string NazwaKlasy;
		/// <summary>
		/// Informacja o tym czy wiadomość była podpisana cyfrowo.
		/// </summary>
		public byte Podpis;
		/// <summary>
		/// Właściwe dane wiadomości.
		/// </summary>
		public byte[] Dane;
		/// <summary>
		/// Wersja wiadomości. 
		/// </summary>
		public long Wersja;
		/// <summary>
		/// Zawartość wiadomości.
		/// </summary>
		public string Zawartosc;
		/// <summary>
		/// Lista adresów do których została wysłana wiadomość.
		/// </summary>
		public ArrayList lIDs;
		/// <summary>
		/// Lista nazw jednostek do których została wysłana wiadomość.
		/// </summary>
		public ArrayList lDo;
		/// <summary>
		/// Jednostka od której przyszła wiadomość.
		/// </summary>
		public System.Guid Od;
		/// <summary>
		/// Data odczytania wiadomości.
		/// </summary>
		public object DataOdbioru;

        /// <summary>
        /// Konstruktor
        /// </summary>
		public RekordWiad()
		{
			// Both lists start empty, never null, so callers can add recipients without checking
			// for null.
			lIDs=new ArrayList();
			lDo=new ArrayList();
			// Dane stays null until the message content is loaded.
			Dane=null;
		}
	} //RekordWiad class
}
