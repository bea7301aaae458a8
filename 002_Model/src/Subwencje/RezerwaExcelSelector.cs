/*
 * Builds the list of named cell ranges that an Excel reader fills with reserve data. Two fixed
 * ranges, one for string codes and one for decimal amounts, are registered at construction. Each
 * DodajCel or DodajRate call then appends one more numbered pair. All ranges go into the inherited
 * ListaZakresow in call order, and the counters give the suffix of the last pair added.
 */
using System;

namespace Model.Subwencje
{
    public class RezerwaExcelSelector : ExcelSelector
    {
        private ZakresKomorek _zakresKodowGUS;
        private ZakresKomorek _zakresKwotGUS;

        /// <summary>
        /// Counts DodajCel calls and is incremented before use, so the first pair added carries
        /// suffix 1.
        /// </summary>
        private int _iloscCeli;
        private int _iloscRat;

        public int IloscCeli
        {
            get { return _iloscCeli; }
        }
        public int IloscRat
        {
            get { return _iloscRat; }
        }

        public RezerwaExcelSelector(GeneratorRezerw generator) : base(generator)
        {
            _zakresKodowGUS = new ZakresKomorek("KODGus", "KODGus", typeof(String));
            _zakresKwotGUS = new ZakresKomorek("Kwoty", "Kwoty", typeof(Decimal));

            this.ListaZakresow.Add(_zakresKodowGUS);
            this.ListaZakresow.Add(_zakresKwotGUS);

            
        }

        public ZakresKomorek ZakresKodowGUS
        {
            get { return _zakresKodowGUS; }
        }
        public ZakresKomorek ZakresKwotGUS
        {
            get { return _zakresKwotGUS; }
        }

        /// <summary>
        /// Adds a string range and a decimal range for one more target, both with second argument
        /// Cel; the third call, for example, adds Cel3 and KwotaCel3.
        /// </summary>
        public void DodajCel()
        {
           
            _iloscCeli++;

            ZakresKomorek zakresC = new ZakresKomorek(string.Format("Cel{0}", _iloscCeli.ToString()),"Cel", typeof(String));
            ZakresKomorek zakresK = new ZakresKomorek(string.Format("KwotaCel{0}", _iloscCeli.ToString()), "Cel", typeof(Decimal));

            this.ListaZakresow.Add(zakresC);
            this.ListaZakresow.Add(zakresK);
        }

        /// <summary>
        /// Adds a decimal instalment range and an Object-typed date range, both with second
        /// argument Rata; the first call yields Rata1 and DataRealizacjiRaty1.
        /// </summary>
        public void DodajRate()
        {
            _iloscRat++;

            ZakresKomorek zakresR = new ZakresKomorek( string.Format("Rata{0}",_iloscRat.ToString()) ,"Rata", typeof(Decimal));
            ZakresKomorek zakresD = new ZakresKomorek(string.Format("DataRealizacjiRaty{0}", _iloscRat.ToString()), "Rata", typeof(Object));

            this.ListaZakresow.Add(zakresR);
            this.ListaZakresow.Add(zakresD);
        }
    }
}
