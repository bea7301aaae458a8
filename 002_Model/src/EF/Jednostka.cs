/*
 * Describes one Jednostka row: identity and version keys, names and codes, address and contact
 * strings, officer names, bank account fields, status flags and optional links to PozycjaSlownika
 * entries, a Dzial and a Rozdzial. Collections hold the related Sprawozdanie,
 * UkladDokumentowPlanistycznych, Zadanie and Przedsiewziecie rows, several of them as pairs of the
 * same type that describe separate relationships. The constructor creates all seven collections
 * empty, so a new instance can be enumerated or added to without null checks. Every other member
 * is a plain auto-property with no validation of its own.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.Serialization;

namespace Model.EF
{
    public class Jednostka
    {
        public Jednostka()
        {
            this.Sprawozdania = new HashSet<Sprawozdanie>();
            this.SprawozdaniaDysponentow = new HashSet<Sprawozdanie>();
            this.UkladDokumentowPlanistycznych = new HashSet<UkladDokumentowPlanistycznych>();
            this.uch_Zadanie = new HashSet<Zadanie>();
            this.uch_Zadanie1 = new HashSet<Zadanie>();
            this.uch_Przedsiewziecie = new HashSet<Przedsiewziecie>();
            this.uch_Przedsiewziecie1 = new HashSet<Przedsiewziecie>();
        }
        /// <summary>
        /// ID and ConstID are separate Guids. Both are non-nullable, so an instance not yet filled
        /// reads Guid.Empty for each.
        /// </summary>
        public System.Guid ID
        {
            get;
            set;
        }
        public System.Guid ConstID
        {
            get;
            set;
        }
        public string Nazwa
        {
            get;
            set;
        }
        /// <summary>
        /// WK, PK, GK, GT and PT are free strings with no format checks here, and either null or
        /// empty is possible.
        /// </summary>
        public string WK
        {
            get;
            set;
        }
        public string PK
        {
            get;
            set;
        }
        public string GK
        {
            get;
            set;
        }
        public string GT
        {
            get;
            set;
        }
        public string PT
        {
            get;
            set;
        }
        /// <summary>
        /// TypID and PodtypID are nullable, so a unit may lack either value. Typ and Podtyp
        /// navigation properties of type PozycjaSlownika appear further down.
        /// </summary>
        public System.Nullable<System.Guid> TypID
        {
            get;
            set;
        }
        public System.Nullable<System.Guid> PodtypID
        {
            get;
            set;
        }
        public string KodGUS
        {
            get;
            set;
        }
        public string KodMSWiA
        {
            get;
            set;
        }
        /// <summary>
        /// Regon and NIP are stored as strings, so leading zeros survive that a numeric type would
        /// drop.
        /// </summary>
        public string Regon
        {
            get;
            set;
        }
        public string NIP
        {
            get;
            set;
        }
        public int Wersja
        {
            get;
            set;
        }
        /// <summary>
        /// DataOd is required while DataDo is nullable, so a row may have a start date and no end
        /// date.
        /// </summary>
        public System.DateTime DataOd
        {
            get;
            set;
        }
        public System.Nullable<DateTime> DataDo
        {
            get;
            set;
        }
        /// <summary>
        /// Plain long, so an unset value is 0 rather than null.
        /// </summary>
        public long Atrybut
        {
            get;
            set;
        }
        public string AdrNazwa
        {
            get;
            set;
        }
        public string AdrMiejscowosc
        {
            get;
            set;
        }
        public string AdrKodPocztowy
        {
            get;
            set;
        }
        public string AdrUlica
        {
            get;
            set;
        }
        public string AdrTelefon
        {
            get;
            set;
        }
        public string AdrFax
        {
            get;
            set;
        }
        public string AdrEmail
        {
            get;
            set;
        }
        public string OsobaKontaktowa
        {
            get;
            set;
        }
        public string TelefonDoKontaktu
        {
            get;
            set;
        }
        public string PrzewRady
        {
            get;
            set;
        }
        public string PrzewZarzadu
        {
            get;
            set;
        }
        public string Skarbnik
        {
            get;
            set;
        }
        public string Kierownik
        {
            get;
            set;
        }
        public string NumerRachunku
        {
            get;
            set;
        }
        public Nullable<int> StareID
        {
            get;
            set;
        }
        public System.Nullable<System.Guid> PoprzedniaWersjaID
        {
            get;
            set;
        }
        public System.Nullable<System.Guid> DzialID
        {
            get;
            set;
        }
        public System.Nullable<System.Guid> RozdzialID
        {
            get;
            set;
        }
        public System.Nullable<System.Guid> TypOdbiorcyID
        {
            get;
            set;
        }
        public System.Nullable<System.Guid> JednostkaNadrzednaID
        {
            get;
            set;
        }
        public string Bank
        {
            get;
            set;
        }
        public string NazwaRachunku
        {
            get;
            set;
        }
        public string CzescBudzetowa
        {
            get;
            set;
        }
        public System.Nullable<System.Guid> OrganWykonawczyID
        {
            get;
            set;
        }
        /// <summary>
        /// Aktywna is a plain bool defaulting to false. PodlegaLikwidacji and APIRegon are nullable
        /// and can also be null, so readers must treat null as a third state.
        /// </summary>
        public bool Aktywna
        {
            get;
            set;
        }
        public System.Nullable<bool> PodlegaLikwidacji
        {
            get;
            set;
        }
        /// <summary>
        /// Nullable, so a unit can exist with no date set here whatever PodlegaLikwidacji holds;
        /// nothing in this class ties the two together.
        /// </summary>
        public System.Nullable<System.DateTime> DataLikwidacji
        {
            get;
            set;
        }
        public string AdrNazwaOdbiorca
        {
            get;
            set;
        }
        public string NazwaSkr
        {
            get;
            set;
        }
        public System.Nullable<bool> APIRegon
        {
            get;
            set;
        }
        /// <summary>
        /// Plain bool, default false, separate from Aktywna; the class does not keep the two flags
        /// consistent.
        /// </summary>
        public bool ZamknietaSystemowo
        {
            get;
            set;
        }
        public string RegonUrzedu
        {
            get;
            set;
        }
        /// <summary>
        /// Sprawozdania and SprawozdaniaDysponentow are both Sprawozdanie collections, so a report
        /// belongs in whichever one matches the relationship it takes part in.
        /// </summary>
        public virtual ICollection<Sprawozdanie> Sprawozdania
        {
            get;
            set;
        }
        public virtual ICollection<Sprawozdanie> SprawozdaniaDysponentow
        {
            get;
            set;
        }
        /// <summary>
        /// Four navigation properties share the PozycjaSlownika type, so they are told apart only
        /// by their property names.
        /// </summary>
        public virtual PozycjaSlownika Typ
        {
            get;
            set;
        }
        public virtual PozycjaSlownika TypOdbiorcy
        {
            get;
            set;
        }
        public virtual PozycjaSlownika Podtyp
        {
            get;
            set;
        }
        public virtual PozycjaSlownika OrganWykonawczy
        {
            get;
            set;
        }
        public virtual ICollection<UkladDokumentowPlanistycznych> UkladDokumentowPlanistycznych
        {
            get;
            set;
        }
        public virtual Dzial Dzial
        {
            get;
            set;
        }
        public virtual Rozdzial Rozdzial
        {
            get;
            set;
        }
        /// <summary>
        /// uch_Zadanie and uch_Zadanie1, like the two uch_Przedsiewziecie collections below, are
        /// pairs of sets of the same type that stay independent of each other.
        /// </summary>
        public virtual ICollection<Zadanie> uch_Zadanie
        {
            get;
            set;
        }
        public virtual ICollection<Zadanie> uch_Zadanie1
        {
            get;
            set;
        }
        public virtual ICollection<Przedsiewziecie> uch_Przedsiewziecie
        {
            get;
            set;
        }
        public virtual ICollection<Przedsiewziecie> uch_Przedsiewziecie1
        {
            get;
            set;
        }
    }
}
