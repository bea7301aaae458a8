/*
 * Marks value cells of a Janus GridEX record row as unavailable or read-only, according to
 * template flags read from that row's own cells. SetRowFormat checks the Niedostepny flag, then
 * markers in the WypelniaSieDlaLat text, then the TylkoOdczyt flag, and applies only the first
 * branch that matches. Value cells are picked by column keys containing "Prognoz", "Wykon" or
 * "_Plan". Each disabled cell goes through UstawJakoNiedostepna, which blanks it and shows an
 * icon.
 */
using PelveVia;
using PelveVia.Ui;
using System.Drawing;
using System.Linq;
using System.Windows.Input;
using System;
using Janus.Windows.GridEX;
using Model;
using Model.Common;
using Widok.Common;
using Widok.Common.Ui;
using DBWrapper;
using System.Collections.Generic;
using Windows.Forms.Menus;
using Model.Uchwaly;
using Windows.Forms.Buttons;
using Model.UchwalyWPF;
using Model.Enums.UchwalyWPF;
using Resources;
using Model.Enums.Audyt;

namespace Widok.UchwalyWPF
{
    public class WPFAbstractContent : BestiaDetailedContentUI
    {
        public WPFAbstractContent(Element element, AbstractContent parent) : base(element, parent)
        {
        }
        /// <summary>
        /// Builds the content with a null parent.
        /// </summary>
        public WPFAbstractContent(Element element) : this(element, null)
        {
        }

        public WPFAbstractContent() : base()
        {
        }

