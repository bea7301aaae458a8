/*
 * Holds the line items of a financial plan split by organisational unit and by item type: costs,
 * revenues, opening balance and closing balance. PozycjeJPB keeps a current unit and a current
 * item type. SwitchMode and AktualnaJednostkaID set them, and both drive the row filter on the
 * source table's default view, the column defaults and the filling of new rows. Export writes one
 * Jednostka element per unit with four sections in a fixed order. Import reads that layout back,
 * finds each unit by Regon or name and switches mode at every section, so imported items take that
 * section's type. PozycjePrzychod is a separate Pozycje list that registers itself on the document
 * and loads revenue paragraphs and revenue-source tasks.
 */
using DBWrapper;
using Model.Administracja;
using Model.Common;
using System;
using System.Xml;
using System.Data;

namespace Model.Uchwaly
{
    /// <summary>
    /// Abstract list of plan items that shows one unit and one item type at a time. The unit and
    /// type must both be set before any row becomes visible, and before new rows get their unit and
    /// type.
    /// </summary>
    public abstract class PozycjeJPB : Pozycje
    {
        /// <summary>
        /// Selected unit's identifier as set through AktualnaJednostkaID. Only a Guid counts as a
        /// selection; null or DBNull means no unit is chosen.
        /// </summary>
        protected object _aktualnaJednostkaID;
        /// <summary>
        /// Item type chosen by SwitchMode, held as a dictionary entry Guid. It feeds the view
        /// filter, the column default for new rows and the fill-in done by
        /// _podstawDanePrzyAktualizacji.
        /// </summary>
        protected object _aktualnyTypPozycji;
        /// <summary>
        /// Cached unit object built by AktualnaJednostka. It is rebuilt only when the stored ID no
        /// longer matches.
        /// </summary>
        private Jednostka _aktualnaJednostka;

