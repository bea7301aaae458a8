namespace Model.Common
{
    /// <summary>
    /// Delegat dla zdarzenia ErrorListChanged zdefiniowanego w kontrolce SpErrorProvider
    /// </summary>
    /// <param name="sender">Kontrolka SpErrorProvider</param>
    /// <param name="e">Właściwości zdarzenia</param>
    public delegate void ErrorListChangedEventHandler(object sender, ErrorListChangedEventArgs e);
}
