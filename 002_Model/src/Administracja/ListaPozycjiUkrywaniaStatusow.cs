/*
 * Lists the statuses of one kind of object (reports, planning documents or WPF documents) so that
 * each can be marked as hidden. The constructor picks the status metadictionary that matches the
 * licence's unit type and the bit value of the "StatusNieMozeZostacUkryty" attribute, and
 * PobierzDane passes both to DBPozycjeStatusow. Adding and deleting are disabled. Edytuj hides a
 * single status at once, while ZapiszDane rewrites the hide setting for every row of a given
 * table.
 */
using Model.Common;
using DBWrapper.Administracja;
using System.Data;
using DBWrapper.ACL;
using DBWrapper.NameFactory;
using System;
using Velletec.Library.UserAccess.AclElements;

namespace Model.Administracja
{
    public class ListaPozycjiUkrywaniaStatusow : Lista
    {

        /// <summary>
        /// These are the accepted values of the constructor's rodzaj argument.
        /// </summary>
        public const string STATUSY_SPRAWOZDAN = "StatusySprawozdan";
        public const string STATUSY_DOK_PLAN = "StatusyDokumentowPlanistycznych";
        public const string STATUSY_DOK_WPF = "StatusyDokumentowWPF";

        
        /// <summary>
        /// Bit value of the attribute item "StatusNieMozeZostacUkryty" for the chosen kind; it
        /// stays 0 when rodzaj matches no constant.
        /// </summary>
        private long wartoscAtrybutu;
        /// <summary>
        /// Status metadictionary; it stays Guid.Empty when either rodzaj or the unit type matches
        /// no branch.
        /// </summary>
        private Guid mslo_ID = Guid.Empty;

        /// <summary>
        /// Leaves dbWrapper unset and loads nothing.
        /// </summary>
        public ListaPozycjiUkrywaniaStatusow()
        {
            
        }



        public ListaPozycjiUkrywaniaStatusow(string rodzaj)
        {
           string nazwa="";            
            // Each case first picks the attribute dictionary for its kind, then the metadictionary
            // and list name for the licence's unit type. JO has a branch only for reports, so for
            // planning or WPF documents a JO licence leaves mslo_ID empty and the name blank.
            switch (rodzaj)
            {
                case STATUSY_SPRAWOZDAN:                    
                    wartoscAtrybutu = SlownikHelper.Instance.PodajPozycjeSlownika(SlownikHelper.Kod.atrybutyStatusowSprawozdan, "StatusNieMozeZostacUkryty").WartoscBitowa;
                    if (Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JO)
                    {
                        mslo_ID = SlownikHelper.Instance.PodajGiudDlaMetaslownika(SlownikHelper.Kod.statusySprawozdanJO);
                        nazwa = "Statusy sprawozdań JO";
                    }
                    else
                        if (Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JST)
                    {
                        mslo_ID = SlownikHelper.Instance.PodajGiudDlaMetaslownika(SlownikHelper.Kod.statusySprawozdanJST);
                        nazwa = "Statusy sprawozdań JST";
                    }
                    else
                        if (Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.RIO)
                    {
                        mslo_ID = SlownikHelper.Instance.PodajGiudDlaMetaslownika(SlownikHelper.Kod.statusySprawozdanRIO);
                        nazwa = "Statusy sprawozdań RIO";
                    }
                    else
                        if (Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.MF)
                    {
                        mslo_ID = SlownikHelper.Instance.PodajGiudDlaMetaslownika(SlownikHelper.Kod.statusySprawozdanMF);
                        nazwa = "Statusy sprawozdań MF";
                    }                            
                    
                    break;
                case STATUSY_DOK_PLAN:
                    wartoscAtrybutu = SlownikHelper.Instance.PodajPozycjeSlownika(SlownikHelper.Kod.atrybutyStatusowDokumentowPlanistycznych, "StatusNieMozeZostacUkryty").WartoscBitowa;
                    if (Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JST)
                    {
                        mslo_ID = SlownikHelper.Instance.PodajGiudDlaMetaslownika(SlownikHelper.Kod.statusyDokumentowPlanistycznychJST);
                        nazwa = "Statusy dokumentów planistycznych JST";
                    }
                    else
                        if (Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.RIO)
                    {
                        mslo_ID = SlownikHelper.Instance.PodajGiudDlaMetaslownika(SlownikHelper.Kod.statusyDokumentowPlanistycznychRIO);
                        nazwa = "Statusy dokumentów planistycznych RIO";
                    }
                    else
                        if (Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.MF)
                    {
                          mslo_ID = SlownikHelper.Instance.PodajGiudDlaMetaslownika(SlownikHelper.Kod.statusyDokumentowPlanistycznychMF);
                          nazwa = "Statusy dokumentów planistycznych MF";
                    }
                    break;
                case STATUSY_DOK_WPF:
                    wartoscAtrybutu = SlownikHelper.Instance.PodajPozycjeSlownika(SlownikHelper.Kod.atrybutyStatusowDokumentowWPF, "StatusNieMozeZostacUkryty").WartoscBitowa;
                    if (Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JST)
                    {
                        mslo_ID = SlownikHelper.Instance.PodajGiudDlaMetaslownika(SlownikHelper.Kod.statusyDokumentowWPF_JST);
                        nazwa = "Statusy dokumentów WPF JST";
                    }
                    else
                        if (Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.RIO)
                    {
                        mslo_ID = SlownikHelper.Instance.PodajGiudDlaMetaslownika(SlownikHelper.Kod.statusyDokumentowWPF_RIO);
                        nazwa = "Statusy dokumentów WPF RIO";
                    }
                    else
                        if (Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.MF)
                    {
                        mslo_ID = SlownikHelper.Instance.PodajGiudDlaMetaslownika(SlownikHelper.Kod.statusyDokumentowWPF_MF);
                        nazwa = "Statusy dokumentów WPF MF";
                    }
                    
                    
                    break;
                default:
                    break;
            }            
            // Set after the switch, so every kind, an unknown one included, ends up with the same
            // wrapper.
            dbWrapper = new DBPozycjeStatusow();            
            this.NazwaListy = nazwa;
            PobierzDane();                    
        }
        

