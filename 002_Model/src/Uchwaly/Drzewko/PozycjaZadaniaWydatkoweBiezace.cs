/*
 * Dictionary node for current expenditure tasks, built from the task-type dictionary rows coded
 * "zadanieBiezace". The public constructor makes a node covering every such row and, when there
 * are several, one child per row. Each node's Key is the list of task-type IDs its task list
 * shows. Menu keys other than the list are read as task-type GUIDs for creating a task.
 */
namespace Model.Uchwaly.Drzewko
{
	using System;
	using System.Collections;
	using System.Data;
	using Model.Administracja;
	using Model.Common;
	using Model.Uchwaly;
	using DBWrapper;
	using DBWrapper.ACL;

	/// <summary>
	/// Pozycja dotycz±ca zadań wydatkowych BIEŻ¡CYCH w drzewku
	/// </summary>
	public class PozycjaZadaniaWydatkoweBiezace : AbstractPozycjaDrzewka
	{
		/// <summary>
		/// Chaining with Guid.Empty makes this node's Key collect every matching ID.
		/// </summary>
		public PozycjaZadaniaWydatkoweBiezace() : this(Guid.Empty, "Zadania wydatkowe")
		{

			PrawaDomain = Uchwaly_Zadanie.Domain;

            DataView dataView = SlownikHelper.GetInstance().PodajSlownik(SlownikHelper.Kod.typyZadanWydatkowych);
            // Appended with "and", so it narrows whatever filter the dictionary view already
            // holds.
            dataView.RowFilter += " and " + NameFactory.ad_Slownik.Kod + "='zadanieBiezace'";
            // With exactly one matching type no children are added, since this node already lists
            // it.
            if (dataView.Count > 1)
			{
				NazwaIkonki = "folder otwarty.ico";
				foreach (DataRowView dR in dataView)	
                    DodajDziecko(new PozycjaZadaniaWydatkoweBiezace((Guid)dR[NameFactory.ad_Slownik.ID], dR[NameFactory.ad_Slownik.LiczbaMnoga].ToString()));
			}

		}

		private PozycjaZadaniaWydatkoweBiezace(Guid key, string name)
		{
            ArrayList selectedIDs = new ArrayList();
            // The name must be at least 9 characters. For "Zadania wydatkowe" the slice is
            // "wydatkow", giving the label "Lista zadań wydatkowych".
            MenuPozycji.Add(new ElementMenu("Lista zadań " + name.ToLower().Substring(8, name.Length - 9) + "ych", "lista", true));

            DataView dataView = SlownikHelper.GetInstance().PodajSlownik(SlownikHelper.Kod.typyZadanWydatkowych);
            dataView.RowFilter += " and " + NameFactory.ad_Slownik.Kod + "='zadanieBiezace'";
            foreach (DataRowView dR in dataView)
            {
                // Guid.Empty selects all rows; any other key selects only its own row, giving a
                // one-item list.
                if (key == (Guid)dR[NameFactory.ad_Slownik.ID] || key == Guid.Empty)
                    selectedIDs.Add(dR[NameFactory.ad_Slownik.ID]);
            }

            Key = selectedIDs;
            Nazwa = name;
            NazwaIkonki = "index.ico";
		}

		#region AbstractPozycjaDrzewka Members

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
		{
		    // A null menu gives null; "lista" opens the tasks for the IDs in Key, and any other
		    // key goes to the GUID path below.
		    return elementMenu != null ? 
                elementMenu.Key == "lista" ? new Model.Uchwaly.ListaZadan((ArrayList) Key) : wykonajMenu(elementMenu) : null;

		}

		/// <summary>
		/// Treats any other menu key as a task-type GUID; a key that fails to parse gives null.
		/// </summary>
		private AbstractDomainClass wykonajMenu(ElementMenu elementMenu)
		{
			AbstractDomainClass adcRoot;

			try
			{
				// The task is created with Guid.Empty as its identifier and the parsed menu key as
				// its type.
				adcRoot = (AbstractDomainClass) SubSystemFactory.Concrete.MakeZadanie(Guid.Empty, new Guid(elementMenu.Key));
			}
			catch (FormatException)
			{
				adcRoot =null;
			}

			return adcRoot;
		}
		#endregion
	}
}
