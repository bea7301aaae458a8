namespace Model.Common
{
    /// <summary>
    /// Delegat dla zdarzenia AfterGenerate zdefiniowanego w przycisku do generowania raportów w programie Word
    /// </summary>
    /// <param name="sender">Przycisk do generowania raportów</param>
    /// <param name="e">Właściwości zdarzenia</param>
    public delegate void AfterGenerateEventHandler(object sender, AfterGenerateEventArgs e);
}
