/*
 * Wraps one XML element and gives typed access to its child elements, each found by local name in
 * the empty namespace. The element is reached through the base node, either from a whole document,
 * an existing DOM node, another wrapper, or a new element named by namespace, prefix and name.
 * Every accessor works directly on the live DOM: counts, reads, inserts, replacements and removals
 * are calls on the base class, so there is no cached copy to keep in sync. Children are addressed
 * either by zero-based position among same-named siblings or by walking XmlNode references from a
 * first node to each next one. AdjustPrefix visits every known child element name in a fixed
 * order.
 */
using System;
using System.Xml;
using Model.Common.Altova;
using Model.Administracja.Xml;

#pragma warning disable 109

namespace Model.Administracja.Xml.JednostkaOrganizacyjna
{
	public partial class XmlDanePodstawoweJednostki:Model.Common.Altova.Node
	{
		/// <summary>
		/// One collection object per child element name, created together with the wrapper and
		/// never replaced because the fields are readonly; the ID and ConstID ones are handed out
		/// unchanged by ID_Kolekcja and ConstID_Kolekcja, so callers always get the same instance.
		/// </summary>
		readonly IDCollection _ID_Kolekcja=new IDCollection();
		readonly ConstIDCollection _ConstID_Kolekcja=new ConstIDCollection();
		readonly NazwaSkroconaCollection _NazwaSkrocona_Kolekcja=new NazwaSkroconaCollection();
		readonly NazwaCollection _Nazwa_Kolekcja=new NazwaCollection();
		readonly WKCollection _WK_Kolekcja=new WKCollection();
		readonly PKCollection _PK_Kolekcja=new PKCollection();
		readonly GKCollection _GK_Kolekcja=new GKCollection();
		readonly GTCollection _GT_Kolekcja=new GTCollection();
		readonly PTCollection _PT_Kolekcja=new PTCollection();
		readonly TypIDCollection _TypID_Kolekcja=new TypIDCollection();
		readonly PodtypIDCollection _PodtypID_Kolekcja=new PodtypIDCollection();
		readonly KodGUSCollection _KodGUS_Kolekcja=new KodGUSCollection();
		readonly KodMSWiACollection _KodMSWiA_Kolekcja=new KodMSWiACollection();
		readonly RegonCollection _Regon_Kolekcja=new RegonCollection();
		readonly NIPCollection _NIP_Kolekcja=new NIPCollection();
		readonly WersjaCollection _Wersja_Kolekcja=new WersjaCollection();
		readonly DataOdCollection _DataOd_Kolekcja=new DataOdCollection();
		readonly DataDoCollection _DataDo_Kolekcja=new DataDoCollection();
		readonly AtrybutCollection _Atrybut_Kolekcja=new AtrybutCollection();
		readonly AdresNazwaCollection _AdresNazwa_Kolekcja=new AdresNazwaCollection();
		readonly AdresMiejscowoscCollection _AdresMiejscowosc_Kolekcja=new AdresMiejscowoscCollection();
		readonly AdresKodPocztowyCollection _AdresKodPocztowy_Kolekcja=new AdresKodPocztowyCollection();
		readonly AdresUlicaCollection _AdresUlica_Kolekcja=new AdresUlicaCollection();
		readonly AdresTelefonCollection _AdresTelefon_Kolekcja=new AdresTelefonCollection();
		readonly AdresFaxCollection _AdresFax_Kolekcja=new AdresFaxCollection();
		readonly AdresEmailCollection _AdresEmail_Kolekcja=new AdresEmailCollection();
		readonly OsobaKontaktowaCollection _OsobaKontaktowa_Kolekcja=new OsobaKontaktowaCollection();
		readonly TelefonOsobyKontaktowejCollection _TelefonOsobyKontaktowej_Kolekcja=new TelefonOsobyKontaktowejCollection();
		readonly PrzewodniczacyRadyCollection _PrzewodniczacyRady_Kolekcja=new PrzewodniczacyRadyCollection();
		readonly PrzewodniczacyZarzaduCollection _PrzewodniczacyZarzadu_Kolekcja=new PrzewodniczacyZarzaduCollection();
		readonly SkarbnikCollection _Skarbnik_Kolekcja=new SkarbnikCollection();
		readonly KierownikCollection _Kierownik_Kolekcja=new KierownikCollection();
		readonly StareIDCollection _StareID_Kolekcja=new StareIDCollection();
		readonly PoprzedniaWersjaIDCollection _PoprzedniaWersjaID_Kolekcja=new PoprzedniaWersjaIDCollection();
		readonly DzialIDCollection _DzialID_Kolekcja=new DzialIDCollection();
		readonly RozdzialIDCollection _RozdzialID_Kolekcja=new RozdzialIDCollection();
		readonly TypOdbiorcyIDCollection _TypOdbiorcyID_Kolekcja=new TypOdbiorcyIDCollection();
		readonly JednostkaNadrzednaConstIDCollection _JednostkaNadrzednaConstID_Kolekcja=new JednostkaNadrzednaConstIDCollection();
		readonly NumerRachunkuCollection _NumerRachunku_Kolekcja=new NumerRachunkuCollection();
		readonly BankCollection _Bank_Kolekcja=new BankCollection();
		readonly NazwaRachunkuCollection _NazwaRachunku_Kolekcja=new NazwaRachunkuCollection();
		readonly CzescBudzetowaCollection _CzescBudzetowa_Kolekcja=new CzescBudzetowaCollection();
		readonly OrganWykonawczyIDCollection _OrganWykonawczyID_Kolekcja=new OrganWykonawczyIDCollection();
		readonly AktywnaCollection _Aktywna_Kolekcja=new AktywnaCollection();
		readonly PodlegaLikwidacjiCollection _PodlegaLikwidacji_Kolekcja=new PodlegaLikwidacjiCollection();
		readonly DataLikwidacjiCollection _DataLikwidacji_Kolekcja=new DataLikwidacjiCollection();
		readonly AdresNazwaOdbiorcaCollection _AdresNazwaOdbiorca_Kolekcja=new AdresNazwaOdbiorcaCollection();
		readonly ZamknietaSystemowoCollection _ZamknietaSystemowo_Kolekcja=new ZamknietaSystemowoCollection();
		/// <summary>
		/// Each of the four constructors lets the base class bind the node first and then calls
		/// UstawWlascicielaKolekcji as its last step, so the collections are set up the same way
		/// whichever constructor is used.
		/// </summary>
		public XmlDanePodstawoweJednostki(XmlDocument dokument):base(dokument)
		{
			UstawWlascicielaKolekcji();
		}
		
