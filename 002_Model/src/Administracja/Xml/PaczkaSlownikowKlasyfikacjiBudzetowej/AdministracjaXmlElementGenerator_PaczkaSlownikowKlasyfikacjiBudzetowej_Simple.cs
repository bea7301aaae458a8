/*
 * Defines five string types that check the length of their value when they are built from one:
 * SymbolDzialu and SymbolParagrafu allow 1 to 3 characters, SymbolFinansowaniaParagrafu exactly 1,
 * SymbolRozdzialu 1 to 5 and Tekst 1 to 500. Each value-taking constructor lets the SchemaString
 * base store the value and then calls WalidujWartosc. That method throws a plain System.Exception
 * naming the type when the length falls outside the range, while the parameterless constructors
 * skip the check.
 */
namespace Model.Administracja.Xml.PaczkaSlownikowKlasyfikacjiBudzetowej {

	public class XmlSymbolDzialu : Model.Common.Altova.SchemaString {

		/// <summary>
		/// Does no validation, so WalidujWartosc has to be called explicitly if the value must meet
		/// the limits.
		/// </summary>
		public XmlSymbolDzialu() : base() {}
		/// <summary>
		/// An empty string fails the minimum of 1, and a four-character string fails the maximum of
		/// 3.
		/// </summary>
		public XmlSymbolDzialu(string NowaWartosc) : base(NowaWartosc) { WalidujWartosc();		}
		public XmlSymbolDzialu(Model.Common.Altova.SchemaString NowaWartosc) : base(NowaWartosc) { WalidujWartosc(); }

		/// <summary>
		/// Compares the stored Value's length with the two limit methods; the minimum is tested
		/// first, so any one value fails at most one check.
		/// </summary>
		public void WalidujWartosc() {
			if (Value.Length < PodajMinimalnaDlugosc()) { throw new System.Exception("Value of SymbolDzialu is too short."); }
			if (Value.Length > PodajMaksymalnaDlugosc()) { throw new System.Exception("Value of SymbolDzialu is too long."); }
		}

		public int PodajMinimalnaDlugosc() { return 1; }

		public int PodajMaksymalnaDlugosc() { return 3; }

	}

	public class XmlSymbolFinansowaniaParagrafu : Model.Common.Altova.SchemaString {

		public XmlSymbolFinansowaniaParagrafu() : base() {}
		/// <summary>
		/// Both limits are 1, so only a one-character string passes; "" and "12" throw.
		/// </summary>
		public XmlSymbolFinansowaniaParagrafu(string NowaWartosc) : base(NowaWartosc) { WalidujWartosc();		}
		public XmlSymbolFinansowaniaParagrafu(Model.Common.Altova.SchemaString NowaWartosc) : base(NowaWartosc) { WalidujWartosc(); }

		public void WalidujWartosc() {
			if (Value.Length < PodajMinimalnaDlugosc()) { throw new System.Exception("Value of SymbolFinansowaniaParagrafu is too short."); }
			if (Value.Length > PodajMaksymalnaDlugosc()) { throw new System.Exception("Value of SymbolFinansowaniaParagrafu is too long."); }
		}

		public int PodajMinimalnaDlugosc() { return 1; }

		public int PodajMaksymalnaDlugosc() { return 1; }

	}

	public class XmlSymbolParagrafu : Model.Common.Altova.SchemaString {

		public XmlSymbolParagrafu() : base() {}
		public XmlSymbolParagrafu(string NowaWartosc) : base(NowaWartosc) { WalidujWartosc();		}
		public XmlSymbolParagrafu(Model.Common.Altova.SchemaString NowaWartosc) : base(NowaWartosc) { WalidujWartosc(); }

		public void WalidujWartosc() {
			if (Value.Length < PodajMinimalnaDlugosc()) { throw new System.Exception("Value of SymbolParagrafu is too short."); }
			if (Value.Length > PodajMaksymalnaDlugosc()) { throw new System.Exception("Value of SymbolParagrafu is too long."); }
		}

		public int PodajMinimalnaDlugosc() { return 1; }

		public int PodajMaksymalnaDlugosc() { return 3; }

	}

	public class XmlSymbolRozdzialu : Model.Common.Altova.SchemaString {

		public XmlSymbolRozdzialu() : base() {}
		/// <summary>
		/// For example, "12345" passes and "123456" throws as too long.
		/// </summary>
		public XmlSymbolRozdzialu(string NowaWartosc) : base(NowaWartosc) { WalidujWartosc();		}
		public XmlSymbolRozdzialu(Model.Common.Altova.SchemaString NowaWartosc) : base(NowaWartosc) { WalidujWartosc(); }

		public void WalidujWartosc() {
			if (Value.Length < PodajMinimalnaDlugosc()) { throw new System.Exception("Value of SymbolRozdzialu is too short."); }
			if (Value.Length > PodajMaksymalnaDlugosc()) { throw new System.Exception("Value of SymbolRozdzialu is too long."); }
		}

		public int PodajMinimalnaDlugosc() { return 1; }

		public int PodajMaksymalnaDlugosc() { return 5; }

	}

	public class XmlTekst : Model.Common.Altova.SchemaString {

		public XmlTekst() : base() {}
		public XmlTekst(string NowaWartosc) : base(NowaWartosc) { WalidujWartosc();		}
		public XmlTekst(Model.Common.Altova.SchemaString NowaWartosc) : base(NowaWartosc) { WalidujWartosc(); }

		/// <summary>
		/// Uses the same checks as the symbol types with a wider upper bound, so a 500-character
		/// value passes and a 501-character one throws.
		/// </summary>
		public void WalidujWartosc() {
			if (Value.Length < PodajMinimalnaDlugosc()) { throw new System.Exception("Value of Tekst is too short."); }
			if (Value.Length > PodajMaksymalnaDlugosc()) { throw new System.Exception("Value of Tekst is too long."); }
		}

		public int PodajMinimalnaDlugosc() { return 1; }

		public int PodajMaksymalnaDlugosc() { return 500; }

	}

}
