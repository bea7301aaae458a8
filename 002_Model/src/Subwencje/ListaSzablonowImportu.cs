/*
 * Lists the import templates of one subwencja parameter, leaving out model templates, and creates,
 * edits or deletes SzablonImportu elements. The filter parameters are built in the constructor
 * before the first load. New templates take the list's parameter, so they fall inside that filter.
 */
using System;
using Model.Common;

namespace Model.Subwencje.Wzorce
{
    /// <summary>
    /// Szablony importu wartości parametru subwencji (sub_SzablonyImportow, bez wzorcowych).
    /// </summary>
    public class ListaSzablonowImportu : Lista
    {
        public ListaSzablonowImportu(object sprm_ID, Guid rok_ID)
        {
            dbWrapper = new DBWrapper.Subwencje.DBSzablonyImportow();
            NazwaListy = "Szablony importu";
            Title = "Szablony importu";
            // Null becomes DBNull, so both the filter and new templates carry DBNull.
            Sprm_ID = sprm_ID ?? DBNull.Value;
            Rok_ID = rok_ID;
            _parameters = new Velletec.Library.DbWrapper.SimpleParameterCollection();
            _parameters.Add("sim_CzyWzorcowy", false);
            _parameters.Add("sim_sprm_ID", Sprm_ID);
            PobierzDane();
        }

        public object Sprm_ID { get; private set; }

        public Guid Rok_ID { get; private set; }

        public override Element Dodaj()
        {
            // Guid.Empty gives an unsaved element, and its parameter comes from the list.
            SzablonImportu szablon = new SzablonImportu(Guid.Empty);
            szablon.Parametr = Sprm_ID;
            return szablon;
        }

        /// <summary>
        /// Marks the template row deleted, writes that row and reloads the list.
        /// </summary>
        public override void Usun(Guid ID)
        {
            SzablonImportu szablon = new SzablonImportu(ID);
            szablon.Row.Delete();
            dbWrapper.UpdateRow(szablon.Row);
            OdswiezDane();
        }

        public override Element Edytuj(Guid ID)
        {
            return new SzablonImportu(ID);
        }
    }

    /// <summary>
    /// Szablon importu parametru subwencji.
    /// </summary>
    public class SzablonImportu : Element
    {
        public SzablonImportu(Guid sim_ID)
            : base(sim_ID, new DBWrapper.Subwencje.DBSzablonyImportow())
        {
            // A new template is marked as non-model, which matches the list's sim_CzyWzorcowy =
            // false filter.
            if (CzyNowy)
                Row["sim_CzyWzorcowy"] = false;
        }

        public string Nazwa
        {
            get { return Utils.ConvertDBNullToStr(Row["sim_Nazwa"]); }
            set { Row["sim_Nazwa"] = value; }
        }

        public object Parametr
        {
            get { return Row["sim_sprm_ID"]; }
            set { Row["sim_sprm_ID"] = value ?? DBNull.Value; }
        }
    }
}