		public XmlDanePodstawoweJednostki(XmlNode wezel):base(wezel)
		{
			UstawWlascicielaKolekcji();
		}
		
		public XmlDanePodstawoweJednostki(Model.Common.Altova.Node wezel):base(wezel)
		{
			UstawWlascicielaKolekcji();
		}
		
		/// <summary>
		/// Used when a new element is created rather than wrapped; namespaceURI, prefix and nazwa
		/// are all passed unchanged to the base constructor.
		/// </summary>
		public XmlDanePodstawoweJednostki(Document dokument,string namespaceURI,string prefix,string nazwa):base(dokument,namespaceURI,prefix,nazwa)
		{
			
			UstawWlascicielaKolekcji();
		}
		
		/// <summary>
		/// Asks the base class whether the element has any child at all, of any name, not only the
		/// ones this class knows.
		/// </summary>
		public Boolean CzyPosiadaWezlyPodrzedne()
		{
   			return HasAnyDomChild();
		}
		
		/// <summary>
		/// Runs one loop per child element name, in the same order as the collection fields above,
		/// and each loop passes every matching element child to InternalAdjustPrefix; a child name
		/// added to the class needs its own loop here or its elements are skipped.
		/// </summary>
		public override void AdjustPrefix()
		{
			// Walks matching siblings one at a time: start at the first ID element, and stop when
			// GetDomNextChild returns null after the last one.
			for(XmlNode DomNode=GetDomFirstChild(NodeType.Element,"","ID");DomNode!=null;DomNode=GetDomNextChild(NodeType.Element,"","ID",DomNode))
			{
				InternalAdjustPrefix(DomNode,true);
			}
			for(XmlNode DomNode=GetDomFirstChild(NodeType.Element,"","ConstID");DomNode!=null;DomNode=GetDomNextChild(NodeType.Element,"","ConstID",DomNode))
			{
				InternalAdjustPrefix(DomNode,true);
			}
			for(XmlNode DomNode=GetDomFirstChild(NodeType.Element,"","NazwaSkrocona");DomNode!=null;DomNode=GetDomNextChild(NodeType.Element,"","NazwaSkrocona",DomNode))
			{
				InternalAdjustPrefix(DomNode,true);
			}
			for(XmlNode DomNode=GetDomFirstChild(NodeType.Element,"","Nazwa");DomNode!=null;DomNode=GetDomNextChild(NodeType.Element,"","Nazwa",DomNode))
			{
				InternalAdjustPrefix(DomNode,true);
			}
			for(XmlNode DomNode=GetDomFirstChild(NodeType.Element,"","WK");DomNode!=null;DomNode=GetDomNextChild(NodeType.Element,"","WK",DomNode))
			{
				InternalAdjustPrefix(DomNode,true);
			}
			for(XmlNode DomNode=GetDomFirstChild(NodeType.Element,"","PK");DomNode!=null;DomNode=GetDomNextChild(NodeType.Element,"","PK",DomNode))
			{
				InternalAdjustPrefix(DomNode,true);
			}
			for(XmlNode DomNode=GetDomFirstChild(NodeType.Element,"","GK");DomNode!=null;DomNode=GetDomNextChild(NodeType.Element,"","GK",DomNode))
			{
				InternalAdjustPrefix(DomNode,true);
			}
			for(XmlNode DomNode=GetDomFirstChild(NodeType.Element,"","GT");DomNode!=null;DomNode=GetDomNextChild(NodeType.Element,"","GT",DomNode))
			{
				InternalAdjustPrefix(DomNode,true);
			}
			for(XmlNode DomNode=GetDomFirstChild(NodeType.Element,"","PT");DomNode!=null;DomNode=GetDomNextChild(NodeType.Element,"","PT",DomNode))
			{
				InternalAdjustPrefix(DomNode,true);
			}
			for(XmlNode DomNode=GetDomFirstChild(NodeType.Element,"","TypID");DomNode!=null;DomNode=GetDomNextChild(NodeType.Element,"","TypID",DomNode))
			{
				InternalAdjustPrefix(DomNode,true);
			}
			for(XmlNode DomNode=GetDomFirstChild(NodeType.Element,"","PodtypID");DomNode!=null;DomNode=GetDomNextChild(NodeType.Element,"","PodtypID",DomNode))
			{
				InternalAdjustPrefix(DomNode,true);
			}
			for(XmlNode DomNode=GetDomFirstChild(NodeType.Element,"","KodGUS");DomNode!=null;DomNode=GetDomNextChild(NodeType.Element,"","KodGUS",DomNode))
			{
				InternalAdjustPrefix(DomNode,true);
			}
			for(XmlNode DomNode=GetDomFirstChild(NodeType.Element,"","KodMSWiA");DomNode!=null;DomNode=GetDomNextChild(NodeType.Element,"","KodMSWiA",DomNode))
			{
				InternalAdjustPrefix(DomNode,true);
			}
			for(XmlNode DomNode=GetDomFirstChild(NodeType.Element,"","Regon");DomNode!=null;DomNode=GetDomNextChild(NodeType.Element,"","Regon",DomNode))
			{
				InternalAdjustPrefix(DomNode,true);
			}
			for(XmlNode DomNode=GetDomFirstChild(NodeType.Element,"","NIP");DomNode!=null;DomNode=GetDomNextChild(NodeType.Element,"","NIP",DomNode))
			{
				InternalAdjustPrefix(DomNode,true);
			}
			for(XmlNode DomNode=GetDomFirstChild(NodeType.Element,"","Wersja");DomNode!=null;DomNode=GetDomNextChild(NodeType.Element,"","Wersja",DomNode))
			{
				InternalAdjustPrefix(DomNode,true);
			}
			for(XmlNode DomNode=GetDomFirstChild(NodeType.Element,"","DataOd");DomNode!=null;DomNode=GetDomNextChild(NodeType.Element,"","DataOd",DomNode))
			{
				InternalAdjustPrefix(DomNode,true);
			}
			for(XmlNode DomNode=GetDomFirstChild(NodeType.Element,"","DataDo");DomNode!=null;DomNode=GetDomNextChild(NodeType.Element,"","DataDo",DomNode))
			{
				InternalAdjustPrefix(DomNode,true);
			}
			for(XmlNode DomNode=GetDomFirstChild(NodeType.Element,"","Atrybut");DomNode!=null;DomNode=GetDomNextChild(NodeType.Element,"","Atrybut",DomNode))
			{
				InternalAdjustPrefix(DomNode,true);
			}
			for(XmlNode DomNode=GetDomFirstChild(NodeType.Element,"","AdresNazwa");DomNode!=null;DomNode=GetDomNextChild(NodeType.Element,"","AdresNazwa",DomNode))
			{
				InternalAdjustPrefix(DomNode,true);
			}
			for(XmlNode DomNode=GetDomFirstChild(NodeType.Element,"","AdresMiejscowosc");DomNode!=null;DomNode=GetDomNextChild(NodeType.Element,"","AdresMiejscowosc",DomNode))
			{
				InternalAdjustPrefix(DomNode,true);
			}
			for(XmlNode DomNode=GetDomFirstChild(NodeType.Element,"","AdresKodPocztowy");DomNode!=null;DomNode=GetDomNextChild(NodeType.Element,"","AdresKodPocztowy",DomNode))
			{
				InternalAdjustPrefix(DomNode,true);
			}
			for(XmlNode DomNode=GetDomFirstChild(NodeType.Element,"","AdresUlica");DomNode!=null;DomNode=GetDomNextChild(NodeType.Element,"","AdresUlica",DomNode))
			{
				InternalAdjustPrefix(DomNode,true);
			}
			for(XmlNode DomNode=GetDomFirstChild(NodeType.Element,"","AdresTelefon");DomNode!=null;DomNode=GetDomNextChild(NodeType.Element,"","AdresTelefon",DomNode))
			{
				InternalAdjustPrefix(DomNode,true);
			}
			for(XmlNode DomNode=GetDomFirstChild(NodeType.Element,"","AdresFax");DomNode!=null;DomNode=GetDomNextChild(NodeType.Element,"","AdresFax",DomNode))
			{
				InternalAdjustPrefix(DomNode,true);
			}
			for(XmlNode DomNode=GetDomFirstChild(NodeType.Element,"","AdresEmail");DomNode!=null;DomNode=GetDomNextChild(NodeType.Element,"","AdresEmail",DomNode))
			{
				InternalAdjustPrefix(DomNode,true);
			}
			for(XmlNode DomNode=GetDomFirstChild(NodeType.Element,"","OsobaKontaktowa");DomNode!=null;DomNode=GetDomNextChild(NodeType.Element,"","OsobaKontaktowa",DomNode))
			{
				InternalAdjustPrefix(DomNode,true);
			}
			for(XmlNode DomNode=GetDomFirstChild(NodeType.Element,"","TelefonOsobyKontaktowej");DomNode!=null;DomNode=GetDomNextChild(NodeType.Element,"","TelefonOsobyKontaktowej",DomNode))
			{
				InternalAdjustPrefix(DomNode,true);
			}
			for(XmlNode DomNode=GetDomFirstChild(NodeType.Element,"","PrzewodniczacyRady");DomNode!=null;DomNode=GetDomNextChild(NodeType.Element,"","PrzewodniczacyRady",DomNode))
			{
				InternalAdjustPrefix(DomNode,true);
			}
			for(XmlNode DomNode=GetDomFirstChild(NodeType.Element,"","PrzewodniczacyZarzadu");DomNode!=null;DomNode=GetDomNextChild(NodeType.Element,"","PrzewodniczacyZarzadu",DomNode))
			{
				InternalAdjustPrefix(DomNode,true);
			}
			for(XmlNode DomNode=GetDomFirstChild(NodeType.Element,"","Skarbnik");DomNode!=null;DomNode=GetDomNextChild(NodeType.Element,"","Skarbnik",DomNode))
			{
				InternalAdjustPrefix(DomNode,true);
			}
			for(XmlNode DomNode=GetDomFirstChild(NodeType.Element,"","Kierownik");DomNode!=null;DomNode=GetDomNextChild(NodeType.Element,"","Kierownik",DomNode))
			{
				InternalAdjustPrefix(DomNode,true);
			}
			for(XmlNode DomNode=GetDomFirstChild(NodeType.Element,"","StareID");DomNode!=null;DomNode=GetDomNextChild(NodeType.Element,"","StareID",DomNode))
			{
				InternalAdjustPrefix(DomNode,true);
			}
			for(XmlNode DomNode=GetDomFirstChild(NodeType.Element,"","PoprzedniaWersjaID");DomNode!=null;DomNode=GetDomNextChild(NodeType.Element,"","PoprzedniaWersjaID",DomNode))
			{
				InternalAdjustPrefix(DomNode,true);
			}
			for(XmlNode DomNode=GetDomFirstChild(NodeType.Element,"","DzialID");DomNode!=null;DomNode=GetDomNextChild(NodeType.Element,"","DzialID",DomNode))
			{
				InternalAdjustPrefix(DomNode,true);
			}
			for(XmlNode DomNode=GetDomFirstChild(NodeType.Element,"","RozdzialID");DomNode!=null;DomNode=GetDomNextChild(NodeType.Element,"","RozdzialID",DomNode))
			{
				InternalAdjustPrefix(DomNode,true);
			}
			for(XmlNode DomNode=GetDomFirstChild(NodeType.Element,"","TypOdbiorcyID");DomNode!=null;DomNode=GetDomNextChild(NodeType.Element,"","TypOdbiorcyID",DomNode))
			{
				InternalAdjustPrefix(DomNode,true);
			}
			for(XmlNode DomNode=GetDomFirstChild(NodeType.Element,"","JednostkaNadrzednaConstID");DomNode!=null;DomNode=GetDomNextChild(NodeType.Element,"","JednostkaNadrzednaConstID",DomNode))
			{
				InternalAdjustPrefix(DomNode,true);
			}
			for(XmlNode DomNode=GetDomFirstChild(NodeType.Element,"","NumerRachunku");DomNode!=null;DomNode=GetDomNextChild(NodeType.Element,"","NumerRachunku",DomNode))
			{
				InternalAdjustPrefix(DomNode,true);
			}
			for(XmlNode DomNode=GetDomFirstChild(NodeType.Element,"","Bank");DomNode!=null;DomNode=GetDomNextChild(NodeType.Element,"","Bank",DomNode))
			{
				InternalAdjustPrefix(DomNode,true);
			}
			for(XmlNode DomNode=GetDomFirstChild(NodeType.Element,"","NazwaRachunku");DomNode!=null;DomNode=GetDomNextChild(NodeType.Element,"","NazwaRachunku",DomNode))
			{
				InternalAdjustPrefix(DomNode,true);
			}
			for(XmlNode DomNode=GetDomFirstChild(NodeType.Element,"","CzescBudzetowa");DomNode!=null;DomNode=GetDomNextChild(NodeType.Element,"","CzescBudzetowa",DomNode))
			{
				InternalAdjustPrefix(DomNode,true);
			}
			for(XmlNode DomNode=GetDomFirstChild(NodeType.Element,"","OrganWykonawczyID");DomNode!=null;DomNode=GetDomNextChild(NodeType.Element,"","OrganWykonawczyID",DomNode))
			{
				InternalAdjustPrefix(DomNode,true);
			}
			for(XmlNode DomNode=GetDomFirstChild(NodeType.Element,"","Aktywna");DomNode!=null;DomNode=GetDomNextChild(NodeType.Element,"","Aktywna",DomNode))
			{
				InternalAdjustPrefix(DomNode,true);
			}
			for(XmlNode DomNode=GetDomFirstChild(NodeType.Element,"","PodlegaLikwidacji");DomNode!=null;DomNode=GetDomNextChild(NodeType.Element,"","PodlegaLikwidacji",DomNode))
			{
				InternalAdjustPrefix(DomNode,true);
			}
			for(XmlNode DomNode=GetDomFirstChild(NodeType.Element,"","DataLikwidacji");DomNode!=null;DomNode=GetDomNextChild(NodeType.Element,"","DataLikwidacji",DomNode))
			{
				InternalAdjustPrefix(DomNode,true);
			}
			for(XmlNode DomNode=GetDomFirstChild(NodeType.Element,"","AdresNazwaOdbiorca");DomNode!=null;DomNode=GetDomNextChild(NodeType.Element,"","AdresNazwaOdbiorca",DomNode))
			{
				InternalAdjustPrefix(DomNode,true);
			}
			for(XmlNode DomNode=GetDomFirstChild(NodeType.Element,"","ZamknietaSystemowo");DomNode!=null;DomNode=GetDomNextChild(NodeType.Element,"","ZamknietaSystemowo",DomNode))
			{
				InternalAdjustPrefix(DomNode,true);
			}
		}
		
