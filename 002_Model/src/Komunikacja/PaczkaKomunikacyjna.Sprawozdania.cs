using System.Collections.Generic;
using System.Linq;
using Model.Sprawozdania;

namespace Model.Komunikacja
{
    public partial class PaczkaKomunikacyjna
    {
        /// <summary>
        /// Sprawozdania dysponentów w paczce (kandydaci do wysyłki do TREZOR).
        /// </summary>
        public IEnumerable<SprawozdanieDysponent> PobierzSprawozdaniaTrezor()
        {
            return _skladniki.OfType<SprawozdanieDysponent>();
        }

        /// <summary>
        /// Sprawozdania w paczce (kandydaci do wysyłki do GUS).
        /// </summary>
        public IEnumerable<Sprawozdanie> PobierzSprawozdaniaGus()
        {
            return _skladniki.OfType<Sprawozdanie>();
        }
    }
}
