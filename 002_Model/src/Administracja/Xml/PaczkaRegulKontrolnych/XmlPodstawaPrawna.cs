/*
 * A SchemaString type with the same constructors as the length-checked name type, but its
 * WalidujWartosc is empty, so construction accepts any value.
 */
using Model.Common.Altova;

namespace Model.Administracja.Xml.PaczkaRegulKontrolnych
{
	public class XmlPodstawaPrawna : SchemaString
	{
		public XmlPodstawaPrawna():base()
		{
		}
		public XmlPodstawaPrawna(string NowaWartosc):base(NowaWartosc)
		{
			WalidujWartosc();
		}
		public XmlPodstawaPrawna(SchemaString NowaWartosc):base(NowaWartosc)
		{
			WalidujWartosc();
		}
		public void WalidujWartosc()
		{
		}
	}
}
