namespace Model.Administracja
{
    /// <summary>
    /// Delegat dla zdarzenia SelectionChanged zdefiniowanego w kontrolce SpComboBox
    /// </summary>
    /// <param name="sender">kontrolka SpComboBox</param>
    /// <param name="e">właściwości zdarzenia</param>
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}
