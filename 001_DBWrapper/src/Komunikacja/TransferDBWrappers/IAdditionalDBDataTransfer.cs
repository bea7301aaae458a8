using System;
using System.Data;

namespace DBWrapper.Komunikacja.TransferDBWrappers
{
	/// <summary>
	/// Data that goes with a communication package besides its own: read to send, and prepared in
	/// the database before a received package is processed.
	/// </summary>
	public interface IAdditionalDBDataTransfer
	{
		DataTable PobierzDane();

		bool WykonajPrzedPrzetworzeniem(Guid jstConstID);
	}
}
