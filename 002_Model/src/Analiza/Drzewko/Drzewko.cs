/*
 * Rebuilds the tree from scratch: clears it, adds six fixed branches in a set order, then raises
 * the change notification so listeners see the finished tree.
 */
using Model.Common;
using Model.Analiza.Drzewko;

namespace Model.Analiza.Drzewko {
    public class Drzewko : AbstractDrzewko {
        public override void StworzDrzewko() {
            this.Wyczysc();

            DodajGalaz(new PozycjaWskazniki());
            DodajGalaz(new PozycjaWyliczenia());
            DodajGalaz(new PozycjaWarianty());
            DodajGalaz(new PozycjaSymulacje());
            DodajGalaz(new PozycjaKategorie());
            DodajGalaz(new PozycjaCechyJST());

            this.onDrzewkoChanged();
        }
    }
}
