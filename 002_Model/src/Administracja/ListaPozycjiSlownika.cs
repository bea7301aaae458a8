/*
 * Holds the entries of one dictionary, or of all dictionaries, in Tabela and edits them in memory.
 * Entries are added as rows, copied, moved by swapping Kolejnosc values and given bit values.
 * Zapisz then writes the whole table back through a DBSlownik wrapper. Order numbers start at 1
 * above MINIMALNA_KOLEJNOSC and grow by one. Bit values are powers of two, so each entry gets its
 * own bit. No change event is subscribed, so the table stays as it was last loaded.
 */
using System.Collections;
using System.Data;
using System;
using DBWrapper.Administracja;
using Model.Common;
using DBWrapper.ACL;

using DBWrapper;
using Velletec.Library.DbWrapper;


namespace Model.Administracja
{
    public class ListaPozycjiSlownika : Lista
    {
        private const int MINIMALNA_KOLEJNOSC = 0;
        Guid _mslo_ID = Guid.Empty;
        public ListaPozycjiSlownika() : base(DBWrapper.ACL.Administracja_PozycjaSlownikaSystemowego.Domain)
        {
            dbWrapper = new DBSlownik();
            Tabela = ((AbstractMSSQLWrapper)new DBSlownik()).GetTable();
        }
        public ListaPozycjiSlownika(Guid mslo_ID) : base(DBWrapper.ACL.Administracja_PozycjaSlownikaSystemowego.Domain)
        {
            dbWrapper = new DBSlownik();
            _mslo_ID = mslo_ID;
            Tabela = new DBSlownik().PodajPozycjeSlownikaDlaDanegoMetaSlownika(mslo_ID);
        }

        /// <summary>
        /// True as soon as one row is Modified; rows in the Added or Deleted state do not count.
        /// </summary>
        public bool IsDirty
        {
            get
            {
                foreach (DataRow row in Tabela.Rows) if (row.RowState == DataRowState.Modified) return true;
                return false;
            }
        }

        /// <summary>
        /// Wraps each modified row in a PozycjaSlownika, in table order; the array is empty when
        /// nothing changed.
        /// </summary>
        public PozycjaSlownika[] ZmienionePozycje
        {
            get
            {
                ArrayList pozycje = new ArrayList();
                foreach (DataRow row in Tabela.Rows) if (row.RowState == DataRowState.Modified) pozycje.Add(new PozycjaSlownika(row));
                return (PozycjaSlownika[])pozycje.ToArray(typeof(PozycjaSlownika));
            }
        }
        public override Element Dodaj()
        {
            return new PozycjaSlownika(Guid.Empty);
        }

        /// <summary>
        /// Adds the entry's own row to the table; DataTable rejects a row that belongs to another
        /// table.
        /// </summary>
        public void Dodaj(PozycjaSlownika pozycja)
        {
            Tabela.Rows.Add(pozycja.Wiersz);
        }
        public override void Usun(Guid guid)
        {
            throw new NotImplementedException();
        }
        public override Element Edytuj(Guid ID)
        {
            return new PozycjaSlownika(ID);

        }

        /// <summary>
        /// UpdateTable writes all pending changes of Tabela through a new wrapper instance.
        /// </summary>
        public void Zapisz()
        {
            PozycjaSlownika[] pozycje = ZmienionePozycje;
            ((AbstractMSSQLWrapper)new DBSlownik()).UpdateTable(Tabela);
            pozycje = ZmienionePozycje;
        }

        public int Ilosc { get { return Tabela.Rows.Count; } }

        /// <summary>
        /// An empty table gives 0. Otherwise Compute returns the column maximum, which is cast to
        /// Int64.
        /// </summary>
        public Int64 MaksymalnaWartoscBitowa
        {
            get
            {
                if (Tabela.Rows.Count == 0) return 0;
                return (Int64)Tabela.Compute("Max(" + NameFactory.ad_Slownik.WartoscBitowa + ")", string.Empty);
            }
        }

        /// <summary>
        /// Doubling the maximum gives the next free bit when the values are powers of two: a
        /// maximum of 8 yields 16. An empty table starts at 1.
        /// </summary>
        public Int64 PodajNastepnaWartoscBitowa()
        {
            if (Tabela.Rows.Count == 0) return 1;
            return MaksymalnaWartoscBitowa * 2;
        }

        /// <summary>
        /// An empty table gives MINIMALNA_KOLEJNOSC, which is 0, so the first
        /// PodajNastepnaKolejnosc returns 1.
        /// </summary>
        public int MaksymalnaKolejnosc
        {
            get
            {
                if (Tabela.Rows.Count == 0) return MINIMALNA_KOLEJNOSC;
                return (int)Tabela.Compute("Max(" + NameFactory.ad_Slownik.Kolejnosc + ")", string.Empty);
            }
        }

