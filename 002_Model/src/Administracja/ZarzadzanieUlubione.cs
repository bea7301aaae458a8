/*
 * Forwards favourites-list edits by position to Ulubione from the ACL manager and returns its bool
 * result.
 */
#region

using static DBWrapper.ACL.Manager;
using Model.Common;

#endregion

namespace Model.Administracja
{
    public class ZarzadzanieUlubione : Element
    {
        public bool DoGory(int position)
        {
            return Ulubione.Up(position);
        }

        public bool NaDol(int position)
        {
            // Moving an item down is done as Up on the next position; for example, position 2
            // calls Up(3).
            return Ulubione.Up(position + 1);
        }

        public bool Usun(int position)
        {
            return Ulubione.RemoveAt(position);
        }

        public bool Separator()
        {
            return Ulubione.AddSeparator();
        }

        public ZarzadzanieUlubione()
        {
        }
    }
}
