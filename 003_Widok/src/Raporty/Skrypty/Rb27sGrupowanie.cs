/*
 * Script for a report grouped on up to four levels. For group slot N, the setting
 * "Dane.Inne.grupaN" holds a code from "1" to "4". The code selects the rb27s_Dzial,
 * rb27s_Rozdzial, rb27s_Paragraf or rb27s_FinPar column of the current row.
 * PodajWyrazenieGrupujaceGrupy returns the value rows are grouped on, and PodajTekstGrupy builds
 * the group header text from that code plus an optional description column. DocumentGenerateScript
 * looks up named text boxes for the four slots and passes each to the inherited InicjujPoleGrupy
 * together with the report style and the slot's position in the group set. PodajWysokoscPolaGrupy
 * supplies the field height for each style.
 */
using System;
using NineRays.Reporting.DOM;
using NineRays.Reporting.Components;
using NineRays.Reporting.Rendering;

namespace Widok.Raporty.Skrypty
{
    public class Rb27sGrupowanie : RaportZGrupowaniem
    {
        public Rb27sGrupowanie(Document document, ObjectPointerCollection dataObjects, RenderEngine engine) : 
            base(document, dataObjects, engine)
        {
        }

        /// <summary>
        /// Example: if numerGrupy is 2 and "Dane.Inne.grupa2" is "3", the result is the current
        /// row's rb27s_Paragraf as text. A DBNull column value concatenates as "". Any code outside
        /// "1" to "4" also leaves "", which puts every row in one group.
        /// </summary>
        public override string PodajWyrazenieGrupujaceGrupy(int numerGrupy)
        {
             string wynik = "";
            // The setting is compared as text, so only the exact strings "1" to "4" select a
            // column.
            switch (GetData("Dane.Inne.grupa" + numerGrupy.ToString()).ToString())
            {
                //dodanie wyrazenia do grupowania na dziale
                case "1":
                    wynik = wynik + GetData("Dane.Tabela.rb27s_Dzial");
                    break;
                //dodanie wyrazenia do grupowania na rozdziale
                case "2":
                    wynik = wynik + GetData("Dane.Tabela.rb27s_Rozdzial");
                    break;
                //dodanie wyrazenia do grupowania na paragrafie
                case "3":
                    wynik = wynik + GetData("Dane.Tabela.rb27s_Paragraf");
                    break;
                //dodanie wyrazenia do grupowania na typie finansowania
                case "4":
                    wynik = wynik + GetData("Dane.Tabela.rb27s_FinPar");
                    break;
            }
            return wynik;
        }

        public override string PodajTekstGrupy(int numerGrupy)
        {
            string idgGrupy = GetData("Dane.Inne.grupa" + numerGrupy.ToString()).ToString();

            // The flag is compared with "True", the text form of a boolean true. Any other value,
            // including "true", gives a code-only header.
            string czyTekst = GetData("Dane.Inne.czyTekst").ToString();

            switch (idgGrupy)
            {
                //dodanie wyrazenia do grupowania na dziale
                case "1":
                    //jezeli nie jest dbnull
                    if (GetData("Dane.Tabela.rb27s_Dzial") != System.DBNull.Value)
                    {
                        //jezeli chcemy tekst dodajemy tekst grupowania
                        if (czyTekst == "True")
                        {
                            // The header is the code, one space and the matching description
                            // column, for example code 100 with text "X" gives "100 X".
                            return GetData("Dane.Tabela.rb27s_Dzial") + " " + GetData("Dane.Tabela.dz_Tekst");
                        }
                        //jezli kod grupowania
                        else
                        {
                            // The code-only header for this case adds no trailing space. The other
                            // three cases add one, so their code-only headers end with " ".
                            return GetData("Dane.Tabela.rb27s_Dzial") + "";
                        }
                    }
                    else
                    {
                        // A DBNull code gives a fixed placeholder header instead of an empty one.
                        // The rozdział, paragraf and typ finansowania cases below follow the same
                        // pattern.
                        return "Brak działu";
                    }

                //dodanie wyrazenia do grupowania na rozdziale
                case "2":
                    if (GetData("Dane.Tabela.rb27s_Rozdzial") != System.DBNull.Value)
                    {
                        //jezeli chcemy tekst dodajemy tekst grupowania
                        if (czyTekst == "True")
                        {
                            return GetData("Dane.Tabela.rb27s_Rozdzial") + " " + GetData("Dane.Tabela.roz_Tekst");
                        }
                        //jezli kod grupowania
                        else
                        {
                            return GetData("Dane.Tabela.rb27s_Rozdzial") + " ";
                        }
                    }
                    else
                    {
                        return "Brak rozdziału";
                    }

                //dodanie wyrazenia do grupowania na paragrafie
                case "3":
                    if (GetData("Dane.Tabela.rb27s_Paragraf") != System.DBNull.Value)
                    {
                        //jezeli chcemy tekst dodajemy tekst grupowania
                        if (czyTekst == "True")
                        {
                            return GetData("Dane.Tabela.rb27s_Paragraf") + " " + GetData("Dane.Tabela.par_Tekst");
                        }
                        //jezli kod grupowania
                        else
                        {
                            return GetData("Dane.Tabela.rb27s_Paragraf") + " ";
                        }
                    }
                    else
                    {
                        return "Brak paragrafu";
                    }

                //dodanie wyrazenia do grupowania na typie finansowania
                case "4":
                    if (GetData("Dane.Tabela.rb27s_FinPar") != System.DBNull.Value)
                    {
                        //jezeli chcemy tekst dodajemy tekst grupowania
                        if (czyTekst == "True")
                        {
                            return GetData("Dane.Tabela.rb27s_FinPar") + " " + GetData("Dane.Tabela.fp_Tekst");
                        }
                        //jezli kod grupowania
                        else
                        {
                            return GetData("Dane.Tabela.rb27s_FinPar") + " ";
                        }
                    }
                    else
                    {
                        return "Brak Typu finansowania";
                    }
                // An unknown group code gives the header "BRAK", without touching any data column.
                default: return "BRAK";
            }
        }