		/// <summary>
		/// Both the method and the property pairs below report fixed occurrence bounds of 1; they
		/// are constants only, and ID_Dodaj and ID_Wstaw don't consult them before adding.
		/// </summary>
		public static int ID_PodajMinimalnaLiczbeWystapien()
		{
   			return 1;
		}
		
		public static int ID_MinimalnaLiczbaWystapien
		{
   			get
   			{
   				return 1;
   			}
		}
		
		public static int ID_PodajMaksymalnaLiczbeWystapien()
		{
   			return 1;
		}
		
		public static int ID_MaksymalnaLiczbaWystapien
		{
   			get
   			{
   				return 1;
   			}
		}
		/// <summary>
		/// Counts the ID children currently in the DOM, so it can exceed
		/// ID_MaksymalnaLiczbaWystapien: after two ID_Dodaj calls on an empty element it returns 2.
		/// </summary>
		public int ID_PodajLiczbeWystapien()
		{
   			return DomChildCount(NodeType.Element,"","ID");
		}
		
		/// <summary>
		/// Same count as ID_PodajLiczbeWystapien, exposed as a property; it is recomputed from the
		/// DOM on every read.
		/// </summary>
		public int ID_LiczbaWystapien
		{
			get
			{
				return DomChildCount(NodeType.Element,"","ID");
			}
		}
		
