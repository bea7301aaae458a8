/*
 * Declares interfaces for system information queries, for objects submitted for verification, for
 * communication package components that are written to and read from XML, and for objects with
 * begin, end and cancel editing.
 */
using System;
using System.Xml;

namespace Model.Common
{
    public interface IInofrmacjeOSystemie
    {
        string WerjsaSystemu();
        string WersjaSQL();
        string SQLLevel();
        string WersjaFrameworka();
        bool CzyZainstalowanyFramework45();
        bool CzyZainstalowanyFramework472();
        string SQLDbSize(string dbName);
        string SQLEdition();
    }

    public interface IObiektWeryfikowalny
    {
        event EventHandler Closing;
        Guid ID { get; }
        Guid TypObiektuDoWeryfikacjiID { get; }
        Model.Administracja.Weryfikator Weryfikator { get; }
        Model.Administracja.Jednostka Jednostka { get; }
        bool PelnaSzczegolowosc { get; }
        DateTime StanSlownikaNaDzien { get; }
    }

    public interface ISkladnikPaczkiKom
    {
        void PobierzXml(XmlWriter xml);
        /// <summary>
        /// The caller supplies the component version as a separate argument next to the reader.
        /// </summary>
        void WczytajZXml(XmlReader xml, int WersjaSkladnika);
        string PobierzNazwe();
        string PobierzNazweKlasy();
        object Przetworz(PrzetworzInfo info);
        int PobierzWersje();
        /// <summary>
        /// Write-only: implementations can be given this flag, but the interface offers no way to
        /// read it back.
        /// </summary>
        bool ZbudowanyZXmlWSkrzynce { set; }
        bool DostepnyPodglad { get; }
    }

    public interface ITransactionable
    {
        void BeginEdit();
        /// <summary>
        /// Unlike CancelEdit, ending an edit returns a bool that callers can check.
        /// </summary>
        bool EndEdit();
        void CancelEdit();
        EditState EditState { get; set; }
    }
}
