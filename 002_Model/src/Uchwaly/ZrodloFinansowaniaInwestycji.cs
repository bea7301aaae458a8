using System;
using System.Data;
using System.Collections;
using Velletec.Library.DbWrapper;

using Model.Common;
using Model.Administracja;
using Model.Utility;
using Model.Uchwaly.Xml;

/// <summary>
/// Klasa będąca modelem danych handlujących słownikiem z warstwy pośredniczącej SPN_DBWrapper
/// </summary>
namespace Model.Uchwaly
{
    /// <summary>
    /// Klasa opisuje klasę odpowiedzialną za działanie słowników w komponentach wstawianych do dokumentów uchwał
    /// </summary> 
    public class ZrodloFinansowaniaInwestycji : Element
    {
        /// <summary>
        /// This event is static, so every subscriber is notified of changes to any instance of this
        /// class.
        /// </summary>
        public static event DomainObjectChangedEventHandler DatabaseChanged;


        #region Fileds
        /// <summary>
        /// This lists the unit types, as dictionary GUIDs, offered in the unit selection list.
        /// </summary>
        private ArrayList typyJednostek; //** typy jednostek uwzględniane w oknie wyboru
        #endregion

        #region Properties
        /// <summary>
        /// Nazwa/typ
        /// </summary>
        public string Nazwa
        {
            get { return Row[NameFactory.uch_ZrodlaFinInwest.Nazwa].ToString(); }
            set
            {
                Row[NameFactory.uch_ZrodlaFinInwest.Nazwa] = value;                
                                
                // Assigning a name clears the earlier validation error for Nazwa, even when the
                // new value is empty.
                ErrorList.ClearErrorForProperty("Nazwa");                
            }
        }
        /// <summary>
        /// Słownik jednostek możliwych do wybrania
        /// </summary>
        public DataView SlownikJednostek 
        {
            get 
            {
                // Each read builds the view again from the selector.
                return jstSelector.GetInstance().PodajZaznaczone(typyJednostek);
            }
        }
        /// <summary>
        /// GUID na const jednostki wybranej ze słownika
        /// </summary>
        public object JednostkaConstID
        {
            get { return Row[NameFactory.uch_ZrodlaFinInwest.jst_ConstID]; }
            set { Row[NameFactory.uch_ZrodlaFinInwest.jst_ConstID] = value; }
        }

        /// <summary>
        /// GUID na wybraną jednostkę
        /// </summary>
        public object JednostkaID
        {
            get { return Row[NameFactory.uch_ZrodlaFinInwest.jst_ID]; }
            set { Row[NameFactory.uch_ZrodlaFinInwest.jst_ID] = value; }
        }

        /// <summary>
        /// Data początku obowiązywania pozycji
        /// </summary>
        public System.DateTime DataOd
        {
            get { return (DateTime)Row[NameFactory.uch_ZrodlaFinInwest.DataOd]; }
            set { Row[NameFactory.uch_ZrodlaFinInwest.DataOd] = value; } 
        }

        /// <summary>
        /// Data końca obowiązywania pozycji
        /// </summary>
        public object DataDo
        {
            get { return Row[NameFactory.uch_ZrodlaFinInwest.DataDo]; }
            set { Row[NameFactory.uch_ZrodlaFinInwest.DataDo] = value; } 
        }

        /// <summary>
        /// GU na elementy słownika, które są nadrzędnymi
        /// </summary>
        public object NadrzednaPozycja
        {
            get { return Row[NameFactory.uch_ZrodlaFinInwest.Nadrzedny_slo_ID]; }
            set { Row[NameFactory.uch_ZrodlaFinInwest.Nadrzedny_slo_ID] = value; } 
        }
        
        /// <summary>
        /// Guid na koordynatę systemu jst określającą poziom jednostki
        /// </summary>
        public object Poziom //poziom systemu JST
        {
            get { return Row[NameFactory.uch_ZrodlaFinInwest.PoziomSystemu_slo_ID]; }
            set { Row[NameFactory.uch_ZrodlaFinInwest.PoziomSystemu_slo_ID] = value; } 
        }
        #endregion        