		/// <summary>
		/// True when at least one ID child is present; a cheaper test than comparing the count with
		/// zero before calling ID_Podaj.
		/// </summary>
		public Boolean ID_CzyIstnieje()
		{
   			return HasDomChild(NodeType.Element,"","ID");
		}
		
		/// <summary>
		/// Returns a fresh default XmlIdentyfikator that is not attached to the document; it only
		/// reaches the XML once passed to ID_Dodaj, ID_Wstaw or ID_Zamien.
		/// </summary>
		public Model.Administracja.Xml.XmlIdentyfikator ID_StworzNowyObiekt()
		{
			return new Model.Administracja.Xml.XmlIdentyfikator();
		}
		
		/// <summary>
		/// Finds the ID child at the zero-based position among ID siblings only, takes its value
		/// through GetDomNodeValue, and wraps that text in a new XmlIdentyfikator; editing the
		/// result doesn't change the DOM.
		/// </summary>
		public Model.Administracja.Xml.XmlIdentyfikator ID_Podaj(int indeks)
		{
			return new Model.Administracja.Xml.XmlIdentyfikator(GetDomNodeValue(GetDomChildAt(NodeType.Element,"","ID",indeks)));
		}
		
		/// <summary>
		/// Together with ID_PodajKolejnyWezel this allows iterating over ID children by node rather
		/// than by index: take the first node, read it with ID_Podaj(XmlNode), then ask for the
		/// next until null comes back.
		/// </summary>
		public XmlNode ID_PodajPierwszyWezel()
		{
   			return GetDomFirstChild(NodeType.Element,"","ID");
		}
		
