// Replaces Janus.Data.JanusCollectionBase: the base of the Janus collections, a list that can be enumerated.
using System.Collections;

namespace Janus.Data
{
	public abstract class JanusCollectionBase : CollectionBase
	{
	}
}
