/*
 * Declares event delegates for reports, along with enums for quarters, date basis, and column and
 * row symbols, and a status attribute bit.
 */
namespace Model.Sprawozdania
{
    public delegate void DataSprawozdaniaZFormGeneratedEventHandler(object sender, DataSprawozdaniaZFormGeneratedEventArgs e);

    public delegate void SprawdzenieSprawozdanDoPodpisaniaEventHandler(object sender, SprawdzenieSprawozdanDoPodpisaniaEventArgs e);

    public delegate void WeryfikacjaZnacznikaGeneratedEventHandler(object sender, WeryfikacjaZnacznikaGeneratedEventArgs e);

    public delegate void WyborAdresataGeneratedEventHandler(object sender, WyborAdresataGeneratedEventArgs e);

    public delegate void WyborRoliEventHandler(object sender, WyborRoliEventArgs e);

    public delegate void ZadanieKorektyGeneratedEventHandler(object sender, ZadanieKorektyGeneratedEventArgs e);

    public enum KwartalRb27s
    {
        I,
        II,
        III,
        IV
    }

    public enum KwartalRb28s
    {
        I,
        II,
        III,
        IV
    }

    public enum KwartalRbPDP
    {
        /// <summary>
        /// Here II is 0 and IV is 1, whereas in KwartalRb27s and KwartalRb28s II is 1 and IV is 3,
        /// so casting a quarter between these enums through its integer changes the quarter.
        /// </summary>
        II,
        IV
    }

    public enum StanWedlug
    {
        /// <summary>
        /// The three StanWedlug enums share member names and order, so values 0 to 2 match across
        /// them.
        /// </summary>
        DATY_SPRAWOZDANIA,
        DATY_STATUSU,
        DATY_WYSLANIA_PRZEZ_JST
    }

    public enum StanWedlugRb27s
    {
        DATY_SPRAWOZDANIA,
        DATY_STATUSU,
        DATY_WYSLANIA_PRZEZ_JST
    }

    public enum StanWedlugRb28s
    {
        DATY_SPRAWOZDANIA,
        DATY_STATUSU,
        DATY_WYSLANIA_PRZEZ_JST
    }

    public enum SymbolKolumnyRb27s
    {
        WYK,
        DOT
    }

    public enum SymbolKolumnyRb28s
    {
        WYK,
        ZOB
    }

    public enum SymbolKolumnyRbPDP
    {
        WYK,
        SOS,
        SUU,
        SDD,
        SDP,
        SDR
    }

    /// <summary>
    /// Wiersze części A sprawozdania Rb-PDP
    /// </summary>
    public enum SymbolWierszaRbPDP
    {
        /// <summary>
        /// A1 is 0 and A12 is 11, so each integer value is the row number minus one.
        /// </summary>
        A1,
        A2,
        A3,
        A4,
        A5,
        A6,
        A7,
        A8,
        A9,
        A10,
        A11,
        A12
    }

    /// <summary>
    /// Stałe definicji sprawozdań
    /// </summary>
    public static class Definicje
    {
        /// <summary>
        /// Bity atrybutu statusu sprawozdania (spr_StatusAtrybut): AGREGACJA to bit atrybutu statusu "StatusUstawianyPoAgregacji"
        /// </summary>
        [System.Flags]
        public enum StatusSprawozdania : long
        {
            /// <summary>
            /// 0x1000 is 4096, bit 12. Test it with (status &amp; AGREGACJA) != 0: a status of
            /// 0x1003 has it set, while 0x0FFF does not.
            /// </summary>
            AGREGACJA = 0x1000
        }
    }
}