        #region Constructor

        /// <summary>
        /// Konstruktor wywoływany z definicji dla każdej spójnej klasy domenowej
        /// </summary>
        /// <param name="ID">GUID obiektu</param>
        /// <param name="poziom">GUID koordynaty określającej poziom JST</param>
        public ZrodloFinansowaniaInwestycji(Guid ID, Guid poziom)
            : base(ID, (AbstractMSSQLWrapper)new DBWrapper.Uchwaly.DBZrodloFinansowaniaInwestycji())
        {
                typyJednostek = new ArrayList();

                // The unit types accepted are those with codes W, P, G, M and Z from the typyJst
                // dictionary.
                typyJednostek.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "W"));
                typyJednostek.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "P"));
                typyJednostek.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "G"));
                typyJednostek.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "M"));
                typyJednostek.Add(SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "Z"));

            // Only a new object gets the level, and when exactly one unit is available that unit
            // is filled in automatically. Objects loaded from the database keep their stored
            // values.
            if (CzyNowy)
            {
                Poziom = poziom;
                // SlownikJednostek is read three times here, and each read builds a new view.
                if (SlownikJednostek.Count == 1)
                {
                    JednostkaConstID = SlownikJednostek[0][NameFactory.ad_Jednostka.ConstID];
                    JednostkaID = SlownikJednostek[0][NameFactory.ad_Jednostka.ID];
                }
            }
        }
        
        #endregion

        #region Methods

        /// <summary>
        /// Ustawianie wartości domyślnych dla obiektu
        /// </summary>
        protected override void UstawWartosciDomyslne()
        {
            Nazwa = "";
            DataOd = DateTime.Today;
            DataDo = System.DBNull.Value;
            NadrzednaPozycja = System.DBNull.Value;
        }

        /// <summary>
        /// Weryfikacja danych. Tutaj dokonywana jest jedynie weryfikacja przewidziana dla obiektu
        /// Nie są sprawdzane żadne własnosci obiektu odwołującego się do tego obiektu.
        /// </summary>
        /// <returns>Prawda, gdy nie wykryto błędów</returns>
        public override bool WeryfikujDane()
        {
            ErrorList.Clear();
                        
            if (Nazwa == string.Empty)
            {
                ErrorList.Add(new Error("Podaj nazwę", "Nazwa"));                
            }
            // DBNull is not a Guid, so the second test alone also covers the first.
            if(JednostkaConstID == System.DBNull.Value || !(JednostkaConstID is Guid))
            {
                ErrorList.Add(new Error("Podaj jednostkę", "JednostkaConstID"));
            }
            if (NadrzednaPozycja == System.DBNull.Value || !(NadrzednaPozycja is Guid))
            {
                ErrorList.Add(new Error("Podaj nadrzędną pozycję słownika", "NadrzednaPozycja"));
            }
            return ErrorList.Count == 0;
        }



        /// <summary>
        /// Metoda do realizacji zadań: Usunięcia pozycji
        /// </summary>
        public void Usun()
        {
            // The event arguments are created before Row.Delete, while the object still holds its
            // ID and this reference.
            DomainObjectChangedEventArgs dbargs = new DomainObjectChangedEventArgs(ID, DomainObjectChangedEventArgs.ActionType.deleted, this);
            Row.Delete();
            // The deletion is saved straight away, and subscribers are told only after the save
            // call returns.
            ZapiszDoBazy();
            OnDatabaseChanged(dbargs);
        }

        /// <summary>
        /// Obsługa zapisywania zmian wykonywana wtedy, gdy zachodzi zmiana dokonana w bazie danych.
        /// </summary>
        /// <param name="dbargs"></param>
        public override void OnDatabaseChanged(DomainObjectChangedEventArgs dbargs)
        {
            if (DatabaseChanged != null)
            {
                DatabaseChanged(this, dbargs);
            }
        }
        #endregion


    }
}
