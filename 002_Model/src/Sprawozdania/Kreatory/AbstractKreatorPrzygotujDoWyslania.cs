/*
 * Menu actions for reports, each derived from AbstractKreator, which supplies the _element or
 * _lista the action works on, a display name through PodajNazwe and the work in Wykonaj.
 * Element-bound creators cast _element to one concrete report type and call a single method on it,
 * so they must only be attached to an element of that type or the cast throws
 * InvalidCastException. List-bound creators cast _lista to ListaSprawozdan and read its
 * ParamOkresID and ParamPaczkaID. Only the four Dodaj creators return a new report object from
 * Wykonaj; every other one returns null.
 */
using System;
using Model.Common;
using Model.Sprawozdania;
using System.Windows.Forms;
using Model.Komunikacja;
using DBWrapper.Sprawozdania;
using Model.Sprawozdania.Serializacja;
using DBWrapper;
using System.Drawing.Imaging;
using System.Security.Cryptography.X509Certificates;

namespace Model.Sprawozdania.Kreatory
{
    /// <summary>
    /// Same display text as PobierzStanBilansuZPoprzedniegoRoku, so the two creators differ only in
    /// the element type they cast to and the method they call.
    /// </summary>
    public class PobierzStanSprawFinZPoprzedniegoRoku : AbstractKreator
    {
        public PobierzStanSprawFinZPoprzedniegoRoku(Element element)
            : base(element)
        {
        }

        public override string PodajNazwe()
        {
            return "Pobierz stan z poprzedniego roku";
        }

        /// <summary>
        /// The element must be a SprawozdanieFinansowe; the loaded state ends up in the element
        /// itself, which is why nothing is returned.
        /// </summary>
        public override AbstractDomainClass Wykonaj()
        {
            ((SprawozdanieFinansowe)_element).PobierzStanSprawFinZPoprzedniegoRoku();
            return null;
        }
    }

    public class PobierzStanBilansuZPoprzedniegoRoku : AbstractKreator
    {
        public PobierzStanBilansuZPoprzedniegoRoku(Element element)
            : base(element)
        {
        }

        public override string PodajNazwe()
        {
            return "Pobierz stan z poprzedniego roku";
        }

        /// <summary>
        /// The element must be a Bilans; the work is done inside it.
        /// </summary>
        public override AbstractDomainClass Wykonaj()
        {
            ((Bilans)_element).PobierzStanBilansuZPoprzedniegoRoku();
            return null;
        }
    }

    public class UaktualnijCzescA : AbstractKreator
    {
        public UaktualnijCzescA(Element element)
            : base(element)
        {
        }

        public override string PodajNazwe()
        {
            return "Pobierz dane z części A";
        }

        /// <summary>
        /// The element must be an SP1; its UaktualnijCzescA does the work and the creator returns
        /// nothing.
        /// </summary>
        public override AbstractDomainClass Wykonaj()
        {
            ((SP1)_element).UaktualnijCzescA();
            return null;
        }
    }

    public class UzupelnijSprawozdaniaJOP : AbstractKreator
    {
        public UzupelnijSprawozdaniaJOP(Lista lista)
            : base(lista)
        {
        }

        public override string PodajNazwe()
        {
            return "Uzupełnij sprawozdania JOP";
        }

        public override AbstractDomainClass Wykonaj()
        {
            // Without the permission flag the action does nothing and still returns null.
            if (CzyUzytkownikPosiadaUprawnienie)
            {
                // ParamOkresID is unboxed to Guid, so the list must have a period selected; a null
                // value throws NullReferenceException.
                Okres okres = new Okres((Guid)((ListaSprawozdan)_lista).ParamOkresID);
                // Generation receives both the period's ID and its OkresSpr, which is unboxed too
                // and so must hold a Guid; the final true is passed through unchanged.
                okres.GenerujSprawozdaniaDlaOkresu(okres.ID, (Guid)okres.OkresSpr, true);
            }
            return null;
        }
    }

    public class WypelnijRbZCzescJednostkiNrREGON : AbstractKreator
    {
        public WypelnijRbZCzescJednostkiNrREGON(Element element)
            : base(element)
        {
        }

        public override string PodajNazwe()
        {
            return "Wypełnij cz. F wyłącznie numerami REGON z modułu Administracja";
        }

        public override AbstractDomainClass Wykonaj()
        {
            return null;
        }
    }

    public class UsunSprawozdania : AbstractKreator
    {
        public UsunSprawozdania(Lista lista)
            : base(lista)
        {
        }

        public override string PodajNazwe()
        {
            return "Usuń sprawozdania";
        }

        public override AbstractDomainClass Wykonaj()
        {
            // Deletion runs only for a Yes answer; any other Result leaves the reports untouched
            // and returns null.
            if ((this.onDomainDialog("Czy jesteś pewien, że chcesz usunąć sprawozdania w tym okresie sprawozdawczym ?", DomainDialog.MessageType.question) == DomainDialog.Result.Yes))
            {
                Okres okres = new Okres((Guid)((ListaSprawozdan)_lista).ParamOkresID);
                // Uses the same ID and OkresSpr pair as UzupelnijSprawozdaniaJOP to pick the
                // reports to remove.
                okres.UsunSprawozdaniaWOkresie(okres.ID, (Guid)okres.OkresSpr);
            }
            return null;
        }
    }

