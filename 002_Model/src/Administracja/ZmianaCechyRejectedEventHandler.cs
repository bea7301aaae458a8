namespace Model.Administracja
{
    /// <summary>
    /// Delegat dla zdarzenia ZmianaCechyRejected zdefiniowanego w kontrolce SpButton
    /// </summary>
    /// <param name="sender">kontrolka SpButton</param>
    /// <param name="e">właściwości zdarzenia</param>
    public delegate void ZmianaCechyRejectedEventHandler(object sender, ZmianaCechyRejectedEventArgs e);
}
