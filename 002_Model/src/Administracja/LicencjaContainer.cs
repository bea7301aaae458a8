using System;

namespace Model.Administracja
{
    /// <summary>
    /// Dane licencji jednostki macierzystej przenoszone w pliku jednostki: ID, skrót i klucz,
    /// nazwa, typ jednostki.
    /// </summary>
    public class LicencjaContainer
    {
        public Guid ConstId { get; set; }
        public byte[] Hash { get; set; }
        public byte[] Klucz { get; set; }
        public string Nazwa { get; set; }
        public int Typ { get; set; }
    }
}
