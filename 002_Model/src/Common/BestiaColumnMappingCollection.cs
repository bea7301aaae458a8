/*
 * Keeps an ordered list of column mappings. Each mapping pairs a real table column with the name
 * that rules use for it and with the columns where errors for that name are shown. Lookup by name
 * is case-insensitive and returns the first match, or null.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Model.Common
{
    /// <summary>
    /// Nazwy, pod którymi reguły kontrolne widzą kolumny zarejestrowanej tabeli, i kolumny, na których
    /// pokazuje się błąd zgłoszony dla takiej nazwy.
    /// </summary>
    public class BestiaColumnMappingCollection : IEnumerable
    {
        private readonly List<BestiaColumnMapping> _mapowania = new List<BestiaColumnMapping>();

        public void Add(string kolumna, string nazwa)
        {
            // The two-argument form shows errors on the mapped column itself.
            Add(kolumna, nazwa, kolumna);
        }

        public void Add(string kolumna, string nazwa, string kolumnyBledu)
        {
            _mapowania.Add(new BestiaColumnMapping(kolumna, nazwa, kolumnyBledu));
        }

        public BestiaColumnMapping this[string nazwa]
        {
            // Duplicates are allowed; the earliest added mapping wins.
            get { return _mapowania.Find(m => string.Equals(m.Nazwa, nazwa, StringComparison.OrdinalIgnoreCase)); }
        }

        public IEnumerator GetEnumerator()
        {
            return _mapowania.GetEnumerator();
        }
    }

    public class BestiaColumnMapping
    {
        public BestiaColumnMapping(string kolumna, string nazwa, string kolumnyBledu)
        {
            Kolumna = kolumna;
            Nazwa = nazwa;
            // The error columns are comma-separated; empty entries are dropped, but spaces around
            // names are kept.
            KolumnyBledu = kolumnyBledu.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        }

        public string Kolumna { get; private set; }

        public string Nazwa { get; private set; }

        public string[] KolumnyBledu { get; private set; }
    }
}
