namespace Model.Common
{
    /// <summary>
    /// Delegat dla zdarzenia DomainDialog zdefiniowanego w kontrolce SpButtonEdit
    /// </summary>
    /// <param name="sender">kontrolka SpButtonEdit</param>
    /// <param name="e">Właściwości zdarzenia</param>
    public delegate void DomainDialogEventHandler(object sender, DomainDialogEventArgs e);
}