    public class DodajRbZN : AbstractKreator
    {
        public DodajRbZN(Lista lista)
            : base(lista)
        {
        }

        public override string PodajNazwe()
        {
            return "Rb-ZN";
        }

        public override AbstractDomainClass Wykonaj()
        {
			// With no package selected no Rb-ZN is built and null is returned.
			if (((ListaSprawozdan)_lista).ParamPaczkaID != null)
			{
				// The package GUID tagged PBR builds parameters with true and the one tagged RIO
				// with false; any other package falls through to null, so a list on an unrelated
				// package gets no new report.
				if ((Guid)((ListaSprawozdan)_lista).ParamPaczkaID == new Guid("{131DC22F-D5BD-4078-90E0-A24628B02120}")) // PBR
				{
					SprawozdanieParameters prBR = new SprawozdanieParameters(true);
                    prBR.Okres_ID = ((ListaSprawozdan)_lista).ParamOkresID;

					// Each new report gets a fresh Guid and the list's period in Okres_ID.
					return new Sprawozdania.RbZN(Guid.NewGuid(), prBR);
				}
				if ((Guid)((ListaSprawozdan)_lista).ParamPaczkaID == new Guid("{F31B7EA5-E129-4DD2-B2E8-109AEA870801}")) // RIO
				{
					SprawozdanieParameters prBR = new SprawozdanieParameters(false);
                    prBR.Okres_ID = ((ListaSprawozdan)_lista).ParamOkresID;

					return new Sprawozdania.RbZN(Guid.NewGuid(), prBR);
				}
			}
            return null;
        }
    }

    public abstract class AbstractKreatorPrzygotujDoWyslania : AbstractKreator
    {
        /// <summary>
        /// Subclasses build the communication packages here; Wykonaj below relies on it.
        /// </summary>
        public abstract PaczkaKomunikacyjna[] PrzygotujPaczke();

        protected AbstractKreatorPrzygotujDoWyslania(Lista lista)
            : base(lista)
        {
        }

        public override AbstractDomainClass Wykonaj()
        {
            // The returned array is not kept; Wykonaj returns null like the other non-Dodaj
            // creators.
            PrzygotujPaczke();
            return null;
        }
    }

    public class Agreguj : AbstractKreator
    {
        public Agreguj(Element element) : base(element)
        { }

        public override string PodajNazwe()
        {
            return "Agreguj";
        }

        /// <summary>
        /// The element must be a Sprawozdanie; aggregation of the unit reports happens inside it.
        /// </summary>
        public override AbstractDomainClass Wykonaj()
        {
            ((Sprawozdania.Sprawozdanie)_element).AgregujSprawozdaniaJednostkowe();
            return null;
        }
    }

    public class AgregujSprawozdania : AbstractKreator
    {
        public AgregujSprawozdania(Lista lista) : base(lista)
        { 
        
        }

        public override string PodajNazwe()
        {
            return "Agreguj sprawozdania";
        }

        /// <summary>
        /// Aggregates for the list's selected period, so ParamOkresID must hold a Guid.
        /// </summary>
        public override AbstractDomainClass Wykonaj()
        {
            ((Sprawozdania.ListaSprawozdan)_lista).AgregujSprawozdania((Guid)((ListaSprawozdan)_lista).ParamOkresID);
            return null;
        }
    }

    public class DodajRb27zz : AbstractKreator
    {
        public DodajRb27zz(Lista lista)
            : base(lista)
        {
        }

        public override string PodajNazwe()
        {
            return "Rb-27ZZ";
        }

        public override AbstractDomainClass Wykonaj()
        {
            // Same selection scheme as DodajRbZN: no package means null.
            if (((ListaSprawozdan)_lista).ParamPaczkaID != null)
            {
                // The GUID accepted under the RIO tag here differs from the one DodajRbZN and the
                // Rb-50 creators compare against.
                if ((Guid)((ListaSprawozdan)_lista).ParamPaczkaID == new Guid("{131DC22F-D5BD-4078-90E0-A24628B02120}")) // PBR
                {
                    SprawozdanieParameters prBR = new SprawozdanieParameters(true);
                    prBR.Okres_ID = ((ListaSprawozdan)_lista).ParamOkresID;

                    return new Sprawozdania.Rb27zz(Guid.NewGuid(), prBR);
                }
                if ((Guid)((ListaSprawozdan)_lista).ParamPaczkaID == new Guid("{BC513D43-7741-4064-B318-C92BD0B05056}")) // RIO
                {
                    SprawozdanieParameters prBR = new SprawozdanieParameters(false);
                    prBR.Okres_ID = ((ListaSprawozdan)_lista).ParamOkresID;

                    return new Sprawozdania.Rb27zz(Guid.NewGuid(), prBR);
                }
            }
            return null;
        }

    }

