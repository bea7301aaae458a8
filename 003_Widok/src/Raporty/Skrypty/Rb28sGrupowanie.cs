/*
 * Builds the grouping for a report in which each of up to four group levels is set by a setting
 * read per level: a code "1" to "5" picks the division, chapter, paragraph, financing-paragraph or
 * paragraph-group column. From that code it makes both the grouping key and the caption text for
 * the current row. When document generation runs it also finds four rows of group text boxes
 * across nine column families and passes each box, the report style and its real group number to
 * the shared initialiser. Captions add the description column only when the "czyTekst" setting
 * reads exactly "True". The height of a group field depends on the style, and an unknown style
 * cancels rendering.
 */
using Model;
using NineRays.Reporting.Components;
using NineRays.Reporting.DOM;
using NineRays.Reporting.Rendering;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TextBox = NineRays.Reporting.DOM.TextBox;

namespace Widok.Raporty.Skrypty
{
    public class Rb28sGrupowanie : RaportZGrupowaniem
    {
        public Rb28sGrupowanie(Document document, ObjectPointerCollection dataObjects, RenderEngine engine)
            : base(document, dataObjects, engine)
        {
        }

        /// <summary>
        /// Returns the value that rows are grouped by at level numerGrupy. For example, if
        /// "Dane.Inne.grupa2" holds "3", the call for level 2 returns the row's rb28s_Paragraf
        /// value as a string. Any other code leaves the empty string, so every row gets the same
        /// key at that level.
        /// </summary>
        public override string PodajWyrazenieGrupujaceGrupy(int numerGrupy)
        {
            string wartosc = string.Empty;

            // The setting key is built from the level number, so level 1 reads "Dane.Inne.grupa1".
            // The switch compares the string form of the setting, so the codes must match "1" to
            // "5" exactly.
            switch (GetData("Dane.Inne.grupa" + numerGrupy.ToString()).ToString())
            {
                case "1":
                    // Appending the object to an empty string turns it into its string form, and
                    // DBNull.Value becomes an empty string. Rows with no value therefore share one
                    // empty key.
                    wartosc += GetData("Dane.Tabela.rb28s_Dzial");
                    break;
                case "2":
                    wartosc += GetData("Dane.Tabela.rb28s_Rozdzial");
                    break;
                case "3":
                    wartosc += GetData("Dane.Tabela.rb28s_Paragraf");
                    break;
                case "4":
                    wartosc += GetData("Dane.Tabela.rb28s_FinPar");
                    break;
                case "5":
                    wartosc += GetData("Dane.Tabela.rb28s_Grupa");
                    break;
                default:
                    break;
            }

            return wartosc;
        }
        /// <summary>
        /// Builds the caption of a group header from the same per-level code that
        /// PodajWyrazenieGrupujaceGrupy uses, so the caption matches the column the rows are
        /// grouped by. A row whose column holds DBNull gets a fixed "Brak ..." text instead of the
        /// value. An unrecognised code gives "BRAK".
        /// </summary>
        public override string PodajTekstGrupy(int numerGrupy)
        {
            string wartosc = GetData("Dane.Inne.grupa" + numerGrupy.ToString()).ToString();
            // The comparison below is an exact, case-sensitive match with "True", which is the
            // string form of a true boolean. Any other value gives captions without the
            // description.
            string wartoscTekst = GetData("Dane.Inne.czyTekst").ToString();

            switch (wartosc)
            {
                case "1":
                    // Only DBNull.Value counts as missing here. For a plain null, the
                    // null-conditional calls below give null, and concatenation treats that as an
                    // empty string.
                    if (GetData("Dane.Tabela.rb28s_Dzial") != DBNull.Value)
                    {
                        if (wartoscTekst == "True")
                        {
                            // With descriptions on, the code and its description are joined by one
                            // space. For example, a division value 801 with description "Oświata"
                            // gives "801 Oświata".
                            return GetData("Dane.Tabela.rb28s_Dzial")?.ToString() + " " + GetData("Dane.Tabela.dz_Tekst")?.ToString();
                        }
                        else
                        {
                            // This is the only level whose code-only caption has no trailing space
                            // and falls back to "" through the null-coalescing operator. The other
                            // levels append " " after the code.
                            return GetData("Dane.Tabela.rb28s_Dzial")?.ToString() ?? "";
                        }
                        
                    }
                    else
                    {
                        return "Brak działu";
                    }
                case "2":
                    if (GetData("Dane.Tabela.rb28s_Rozdzial") != DBNull.Value)
                    {
                        if (wartoscTekst == "True")
                        {
                        return GetData("Dane.Tabela.rb28s_Rozdzial")?.ToString() + " " + GetData("Dane.Tabela.roz_Tekst")?.ToString();
                        }
                        else
                        {
                            return GetData("Dane.Tabela.rb28s_Rozdzial")?.ToString() + " " ;
                        }

                    }
                    else
                    {
                        return "Brak rozdziału";
                    }
                case "3":
                    if (GetData("Dane.Tabela.rb28s_Paragraf") != DBNull.Value)
                    {
                        if (wartoscTekst == "True")
                        {
                            return GetData("Dane.Tabela.rb28s_Paragraf")?.ToString() + " " + GetData("Dane.Tabela.par_Tekst")?.ToString();
                        }
                        else
                        {
                            return GetData("Dane.Tabela.rb28s_Paragraf")?.ToString() + " " ;
                        }

                    }
                    else
                    {
                        return "Brak paragrafu";
                    }
                case "4":
                    if (GetData("Dane.Tabela.rb28s_FinPar") != DBNull.Value)
                    {
                        if (wartoscTekst == "True")
                        {
                            return GetData("Dane.Tabela.rb28s_FinPar")?.ToString() + " " + GetData("Dane.Tabela.fp_Tekst")?.ToString();
                        }
                        else
                        {
                            return GetData("Dane.Tabela.rb28s_FinPar")?.ToString() + " ";
                        }

                    }
                    else
                    {
                        return "Brak Typu finansowania";
                    }
                case "5":
                    if (GetData("Dane.Tabela.rb28s_Grupa") != DBNull.Value)
                    {
                        if (wartoscTekst == "True")
                        {
                            return GetData("Dane.Tabela.rb28s_Grupa")?.ToString() + " " + GetData("Dane.Tabela.gp_Tekst")?.ToString();
                        }
                        else
                        {
                            return GetData("Dane.Tabela.rb28s_Grupa")?.ToString() + " ";
                        }

                    }
                    else
                    {
                        return "Brak Grupy paragrafów";
                    }
                default:
                    return "BRAK";
            }
        }
        /// <summary>
        /// Finds the group header text boxes and initialises them for the chosen style and group
        /// set. When the engine reports a double pass, it returns at once and changes no controls.
        /// </summary>
        public void DocumentGenerateScript()
        {
            if (Engine.IsDoublePass)
            {
                return;
            }

            // There is one list per column family: name, then the PL, ZA, WW, ZO, LU, RB, WN and
            // WFS amount boxes. The capacities are only starting sizes.
            List<TextBox> tbox1 = new List<TextBox>(5);
            List<TextBox> tbox2 = new List<TextBox>(5);
            List<TextBox> tbox3 = new List<TextBox>(9);
            List<TextBox> tbox4 = new List<TextBox>(9);
            List<TextBox> tbox5 = new List<TextBox>(9);
            List<TextBox> tbox6 = new List<TextBox>(9);
            List<TextBox> tbox7 = new List<TextBox>(9);
            List<TextBox> tbox8 = new List<TextBox>(9);
            List<TextBox> tbox9 = new List<TextBox>(9);

            // A null is put in slot 0 so that list positions 1 to 4 match the group numbers in the
            // control names.
            tbox1.Insert(0, null);
            tbox2.Insert(0, null);
            tbox3.Insert(0, null);
            tbox4.Insert(0, null);
            tbox5.Insert(0, null);
            tbox6.Insert(0, null);
            tbox7.Insert(0, null);
            tbox8.Insert(0, null);
            tbox9.Insert(0, null);


            for (int index = 1; index < 5; index++)
            {
                // The names are built from the slot number, so slot 3 of the PL family looks up
                // "grupa3PLTextBox". The direct cast throws if a control with that name is not a
                // TextBox.
                tbox1.Insert(index, (TextBox)Document.ControlByName(string.Format("grupa{0}NazwaTextBox", index)));
                tbox2.Insert(index, (TextBox)Document.ControlByName(string.Format("grupa{0}PLTextBox", index)));
                tbox3.Insert(index, (TextBox)Document.ControlByName(string.Format("grupa{0}ZATextBox", index)));
                tbox4.Insert(index, (TextBox)Document.ControlByName(string.Format("grupa{0}WWTextBox", index)));
                tbox5.Insert(index, (TextBox)Document.ControlByName(string.Format("grupa{0}ZOTextBox", index)));
                tbox6.Insert(index, (TextBox)Document.ControlByName(string.Format("grupa{0}LUTextBox", index)));
                tbox7.Insert(index, (TextBox)Document.ControlByName(string.Format("grupa{0}RBTextBox", index)));
                tbox8.Insert(index, (TextBox)Document.ControlByName(string.Format("grupa{0}WNTextBox", index)));
                tbox9.Insert(index, (TextBox)Document.ControlByName(string.Format("grupa{0}WFSTextBox", index)));
            }

            Styl stylRaportu = PodajStylRaportu();
            int liczbaGrupWZestawie = PodajLiczbeGrupWZestawie();

            // Each of the four slots is mapped through PodajNumerGrupyWZestawie to its real group
            // number before the boxes are initialised. The name box alone is passed true with a
            // final argument of 1. All eight amount boxes get false and 2.
            for (int index = 1; index < 5; index++)
            {
                int rzeczywistyNumerGrupy = PodajNumerGrupyWZestawie(index);

                InicjujPoleGrupy(tbox1[index], stylRaportu, liczbaGrupWZestawie, rzeczywistyNumerGrupy, true, null, 1);
                InicjujPoleGrupy(tbox2[index], stylRaportu, liczbaGrupWZestawie, rzeczywistyNumerGrupy, false, null, 2);
                InicjujPoleGrupy(tbox3[index], stylRaportu, liczbaGrupWZestawie, rzeczywistyNumerGrupy, false, null, 2);
                InicjujPoleGrupy(tbox4[index], stylRaportu, liczbaGrupWZestawie, rzeczywistyNumerGrupy, false, null, 2);
                InicjujPoleGrupy(tbox5[index], stylRaportu, liczbaGrupWZestawie, rzeczywistyNumerGrupy, false, null, 2);
                InicjujPoleGrupy(tbox6[index], stylRaportu, liczbaGrupWZestawie, rzeczywistyNumerGrupy, false, null, 2);
                InicjujPoleGrupy(tbox7[index], stylRaportu, liczbaGrupWZestawie, rzeczywistyNumerGrupy, false, null, 2);
                InicjujPoleGrupy(tbox8[index], stylRaportu, liczbaGrupWZestawie, rzeczywistyNumerGrupy, false, null, 2);
                InicjujPoleGrupy(tbox9[index], stylRaportu, liczbaGrupWZestawie, rzeczywistyNumerGrupy, false, null, 2);
            }
        }
        /// <summary>
        /// Gives the height of a group field for the report style: 1 for Standardowy and 0.6 for
        /// both Oszczedny styles.
        /// </summary>
        protected override float PodajWysokoscPolaGrupy(Styl styl)
        {
            switch (styl)
            {
                case Styl.Standardowy:
                    return 1f;
                case Styl.Oszczedny1:
                    return 0.6f;
                case Styl.Oszczedny2:
                    return 0.6f;
                default:
                    // For a style with no entry, the user is shown a message box, rendering is
                    // cancelled, and 0 is returned as the height.
                    MessageBox.Show("Brak definicji stylu raportu.");
                    Engine.CancelRender();
                    return 0;
            }
        }
    }
}
