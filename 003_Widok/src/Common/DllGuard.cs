/*
 * Reports whether three other assemblies each return, from their own DllGuard.Get, the same fixed
 * marker string held here; Check is true only when all three match it.
 */
using Model.Common;
using DatabaseResources.Common;
using Resources.Common;
using Model;

namespace Widok.Common
{
	public class DllGuard
	{
	    static DllGuard()
	    {
	    }

        public static bool Check()
        {
            return (_get() == Model.Common.DllGuard.Get() &&
                        _get() == DatabaseResources.Common.DllGuard.Get() &&
                        _get() == Resources.Common.DllGuard.Get()
                                                     );
        }


	    private static string _get()
	    {
            return "BESTYJKA";
        }
	}
}
