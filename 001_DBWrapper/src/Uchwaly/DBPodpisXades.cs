using Velletec.Library.DbWrapper;

namespace DBWrapper.Uchwaly
{
	/// <summary>
	/// The rows of ad_PodpisXades: the XAdES signatures (and refusals) of reports and planning documents.
	/// </summary>
	public class DBPodpisXades : AbstractMSSQLWrapper
	{
		public DBPodpisXades()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_PodpisXades");
			}
		}
	}
}
