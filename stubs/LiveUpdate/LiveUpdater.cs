// Stand-in for the maker's LiveUpdate client (the update server of the program). There is no update
// server here (ApplicationInitializer sets none up), so no update is ever available.
using System;

namespace LiveUpdate.LiveUpdater
{
	public class LiveUpdater
	{
		public bool IsUpdateAvailable
		{
			get { return false; }
		}

		public void Update(bool pytaj)
		{
			throw new InvalidOperationException("Brak serwera aktualizacji.");
		}
	}
}
