/*
 * Wraps a SchemaString and checks its length whenever it is built from a string or a SchemaString.
 * The parameterless constructor skips this check.
 */
using System;
using Model.Common.Altova;

namespace Model.Administracja.Xml.PaczkaRegulKontrolnych
{
	public class XmlNazwa : SchemaString
	{
		public XmlNazwa():base()
		{
		}
		public XmlNazwa(string NowaWartosc):base(NowaWartosc)
		{
			WalidujWartosc();
		}
		public XmlNazwa(SchemaString NowaWartosc):base(NowaWartosc)
		{
			WalidujWartosc();
		}
		public void WalidujWartosc()
		{
			// The allowed length is 1 to 150. An empty string fails as "too short", and a
			// 151-character string fails as "too long".
			if(Value.Length < PodajMinimalnaDlugosc())
				throw new Exception("Value of Nazwa is too short.");

			if(Value.Length > PodajMaksymalnaDlugosc())
				throw new Exception("Value of Nazwa is too long.");
		
		}
		public int PodajMinimalnaDlugosc()
		{
			return 1;
		}
		public int PodajMaksymalnaDlugosc()
		{
			return 150;
		}
	}
}