		public XmlNode ID_PodajKolejnyWezel(XmlNode wezel)
		{
   			return GetDomNextChild(NodeType.Element,"","ID",wezel);
		}
		
		/// <summary>
		/// Node-based read used with the iteration pair above; unlike the index overload it reads
		/// InnerText of the node it is given directly.
		/// </summary>
		public Model.Administracja.Xml.XmlIdentyfikator ID_Podaj(XmlNode wezel)
		{
   			// A null node is what the iteration returns past the last element, so reading it is
   			// rejected with an XmlException instead of a null reference failure.
   			if(wezel==null)
   			{
   				throw new Model.Common.Altova.XmlException("Out of range");
   			}
   			return new Model.Administracja.Xml.XmlIdentyfikator(wezel.InnerText);
		}
		
		/// <summary>
		/// Shorthand for index 0: with two ID children holding A and B, both this method and the ID
		/// property return A.
		/// </summary>
		public Model.Administracja.Xml.XmlIdentyfikator ID_Podaj()
		{
			return ID_Podaj(0);
		}
		
		/// <summary>
		/// Read-only property; there is no setter, so writing an ID goes through ID_Dodaj, ID_Wstaw
		/// or ID_Zamien.
		/// </summary>
		public Model.Administracja.Xml.XmlIdentyfikator ID
		{
			get
			{
				return ID_Podaj(0);
			}
		}
		
