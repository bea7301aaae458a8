/*
 * Picks the concrete subsystem factory once per process, from the unit type in the licence. A
 * static flag makes every later call return without reading the licence again.
 */
using Model.Common;

namespace Widok
{
	public partial class ApplicationInitializer
	{
		private static bool _fabrykaUstawiona;

		/// <summary>
		/// Raz na cały program: fabryka podsystemu (SubSystemFactory.Concrete) według typu jednostki
		/// z licencji.
		/// </summary>
		static partial void UstawFabrykePodsystemu()
		{
			if (_fabrykaUstawiona)
				return;
			switch (Licencja.Instance.TypJednostki)
			{
				case Licencja.TypJednostkiEnum.MF:
					SubSystemFactory.Concrete = new MfFactory();
					break;
				case Licencja.TypJednostkiEnum.RIO:
					SubSystemFactory.Concrete = new RioFactory();
					break;
				case Licencja.TypJednostkiEnum.JO:
					SubSystemFactory.Concrete = new JoFactory();
					break;
				// Any unit type without its own case gets JstFactory.
				default:
					SubSystemFactory.Concrete = new JstFactory();
					break;
			}
			_fabrykaUstawiona = true;
		}
	}
}