        public int PodajNastepnaKolejnosc()
        {
            return MaksymalnaKolejnosc + 1;
        }

        /// <summary>
        /// Creates a new row with a fresh ID that copies the source's meta-dictionary, code, name,
        /// plural, parent, bit value and attributes. The copy starts the day after the source ends
        /// and takes the next free order number.
        /// </summary>
        public PozycjaSlownika UtworzKopie(PozycjaSlownika pozycjaZrodlowa)
        {
            PozycjaSlownika ps = new PozycjaSlownika(Guid.Empty);
            ps.Wiersz = Tabela.NewRow();
            ps.ID = Guid.NewGuid();
            ps.MetaSlownik = pozycjaZrodlowa.MetaSlownik;
            // A source without an end date gets today's date written into its own DataDo, so the
            // source object changes too.
            if (pozycjaZrodlowa.DataDo is DBNull || pozycjaZrodlowa.DataDo == null) pozycjaZrodlowa.DataDo = DateTime.Today;
            ps.DataOd = ((DateTime)pozycjaZrodlowa.DataDo).AddDays(1);
            
            ps.Atrybut = pozycjaZrodlowa.Atrybut;
            ps.Atrybut2 = pozycjaZrodlowa.Atrybut2;
            ps.Kod = pozycjaZrodlowa.Kod;
            ps.LiczbaMnoga = pozycjaZrodlowa.LiczbaMnoga;
            ps.Nazwa = pozycjaZrodlowa.Nazwa; 
            ps.PozycjaNadrzednaID = pozycjaZrodlowa.PozycjaNadrzednaID;
            ps.WartoscBitowa = pozycjaZrodlowa.WartoscBitowa;
            ps.Kolejnosc = PodajNastepnaKolejnosc();

            // The copy first takes the next free order number, then moves up until it sits directly
            // after the source.
            Tabela.Rows.Add(ps.Wiersz);
            
            UstawPozycjeWKolejnosciZaPozycja(ps, pozycjaZrodlowa);
            return ps;
        }

        public PozycjaSlownika PodajPozycje(int kolejnosc)
        {
            // Exactly one match is required; no row, or several rows with the same order number,
            // returns null.
            DataRow[] rows= Tabela.Select(NameFactory.ad_Slownik.Kolejnosc + "=" + kolejnosc.ToString());
            if (rows.Length == 1) return new PozycjaSlownika(rows[0]);
            else return null;
        }

        /// <summary>
        /// Swaps the moving entry with its predecessor one step at a time. With a target at 2 and
        /// the moving entry at 5, it swaps with 4 and then 3, ending at 3 while the old 3 and 4
        /// become 4 and 5. The loop stops early at a gap in the numbering, and does nothing if the
        /// entry already sits at or before the target plus one.
        /// </summary>
        public void UstawPozycjeWKolejnosciZaPozycja(PozycjaSlownika pozycjaUstawiana, PozycjaSlownika pozycjaDocelowa)
        {
            while (pozycjaUstawiana.Kolejnosc > pozycjaDocelowa.Kolejnosc + 1)
            {
                PozycjaSlownika sasiadowaPozycja = PodajPozycje(pozycjaUstawiana.Kolejnosc - 1);
                if (sasiadowaPozycja == null) break;
                ZamienKolejnosc(pozycjaUstawiana, sasiadowaPozycja);
            }
        }

        public void ZamienKolejnosc(PozycjaSlownika pozycjaSlownika1, PozycjaSlownika pozycjaSlownika2)
        {
            // If either entry is null, nothing is swapped.
            if (pozycjaSlownika1 == null || pozycjaSlownika2 == null) return;
            int tmpKolejnosc = pozycjaSlownika1.Kolejnosc;
            pozycjaSlownika1.Kolejnosc = pozycjaSlownika2.Kolejnosc;
            pozycjaSlownika2.Kolejnosc = tmpKolejnosc;
        }

        /// <summary>
        /// Renumbers by row position regardless of earlier values: row 0 gets 1, row 1 gets 2, row
        /// 2 gets 4. Math.Pow returns a double, which is cast to Int64.
        /// </summary>
        public void UstawWartosciBitowe()
        {
            for (int i = 0; i < Tabela.Rows.Count; i++)
            {
                Tabela.Rows[i][NameFactory.ad_Slownik.WartoscBitowa] = (Int64)(Math.Pow(2,i));
            }
        }
    }
}
