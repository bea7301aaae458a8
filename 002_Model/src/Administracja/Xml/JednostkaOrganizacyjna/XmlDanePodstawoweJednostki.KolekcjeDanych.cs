/*
 * Gives the unit's repeated XML values a foreach-friendly shape, with a collection class and an
 * enumerator class for most value kinds. A collection only remembers the owning
 * XmlDanePodstawoweJednostki node. Its GetEnumerator calls PodajEnumerator, which builds a new
 * enumerator bound to that same owner. The enumerator then walks the owner by index: MoveNext
 * compares a cursor with the owner's X_LiczbaWystapien count, and Aktualny fetches the item
 * through X_Podaj. The helpers keep no items of their own; the owner node is the only shared
 * state, read afresh on each MoveNext and each Aktualny read.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;

namespace Model.Administracja.Xml.JednostkaOrganizacyjna {
  public partial class XmlDanePodstawoweJednostki : Model.Common.Altova.Node {
    public partial class RegonEnumerator : System.Collections.IEnumerator {
      /// <summary>
      /// Advances the cursor before testing it. With a cursor starting at -1, as in the other
      /// enumerators here, the first call lands on 0. With Regon_LiczbaWystapien equal to 3, the
      /// calls return true for 0, 1 and 2, then false once the cursor reaches 3.
      /// </summary>
      public bool MoveNext() {
        _indeks++;
        return _indeks < _wlasciciel.Regon_LiczbaWystapien;
      }

      /// <summary>
      /// Not cached: each read asks the owner again through Regon_Podaj with the current cursor, so
      /// the result reflects the owner as it is at that moment.
      /// </summary>
      public Model.Common.Altova.SchemaString Aktualny {
        get {
          return _wlasciciel.Regon_Podaj(_indeks);
        }

      }

      /// <summary>
      /// The non-generic IEnumerator view. A foreach over a collection sees items typed as object,
      /// while code holding the concrete enumerator can read Aktualny with its schema type and
      /// needs no cast.
      /// </summary>
      public object Current {
        get {
          return Aktualny;
        }
      }
    }

    /// <summary>
    /// Enumerable wrapper over the owner's NIP values. It holds only the owner reference, so it can
    /// be enumerated many times and each enumeration starts from the beginning.
    /// </summary>
    public class NIPCollection : System.Collections.IEnumerable {
      /// <summary>
      /// Write-only, so the owner cannot be read back through this property. It must be set before
      /// enumerating: a null owner is handed on to the enumerator, and its first MoveNext would
      /// throw NullReferenceException.
      /// </summary>
      public XmlDanePodstawoweJednostki Wlasciciel {
        set {
          _wlasciciel = value;
        }
      }

      /// <summary>
      /// Typed entry point that returns the concrete enumerator, so callers get Aktualny as
      /// SchemaString instead of object.
      /// </summary>
      public XmlDanePodstawoweJednostki.NIPEnumerator PodajEnumerator() {
        return new XmlDanePodstawoweJednostki.NIPEnumerator(_wlasciciel);
      }

      /// <summary>
      /// Satisfies IEnumerable for foreach by delegating to PodajEnumerator, so both paths produce
      /// the same kind of enumerator over the same owner.
      /// </summary>
      public System.Collections.IEnumerator GetEnumerator() {
        return PodajEnumerator();
      }

      private XmlDanePodstawoweJednostki _wlasciciel;
    }

    public class NIPEnumerator : System.Collections.IEnumerator {
      /// <summary>
      /// The cursor starts one before the first item. This matches the IEnumerator rule that
      /// Current has no meaning until MoveNext has returned true.
      /// </summary>
      public NIPEnumerator(XmlDanePodstawoweJednostki wlasciciel) {
        _wlasciciel = wlasciciel;
        _indeks = -1;
      }

      /// <summary>
      /// Puts the cursor back before the start; the next MoveNext yields index 0 again.
      /// </summary>
      public void Reset() {
        _indeks = -1;
      }

      /// <summary>
      /// The count is read on every call, so items added to or removed from the owner during
      /// iteration move the end point. Calls after the end keep incrementing the cursor and keep
      /// returning false.
      /// </summary>
      public bool MoveNext() {
        _indeks++;
        return _indeks < _wlasciciel.NIP_LiczbaWystapien;
      }

      /// <summary>
      /// Read before the first MoveNext, this passes -1 to NIP_Podaj; read after the end, it passes
      /// an index at or beyond the count. How those indices behave is decided by NIP_Podaj.
      /// </summary>
      public Model.Common.Altova.SchemaString Aktualny {
        get {
          return _wlasciciel.NIP_Podaj(_indeks);
        }

      }

      public object Current {
        get {
          return Aktualny;
        }
      }

      /// <summary>
      /// Position among the owner's NIP occurrences; -1 means before the first one.
      /// </summary>
      private int _indeks;
      private XmlDanePodstawoweJednostki _wlasciciel;
    }

    /// <summary>
    /// Same shape as NIPCollection, but over Wersja occurrences, whose items are SchemaInt rather
    /// than SchemaString.
    /// </summary>
    public class WersjaCollection : System.Collections.IEnumerable {
      public XmlDanePodstawoweJednostki Wlasciciel {
        set {
          _wlasciciel = value;
        }
      }

      /// <summary>
      /// Each call builds a separate WersjaEnumerator. Two nested loops over one collection
      /// therefore keep separate cursors and do not disturb each other.
      /// </summary>
      public XmlDanePodstawoweJednostki.WersjaEnumerator PodajEnumerator() {
        return new XmlDanePodstawoweJednostki.WersjaEnumerator(_wlasciciel);
      }

      public System.Collections.IEnumerator GetEnumerator() {
        return PodajEnumerator();
      }

      private XmlDanePodstawoweJednostki _wlasciciel;
    }

    public class WersjaEnumerator : System.Collections.IEnumerator {
      /// <summary>
      /// Stores the owner without checking it for null; a null owner fails later, in MoveNext.
      /// </summary>
      public WersjaEnumerator(XmlDanePodstawoweJednostki wlasciciel) {
        _wlasciciel = wlasciciel;
        _indeks = -1;
      }

      public void Reset() {
        _indeks = -1;
      }

      /// <summary>
      /// True while the advanced cursor is below Wersja_LiczbaWystapien. With a count of 0, the
      /// first call returns false and a foreach body never runs.
      /// </summary>
      public bool MoveNext() {
        _indeks++;
        return _indeks < _wlasciciel.Wersja_LiczbaWystapien;
      }

      /// <summary>
      /// Integer-typed item fetched through Wersja_Podaj at the cursor.
      /// </summary>
      public Model.Common.Altova.SchemaInt Aktualny {
        get {
          return _wlasciciel.Wersja_Podaj(_indeks);
        }

      }

      public object Current {
        get {
          return Aktualny;
        }
      }

      private int _indeks;
      private XmlDanePodstawoweJednostki _wlasciciel;
    }

    /// <summary>
    /// Enumerable over the owner's DataOd occurrences; items come back as SchemaString.
    /// </summary>
    public class DataOdCollection : System.Collections.IEnumerable {
      public XmlDanePodstawoweJednostki Wlasciciel {
        set {
          _wlasciciel = value;
        }
      }

      public XmlDanePodstawoweJednostki.DataOdEnumerator PodajEnumerator() {
        return new XmlDanePodstawoweJednostki.DataOdEnumerator(_wlasciciel);
      }

      public System.Collections.IEnumerator GetEnumerator() {
        return PodajEnumerator();
      }

      private XmlDanePodstawoweJednostki _wlasciciel;
    }

    /// <summary>
    /// Cursor-based walker over DataOd values, bound to one owner for its lifetime.
    /// </summary>
    public class DataOdEnumerator : System.Collections.IEnumerator {
      public DataOdEnumerator(XmlDanePodstawoweJednostki wlasciciel) {
        _wlasciciel = wlasciciel;
        _indeks = -1;
      }

      public void Reset() {
        _indeks = -1;
      }

      /// <summary>
      /// With DataOd_LiczbaWystapien equal to 1, the first call moves the cursor to 0 and returns
      /// true. The second moves it to 1 and returns false.
      /// </summary>
      public bool MoveNext() {
        _indeks++;
        return _indeks < _wlasciciel.DataOd_LiczbaWystapien;
      }

      /// <summary>
      /// Fetches the DataOd entry at the cursor; repeated reads without MoveNext ask the owner
      /// again for the same index.
      /// </summary>
      public Model.Common.Altova.SchemaString Aktualny {
        get {
          return _wlasciciel.DataOd_Podaj(_indeks);
        }

      }

      public object Current {
        get {
          return Aktualny;
        }
      }

      private int _indeks;
      private XmlDanePodstawoweJednostki _wlasciciel;
    }

    /// <summary>
    /// Owner-only wrapper for DataDo occurrences, built the same way as the DataOd collection.
    /// </summary>
    public class DataDoCollection : System.Collections.IEnumerable {
      public XmlDanePodstawoweJednostki Wlasciciel {
        set {
          _wlasciciel = value;
        }
      }

      public XmlDanePodstawoweJednostki.DataDoEnumerator PodajEnumerator() {
        return new XmlDanePodstawoweJednostki.DataDoEnumerator(_wlasciciel);
      }

      public System.Collections.IEnumerator GetEnumerator() {
        return PodajEnumerator();
      }

      private XmlDanePodstawoweJednostki _wlasciciel;
    }

    public class DataDoEnumerator : System.Collections.IEnumerator {
      public DataDoEnumerator(XmlDanePodstawoweJednostki wlasciciel) {
        _wlasciciel = wlasciciel;
        _indeks = -1;
      }

      /// <summary>
      /// After Reset the same enumerator can be reused, so no new PodajEnumerator call is needed.
      /// </summary>
      public void Reset() {
        _indeks = -1;
      }

      /// <summary>
      /// Bounded by DataDo_LiczbaWystapien alone, so the DataDo and DataOd sequences are walked
      /// independently and may have different lengths.
      /// </summary>
      public bool MoveNext() {
        _indeks++;
        return _indeks < _wlasciciel.DataDo_LiczbaWystapien;
      }

      public Model.Common.Altova.SchemaString Aktualny {
        get {
          return _wlasciciel.DataDo_Podaj(_indeks);
        }

      }

      public object Current {
        get {
          return Aktualny;
        }
      }

      private int _indeks;
      private XmlDanePodstawoweJednostki _wlasciciel;
    }

    /// <summary>
    /// Enumerable over Atrybut values. These are the only SchemaLong items among these collections.
    /// </summary>
    public class AtrybutCollection : System.Collections.IEnumerable {
      public XmlDanePodstawoweJednostki Wlasciciel {
        set {
          _wlasciciel = value;
        }
      }

      public XmlDanePodstawoweJednostki.AtrybutEnumerator PodajEnumerator() {
        return new XmlDanePodstawoweJednostki.AtrybutEnumerator(_wlasciciel);
      }

      public System.Collections.IEnumerator GetEnumerator() {
        return PodajEnumerator();
      }

      private XmlDanePodstawoweJednostki _wlasciciel;
    }

    public class AtrybutEnumerator : System.Collections.IEnumerator {
      public AtrybutEnumerator(XmlDanePodstawoweJednostki wlasciciel) {
        _wlasciciel = wlasciciel;
        _indeks = -1;
      }

      public void Reset() {
        _indeks = -1;
      }

      /// <summary>
      /// Ends when the cursor reaches Atrybut_LiczbaWystapien; a count of 2 gives exactly two true
      /// results.
      /// </summary>
      public bool MoveNext() {
        _indeks++;
        return _indeks < _wlasciciel.Atrybut_LiczbaWystapien;
      }

      /// <summary>
      /// Returns the owner's Atrybut entry at the cursor as SchemaLong.
      /// </summary>
      public Model.Common.Altova.SchemaLong Aktualny {
        get {
          return _wlasciciel.Atrybut_Podaj(_indeks);
        }

      }

      public object Current {
        get {
          return Aktualny;
        }
      }

      private int _indeks;
      private XmlDanePodstawoweJednostki _wlasciciel;
    }

    /// <summary>
    /// Wrapper over AdresNazwa occurrences, yielding SchemaString items.
    /// </summary>
    public class AdresNazwaCollection : System.Collections.IEnumerable {
      public XmlDanePodstawoweJednostki Wlasciciel {
        set {
          _wlasciciel = value;
        }
      }

      public XmlDanePodstawoweJednostki.AdresNazwaEnumerator PodajEnumerator() {
        return new XmlDanePodstawoweJednostki.AdresNazwaEnumerator(_wlasciciel);
      }

      public System.Collections.IEnumerator GetEnumerator() {
        return PodajEnumerator();
      }

      private XmlDanePodstawoweJednostki _wlasciciel;
    }

    /// <summary>
    /// Enumerator for AdresNazwa; it keeps the owner and a cursor and nothing else.
    /// </summary>
    public class AdresNazwaEnumerator : System.Collections.IEnumerator {
      public AdresNazwaEnumerator(XmlDanePodstawoweJednostki wlasciciel) {
        _wlasciciel = wlasciciel;
        _indeks = -1;
      }

      public void Reset() {
        _indeks = -1;
      }

      /// <summary>
      /// Checks the cursor against AdresNazwa_LiczbaWystapien after advancing it.
      /// </summary>
      public bool MoveNext() {
        _indeks++;
        return _indeks < _wlasciciel.AdresNazwa_LiczbaWystapien;
      }

      /// <summary>
      /// Reads AdresNazwa at the cursor through AdresNazwa_Podaj.
      /// </summary>
      public Model.Common.Altova.SchemaString Aktualny {
        get {
          return _wlasciciel.AdresNazwa_Podaj(_indeks);
        }

      }

      public object Current {
        get {
          return Aktualny;
        }
      }

      private int _indeks;
      private XmlDanePodstawoweJednostki _wlasciciel;
    }

    /// <summary>
    /// Wrapper over AdresMiejscowosc occurrences; the owner must be assigned first.
    /// </summary>
    public class AdresMiejscowoscCollection : System.Collections.IEnumerable {
      public XmlDanePodstawoweJednostki Wlasciciel {
        set {
          _wlasciciel = value;
        }
      }

      public XmlDanePodstawoweJednostki.AdresMiejscowoscEnumerator PodajEnumerator() {
        return new XmlDanePodstawoweJednostki.AdresMiejscowoscEnumerator(_wlasciciel);
      }

      public System.Collections.IEnumerator GetEnumerator() {
        return PodajEnumerator();
      }

      private XmlDanePodstawoweJednostki _wlasciciel;
    }

    public class AdresMiejscowoscEnumerator : System.Collections.IEnumerator {
      public AdresMiejscowoscEnumerator(XmlDanePodstawoweJednostki wlasciciel) {
        _wlasciciel = wlasciciel;
        _indeks = -1;
      }

      public void Reset() {
        _indeks = -1;
      }

      /// <summary>
      /// The bound comes from AdresMiejscowosc_LiczbaWystapien, read fresh on every call.
      /// </summary>
      public bool MoveNext() {
        _indeks++;
        return _indeks < _wlasciciel.AdresMiejscowosc_LiczbaWystapien;
      }

      /// <summary>
      /// Reads AdresMiejscowosc at the cursor through AdresMiejscowosc_Podaj.
      /// </summary>
      public Model.Common.Altova.SchemaString Aktualny {
        get {
          return _wlasciciel.AdresMiejscowosc_Podaj(_indeks);
        }

      }

      public object Current {
        get {
          return Aktualny;
        }
      }

      private int _indeks;
      private XmlDanePodstawoweJednostki _wlasciciel;
    }

    /// <summary>
    /// Wrapper over AdresKodPocztowy occurrences, yielding SchemaString items.
    /// </summary>
    public class AdresKodPocztowyCollection : System.Collections.IEnumerable {
      public XmlDanePodstawoweJednostki Wlasciciel {
        set {
          _wlasciciel = value;
        }
      }

      public XmlDanePodstawoweJednostki.AdresKodPocztowyEnumerator PodajEnumerator() {
        return new XmlDanePodstawoweJednostki.AdresKodPocztowyEnumerator(_wlasciciel);
      }

      public System.Collections.IEnumerator GetEnumerator() {
        return PodajEnumerator();
      }

      private XmlDanePodstawoweJednostki _wlasciciel;
    }

    public class AdresKodPocztowyEnumerator : System.Collections.IEnumerator {
      public AdresKodPocztowyEnumerator(XmlDanePodstawoweJednostki wlasciciel) {
        _wlasciciel = wlasciciel;
        _indeks = -1;
      }

      public void Reset() {
        _indeks = -1;
      }

      /// <summary>
      /// True while the cursor is below AdresKodPocztowy_LiczbaWystapien.
      /// </summary>
      public bool MoveNext() {
        _indeks++;
        return _indeks < _wlasciciel.AdresKodPocztowy_LiczbaWystapien;
      }

      /// <summary>
      /// Live read of AdresKodPocztowy at the cursor.
      /// </summary>
      public Model.Common.Altova.SchemaString Aktualny {
        get {
          return _wlasciciel.AdresKodPocztowy_Podaj(_indeks);
        }

      }

      public object Current {
        get {
          return Aktualny;
        }
      }

      private int _indeks;
      private XmlDanePodstawoweJednostki _wlasciciel;
    }

    /// <summary>
    /// Wrapper over AdresUlica occurrences.
    /// </summary>
    public class AdresUlicaCollection : System.Collections.IEnumerable {
      public XmlDanePodstawoweJednostki Wlasciciel {
        set {
          _wlasciciel = value;
        }
      }

      public XmlDanePodstawoweJednostki.AdresUlicaEnumerator PodajEnumerator() {
        return new XmlDanePodstawoweJednostki.AdresUlicaEnumerator(_wlasciciel);
      }

      public System.Collections.IEnumerator GetEnumerator() {
        return PodajEnumerator();
      }

      private XmlDanePodstawoweJednostki _wlasciciel;
    }

    public class AdresUlicaEnumerator : System.Collections.IEnumerator {
      public AdresUlicaEnumerator(XmlDanePodstawoweJednostki wlasciciel) {
        _wlasciciel = wlasciciel;
        _indeks = -1;
      }

      public void Reset() {
        _indeks = -1;
      }

      /// <summary>
      /// Walks AdresUlica indices 0 through AdresUlica_LiczbaWystapien minus 1.
      /// </summary>
      public bool MoveNext() {
        _indeks++;
        return _indeks < _wlasciciel.AdresUlica_LiczbaWystapien;
      }

      /// <summary>
      /// Reads AdresUlica at the cursor through AdresUlica_Podaj.
      /// </summary>
      public Model.Common.Altova.SchemaString Aktualny {
        get {
          return _wlasciciel.AdresUlica_Podaj(_indeks);
        }

      }

      public object Current {
        get {
          return Aktualny;
        }
      }

      private int _indeks;
      private XmlDanePodstawoweJednostki _wlasciciel;
    }

    /// <summary>
    /// Wrapper over AdresTelefon occurrences, yielding SchemaString items.
    /// </summary>
    public class AdresTelefonCollection : System.Collections.IEnumerable {
      public XmlDanePodstawoweJednostki Wlasciciel {
        set {
          _wlasciciel = value;
        }
      }

      public XmlDanePodstawoweJednostki.AdresTelefonEnumerator PodajEnumerator() {
        return new XmlDanePodstawoweJednostki.AdresTelefonEnumerator(_wlasciciel);
      }

      public System.Collections.IEnumerator GetEnumerator() {
        return PodajEnumerator();
      }

      private XmlDanePodstawoweJednostki _wlasciciel;
    }

    public class AdresTelefonEnumerator : System.Collections.IEnumerator {
      public AdresTelefonEnumerator(XmlDanePodstawoweJednostki wlasciciel) {
        _wlasciciel = wlasciciel;
        _indeks = -1;
      }

      public void Reset() {
        _indeks = -1;
      }

      /// <summary>
      /// Bounded by AdresTelefon_LiczbaWystapien, which is read on each call.
      /// </summary>
      public bool MoveNext() {
        _indeks++;
        return _indeks < _wlasciciel.AdresTelefon_LiczbaWystapien;
      }

      /// <summary>
      /// Live read of AdresTelefon at the cursor.
      /// </summary>
      public Model.Common.Altova.SchemaString Aktualny {
        get {
          return _wlasciciel.AdresTelefon_Podaj(_indeks);
        }

      }

      public object Current {
        get {
          return Aktualny;
        }
      }

      private int _indeks;
      private XmlDanePodstawoweJednostki _wlasciciel;
    }

    /// <summary>
    /// Wrapper over AdresFax occurrences.
    /// </summary>
    public class AdresFaxCollection : System.Collections.IEnumerable {
      public XmlDanePodstawoweJednostki Wlasciciel {
        set {
          _wlasciciel = value;
        }
      }

      public XmlDanePodstawoweJednostki.AdresFaxEnumerator PodajEnumerator() {
        return new XmlDanePodstawoweJednostki.AdresFaxEnumerator(_wlasciciel);
      }

      public System.Collections.IEnumerator GetEnumerator() {
        return PodajEnumerator();
      }

      private XmlDanePodstawoweJednostki _wlasciciel;
    }

    public class AdresFaxEnumerator : System.Collections.IEnumerator {
      public AdresFaxEnumerator(XmlDanePodstawoweJednostki wlasciciel) {
        _wlasciciel = wlasciciel;
        _indeks = -1;
      }

      public void Reset() {
        _indeks = -1;
      }

      /// <summary>
      /// Ends once the cursor reaches AdresFax_LiczbaWystapien.
      /// </summary>
      public bool MoveNext() {
        _indeks++;
        return _indeks < _wlasciciel.AdresFax_LiczbaWystapien;
      }

      /// <summary>
      /// Reads AdresFax at the cursor through AdresFax_Podaj.
      /// </summary>
      public Model.Common.Altova.SchemaString Aktualny {
        get {
          return _wlasciciel.AdresFax_Podaj(_indeks);
        }

      }

      public object Current {
        get {
          return Aktualny;
        }
      }

      private int _indeks;
      private XmlDanePodstawoweJednostki _wlasciciel;
    }

    /// <summary>
    /// Wrapper over AdresEmail occurrences, yielding SchemaString items.
    /// </summary>
    public class AdresEmailCollection : System.Collections.IEnumerable {
      public XmlDanePodstawoweJednostki Wlasciciel {
        set {
          _wlasciciel = value;
        }
      }

      public XmlDanePodstawoweJednostki.AdresEmailEnumerator PodajEnumerator() {
        return new XmlDanePodstawoweJednostki.AdresEmailEnumerator(_wlasciciel);
      }

      public System.Collections.IEnumerator GetEnumerator() {
        return PodajEnumerator();
      }

      private XmlDanePodstawoweJednostki _wlasciciel;
    }

    public class AdresEmailEnumerator : System.Collections.IEnumerator {
      public AdresEmailEnumerator(XmlDanePodstawoweJednostki wlasciciel) {
        _wlasciciel = wlasciciel;
        _indeks = -1;
      }

      public void Reset() {
        _indeks = -1;
      }

      /// <summary>
      /// True while the cursor is below AdresEmail_LiczbaWystapien.
      /// </summary>
      public bool MoveNext() {
        _indeks++;
        return _indeks < _wlasciciel.AdresEmail_LiczbaWystapien;
      }

      /// <summary>
      /// Live read of AdresEmail at the cursor.
      /// </summary>
      public Model.Common.Altova.SchemaString Aktualny {
        get {
          return _wlasciciel.AdresEmail_Podaj(_indeks);
        }

      }

      public object Current {
        get {
          return Aktualny;
        }
      }

      private int _indeks;
      private XmlDanePodstawoweJednostki _wlasciciel;
    }

    /// <summary>
    /// Wrapper over OsobaKontaktowa occurrences. It is enumerated separately from the
    /// TelefonOsobyKontaktowej collection, and nothing here pairs their indices.
    /// </summary>
    public class OsobaKontaktowaCollection : System.Collections.IEnumerable {
      public XmlDanePodstawoweJednostki Wlasciciel {
        set {
          _wlasciciel = value;
        }
      }

      public XmlDanePodstawoweJednostki.OsobaKontaktowaEnumerator PodajEnumerator() {
        return new XmlDanePodstawoweJednostki.OsobaKontaktowaEnumerator(_wlasciciel);
      }

      public System.Collections.IEnumerator GetEnumerator() {
        return PodajEnumerator();
      }

      private XmlDanePodstawoweJednostki _wlasciciel;
    }

    public class OsobaKontaktowaEnumerator : System.Collections.IEnumerator {
      public OsobaKontaktowaEnumerator(XmlDanePodstawoweJednostki wlasciciel) {
        _wlasciciel = wlasciciel;
        _indeks = -1;
      }

      public void Reset() {
        _indeks = -1;
      }

      /// <summary>
      /// Bounded by OsobaKontaktowa_LiczbaWystapien only.
      /// </summary>
      public bool MoveNext() {
        _indeks++;
        return _indeks < _wlasciciel.OsobaKontaktowa_LiczbaWystapien;
      }

      /// <summary>
      /// Reads OsobaKontaktowa at the cursor through OsobaKontaktowa_Podaj.
      /// </summary>
      public Model.Common.Altova.SchemaString Aktualny {
        get {
          return _wlasciciel.OsobaKontaktowa_Podaj(_indeks);
        }

      }

      public object Current {
        get {
          return Aktualny;
        }
      }

      private int _indeks;
      private XmlDanePodstawoweJednostki _wlasciciel;
    }

    /// <summary>
    /// Wrapper over TelefonOsobyKontaktowej occurrences, yielding SchemaString items.
    /// </summary>
    public class TelefonOsobyKontaktowejCollection : System.Collections.IEnumerable {
      public XmlDanePodstawoweJednostki Wlasciciel {
        set {
          _wlasciciel = value;
        }
      }

      public XmlDanePodstawoweJednostki.TelefonOsobyKontaktowejEnumerator PodajEnumerator() {
        return new XmlDanePodstawoweJednostki.TelefonOsobyKontaktowejEnumerator(_wlasciciel);
      }

      public System.Collections.IEnumerator GetEnumerator() {
        return PodajEnumerator();
      }

      private XmlDanePodstawoweJednostki _wlasciciel;
    }

    public class TelefonOsobyKontaktowejEnumerator : System.Collections.IEnumerator {
      public TelefonOsobyKontaktowejEnumerator(XmlDanePodstawoweJednostki wlasciciel) {
        _wlasciciel = wlasciciel;
        _indeks = -1;
      }

      public void Reset() {
        _indeks = -1;
      }

      /// <summary>
      /// Uses TelefonOsobyKontaktowej_LiczbaWystapien as the end bound.
      /// </summary>
      public bool MoveNext() {
        _indeks++;
        return _indeks < _wlasciciel.TelefonOsobyKontaktowej_LiczbaWystapien;
      }

      /// <summary>
      /// Live read of TelefonOsobyKontaktowej at the cursor.
      /// </summary>
      public Model.Common.Altova.SchemaString Aktualny {
        get {
          return _wlasciciel.TelefonOsobyKontaktowej_Podaj(_indeks);
        }

      }

      public object Current {
        get {
          return Aktualny;
        }
      }

      private int _indeks;
      private XmlDanePodstawoweJednostki _wlasciciel;
    }

    /// <summary>
    /// Wrapper over PrzewodniczacyRady occurrences.
    /// </summary>
    public class PrzewodniczacyRadyCollection : System.Collections.IEnumerable {
      public XmlDanePodstawoweJednostki Wlasciciel {
        set {
          _wlasciciel = value;
        }
      }

      public XmlDanePodstawoweJednostki.PrzewodniczacyRadyEnumerator PodajEnumerator() {
        return new XmlDanePodstawoweJednostki.PrzewodniczacyRadyEnumerator(_wlasciciel);
      }

      public System.Collections.IEnumerator GetEnumerator() {
        return PodajEnumerator();
      }

      private XmlDanePodstawoweJednostki _wlasciciel;
    }

    public class PrzewodniczacyRadyEnumerator : System.Collections.IEnumerator {
      public PrzewodniczacyRadyEnumerator(XmlDanePodstawoweJednostki wlasciciel) {
        _wlasciciel = wlasciciel;
        _indeks = -1;
      }

      public void Reset() {
        _indeks = -1;
      }

      /// <summary>
      /// True while the cursor is below PrzewodniczacyRady_LiczbaWystapien.
      /// </summary>
      public bool MoveNext() {
        _indeks++;
        return _indeks < _wlasciciel.PrzewodniczacyRady_LiczbaWystapien;
      }

      /// <summary>
      /// Reads PrzewodniczacyRady at the cursor through PrzewodniczacyRady_Podaj.
      /// </summary>
      public Model.Common.Altova.SchemaString Aktualny {
        get {
          return _wlasciciel.PrzewodniczacyRady_Podaj(_indeks);
        }

      }

      public object Current {
        get {
          return Aktualny;
        }
      }

      private int _indeks;
      private XmlDanePodstawoweJednostki _wlasciciel;
    }

    /// <summary>
    /// Wrapper over PrzewodniczacyZarzadu occurrences, yielding SchemaString items.
    /// </summary>
    public class PrzewodniczacyZarzaduCollection : System.Collections.IEnumerable {
      public XmlDanePodstawoweJednostki Wlasciciel {
        set {
          _wlasciciel = value;
        }
      }

      public XmlDanePodstawoweJednostki.PrzewodniczacyZarzaduEnumerator PodajEnumerator() {
        return new XmlDanePodstawoweJednostki.PrzewodniczacyZarzaduEnumerator(_wlasciciel);
      }

      public System.Collections.IEnumerator GetEnumerator() {
        return PodajEnumerator();
      }

      private XmlDanePodstawoweJednostki _wlasciciel;
    }

    public class PrzewodniczacyZarzaduEnumerator : System.Collections.IEnumerator {
      public PrzewodniczacyZarzaduEnumerator(XmlDanePodstawoweJednostki wlasciciel) {
        _wlasciciel = wlasciciel;
        _indeks = -1;
      }

      public void Reset() {
        _indeks = -1;
      }

      /// <summary>
      /// Bounded by PrzewodniczacyZarzadu_LiczbaWystapien, which is read on each call.
      /// </summary>
      public bool MoveNext() {
        _indeks++;
        return _indeks < _wlasciciel.PrzewodniczacyZarzadu_LiczbaWystapien;
      }

      /// <summary>
      /// Live read of PrzewodniczacyZarzadu at the cursor.
      /// </summary>
      public Model.Common.Altova.SchemaString Aktualny {
        get {
          return _wlasciciel.PrzewodniczacyZarzadu_Podaj(_indeks);
        }

      }

      public object Current {
        get {
          return Aktualny;
        }
      }

      private int _indeks;
      private XmlDanePodstawoweJednostki _wlasciciel;
    }

    /// <summary>
    /// Wrapper over Skarbnik occurrences.
    /// </summary>
    public class SkarbnikCollection : System.Collections.IEnumerable {
      public XmlDanePodstawoweJednostki Wlasciciel {
        set {
          _wlasciciel = value;
        }
      }

      public XmlDanePodstawoweJednostki.SkarbnikEnumerator PodajEnumerator() {
        return new XmlDanePodstawoweJednostki.SkarbnikEnumerator(_wlasciciel);
      }

      public System.Collections.IEnumerator GetEnumerator() {
        return PodajEnumerator();
      }

      private XmlDanePodstawoweJednostki _wlasciciel;
    }

    public class SkarbnikEnumerator : System.Collections.IEnumerator {
      public SkarbnikEnumerator(XmlDanePodstawoweJednostki wlasciciel) {
        _wlasciciel = wlasciciel;
        _indeks = -1;
      }

      public void Reset() {
        _indeks = -1;
      }

      /// <summary>
      /// Ends once the cursor reaches Skarbnik_LiczbaWystapien.
      /// </summary>
      public bool MoveNext() {
        _indeks++;
        return _indeks < _wlasciciel.Skarbnik_LiczbaWystapien;
      }

      /// <summary>
      /// Reads Skarbnik at the cursor through Skarbnik_Podaj.
      /// </summary>
      public Model.Common.Altova.SchemaString Aktualny {
        get {
          return _wlasciciel.Skarbnik_Podaj(_indeks);
        }

      }

      public object Current {
        get {
          return Aktualny;
        }
      }

      private int _indeks;
      private XmlDanePodstawoweJednostki _wlasciciel;
    }

    /// <summary>
    /// Wrapper over Kierownik occurrences, yielding SchemaString items.
    /// </summary>
    public class KierownikCollection : System.Collections.IEnumerable {
      public XmlDanePodstawoweJednostki Wlasciciel {
        set {
          _wlasciciel = value;
        }
      }

      public XmlDanePodstawoweJednostki.KierownikEnumerator PodajEnumerator() {
        return new XmlDanePodstawoweJednostki.KierownikEnumerator(_wlasciciel);
      }

      public System.Collections.IEnumerator GetEnumerator() {
        return PodajEnumerator();
      }

      private XmlDanePodstawoweJednostki _wlasciciel;
    }

    public class KierownikEnumerator : System.Collections.IEnumerator {
      public KierownikEnumerator(XmlDanePodstawoweJednostki wlasciciel) {
        _wlasciciel = wlasciciel;
        _indeks = -1;
      }

      public void Reset() {
        _indeks = -1;
      }

      /// <summary>
      /// True while the cursor is below Kierownik_LiczbaWystapien.
      /// </summary>
      public bool MoveNext() {
        _indeks++;
        return _indeks < _wlasciciel.Kierownik_LiczbaWystapien;
      }

      /// <summary>
      /// Live read of Kierownik at the cursor.
      /// </summary>
      public Model.Common.Altova.SchemaString Aktualny {
        get {
          return _wlasciciel.Kierownik_Podaj(_indeks);
        }

      }

      public object Current {
        get {
          return Aktualny;
        }
      }

      private int _indeks;
      private XmlDanePodstawoweJednostki _wlasciciel;
    }

    /// <summary>
    /// Wrapper over StareID occurrences. Like Wersja, these items are SchemaInt.
    /// </summary>
    public class StareIDCollection : System.Collections.IEnumerable {
      public XmlDanePodstawoweJednostki Wlasciciel {
        set {
          _wlasciciel = value;
        }
      }

      public XmlDanePodstawoweJednostki.StareIDEnumerator PodajEnumerator() {
        return new XmlDanePodstawoweJednostki.StareIDEnumerator(_wlasciciel);
      }

      public System.Collections.IEnumerator GetEnumerator() {
        return PodajEnumerator();
      }

      private XmlDanePodstawoweJednostki _wlasciciel;
    }

    public class StareIDEnumerator : System.Collections.IEnumerator {
      public StareIDEnumerator(XmlDanePodstawoweJednostki wlasciciel) {
        _wlasciciel = wlasciciel;
        _indeks = -1;
      }

      public void Reset() {
        _indeks = -1;
      }

      /// <summary>
      /// Bounded by StareID_LiczbaWystapien.
      /// </summary>
      public bool MoveNext() {
        _indeks++;
        return _indeks < _wlasciciel.StareID_LiczbaWystapien;
      }

      /// <summary>
      /// Reads StareID at the cursor through StareID_Podaj, typed as SchemaInt.
      /// </summary>
      public Model.Common.Altova.SchemaInt Aktualny {
        get {
          return _wlasciciel.StareID_Podaj(_indeks);
        }

      }

      public object Current {
        get {
          return Aktualny;
        }
      }

      private int _indeks;
      private XmlDanePodstawoweJednostki _wlasciciel;
    }

    /// <summary>
    /// Wrapper over PoprzedniaWersjaID occurrences. Its items are XmlIdentyfikator nodes rather
    /// than simple schema values.
    /// </summary>
    public class PoprzedniaWersjaIDCollection : System.Collections.IEnumerable {
      public XmlDanePodstawoweJednostki Wlasciciel {
        set {
          _wlasciciel = value;
        }
      }

      public XmlDanePodstawoweJednostki.PoprzedniaWersjaIDEnumerator PodajEnumerator() {
        return new XmlDanePodstawoweJednostki.PoprzedniaWersjaIDEnumerator(_wlasciciel);
      }

      public System.Collections.IEnumerator GetEnumerator() {
        return PodajEnumerator();
      }

      private XmlDanePodstawoweJednostki _wlasciciel;
    }

    public class PoprzedniaWersjaIDEnumerator : System.Collections.IEnumerator {
      public PoprzedniaWersjaIDEnumerator(XmlDanePodstawoweJednostki wlasciciel) {
        _wlasciciel = wlasciciel;
        _indeks = -1;
      }

      public void Reset() {
        _indeks = -1;
      }

      /// <summary>
      /// True while the cursor is below PoprzedniaWersjaID_LiczbaWystapien.
      /// </summary>
      public bool MoveNext() {
        _indeks++;
        return _indeks < _wlasciciel.PoprzedniaWersjaID_LiczbaWystapien;
      }

      /// <summary>
      /// Returns the XmlIdentyfikator that PoprzedniaWersjaID_Podaj gives for the cursor; this
      /// enumerator keeps no copy of it.
      /// </summary>
      public XmlIdentyfikator Aktualny {
        get {
          return _wlasciciel.PoprzedniaWersjaID_Podaj(_indeks);
        }

      }

      /// <summary>
      /// Hands out the same XmlIdentyfikator as Aktualny, typed as object.
      /// </summary>
      public object Current {
        get {
          return Aktualny;
        }
      }

      private int _indeks;
      private XmlDanePodstawoweJednostki _wlasciciel;
    }

    /// <summary>
    /// Wrapper over DzialID occurrences, yielding XmlIdentyfikator items.
    /// </summary>
    public class DzialIDCollection : System.Collections.IEnumerable {
      public XmlDanePodstawoweJednostki Wlasciciel {
        set {
          _wlasciciel = value;
        }
      }

      public XmlDanePodstawoweJednostki.DzialIDEnumerator PodajEnumerator() {
        return new XmlDanePodstawoweJednostki.DzialIDEnumerator(_wlasciciel);
      }

      public System.Collections.IEnumerator GetEnumerator() {
        return PodajEnumerator();
      }

      private XmlDanePodstawoweJednostki _wlasciciel;
    }

    public class DzialIDEnumerator : System.Collections.IEnumerator {
      public DzialIDEnumerator(XmlDanePodstawoweJednostki wlasciciel) {
        _wlasciciel = wlasciciel;
        _indeks = -1;
      }

      public void Reset() {
        _indeks = -1;
      }

      /// <summary>
      /// Bounded by DzialID_LiczbaWystapien.
      /// </summary>
      public bool MoveNext() {
        _indeks++;
        return _indeks < _wlasciciel.DzialID_LiczbaWystapien;
      }

      /// <summary>
      /// Reads DzialID at the cursor through DzialID_Podaj.
      /// </summary>
      public XmlIdentyfikator Aktualny {
        get {
          return _wlasciciel.DzialID_Podaj(_indeks);
        }

      }

      public object Current {
        get {
          return Aktualny;
        }
      }

      private int _indeks;
      private XmlDanePodstawoweJednostki _wlasciciel;
    }

    /// <summary>
    /// Wrapper over RozdzialID occurrences, yielding XmlIdentyfikator items.
    /// </summary>
    public class RozdzialIDCollection : System.Collections.IEnumerable {
      public XmlDanePodstawoweJednostki Wlasciciel {
        set {
          _wlasciciel = value;
        }
      }

      public XmlDanePodstawoweJednostki.RozdzialIDEnumerator PodajEnumerator() {
        return new XmlDanePodstawoweJednostki.RozdzialIDEnumerator(_wlasciciel);
      }

      public System.Collections.IEnumerator GetEnumerator() {
        return PodajEnumerator();
      }

      private XmlDanePodstawoweJednostki _wlasciciel;
    }

    public class RozdzialIDEnumerator : System.Collections.IEnumerator {
      public RozdzialIDEnumerator(XmlDanePodstawoweJednostki wlasciciel) {
        _wlasciciel = wlasciciel;
        _indeks = -1;
      }

      public void Reset() {
        _indeks = -1;
      }

      /// <summary>
      /// Ends once the cursor reaches RozdzialID_LiczbaWystapien.
      /// </summary>
      public bool MoveNext() {
        _indeks++;
        return _indeks < _wlasciciel.RozdzialID_LiczbaWystapien;
      }

      /// <summary>
      /// Live read of RozdzialID at the cursor.
      /// </summary>
      public XmlIdentyfikator Aktualny {
        get {
          return _wlasciciel.RozdzialID_Podaj(_indeks);
        }

      }

      public object Current {
        get {
          return Aktualny;
        }
      }

      private int _indeks;
      private XmlDanePodstawoweJednostki _wlasciciel;
    }

    /// <summary>
    /// Wrapper over TypOdbiorcyID occurrences, yielding XmlIdentyfikator items.
    /// </summary>
    public class TypOdbiorcyIDCollection : System.Collections.IEnumerable {
      public XmlDanePodstawoweJednostki Wlasciciel {
        set {
          _wlasciciel = value;
        }
      }

      public XmlDanePodstawoweJednostki.TypOdbiorcyIDEnumerator PodajEnumerator() {
        return new XmlDanePodstawoweJednostki.TypOdbiorcyIDEnumerator(_wlasciciel);
      }

      public System.Collections.IEnumerator GetEnumerator() {
        return PodajEnumerator();
      }

      private XmlDanePodstawoweJednostki _wlasciciel;
    }

    public class TypOdbiorcyIDEnumerator : System.Collections.IEnumerator {
      public TypOdbiorcyIDEnumerator(XmlDanePodstawoweJednostki wlasciciel) {
        _wlasciciel = wlasciciel;
        _indeks = -1;
      }

      public void Reset() {
        _indeks = -1;
      }

      /// <summary>
      /// True while the cursor is below TypOdbiorcyID_LiczbaWystapien.
      /// </summary>
      public bool MoveNext() {
        _indeks++;
        return _indeks < _wlasciciel.TypOdbiorcyID_LiczbaWystapien;
      }

      /// <summary>
      /// Reads TypOdbiorcyID at the cursor through TypOdbiorcyID_Podaj.
      /// </summary>
      public XmlIdentyfikator Aktualny {
        get {
          return _wlasciciel.TypOdbiorcyID_Podaj(_indeks);
        }

      }

      public object Current {
        get {
          return Aktualny;
        }
      }

      private int _indeks;
      private XmlDanePodstawoweJednostki _wlasciciel;
    }

    public partial class JednostkaNadrzednaConstIDCollection : System.Collections.IEnumerable {
      /// <summary>
      /// Holds the owner for JednostkaNadrzednaConstID enumeration. As with the other collections,
      /// it must be assigned before enumerating.
      /// </summary>
      public XmlDanePodstawoweJednostki Wlasciciel {
        set {
          _wlasciciel = value;
        }
      }
      /// <summary>
      /// Owner reference; it stays null until Wlasciciel is assigned.
      /// </summary>
      private XmlDanePodstawoweJednostki _wlasciciel;
    }
  }
}