        /// <summary>
        /// Works out the editable-column adjustment for a row from that row's item type. The cast
        /// expects the type column to hold a Guid, so a row whose type is DBNull makes the cast
        /// throw.
        /// </summary>
        public override long EdytowalneKolumnyZmiana(DataRow dr)
        {
            return EdytowalneKolmnyZmiana((Guid)dr[NameFactory.uch_Pozycja.TypPozycjiPlanuJPB]);
        }
        /// <summary>
        /// Returns 0 for cost items, for revenue items and for any unrecognised type. For opening
        /// and closing balance items it starts at 0 and subtracts the bit value of each of the four
        /// classification columns whose bit is set in _edytowalneKolumny. The result is therefore
        /// zero or negative. For example, if only the par_ID and fp_ID bits were set, with values 4
        /// and 8, the result would be -12.
        /// </summary>
        private long EdytowalneKolmnyZmiana(Guid typPozycji)
        {
            long wynik = 0;
            if (typPozycji == SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyPozycjiPlanowJPB, "koszt").ID)
            {
                wynik = 0;
            }
            else if (typPozycji == SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyPozycjiPlanowJPB, "przychod").ID)
            {
                wynik = 0;

            }
            else if (typPozycji == SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyPozycjiPlanowJPB, "BilansOtwarcia").ID)
            {
                // The opening-balance and closing-balance branches are identical; each of the four
                // checks below subtracts a column's bit only when that bit is present in the mask.
                wynik = 0;
                if ((_edytowalneKolumny & SlownikHelper.GetInstance().PodajWartoscBitowaPozycjiSlownika(SlownikHelper.Kod.kolumnyPozycjiZalacznikowBudzetowych, NameFactory.uch_Pozycja.par_ID)) > 0)
                {
                    wynik = wynik - SlownikHelper.GetInstance().PodajWartoscBitowaPozycjiSlownika(SlownikHelper.Kod.kolumnyPozycjiZalacznikowBudzetowych, NameFactory.uch_Pozycja.par_ID);
                }
                if ((_edytowalneKolumny & SlownikHelper.GetInstance().PodajWartoscBitowaPozycjiSlownika(SlownikHelper.Kod.kolumnyPozycjiZalacznikowBudzetowych, NameFactory.uch_Pozycja.fp_ID)) > 0)
                {
                    wynik = wynik - SlownikHelper.GetInstance().PodajWartoscBitowaPozycjiSlownika(SlownikHelper.Kod.kolumnyPozycjiZalacznikowBudzetowych, NameFactory.uch_Pozycja.fp_ID);
                }
                if ((_edytowalneKolumny & SlownikHelper.GetInstance().PodajWartoscBitowaPozycjiSlownika(SlownikHelper.Kod.kolumnyPozycjiZalacznikowBudzetowych, NameFactory.uch_Pozycja.tyt_ID)) > 0)
                {
                    wynik = wynik - SlownikHelper.GetInstance().PodajWartoscBitowaPozycjiSlownika(SlownikHelper.Kod.kolumnyPozycjiZalacznikowBudzetowych, NameFactory.uch_Pozycja.tyt_ID);
                }
                if ((_edytowalneKolumny & SlownikHelper.GetInstance().PodajWartoscBitowaPozycjiSlownika(SlownikHelper.Kod.kolumnyPozycjiZalacznikowBudzetowych, NameFactory.uch_Pozycja.gp_ID)) > 0)
                {
                    wynik = wynik - SlownikHelper.GetInstance().PodajWartoscBitowaPozycjiSlownika(SlownikHelper.Kod.kolumnyPozycjiZalacznikowBudzetowych, NameFactory.uch_Pozycja.gp_ID);
                }
            }
            else if (typPozycji == SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyPozycjiPlanowJPB, "BilansZamkniecia").ID)
            {
                wynik = 0;
                if ((_edytowalneKolumny & SlownikHelper.GetInstance().PodajWartoscBitowaPozycjiSlownika(SlownikHelper.Kod.kolumnyPozycjiZalacznikowBudzetowych, NameFactory.uch_Pozycja.par_ID)) > 0)
                {
                    wynik = wynik - SlownikHelper.GetInstance().PodajWartoscBitowaPozycjiSlownika(SlownikHelper.Kod.kolumnyPozycjiZalacznikowBudzetowych, NameFactory.uch_Pozycja.par_ID);
                }
                if ((_edytowalneKolumny & SlownikHelper.GetInstance().PodajWartoscBitowaPozycjiSlownika(SlownikHelper.Kod.kolumnyPozycjiZalacznikowBudzetowych, NameFactory.uch_Pozycja.fp_ID)) > 0)
                {
                    wynik = wynik - SlownikHelper.GetInstance().PodajWartoscBitowaPozycjiSlownika(SlownikHelper.Kod.kolumnyPozycjiZalacznikowBudzetowych, NameFactory.uch_Pozycja.fp_ID);
                }
                if ((_edytowalneKolumny & SlownikHelper.GetInstance().PodajWartoscBitowaPozycjiSlownika(SlownikHelper.Kod.kolumnyPozycjiZalacznikowBudzetowych, NameFactory.uch_Pozycja.tyt_ID)) > 0)
                {
                    wynik = wynik - SlownikHelper.GetInstance().PodajWartoscBitowaPozycjiSlownika(SlownikHelper.Kod.kolumnyPozycjiZalacznikowBudzetowych, NameFactory.uch_Pozycja.tyt_ID);
                }
                if ((_edytowalneKolumny & SlownikHelper.GetInstance().PodajWartoscBitowaPozycjiSlownika(SlownikHelper.Kod.kolumnyPozycjiZalacznikowBudzetowych, NameFactory.uch_Pozycja.gp_ID)) > 0)
                {
                    wynik = wynik - SlownikHelper.GetInstance().PodajWartoscBitowaPozycjiSlownika(SlownikHelper.Kod.kolumnyPozycjiZalacznikowBudzetowych, NameFactory.uch_Pozycja.gp_ID);
                }
            }
            return wynik;
        }
        /// <summary>
        /// Switches the list to one item type: "koszty", "przychody", "bo" or "bz", compared
        /// case-insensitively. It reloads the paragraphs and financing sources that fit the type,
        /// then recomputes the editable columns and the column default, notifies listeners and
        /// refilters the view.
        /// </summary>
        public override void SwitchMode(string mode)
        {
            try
            {
                // An unmatched mode leaves every field as it was. The steps after the switch then
                // reuse the previous type; if no type was ever set, unboxing the null throws
                // inside the try.
                switch (mode.ToLower())
                {
                    case "koszty":
                        _typParagrafow = Klasyfikacja.TypParagrafu.wydatkowy;
                        _typFinansowania = Klasyfikacja.Finansowanie.wydatkow;
                        _paragrafy = Klasyfikacja.GetInstance().PodajParagrafyWydatkowe(StanSlownikaNaDzien);
                        _finansowanie = Klasyfikacja.GetInstance().PodajFinansowania(Klasyfikacja.Finansowanie.wydatkow);
                        // Paragraph groups depend on the current unit. If no unit is selected, the
                        // ConstID access throws here, and the rest of the method is skipped
                        // through the catch.
                        _grupyParagrafow = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGrupy(this.Dokument.StanSlownikaNaDzien, Klasyfikacja.TypParagrafu.wydatkowy, this.TypGrup, this.AktualnaJednostka.ConstID);
                        _aktualnyTypPozycji = SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyPozycjiPlanowJPB, "koszt").ID;
                        break;
                    case "przychody":
                        _typParagrafow = Klasyfikacja.TypParagrafu.dochodowy;
                        _typFinansowania = Klasyfikacja.Finansowanie.dochodow;
                        _paragrafy = Klasyfikacja.GetInstance().PodajParagrafyDochodowe(StanSlownikaNaDzien);
                        _finansowanie = Klasyfikacja.GetInstance().PodajFinansowania(Klasyfikacja.Finansowanie.dochodow);
                        _grupyParagrafow = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGrupy(this.Dokument.StanSlownikaNaDzien, Klasyfikacja.TypParagrafu.dochodowy, this.TypGrup, this.AktualnaJednostka.ConstID);
                        _aktualnyTypPozycji = SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyPozycjiPlanowJPB, "przychod").ID;
                        break;
                    // The two balance modes load expense paragraphs and financing sources but
                    // leave _typParagrafow and the paragraph groups as the previous mode set them.
                    case "bo":
                        _paragrafy = Klasyfikacja.GetInstance().PodajParagrafyWydatkowe(StanSlownikaNaDzien);
                        _finansowanie = Klasyfikacja.GetInstance().PodajFinansowania(Klasyfikacja.Finansowanie.wydatkow);
                        _aktualnyTypPozycji = SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyPozycjiPlanowJPB, "BilansOtwarcia").ID;
                        break;
                    case "bz":
                        _paragrafy = Klasyfikacja.GetInstance().PodajParagrafyWydatkowe(StanSlownikaNaDzien);
                        _finansowanie = Klasyfikacja.GetInstance().PodajFinansowania(Klasyfikacja.Finansowanie.wydatkow);
                        _aktualnyTypPozycji = SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyPozycjiPlanowJPB, "BilansZamkniecia").ID;
                        break;
                }
                _edytowalneKolumnyZmiana = EdytowalneKolmnyZmiana((Guid)_aktualnyTypPozycji);
                // New rows added to the source table take the current type through this column
                // default. Filling the type in _podstawDanePrzyAktualizacji covers rows that still
                // end up with DBNull.
                _sourceDataTable.Columns[NameFactory.uch_Pozycja.TypPozycjiPlanuJPB].DefaultValue = _aktualnyTypPozycji;
                onPropertyChanged();
                UstawSearchDataView();
                // The filter is refreshed last, so the default view shows only rows of the new
                // type for the current unit.
                _odswiezFiltr();
            }
            catch (Exception ex)
            {
                // Any failure in the steps above, including a null mode, is only written to the
                // console. The caller is not told, and the steps after the failing one do not run.
                System.Console.Write(ex);
            }
        }
        /// <summary>
        /// Sets the default view's RowFilter to rows matching both the current type and the current
        /// unit's ConstID, for example "(TypeColumn = '&lt;type guid&gt;') AND UnitColumn =
        /// '&lt;unit guid&gt;'". If either value is missing, the filter becomes "1=2".
        /// </summary>
        private void _odswiezFiltr()
        {
            string filtr = string.Empty;
            if (AktualnaJednostka != null && this._aktualnyTypPozycji!=null && this._aktualnyTypPozycji!=DBNull.Value)
            {
                filtr = "(" + NameFactory.uch_Pozycja.TypPozycjiPlanuJPB + " = '" + this._aktualnyTypPozycji.ToString() + "')  AND " + NameFactory.uch_Pozycja.jst_ConstID + " = '" + this.AktualnaJednostka.ConstID.ToString() + "'";
            }
            else
            {
                // "1=2" is never true, so the view shows no rows until both a unit and a type are
                // chosen.
                filtr = "1=2";
            }
            _sourceDataTable.DefaultView.RowFilter = filtr;
        }
        /// <summary>
        /// Makes both unit columns required in the source table. Every row must therefore get a
        /// unit, either from the column defaults set by AktualnaJednostkaID or from
        /// _podstawDanePrzyAktualizacji.
        /// </summary>
        private void inicjalizuj(Dokument dokument)
        {
            _sourceDataTable.Columns[NameFactory.uch_Pozycja.jst_ConstID].AllowDBNull = false;
            _sourceDataTable.Columns[NameFactory.uch_Pozycja.jst_ID].AllowDBNull = false;
        }
        /// <summary>
        /// Loads the classification dictionaries and the detail tasks for the document's unit and
        /// budget year. SwitchMode later replaces the paragraph and financing lists set here with
        /// ones for the chosen type.
        /// </summary>
        public override void ZaladujSlowniki()
        {
            base.ZaladujSlowniki();
            _paragrafy = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajParagrafyDochodowe();
            _rozdzialy = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajRozdzialy();
            _dzialy = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajDzialy();
            _finansowanie = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajFinansowania(Klasyfikacja.Finansowanie.dochodow);
            _typPozycjiPlanuJPB = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajSlownik(SlownikHelper.Kod.typyPozycjiPlanowJPB);
            // Detail tasks are limited to the two expense task types: investment and current
            // tasks.
            Guid[] typZadan=new Guid[2] 
            {
                SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyZadanWydatkowych, "zadanieInwestycyjne").ID,
                SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyZadanWydatkowych, "zadanieBiezace").ID
            };
            // The DataView is created once and afterwards only pointed at the newly fetched table,
            // so the same view instance is kept across reloads. AktualnaJednostkaID writes its
            // RowFilter, so it needs this view to exist.
            if (_szczegoly == null)
            {
                _szczegoly = new DataView(_dbZadanie.PodajZadaniaWydatkowe(typZadan, (Guid)Dokument.jstConstId,true,true,true,true, Dokument.RokBudzetowy));
            }
            else
            {
                _szczegoly.Table = _dbZadanie.PodajZadaniaWydatkowe(typZadan, (Guid)Dokument.jstConstId,true,true,true,true, Dokument.RokBudzetowy);
            }
            // Tasks are sorted by name.
            _szczegoly.Sort = NameFactory.uch_Zadanie.Nazwa;

        }
        /// <summary>
        /// Loads paragraph groups for the row being edited, based on that row's own type and unit
        /// rather than the current ones. Cost rows get expense groups and revenue rows get income
        /// groups. Balance rows, and rows with no type, leave _grupyParagrafow unchanged.
        /// </summary>
        public override void ZaladujSlowniki(DataRow dr)
        {
            if (dr[NameFactory.uch_Pozycja.TypPozycjiPlanuJPB] != null && dr[NameFactory.uch_Pozycja.TypPozycjiPlanuJPB] != DBNull.Value)
            {
                Guid typPozycji = (Guid)dr[NameFactory.uch_Pozycja.TypPozycjiPlanuJPB];
                if (typPozycji == SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyPozycjiPlanowJPB, "koszt").ID)
                {
                    _grupyParagrafow = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGrupy(this.Dokument.StanSlownikaNaDzien, Klasyfikacja.TypParagrafu.wydatkowy, TypGrup, dr[NameFactory.uch_Pozycja.jst_ConstID]);
                }
                if (typPozycji == SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyPozycjiPlanowJPB, "przychod").ID)
                {
                    _grupyParagrafow = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGrupy(this.Dokument.StanSlownikaNaDzien, Klasyfikacja.TypParagrafu.dochodowy, TypGrup, dr[NameFactory.uch_Pozycja.jst_ConstID]);
                }
            }
        }
        /// <summary>
        /// Fills missing unit and type values on a changing row from the current selection before
        /// the base class handles it.
        /// </summary>
        protected override void _podstawDanePrzyAktualizacji(System.Data.DataRowChangeEventArgs e)
        {
            if (e.Row[NameFactory.uch_Pozycja.jst_ConstID] == DBNull.Value && AktualnaJednostka != null)
            {
                e.Row[NameFactory.uch_Pozycja.jst_ConstID] = AktualnaJednostka.ConstID;
            }
            // The unit ID is filled only once a ConstID is present, which is why the ConstID check
            // comes first. A row with no ConstID and no current unit keeps both columns empty.
            if (e.Row[NameFactory.uch_Pozycja.jst_ID] == DBNull.Value && e.Row[NameFactory.uch_Pozycja.jst_ConstID]!=DBNull.Value && AktualnaJednostka != null)
            {
                e.Row[NameFactory.uch_Pozycja.jst_ID] = AktualnaJednostka.ID;
            }
            if (e.Row[NameFactory.uch_Pozycja.jst_ConstID] == DBNull.Value && AktualnaJednostka != null)
            {
                e.Row[NameFactory.uch_Pozycja.jst_ConstID] = AktualnaJednostka.ConstID;
            }
            // Rows without a type take the current mode's type. If SwitchMode has never run, that
            // value is null.
            if (e.Row[NameFactory.uch_Pozycja.TypPozycjiPlanuJPB] == DBNull.Value )
            {
                e.Row[NameFactory.uch_Pozycja.TypPozycjiPlanuJPB] = _aktualnyTypPozycji;
            }
            base._podstawDanePrzyAktualizacji(e);
        }
        /// <summary>
        /// Finds the existing row whose key columns match those of dr. The search view's sort and
        /// the key array are built from the same column list, in the same order, so the values line
        /// up with the sort columns.
        /// </summary>
        public override DataRow ZnajdzWiersz(DataRow dr)
        {
            _edytowalneKolumnyZmiana = EdytowalneKolumnyZmiana(dr);
            _searchDataView.Sort = this.EdytowalneKolumnySlownikowe;
            // Key array example: a key list of "A, B,Typ,ConstID,ID" gives five entries. Each name
            // is trimmed before it is used to read from dr.
            object[] searchObject = new object[EdytowalneKolumnySlownikowe.Split(new char[] { ',' }).Length];
            int i = 0;
            foreach (string key in EdytowalneKolumnySlownikowe.Split(new char[] { ',' }))
            {
                searchObject[i] = dr[key.Trim()];
                i++;
            }
            // The lookup itself is done by the object[] overload.
            return ZnajdzWiersz(searchObject);
        }
        /// <summary>
        /// Both constructors pass their arguments to the base class and then make the unit columns
        /// required.
        /// </summary>
        public PozycjeJPB(Dokument dokument, bool dontLoadFromDataBase)
            : base(dokument, dontLoadFromDataBase)
        {
            inicjalizuj(dokument);
        }

        public PozycjeJPB(Dokument dokument)
            : base(dokument, true, true)
        {
            inicjalizuj(dokument);
        }
        /// <summary>
        /// Builds the key column list from EdytowalneKolumny. It drops the before-change,
        /// after-change and value columns, then appends the type, unit ConstID and unit ID. For
        /// example, "A,Wartosc,B" becomes "A,B,&lt;type&gt;,&lt;ConstID&gt;,&lt;ID&gt;". Names are
        /// compared exactly, so an entry with spaces around it is kept.
        /// </summary>
        public override string EdytowalneKolumnySlownikowe
        {
            get
            {
                string wynik = string.Empty;
                foreach (string k in EdytowalneKolumny.Split(new char[] { ',' }))
                {
                    if (k != "PrzedZmiana" && k != "PoZmianie" && k != NameFactory.uch_Pozycja.Wartosc)
                    {
                        wynik = wynik + "," + k;
                    }
                }
                // The Trim calls remove the leading comma left by the loop, and also the stray
                // comma when every editable column was dropped.
                wynik = wynik.Trim(new char[] { ',' }) + "," + NameFactory.uch_Pozycja.TypPozycjiPlanuJPB + "," + NameFactory.uch_Pozycja.jst_ConstID + "," + NameFactory.uch_Pozycja.jst_ID;
                wynik = wynik.Trim(new char[] { ',' });
                return wynik;

            }
        }
        /// <summary>
        /// Selects the current unit. A Guid also sets the column defaults for both unit columns and
        /// limits the detail tasks to that unit. Any other value, such as null or DBNull, leaves
        /// the defaults and the task filter as they were, while the row filter becomes "1=2".
        /// </summary>
        public object AktualnaJednostkaID
        {
            get
            {
                return _aktualnaJednostkaID;
            }
            set
            {
                _aktualnaJednostkaID = value;
                if (value is Guid)
                {
                    _sourceDataTable.Columns[NameFactory.uch_Pozycja.jst_ConstID].DefaultValue = AktualnaJednostka.ConstID;
                    _sourceDataTable.Columns[NameFactory.uch_Pozycja.jst_ID].DefaultValue = AktualnaJednostka.ID;
                    // _szczegoly must already exist, which ZaladujSlowniki ensures; setting a Guid
                    // before that throws here.
                    _szczegoly.RowFilter = NameFactory.uch_Zadanie.JO_jst_ConstID + " = '" + AktualnaJednostka.ConstID.ToString() + "'";
                }
                // The view filter is refreshed for both kinds of value, so clearing the unit hides
                // every row.
                _odswiezFiltr();
                onPropertyChanged();
            }
        }
        /// <summary>
        /// The list is also read-only while no unit is selected, in addition to the base class's
        /// own conditions.
        /// </summary>
        public override bool ReadOnly
        {
            get
            {
                return base.ReadOnly || _aktualnaJednostkaID == null || _aktualnaJednostkaID == DBNull.Value;
            }
        }
        /// <summary>
        /// Returns the cached unit for the stored Guid and builds a new one when the cached ID
        /// differs. Any non-Guid value gives null, which callers such as _odswiezFiltr and
        /// _podstawDanePrzyAktualizacji check for.
        /// </summary>
        public Jednostka AktualnaJednostka
        {
            get
            {
                if (_aktualnaJednostkaID is Guid)
                {
                    if (_aktualnaJednostka == null || _aktualnaJednostka.ID != (Guid)_aktualnaJednostkaID)
                    {
                        _aktualnaJednostka = new Jednostka((Guid)_aktualnaJednostkaID);
                    }
                    return _aktualnaJednostka;
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Writes one element named after Kod. Inside it goes one Jednostka element for each unit
        /// in Jednostki that has at least one item. Each Jednostka element holds the sections
        /// StanSrodkowBO, Przychody, Koszty and StanSrodkowBZ, in that order, and a section is
        /// written even when it has no items.
        /// </summary>
        public override void Eksportuj(XmlWriter xml)
        {
            xml.WriteStartElement(this.Kod);
            // A separate DataView is used, so changing its filter for each unit and section leaves
            // the on-screen default view filter untouched.
            System.Data.DataView fltDw=new System.Data.DataView(_sourceDataTable);
            foreach (System.Data.DataRowView jst in this.Jednostki)
            {
                
                fltDw.RowFilter = NameFactory.uch_Pozycja.jst_ConstID + " = '" + jst[NameFactory.ad_Jednostka.ConstID].ToString() + "'";
                if (fltDw.Count > 0)
                {
                    xml.WriteStartElement("Jednostka");
                    Jednostka j = new Jednostka(jst.Row);
                    xml.WriteAttributeString("Nazwa", j.Nazwa);
                    xml.WriteAttributeString("Regon", j.Regon);
                    // The Symbol attribute is written only when the unit has a subtype that the
                    // dictionary can resolve.
                    PozycjaSlownika pz;
                    if (jst[NameFactory.ad_Jednostka.Podtyp_slo_ID] != DBNull.Value)
                    {
                        pz = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)jst[NameFactory.ad_Jednostka.Podtyp_slo_ID]);
                        if (pz != null)
                        {
                            xml.WriteAttributeString("Symbol", pz.Kod.ToString());
                        }
                    }
                    // Each section reuses the same view with a filter on the unit and one item
                    // type; every matching row becomes a Pozycja element.
                    fltDw.RowFilter = NameFactory.uch_Pozycja.jst_ConstID + " = '" + jst[NameFactory.ad_Jednostka.ConstID].ToString() + "' AND " + NameFactory.uch_Pozycja.TypPozycjiPlanuJPB + " = '" + SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.typyPozycjiPlanowJPB,"BilansOtwarcia").ID.ToString() + "'";
                    xml.WriteStartElement("StanSrodkowBO");
                    foreach (System.Data.DataRowView dr in fltDw)
                    {
                        xml.WriteStartElement("Pozycja");
                        this.EksportujWiersz(xml,dr.Row);
                        xml.WriteEndElement();
                    }
                    xml.WriteEndElement();
                    fltDw.RowFilter = NameFactory.uch_Pozycja.jst_ConstID + " = '" + jst[NameFactory.ad_Jednostka.ConstID].ToString() + "' AND " + NameFactory.uch_Pozycja.TypPozycjiPlanuJPB + " = '" + SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.typyPozycjiPlanowJPB, "przychod").ID.ToString() + "'";
                    xml.WriteStartElement("Przychody");
                    foreach (System.Data.DataRowView dr in fltDw)
                    {
                        xml.WriteStartElement("Pozycja");
                        this.EksportujWiersz(xml,dr.Row);
                        xml.WriteEndElement();
                    }
                    xml.WriteEndElement();
                    fltDw.RowFilter = NameFactory.uch_Pozycja.jst_ConstID + " = '" + jst[NameFactory.ad_Jednostka.ConstID].ToString() + "' AND " + NameFactory.uch_Pozycja.TypPozycjiPlanuJPB + " = '" + SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.typyPozycjiPlanowJPB, "koszt").ID.ToString() + "'";
                    xml.WriteStartElement("Koszty");
                    foreach (System.Data.DataRowView dr in fltDw)
                    {
                        xml.WriteStartElement("Pozycja");
                        this.EksportujWiersz(xml,dr.Row);
                        xml.WriteEndElement();
                    }
                    xml.WriteEndElement();
                    fltDw.RowFilter = NameFactory.uch_Pozycja.jst_ConstID + " = '" + jst[NameFactory.ad_Jednostka.ConstID].ToString() + "' AND " + NameFactory.uch_Pozycja.TypPozycjiPlanuJPB + " = '" + SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.typyPozycjiPlanowJPB, "BilansZamkniecia").ID.ToString() + "'";
                    xml.WriteStartElement("StanSrodkowBZ");
                    foreach (System.Data.DataRowView dr in fltDw)
                    {
                        xml.WriteStartElement("Pozycja");
                        this.EksportujWiersz(xml,dr.Row);
                        xml.WriteEndElement();
                    }
                    xml.WriteEndElement();
                    xml.WriteEndElement();
                }
            }
            xml.WriteEndElement();
        }
        /// <summary>
        /// Exports a copy of the row with both unit columns blanked, because the enclosing
        /// Jednostka element identifies the unit. The source row itself is not changed.
        /// </summary>
        protected override void EksportujWiersz(XmlWriter xml, DataRow dr)
        {
            // NewRow gives a row with the table's schema that is never added to the table, so
            // blanking its columns affects only the exported copy.
            DataRow newRow = _sourceDataTable.NewRow();
            newRow.ItemArray = dr.ItemArray;
            newRow[NameFactory.uch_Pozycja.jst_ConstID] = DBNull.Value;
            newRow[NameFactory.uch_Pozycja.jst_ID] = DBNull.Value;
            base.EksportujWiersz(xml, newRow);
        }
        /// <summary>
        /// Selects the unit matching the given Regon or, failing that, the given name, and reports
        /// whether one was found. Regon is tried first across all units; the first match wins and
        /// is set through AktualnaJednostkaID.
        /// </summary>
        protected virtual bool UstawAktualnaJednostke(string nazwa, string symbol, string regon)
        {
            if (regon != string.Empty)
            {
                foreach (System.Data.DataRowView drw in _jednostki)
                {
                    if ((string)drw[NameFactory.ad_Jednostka.Regon] == regon)
                    {
                        this.AktualnaJednostkaID = drw[NameFactory.ad_Jednostka.ID];
                        return true;
                    }
                }
            }
            // The name is searched only when no Regon match was found, or when the Regon is an
            // empty string.
            if (nazwa != string.Empty)
            {
                foreach (System.Data.DataRowView drw in _jednostki)
                {
                    if ((string)drw[NameFactory.ad_Jednostka.Nazwa] == nazwa)
                    {
                        this.AktualnaJednostkaID = drw[NameFactory.ad_Jednostka.ID];
                        return true;
                    }
                }
            }
            return false;
            
        }

        /// <summary>
        /// Reads the layout written by Eksportuj as a stream. Each Jednostka element selects the
        /// unit; each section element switches the mode; each Pozycja element is imported under the
        /// current unit and type.
        /// </summary>
        public override void Importuj(XmlReader xml, Logger logger)
        {
            bool isAktualnaJednostkaSet=false;
            string nazwa = string.Empty;
            string symbol = string.Empty;
            string regon = string.Empty;
            while (xml.Read())
            {
                if (xml.Name == "Jednostka" && xml.NodeType == XmlNodeType.Element)
                {
                    nazwa = xml.GetAttribute("Nazwa");
                    symbol = xml.GetAttribute("Symbol");
                    regon = xml.GetAttribute("Regon");
                    // A unit that cannot be found clears the flag, so every section and item up to
                    // the next Jednostka element is skipped, after a warning is logged.
                    isAktualnaJednostkaSet = UstawAktualnaJednostke(nazwa, symbol, regon);
                    if (!isAktualnaJednostkaSet)
                    {
                        logger.LogEvent(LogEventType.warning, "Zidentyfikowanie jednostki: " + nazwa + " nie powiodło się");
                    }
                }
                if (isAktualnaJednostkaSet)
                {
                    // Each section name maps to the mode matching the one used for it in
                    // Eksportuj, so items that follow take that section's type through the column
                    // default.
                    if (xml.Name == "StanSrodkowBO" && xml.NodeType == XmlNodeType.Element)
                    {
                        this.SwitchMode("bo");
                    }
                    if (xml.Name == "Przychody" && xml.NodeType == XmlNodeType.Element)
                    {
                        this.SwitchMode("przychody");
                    }
                    if (xml.Name == "Koszty" && xml.NodeType == XmlNodeType.Element)
                    {
                        this.SwitchMode("koszty");
                    }
                    if (xml.Name == "StanSrodkowBZ" && xml.NodeType == XmlNodeType.Element)
                    {
                        this.SwitchMode("bz");
                    }
                    if (xml.Name == "Pozycja" && xml.NodeType == XmlNodeType.Element)
                    {
                        this.ImportujWiersz(xml, logger);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Revenue item list, derived directly from Pozycje rather than from PozycjeJPB, so it has no
    /// unit or item-type filtering.
    /// </summary>
    public class PozycjePrzychod : Pozycje
    {
        public PozycjePrzychod(Dokument dokument, bool dontLoadFromDataBase)
            : base(dokument, dontLoadFromDataBase)
        {
            inicjalizuj(dokument);
        }

        public PozycjePrzychod(Dokument dokument)
            : base(dokument, true, true)
        {
            inicjalizuj(dokument);
        }
        /// <summary>
        /// Registers this list on the document as its revenue items and adds a creator that pulls
        /// items from other documents.
        /// </summary>
        private void inicjalizuj(Dokument dokument)
        {
            dokument.PozycjePrzychod = this;
            kreatory.Add(new Kreatory.PobierzPozycjeZInnychDokumentow(this));
        }
        /// <summary>
        /// After the base dictionaries are loaded, sets the revenue paragraphs, the title type for
        /// revenue details and the paragraph type. It then loads revenue and outflow source tasks
        /// for the document's unit and budget year into _szczegoly, creating the view once and
        /// re-pointing it on later loads.
        /// </summary>
        public override void ZaladujSlowniki()
        {
            base.ZaladujSlowniki();
            _paragrafy = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajParagrafyPrzychodowe();
            _typTytulow = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyTytulow, "SzczegolyPrzychodow");
            _typParagrafow = Klasyfikacja.TypParagrafu.przychodowy;
            Guid[] typZadan = new Guid[1] 
            {
                SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyZrodelPrzychodowRozchodow, "zrodloPrzychodowRozchodow").ID
            };
            if (_szczegoly == null)
            {
                _szczegoly = new DataView(_dbZadanie.PodajZadania(typZadan, (Guid)Dokument.jstConstId, false, false,false, true, Dokument.RokBudzetowy));
            }
            else
            {
                _szczegoly.Table = _dbZadanie.PodajZadania(typZadan, (Guid)Dokument.jstConstId, false, false,false,true, Dokument.RokBudzetowy);
            }
        }

        /// <summary>
        /// Marks this list as the revenues attachment of a planning document.
        /// </summary>
        protected override void UstawTyp()
        {
            Typ = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych,"Przychody");
        }

        /// <summary>
        /// The informer is always offered for this list.
        /// </summary>
        public override bool InformatorDostepny
        {
            get
            {
                return true;
            }
        }
    }
}
