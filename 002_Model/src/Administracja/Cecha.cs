/*
 * Edits one ad_CechaJst row, loaded through a DBCecha wrapper, that links a jst_ID, a definition,
 * a value and its dates. The constructor copies the stored text or numeric value into the _wartosc
 * string. WeryfikujDane checks required fields and writes that string into one of the two value
 * columns, chosen by whether the definition is numeric. ZapiszDoBazy then saves the row. If a new
 * entry matches an existing one for the same jst_ID and definition, saving asks whether the old
 * value should become historical, and converts it only after the new row is written. Changes are
 * announced through a static event shared by all instances.
 */
using System;
using Model.Common;
using System.Data;
using Velletec.Library.Utils2.ListaWielokrotnegoWyboru;
using static Model.Common.DomainDialog;
using DBWrapper.Administracja;
using Velletec.Library.DbWrapper;
using DBWrapper;
using DBWrapper.ACL;
using Velletec.Library.Utils2;
using Model.Statystyki;

namespace Model.Administracja
{
    public class Cecha : Element
    {
        private string _wartosc;

        /// <summary>
        /// Tworzy obiekt typu Cecha na podstawie Id (ad_CechaJst) lub Definicji id (ad_Definicja) definicji id musi być 
        /// w parametrze definicjaID równy System.Guid.Empty, wtedy tworzy instancj
        /// </summary>
        /// <param name="id">ad_CechaJst.ID</param>
        /// <param name="definicjaID">ad_Definicja.ID</param>
        public Cecha(Guid id, Guid definicjaID)
            : base(id, new DBCecha())
        {
            
            
            // The text column takes precedence over the numeric one; if both are null or DBNull
            // the value is the empty string, which WeryfikujDane reports as missing. For example,
            // a row with Wartosc DBNull and WartoscNumeryczna 12.5 gives the ToString text of
            // 12.5.
            if (Row[NameFactory.ad_CechaJst.Wartosc] != null && Row[NameFactory.ad_CechaJst.Wartosc] != DBNull.Value)
            {
                _wartosc = Row[NameFactory.ad_CechaJst.Wartosc].ToString();
            }
            else if (Row[NameFactory.ad_CechaJst.WartoscNumeryczna] != null && Row[NameFactory.ad_CechaJst.WartoscNumeryczna] != DBNull.Value)
            {
                _wartosc = Row[NameFactory.ad_CechaJst.WartoscNumeryczna].ToString();
            }
            else
            {
                _wartosc = string.Empty;
            }
            // Any non-empty definicjaID overwrites dce_ID, even on a row loaded by an existing id.
            if (definicjaID != Guid.Empty)
            {
                Row[NameFactory.ad_CechaJst.dce_ID] = definicjaID;
            }
        }

        /// <summary>
        /// Static, so a handler registered once hears about changes from every Cecha.
        /// </summary>
        public static event DomainObjectChangedEventHandler DomainObjectChanged;
        public override void OnDatabaseChanged(DomainObjectChangedEventArgs dbargs)
        {
            if (DomainObjectChanged != null)
            {
                DomainObjectChanged(this, dbargs);
            }
        }

        #region Właściwości
        /// <summary>
        /// Ciąg zawierający informacje o zaznaczonych jednotkach, do wiązania z kontrolkami
        /// </summary>
        public DataView ZaznaczoneJST
        {
            get
            {
                // Comes from the shared jstSelector instance, not from this row.
                return jstSelector.GetInstance().PodajZaznaczone();
            }
        }

        /// <summary>
        /// Tablica definicji
        /// </summary>
        public DataTable DostepneDefinicje
        {
            get
            {
                return dbWrapper.GetExtendedTable("definicje");
            }
        }

