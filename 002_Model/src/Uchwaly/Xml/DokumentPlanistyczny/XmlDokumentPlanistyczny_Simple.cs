/*
 * Declares the schema's simple value types as thin subclasses of SchemaString, or of SchemaInt for
 * the year fields. Each adds nothing but its own type name. Every class has the same two
 * constructors, one without arguments and one taking the text, and both pass straight to the base
 * class. Parsing, null handling and formatting therefore all come from SchemaString and SchemaInt.
 */
namespace Model.Uchwaly.Xml.DokumentPlanistyczny
{
	using Model.Common.Altova;

	// Proste typy schematu dokumentu planistycznego: wartość tekstowa elementu albo atrybutu.
	public class XmlTyp : SchemaString
	{
		/// <summary>
		/// Builds the value through the base class's parameterless constructor. The Dodaj methods
		/// in this namespace test IsNull before writing, so what this state means for output is
		/// decided by SchemaString.
		/// </summary>
		public XmlTyp() : base() { }
		/// <summary>
		/// The text goes to SchemaString unchanged, and its ToString is what the Dodaj methods
		/// write into the document.
		/// </summary>
		public XmlTyp(string nowaWartosc) : base(nowaWartosc) { }
	}

	/// <summary>
	/// Has the same members as XmlTyp yet is a separate type, so a value of one is not assignable
	/// to the other; convert by building from the text, e.g. new XmlTyp2(typ.ToString()).
	/// </summary>
	public class XmlTyp2 : SchemaString
	{
		public XmlTyp2() : base() { }
		public XmlTyp2(string nowaWartosc) : base(nowaWartosc) { }
	}

	public class XmlKategoria : SchemaString
	{
		public XmlKategoria() : base() { }
		public XmlKategoria(string nowaWartosc) : base(nowaWartosc) { }
	}

	public class XmlOrganPodejmujacy : SchemaString
	{
		public XmlOrganPodejmujacy() : base() { }
		public XmlOrganPodejmujacy(string nowaWartosc) : base(nowaWartosc) { }
	}

	public class XmlPodstawaPrawnaProcNaprawczejWPF : SchemaString
	{
		public XmlPodstawaPrawnaProcNaprawczejWPF() : base() { }
		public XmlPodstawaPrawnaProcNaprawczejWPF(string nowaWartosc) : base(nowaWartosc) { }
	}

	public class XmlDotyczy : SchemaString
	{
		public XmlDotyczy() : base() { }
		public XmlDotyczy(string nowaWartosc) : base(nowaWartosc) { }
	}

	public class XmlWK : SchemaString
	{
		public XmlWK() : base() { }
		public XmlWK(string nowaWartosc) : base(nowaWartosc) { }
	}

	public class XmlPK : SchemaString
	{
		public XmlPK() : base() { }
		public XmlPK(string nowaWartosc) : base(nowaWartosc) { }
	}

	public class XmlGK : SchemaString
	{
		public XmlGK() : base() { }
		public XmlGK(string nowaWartosc) : base(nowaWartosc) { }
	}

	public class XmlGT : SchemaString
	{
		public XmlGT() : base() { }
		public XmlGT(string nowaWartosc) : base(nowaWartosc) { }
	}

	public class XmlPT : SchemaString
	{
		public XmlPT() : base() { }
		public XmlPT(string nowaWartosc) : base(nowaWartosc) { }
	}

	public class XmlKodMSWiA : SchemaString
	{
		public XmlKodMSWiA() : base() { }
		public XmlKodMSWiA(string nowaWartosc) : base(nowaWartosc) { }
	}

	public class XmlDzial : SchemaString
	{
		public XmlDzial() : base() { }
		public XmlDzial(string nowaWartosc) : base(nowaWartosc) { }
	}

	public class XmlDzial2 : SchemaString
	{
		public XmlDzial2() : base() { }
		public XmlDzial2(string nowaWartosc) : base(nowaWartosc) { }
	}

	public class XmlRozdzial : SchemaString
	{
		public XmlRozdzial() : base() { }
		public XmlRozdzial(string nowaWartosc) : base(nowaWartosc) { }
	}

	public class XmlRozdzial2 : SchemaString
	{
		public XmlRozdzial2() : base() { }
		public XmlRozdzial2(string nowaWartosc) : base(nowaWartosc) { }
	}

	public class XmlGrupa : SchemaString
	{
		public XmlGrupa() : base() { }
		public XmlGrupa(string nowaWartosc) : base(nowaWartosc) { }
	}