		/// <summary>
		/// Removes by position among ID children only, so other child elements keep their places;
		/// the later ID children shift down by one.
		/// </summary>
		public void ID_Usun(int indeks)
		{
			 RemoveDomChildAt(NodeType.Element,"","ID",indeks);
		}
		
		/// <summary>
		/// Removes the first ID child: with children A and B, a call leaves only B and
		/// ID_LiczbaWystapien drops from 2 to 1.
		/// </summary>
		public void ID_Usun()
		{
   			ID_Usun(0);
		}
		
		/// <summary>
		/// Appends a new ID element holding the value's string form after the existing children
		/// with that name.
		/// </summary>
		public void ID_Dodaj(Model.Administracja.Xml.XmlIdentyfikator nowaWartosc)
		{
			// A value whose IsNull() is true is skipped silently, so the call leaves the document
			// unchanged and raises no error.
			if(!nowaWartosc.IsNull())
			{
				AppendDomChild(NodeType.Element,"","ID",nowaWartosc.ToString());
			}
		}
		
		/// <summary>
		/// Same as ID_Dodaj but places the new element at the given position among ID siblings; a
		/// value with IsNull() true is likewise skipped.
		/// </summary>
		public void ID_Wstaw(Model.Administracja.Xml.XmlIdentyfikator nowaWartosc,int indeks)
		{
			if(!nowaWartosc.IsNull())
			{
				InsertDomChildAt(NodeType.Element,"","ID",indeks,nowaWartosc.ToString());
			}
		}
		
