/*
 * Compiles indicator formulas, stored as C# method bodies, into classes at run time. Algorytm gets
 * a formula from the database or from its constructor. Kompiluj inserts the formula as the body of
 * Oblicz, caches the compiled type for the whole process, and returns a new instance. Inside a
 * formula, Wskaznik evaluates another indicator for the same unit and period. It compiles that
 * indicator's version the same way, and a depth counter limits how deep these calls can nest.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using Microsoft.CSharp;

namespace Model.Analiza
{
    /// <summary>
    /// Wzór wskaźnika (wsd_Algorytm) skompilowany do klasy pochodnej AbstractAlgorytm; wzór to
    /// treść metody Oblicz. Błędy kompilacji trafiają do Bledy z numerami linii wzoru.
    /// </summary>
    public class Algorytm
    {
        private const int DlugoscPreambuly = 7;
        /// <summary>
        /// In this pattern, {0} is the generated class name, {1} is the base type's simple name and
        /// {2} is the formula. Doubled braces are literal braces. Braces inside a formula are not a
        /// problem because the formula is passed in as an argument.
        /// </summary>
        private const string Szablon = "using System;using Model.Analiza;\r\n" +
                                       "namespace Model.Analiza.Wzory\r\n" +
                                       "{{\r\n" +
                                       "public class {0}:{1}\r\n" +
                                       "{{\r\n" +
                                       "public override decimal Oblicz()\r\n" +
                                       "{{\r\n" +
                                       "{2}\r\n" +
                                       "}}\r\n" +
                                       "}}\r\n" +
                                       "}}\r\n";

        /// <summary>
        /// The dictionary is shared by all callers and protected by locking on itself. Entries are
        /// never removed, so each distinct formula keeps its compiled type until the process ends.
        /// </summary>
        private static readonly Dictionary<string, Type> _skompilowane = new Dictionary<string, Type>();

        private readonly ListaBledow _bledy = new ListaBledow();

        public Algorytm(Guid wsd_ID)
        {
            DataRow wskaznik = new DBWrapper.Analiza.DBWskaznik().getWskaznik(wsd_ID);
            ID = wsd_ID;
            if (wskaznik != null)
            {
                // If ConstID is DBNull or not a Guid, it becomes Guid.Empty instead of throwing.
                ConstID = wskaznik[DBWrapper.NameFactory.ma_WskaznikDefinicja.ConstID] as Guid? ?? Guid.Empty;
                Kod = wskaznik[DBWrapper.NameFactory.ma_WskaznikDefinicja.Algorytm].ToString();
            }
            else
                Kod = string.Empty;
        }

        public Algorytm(Guid id, Guid constID, Guid grupa, string kod, int rokOd, int kwartalOd, int rokDo, int kwartalDo)
        {
            ID = id;
            ConstID = constID;
            Grupa = grupa;
            Kod = kod ?? string.Empty;
            RokOd = rokOd;
            KwartalOd = kwartalOd;
            RokDo = rokDo;
            KwartalDo = kwartalDo;
        }

        public Guid ID { get; private set; }
        public Guid ConstID { get; private set; }
        public Guid Grupa { get; private set; }
        public string Kod { get; private set; }
        public int RokOd { get; private set; }
        public int KwartalOd { get; private set; }
        public int RokDo { get; private set; }
        public int KwartalDo { get; private set; }

        public ListaBledow Bledy
        {
            get { return _bledy; }
        }

        /// <summary>
        /// Nowy obiekt skompilowanego wzoru albo null (błędy w Bledy).
        /// </summary>
        public AbstractAlgorytm Kompiluj()
        {
            return (AbstractAlgorytm)Kompiluj(Kod, typeof(AbstractAlgorytm), _bledy);
        }

        /// <summary>
        /// Kompiluje wzór jako treść Oblicz klasy pochodnej typBazowy; ten sam wzór kompiluje się
        /// raz na proces.
        /// </summary>
        internal static object Kompiluj(string kod, Type typBazowy, ListaBledow bledy)
        {
            // The list is cleared first so it reflects only this call. After a cache hit it stays
            // empty.
            bledy.Clear();
            // The key combines the base type and the exact formula text. The same formula used
            // with two base types gives two types, and formulas that differ only in whitespace are
            // compiled separately.
            string klucz = typBazowy.FullName + "\n" + kod;
            Type typ;
            lock (_skompilowane)
            {
                if (!_skompilowane.TryGetValue(klucz, out typ))
                {
                    string nazwa = "Wzor" + Guid.NewGuid().ToString("N");
                    CompilerParameters cp = new CompilerParameters();
                    cp.ReferencedAssemblies.Add("System.dll");
                    cp.ReferencedAssemblies.Add(typeof(Algorytm).Assembly.Location);
                    cp.GenerateInMemory = true;
                    CompilerResults cr = new CSharpCodeProvider().CompileAssemblyFromSource(cp,
                        string.Format(Szablon, nazwa, typBazowy.Name, kod));
                    // When there are errors, nothing is cached, so a faulty formula is compiled
                    // again on every call. Warnings are ignored.
                    if (cr.Errors.HasErrors)
                    {
                        foreach (CompilerError err in cr.Errors)
                            if (!err.IsWarning)
                                bledy.Add(new Blad(err.Line - DlugoscPreambuly, err.ErrorText, RodzajBledu.BladKompilacji, string.Empty));
                        return null;
                    }
                    typ = cr.CompiledAssembly.GetType("Model.Analiza.Wzory." + nazwa);
                    _skompilowane[klucz] = typ;
                }
            }
            // A new instance is returned even on a cache hit, so period and unit values set on one
            // instance do not affect another.
            return Activator.CreateInstance(typ);
        }
    }

    /// <summary>
    /// Klasa bazowa skompilowanego wzoru wskaźnika: liczy wartość dla jednostki w roku i kwartale;
    /// wzór może sięgać po wartości innych wskaźników (Wskaznik("KOD")).
    /// </summary>
    public abstract class AbstractAlgorytm
    {
        /// <summary>
        /// Tracks how deeply Wskaznik calls are nested. A nested instance gets its caller's level
        /// plus one.
        /// </summary>
        private int _glebokosc;

        public int Rok { get; set; }
        public int Kwartal { get; set; }
        public Guid JstID { get; set; }
        public Guid JstConstID { get; set; }

        public abstract decimal Oblicz();

        /// <summary>
        /// Wartość wskaźnika o podanym kodzie dla tej samej jednostki i okresu (wersja wskaźnika
        /// obowiązująca w tym kwartale).
        /// </summary>
        protected decimal Wskaznik(string kod)
        {
            DBWrapper.Analiza.DBWskaznik db = new DBWrapper.Analiza.DBWskaznik();
            Guid constID = db.getConstId(kod);
            if (constID == Guid.Empty)
                throw new InvalidOperationException("Nie ma wskaźnika o kodzie " + kod + ".");
            // The top instance has depth 0, and the instance at depth 21 throws here. That allows
            // at most 22 Oblicz calls in one chain. Any chain that deep is reported as
            // self-reference, even if it is not circular.
            if (_glebokosc > 20)
                throw new InvalidOperationException("Wskaźnik " + kod + " odwołuje się sam do siebie.");

            // Each period is packed into one integer so ranges can be compared directly. For
            // example, quarter 4 of year N gives 4N+4 and quarter 1 of year N+1 gives 4N+5, so the
            // two stay next to each other.
            int okres = Rok * 4 + Kwartal;
            foreach (DataRow wersja in db.getWskazniki(constID).Rows)
            {
                int od = Convert.ToInt32(wersja[DBWrapper.NameFactory.ma_WskaznikDefinicja.RokOd]) * 4
                    + Convert.ToInt32(wersja[DBWrapper.NameFactory.ma_WskaznikDefinicja.KwartalOd]);
                object rokDo = wersja[DBWrapper.NameFactory.ma_WskaznikDefinicja.RokDo];
                object kwartalDo = wersja[DBWrapper.NameFactory.ma_WskaznikDefinicja.KwartalDo];
                bool otwarta = rokDo == DBNull.Value || kwartalDo == DBNull.Value;
                // Both bounds are inclusive, and a missing end year or end quarter leaves the
                // range open. The first row that covers the period is used, so overlapping
                // versions are settled by row order.
                if (okres < od || (!otwarta && okres > Convert.ToInt32(rokDo) * 4 + Convert.ToInt32(kwartalDo)))
                    continue;

                // Errors from this nested compile are thrown away. Only a general message naming
                // the code is raised.
                ListaBledow bledy = new ListaBledow();
                AbstractAlgorytm algorytm = (AbstractAlgorytm)Algorytm.Kompiluj(
                    wersja[DBWrapper.NameFactory.ma_WskaznikDefinicja.Algorytm].ToString(), typeof(AbstractAlgorytm), bledy);
                if (algorytm == null)
                    throw new InvalidOperationException("Wzór wskaźnika " + kod + " zawiera błędy.");
                algorytm.Rok = Rok;
                algorytm.Kwartal = Kwartal;
                algorytm.JstID = JstID;
                algorytm.JstConstID = JstConstID;
                algorytm._glebokosc = _glebokosc + 1;
                return algorytm.Oblicz();
            }
            // This is reached when no version covers the period, including when the indicator has
            // no rows at all.
            throw new InvalidOperationException("Wskaźnik " + kod + " nie obowiązuje w " + Kwartal + " kwartale " + Rok + " r.");
        }
    }

    /// <summary>
    /// Błąd wzoru: linia we wzorze (0, gdy nie dotyczy linii), komunikat, rodzaj i jednostka,
    /// przy której wystąpił.
    /// </summary>
    public class Blad
    {
        public Blad(int numerLinii, string komunikat, RodzajBledu rodzajBledu, string jednostka)
        {
            NumerLinii = numerLinii;
            Komunikat = komunikat;
            RodzajBledu = rodzajBledu;
            Jednostka = jednostka;
        }

        public int NumerLinii { get; set; }
        public string Komunikat { get; set; }
        public RodzajBledu RodzajBledu { get; set; }
        public string Jednostka { get; set; }
    }

    /// <summary>
    /// A plain list of Blad with no extra members. Kompiluj clears it and then fills it.
    /// </summary>
    public class ListaBledow : List<Blad>
    {
    }
}
