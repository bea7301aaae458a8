/*
 * Shows a financial statement on the same screen as AbstractBilansContent and adds nothing to it;
 * both constructors only pass on to the base.
 */
using Model.Common;
using PelveVia.Ui;

namespace Widok.Sprawozdania
{
	/// <summary>
	/// Sprawozdanie finansowe (SprawozdanieFinansowe): ekran jak AbstractBilansContent.
	/// </summary>
	public class AbstractSprawozdanieFinansoweContent : AbstractBilansContent
	{
		public AbstractSprawozdanieFinansoweContent()
		{
		}

		public AbstractSprawozdanieFinansoweContent(Element elem, AbstractContent parentContent)
			: base(elem, parentContent)
		{
		}
	}
}