	public class XmlGrupa2 : SchemaString
	{
		public XmlGrupa2() : base() { }
		public XmlGrupa2(string nowaWartosc) : base(nowaWartosc) { }
	}

	public class XmlParagraf : SchemaString
	{
		public XmlParagraf() : base() { }
		public XmlParagraf(string nowaWartosc) : base(nowaWartosc) { }
	}

	public class XmlParagraf2 : SchemaString
	{
		public XmlParagraf2() : base() { }
		public XmlParagraf2(string nowaWartosc) : base(nowaWartosc) { }
	}

	public class XmlP4 : SchemaString
	{
		public XmlP4() : base() { }
		public XmlP4(string nowaWartosc) : base(nowaWartosc) { }
	}

	public class XmlP42 : SchemaString
	{
		public XmlP42() : base() { }
		public XmlP42(string nowaWartosc) : base(nowaWartosc) { }
	}

	public class XmlRodzaj : SchemaString
	{
		public XmlRodzaj() : base() { }
		public XmlRodzaj(string nowaWartosc) : base(nowaWartosc) { }
	}

	public class XmlRodzaj2 : SchemaString
	{
		public XmlRodzaj2() : base() { }
		public XmlRodzaj2(string nowaWartosc) : base(nowaWartosc) { }
	}

	public class XmlCzescBudzetu : SchemaString
	{
		public XmlCzescBudzetu() : base() { }
		public XmlCzescBudzetu(string nowaWartosc) : base(nowaWartosc) { }
	}

	public class XmlCzescBudzetu2 : SchemaString
	{
		public XmlCzescBudzetu2() : base() { }
		public XmlCzescBudzetu2(string nowaWartosc) : base(nowaWartosc) { }
	}

	public class XmlWartosc : SchemaString
	{
		public XmlWartosc() : base() { }
		public XmlWartosc(string nowaWartosc) : base(nowaWartosc) { }
	}

	public class XmlWartosc2 : SchemaString
	{
		public XmlWartosc2() : base() { }
		public XmlWartosc2(string nowaWartosc) : base(nowaWartosc) { }
	}

	public class Xmlt_Wartosc : SchemaString
	{
		public Xmlt_Wartosc() : base() { }
		public Xmlt_Wartosc(string nowaWartosc) : base(nowaWartosc) { }
	}

	/// <summary>
	/// Holds the identifier as plain text; nothing in this class checks that it has GUID form, so
	/// it still needs a parse such as Guid.Parse before it can be used as a Guid.
	/// </summary>
	public class Xmlt_GUID : SchemaString
	{
		public Xmlt_GUID() : base() { }
		public Xmlt_GUID(string nowaWartosc) : base(nowaWartosc) { }
	}

	public class XmlNazwa : SchemaString
	{
		public XmlNazwa() : base() { }
		public XmlNazwa(string nowaWartosc) : base(nowaWartosc) { }
	}

	public class XmlNazwaCel : SchemaString
	{
		public XmlNazwaCel() : base() { }
		public XmlNazwaCel(string nowaWartosc) : base(nowaWartosc) { }
	}

	// Lata: wartość całkowita.
	public class XmlRokBudzetowy : SchemaInt
	{
		/// <summary>
		/// Takes its year as text, like the string types; converting that text to an integer, and
		/// any failure on non-numeric text, is handled by SchemaInt.
		/// </summary>
		public XmlRokBudzetowy() : base() { }
		public XmlRokBudzetowy(string nowaWartosc) : base(nowaWartosc) { }
	}

	public class XmlOstRokLimituWydatkowWPF : SchemaInt
	{
		public XmlOstRokLimituWydatkowWPF() : base() { }
		public XmlOstRokLimituWydatkowWPF(string nowaWartosc) : base(nowaWartosc) { }
	}

	public class XmlOstRokPrognozyDluguWPF : SchemaInt
	{
		public XmlOstRokPrognozyDluguWPF() : base() { }
		public XmlOstRokPrognozyDluguWPF(string nowaWartosc) : base(nowaWartosc) { }
	}

	/// <summary>
	/// Same SchemaInt behaviour as XmlRokBudzetowy under a separate type name.
	/// </summary>
	public class Xmlt_Rok : SchemaInt
	{
		public Xmlt_Rok() : base() { }
		public Xmlt_Rok(string nowaWartosc) : base(nowaWartosc) { }
	}
}
