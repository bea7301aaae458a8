namespace Model.Common
{
    /// <summary>
    /// Delegat dla zdarzenia Generating zdefiniowanego w przycisku do generowania raportów w programie Word
    /// </summary>
    /// <param name="sender">Przycisk do generowania raportów</param>
    /// <param name="e">Właściwości zdarzenia</param>
    public delegate void GeneratingEventHandler(object sender, GeneratingEventArgs e);
}
