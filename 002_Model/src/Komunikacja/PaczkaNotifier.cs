/*
 * Tells the components of a mailbox message about its sending or its recovery from the server. The
 * package is rebuilt from the stored bytes, and for each component whose type has a public method
 * named WyslanoSkladnik or OdzyskanoSkladnik, that method is called by reflection with the date
 * and the recipients. Both public methods share Powiadom and differ only in the method name.
 */
using System;
using System.Collections;
using System.Reflection;
using Model.Common;

namespace Model.Komunikacja
{
    /// <summary>
    /// Powiadamia składniki wysłanej paczki o wysłaniu (WyslanoSkladnik) albo o odzyskaniu jej
    /// z serwera (OdzyskanoSkladnik); składnik bez takiej metody jest pomijany.
    /// </summary>
    public class PaczkaNotifier
    {
        private readonly string _nazwaKlasy;
        private readonly string _nazwa;

        public PaczkaNotifier(string nazwaKlasy, string nazwa)
        {
            _nazwaKlasy = nazwaKlasy;
            _nazwa = nazwa;
        }

        public void PowiadomSkladnikiOWyslaniu(byte[] dane, DateTime data, ArrayList odbiorcy)
        {
            Powiadom("WyslanoSkladnik", dane, data, odbiorcy);
        }

        public void PowiadomSkladnikiOOdzyskaniu(byte[] dane, DateTime data, ArrayList odbiorcy)
        {
            Powiadom("OdzyskanoSkladnik", dane, data, odbiorcy);
        }

        private void Powiadom(string metoda, byte[] dane, DateTime data, ArrayList odbiorcy)
        {
            // Only class names that start with the prefix followed by a space (at least one
            // NazwaKlasy marker) and messages with data are handled.
            if (!(_nazwaKlasy ?? string.Empty).StartsWith(PaczkaKomunikacyjna.NazwaKlasyPaczki + " ") || dane == null)
                return;

            PaczkaKomunikacyjna paczka = Skrzynka.OdczytajPaczke(dane, false);
            // Components are built one by one, so each is notified before the next one is built.
            foreach (ISkladnikPaczkiKom skladnik in paczka.ZbudujSkladniki())
            {
                MethodInfo m = skladnik.GetType().GetMethod(metoda);
                if (m == null)
                    continue;
                ParameterInfo[] parametry = m.GetParameters();
                // The argument array follows the method's signature: date first, recipients
                // second, later parameters their default or null; for example,
                // WyslanoSkladnik(DateTime, ArrayList, bool x = true) receives data, odbiorcy,
                // true.
                object[] argumenty = new object[parametry.Length];
                argumenty[0] = data;
                if (argumenty.Length > 1)
                    argumenty[1] = odbiorcy;
                for (int i = 2; i < argumenty.Length; i++)
                    argumenty[i] = parametry[i].HasDefaultValue ? parametry[i].DefaultValue : null;
                m.Invoke(skladnik, argumenty);
            }
        }
    }
}
