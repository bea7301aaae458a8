using Xunit;

namespace Bestia.Tests.JanusGrid
{
	/// <summary>Tests that show forms run alone: Mono's drawing libraries crash when two threads draw at once.</summary>
	[CollectionDefinition("WinForms", DisableParallelization = true)]
	public class WinFormsCollection
	{
	}
}