		/// <summary>
		/// Overwrites the ID child at the given position with the value's string form; unlike
		/// ID_Dodaj and ID_Wstaw there is no IsNull check here, so the value is written whatever
		/// IsNull returns.
		/// </summary>
		public void ID_Zamien(Model.Administracja.Xml.XmlIdentyfikator nowaWartosc,int indeks)
		{
   			ReplaceDomChildAt(NodeType.Element,"","ID",indeks,nowaWartosc.ToString());
		}
		
		/// <summary>
		/// Returns the readonly field created with the object, the same instance on every call.
		/// </summary>
		public IDCollection ID_Kolekcja
		{
			get
			{
				return _ID_Kolekcja;
			}
		}
		
		/// <summary>
		/// The ConstID members from here on mirror the ID members one for one, with the same fixed
		/// bounds of 1 and the same XmlIdentyfikator value type, but select children named ConstID.
		/// </summary>
		public static int ConstID_PodajMinimalnaLiczbeWystapien()
		{
   			return 1;
		}
		
		public static int ConstID_MinimalnaLiczbaWystapien
		{
   			get
   			{
   				return 1;
   			}
		}
		
		/// <summary>
		/// Upper bound reported as 1; as with ID, the count is not checked against it anywhere in
		/// the shown accessors.
		/// </summary>
		public static int ConstID_PodajMaksymalnaLiczbeWystapien()
		{
   			return 1;
		}
		
