using System;
using System.Collections.Generic;
using System.Data;
using Model.Common;
using DBWrapper.Administracja;

namespace Model.Administracja
{
    /// <summary>
    /// Logika historyczności
    /// </summary>
    public class Historycznosc : Element
    {
        private DBHistorycznosc _dbHistorycznosc;
        
        /// <summary>
        /// Data od
        /// </summary>
        public DateTime DateFrom { get; set; } // data od
        /// <summary>
        /// Data do
        /// </summary>
        public DateTime DateTo { get; set; } // data do        
        /// <summary>
        /// Nazwa tabeli właściwa
        /// </summary>
        public string Tabela { get; set; }
        /// <summary>
        /// Rodzaj operacji; all - wszystkie operacje
        /// </summary>
        public TypOperacji TypOperacji { get; set; }
        /// <summary>
        /// Słownik: opis tabeli jako klucz oraz wartości systemowe 
        /// - nazwy tabel
        /// </summary>
        public IDictionary<string, string> SlownikTabel { get; private set; }

        /// <summary>
        /// Konstruktor domyślny
        /// </summary>
        public Historycznosc()
        {
            // właściwości domyślne
            DateFrom = new DateTime(DateTime.UtcNow.Year, DateTime.UtcNow.Month, 1);
            DateTo = DateTime.UtcNow;
            TypOperacji = Model.Administracja.TypOperacji.all;
            // słownik nazwy tbaeli
            SlownikTabel = new Dictionary<string, string>();
            SlownikTabel.Add("Tabela użytkowników", "AppUser");
            SlownikTabel.Add("Tabela ról użytkowników", "AppRoleTree2");
            SlownikTabel.Add("Tabel praw użytkowników", "AppAccessControlList");
            // inicjowanie właściwego modułu bazodanowego
            _dbHistorycznosc = new DBHistorycznosc();
        }

        public void RefreshData(Action<DataTable> refreshCallback)
        {
            refreshCallback(_dbHistorycznosc.GetHistoryTable(Tabela, TypOperacji.ToString(), DateFrom, DateTo));
        }
    }
}