        /// <summary>
        /// Metoda która inicjuje skrypt, czyli dostarcza stronie techniczne 
        /// wskaźniki do pól, oraz wykonuje inne funkcje
        /// </summary>
        public void DocumentGenerateScript()
        {
            //jezeli jest drugie przejscie to nie inicujemy pól wieloktronie, aby oszczędzi czas
            if (this.Engine.IsDoublePass) return;
            
            //inicializacja tabeli pol w grupach
            var calosciTextBox = new System.Collections.Generic.List<TextBox>(5);
            // The numbers passed here are only starting capacities. Each list ends up holding five
            // entries: a null placeholder and slots 1 to 4.
            var planyTextBox = new System.Collections.Generic.List<TextBox>(5);
            var nazwyTextBox = new System.Collections.Generic.List<TextBox>(9);
            var nrPlanuTextBox = new System.Collections.Generic.List<TextBox>(9);
            var pozycjaTextBox = new System.Collections.Generic.List<TextBox>(9);
            var pozycjaOpisTextBox = new System.Collections.Generic.List<TextBox>(9);
            var dowodTextBox = new System.Collections.Generic.List<TextBox>(9);
            var napisTextBox = new System.Collections.Generic.List<TextBox>(9);
            var numerTextBox = new System.Collections.Generic.List<TextBox>(9);
            var nettoTextBox = new System.Collections.Generic.List<TextBox>(9);
            var opisTextBox = new System.Collections.Generic.List<TextBox>(9);
            var podpisTextBox = new System.Collections.Generic.List<TextBox>(9);
            var stanowiskoTextBox = new System.Collections.Generic.List<TextBox>(9);

            // Putting null at index 0 lets group numbers 1 to 4 index these lists directly.
            calosciTextBox.Insert(0, null);
            planyTextBox.Insert(0, null);
            nazwyTextBox.Insert(0, null);
            nrPlanuTextBox.Insert(0, null);
            pozycjaTextBox.Insert(0, null);
            pozycjaOpisTextBox.Insert(0, null);
            dowodTextBox.Insert(0, null);
            napisTextBox.Insert(0, null);
            numerTextBox.Insert(0, null);
            nettoTextBox.Insert(0, null);
            opisTextBox.Insert(0, null);
            podpisTextBox.Insert(0, null);
            stanowiskoTextBox.Insert(0, null);

            //dodajemy referencje do okreslonych pól w 4 dostepnych grupach
            for (int i = 1; i < 5; i++)
            {
                // The control name is built from the slot number, for example "grupa3NazwaTextBox"
                // for slot 3. A control of another type throws InvalidCastException at the cast.
                calosciTextBox.Insert(i, (TextBox)this.Document.ControlByName(String.Format("grupa{0}NazwaTextBox", i)));
                planyTextBox.Insert(i, (TextBox)this.Document.ControlByName(String.Format("grupa{0}PLTextBox", i)));
                nazwyTextBox.Insert(i, (TextBox)this.Document.ControlByName(String.Format("grupa{0}NATextBox", i)));
                nrPlanuTextBox.Insert(i, (TextBox)this.Document.ControlByName(String.Format("grupa{0}POTextBox", i)));
                pozycjaTextBox.Insert(i, (TextBox)this.Document.ControlByName(String.Format("grupa{0}DWTextBox", i)));
                pozycjaOpisTextBox.Insert(i, (TextBox)this.Document.ControlByName(String.Format("grupa{0}DOTextBox", i)));
                dowodTextBox.Insert(i, (TextBox)this.Document.ControlByName(String.Format("grupa{0}NOTextBox", i)));
                napisTextBox.Insert(i, (TextBox)this.Document.ControlByName(String.Format("grupa{0}NZTextBox", i)));
                numerTextBox.Insert(i, (TextBox)this.Document.ControlByName(String.Format("grupa{0}NPTextBox", i)));
                nettoTextBox.Insert(i, (TextBox)this.Document.ControlByName(String.Format("grupa{0}SOTextBox", i)));
                opisTextBox.Insert(i, (TextBox)this.Document.ControlByName(String.Format("grupa{0}SUTextBox", i)));
                podpisTextBox.Insert(i, (TextBox)this.Document.ControlByName(String.Format("grupa{0}UZTextBox", i)));
                stanowiskoTextBox.Insert(i, (TextBox)this.Document.ControlByName(String.Format("grupa{0}OTTextBox", i)));
            }

            //dodane od razu aby nie wywolywac dwa razy (bardzo nie wydajne w programie)
            var styl = this.PodajStylRaportu();
            // Computed once before the loop and reused in all 52 InicjujPoleGrupy calls, because
            // each lookup is costly.
            var liczbaGrupWZestawie = this.PodajLiczbeGrupWZestawie();

            //pętla od 1 ponieważ laczymy jakby grupy (mamy jedną zmienna luźno połączna z grupami)
            for (int numerGrupy = 1; numerGrupy < 5; numerGrupy++)
            {
                // Maps the fixed slot number to its position in the current group set, and every
                // field of this slot shares that position.
                int numerGrupyWZachowywanejKolejnosciGrup = this.PodajNumerGrupyWZestawie(numerGrupy);

                // Only this first field of each slot passes true and 1. The other twelve pass
                // false and 2.
                this.InicjujPoleGrupy(calosciTextBox[numerGrupy], styl, liczbaGrupWZestawie, numerGrupyWZachowywanejKolejnosciGrup, true, null, 1);
                this.InicjujPoleGrupy(planyTextBox[numerGrupy], styl, liczbaGrupWZestawie, numerGrupyWZachowywanejKolejnosciGrup, false, null, 2);
                this.InicjujPoleGrupy(nazwyTextBox[numerGrupy], styl, liczbaGrupWZestawie, numerGrupyWZachowywanejKolejnosciGrup, false, null, 2);
                this.InicjujPoleGrupy(nrPlanuTextBox[numerGrupy], styl, liczbaGrupWZestawie, numerGrupyWZachowywanejKolejnosciGrup, false, null, 2);
                this.InicjujPoleGrupy(pozycjaTextBox[numerGrupy], styl, liczbaGrupWZestawie, numerGrupyWZachowywanejKolejnosciGrup, false, null, 2);
                this.InicjujPoleGrupy(pozycjaOpisTextBox[numerGrupy], styl, liczbaGrupWZestawie, numerGrupyWZachowywanejKolejnosciGrup, false, null, 2);
                this.InicjujPoleGrupy(dowodTextBox[numerGrupy], styl, liczbaGrupWZestawie, numerGrupyWZachowywanejKolejnosciGrup, false, null, 2);
                this.InicjujPoleGrupy(napisTextBox[numerGrupy], styl, liczbaGrupWZestawie, numerGrupyWZachowywanejKolejnosciGrup, false, null, 2);
                this.InicjujPoleGrupy(numerTextBox[numerGrupy], styl, liczbaGrupWZestawie, numerGrupyWZachowywanejKolejnosciGrup, false, null, 2);
                this.InicjujPoleGrupy(nettoTextBox[numerGrupy], styl, liczbaGrupWZestawie, numerGrupyWZachowywanejKolejnosciGrup, false, null, 2);
                this.InicjujPoleGrupy(opisTextBox[numerGrupy], styl, liczbaGrupWZestawie, numerGrupyWZachowywanejKolejnosciGrup, false, null, 2);
                this.InicjujPoleGrupy(podpisTextBox[numerGrupy], styl, liczbaGrupWZestawie, numerGrupyWZachowywanejKolejnosciGrup, false, null, 2);
                this.InicjujPoleGrupy(stanowiskoTextBox[numerGrupy], styl, liczbaGrupWZestawie, numerGrupyWZachowywanejKolejnosciGrup, false, null, 2);
            }
        }

        /// <summary>
        /// Standardowy gives 1, and both Oszczedny1 and Oszczedny2 give 0.6. Any other style shows
        /// a message, cancels rendering and returns 0.
        /// </summary>
        protected override float PodajWysokoscPolaGrupy(Styl styl)
        {
            switch (styl)
            {
                case Styl.Standardowy: return 1;
                case Styl.Oszczedny1: return 0.6f;
                case Styl.Oszczedny2: return 0.6f;
                default:
                    // MessageBox.Show is modal, so rendering waits here until the user closes the
                    // message. Only then is CancelRender called.
                    System.Windows.Forms.MessageBox.Show("Brak definicji stylu raportu.");
                    this.Engine.CancelRender();
                    return 0f;
            }
        }
    }
}
