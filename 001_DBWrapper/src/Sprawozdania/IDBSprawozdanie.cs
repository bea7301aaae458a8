using System;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// The wrapper of one part of a report's data, which deletes that part of a report.
	/// </summary>
	public interface IDBSprawozdanie
	{
		void Usun(Guid spr_id);
	}
}
