namespace Model.Common
{
    /// <summary>
    /// Zdarzenie zmiany aktualnej pozycji dla obiektów z interfejsem IBindable
    /// </summary>
    /// <param name="sender">Obiekt który wywołał zdarzenie (zwykle właściwość AktualnaPozycja klasy DanePozycjaNadrzedna)</param>
    /// <param name="e">Właściwości</param>
    public delegate void AktualnaPozycjaChangedEventHandler(object sender, AktualnaPozycjaChangedEventArgs e);
}
