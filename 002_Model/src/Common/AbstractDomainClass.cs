using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

using System.Reflection;
using System.Web.Services.Protocols;

using Model.Administracja;
using Model.Dokumenty;
using Model.RaportyTextControl;

using Velletec.Library.DbWrapper;
using Velletec.Library.UserAccess.AclElements;
using Velletec.Utils.ReportTool;
using Velletec.Library.Utils2;

using Model.EF;







namespace Model.Common{
	/*<ClassInfo>
		<Description>
			podstawowa klasa w końcowej aplikacji - wszystkie klasy biznesowe powinny być z niej dziedziczone
		</Description>
		<Requirements>
		</Requirements>
		<Documentation>
		</Documentation>
	</ClassInfo>*/

    /// <summary>
    /// Klasa bazowa dla wszystkich klas dziedzinowych w aplikacji. Udostępnia metody i struktury umożliwiające bezpośredni dostęp
    /// do bazy danych, obsługę sytuacji wyjątkowych, wywoływanie zmian stanu obiektu oraz weryfikację praw dostępu użytkowników.
    /// Metody oraz poszczególne pola w klasie są dostępne dla wszystkich dziedziczących po niej bytów.
    /// </summary>
	public abstract class AbstractDomainClass{
		/*<FieldInfo>
			<Description>
				obiekt realizujący połączenie z bazą
			</Description>
		</FieldInfo>*/		
		private AbstractMSSQLWrapper _dbWrapper;
		/*<FieldInfo>
			<Description>
				DataTable z referencją do pobranych danych
			</Description>
		</FieldInfo>*/
		protected DataTable _sourceDataTable;
		/*<FieldInfo>
			<Description>
				DataView z referencją do pobranych danych
			</Description>
		</FieldInfo>*/
		protected DataView _sourceDataView;
		/*<FieldInfo>
			<Description>
			czy dany obiekt jest teraz w obrębie kontrolki TabControl, czy tez nie.
			</Description>
		</FieldInfo>*/
		bool _isActive;
		/*<FieldInfo>
			<Description>
			flaga sygnalizująca to, że obiekt czeka na odśiweżenie danych.
			Odświeżenie danych w obiekcie wywoływane jest po jego zostaniu aktywnym
			- czyli po wywołaniu metody <see cref="Model.Common.AbstractDomainClass.RozpocznijOdswiezanieDanych"/>
			</Description>
		</FieldInfo>*/
		bool _needToBeReloded;		

		/// <summary>
		/// czy dany obiekt jest aktywny w oknie dialogowym
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()] 
		public bool IsActive{
			get{ return _isActive; }
			// The field is set before the reload, so an OdswiezDane override that calls
			// RozpocznijOdswiezanieDanych already sees the new state. A pending reload runs on any
			// assignment, including an assignment of false.
			set{ _isActive = value;
				if (NeedToBeReloded){
					OdswiezDane();
					// The flag is cleared only after OdswiezDane returns. If it throws, the reload
					// stays pending and the next assignment to IsActive tries again.
					NeedToBeReloded = false;
				}
			}
		}

		/// <summary>
		/// Zwraca wartość true jeżeli obiekt znajduje się w obszarze widoczności - w przeciwnym wypadku
		/// zwraca wartość false, jednocześnie oznaczając obiekt do odświeżenia danych w momencie zmiany
		/// startowej wartości właściwości <see cref="IsActive"/> ustawionej w <see cref="System.Windows.Forms.TabControl"/>
		/// Powinno być wywoływanie w miejscach w których zmieniają się dane w bazie i powinny zostać one odświeżone
		/// na ExtGrid'zie natychmiast po ich zmianie. Wywołanie jest konieczne, jeżeli dany obiekt znajduje się
		/// w TabPage, kontrolki TabControl.
		/// </summary>
		/// <example>
		/// Przykład implementacji:
		/// <code>
		/// protected void usunElementDokumentuByID(Guid dokumentDetailUID){
		///		if(RozpocznijOdswiezanieDanych()){
		///		  // nowy kod odświeżający dane w obiekcie
		///		}
		/// </code>
		/// </example>
		public bool RozpocznijOdswiezanieDanych(){
			// While the object is not active the refresh is deferred: the flag is set, and false
			// tells the caller to skip its own refresh. Several calls while inactive still lead to
			// one OdswiezDane call when IsActive is next assigned.
			if(!IsActive){
				NeedToBeReloded = true;
				return false;
			}
			else{
				return true;
			}
		}

		/// <summary>
		/// informacja dotycząca tego, czy obiekt został odśwież wtedy gdy był ustawiony jako aktywny
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public bool NeedToBeReloded{
			get{ return _needToBeReloded; }
			set{ _needToBeReloded = value; }
		}

		/*<FieldInfo>
			<Description>
			typ eventu odpalanego po zmianie czegokolwiek w fromularzu - jest używane do aktulizacji zawartości Title()
			</Description>
		</FieldInfo>*/
		public event EventHandler TitleChanged;

		/*<FieldInfo>
			<Description>
			typ wskazujący instancję obiektu korzystającego z metody Close()
			</Description>
		</FieldInfo>*/
		public event EventHandler Closing;

		/// <summary>
		/// Because the event is static, a subscriber receives it from every instance and stays
		/// referenced for the life of the process unless it unsubscribes.
		/// </summary>
		public static event ObiektWystrzelonyEventHandler ObiektWystrzelony;
		
		/*<FieldInfo>
			<Description>
				tytuł okna w którym pojawia się aktualny obiekt - używany przez ExtPanel
			</Description>
		</FieldInfo>*/
		private string _title=string.Empty;
		
