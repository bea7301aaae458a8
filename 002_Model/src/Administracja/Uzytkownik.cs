/*
 * Loads, edits, validates, saves and deletes a program user kept in the AppUser table, along with
 * its detail row in ad_UzytkownikSzczegoly. Static helpers also serve the login flow: they check
 * account blocks, password rules and password age, and update the failed-login counters. An
 * instance reads the user row in its constructor and snapshots its editable values, and IsDirty
 * compares the current values with that snapshot. ZapiszDane validates through WeryfikujDane,
 * writes the user row, refreshes the ACL manager, syncs role relations and the document-workflow
 * details, then reloads the row and takes a new snapshot. All SQL goes through Polecenie, which
 * binds name/value parameter pairs on the wrapper's shared connection and transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBWrapper.ACL;
using DBWrapper.Administracja;
using DBWrapper.NameFactory;
using Velletec.Library.DbWrapper;
using Velletec.Library.UserAccess;
using Velletec.Library.UserAccess.AclElements;

namespace Model.Administracja
{
    /// <summary>
    /// Użytkownik programu (wiersz AppUser i jego rola własna w ACL): login, hasło wg polityki
    /// haseł, opis, przynależność, blokada przez administratora, role, oraz liczniki logowań, na
    /// których opiera się blokada konta po nieudanych logowaniach.
    /// </summary>
    public class Uzytkownik : Model.Common.Element
    {
        /// <summary>
        /// Kolumny AppUser czytane z wiersza użytkownika ACL.
        /// </summary>
        public static class Kolumny
        {
            public const string ID = "usr_ID";
            public const string Login = "usr_Login";
            public const string Opis = "usr_Description";
            public const string Przynaleznosc = "usr_Membership";
            public const string Zablokowany = "usr_Blocked";
        }

        private Guid _guid;
        private string _login;
        private string _opis;
        private string _przynaleznosc;
        private bool _zablokowany;
        private bool _wymusZmianeHasla;
        /// <summary>
        /// The password fields start empty and are never loaded from the database, so for an
        /// existing user they hold only what the screen typed in.
        /// </summary>
        private string _password = string.Empty;
        private string _passwordRepeat = string.Empty;
        private string _obiegDokLogin = string.Empty;
        private string _obiegDokHaslo = string.Empty;
        private string _obiegDokHasloPowtorzone = string.Empty;
        private bool _verifyThePassword;
        /// <summary>
        /// Separate from the general failed-login counter: only this counter and its date drive the
        /// lockout checks, and an administrator can edit it (0 clears the lock).
        /// </summary>
        private int _liczbaBlednychProbLogowaniaBlokady;
        /// <summary>
        /// Null for a new user until the first save, so the getters that read dates and counters
        /// from it fall back to DBNull.Value or 0.
        /// </summary>
        private DataRow _wiersz;
        private ExtendedAclRolesCollection _role;
        /// <summary>
        /// Snapshot from Stan() taken at load and after each save; IsDirty compares against it.
        /// </summary>
        private string _stanWczytany;

        /// <summary>
        /// Static, so subscribers hear about every instance: Added or Changed after a successful
        /// ZapiszDane, Removed at the start of Usun before anything is deleted.
        /// </summary>
        public static event EventHandler DomainObjectAdded;
        public static event EventHandler DomainObjectChanged;
        public static event EventHandler DomainObjectRemoved;

        /// <summary>
        /// Guid.Empty: nowy użytkownik; inny: istniejący wiersz AppUser.
        /// </summary>
        public Uzytkownik(Guid guid)
        {
            _guid = guid;
            PrawaDomain = Administracja_Uzytkownik.Domain;
            if (guid == Guid.Empty)
            {
                _login = string.Empty;
                _opis = string.Empty;
                _przynaleznosc = string.Empty;
                _wymusZmianeHasla = true;
            }
            else
            {
                // An unknown guid throws here instead of building an empty user, so callers must
                // pass Guid.Empty for a new user.
                _wiersz = WierszUzytkownika("usr_ID", guid);
                if (_wiersz == null)
                    throw new ArgumentException("Brak użytkownika " + guid + ".");
                _login = _wiersz["usr_Login"].ToString();
                _opis = _wiersz["usr_Description"] as string ?? string.Empty;
                _przynaleznosc = _wiersz["usr_Membership"] as string ?? string.Empty;
                _zablokowany = Flaga(_wiersz["usr_Blocked"]);
                _wymusZmianeHasla = Flaga(_wiersz["usr_EnforceChangingPassword"]);
                _liczbaBlednychProbLogowaniaBlokady = Liczba(_wiersz["usr_NumberOfFailedLoginAttemptsBlock"]);
                // At most one detail row is used; when none exists the workflow login and
                // passwords stay empty, and ZapiszObiegDok inserts the row on the next save.
                DataTable szczegoly = Tabela("SELECT * FROM ad_UzytkownikSzczegoly WHERE " + ad_UzytkownikSzczegoly.usr_ID + " = @id", "@id", guid);
                if (szczegoly.Rows.Count > 0)
                {
                    _obiegDokLogin = szczegoly.Rows[0][ad_UzytkownikSzczegoly.ObiegDokLogin] as string ?? string.Empty;
                    // Both password fields get the stored value, so an untouched pair passes the
                    // match check in WeryfikujDane.
                    _obiegDokHaslo = _obiegDokHasloPowtorzone = szczegoly.Rows[0][ad_UzytkownikSzczegoly._ObiegDokHaslo] as string ?? string.Empty;
                }
            }
            // For a new user AktualnyUzytkownik is null, so the role list is built without any
            // preset membership.
            _role = ExtendedAclRolesCollection.getExtendedRoles(AktualnyUzytkownik == null ? null : AktualnyUzytkownik.Role);
            // Taken last, after the roles are built, because Stan() also encodes which roles are
            // ticked.
            _stanWczytany = Stan();
        }

        /// <summary>
        /// Wartości, które ekran zmienia, z zaznaczeniem ról; różne od wczytanych (zapisanych) to zmiana użytkownika.
        /// </summary>
        private string Stan()
        {
            System.Text.StringBuilder stan = new System.Text.StringBuilder();
            // Each value is followed by '\0' so neighbouring fields cannot merge. For example,
            // login "ab" with description "c" gives "ab\0c\0…", which differs from login "a" with
            // description "bc". Role flags follow as one character per role, e.g. "101".
            foreach (object wartosc in new object[] { _login, _opis, _przynaleznosc, _zablokowany, _wymusZmianeHasla, _password, _passwordRepeat,
                _obiegDokLogin, _obiegDokHaslo, _obiegDokHasloPowtorzone, _liczbaBlednychProbLogowaniaBlokady })
                stan.Append(wartosc).Append('\0');
            foreach (ExtendedAclRole rola in _role)
                stan.Append(rola.IsSet ? '1' : '0');
            return stan.ToString();
        }

        public override bool IsDirty
        {
            // A new user always counts as dirty, even with nothing typed.
            get { return IsNew || Stan() != _stanWczytany; }
        }

        #region Właściwości

        public override bool IsNew
        {
            get { return _guid == Guid.Empty; }
        }

        public Guid Guid
        {
            get { return _guid; }
        }

        public AclUser AktualnyUzytkownik
        {
            // Null both for a new user and for an id not (yet) present in the ACL manager's user
            // list.
            get { return _guid == Guid.Empty || !Manager.Acl.Users.Contains(_guid) ? null : Manager.Acl.Users[_guid]; }
        }

        public string Login
        {
            get { return _login; }
            set
            {
                // Trimmed on input, so a login of spaces becomes empty and fails the "Podaj login"
                // check.
                _login = (value ?? string.Empty).Trim();
                ErrorList.ClearErrorForProperty("Login");
            }
        }

        public string LoginOnTab
        {
            get { return _login == string.Empty ? "Użytkownik" : _login; }
        }

        public bool LoginReadOnly
        {
            // The login can be typed only before the first save; the UPDATE in ZapiszDane never
            // writes usr_Login.
            get { return !IsNew || ReadOnly; }
        }

        /// <summary>
        /// Konta sysadmin nie zmienia nikt poza nim samym.
        /// </summary>
        public override bool ReadOnly
        {
            get
            {
                // The check is done on the login text, so any account named sysadmin becomes
                // read-only unless the logged-in user has that same id. A null LoggedUser also
                // counts as someone else.
                if (_login == "sysadmin" && (Manager.Acl.LoggedUser == null || Manager.Acl.LoggedUser.Id != _guid))
                    return true;
                return base.ReadOnly;
            }
        }

        public string Password
        {
            get { return _password; }
            set
            {
                _password = value ?? string.Empty;
                ErrorList.ClearErrorForProperty("Password");
            }
        }

        public string PasswordRepeat
        {
            get { return _passwordRepeat; }
            set
            {
                _passwordRepeat = value ?? string.Empty;
                ErrorList.ClearErrorForProperty("PasswordRepeat");
            }
        }

        /// <summary>
        /// Login i hasło użytkownika w obiegu dokumentów (ad_UzytkownikSzczegoly).
        /// </summary>
        public string ObiegDokLogin
        {
            get { return _obiegDokLogin; }
            set { _obiegDokLogin = (value ?? string.Empty).Trim(); }
        }

        public string ObiegDokHasloDoFormatki
        {
            get { return _obiegDokHaslo; }
            set
            {
                _obiegDokHaslo = value ?? string.Empty;
                // Clears the error on the repeat field, because WeryfikujDane reports a mismatch
                // there and not on this field.
                ErrorList.ClearErrorForProperty("ObiegDokHasloDoFormatkiPowtorzone");
            }
        }

        public string ObiegDokHasloDoFormatkiPowtorzone
        {
            get { return _obiegDokHasloPowtorzone; }
            set
            {
                _obiegDokHasloPowtorzone = value ?? string.Empty;
                ErrorList.ClearErrorForProperty("ObiegDokHasloDoFormatkiPowtorzone");
            }
        }

        /// <summary>
        /// Hasło edytowano: przy zapisie zostanie sprawdzone i zmienione.
        /// </summary>
        public bool VerifyThePassword
        {
            get { return _verifyThePassword; }
            set { _verifyThePassword = value; }
        }

        /// <summary>
        /// Siła hasła 0-100: długość i liczba grup znaków (wielkie, małe litery, cyfry, symbole).
        /// </summary>
        public int SilaHasla
        {
            get { return PodajSileHasla(_password); }
        }

        public string Opis
        {
            get { return _opis; }
            set { _opis = value ?? string.Empty; }
        }

        public string Przynaleznosc
        {
            get { return _przynaleznosc; }
            set { _przynaleznosc = value ?? string.Empty; }
        }

        public bool WymusZmianeHasla
        {
            get { return _wymusZmianeHasla; }
            set { _wymusZmianeHasla = value; }
        }

        public bool WymusZmianeHaslaEnabled
        {
            // sysadmin cannot be forced to change its password or be blocked, even by itself.
            get { return !ReadOnly && _login != "sysadmin"; }
        }

        /// <summary>
        /// Blokada konta przez administratora.
        /// </summary>
        public bool Zablokowany
        {
            get { return _zablokowany; }
            set { _zablokowany = value; }
        }

        public bool ZablokowanyEnabled
        {
            get { return !ReadOnly && _login != "sysadmin"; }
        }

        public bool BlokadaLogowaniaEnabled
        {
            // Clearing a login block is offered only while a lockout by the policy is actually in
            // force.
            get { return !ReadOnly && (CzasowoZablokowany || NaStaleZablokowany); }
        }

        public bool CzasowoZablokowany
        {
            // Builds a new PolitykaHasel on every read, so the current policy settings are used
            // each time.
            get { return !IsNew && CzyCzasowoZablokowany(new PolitykaHasel(), _liczbaBlednychProbLogowaniaBlokady, Data(_wiersz["usr_DateOfLastUnsuccessfulLoginBlock"])); }
        }

        public bool NaStaleZablokowany
        {
            get { return !IsNew && CzyNaStaleZablokowany(new PolitykaHasel(), _liczbaBlednychProbLogowaniaBlokady); }
        }

        public object DataOstatniegoUdanegoLogowania
        {
            get { return _wiersz == null ? DBNull.Value : _wiersz["usr_DateOfLastSuccessfulLogin"]; }
        }

        public object DataOstatniegoNieudanegoLogowania
        {
            get { return _wiersz == null ? DBNull.Value : _wiersz["usr_DateOfLastUnsuccessfulLogin"]; }
        }

        public int LiczbaBlednychProbLogowania
        {
            get { return _wiersz == null ? 0 : Liczba(_wiersz["usr_NumberOfFailedLoginAttempts"]); }
        }

        /// <summary>
        /// Licznik nieudanych logowań, od którego zależy blokada konta; 0 zdejmuje blokadę.
        /// </summary>
        public int LiczbaBlednychProbLogowaniaBlokady
        {
            get { return _liczbaBlednychProbLogowaniaBlokady; }
            set { _liczbaBlednychProbLogowaniaBlokady = value; }
        }

        public object DataOstatniegoNieudanegoLogowaniaBlokady
        {
            get { return _wiersz == null ? DBNull.Value : _wiersz["usr_DateOfLastUnsuccessfulLoginBlock"]; }
        }

        public ExtendedAclRolesCollection Role
        {
            get { return _role; }
        }

        public DataTable getListaSlownikaPrzynaleznosci()
        {
            return new DBPrzynaleznoscUzytkownika().GetTable();
        }

        #endregion

        #region Weryfikacja i zapis

        public override bool WeryfikujDane()
        {
            // Clears all errors first, so a failed save shows only the messages from this run.
            ErrorList.Clear();
            if (_login == string.Empty)
                ErrorList.Add(new Common.Error("Podaj login", "Login"));
            else if (IsNew && WierszUzytkownika("usr_Login", _login) != null)
                ErrorList.Add(new Common.Error("Login istnieje już w systemie", "Login"));

            // Password rules are checked only for a new user or after the password was edited. For
            // an existing user the guid is passed so that the minimum-age and history checks run.
            if (IsNew || _verifyThePassword)
            {
                // The policy check runs only when both entries match, so a mismatch shows a single
                // message.
                if (_password != _passwordRepeat)
                    ErrorList.Add(new Common.Error("Hasła nie są zgodne", "PasswordRepeat"));
                else
                    foreach (string blad in SprawdzHaslo(new PolitykaHasel(), _login, _password, IsNew ? null : (object)_guid))
                        ErrorList.Add(new Common.Error(blad, "Password"));
            }
            if (_obiegDokHaslo != _obiegDokHasloPowtorzone)
                ErrorList.Add(new Common.Error("Hasła nie są zgodne", "ObiegDokHasloDoFormatkiPowtorzone"));
            return ErrorList.Count == 0;
        }

        public override bool ZapiszDane()
        {
            // Validation runs again here, so ZapiszDane alone is enough to save; a read-only user
            // is never written.
            if (ReadOnly || !WeryfikujDane())
                return false;
            bool nowy = IsNew;
            if (nowy)
            {
                // The guid is assigned before the inserts, and from here IsNew is false. The local
                // nowy keeps the original answer for the log text and the choice of event.
                _guid = Guid.NewGuid();
                string hash = AclManager.HashPassword(_password);
                Wykonaj(@"INSERT INTO AppUser (usr_ID, usr_Login, usr_Password, usr_Description, usr_Membership, usr_Blocked, usr_IsBlocked,
                        usr_EnforceChangingPassword, usr_PasswordChangedDate, usr_NumberOfFailedLoginAttempts, usr_NumberOfFailedLoginAttemptsBlock)
                    VALUES (@id, @login, @haslo, @opis, @przynaleznosc, @zablokowany, 0, @wymus, @teraz, 0, 0)",
                    "@id", _guid, "@login", _login, "@haslo", hash, "@opis", _opis, "@przynaleznosc", _przynaleznosc,
                    "@zablokowany", _zablokowany, "@wymus", _wymusZmianeHasla, "@teraz", DateTime.Now);
                // The starting password also goes into the history table, so the history rule in
                // SprawdzHaslo can later reject reusing it.
                Wykonaj("INSERT INTO AppPasswordHistory (ph_ID, ph_usr_ID, ph_Password, ph_Date) VALUES (@id, @usr, @haslo, @teraz)",
                    "@id", Guid.NewGuid(), "@usr", _guid, "@haslo", hash, "@teraz", DateTime.Now);
                // ZapiszRole below looks up Manager.Acl.Roles[_guid], so the ACL data is refreshed
                // after the insert and before that lookup.
                Manager.Acl.Refresh();
            }
            else
            {
                Wykonaj(@"UPDATE AppUser SET usr_Description = @opis, usr_Membership = @przynaleznosc, usr_Blocked = @zablokowany,
                        usr_NumberOfFailedLoginAttemptsBlock = @licznik WHERE usr_ID = @id",
                    "@opis", _opis, "@przynaleznosc", _przynaleznosc, "@zablokowany", _zablokowany,
                    "@licznik", _liczbaBlednychProbLogowaniaBlokady, "@id", _guid);
                // The password changes through the ACL user object only when it was edited.
                // AktualnyUzytkownik must be found in the ACL user list at this point.
                if (_verifyThePassword)
                    AktualnyUzytkownik.ChangePassword(_password);
                // Written after any ChangePassword call, so the screen's value is the last one
                // this method stores.
                Wykonaj("UPDATE AppUser SET usr_EnforceChangingPassword = @wymus WHERE usr_ID = @id", "@wymus", _wymusZmianeHasla, "@id", _guid);
                Manager.Acl.Refresh();
            }
            ZapiszRole();
            ZapiszObiegDok();
            // The row is reloaded so that the counters and dates shown match the database. The
            // flag is reset and a new snapshot taken, so IsDirty turns false.
            _wiersz = WierszUzytkownika("usr_ID", _guid);
            _verifyThePassword = false;
            _stanWczytany = Stan();

            EventLog.Instance.LogEvent((nowy ? "Dodano użytkownika '" : "Zmieniono użytkownika '") + _login + "'", EventDomain.Administracja, EventType.Normal);
            EventHandler zdarzenie = nowy ? DomainObjectAdded : DomainObjectChanged;
            if (zdarzenie != null)
                zdarzenie(this, EventArgs.Empty);
            return true;
        }

        /// <summary>
        /// Rola własna użytkownika bierze prawa z ról zaznaczonych na liście.
        /// </summary>
        private void ZapiszRole()
        {
            // The user's own role has the user's guid as its key.
            AclRole wlasna = Manager.Acl.Roles[_guid];
            foreach (ExtendedAclRole role in _role)
            {
                // Only differences are applied: a ticked role without a relation gets one, an
                // unticked role with a relation loses it, and unchanged roles are left alone.
                bool jest = Manager.Acl.HasRelation(wlasna, role.AclRole);
                if (role.IsSet && !jest)
                    Manager.Acl.CreateRelation(wlasna, role.AclRole);
                else if (!role.IsSet && jest)
                    Manager.Acl.RemoveRelation(wlasna, role.AclRole);
            }
        }

        private void ZapiszObiegDok()
        {
            string kolumny = ad_UzytkownikSzczegoly.ObiegDokLogin + " = @login, " + ad_UzytkownikSzczegoly._ObiegDokHaslo + " = @haslo";
            // Update first; when it affects 0 rows there is no detail row yet, so one is inserted
            // with a new id.
            if (Wykonaj("UPDATE ad_UzytkownikSzczegoly SET " + kolumny + " WHERE " + ad_UzytkownikSzczegoly.usr_ID + " = @id",
                    "@login", _obiegDokLogin, "@haslo", _obiegDokHaslo, "@id", _guid) == 0)
                Wykonaj("INSERT INTO ad_UzytkownikSzczegoly (" + ad_UzytkownikSzczegoly.ID + ", " + ad_UzytkownikSzczegoly.usr_ID + ", "
                    + ad_UzytkownikSzczegoly.ObiegDokLogin + ", " + ad_UzytkownikSzczegoly._ObiegDokHaslo + ") VALUES (@nowe, @id, @login, @haslo)",
                    "@nowe", Guid.NewGuid(), "@id", _guid, "@login", _obiegDokLogin, "@haslo", _obiegDokHaslo);
        }

        public void Usun()
        {
            // The event fires before the deletes, while the user's data still exists.
            if (DomainObjectRemoved != null)
                DomainObjectRemoved(this, EventArgs.Empty);
            // The role is removed only if the ACL manager knows it, so a user without an own role
            // can still be deleted.
            AclRole wlasna = Manager.Acl.Roles.Contains(_guid) ? Manager.Acl.Roles[_guid] : null;
            if (wlasna != null)
                Manager.Acl.RemoveRole(wlasna);
            // Rows that point to the user by usr_ID are deleted before the AppUser row itself.
            Wykonaj("DELETE FROM ad_UzytkownikSzczegoly WHERE " + ad_UzytkownikSzczegoly.usr_ID + " = @id", "@id", _guid);
            Wykonaj("DELETE FROM AppPasswordHistory WHERE ph_usr_ID = @id", "@id", _guid);
            Wykonaj("DELETE FROM AppUser WHERE usr_ID = @id", "@id", _guid);
            Manager.Acl.Refresh();
            EventLog.Instance.LogEvent("Usunięto użytkownika '" + _login + "'", EventDomain.Administracja, EventType.Normal);
        }

        /// <summary>
        /// Błędy hasła wg polityki haseł (gdy wymuszana); uzytkownikID null: nowy użytkownik.
        /// </summary>
        public static string[] SprawdzHaslo(PolitykaHasel polityka, string login, string haslo, object uzytkownikID)
        {
            System.Collections.Generic.List<string> bledy = new System.Collections.Generic.List<string>();
            haslo = haslo ?? string.Empty;
            // An empty password is reported even when the policy is not enforced; with enforcement
            // off this is the only check.
            if (haslo == string.Empty)
                bledy.Add("Podaj hasło");
            if (!polityka.Wymuszaj)
                return bledy.ToArray();

            // Length and character-group rules apply only when the complexity group is enabled.
            // Each missing group adds its own message, so one password can produce several errors.
            if (polityka.CzyGrupaZlozonosciEnabled)
            {
                if (haslo.Length < polityka.MinDlugosc)
                    bledy.Add("Hasło musi mieć co najmniej " + polityka.MinDlugosc + " znaków");
                long wymagane = polityka.Zlozonosc;
                if ((wymagane & PolitykaHasel.ZLOZONOSC_WIELKIE_LITERY) != 0 && !Zawiera(haslo, char.IsUpper))
                    bledy.Add("Hasło musi zawierać wielką literę");
                if ((wymagane & PolitykaHasel.ZLOZONOSC_MALE_LITERY) != 0 && !Zawiera(haslo, char.IsLower))
                    bledy.Add("Hasło musi zawierać małą literę");
                if ((wymagane & PolitykaHasel.ZLOZONOSC_CYFRY) != 0 && !Zawiera(haslo, char.IsDigit))
                    bledy.Add("Hasło musi zawierać cyfrę");
                // A symbol is any character that is neither a letter nor a digit, so a space
                // counts.
                if ((wymagane & PolitykaHasel.ZLOZONOSC_SYMBOLE) != 0 && !Zawiera(haslo, c => !char.IsLetterOrDigit(c)))
                    bledy.Add("Hasło musi zawierać symbol");
                if (polityka.BlokujTozsamoscLoginuiIHasla && string.Equals(haslo, login, StringComparison.OrdinalIgnoreCase))
                    bledy.Add("Hasło nie może być takie samo jak login");
                // Guarded against an empty login, because IndexOf of an empty string returns 0 and
                // would flag every password.
                if (polityka.BlokujZawieranieHaslaWLoginie && !string.IsNullOrEmpty(login)
                    && haslo.IndexOf(login, StringComparison.OrdinalIgnoreCase) >= 0)
                    bledy.Add("Hasło nie może zawierać loginu");
            }

            // Minimum age and history apply only to an existing user, when the caller passed a
            // Guid.
            if (uzytkownikID is Guid)
            {
                DataRow wiersz = WierszUzytkownika("usr_ID", (Guid)uzytkownikID);
                object zmiana = wiersz == null ? null : wiersz["usr_PasswordChangedDate"];
                // Too soon when the change date plus the minimum days still lies in the future.
                // Example: changed on the 1st with a minimum of 3 days gives a limit of the 4th,
                // so a change on the 2nd is refused.
                if (zmiana is DateTime && polityka.CzyGrupaHistorii && polityka.MinLiczbaDniWaznosc > 0
                    && ((DateTime)zmiana).AddDays(polityka.MinLiczbaDniWaznosc) > DateTime.Now)
                    bledy.Add(PolitykaHasel.MSG_ZMIANA_HASLA_ZBYT_SZYBKO);
                if (polityka.CzyGrupaHistorii && polityka.DlugoscHistorii > 0)
                {
                    // Reuse is detected by comparing the new hash with the stored strings. This
                    // matches only if HashPassword returns the same string for the same password
                    // as when it was stored.
                    string hash = AclManager.HashPassword(haslo);
                    // Only the DlugoscHistorii newest entries by ph_Date are checked; older
                    // passwords may be reused.
                    DataTable historia = Tabela("SELECT TOP (" + polityka.DlugoscHistorii + ") ph_Password FROM AppPasswordHistory WHERE ph_usr_ID = @id ORDER BY ph_Date DESC",
                        "@id", uzytkownikID);
                    foreach (DataRow dr in historia.Rows)
                        if (hash == dr["ph_Password"] as string)
                        {
                            bledy.Add("Hasło było już używane");
                            // One message is enough, so the scan stops at the first match.
                            break;
                        }
                }
            }
            return bledy.ToArray();
        }

        public static int PodajSileHasla(string haslo)
        {
            if (string.IsNullOrEmpty(haslo))
                return 0;
            int grupy = (Zawiera(haslo, char.IsUpper) ? 1 : 0) + (Zawiera(haslo, char.IsLower) ? 1 : 0)
                + (Zawiera(haslo, char.IsDigit) ? 1 : 0) + (Zawiera(haslo, c => !char.IsLetterOrDigit(c)) ? 1 : 0);
            // 15 points per character group plus 4 per character, counting at most 10 characters,
            // capped at 100. Example: "Abc1" has 3 groups and length 4, giving 45 + 16 = 61.
            // "Abcdefgh12!" has 4 groups and length 11, giving 60 + 40 = 100.
            return Math.Min(100, grupy * 15 + Math.Min(haslo.Length, 10) * 4);
        }

        private static bool Zawiera(string s, Func<char, bool> warunek)
        {
            foreach (char c in s)
                if (warunek(c))
                    return true;
            return false;
        }

        #endregion

        #region Blokada konta po nieudanych logowaniach

        /// <summary>
        /// Konto zablokowane przez administratora.
        /// </summary>
        public static bool SprawdzCzyJestZablokowany(string login)
        {
            DataRow dr = WierszUzytkownika("usr_Login", login);
            // An unknown login is reported as not blocked.
            return dr != null && Flaga(dr["usr_Blocked"]);
        }

        /// <summary>
        /// Blokada stała wg polityki: próg nieudanych logowań osiągnięty, blokada nie jest czasowa.
        /// </summary>
        public static bool CzyNaStaleZablokowany(string login)
        {
            DataRow dr = WierszUzytkownika("usr_Login", login);
            return dr != null && CzyNaStaleZablokowany(new PolitykaHasel(), Liczba(dr["usr_NumberOfFailedLoginAttemptsBlock"]));
        }

        /// <summary>
        /// Blokada czasowa wg polityki: próg osiągnięty, od ostatniego nieudanego logowania nie minął
        /// czas blokady.
        /// </summary>
        public static bool CzyCzasowoZablokowany(string login)
        {
            DataRow dr = WierszUzytkownika("usr_Login", login);
            return dr != null && CzyCzasowoZablokowany(new PolitykaHasel(), Liczba(dr["usr_NumberOfFailedLoginAttemptsBlock"]),
                Data(dr["usr_DateOfLastUnsuccessfulLoginBlock"]));
        }

        private static bool CzyNaStaleZablokowany(PolitykaHasel polityka, int licznik)
        {
            // Permanent lock: the policy's lock group and permanent mode are on, and the counter
            // has reached the threshold. No time limit applies.
            return polityka.CzyGrupaBlokadyEnabled && polityka.BlokadaStala && licznik >= polityka.ProgBlokadyKonta;
        }

        private static bool CzyCzasowoZablokowany(PolitykaHasel polityka, int licznik, DateTime? ostatnie)
        {
            // Temporary lock lasts LiczbaMinutBlokadyKonta minutes from the last counted failure.
            // Example: threshold 3, 15 minutes, counter 3, last failure at 10:00: locked at 10:10,
            // free at 10:16. Without a date it is never locked.
            return polityka.CzyGrupaBlokadyEnabled && polityka.BlokadaCzasowa && licznik >= polityka.ProgBlokadyKonta
                && ostatnie.HasValue && ostatnie.Value.AddMinutes(polityka.LiczbaMinutBlokadyKonta) > DateTime.Now;
        }

        /// <summary>
        /// Dni do wygaśnięcia hasła (od jego zmiany do końca okresu ważności polityki haseł), gdy
        /// polityka każe przypominać i zostało ich nie więcej niż dni ostrzeżenia; inaczej null.
        /// </summary>
        public static int? PodajDniDoWygasnieciaHasla(string login)
        {
            PolitykaHasel polityka = new PolitykaHasel();
            DataRow dr = WierszUzytkownika("usr_Login", login);
            DateTime? zmiana = dr == null ? null : Data(dr["usr_PasswordChangedDate"]);
            if (!zmiana.HasValue || !polityka.CzyGrupaHistoriiEnabled || !polityka.LiczbaDniOstrzPrzedWygasnieciemEnabled)
                return null;
            // Counts from the date of the change, without its time. Example: changed on the 1st
            // with a maximum of 30 days ends on the 31st; on the 26th this gives 5, returned when
            // the warning period is 7 or more days.
            int dni = (zmiana.Value.Date.AddDays(polityka.MaksLiczbaDniWaznosc) - DateTime.Today).Days;
            return dni <= polityka.LiczbaDniOstrzPrzedWygasnieciem ? (int?)dni : null;
        }

        public static void ZarejestrujNieudaneLogowanie(string login)
        {
            // Updates only the general counter and the date of the last failure; lockout uses the
            // separate Block columns updated by ZarejestrujCzasNieudanegoLogowanieDoBlokady.
            Wykonaj(@"UPDATE AppUser SET usr_NumberOfFailedLoginAttempts = ISNULL(usr_NumberOfFailedLoginAttempts, 0) + 1,
                    usr_DateOfLastUnsuccessfulLogin = @teraz WHERE usr_Login = @login", "@teraz", DateTime.Now, "@login", login);
        }

        /// <summary>
        /// Liczy nieudane logowanie do blokady konta; przy blokadzie czasowej licznik zaczyna się od
        /// nowa, gdy od poprzedniego minęło więcej niż LiczbaMinutOpoznNieudLogowan minut.
        /// </summary>
        public static void ZarejestrujCzasNieudanegoLogowanieDoBlokady(string login)
        {
            PolitykaHasel polityka = new PolitykaHasel();
            DataRow dr = WierszUzytkownika("usr_Login", login);
            if (dr == null || !polityka.CzyGrupaBlokadyEnabled)
                return;
            DateTime teraz = DateTime.Now;
            DateTime? ostatnie = Data(dr["usr_DateOfLastUnsuccessfulLoginBlock"]);
            int licznik = Liczba(dr["usr_NumberOfFailedLoginAttemptsBlock"]);
            // Under temporary locking, a failure after a long gap restarts the count. Example: gap
            // of 15 minutes, previous failure at 10:00, new one at 10:20, so the counter resets
            // and 1 is stored. At 10:10 the counter would go from 2 to 3 instead.
            if (polityka.BlokadaCzasowa && (!ostatnie.HasValue || ostatnie.Value.AddMinutes(polityka.LiczbaMinutOpoznNieudLogowan) < teraz))
                licznik = 0;
            // The date is written on every counted failure, so a temporary lock always runs from
            // the latest one.
            Wykonaj("UPDATE AppUser SET usr_NumberOfFailedLoginAttemptsBlock = @licznik, usr_DateOfLastUnsuccessfulLoginBlock = @teraz WHERE usr_ID = @id",
                "@licznik", licznik + 1, "@teraz", teraz, "@id", dr["usr_ID"]);
        }

        public static void ZarejestrujUdaneLogowanie(string login)
        {
            // A successful login clears both counters and the lock date but keeps the date of the
            // last failed login.
            Wykonaj(@"UPDATE AppUser SET usr_NumberOfFailedLoginAttempts = 0, usr_NumberOfFailedLoginAttemptsBlock = 0,
                    usr_DateOfLastUnsuccessfulLoginBlock = NULL WHERE usr_Login = @login", "@login", login);
        }

        public static void WyzerujLicznikProbLogowania(string login)
        {
            // Only the general counter is cleared; the lockout counter and its date stay
            // unchanged.
            Wykonaj("UPDATE AppUser SET usr_NumberOfFailedLoginAttempts = 0 WHERE usr_Login = @login", "@login", login);
        }

        #endregion

        #region Dane

        private static DataRow WierszUzytkownika(string kolumna, object wartosc)
        {
            // The column name is joined into the SQL text, so callers pass only the literal column
            // names used in this class; the value is a bound parameter.
            DataTable dt = Tabela("SELECT * FROM AppUser WHERE " + kolumna + " = @wartosc", "@wartosc", wartosc);
            // Only the first row is returned and null means no match.
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }

        private static SqlCommand Polecenie(string sql, object[] parametry)
        {
            // Every command uses the wrapper's shared connection and its current transaction
            // field, so these statements run inside whatever transaction that field holds.
            SqlCommand cmd = new SqlCommand(sql, AbstractMSSQLWrapper.Connection, AbstractMSSQLWrapper._transaction);
            // Parameters arrive as name, value pairs; a trailing name without a value is skipped
            // and a null value is sent as DBNull.Value.
            for (int i = 0; i + 1 < parametry.Length; i += 2)
                cmd.Parameters.AddWithValue((string)parametry[i], parametry[i + 1] ?? DBNull.Value);
            return cmd;
        }

        private static DataTable Tabela(string sql, params object[] parametry)
        {
            DataTable dt = new DataTable();
            using (SqlCommand cmd = Polecenie(sql, parametry))
            using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                da.Fill(dt);
            return dt;
        }

        private static int Wykonaj(string sql, params object[] parametry)
        {
            using (SqlCommand cmd = Polecenie(sql, parametry))
                return cmd.ExecuteNonQuery();
        }

        private static bool Flaga(object o)
        {
            // Null or DBNull reads as false rather than throwing.
            return o != null && o != DBNull.Value && Convert.ToBoolean(o);
        }

        private static int Liczba(object o)
        {
            // Null or DBNull reads as 0, so a user who never failed a login has a count of 0.
            return o == null || o == DBNull.Value ? 0 : Convert.ToInt32(o);
        }

        private static DateTime? Data(object o)
        {
            // Anything that is not a DateTime, including DBNull, becomes null, which the lockout
            // and expiry checks treat as having no date.
            return o is DateTime ? (DateTime?)(DateTime)o : null;
        }

        #endregion
    }
}
