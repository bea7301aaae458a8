/*
 * Edits one "Rozporzadzenie" record held in a DataRow loaded through DBRozporzadzenie, with
 * properties that read and write its ad_Rozporzadzenie columns. Object-typed properties pass
 * DBNull through, while DziennikUstaw casts to string. Status resolves StatusID to a name through
 * the status meta-dictionary. GuidStatusuZatwierdzonego looks up the "Zatwierdzony" status, which
 * Rozdzial uses to filter its regulation list. Validation requires DziennikUstaw, a status and
 * both dates.
 */
using System;
using Model.Common;
using DBWrapper;
using DBWrapper.Administracja;
using DBWrapper.DataElements;

namespace Model.Administracja
{
    public class Rozporzadzenie : Element
    {
        public static event DomainObjectChangedEventHandler DomainObjectChanged;

        public override void OnDatabaseChanged(DomainObjectChangedEventArgs dbargs)
        {
            // Forwards database change notices to the static event shared by all instances.
            if (DomainObjectChanged != null)
            {
                DomainObjectChanged(this, dbargs);
            }
        }

        protected void OnDomainObjectChanged(DomainObjectChangedEventArgs e)
        {

        }

        public Rozporzadzenie(Guid id) : base(id, new DBWrapper.Administracja.DBRozporzadzenie())
        {

        }

        public string DziennikUstaw
        {
            get
            {
                // A direct string cast, so a DBNull in the column throws InvalidCastException.
                return (string)Row[NameFactory.ad_Rozporzadzenie.DziennikUstaw];
            }
            set
            {
                Row[NameFactory.ad_Rozporzadzenie.DziennikUstaw] = value;
            }
        }

        public object DataPodjecia
        {
            get
            {
                return Row[NameFactory.ad_Rozporzadzenie.DataPodjecia];
            }
            set
            {
                Row[NameFactory.ad_Rozporzadzenie.DataPodjecia] = value;
            }
        }

        public object DataWejscia
        {
            get
            {
                return Row[NameFactory.ad_Rozporzadzenie.DataWejscia];
            }
            set
            {
                Row[NameFactory.ad_Rozporzadzenie.DataWejscia] = value;
            }
        }

        /// <summary>
        /// ID statuusu z elementu słownika elementu statusy rozporządzeń.
        /// </summary>
        public object StatusID
        {
            get
            {
                return Row[NameFactory.ad_Rozporzadzenie.Status_slo_ID];
            }
            set
            {
                Row[NameFactory.ad_Rozporzadzenie.Status_slo_ID] = value;
            }
        }

        /// <summary>
        /// Wartość statusu z pola Nazwa z elementu metastownika statusów rozporządzeń.
        /// </summary>
        public string Status
        {
            get
            {
                // Rows.Find searches the meta-dictionary table by its primary key using StatusID
                // as text; when nothing matches, Find returns null and indexing it throws.
                return (string)MetaSlownik.PodajMetaSlownikStatusowRozporzadzen().Pozycje.Tabela.Rows.Find(StatusID.ToString())[NameFactory.ad_Slownik.Nazwa];
            }
        }

        public object WSprawie
        {
            get
            {
                return Row[NameFactory.ad_Rozporzadzenie.WSprawie];
            }
            set
            {
                Row[NameFactory.ad_Rozporzadzenie.WSprawie] = value;
            }
        }

        public object OrganPodejmujacy
        {
            get
            {
                return Row[NameFactory.ad_Rozporzadzenie.OrganPodejmujacy];
            }
            set
            {
                Row[NameFactory.ad_Rozporzadzenie.OrganPodejmujacy] = value;
            }
        }

        protected override void UstawWartosciDomyslne()
        {
            // Both dates default to today and the texts to empty strings; StatusID is left unset,
            // so validation fails until a status is chosen.
            Row[NameFactory.ad_Rozporzadzenie.DataPodjecia] = DateTime.Today;
            Row[NameFactory.ad_Rozporzadzenie.DataWejscia] = DateTime.Today;
            Row[NameFactory.ad_Rozporzadzenie.DziennikUstaw] = string.Empty;
            Row[NameFactory.ad_Rozporzadzenie.OrganPodejmujacy] = string.Empty;
            Row[NameFactory.ad_Rozporzadzenie.WSprawie] = string.Empty;
        }

        public static Guid GuidStatusuZatwierdzonego
        {
            get
            {
                // Looked up on every read by the position name "Zatwierdzony" in the
                // statusyRozporzadzen dictionary; the result is not cached.
                return SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.statusyRozporzadzen, "Zatwierdzony");
            }
        }

        public override bool WeryfikujDane()
        {
            ErrorList.Clear();
            if (DziennikUstaw == null || DziennikUstaw == string.Empty)
                ErrorList.Add(new Error("Nie wybrano dziennika ustaw", "DziennikUstaw"));
            // A status counts as missing when it is null, DBNull or an empty Guid.
            if (StatusID == null || StatusID == DBNull.Value || StatusID == null || Guid.Empty.Equals(StatusID))
                ErrorList.Add(new Error("Nie wybrano statusu", "StatusID"));
            if (DataWejscia == null || DataWejscia == DBNull.Value)
                ErrorList.Add(new Error("Nie wybrano daty wejścia", "DataWejscia"));
            if (DataPodjecia == null || DataPodjecia == DBNull.Value)
                ErrorList.Add(new Error("Nie wybrano daty podjęcia", "DataPodjecia"));
            // Valid only when all four checks pass; each failed check adds one error under its
            // property name.
            return ErrorList.Count == 0;
        }
    }
}
