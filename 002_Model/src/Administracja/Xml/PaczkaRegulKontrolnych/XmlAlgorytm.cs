/*
 * Defines a SchemaString-based value type for an algorithm field, whose constructors call an empty
 * validation hook.
 */
using Model.Common.Altova;


namespace Model.Administracja.Xml.PaczkaRegulKontrolnych
{
	public class XmlAlgorytm : SchemaString
	{
		public XmlAlgorytm(): base(){ }
		public XmlAlgorytm(string NowaWartosc): base(NowaWartosc){ WalidujWartosc(); }
		public XmlAlgorytm(SchemaString NowaWartosc): base(NowaWartosc){ WalidujWartosc(); }

        public void WalidujWartosc()
        {
		}
	}
}
