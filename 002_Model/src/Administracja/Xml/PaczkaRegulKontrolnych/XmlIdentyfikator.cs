/*
 * Defines a SchemaString-based identifier value that exposes a single fixed pattern string through
 * Szablony, PodajIloscSzablonow and PodajSzablon, and has an empty validation hook.
 */
using Model.Common.Altova;


namespace Model.Administracja.Xml
{
	public class XmlIdentyfikator : SchemaString
	{
		public XmlIdentyfikator(): base(){ }
		public XmlIdentyfikator(string NowaWartosc): base(NowaWartosc){ WalidujWartosc(); }
		public XmlIdentyfikator(SchemaString NowaWartosc): base(NowaWartosc){ WalidujWartosc(); }
		
		public static string[] Szablony => _szablony;
		
		static public int PodajIloscSzablonow() { return _szablony.Length; }
		static public string PodajSzablon(int index) { return _szablony[index]; }

        public void WalidujWartosc()
        {
		}

        /// <summary>
        /// With one entry here, PodajIloscSzablonow returns 1, and PodajSzablon accepts only index
        /// 0; any other index throws IndexOutOfRangeException.
        /// </summary>
        private readonly static string[] _szablony = { "........-....-....-....-............" };
	}
}
