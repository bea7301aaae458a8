using System;

namespace Model.Administracja
{
    /// <summary>
    /// Model danych klasy "Jednostka Regon"
    /// </summary>
    public class JednostkaRegon : Common.Element
    {
        #region Eventy publiczne

        /// <summary>
        /// Ten event występuje przy usunięciu obiektu JednostkaRegon
        /// </summary>
        public static event Common.DomainObjectChangedEventHandler JednostkaRegonChanged;

        #endregion

        #region Konstruktor

        ///<summary>
        ///Tworzy obiekt na podstawie elementu w bazie danych.
        ///</summary>
        /// <param name="id">Id elementu w bazie danych</param>
        public JednostkaRegon(Guid id) : base(id, (Velletec.Library.DbWrapper.AbstractMSSQLWrapper)new DBWrapper.Administracja.DBJednostkaRegon(), DBWrapper.ACL.Administracja_Jednostka.Domain)
        {
        }

        #endregion

        #region Publiczne metody modyfikacji danych
        
        /// <summary>
        /// Event arguments are captured before Row.Delete, because the row data may not be readable
        /// after deletion.
        /// </summary>
        public void Usun()
        {
            Model.Common.DomainObjectChangedEventArgs args = new Model.Common.DomainObjectChangedEventArgs();

            args.Type = Model.Common.DomainObjectChangedEventArgs.ActionType.deleted;
            args.ID = this.ID;
            args.ModifiedObject = this;

            Row.Delete();
            // Listeners are notified only after ZapiszDoBazy returns. If saving throws, no event
            // is raised.
            ZapiszDoBazy();
            OnDatabaseChanged(args);
        }
        #endregion

        #region Metody wywoływane przez komponent widoku

        #region Zapisywanie dokumentu do bazy

        /// <summary>
        /// The event is static, so every subscriber hears about every deleted unit. The sender
        /// identifies which object raised it.
        /// </summary>
        public override void OnDatabaseChanged(Model.Common.DomainObjectChangedEventArgs dbargs)
        {
            //wywołujemy ewent na każdym listenerze
            if (JednostkaRegonChanged != null)
            {
                JednostkaRegonChanged(this, dbargs);
            }
        }

        #endregion

        #endregion
    }
}