        /// <summary>
        /// Id Jednostki (ten sam co ID)
        /// </summary>
        public object JednostkaID
        {
            get
            {
                return Row[NameFactory.ad_CechaJst.jst_ID];
            }
            set
            {
                // Any non-Guid value, null included, is stored as DBNull; the same rule applies to
                // JednostkaConstID.
                if (value is Guid)
                    Row[NameFactory.ad_CechaJst.jst_ID] = value;
                else
                    Row[NameFactory.ad_CechaJst.jst_ID] = DBNull.Value;
            }
        }
        /// <summary>
        /// Id Jednostki (ten sam co ConstID)
        /// </summary>
        public object JednostkaConstID
        {
            get
            {
                return Row[NameFactory.ad_CechaJst.jst_ConstID];
            }
            set
            {
                if (value is Guid)
                    Row[NameFactory.ad_CechaJst.jst_ConstID] = value;
                else
                    Row[NameFactory.ad_CechaJst.jst_ConstID] = DBNull.Value;
            }
        }

        /// <summary>
        /// Id definicji
        /// </summary>
        public object DefinicjaID
        {
            get
            {
                return Row[NameFactory.ad_CechaJst.dce_ID];
            }
            set
            {
                // Unlike the jst setters, the value is stored exactly as given.
                Row[NameFactory.ad_CechaJst.dce_ID] = value;
            }
        }

        /// <summary>
        /// Stan na
        /// </summary>
        public object StanNa
        {
            get
            {
                return Row[NameFactory.ad_CechaJst.StanData];
            }
            set
            {
                Row[NameFactory.ad_CechaJst.StanData] = value;
            }
        }

        /// <summary>
        /// Data od
        /// </summary>
        public object DataOd
        {
            get
            {
                return Row[NameFactory.ad_CechaJst.DataOd];
            }
            set
            {
                Row[NameFactory.ad_CechaJst.DataOd] = value;
            }
        }

        /// <summary>
        /// Data do
        /// </summary>
        public object DataDo
        {
            get
            {
                return Row[NameFactory.ad_CechaJst.DataDo];
            }
            set
            {
                Row[NameFactory.ad_CechaJst.DataDo] = value;
            }
        }

        /// <summary>
        /// Wartość cechy
        /// </summary>
        public string Wartosc
        {
            get
            {
                // Holds the value only in memory; setting it does not touch Row until
                // WeryfikujDane copies it into a value column.
                return _wartosc;
            }
            set
            {
                _wartosc = value;
            }
        }

        public bool CzyNumeryczna
        {
            get
            {
                // Looks up the id of the definition's value type through DBCecha, then makes a
                // case-sensitive comparison of that position's Kod with "numeryczna"; without a
                // definition the answer is false.
                if (DefinicjaID != null && DefinicjaID != DBNull.Value)
                {
                    Guid idSlownika = ((DBCecha)dbWrapper).PodajIdSlownika((Guid)DefinicjaID);
                    return Administracja.SlownikHelper.GetInstance().PodajPozycjeSlownika(idSlownika).Kod.Equals("numeryczna");
                }
                else
                    return false;
            }
        }
        #endregion

        protected override bool ZapiszDoBazy()
        {
            //wyszukaj czy istniej już wpis o podanej nazwie i definicji
            object[] OdnalezionyWpis = ((DBCecha)dbWrapper).CzyJestJuzWpis((Guid)JednostkaID, (Guid)DefinicjaID);
            //gdy nie ma to zapisz dane
            if (OdnalezionyWpis == null || !CzyNowy)
            {
                // Every save through this branch, including a save of an existing row, stores
                // DataDo as DBNull.
                if (DataDo != DBNull.Value)
                {
                    onDomainDialog(this, new DomainDialogEventArgs("Dla wybranej jednostki nie zdefiniowano jeszcze cechy według wybranej definicji więc,\n'Data do' (obowiązywania do) nie zostanie ustawiona.", "Informacja", DomainDialog.PossibleInput.OK, DomainDialog.Icon.Asterisk));
                    DataDo = DBNull.Value;
                }
                return base.ZapiszDoBazy();
            }
            else
            {
                // The matched entry arrives as an array: its id at index 0, its value at index 1
                // and its start date at index 2.
                Guid idHistoryczne = (Guid)OdnalezionyWpis[0];
                string znalezionaWartosc = OdnalezionyWpis[1].ToString();
                DateTime znalezionaData = (DateTime)OdnalezionyWpis[2];

                DomainDialogEventArgs args = new DomainDialogEventArgs("Dla wybranej jednostki zdefiniowano już cechę według wybranej definicji o wartości: " + znalezionaWartosc + ".\nCzy chesz aby porzednio ustawiona wartość stała się wartością historyczną?", "Uwaga", DomainDialog.PossibleInput.YesNo, DomainDialog.Icon.Question);
                onDomainDialog(this, args);
                // Only an explicit No aborts; any other result continues to the date check.
                if (args.DomainDialog.DialogResult == DomainDialog.Result.No)
                {
                    return false;
                }

                //jeżeli data wprowadzona jest mniejsza od daty istniejącego obiektu to uniemżliwij i
                //opuść bez zapisu
                if ((DateTime)DataOd < znalezionaData)
                {
                    onDomainDialog("Nie można utworzyć historycznej wartości ponieważ ostatnia wartość tej cechy obowiązuje od: " + znalezionaData.Date.ToString() + "\nUstaw 'Data od' na datę późniejszą lub skorzystaj z opcji importu (pozwala importować starsze dane)", DomainDialog.MessageType.error);
                    return false;
                }

                //zapisz
                if (!base.ZapiszDoBazy())
                {
                    return false;
                }
                //i teraz wpis o identyfikatorze idHistoryczny przekonwertuj na cechę historyczną
                ((DBCecha)dbWrapper).UtworzWpisHist(idHistoryczne, (DateTime)DataOd);
                return true;
            }
        }



