/*
 * Converts KomSerwSettings to and from XML, using this class as the shape XmlSerializer reads and
 * writes. On save, only services whose Dystrybucja flag is on get their fields copied, and their
 * Specified flags set, so switched-off services leave no elements. Passwords pass through
 * ks.Encrypt and ks.Decrypt with KI in both directions. On load, each service's Dystrybucja flag
 * is set from whether its URL element was present. Each public static method creates the
 * serializer, and the protected overload does the field mapping.
 */
using System;
using System.Xml.Serialization;

using Model;

namespace Model.Komunikacja.Serializacja
{
	public class SerializatorKomSerwSettings
	{
		#region "--- properties - elementy xml ---"

		/// <summary>
		/// XmlSerializer writes each element only when its matching Specified field is true, sets
		/// that field when it reads the element, and writes a nil element for a null value whose
		/// Specified field is true.
		/// </summary>
		[XmlElement(IsNullable = true)]
		public string SK_Url;
		[XmlIgnore]
		public bool SK_UrlSpecified;

		[XmlElement(IsNullable = true)]
		public string Trezor_Url;
		[XmlIgnore]
		public bool Trezor_UrlSpecified;
		[XmlElement(IsNullable = true)]
		public string Trezor_IdSystemu;
		[XmlIgnore]
		public bool Trezor_IdSystemuSpecified;
		[XmlElement(IsNullable = true)]
		public string Trezor_Login;
		[XmlIgnore]
		public bool Trezor_LoginSpecified;
		[XmlElement(IsNullable = true)]
		public string Trezor_Haslo;
		[XmlIgnore]
		public bool Trezor_HasloSpecified;

		[XmlElement(IsNullable = true)]
		public string Regon_Url;
		[XmlIgnore]
		public bool Regon_UrlSpecified;
		[XmlElement(IsNullable = true)]
		public string Regon_UserKey;
		[XmlIgnore]
		public bool Regon_UserKeySpecified;

		[XmlElement(IsNullable = true)]
		public string Gus_Url;
		[XmlIgnore]
		public bool Gus_UrlSpecified;
		[XmlElement(IsNullable = true)]
		public string Gus_Login;
		[XmlIgnore]
		public bool Gus_LoginSpecified;
		[XmlElement(IsNullable = true)]
		public string Gus_Haslo;
		[XmlIgnore]
		public bool Gus_HasloSpecified;
		/// <summary>
		/// The date data type writes only the date part, so any time of day is lost on a round
		/// trip.
		/// </summary>
		[XmlElement(DataType = "date", IsNullable = true)]
		public DateTime? Gus_DataDo { get; set; }
		[XmlIgnore]
		public bool Gus_DataDoSpecified;


		#endregion

		public const string KI = "<ENCRYPTION_KEY>";

		public SerializatorKomSerwSettings()
		{ }

		public static void ZapiszXmlZObiektu(KomSerwSettings ks, System.Xml.XmlWriter xml)
		{
			SerializatorKomSerwSettings s = new SerializatorKomSerwSettings();
			ZapiszXmlZObiektu(ks, xml, s);
			System.Xml.Serialization.XmlSerializer x =
				new System.Xml.Serialization.XmlSerializer(typeof(SerializatorKomSerwSettings));
			x.Serialize(xml, s);
		}

