namespace Model.Administracja
{
    /// <summary>
    /// Delegat dla zdarzenia CechaChanged zdefiniowanego w kontrolce SpButton
    /// </summary>
    /// <param name="sender">kontrolka SpButton</param>
    /// <param name="e">właściwości zdarzenia</param>
    public delegate void CechaChangedEventHandler(object sender, CechaChangedEventArgs e);
}