		/// <summary>
		/// Tytuł okna w którym pojawia się aktualny obiekt - tytuł ten będzie widoczny m. in. w przypadku wywołania okna modalnego.
		/// Właściwość jest używana we wszystkich komponentach dziedziczących po ExtPanel (np. <see cref="Model.Dokumenty.ExtDokumentySzukaj"/>).
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()] 
		public string Title{
			get{  return _title;  }
			// TitleChanged fires on every assignment, even when the value is unchanged.
			set{  _title=value;  onTitleChanged(); }
		}

		/*<FieldInfo>
			<Description>
				data, na którą obowiązuje stan słowników używanych przez obiekt
			</Description>
		</FieldInfo>*/
		DateTime _stanSlownikaNaDzien = DateTime.Today;

		/*<FieldInfo>
			<Description>
				tag będący powiązany z daną treścią kontrolki TabControl. Jest łatwiejszy w użyciu anizeli Title
			</Description>
		</FieldInfo>*/
		string _tag;

		/// <summary>
		/// tag powiązany z obiektem
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()] 
		public string Tag{
			get{ return _tag; }
			set{ _tag = value; }
		}

		/// <summary>
		/// właściwość używana przy wyświetlaniu komunikatu (BeginProgress) wznawiane przed rozpoczęciem wykonywania 
		/// procedury, z którego można wyjść poza poprzez kliknięcie przycisku anuluj. Umożliwia również uzyskanie aktualnego 
		/// stanu wciśnięcia tego przycisu.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()] 
		public bool ProgressCanceled{
			get{ return _progressCanceled;}
			set{ _progressCanceled=value;}
		}

		/// <summary>
		/// właściwość używana przy wyświetlaniu komunikatu (BeginWaiting) wznawiane przed rozpoczęciem wykonywania 
		/// procedury, z którego można wyjść poza poprzez kliknięcie przycisku anuluj. Umożliwia również uzyskanie aktualnego 
		/// stanu wciśnięcia tego przycisu.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()] 
		public bool WaitingCanceled{
			get{ return _waitingCanceled;}
			set{ _waitingCanceled=value;}
		}
		bool _progressCanceled;
		bool _waitingCanceled;

		/*<PropertyInfo>
			<Description>
				informacja o aktualnie obowiązującym prawie dodawania danego typu obiektu
			</Description>
		</PropertyInfo>*/
		
		protected AclVerb dodawanieVerb;
		/*<PropertyInfo>
			<Description>
				informacja o aktualnie obowiązującym prawie czytania danego typu obiektu
			</Description>
		</PropertyInfo>*/
		protected AclVerb czytanieVerb;
		/*<PropertyInfo>
			<Description>
				informacja o aktualnie obowiązującym prawie modyfikacji danego typu obiektu
			</Description>
		</PropertyInfo>*/
		protected AclVerb edytowanieVerb;
		/*<PropertyInfo>
			<Description>
				informacja o aktualnie obowiązującym prawie usuwania danego typu obiektu
			</Description>
		</PropertyInfo>*/
		protected AclVerb usuwanieVerb;

		/*<PropertyInfo>
			<Description>
				wskazanie prawa używane przez obiekty dziedziczące po AbstractDomainClass
			</Description>
		</PropertyInfo>*/
		[System.Xml.Serialization.XmlIgnore()]
		public AclDomain PrawaDomain{
			set{
				// A null domain leaves all four verbs as they were.
				if(value!=null){
					if(value.Verbs.Contains("Dodawanie") == true){
						dodawanieVerb = value.Verbs["Dodawanie"];
					}
					else{
						// A verb missing from the domain becomes NullVerb, not null. The
						// difference matters because a null verb grants the right outright in the
						// Prawo* properties, while NullVerb is still checked through
						// UserHasAccess. Verb names are matched by exact string.
						dodawanieVerb = DBWrapper.ACL.Manager.Acl.NullVerb;
					}

					if(value.Verbs.Contains("Czytanie") == true){
						czytanieVerb = value.Verbs["Czytanie"];
					}
					else{
						czytanieVerb = DBWrapper.ACL.Manager.Acl.NullVerb;
					}

					if(value.Verbs.Contains("Edytowanie") == true){
						edytowanieVerb = value.Verbs["Edytowanie"];
					}
					else{
						edytowanieVerb = DBWrapper.ACL.Manager.Acl.NullVerb;
					}

					if(value.Verbs.Contains("Usuwanie") == true){
						usuwanieVerb = value.Verbs["Usuwanie"];
					}
					else{
						usuwanieVerb = DBWrapper.ACL.Manager.Acl.NullVerb;
					}
				}
			}
		}
		/// <summary>
		/// Uzyskaj lub ustaw prawo do dodawania instancji konkretnego obiektu z obecnej instancji. 
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public AclVerb DodawanieVerb{
			get{ return dodawanieVerb; }
			set{ dodawanieVerb = value; }
		}

		/// <summary>
		/// Uzyskaj lub ustaw prawo do czytania i przeglądania konkretnego obiektu z obecnej instancji. 
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public AclVerb CzytanieVerb {
			get{ return czytanieVerb; }
			set{ czytanieVerb = value; }
		}

		/// <summary>
		/// Uzyskaj lub ustaw prawo do edytowania konkretnego obiektu z obecnej instancji. 
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public AclVerb EdytowanieVerb{
			get{ return edytowanieVerb; }
			set{ edytowanieVerb = value; }
		}

		/// <summary>
		/// Uzyskaj lub ustaw prawo do usuwania konkretnego obiektu z obecnej instancji. 
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public AclVerb UsuwanieVerb{
			get{ return usuwanieVerb; }
			set{ usuwanieVerb = value; }
		}

		/// <summary>
		/// Właściwość wskazująca na istnienie lub brak prawa dodawania nowej instancji obiektu - jeżeli
		/// nie wystąpi żadna z podanych wcześniej sytuacji, właściwość będzie zwracała wartość false.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()] 
		public virtual bool PrawoDodawanie{ 
			get{ 
			  // A null verb, the state the constructor sets, grants the right without asking the
			  // ACL manager. The conditions short-circuit left to right, so UserHasAccess is still
			  // queried when IgnoreRights is true; the query is skipped only for a null verb. The
			  // three properties below follow the same order.
			  return (
						(dodawanieVerb == null) || 
						(DBWrapper.ACL.Manager.UserHasAccess(dodawanieVerb)) ||
						(_ignoreRights)
					);
			}
		}
		/// <summary>
		/// Właściwość wskazująca na istnienie lub brak prawa czytania/przeglądania instancji obiektu - jeżeli
		/// nie wystąpi żadna z podanych wcześniej sytuacji, właściwość będzie zwracała wartość false.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()] 
		public virtual bool PrawoCzytanie{ 
			get{ 
				return (
						(czytanieVerb == null) || 
						(DBWrapper.ACL.Manager.UserHasAccess(czytanieVerb)) ||
						(_ignoreRights)
						);
			}
		}
		/// <summary>
		/// Właściwość wskazująca na istnienie lub brak prawa do modyfikacji instancji obiektu - jeżeli
		/// nie wystąpi żadna z podanych wcześniej sytuacji, właściwość będzie zwracała wartość false.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()] 
		public virtual bool PrawoEdytowanie{ 
			get{ 
				return (
						(edytowanieVerb == null) || 
						(DBWrapper.ACL.Manager.UserHasAccess(edytowanieVerb)) ||
						(_ignoreRights)
						);
			}
		}
		/// <summary>
		/// Właściwość wskazująca na istnienie lub brak prawa do usuwania instancji obiektu - jeżeli
		/// nie wystąpi żadna z podanych wcześniej sytuacji, właściwość będzie zwracała wartość false.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()] 
		public virtual bool PrawoUsuwanie{
			get{ 
				return (
						(usuwanieVerb == null) || 
						(DBWrapper.ACL.Manager.UserHasAccess(usuwanieVerb)) ||
						(_ignoreRights)
						);
			}
		}

		/*<FieldInfo>
			<Description>
				pole pokazujące sposób weryfikacji praw do danych obiektów tego typu - true pokazuje, że wszystkie prawa są udzielane bez względu
				na stan w bazie danycg - false świadczy natomiast o tym, że użytkownik może wykorzystwyać daną funkcjonalność aplikacji tylko i
				wyłącznie wtedy, gdy ma przydzielone odpowiednie prawa.
			</Description>
		</FieldInfo>*/
		bool _ignoreRights;
		/// <summary>
		/// właściwość wskazująca na sposób weryfikacji praw do instancji obiektów danego typu
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()] 
		public bool IgnoreRights{
			set{ _ignoreRights=value;}
			get{ return _ignoreRights;}
		}

		/// <summary>
		/// Uchwyt na kontekst danych ADO.NET Entity Framework
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()] 
		internal Entities Entities { get; set; }

		/*<FieldInfo>
			<Description>
				pole przechowujące listę błędów powstałych w trakcie wykonania metody obliczającej zawartość pola w klasie ExtPanel
			</Description>
		</FieldInfo>*/
		private ErrorListClass _errorList;

		/// <summary>
		/// tworzy nową instancję klasy AbstractDomainClass - jednocześnie rejestruje obecną instancję w rejestrze obiektów
		/// <see cref="Model.Administracja.RejestrObiektow"/> i inicjalizuje obiekty praw używane przez instancję klasy
		/// </summary>
		public AbstractDomainClass(){
			// The error list is created before anything else and its change event is routed
			// through this instance. The field is assigned only here, so ErrorList never returns
			// null.
			_errorList = new ErrorListClass();
			_errorList.ErrorListChangedE += new ErrorListChangedEventHandler(_errorList_ErrorListChangedE);
			
			// rejestracja instancji obiektu w rejestrze - wymagane poźniej w operacji wywoływania DefaultValueChanged e.t.c.
			Model.Administracja.RejestrObiektow.GetInstance().Rejestruj(this.ToString());
	
			// All four verbs start as null, so every Prawo* property returns true until
			// PrawaDomain or the verb setters assign them.
			dodawanieVerb=null;
			czytanieVerb=null;
			edytowanieVerb=null;
			usuwanieVerb=null;
		}
		
		/// <summary>
		/// Destruktor klasy <see cref="Model.Common.AbstractDomainClass"/> realizujący wyrejestrowywanie obiektu z rejestru
		/// <see cref="Model.Administracja.RejestrObiektow"/>
		/// </summary>
		~AbstractDomainClass(){
			// Runs on the finalizer thread at a time the garbage collector chooses, and never for
			// an instance still held in _instancjeKlas.
			Model.Administracja.RejestrObiektow.GetInstance().OdRejestruj(this.ToString());
		}

		/// <summary>
		/// odpala zainicjalizowany wcześniej event TitleChanged
		/// </summary>
		public void onTitleChanged(){
			if(TitleChanged!=null){ TitleChanged(this, EventArgs.Empty);	}
		}
		
		/// <summary>
		/// zamyka obecny obiekt - odpala event Closing
		/// </summary>
		public virtual void Close(){
			OnClosing();
		}

		/// <summary>
		/// Realizuje metodę ObjestZamykany zbierającą subeskrybentów poprzez wywołanie <see cref="Model.Common.AbstractDomainClass.Closing">Closing</see>.
		/// </summary>
		public void OnClosing(){
			if(Closing!=null){ Closing(this, EventArgs.Empty);	}
		}
		
		/*<PropertyInfo>
			<Description>
				wskazanie na obiekt realizujący połączenie z bazą - dostęp z klas dziedziczących
			</Description>
		</PropertyInfo>*/		
		[System.Xml.Serialization.XmlIgnore()] 
		public AbstractMSSQLWrapper dbWrapper{
			get{ return _dbWrapper;	}
			set{ _dbWrapper = value;   }
		}
		
		#region metody odpowiedzialne za śledzenie zmian na formularzach

		/*<MethodInfo>
			<Description>
				rejestracja instancji danego typu obiektu
			</Description>
		</MethodInfo>*/		
		public void RejestrujInstancje(){
			// The key is the runtime type, so a subclass instance is filed under its own type and
			// never under a base class.
			if(!_instancjeKlas.Contains(this.GetType())){
				_instancjeKlas.Add(this.GetType(), new ArrayList());
			}
			// _instancjeKlas is static and holds each registered instance by a strong reference. A
			// registered object stays reachable, and its finalizer cannot run until
			// WyrejestrujInstancje has removed it. Registering the same instance twice adds it
			// once.
			if(!((ArrayList)_instancjeKlas[this.GetType()]).Contains(this) ){
				((ArrayList)_instancjeKlas[this.GetType()]).Add(this);
			}
		}

		/*<MethodInfo>
			<Description>
				wyrejestrowywanie instancji obiektu z rejestru posiadanego w klasie AbstractDomainClass
			</Description>
		</MethodInfo>*/		
		public void WyrejestrujInstancje(){
			if(_instancjeKlas.Contains(this.GetType()) ){
				if(((ArrayList)_instancjeKlas[this.GetType()]).Contains(this) ){
					((ArrayList)_instancjeKlas[this.GetType()]).Remove(this);
					// Dropping the key once its list is empty makes PodajInstancjeKlasy return
					// null for that type rather than an empty array.
					if(((ArrayList)_instancjeKlas[this.GetType()]).Count==0){
						_instancjeKlas.Remove(this.GetType());
					}
				}
			}
		}
		private static Hashtable _instancjeKlas = new Hashtable();

		/*<MethodInfo>
			<Description>
			metoda zwracająca tablicę wszystkich zarejestrowanych w rejestrze obiektów danego typu
			</Description>
			<Parameters>
				<ParameterInfo name="typKlasy">
				typ klasy
				</ParameterInfo>
			</Parameters>
		</MethodInfo>*/
		public static AbstractDomainClass[] PodajInstancjeKlasy(Type typKlasy){
			// Returns null, not an empty array, when no instance of exactly this type is
			// registered; instances of subclasses are not included. Callers that index [0] must
			// check for null first. ToArray builds a new array, so later registrations or removals
			// do not change what was returned.
			AbstractDomainClass[] tmp = null;
			if(_instancjeKlas.Contains(typKlasy)){
				tmp=(AbstractDomainClass[])((ArrayList)_instancjeKlas[typKlasy]).ToArray(typeof(AbstractDomainClass));
			}
			return tmp;
		}
		#endregion


		#region tworzenie okien dialogowych na tle AbstractDomainClass

		/*<EventInfo>
			<Description>
				event rejestrujący się w klasie Core w celu pozwolenia na tworzenie globalnego okna dialogowego (zawsze na pierwszoplanowol COREWindow)
			</Description>
		</EventInfo>*/		
		public static event DomainDialogEventHandler DomainDialogE;

		/// <summary>
		/// event umożliwiający wywoływanie okna dialogowego w obrębie AbstractDomainClass - event ten przechwytywany zawsze jest w klasie 
		/// Velletec.Core.MainForm.
		/// </summary>
		public event DomainDialogEventHandler DomainDlg;

		/*<MethodInfo>
			<Description>
				sposób odpalenia okna dialogowego
			</Description>
			<Parameters>
				<ParameterInfo name="message">
				treść wiadomości
				</ParameterInfo>
				<ParameterInfo name="messageType">
				typ okna dialogowego
				</ParameterInfo>
			</Parameters>
		</MethodInfo>*/
		public DomainDialog.Result onDomainDialog(object sender, DomainDialogEventArgs e){
			// jeżeli okno dialogowe ma być pokazane w klasie Core
			if(DomainDialogE != null){
				// The global handler takes precedence: when DomainDialogE has any subscriber, the
				// per-instance DomainDlg is not raised. Any progress bar is closed first, and only
				// on this path. The result is read from the event args right after the handler
				// returns, so a handler must set DialogResult before returning. With no subscriber
				// at all, None is returned. The caller's sender and args are passed on unchanged.
				onProgressStop();
				DomainDialogE(sender, e);
				return e.DomainDialog.DialogResult;
			}
			// jeżeli okno dialogowe ma być pokazane w obrębie kompanenta, który inicjuje wyświetlenie okna
			if(DomainDlg!=null){
				DomainDlg(sender, e);
				return e.DomainDialog.DialogResult;
			}
			return DomainDialog.Result.None;

		}

		/// <summary>
		/// Same routing as the overload above, with this instance as sender and new args built from
		/// the message and type.
		/// </summary>
		public DomainDialog.Result onDomainDialog(string message, DomainDialog.MessageType messageType){
			// jeżeli okno dialogowe ma być pokazane w klasie Core
			if(DomainDialogE != null){
				onProgressStop();
				DomainDialogEventArgs e = new DomainDialogEventArgs(message, messageType);
				DomainDialogE(this, e);
				return e.DomainDialog.DialogResult;
			}
			// jeżeli okno dialogowe ma być pokazane w obrębie kompanenta, który inicjuje wyświetlenie okna
			if(DomainDlg!=null){
				DomainDialogEventArgs e = new DomainDialogEventArgs(message, messageType);
				DomainDlg(this, e);
				return e.DomainDialog.DialogResult;
			}
			return DomainDialog.Result.None;

		}

		//<MethodInfo>
		///<Description>
		///metoda role-czytająca zdarzenie DomainClass.onDomainDialogE
		///</Description>
		//</MethodInfo>
		public DomainDialog.Result ShowErrorMessage(string message){
			return this.onDomainDialog(message, DomainDialog.MessageType.error);
		}

		//<MethodInfo>
		///<Description>
		///metoda role-czytająca zdarzenie DomainClass.onDomainDialogE
		///</Description>
		//</MethodInfo>
		public DomainDialog.Result ShowWarningMessage(string message){
			return this.onDomainDialog(message, DomainDialog.MessageType.warning);
		}

		//<MethodInfo>
		///<Description>
		///metoda role-czytająca zdarzenie DomainClass.onDomainDialogE
		///</Description>
		//</MethodInfo>
		public DomainDialog.Result ShowInfoMessage(string message){
			return this.onDomainDialog(message, DomainDialog.MessageType.information);
		}

		/// <summary>
		/// Runs the method under the waiting window titled opis; an exception is shown as an error
		/// message instead of being thrown.
		/// </summary>
		public void SzybkieWykonanieZObsluzeniemBleduMetoda(string opis, Action metoda){
			onWaitingStart(opis);
			try{
				metoda();
				onWaitingStop();
			}
			catch(Exception ex){
				onWaitingStop();
				ShowErrorMessage(opis + ": " + ex.Message);
			}
		}
		#endregion

		
		#region obsługa zmian wprowadzanych w instancji klasy 
		/*<EventInfo>
			<Description>
			event rejestrowany na formularzu wskazujący na fakt zmiany właściwości edytowanego obiektu
			Event ten służy przede wszystkim do aktualizacji komponentu Title zawsze wtedy, gdy nowe wartości komponentów są zatwierdzane
			poprzez wciśnięcie klawisza ENTER lub wywołanie zdarzenia onLeave (lub LostFocus)
			</Description>
		</EventInfo>*/		
		public event EventHandler ObjectChanged;

		/*<MethodInfo>
			<Description>
				metoda odpowiedzialna za odpalenie eventu typu ObjectChanged w celu np. odświeżenia zawartości komponentu Title - wywoływana wewnątrz klas potomnych
				gdy coś nowego zachodzi w obiekcie
			</Description>
		</MethodInfo>*/
		protected void onObjectChanged(){
			if(ObjectChanged!=null){
				ObjectChanged(this, new EventArgs());
			}
		}
		#endregion

		#region event odpowiedzialny za zapytanie się głównego okna aplikacji o opis w pasku statusu 
		
		/*<EventInfo>
			<Description>
			event informujący o zmianie possiadanego stanu
			</Description>
		</EventInfo>*/
		public event EventHandler PropertyChanged;

		/*<MethodInfo>
			<Description>
				metoda służąca do odpalania eventu PropertyChanged
			</Description>
		</MethodInfo>*/
		public void onPropertyChanged(){
			if(PropertyChanged != null){	PropertyChanged(this, EventArgs.Empty); }
		}
		#endregion



		public void OnObiektWystrzelony(AbstractDomainClass obiekt){
			if(ObiektWystrzelony!=null){	
				// The sender is the raising instance and obiekt travels in the args; a null obiekt
				// is passed on unchecked.
				ObiektWystrzelony(this, new ObiektWystrzelonyEventArgs(obiekt));	
			}
		}
		public void OnObiektWystrzelony(AbstractDomainClass obiekt, System.Guid raportID){
			if(ObiektWystrzelony!=null){	
				ObiektWystrzelony(this, new ObiektWystrzelonyEventArgs(obiekt, raportID));	
			}
		}

		#region metody używane w celu odświeżania danych słownikowych używanych przez dany obiekt

		/*<MethodInfo>
			<Description>
				metoda zaznaczające wszystkie domyślne jednostki, przez obiekt jednostki organizacyjnej dziedzicząc po AbstractDomainClass
			</Description>
		</MethodInfo>*/		
		public virtual void ZaznaczDomyslneJednostki(){
		}
		
		/*<MethodInfo>
			<Description>
				informacja dotycząca prawności wszystkich słowników używanych przez obiekt dziedzicący po AbstractDomainClass
			</Description>
		</MethodInfo>*/		
		[System.Xml.Serialization.XmlIgnore()] 
		public virtual DateTime StanSlownikaNaDzien{
			get{ return _stanSlownikaNaDzien; }
			set{ _stanSlownikaNaDzien = value;  }
		}
		
		
		/*<MethodInfo>
			<Description>
				metoda odświeżająca dane obiektu - nadpisywana w klasach potomnych
			</Description>
		</MethodInfo>*/
		public virtual void OdswiezDane(){
		}

		/*<MethodInfo>
			<Description>
				metoda odwiązująca zmiany z kontrolek za pomocą DataBinding do obecnego obiektu
			</Description>
		</MethodInfo>*/
		public virtual void OdrzucZmiany(){
		}

		#endregion
		
		#region rejonowe procedury obłsugujące błędy 

		/*<PropertyInfo>
			<Description>
				właściwość pokazująca listy błędów
			</Description>
		</PropertyInfo>*/		
		[System.Xml.Serialization.XmlIgnore()] 
		public ErrorListClass ErrorList{ get{ return _errorList; } }
		
		/*<EventInfo>
			<Description>
				event realizujący przekazywanie metody ErrorListChanged z subobiektu na wyższe piętro
			</Description>
		</EventInfo>*/		
		public event ErrorListChangedEventHandler ErrorListChangedE;
		
		/// <summary>
		/// Forwards the list's event with this instance as sender, so subscribers see the domain
		/// object rather than the ErrorListClass.
		/// </summary>
		void _errorList_ErrorListChangedE(object sender, ErrorListChangedEventArgs e){
			if(ErrorListChangedE!=null){ErrorListChangedE(this, e);}
		}
	
		/// <summary>
		/// Właściwość <see cref="Model.Common.AbstractDomainClass.ErrorList">ErrorList</see> uruchamia metodę odpowiedzialną za odświeżanie
		/// zawartości pola <see cref="Model.ClassEditor.ExtPanel.Description">Description</see> klasy <see cref="Model.ClassEditor.ExtPanel">ExtPanel</see>.
		/// </summary>
		/// <param name="sender">Wskazanie na obiekt uruchamiający zdarzenie</param>
		/// <param name="e">Argumenty eventu</param>
		protected void onErrorListChanged(object sender, ErrorListChangedEventArgs e){ if(ErrorListChangedE!=null){ErrorListChangedE(sender, e);} }
		
		#endregion
		
		/*<FieldInfo>
			<Description>
				Typ wskazujący obiekt stanowiący odpowiednik wartości NULL dla bazy danych
			</Description>
		</FieldInfo>*/		
		public bool CzyNull(object obj){
			// DBNull.Value.ToString() returns an empty string, so a database null counts as null
			// here, as does an empty string; a whitespace-only string does not. Any other object
			// is judged by its own ToString.
			return (obj == null || obj.ToString()==string.Empty);
		}

		#region procedury odpowiedzialne za progres w aplikacji
		
		
		/*<EventInfo>
			<Description>
			event wywoływany w celu zakomunikowania przedostatniemu oknu w hierarchii *.exe lub COREWindow że ma pokazać progress
			</Description>
		</EventInfo>*/		
		public static event WaitingStartEventHandler WaitingStart;

		/*<EventInfo>
			<Description>
			event wywoływany w celu zakomunikowania przedostatniemu oknu w hierarchii *.exe lub COREWindow że ma ukryć progress
			</Description>
		</EventInfo>*/		
		public static event WaitingStopEventHandler WaitingStop;

		/*<EventInfo>
			<Description>
			wywoływany w celu zmiany komunikatu podczas wyświetlanego oczekiwania - kontrolka umieszczona na oknie progressu
			</Description>
		</EventInfo>*/
		public static event WaitingChangedEventHandler WaitingChanged;
		/*<EventInfo>
			<Description>
			event wywoływany w celu zakomunikowania przedostatniemu oknu w hierarchii *.exe lub COREWindow że ma pokazać progress
			</Description>
		</EventInfo>*/		
		public static event ProgressStartEventHandler ProgressStart;

		/*<EventInfo>
			<Description>
			event wywoływany w celu zakomunikowania przedostatniemu oknu w hierarchii *.exe lub COREWindow że ma ukryć progress
			</Description>
		</EventInfo>*/		
		public static event ProgressStopEventHandler ProgressStop;

		/*<EventInfo>
			<Description>
			wywoływany w celu zmiany komunikatu pasku progressu
			</Description>
		</EventInfo>*/
		public static event ProgressChangedEventHandler ProgressChanged;

		/*<EventInfo>
			<Description>
			wywoływany w celu zmiany komunikatu pasku progressu
			</Description>
		</EventInfo>*/
		public static event SubProgressStartEventHandler SubProgressStart;

		/*<EventInfo>
			<Description>
			wywoływany w celu zmiany komunikatu pasku progressu
			</Description>
		</EventInfo>*/
		public static event SubProgressChangedEventHandler SubProgressChanged;

		#region rozpoczecie, zmiana i ukrycie progresu (paska postępu)
		//<MethodInfo>
		///<Description>
		///metoda odpalająca event do stworzenia paska progresu - MainProgressMaximum - wartosc najwyzsza na pasku
		///</Description>
		///</MethodInfo>
		public static void onProgressStart(int MainProgressMaximum){
			onProgressStart("", MainProgressMaximum, false, false);
		}
		
		//<MethodInfo>
		///<Description>
		///metoda odpalająca event do stworzenia paska progresu - Title - tytul panelu,MainProgressMaximum - wartosc najwyzsza na pasku
		///</Description>
		///</MethodInfo>
		public static void onProgressStart(string Title,int MainProgressMaximum){
			onProgressStart(Title, MainProgressMaximum, false, false);
		}

		//<MethodInfo>
		///<Description>
		///metoda odpalająca event do stworzenia paska progresu - Title - tytul panelu, MainProgressMaximum - wartosc najwyzsza na pasku,
		///UseTimeInfo - czy ma być informacja na temat przewidywanego czasu obliczeń;jeżeli pole UseDoubleProgress = true to oznacza,
		///że aplikacja korzysta aktualnie z dwóch pasków na raz 
		///</Description>
		///</MethodInfo>
		public static void onProgressStart(string Title,int MainProgressMaximum, bool UseTimeInfo){
			onProgressStart(Title, MainProgressMaximum, UseTimeInfo, false);
		}
		
		//<MethodInfo>
		///<Description>
		///metoda odpalająca event do stworzenia paska progresu - Title - tytul panelu, MainProgressMaximum - wartosc najwyzsza na pasku,
		///UseTimeInfo - czy ma być informacja na temat przewidywanego czasu obliczeń
		///</Description>
		///</MethodInfo>
		public static void onProgressStart(string Title,int MainProgressMaximum, bool UseTimeInfo, bool UseDoubleProgress){
			// The shorter overloads pass CanBeCanceled false and no domainClass, so they request a
			// bar without cancelling and reset no instance's cancel flag.
			onProgressStart(Title, MainProgressMaximum, UseTimeInfo, UseDoubleProgress, false, null);
		}

		//<MethodInfo>
		///<Description>
		///metoda odpalająca event do stworzenia okna progresu - wyświetla się tylko napis, rozpoczęcie oczekiwania na wykonanie
		///operacji - wymagane aby ustalić punkt zaczepienia odpowiedniego okna dialogowego wg hierarchii dziedziczenia komponentów,
		///która można uzyskać wywołując metodę AbstractDomainClass.PodajInstancjeKlasy(typeof(COREWindow))[0]. Wywołanie metody
		///onWaitingChanged - zmienia nazwę napisu na oknie postępu w trakcie wykonywania procesu, natomiast metoda onWaitingStop
		///kończy wyświetlanie okna dialogowego.
		///</Description>
		///</MethodInfo>
		public static void onWaitingStart(string Title){
			// Not cancellable and no domainClass, so no instance's WaitingCanceled is touched.
			onWaitingStart(Title, false, false, null);
		}
		
		//<MethodInfo>
		///<Description>
		///metoda odpalająca event do stworzenia okna progresu - wyświetla się tylko napis, rozpoczęcie oczekiwania na wykonanie
		///operacji - wymagane aby ustalić punkt zaczepienia odpowiedniego okna dialogowego wg hierarchii dziedziczenia komponentów,
		///która można uzyskać wywołując metodę AbstractDomainClass.PodajInstancjeKlasy(typeof(COREWindow))[0]. Wywołanie metody
		///onWaitingChanged - zmienia nazwę napisu na oknie postępu w trakcie wykonywania, natomiast metoda onWaitingStop
		///kończy wyświetlanie okna dialogowego.
		///</Description>
		///</MethodInfo>
		public static void onWaitingStart(string Title, bool UseTimeInfo){
			onWaitingStart(Title, UseTimeInfo, false, null);
		}

		//<MethodInfo>
		///<Description>
		///metoda odpalająca event do stworzenia okna progresu - wyświetla się tylko napis, rozpoczęcie oczekiwania na wykonanie
		///operacji - wymagane aby ustalić punkt zaczepienia odpowiedniego okna dialogowego wg hierarchii dziedziczenia komponentów,
		///która można uzyskać wywołując metodę AbstractDomainClass.PodajInstancjeKlasy(typeof(COREWindow))[0]. Wywołanie metody
		///onWaitingChanged - zmienia nazwę napisu na oknie postępu w trakcie wykonywania, natomiast metoda onWaitingStop
		///kończy wyświetlanie okna dialogowego.
		///</Description>
		///</MethodInfo>
		public static void onWaitingStart(string Title, bool UseTimeInfo, bool CanBeCanceled, AbstractDomainClass domainClass){
			if(WaitingStart != null){
				WaitingStartEventArgs e = new WaitingStartEventArgs();
				e.Title = Title;
				e.UseTimeInfo = UseTimeInfo;
				e.CanBeCanceled = CanBeCanceled;
				// The cancel flag is reset before the window is requested, so a cancel left over
				// from an earlier run does not end the new one at once. The reset sits inside the
				// subscriber check, so with no WaitingStart handler the flag keeps its old value.
				if(domainClass!=null){
					domainClass.WaitingCanceled=false;
				}
				e.domainClass=domainClass;
				// The event is raised synchronously, so the handler has returned before the caller
				// starts the operation it announces.
				WaitingStart(e);
			}
		}

		//<MethodInfo>
		///<Description>
		///metoda odpalająca event do zamknięcia paska progresu
		///</Description>
		///</MethodInfo>
		public static void onWaitingStop(){
			if(WaitingStop != null){
				WaitingStopEventArgs e = new WaitingStopEventArgs();
				WaitingStop(e);
			}
		}

		//<MethodInfo>
		///<Description>
		///metoda odpalająca event do zmiany komunikatu na pasku progresu
		///</Description>
		///</MethodInfo>
		public static void onWaitingChanged(string Title){
			if(WaitingChanged != null){
				WaitingChangedEventArgs e = new WaitingChangedEventArgs();
				e.Title = Title;
				WaitingChanged(e);
			}
		}

		//<MethodInfo>
		///<Description>
		///metoda odpalająca event do stworzenia paska progresu - Title - tytul panelu,
		///MainProgressMaximum - wartosc najwyzsza na pasku
		///SubProgressMaximum - wartosc najwyzsza na drugim pasku - zależność pierwszego i drugiego paska jest taka,
		///że drugi jest pomnażany przez pierwszy - u nas używane są tylko przy przy pokazywaniu procentów
		///wpływ każdego składnika na procenty widać na dole - w metodzie onProgressChanged 
		///</Description>
		///</MethodInfo>
		public static void onProgressStart(string Title, int MainProgressMaximum, bool UseTimeInfo, bool UseDoubleProgress, bool CanBeCanceled, AbstractDomainClass domainClass){
			if(ProgressStart != null){
				ProgressStartEventArgs e = new ProgressStartEventArgs();
				e.Title = Title;
				e.MainProgressMaximum = MainProgressMaximum;
				e.UseDoubleProgress = UseDoubleProgress;
				e.UseTimeInfo = UseTimeInfo;
				e.CanBeCanceled = CanBeCanceled;
				// Same reset rule as in onWaitingStart: ProgressCanceled is cleared only when a
				// ProgressStart handler exists and domainClass is not null.
				if(domainClass!=null){
					domainClass.ProgressCanceled=false;
				}
				e.domainClass=domainClass;
				ProgressStart(e);
			}
		}

		//<MethodInfo>
		///<Description>
		///metoda odpalająca event do stworzenia paska progresu - Title - tytul panelu,
		///MainProgressMaximum - wartosc najwyzsza na pasku
		///SubProgressMaximum - wartosc najwyzsza na drugim pasku - zależność pierwszego i drugiego paska jest taka,
		///że drugi jest pomnażany przez pierwszy - u nas używane są tylko przy przy pokazywaniu procentów
		///wpływ każdego składnika na procenty widać na dole - w metodzie onProgressChanged 
		///</Description>
		///</MethodInfo>
		public static void onSubProgressStart(int SubProgressMaximum){
			// Starts only the second bar; it neither resets ProgressCanceled nor carries a title.
			if(SubProgressStart != null){
				SubProgressStartEventArgs e = new SubProgressStartEventArgs();
				e.SubProgressMaximum = SubProgressMaximum;
				SubProgressStart(e);
			}
		}

		//<MethodInfo>
		///<Description>
		///metoda odpalająca event do zamknięcia paska progresu
		///</Description>
		///</MethodInfo>
		public static void onProgressStop(){
			if(ProgressStop != null){
				ProgressStopEventArgs e = new ProgressStopEventArgs();
				ProgressStop(e);
			}
		}

		//<MethodInfo>
		///<Description>
		///metod odpalająca event do zmiany komunikatu na pasku progresu
		///</Description>
		///</MethodInfo>
		public static void onProgressChanged(){
			// The shorter overloads pass -1 and an empty string for an omitted value, so a handler
			// cannot tell an omitted position from a real -1.
			onProgressChanged(-1, "");
		}
		
		//<MethodInfo>
		///<Description>
		///metoda odpalająca event do zmiany komunikatu na pasku progresu
		///</Description>
		///</MethodInfo>
		public static void onProgressChanged(int MainProgressCurrent){
			onProgressChanged(MainProgressCurrent, "");
		}

		//<MethodInfo>
		///<Description>
		///metoda odpalająca event do zmiany komunikatu na pasku progresu
		///</Description>
		///</MethodInfo>
		public static void onProgressChanged(string MainProgressActivity){
			onProgressChanged(-1, MainProgressActivity);
		}

		//<MethodInfo>
		///<Description>
		///metoda odpalająca event do zmiany komunikatu na pasku progresu
		///</Description>
		///</MethodInfo>
		public static void onProgressChanged(int MainProgressCurrent, string MainProgressActivity){
			// The maximum is passed as -1 when not given, the same placeholder used for the
			// current position.
			onProgressChanged(MainProgressCurrent, MainProgressActivity, -1);
		}

		//<MethodInfo>
		///<Description>
		///metoda odpalająca event do zmiany komunikatu na pasku progresu
		///</Description>
		///</MethodInfo>
		public static void onProgressChanged(int MainProgressCurrent, string MainProgressActivity, int MainProgressMaximum){
			// Values are passed on without range checks; for example, a current value of 120 with
			// a maximum of 100 reaches the handler unchanged.
			if(ProgressChanged != null){
				ProgressChangedEventArgs e = new ProgressChangedEventArgs();
				e.MainProgressCurrent = MainProgressCurrent;
				e.MainProgressActivity = MainProgressActivity;
				e.MainProgressMaximum = MainProgressMaximum;
				ProgressChanged(e);
			}
		}

		//<MethodInfo>
		///<Description>
		///metoda odpalająca event do zmiany komunikatu na pasku progresu
		///</Description>
		///</MethodInfo>
		public static void onSubProgressChanged(){
			// Uses the same -1 and empty-string placeholders as onProgressChanged.
			onSubProgressChanged(-1, "");
		}
		//<MethodInfo>
		///<Description>
		///metoda odpalająca event do zmiany komunikatu na pasku progresu
		///</Description>
		///</MethodInfo>
		public static void onSubProgressChanged(int SubProgressCurrent){
			onSubProgressChanged(SubProgressCurrent, "");
		}

		//<MethodInfo>
		///<Description>
		///metoda odpalająca event do zmiany komunikatu na pasku progresu
		///</Description>
		///</MethodInfo>
		public static void onSubProgressChanged(string SubProgressActivity){
			onSubProgressChanged(-1, SubProgressActivity);
		}

		//<MethodInfo>
		///<Description>
		///metoda odpalająca event do zmiany komunikatu na pasku progresu
		///</Description>
		///</MethodInfo>
		public static void onSubProgressChanged(int SubProgressCurrent, string SubProgressActivity){
			if(SubProgressChanged != null){
				SubProgressChangedEventArgs e = new SubProgressChangedEventArgs();
				e.SubProgressCurrent = SubProgressCurrent;
				e.SubProgressActivity = SubProgressActivity;
				SubProgressChanged(e);
			}
		}
		#endregion

		#endregion
	}

}
