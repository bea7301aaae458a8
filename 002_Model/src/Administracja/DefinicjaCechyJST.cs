/*
 * Wraps one feature-definition row (name, code and a type reference) that is read and written
 * through DB.DBDefinicjaCechyJST. It supplies defaults for new rows and validation before saving,
 * and broadcasts changes through a static event.
 */
using DBWrapper;
using System;
using DB = DBWrapper.Administracja;

namespace Model.Administracja
{
	public class DefinicjaCechyJST : Common.Element
	{

		public static event Common.DomainObjectChangedEventHandler DomainObjectChanged;

		public DefinicjaCechyJST(Guid id)
			: base(id, new DB.DBDefinicjaCechyJST())
		{
		}

		public override void OnDatabaseChanged(Common.DomainObjectChangedEventArgs dbargs)
		{
			if (DomainObjectChanged != null) DomainObjectChanged(this, dbargs);
		}

		public string Nazwa
		{
			get { return (string)Row[NameFactory.ad_CechaDefinicja.Nazwa]; }
			set { Row[NameFactory.ad_CechaDefinicja.Nazwa] = value; }
		}
		public string Kod
		{
			get { return (string)Row[NameFactory.ad_CechaDefinicja.Kod]; }
			set { Row[NameFactory.ad_CechaDefinicja.Kod] = value; }
		}

		public object SloTypId
		{
			get { return Row[NameFactory.ad_CechaDefinicja.Typ_slo_ID]; }
			set { Row[NameFactory.ad_CechaDefinicja.Typ_slo_ID] = value; }
		}

		#region implementacja prywatna

		/// <summary>
		/// Empty strings and DBNull mean a new definition fails every check in WeryfikujDane until
		/// all three values are filled in.
		/// </summary>
		protected override void UstawWartosciDomyslne()
		{
			Row[NameFactory.ad_CechaDefinicja.Nazwa] = "";
			Row[NameFactory.ad_CechaDefinicja.Kod] = "";
			Row[NameFactory.ad_CechaDefinicja.Typ_slo_ID] = DBNull.Value;
		}



		/// <summary>
		/// Errors are collected rather than stopping at the first one, so the caller sees all of
		/// them together. Returns true only when ErrorList ends up empty.
		/// </summary>
		public override bool WeryfikujDane()
		{
			ErrorList.Clear();
			if (Nazwa == string.Empty)
			{
				ErrorList.Add(new Common.Error("Nie podano nazwy", "Nazwa"));
			}
			if (Kod == String.Empty)
			{
				ErrorList.Add(new Common.Error("Nie podano kodu", "Kod"));
			}

			if (SloTypId == null || SloTypId == DBNull.Value)
				ErrorList.Add(new Common.Error("Nie wybrano rodzaju", "SloTypId"));


			return ErrorList.Count == 0;
		}

		#endregion


	}
}
