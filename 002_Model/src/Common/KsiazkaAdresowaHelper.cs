using System;
using System.Data;
using System.Collections;
using Model.Administracja;

namespace Model.Common
{
	/// <summary>
	/// Static lookups of document recipients for the licensed unit as sender.
	/// </summary>
	public class KsiazkaAdresowaHelper
	{
		private static Model.Administracja.Jednostka _jednostkaNadawca;

		public static Model.Administracja.Jednostka Nadawca
		{
			get
			{
				// Loaded lazily on first use and kept for the process; a later change of the
				// licensed JstID is not seen. The JO level works on its JST's licence: its sender is
				// its organisational unit, the JST's recipient of the level's type (the link the
				// licence step makes between the two).
				if(_jednostkaNadawca == null)
				{
					Guid nadawca = Licencja.Instance.JstID;
					if (SubSystemFactory.Concrete is JoFactory)
						nadawca = (Guid)new DBWrapper.Administracja.DBJednostkaOdbiorca().PodajOdbiorce(SubSystemFactory.Concrete.TypOdbiorcy.ID, nadawca).Rows[0][DBWrapper.NameFactory.ad_Jednostka.ID];
					_jednostkaNadawca = new Jednostka(nadawca);
				}
				return _jednostkaNadawca;
			}
		}

		public static Guid PodajGuidOdbiorcy(Guid typOdbiorcyId)
		{
			return PodajGuidOdbiorcy(typOdbiorcyId, KsiazkaAdresowaHelper.Nadawca.ID);
		}

		public static Guid PodajGuidOdbiorcy(Guid typOdbiorcyId, Guid nadawcaConstID)
		{
            // Ten odbiorca nie występuje na liście, a jest wymagany
            if (Model.Administracja.SlownikHelper.GetInstance().PodajPozycjeSlownika(typOdbiorcyId).Kod.ToString() == "DFST MF")
                return new Guid("{D88ED523-6D0C-4684-87FF-BCEB14AA8EA7}");

			// When several recipients are found, the first row returned by the query is used.
			ArrayList guidyWlasciwychOdbiorcow = PodajGuidyOdbiorcow(typOdbiorcyId, nadawcaConstID);

			// No recipient throws instead of returning Guid.Empty.
			if(guidyWlasciwychOdbiorcow.Count>0)
				return (Guid) guidyWlasciwychOdbiorcow[0];
			else
				throw new Exception("Brak odbiorcy na liście");

		}





		public static ArrayList PodajGuidyOdbiorcow(Guid typOdbiorcyId)
		{
			return PodajGuidyOdbiorcow(typOdbiorcyId, KsiazkaAdresowaHelper.Nadawca.ID);
		}

		public static ArrayList PodajGuidyOdbiorcow(Guid typOdbiorcyId, Guid nadawcaConstID)
		{
			ArrayList guidyWlasciwychOdbiorcow = new ArrayList();

			DBWrapper.Administracja.DBJednostkaOdbiorca dbOdbiorcy = new DBWrapper.Administracja.DBJednostkaOdbiorca();
			//określenie właściwych odbiorców dokumentu
			DataTable wlasciweDane = dbOdbiorcy.PodajOdbiorce(typOdbiorcyId, nadawcaConstID);

			foreach(DataRow dr in wlasciweDane.Rows)
			{
				// ConstID values are collected as boxed objects; PodajGuidOdbiorcy casts them to
				// Guid.
				guidyWlasciwychOdbiorcow.Add(dr[DBWrapper.NameFactory.ad_Jednostka.ConstID]);
			}

			return guidyWlasciwychOdbiorcow;
		}


		public static Guid PodajGuidRIO(string WK)
		{
			DBWrapper.Administracja.DBJednostkaOdbiorca dbOdbiorcy = new DBWrapper.Administracja.DBJednostkaOdbiorca();

			Guid typOdbiorcyId = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOdbiorcow, "RIO");
			//określenie właściwych odbiorców dokumentu
			DataTable wlasciweDane = dbOdbiorcy.PodajOdbiorce(typOdbiorcyId, KsiazkaAdresowaHelper.Nadawca.ID);

			foreach(DataRow dr in wlasciweDane.Rows)
			{
				// Loads one unit per row to compare WK, so the cost grows with the number of RIO
				// recipients.
				Jednostka j = new Jednostka((Guid) dr[DBWrapper.NameFactory.ad_Jednostka.ID]);
				// The first RIO with a matching WK wins; its ConstID, not the row ID, is returned.
				if(j.WK == WK)
					return (Guid) dr[DBWrapper.NameFactory.ad_Jednostka.ConstID];
			}

			// Thrown both when no RIO is linked and when none has this WK.
			throw new Exception("Brak odbiorcy na liście");
		}

	}
}
