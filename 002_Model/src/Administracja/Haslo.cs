/*
 * Changes the logged-in user's own password. Each of the three setters turns null into an empty
 * string and clears only its own field's error, so a corrected field drops its message before the
 * next check. WeryfikujDane compares the stored hash with the hash of the typed old password,
 * checks that both new entries match, and applies the password policy only when they do.
 * ZapiszDane saves only after that check passes, then blanks all three fields and logs the change.
 */
using System;
using Velletec.Library.UserAccess;
using Velletec.Library.UserAccess.AclElements;

namespace Model.Administracja
{
    /// <summary>
    /// Zmiana hasła zalogowanego użytkownika: stare hasło, nowe hasło wpisane dwa razy i sprawdzone
    /// wg polityki haseł.
    /// </summary>
    public class Haslo : Common.Element
    {
        private string _stareHaslo = string.Empty;
        private string _noweHaslo = string.Empty;
        private string _powtorzHaslo = string.Empty;

        public Haslo()
        {
            // Forces the save prompt until a successful ZapiszDane clears it.
            WymusZapytanieOZapis = true;
        }

        public string StareHaslo
        {
            get { return _stareHaslo; }
            set
            {
                _stareHaslo = value ?? string.Empty;
                ErrorList.ClearErrorForProperty("StareHaslo");
            }
        }

        public string NoweHaslo
        {
            get { return _noweHaslo; }
            set
            {
                _noweHaslo = value ?? string.Empty;
                ErrorList.ClearErrorForProperty("NoweHaslo");
            }
        }

        public string PowtorzHaslo
        {
            get { return _powtorzHaslo; }
            set
            {
                _powtorzHaslo = value ?? string.Empty;
                ErrorList.ClearErrorForProperty("PowtorzHaslo");
            }
        }

        public int SilaHasla
        {
            // Computed from the current new password on every read.
            get { return Uzytkownik.PodajSileHasla(_noweHaslo); }
        }

        /// <summary>
        /// Każdy zalogowany użytkownik może zmienić swoje hasło.
        /// </summary>
        public override bool ReadOnly
        {
            get { return DBWrapper.ACL.Manager.Acl.LoggedUser == null; }
        }

        public override bool WeryfikujDane()
        {
            ErrorList.Clear();
            AclUser uzytkownik = DBWrapper.ACL.Manager.Acl.LoggedUser;
            if (uzytkownik == null)
            {
                ErrorList.Add(new Common.Error("Brak zalogowanego użytkownika", "StareHaslo"));
                return false;
            }
            // A column value that is not a string becomes null and always counts as a wrong old
            // password.
            if (uzytkownik.Row["usr_Password"] as string != AclManager.HashPassword(_stareHaslo))
                ErrorList.Add(new Common.Error("Nieprawidłowe stare hasło", "StareHaslo"));
            // Policy errors appear only when the two entries match, so a mismatch shows only the
            // mismatch message.
            if (_noweHaslo != _powtorzHaslo)
                ErrorList.Add(new Common.Error("Hasła nie są zgodne", "PowtorzHaslo"));
            else
                foreach (string blad in Uzytkownik.SprawdzHaslo(new PolitykaHasel(), uzytkownik.Name, _noweHaslo, uzytkownik.Id))
                    ErrorList.Add(new Common.Error(blad, "NoweHaslo"));
            return ErrorList.Count == 0;
        }

        public override bool ZapiszDane()
        {
            if (!WeryfikujDane())
                return false;
            AclUser uzytkownik = DBWrapper.ACL.Manager.Acl.LoggedUser;
            uzytkownik.ChangePassword(_noweHaslo);
            WymusZapytanieOZapis = false;
            // After a successful change the fields are blank, so saving again fails the
            // old-password check until new values are typed.
            _stareHaslo = _noweHaslo = _powtorzHaslo = string.Empty;
            EventLog.Instance.LogEvent("Użytkownik '" + uzytkownik.Name + "' zmienił hasło", EventDomain.Administracja, EventType.Normal);
            return true;
        }
    }
}