        /// <summary>
        /// Rows that are not records are left alone. The row is also left alone when Niedostepny is
        /// null. The rokBudzetowy argument drives the {n} and {&gt;2019} branches, while {&lt;=n}
        /// reads the document's own RokBudzetowy instead.
        /// </summary>
        protected void SetRowFormat(GridEXRow g, GridEXFormatStyle fsReadOnly, bool autoPrzeliczanie, int rokBudzetowy)
        {
            if (g.RowType == RowType.Record)
            {
                // True only for the row with symbol "7.2" when the element's Tag is "WPF2020_3".
                // It keeps such rows out of the catch-all branch below.
                bool clzReadOnlyCzesc7_2 = g.Cells[NameFactory.uch_WPFPozycjaWzorca.Symbol].Value.ToString() == "7.2" && (((Model.Common.AbstractDomainClass)((Model.UchwalyWPF.AbstractWPF)_element))).Tag == "WPF2020_3";
                if (g.Cells[NameFactory.uch_WPFPozycjaWzorca.Niedostepny].Value == null) { return; }
                if ((bool)g.Cells[NameFactory.uch_WPFPozycjaWzorca.Niedostepny].Value)
                {
                    foreach (GridEXCell c in g.Cells)
                    {
                        // The non-short-circuit | evaluates all three substring tests, and any
                        // match selects the cell.
                        if (c.Column.Key.IndexOf("Prognoz") != -1 | c.Column.Key.IndexOf("Wykon") != -1 | c.Column.Key.IndexOf("_Plan") != -1)
                        {
                            UstawJakoNiedostepna(c);
                        }
                    }
                }
                else if ((g.Cells[NameFactory.uch_WPFPozycjaWzorca.WypelniaSieDlaLat].Text != "") & !(g.Cells[NameFactory.uch_WPFPozycjaWzorca.WypelniaSieDlaLat].Text.Contains("{!0}") | g.Cells[NameFactory.uch_WPFPozycjaWzorca.WypelniaSieDlaLat].Text.Contains("{<=n}") | g.Cells[NameFactory.uch_WPFPozycjaWzorca.WypelniaSieDlaLat].Text.Contains("{>2019}") | g.Cells[NameFactory.uch_WPFPozycjaWzorca.WypelniaSieDlaLat].Text.Contains("{=2020}") | g.Cells[NameFactory.uch_WPFPozycjaWzorca.WypelniaSieDlaLat].Text.Contains("{n}") | clzReadOnlyCzesc7_2))
                {
                    // Reached when WypelniaSieDlaLat is non-empty but holds none of the known
                    // markers and the row is not the 7.2 case. Every value cell is disabled, as
                    // for Niedostepny.
                    foreach (GridEXCell c in g.Cells)
                    {
                        if (c.Column.Key.IndexOf("Prognoz") != -1 | c.Column.Key.IndexOf("Wykon") != -1 | c.Column.Key.IndexOf("_Plan") != -1)
                        {
                            UstawJakoNiedostepna(c);
                        }
                    }
                }
                else if (g.Cells[NameFactory.uch_WPFPozycjaWzorca.WypelniaSieDlaLat].Text.Contains("{<=n}"))
                {
                    foreach (GridEXCell c in g.Cells)
                    {
                        if (c.Column.Key.IndexOf("_Plan") == -1 & c.Column.Key.IndexOf("Wykon") == -1 & c.Column.Key.IndexOf("Prognoz") != -1)
                        {
                            // Only pure forecast columns are checked; Plan and Wykon cells stay
                            // untouched. The four characters after "Prognoza" must parse as a
                            // year, otherwise Convert throws. For example, "Prognoza2023" is
                            // disabled unless the document's budget year is 2023.
                            if (Convert.ToInt16(c.Column.Key.Substring("Prognoza".Length, 4)) != ((WPF)Element).Dokument.RokBudzetowy) { UstawJakoNiedostepna(c); }
                        }
                    }
                }
                else if (g.Cells[NameFactory.uch_WPFPozycjaWzorca.WypelniaSieDlaLat].Text.Contains("{n}"))
                {
                    foreach (GridEXCell c in g.Cells)
                    {
                        if (c.Column.Key.IndexOf("_Plan") != -1 | c.Column.Key.IndexOf("Wykon") != -1 | c.Column.Key.IndexOf("Prognoz") != -1)
                        {
                            // Every Plan and Wykon cell is disabled. A forecast cell survives only
                            // if its year equals rokBudzetowy, so with 2022 only "Prognoza2022"
                            // stays editable.
                            if (c.Column.Key.IndexOf("Prognoz") == -1 || Convert.ToInt16(c.Column.Key.Substring("Prognoza".Length, 4)) != rokBudzetowy) { UstawJakoNiedostepna(c); }
                        }
                    }
                }
                else if (g.Cells[NameFactory.uch_WPFPozycjaWzorca.WypelniaSieDlaLat].Text.Contains("{=2020}"))
                {
                    foreach (GridEXCell c in g.Cells)
                    {
                        if (c.Column.Key.IndexOf("_Plan") != -1 | c.Column.Key.IndexOf("Wykon") != -1 | c.Column.Key.IndexOf("Prognoz") != -1)
                        {
                            // Same rule as {n}, but the kept forecast year is fixed at 2020.
                            if (c.Column.Key.IndexOf("Prognoz") == -1 || Convert.ToInt16(c.Column.Key.Substring("Prognoza".Length, 4)) != 2020) { UstawJakoNiedostepna(c); }
                        }
                    }
                }
                else if (clzReadOnlyCzesc7_2)
                {
                    foreach (GridEXCell c in g.Cells)
                    {
                        // Only forecast cells remain editable in the 7.2 row.
                        if (c.Column.Key.IndexOf("_Plan") != -1 || c.Column.Key.IndexOf("Wykon") != -1 || c.Column.Key.IndexOf("Prognoz") != -1) { if (c.Column.Key.IndexOf("Prognoz") == -1) { UstawJakoNiedostepna(c); } }
                    }
                }
                else if (g.Cells[NameFactory.uch_WPFPozycjaWzorca.WypelniaSieDlaLat].Text.Contains("{>2019}"))
                {
                    List<string> lstKolejnoscKolumn = ((Model.UchwalyWPF.AbstractWPF)Element).KolumnyWartosci.Split(',').ToList();
                    lstKolejnoscKolumn.Remove(NameFactory.uch_WPFPozycja.Plan3Kwartal01);
                    foreach (GridEXCell c in g.Cells)
                    {
                        string kolumna = c.Column.Key;
                        int indexKolumny = lstKolejnoscKolumn.IndexOf(kolumna);
                        if (kolumna == NameFactory.uch_WPFPozycja.Plan3Kwartal01) { indexKolumny = lstKolejnoscKolumn.IndexOf(NameFactory.uch_WPFPozycja.PrzewidywaneWykonanie01); }
                        // Columns missing from the list (index -1) are skipped. With rokBudzetowy
                        // 2021 the offset is -5, so positions 0 to 4 are disabled and position 5
                        // onward stays editable.
                        if (indexKolumny != -1 & indexKolumny - 7 + (rokBudzetowy - 2019) < 0) { UstawJakoNiedostepna(c); }
                    }
                }
                else if ((bool)g.Cells[NameFactory.uch_WPFPozycjaWzorca.TylkoOdczyt].Value)
                {
                    foreach (GridEXCell c in g.Cells)
                    {
                        // Read-only cells keep their values and only get fsReadOnly, and only when
                        // autoPrzeliczanie is on.
                        if (c.Column.Key.IndexOf("Prognoz") != -1 | c.Column.Key.IndexOf("Wykon") != -1 | c.Column.Key.IndexOf("_Plan") != -1) { if (autoPrzeliczanie) { c.FormatStyle = fsReadOnly; } }
                    }
                    if (g.Cells[NameFactory.uch_WPFPozycjaWzorca.WypelniaSieDlaLat].Value.ToString().Contains("{!0}"))
                    {
                        foreach (GridEXCell c in g.Cells)
                        {
                            if (c.Column.Key.IndexOf("Prognoz") != -1 | c.Column.Key.IndexOf("Wykon") != -1 | c.Column.Key.IndexOf("_Plan") != -1)
                            {
                                // "%" is stripped before parsing with the current culture, so "0%"
                                // or "0,00" displays as empty. Any other non-numeric text throws.
                                if (c.Text != string.Empty && Convert.ToDecimal(c.Text.Replace("%", "")) == 0) { c.Text = string.Empty; }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces any earlier style with a fresh one, places a 16×16 icon at the top-left and
        /// clears the text. It is used for every cell that must not be filled.
        /// </summary>
        protected void UstawJakoNiedostepna(GridEXCell c)
        {
            c.FormatStyle = new GridEXFormatStyle();
            c.Image = IconManager.GetIcon("OPCJA_2.ICO", 16, 16).ToBitmap();
            c.FormatStyle.ImageHorizontalAlignment = ImageHorizontalAlignment.Near;
            c.FormatStyle.ImageVerticalAlignment = ImageVerticalAlignment.Top;
            c.Text = string.Empty;
        }
    }
}
