/*
 * Keeps a registry that maps a display code to a generator type, and builds control-data rows into
 * a caller's DataTable. Create turns a code into a new instance through reflection. The caller
 * sets Data, Rok and Kwartal, then calls Generuj, which stores the table and the control-data id,
 * marks every existing row deleted and calls the subclass's PobierzDane. PobierzDane is expected
 * to build PK objects and pass each one to Dodaj, which loads it as a row. PK packs one row into a
 * 16-slot array in column order: its own new Guid, the control-data id, the unit and four
 * classification ids each followed by a looked-up code, three amounts and a legal-basis text.
 */
using System;
using System.Data;
using Velletec.Library.UserAccess;
using System.Collections;
using DBWrapper.Administracja;
using DBWrapper.Subteacze;
using Model.Common;
using Model.Administracja.JST;

namespace Model.Administracja
{
    public abstract class AbstractDaneKontrolneGenerator : AbstractDomainClass
    {
        #region Static

        /// <summary>
        /// Filled once by the static constructor; Create looks types up here by code, so a new
        /// generator needs an entry here and a public parameterless constructor.
        /// </summary>
        public static Hashtable Kody;
        #endregion

        #region Private

        /// <summary>
        /// These three are set only through the write-only properties below and are left for
        /// subclasses to read inside PobierzDane.
        /// </summary>
        protected object data;
        protected object rok;
        protected object kwartal;

        /// <summary>
        /// dataTable and dk_id are assigned only in Generuj, so Dodaj can run only after Generuj
        /// has started.
        /// </summary>
        private DataTable dataTable;
        private Guid dk_id;
        #endregion

        #region Static constructor
        static AbstractDaneKontrolneGenerator()
        {
            Kody = new Hashtable();
            Kody.Add("Test generator", typeof(TestGenerator));
            Kody.Add("Wykonanie - Subwencje(Gminy)", typeof(DaneKontrolneWykonanieSubwencjeGminy));
        }
        #endregion

        #region Properties

        public object Data
        {
            set
            {
                this.data = value;
            }
        }

        public object Rok
        {
            set
            {
                this.rok = value;
            }
        }

        public object Kwartal
        {
            set
            {
                this.kwartal = value;
            }
        }
        #endregion

        #region Constructor

        protected AbstractDaneKontrolneGenerator()
        {
        }
        #endregion

        #region Methods

        public void Generuj(DataTable dataTable, Guid dk_id)
        {
            this.dataTable = dataTable;
            this.dk_id = dk_id;

            // Going backwards keeps indexes valid, because Delete on a row in the Added state
            // removes it from Rows at once, while other rows stay in the collection marked
            // Deleted.
            for (int i = dataTable.Rows.Count - 1; i >= 0; i--)
                dataTable.Rows[i].Delete();
            // Runs after the table has been cleared, so the subclass's rows replace the old ones
            // instead of adding to them.
            this.PobierzDane();
        }

        protected void Dodaj(PK pk)
        {
            // With acceptChanges false, a loaded row keeps a pending state, so the table still
            // reports it as a change to be saved.
            dataTable.LoadDataRow(pk.ToArray(dk_id), false);
        }

        public static AbstractDaneKontrolneGenerator Create(string kod)
        {
            try
            {
                // For an unknown code the Hashtable gives null and CreateInstance throws; that
                // failure and any bad cast or constructor failure are caught, so the caller gets
                // null.
                return (AbstractDaneKontrolneGenerator)Activator.CreateInstance((Type)AbstractDaneKontrolneGenerator.Kody[kod]);
            }
            catch (Exception)
            {
                return null;
            }
        }
        #endregion

        #region Abstract

        /// <summary>
        /// Subclasses read data, rok and kwartal here and call Dodaj once for each row they
        /// produce.
        /// </summary>
        public abstract void PobierzDane();
        #endregion
    }

    public class PK
    {
        /// <summary>
        /// Slot layout: 0 row id, 1 control-data id, 2-3 unit id and ConstID, 4-11 id and symbol
        /// for section, chapter, paragraph and financing, 12-14 plan, execution, refund, 15 legal
        /// basis; slots never set stay null.
        /// </summary>
        private object[] itemArray;

        public Guid ID
        {
            get { return (Guid)itemArray[0]; }
        }

        public Guid Jednostka
        {
            set
            {
                itemArray[2] = value;
                // Each assignment builds a Jednostka from the id so that its ConstID can go into
                // the next slot.
                itemArray[3] = new Jednostka(value).ConstID;
            }
        }

        public Guid Dzial
        {
            set
            {
                itemArray[4] = value;
                // Each classification setter stores the id and then the symbol that the
                // Klasyfikacja singleton returns for it.
                itemArray[5] = Klasyfikacja.GetInstance().PodajSymbolDzialu(value);
            }
        }

        public Guid Rozdzial
        {
            set
            {
                itemArray[6] = value;
                itemArray[7] = Klasyfikacja.GetInstance().PodajSymbolRozdzialu(value);
            }
        }

        public Guid Paragraf
        {
            set
            {
                itemArray[8] = value;
                itemArray[9] = Klasyfikacja.GetInstance().PodajSymbolParagrafu(value);
            }
        }

        public Guid Finansowanie
        {
            set
            {
                itemArray[10] = value;
                itemArray[11] = Klasyfikacja.GetInstance().PodajSymbolFinansowania(value);
            }
        }

        public decimal Plan
        {
            set
            {
                itemArray[12] = value;
            }
        }

        public decimal Wykonanie
        {
            set
            {
                itemArray[13] = value;
            }
        }

        public decimal Zwrot
        {
            set
            {
                itemArray[14] = value;
            }
        }

        public string PodstawaPrawna
        {
            set
            {
                itemArray[15] = value;
            }
        }

        public PK()
        {
            itemArray = new object[16];
            // Every PK gets a fresh Guid, so two PKs built from the same values still become
            // separate rows.
            itemArray[0] = Guid.NewGuid();
        }

        public PK(Guid jednostka)
            : this()
        {
            this.Jednostka = jednostka;
        }

        /// <summary>
        /// The constructors chain, each adding a group of fields to the previous one; with the
        /// shorter overloads the later slots stay null.
        /// </summary>
        public PK(Guid jednostka, Guid dzial, Guid rozdzial, Guid paragraf, Guid finansowanie)
            : this(jednostka)
        {
            this.Dzial = dzial;
            this.Rozdzial = rozdzial;
            this.Paragraf = paragraf;
            this.Finansowanie = finansowanie;
        }

        public PK(Guid jednostka, Guid dzial, Guid rozdzial, Guid paragraf, Guid finansowanie, decimal plan, decimal wykonanie, decimal zwrot)
            : this(jednostka, dzial, rozdzial, paragraf, finansowanie)
        {
            this.Plan = plan;
            this.Wykonanie = wykonanie;
            this.Zwrot = zwrot;
        }

        public PK(Guid jednostka, Guid dzial, Guid rozdzial, Guid paragraf, Guid finansowanie, decimal plan, decimal wykonanie, decimal zwrot, string podstawaPrawna)
            : this(jednostka, dzial, rozdzial, paragraf, finansowanie, plan, wykonanie, zwrot)
        {
            this.PodstawaPrawna = podstawaPrawna;
        }

        public object[] ToArray(Guid dk_id)
        {
            // The id is written into the PK's own array, and that same array is returned, not a
            // copy.
            itemArray[1] = dk_id;
            return itemArray;
        }
    }
}