        public override bool WeryfikujDane()
        {
            //Weryfikuj jednostkę
            ErrorList.Clear();
            // Clearing first means errors from an earlier run do not remain; every check then runs
            // and collects its errors instead of stopping at the first one.
            if (JednostkaConstID == null || JednostkaConstID == DBNull.Value)
            {
                ErrorList.Add(new Error("Nie Wybrano jednostki", "JednostkaConstID")); // JednostkaConstID
            }
            if (Wartosc.Equals(string.Empty))
            {
                ErrorList.Add(new Error("Nie podano wartości", "Wartosc"));// Wartosc
            }
            if (DefinicjaID == null || DefinicjaID == DBNull.Value)
            {
                ErrorList.Add(new Error("Nie wybrano definicji", "DefinicjaID"));// DefinicjaID
            }
            else if (!Wartosc.Equals(string.Empty))
            {
                try
                {
                    if (CzyNumeryczna)
                    {
                        double wartoscDouble = Convert.ToDouble(Wartosc);
                        Row[NameFactory.ad_CechaJst.WartoscNumeryczna] = wartoscDouble;
                        Row[NameFactory.ad_CechaJst.Wartosc] = DBNull.Value;
                    }
                    else
                    {
                        Row[NameFactory.ad_CechaJst.WartoscNumeryczna] = DBNull.Value;
                        Row[NameFactory.ad_CechaJst.Wartosc] = _wartosc;
                    }
                }
                catch (Exception)
                {
                    ErrorList.Add(new Error("Format wartości nie jest zgodny z definicją", "Wartosc"));
                }
            }
            if (StanNa == null || StanNa == DBNull.Value)
            {
                ErrorList.Add(new Error("Nie wybrano stanu na", "StanNa"));// StanNa
            }
            if (DataOd == null || DataOd == DBNull.Value)
            {
                ErrorList.Add(new Error("Nie wybrano daty obowiązywania od", "DataOd"));// DataOd
            }
            // The date order is checked only when both values are DateTime; equal dates pass
            // because the test is strict.
            if (StanNa is DateTime && DataOd is DateTime)
            {
                if ((DateTime)StanNa < (DateTime)DataOd)
                {
                    ErrorList.Add(new Error("Stan na musi być późniejszy niż 'Data od'.", "StanNa"));
                }
            }
            // A DataDo equal to DataOd passes; only an earlier DataDo is rejected.
            if (DataDo is DateTime && DataOd is DateTime)
            {
                if ((DateTime)DataDo < (DateTime)DataOd)
                {
                    ErrorList.Add(new Error("'Data do' musi być późniejsza niż 'Data od'.", "DataOd"));// DataOd
                }
            }
            // True only when no check added an error.
            return (ErrorList.Count == 0);
        }
    }
}
