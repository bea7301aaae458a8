namespace Model.Common
{
    using Velletec.Library.UserAccess.UserAccess;

    /// <summary>
    /// Interfejs opisujący kontrolki edytora dla w postaci struktury drzewa
    /// </summary>
    public interface IBindable
    {
        /// <summary>
        /// Metoda przekzuje określoną wartość na określoną właściwość kontrolki edytora
        /// </summary>
        /// <param name="bindowalnaWlasciwosc">Właściwość, którą chcemy zmienić</param>
        /// <param name="wartosc">Wartość właściwości</param>
        void UstawWlasciwosc(BindowalnaWlasciwosc bindowalnaWlasciwosc, object wartosc);

        /// <summary>
        /// Metoda pobiera wartość określonej właściwości danej kontrolki
        /// </summary>
        /// <param name="bindowalnaWlasciwosc">Właściwość, z której chcemy pobrać wartość</param>
        /// <returns>Wartość właściwości</returns>
        object PobierzWlasciwosc(BindowalnaWlasciwosc bindowalnaWlasciwosc);

        /// <summary>
        /// Metoda uruchamiana po zakończeniu tworzenia edytora rejestru (EdytorRejestru)
        /// </summary>
        void InicjujBindowalneWlasciwosci();

        /// <summary>
        /// Zdarzenie sygnalizujące zmianę wartości jakiejkolwiek właściwości związanej z kontrolką
        /// </summary>
        event WlasciwosciChangedEventHandler WlasciwosciChanged;
    }
}
