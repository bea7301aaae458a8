namespace Model.Sprawozdania
{
    /// <summary> Sprawozdani Budżetowe - wymaga klasyfikacji budżetowej </summary>
    public abstract class SprawozdanieKlasyfikacjaBudzetowa : Sprawozdanie
    {
        /// <summary>
        /// Assigned only in the constructor; there is no setter, so a period change does not
        /// refresh this list.
        /// </summary>
        private System.Data.DataView _dzialy;

        /// <summary>Zawiera poprawne dla edytowanego okresu sprawozdawczego działy.</summary>
        public System.Data.DataView Dzialy
        {
            get { return _dzialy; }
        }

        private System.Data.DataView _rozdzialy;

        /// <summary>Zawiera poprawne dla edytowanego okresu sprawozdawczego rozdziały.</summary>
        public System.Data.DataView Rozdzialy
        {
            get { return _rozdzialy; }
        }

        private System.Data.DataView _paragrafyDochodowe;

        /// <summary>Zawiera poprawne dla edytowanego okresu sprawozdawczego paragrafy dochodowe.</summary>
        public System.Data.DataView ParagrafyDochodowe
        {
            get { return _paragrafyDochodowe; }
        }

        private System.Data.DataView _paragrafyWydatkowe;

        /// <summary> Zawiera poprawne dla edytowanego okresu sprawozdawczego paragrafy wydatkowe. </summary>
        public System.Data.DataView ParagrafyWydatkowe
        {
            get { return _paragrafyWydatkowe; }
        }

        private System.Data.DataView _finansowanieDochodowe;

        /// <summary> Zawiera poprawne dla edytowanego okresu sprawozdawczego źródła finansowania dochodów. </summary>
        public System.Data.DataView FinansowanieDochodowe
        {
            get { return _finansowanieDochodowe; }
        }

        private System.Data.DataView _finansowanieWydatkowe;

        /// <summary> Zawiera poprawne dla edytowanego okresu sprawozdawczego źródła finansowania wydatków. </summary>
        public System.Data.DataView FinansowanieWydatkowe
        {
            get { return _finansowanieWydatkowe; }
        }

        /// <summary>
        /// Defaults to true, so classification is repeated unless a caller turns it off.
        /// </summary>
        private bool _powtarzajKlasyfikacje = true;

        /// <summary> Definiuje czy ma być powtarzana klasyfikacja w sprawozdaniu (np. na ekranie edycji/ podglądu) </summary>
        public bool PowtarzajKlasyfikacje
        {
            set { _powtarzajKlasyfikacje = value; }
            get { return _powtarzajKlasyfikacje; }
        }

        /// <summary>
        /// Tworzy nowy obiekt.
        /// </summary>
        public SprawozdanieKlasyfikacjaBudzetowa() : this(System.Guid.NewGuid())
        {

        }
        /// <summary>
        /// Tworzy nowy obiekt i ustawia 
        /// </summary>
        /// <param name="id">Identyfikator sprawozdania</param>
        public SprawozdanieKlasyfikacjaBudzetowa(System.Guid id) : this(id, new SprawozdanieParameters()) { }

        /// <summary>
        /// Tworzy nowy obiekt.
        /// </summary>
        /// <param name="id">Identyfikator sprawozdania</param>
        /// <param name="sp">Parametry wykorzystywane przy tworzeniu sprawozdania</param>
        public SprawozdanieKlasyfikacjaBudzetowa(System.Guid id, SprawozdanieParameters sp) : base(id, sp)
        {
            //Okres dla sprawozdania
            System.DateTime dok = StanNaDzienSlownikaKlasyfikacjiBudzetowej();

            //Przypisujemy właściwości
            _dzialy = Administracja.Klasyfikacja.GetInstance(dok).PodajDzialy();
            // Every list is taken for the same date dok, so all six lists match one classification
            // version.
            _rozdzialy = Administracja.Klasyfikacja.GetInstance(dok).PodajRozdzialy();
            _paragrafyDochodowe = Administracja.Klasyfikacja.GetInstance(dok).PodajParagrafyDochodowe();
            _paragrafyWydatkowe = Administracja.Klasyfikacja.GetInstance(dok).PodajParagrafyWydatkowe();
            // The same call gives both sources of financing; only the enum argument separates
            // income from expenses.
            _finansowanieDochodowe = Administracja.Klasyfikacja.GetInstance(dok).PodajFinansowania(Administracja.Klasyfikacja.Finansowanie.dochodow);
            _finansowanieWydatkowe = Administracja.Klasyfikacja.GetInstance(dok).PodajFinansowania(Administracja.Klasyfikacja.Finansowanie.wydatkow);
        }

        /// <summary> Zwraca obowiązujący na dany dzień widok klasyfikacji budżetowej </summary>
        /// <returns></returns>
        public virtual System.DateTime StanNaDzienSlownikaKlasyfikacjiBudzetowej()
        {
            // Subclasses may override this to use a different date; it is called from the base
            // constructor, so an override runs before the subclass's own constructor body and
            // cannot rely on fields that body sets.
            return this.StanSlownikaNaDzien;
        }
    }
}
