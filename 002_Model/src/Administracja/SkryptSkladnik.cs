/*
 * Carries a SQL script as a package component. The text travels as a single "command" XML element.
 * When processed, the text is split into batches at lines starting with GO, and the batches run
 * inside one database transaction. Both PrzygotujDoWyslania methods wrap this component in a new
 * communication package. In both, every unit from jstSelector is a possible recipient. They differ
 * only in who is actually addressed.
 */
#region

using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Text;
using System.Xml;
using DBWrapper;
using DBWrapper.Komunikacja;
using Model.Common;
using Model.Komunikacja;

#endregion

namespace Model.Administracja
{
   public class SkryptSkladnik : Element, ISkladnikPaczkiKom
   {
       /// <summary>
       /// Script text. It stays "update" until it is set through Tekst or read from XML.
       /// </summary>
       String _tekst;
       /// <summary>
       /// Backing field for ZbudowanyZXmlWSkrzynce; this class only stores and returns it.
       /// </summary>
       bool _wczytanyZXmla;

       public SkryptSkladnik()
       {
          _tekst = "update";
       }

      public string Tekst
      {
         set { _tekst = value; }
         get { return _tekst; }
      }

      public void PobierzXml(XmlWriter xml)
      {
         // PobierzXml writes the same element name that WczytajZXml reads, so a component written
         // here reads back with the same text.
         xml.WriteElementString("command", _tekst);
      }

      public void WczytajZXml(XmlReader xml, int WersjaSkladnika)
      {
         _tekst = xml.ReadElementString("command");
      }

      public string PobierzNazwe()
      {
         return "Zmiana w bazie";
      }

      public string PobierzNazweKlasy()
      {
         return ToString();
      }

       /// <summary>
       /// Runs _tekst batch by batch through WykonajPolecenie inside one transaction and returns
       /// null. A line whose trimmed text starts with "GO" (a case-sensitive match) sends the
       /// current batch and is itself dropped. Every other line is appended with "\n". Example:
       /// "A\nGO\nB" sends "A\n" inside the loop and then "B\n" after it. Any exception is handed
       /// to RollbackTransaction.
       /// </summary>
       public object  Przetworz(PrzetworzInfo info)
       {
           DBSkryptSkladnik dbSkrypt = new DBSkryptSkladnik();
           try
           {
               dbSkrypt.BeginTransaction();
               StringReader sr = new StringReader(_tekst);
               string line = string.Empty;
               StringBuilder skrypt = new StringBuilder();
               while ((line = sr.ReadLine()) != null)
               {
                   if (line.Trim().IndexOf("GO") == 0)
                   {
                        dbSkrypt.WykonajPolecenie(skrypt.ToString());
                        skrypt = new StringBuilder();
                   }
                   else
                   {
                       skrypt.Append(line + "\n");
                   }
               }
                // Sends the text after the last GO line, or the whole script when it has no GO
                // line; an empty remainder sends nothing.
                if(skrypt.Length>0)
                {
                        dbSkrypt.WykonajPolecenie(skrypt.ToString());
                }
               dbSkrypt.CommitTransaction();
           }
           catch (Exception ex)
           {
               dbSkrypt.RollbackTransaction(ex);
           }
           return null;
       }

       public int PobierzWersje()
       {
           return 82;
       }
      #region ISkladnikPaczki Members

      public bool ZbudowanyZXmlWSkrzynce
      {
         get { return _wczytanyZXmla; }
         set { _wczytanyZXmla = value; }
      }

      public bool DostepnyPodglad
      {
         get { return true; }
      }
      #endregion

      /// <summary>
      /// Builds a package that lists every unit in jstSelector's Jst view both as a possible
      /// recipient and as an actual recipient, with this component as its content. The name falls
      /// back to "Skrypt sql" when the static NazwaSk is null.
      /// </summary>
      public PaczkaKomunikacyjna PrzygotujDoWyslaniaDoWszystkich()
      {
          PaczkaKomunikacyjna paczkaK = new PaczkaKomunikacyjna(PaczkaKomunikacyjna.NazwaSk, true, true, true);
          if (PaczkaKomunikacyjna.NazwaSk != null) paczkaK.Nazwa = PaczkaKomunikacyjna.NazwaSk;
          else paczkaK.Nazwa = "Skrypt sql";
          paczkaK.Opis = "Skrypt aktualizacyjny dla bazy danych";
          paczkaK.WymagajPrzetworzenia = true;
          paczkaK.WymagajKolejnosci = true;
          DataView jsts = jstSelector.GetInstance().Jst;
          ArrayList odbiorcy = new ArrayList();
          for (int i = 0; i < jsts.Count; i++)
          {
              // Each row's ConstID column must hold a Guid, or this cast throws.
              Guid jstID = (Guid)jsts[i][DBWrapper.NameFactory.ad_Jednostka.ConstID];
              odbiorcy.Add(jstID);
          }
          paczkaK.DodajMozliwychOdbiorcow(odbiorcy);
          paczkaK.DodajOdbiorcow(odbiorcy);

          paczkaK.DodajSkladnik(this);

          return paczkaK;
      }

       /// <summary>
       /// Builds the same package as PrzygotujDoWyslaniaDoWszystkich, with every unit allowed as a
       /// recipient, but addresses it only to the one fixed Guid below.
       /// </summary>
       public PaczkaKomunikacyjna PrzygotujDoWyslania()
       {
           PaczkaKomunikacyjna paczkaK = new PaczkaKomunikacyjna(PaczkaKomunikacyjna.NazwaSk, true, true, true);
           if (PaczkaKomunikacyjna.NazwaSk != null) paczkaK.Nazwa = PaczkaKomunikacyjna.NazwaSk;
           else paczkaK.Nazwa = "Skrypt sql";
           paczkaK.Opis = "Skrypt aktualizacyjny dla bazy danych";
           paczkaK.WymagajPrzetworzenia = true;
           paczkaK.WymagajKolejnosci = true;
           DataView jsts = jstSelector.GetInstance().Jst;
           ArrayList odbiorcy = new ArrayList();
           for (int i = 0; i < jsts.Count; i++)
           {
               Guid jstID = (Guid)jsts[i][DBWrapper.NameFactory.ad_Jednostka.ConstID];
               odbiorcy.Add(jstID);
           }
           paczkaK.DodajMozliwychOdbiorcow(odbiorcy);
           paczkaK.DodajOdbiorce(new Guid("1EF3DBBB-D97D-40BA-B588-B88C2E6E37CC"));

           paczkaK.DodajSkladnik(this);

           return paczkaK;
       }
   }
}
