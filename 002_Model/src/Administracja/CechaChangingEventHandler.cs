namespace Model.Administracja
{
    /// <summary>
    /// Delegat dla zdarzenia CechaChanging
    /// </summary>
    /// <param name="sender">obiekt wywołujący zdarzenie</param>
    /// <param name="e">właściwości zdarzenia</param>
    public delegate void CechaChangingEventHandler(object sender, CechaChangingEventArgs e);
}
