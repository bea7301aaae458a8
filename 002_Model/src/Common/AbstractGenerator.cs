namespace Model.Common
{
	/// <summary>
	/// Raises events only; derived generators decide when to call the three raise methods.
	/// </summary>
	public class AbstractGenerator : Element
	{		
		/// <summary>
		/// Zdarzenie wywoływane przed rozpoczęciem generowania.
		/// </summary>
		public event BeforeGenerateEventHandler BeforeGenerate;
		/// <summary>
		/// Zdarzenie wywoływane po zakończeniu generowania.
		/// </summary>
		public event AfterGenerateEventHandler AfterGenerate;
		/// <summary>
		/// zdarzenie wywoływane w momencie podjęcia się generowania kolejnego dokumentu.
		/// </summary>
		public event GeneratingEventHandler Generating;


		#region Construction
		public AbstractGenerator()
		{
		}
		#endregion

		#region Protected
		/// <summary>
		/// Wyrzucenie zdarzenia rozpoczęcia generowania dokumentu.
		/// </summary>
		protected void onBeforeGenerating(int ile)
		{
			// Each event is raised only when a handler is attached, and a new args object is
			// created per raise.
			if(BeforeGenerate != null) {
				BeforeGenerateEventArgs e = new BeforeGenerateEventArgs();
				// Total number of documents to generate, passed to handlers before the first one
				// starts.
				e.Ilosc = ile;
				BeforeGenerate(this, e);
			}
		}
		/// <summary>
		/// Wyrzucenie zdarzenia zakończenia generowania dokumentu.
		/// </summary>
		protected void onAfterGenerated()
		{
			if(AfterGenerate != null) {
				AfterGenerateEventArgs e = new AfterGenerateEventArgs();
				AfterGenerate(this, e);
			}
		}
		/// <summary>
		/// Wyrzucenie zdarzenia wskazującego na podjęcie się generowania kolejnego dokumentu.
		/// </summary>
		protected void onGenerating(int ktory)
		{
			if(Generating != null) {
				GeneratingEventArgs e = new GeneratingEventArgs();
				// Number of the document being started, for driving progress display.
				e.Aktualny = ktory;
				Generating(this, e);
			}
		}
		#endregion //Protected

	}
}