    public class DodajRb50d : AbstractKreator
    {
        public DodajRb50d(Lista lista)
            : base(lista)
        {
        }

        public override string PodajNazwe()
        {
            return "Rb-50D";
        }

        public override AbstractDomainClass Wykonaj()
        {
            if (((ListaSprawozdan)_lista).ParamPaczkaID != null)
            {
                if ((Guid)((ListaSprawozdan)_lista).ParamPaczkaID == new Guid("{131DC22F-D5BD-4078-90E0-A24628B02120}")) // PBR
                {
                    SprawozdanieParameters prBR = new SprawozdanieParameters(true);
                    prBR.Okres_ID = ((ListaSprawozdan)_lista).ParamOkresID;

                    return new Sprawozdania.Rb50d(Guid.NewGuid(), prBR);
                }
                // Two packages, tagged DST and RIO, both lead to parameters built with false; only
                // the PBR package passes true.
                if ((Guid)((ListaSprawozdan)_lista).ParamPaczkaID == new Guid("{5495B2D2-4E9A-4205-B657-12DB7676BBCE}") ||// DST
                    (Guid)((ListaSprawozdan)_lista).ParamPaczkaID == new Guid("{F31B7EA5-E129-4DD2-B2E8-109AEA870801}")) // RIO
                {
                    SprawozdanieParameters prBR = new SprawozdanieParameters(false);
                    prBR.Okres_ID = ((ListaSprawozdan)_lista).ParamOkresID;

                    return new Sprawozdania.Rb50d(Guid.NewGuid(), prBR);
                }
            }
            return null;
        }

    }

    public class DodajRb50w : AbstractKreator
    {
        public DodajRb50w(Lista lista)
            : base(lista)
        {
        }

        public override string PodajNazwe()
        {
            return "Rb-50W";
        }

        public override AbstractDomainClass Wykonaj()
        {
            if (((ListaSprawozdan)_lista).ParamPaczkaID != null)
            {
                if ((Guid)((ListaSprawozdan)_lista).ParamPaczkaID == new Guid("{131DC22F-D5BD-4078-90E0-A24628B02120}")) // PBR
                {
                    SprawozdanieParameters prBR = new SprawozdanieParameters(true);
                    prBR.Okres_ID = ((ListaSprawozdan)_lista).ParamOkresID;

                    return new Sprawozdania.Rb50w(Guid.NewGuid(), prBR);
                }
                // The package selection matches DodajRb50d exactly, only the report type differs.
                if ((Guid)((ListaSprawozdan)_lista).ParamPaczkaID == new Guid("{5495B2D2-4E9A-4205-B657-12DB7676BBCE}") || // DST
                    (Guid)((ListaSprawozdan)_lista).ParamPaczkaID == new Guid("{F31B7EA5-E129-4DD2-B2E8-109AEA870801}")) // RIO
                {
                    SprawozdanieParameters prBR = new SprawozdanieParameters(false);
                    prBR.Okres_ID = ((ListaSprawozdan)_lista).ParamOkresID;

                    return new Sprawozdania.Rb50w(Guid.NewGuid(), prBR);
                }
            }
            return null;
        }
    }

    public class PobierzDaneDoRbPDPzRb27S : AbstractKreator
    {
        public PobierzDaneDoRbPDPzRb27S(Element element)
            : base(element)
        {
        }

        public override string PodajNazwe()
        {
            return "Pobierz dane z Rb-27S";
        }

        /// <summary>
        /// The element must be an RbPDP; the data is pulled in by PobierzDaneRb27S.
        /// </summary>
        public override AbstractDomainClass Wykonaj()
        {
            ((Model.Sprawozdania.RbPDP)_element).PobierzDaneRb27S();
            return null;
        }
    }

    public class PobierzPlanDoRb27SzDanychKontrolnych : AbstractKreator
    {
        public PobierzPlanDoRb27SzDanychKontrolnych(Element element)
            : base(element)
        {
        }

        public override string PodajNazwe()
        {
            return "Pobierz plan z danych kontrolnych";
        }

        /// <summary>
        /// The element must be an Rb27s; the plan comes from control data.
        /// </summary>
        public override AbstractDomainClass Wykonaj()
        {
            ((Model.Sprawozdania.Rb27s)_element).PobierzPlanZDanychKontrolnych();
            return null;
        }
    }

    public class PobierzPlanDoRb27SzPlanuFinansowego : AbstractKreator
    {
        public PobierzPlanDoRb27SzPlanuFinansowego(Element element)
            : base(element)
        {
        }

        public override string PodajNazwe()
        {
            return "Pobierz plan z planu finansowego";
        }

        /// <summary>
        /// The element must be an Rb27s; the plan comes from the financial plan.
        /// </summary>
        public override AbstractDomainClass Wykonaj()
        {
            ((Model.Sprawozdania.Rb27s)_element).PobierzZPlanuFinansowego();
            return null;
        }
    }

}