		protected static void ZapiszXmlZObiektu(
			KomSerwSettings ks,
			System.Xml.XmlWriter xml,
			SerializatorKomSerwSettings s)
		{
			// With the flag off, SK_UrlSpecified stays false, the element is omitted, and loading
			// then turns the flag off again.
			if (ks.Dystrybucja_SerwerKomunikacyjny)
			{
				s.SK_UrlSpecified = true;
				s.SK_Url = ks.Url;
			}
			if (ks.Dystrybucja_Trezor)
			{
				s.Trezor_UrlSpecified = true;
				s.Trezor_Url = ks.TrezorUrl;
				s.Trezor_IdSystemuSpecified = true;
				s.Trezor_IdSystemu = ks.TrezorIdSystemu;
				s.Trezor_LoginSpecified = true;
				s.Trezor_Login = ks.TrezorLogin;
				s.Trezor_HasloSpecified = true;
				s.Trezor_Haslo = ks.Encrypt(ks.TrezorHaslo, KI);
			}
			if (ks.Dystrybucja_ApiREGON)
			{
				s.Regon_UrlSpecified = true;
				s.Regon_Url = ks.Regon_EndpointAddress;
				s.Regon_UserKeySpecified = true;
				s.Regon_UserKey = ks.Regon_UserKey;
			}
			if (ks.Dystrybucja_TransGUS)
			{
				s.Gus_UrlSpecified = true;
				s.Gus_Url = ks.GusUrl;
				s.Gus_LoginSpecified = true;
				s.Gus_Login = ks.GusLogin;
				s.Gus_HasloSpecified = true;
				s.Gus_Haslo = ks.Encrypt(ks.GusHaslo, KI);
				// When GusDataDo holds DBNull.Value, no date element is written, but the other GUS
				// fields still are.
				if (ks.GusDataDo != DBNull.Value)
				{
					s.Gus_DataDoSpecified = true;
					s.Gus_DataDo = (DateTime)ks.GusDataDo;
				}
			}
		}


		public static void ZaladujObiektZXmla(KomSerwSettings ks, System.Xml.XmlReader xml)
		{
			System.Xml.Serialization.XmlSerializer x =
				new System.Xml.Serialization.XmlSerializer(typeof(SerializatorKomSerwSettings));
			SerializatorKomSerwSettings s = (SerializatorKomSerwSettings)x.Deserialize(xml);
			// Reading is complete once Deserialize returns; the overload only copies the values it
			// received.
			ZaladujObiektZXmla(ks, xml, s);
		}

		protected static void ZaladujObiektZXmla(
			KomSerwSettings ks,
			System.Xml.XmlReader xml,
			SerializatorKomSerwSettings s)
		{
			ks.Dystrybucja_SerwerKomunikacyjny = s.SK_UrlSpecified;
			if (s.SK_UrlSpecified)
			{
				ks.Url = s.SK_Url;
			}
			// Only the URL's presence decides the flag; login, system id and password are still
			// copied when present, even without a URL.
			ks.Dystrybucja_Trezor = s.Trezor_UrlSpecified;
			if (s.Trezor_UrlSpecified)
			{
				ks.TrezorUrl = s.Trezor_Url;
			}
			if (s.Trezor_IdSystemuSpecified)
			{
				ks.TrezorIdSystemu = s.Trezor_IdSystemu;
			}
			if (s.Trezor_LoginSpecified)
			{
				ks.TrezorLogin = s.Trezor_Login;
			}
			if (s.Trezor_HasloSpecified)
			{
				ks.TrezorHaslo = ks.Decrypt(s.Trezor_Haslo, KI);
			}
			ks.Dystrybucja_ApiREGON = s.Regon_UrlSpecified;
			if (s.Regon_UrlSpecified)
			{
				ks.Regon_EndpointAddress = s.Regon_Url;
			}
			if (s.Regon_UserKeySpecified)
			{
				ks.Regon_UserKey = s.Regon_UserKey;
			}
			ks.Dystrybucja_TransGUS = s.Gus_UrlSpecified;
			if (s.Gus_UrlSpecified)
			{
				ks.GusUrl = s.Gus_Url;
			}
			if (s.Gus_LoginSpecified)
			{
				ks.GusLogin = s.Gus_Login;
			}
			if (s.Gus_HasloSpecified)
			{
				ks.GusHaslo = ks.Decrypt(s.Gus_Haslo, KI);
			}
			// When the date element is absent, ks.GusDataDo keeps whatever value it had before the
			// load.
			if (s.Gus_DataDoSpecified)
			{
				ks.GusDataDo = s.Gus_DataDo;
			}
		}
	}
}
