namespace Model.Administracja
{
    /// <summary>
    /// Delegat dla zdarzenia SelectDate zdefiniowanego w kontrolce SpDateEdit
    /// </summary>
    /// <param name="sender">kontrolka SpDateEdit</param>
    /// <param name="e">Właściwości zdarzenia</param>
    public delegate void SelectDateEventHandler(object sender, DateEventArgs e);
}