		public static int ConstID_MaksymalnaLiczbaWystapien
		{
   			get
   			{
   				return 1;
   			}
		}
		/// <summary>
		/// Counts ConstID children in the DOM on each call, independent of the ID count.
		/// </summary>
		public int ConstID_PodajLiczbeWystapien()
		{
   			return DomChildCount(NodeType.Element,"","ConstID");
		}
		
		public int ConstID_LiczbaWystapien
		{
			get
			{
				return DomChildCount(NodeType.Element,"","ConstID");
			}
		}
		
		/// <summary>
		/// True when at least one ConstID child exists.
		/// </summary>
		public Boolean ConstID_CzyIstnieje()
		{
   			return HasDomChild(NodeType.Element,"","ConstID");
		}
		
		/// <summary>
		/// Produces a detached default XmlIdentyfikator for later use with the ConstID accessors.
		/// </summary>
		public Model.Administracja.Xml.XmlIdentyfikator ConstID_StworzNowyObiekt()
		{
			return new Model.Administracja.Xml.XmlIdentyfikator();
		}
		
		/// <summary>
		/// Reads the ConstID child at the zero-based position among ConstID siblings and wraps its
		/// text in a new XmlIdentyfikator.
		/// </summary>
		public Model.Administracja.Xml.XmlIdentyfikator ConstID_Podaj(int indeks)
		{
			return new Model.Administracja.Xml.XmlIdentyfikator(GetDomNodeValue(GetDomChildAt(NodeType.Element,"","ConstID",indeks)));
		}
		
		/// <summary>
		/// Starts node-based iteration over ConstID children; pair it with
		/// ConstID_PodajKolejnyWezel and stop at null.
		/// </summary>
		public XmlNode ConstID_PodajPierwszyWezel()
		{
   			return GetDomFirstChild(NodeType.Element,"","ConstID");
		}
		
		/// <summary>
		/// Returns the next ConstID sibling after the given node, or null after the last one.
		/// </summary>
		public XmlNode ConstID_PodajKolejnyWezel(XmlNode wezel)
		{
   			return GetDomNextChild(NodeType.Element,"","ConstID",wezel);
		}
		
		/// <summary>
		/// Throws XmlException for a null node, which is what the iteration returns past the last
		/// ConstID element; otherwise wraps the node's InnerText.
		/// </summary>
		public Model.Administracja.Xml.XmlIdentyfikator ConstID_Podaj(XmlNode wezel)
		{
   			if(wezel==null)
   			{
   				throw new Model.Common.Altova.XmlException("Out of range");
   			}
   			return new Model.Administracja.Xml.XmlIdentyfikator(wezel.InnerText);
		}
		
		/// <summary>
		/// Reads the first ConstID child, the same as ConstID_Podaj(0).
		/// </summary>
		public Model.Administracja.Xml.XmlIdentyfikator ConstID_Podaj()
		{
			return ConstID_Podaj(0);
		}
		
		/// <summary>
		/// Property form of reading the first ConstID child; like ID it has no setter.
		/// </summary>
		public Model.Administracja.Xml.XmlIdentyfikator ConstID
		{
			get
			{
				return ConstID_Podaj(0);
			}
		}
	}
}

#pragma warning restore 109
