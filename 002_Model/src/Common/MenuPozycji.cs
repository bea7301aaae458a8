/*
 * Ordered menu entries, each an ElementMenu or the string "separator", where entries added with
 * AddEnd methods form a fixed block at the tail and Add or AddSeparator insert just before that
 * block.
 */
using System.Collections.Generic;
using System.Collections;

namespace Model.Common
{
	public class MenuPozycji : System.Collections.IEnumerable
	{
		/// <summary>
		/// Size of the tail block; Add and AddSeparator insert at Count minus this value.
		/// </summary>
		private int _iloscDomyslnychPozycji = 0;

        private ArrayList _listaPozycji = new ArrayList();

		#region Propertisy
		/// <summary>
		/// Casts the entry, so indexing a separator throws InvalidCastException.
		/// </summary>
		public ElementMenu this[int index]
		{
			get
			{
				return (ElementMenu)_listaPozycji[index];
			}
		}
		#endregion
        public MenuPozycji()
		{
		}
		public void AddEndElement(ElementMenu elementMenu)
		{
			_listaPozycji.Add(elementMenu);
			_iloscDomyslnychPozycji++;
		}

		public void AddEndSeparator()
		{
			_listaPozycji.Add("separator");
			_iloscDomyslnychPozycji++;
		}

		public void Add(ElementMenu elementMenu)
		{
            // Example: [A, End1, End2] with count 2; Add(B) inserts at 3 minus 2 = 1, giving [A,
            // B, End1, End2].
            _listaPozycji.Insert(_listaPozycji.Count - _iloscDomyslnychPozycji, elementMenu);
		}

		public void AddSeparator()
		{
			_listaPozycji.Insert(_listaPozycji.Count - _iloscDomyslnychPozycji, "separator");
		}

		/// <summary>
		/// First ElementMenu marked DomyslnaPozycja, or null if none is.
		/// </summary>
		public ElementMenu PodajDomyslne()
		{
			foreach (object tmp in _listaPozycji)
			{
				if (tmp is ElementMenu && ((ElementMenu)tmp).DomyslnaPozycja)
				{
					return (ElementMenu)tmp;
				}
			}
			return null;
		}
		#region Implementation of IEnumerable
		public System.Collections.IEnumerator GetEnumerator()
		{
			return _listaPozycji.GetEnumerator();
		}
		#endregion
	}
}
