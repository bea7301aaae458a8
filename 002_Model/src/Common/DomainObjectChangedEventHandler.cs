namespace Model.Common
{
    /// <summary>
    /// Delegat dla zdarzenia DomainObjectChanged zdefiniowanego w formularzu Common.DomainDialog
    /// </summary>
    /// <param name="sender">Ustawione właściwości obiektu</param>
    /// <param name="e">Właściwości zdarzenia</param>
    public delegate void DomainObjectChangedEventHandler(object sender, DomainObjectChangedEventArgs e);
}
