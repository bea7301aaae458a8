namespace DBWrapper.Administracja
{
	/// <summary>
	/// The reachable units of a JST or JO installation (JstFactory, JoFactory): the lists of DBJednostkaCache.
	/// </summary>
	public class DBJednostkaCacheSJ : DBJednostkaCache
	{
		public DBJednostkaCacheSJ()
		{
		}
	}
}
