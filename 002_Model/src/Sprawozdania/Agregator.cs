/*
 * Holds the aggregation rows of one report in a DataTable. The constructor loads them from the
 * database through DBWynikAgregacji, keyed by the given ID. DodajRekordyDoGridAgregacja replaces
 * the table contents with rows built from three parallel string lists, and ZapiszDoBazy writes the
 * accumulated changes back. Until ZapiszDoBazy runs, rows are only marked as added or deleted in
 * memory.
 */
using DBWrapper;
using DBWrapper.Administracja;
using Model.Common;
using Velletec.Library.DbWrapper;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace Model.Sprawozdania
{
    public class Agregator : Element
    {
        private Guid _agr_spr_ID;
        private Hashtable _tabele;

        public Agregator(Guid obiekt)
        {
            _agr_spr_ID = obiekt;
            dbWrapper = new DBWynikAgregacji();
            // dbWrapper must be assigned before WczytajZBazy, because WczytajZBazy runs its query
            // through it.
            WczytajZBazy();
            _tabele = new Hashtable();
        }

        public DataTable TabelaAgregacja { get { return this._sourceDataTable; } }

        public void WyczyscTabeleAgregacji()
        {
            // RejectChanges first discards unsaved additions and restores rows deleted earlier.
            // Every remaining row is then unchanged, so Delete below marks it for removal on the
            // next save.
            this._sourceDataTable.RejectChanges();
            foreach (var item in _sourceDataTable.Rows)
            {
                ((DataRow)item).Delete();
            }
        }

        public void DodajRekDo_sb_Agregacja(Guid agr_spr_ID, int agr_Wersja, string agr_Regon)
        {
            string WersjaOpis = "";
            // Version 0 reads as "Pierwotna"; version 2 gives "Korekta nr 2".
            if (agr_Wersja == 0)
                WersjaOpis = "Pierwotna";
            else
                WersjaOpis = "Korekta nr " + agr_Wersja.ToString();

            DataRow NewRow = _sourceDataTable.NewRow();
            NewRow.BeginEdit();
            NewRow[NameFactory.sb_Agregacja.ID] = Guid.NewGuid();
            NewRow[NameFactory.sb_Agregacja.spr_ID] = agr_spr_ID;
            NewRow[NameFactory.sb_Agregacja.Wersja] = agr_Wersja;
            NewRow[NameFactory.sb_Agregacja.Regon] = agr_Regon;
            NewRow["WersjaOpis"] = WersjaOpis;
            _sourceDataTable.Rows.Add(NewRow);
        }

        public void ZapiszDoBazy()
        {
            dbWrapper.UpdateTable(this._sourceDataTable);
        }

        public void WczytajZBazy()
        {
            SimpleParameterCollection paramColl = new SimpleParameterCollection();
            paramColl.Add(new Velletec.Library.DbWrapper.SimpleParameter("id", this._agr_spr_ID));
            this._sourceDataTable = dbWrapper.GetExtendedTable(paramColl);

        }

        public void DodajRekordyDoGridAgregacja(List<string> list_spr_ID, List<string> list_Wersja, List<string> list_Regon)
        {
            WyczyscTabeleAgregacji();
            Guid agr_spr_ID = Guid.NewGuid();
            int agr_Wersja = 0;
            string agr_Regon = "";
            // The three lists are matched by index, so list_Wersja and list_Regon need at least as
            // many items as list_spr_ID. Guid.Parse throws on a malformed ID, while an unparsable
            // version leaves 0 and so becomes "Pierwotna".
            for (int i = 0; i < list_spr_ID.Count; i++)
            {
                agr_spr_ID = Guid.Parse(list_spr_ID[i]);
                int.TryParse(list_Wersja[i],out agr_Wersja);
                agr_Regon = list_Regon[i].ToString();
                DodajRekDo_sb_Agregacja(agr_spr_ID, agr_Wersja, agr_Regon);
            }

        }
    }

    /// <summary>
    /// Jedna pozycja agregacji wczytana z XML: sprawozdanie zbiorcze, REGON i wersja sprawozdania jednostkowego
    /// </summary>
    public class AgregacjeElement
    {
        public Guid spr_ID { get; set; }
        public string Regon { get; set; }
        public int Wersja { get; set; }
    }
}
