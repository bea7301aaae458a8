/*
 * Variant in which the four-argument `PodajJednostki` answers from the in-memory selection, not a
 * database query. The three-argument overload still goes to the base database query.
 */
using System;
using System.Data;
using System.Collections;
using Model.Common;

namespace Model.Administracja
{
	public class jstSelectorJST : jstSelector
    {
		public jstSelectorJST()
		{
		}

		public jstSelectorJST(DateTime dataSlownika) : base(dataSlownika)
		{
		}

		public override DataView PodajJednostki(ArrayList typy, Guid parent, DataView dv, DateTime dataSlownika)
		{
			dv = PodajZaznaczone(typy, dv);
			// Puts the parent-unit condition in front of the selected-and-type filter and appends
			// the date-window condition after it.
			dv.RowFilter = DBWrapper.NameFactory.ad_Jednostka.JednostkaNadrzedna_jst_ID + " = '" + parent.ToString() + "' AND " + dv.RowFilter + " AND " + DBWrapper.NameFactory.ad_Jednostka.DataOd + "<=#" + dataSlownika.ToString("yyyy-MM-dd") + "# AND (" + DBWrapper.NameFactory.ad_Jednostka.DataDo + ">=#" + dataSlownika.ToString("yyyy-MM-dd") + "# OR " + DBWrapper.NameFactory.ad_Jednostka.DataDo + " IS NULL)";
			return dv;
		}

        public override DataView PodajJednostki(ArrayList typy, Guid parent, DateTime dataSlownika)
        {
            return PodajJednostki(0, typy, parent, null, dataSlownika);
        }

    }
}