        public void PobierzDane()
        {
            // Reads through a fresh DBPozycjeStatusow instead of dbWrapper, so it also works when
            // the parameterless constructor left dbWrapper unset.
            Tabela = new DBPozycjeStatusow().PodajListePozycjiStatusow(mslo_ID, wartoscAtrybutu);
        }

        public bool MoznaEdytowac
        {
            get
            {                
                // The current user's access is checked each time this is read.
                return Manager.UserHasAccess(Administracja_UkrywanieStatusow.Edycja );
            }
        }

        /// <summary>
        /// Both rights are fixed to false, matching Dodaj and Usun, which throw
        /// NotSupportedException.
        /// </summary>
        public override bool PrawoDodawanie { get { return false; } }

        public override bool PrawoUsuwanie { get { return false; } }

        public override Element Dodaj()
        {
            throw new NotSupportedException();
        }

        public override void Usun(Guid guid)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Hides the status with this ID straight away and returns null instead of an element to
        /// edit.
        /// </summary>
        public override Element Edytuj(Guid ID)
        {
            new DBPozycjeStatusow().UkryjStatus(ID);
            return null;
        }

        /// <summary>
        /// Works on the table passed in, which shadows the list's own Tabela property. In each row,
        /// column 0 holds the position ID: its status configuration is cleared first, and the
        /// status is hidden again only when column 15 is true.
        /// </summary>
        public void ZapiszDane(DataTable Tabela) 
        {
            foreach (DataRow r in Tabela.Rows)
            {
                object idPoz = r[0];

                new DBPozycjeStatusow().wyczyscKonfiguracjeStatusow(idPoz);

                // A DBNull or non-bool value in column 15 makes this cast throw, which ends the
                // loop after the rows already handled.
                if ((bool)r[15])
                {
                    new DBPozycjeStatusow().UkryjStatus(idPoz);
                }
            }
        }
    }
}
