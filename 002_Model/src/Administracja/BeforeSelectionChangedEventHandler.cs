namespace Model.Administracja
{
    /// <summary>
    /// Delegat dla zdarzenia BeforeSelectionChanged zdefiniowanego w kontrolce SpButton
    /// </summary>
    /// <param name="sender">kontrolka SpButton</param>
    /// <param name="e">właściwości zdarzenia</param>
    public delegate void BeforeSelectionChangedEventHandler(object sender, BeforeSelectionChangedEventArgs e);
}
