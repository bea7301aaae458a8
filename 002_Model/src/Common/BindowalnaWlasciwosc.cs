/*
 * Wraps a property name so that two instances count as equal when their names match, even if they
 * are distinct objects.
 */
using System;

namespace Model.Common
{
    public class BindowalnaWlasciwosc
    {
        private string _nazwaWlasciwosci;
        public BindowalnaWlasciwosc(string nazwaWlasciwosci)
        {
            _nazwaWlasciwosci = nazwaWlasciwosci;
        }
        public string NazwaWlasciwosci
        {
            get { return _nazwaWlasciwosci; }
        }
        public static bool operator == (BindowalnaWlasciwosc a, BindowalnaWlasciwosc b) {
            // The same reference, including both sides null, is equal before any name is read.
            if (ReferenceEquals(a, b))
                return true;
            // Exactly one null side is unequal, and this keeps the name access below off null.
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
                return false;
            // Ordinal, case-sensitive string comparison, so "Nazwa" and "nazwa" differ.
            if (a.NazwaWlasciwosci.Equals(b.NazwaWlasciwosci))
                return true;
            return false;
        }
        public static bool operator !=(BindowalnaWlasciwosc a, BindowalnaWlasciwosc b)
        {
            return !(a == b);
        }
        public bool Equals(BindowalnaWlasciwosc bidowalnaWlasciwosc)
        {
            // Reuses the operator, so a null argument gives false.
            return this == bidowalnaWlasciwosc;
        }
    }
}
