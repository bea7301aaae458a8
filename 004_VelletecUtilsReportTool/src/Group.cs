/*
 * Holds a named group with an id and a parent group id, and signals editing outcomes through
 * events. The first constructor creates a new group with a fresh Guid and sets NewGroup; the
 * second wraps an existing id and name. Save raises GroupNameChanged and then Close, while Cancel
 * raises only Close. Both pass null event arguments.
 */
using System;

namespace Velletec.Utils.ReportTool
{
   public class Group
   {
      private Guid _id;
      private string _name;
      private Guid _parentGroupId;
      private bool _newGroup = false;

      /// <summary>
      /// Chains to the id constructor first, which clears _newGroup, so the flag has to be set
      /// afterwards in this body.
      /// </summary>
      public Group(string _name, Guid _parentGroupId)
          : this(Guid.NewGuid(), _name)
      {
         this._name = _name;
         this._parentGroupId = _parentGroupId;

         _newGroup = true;
      }
      public Group(Guid id, string name)
      {
         _id = id;
         _name = name;

         _newGroup = false;
      }

      public Guid Id {
          get { return _id; }
      }
      public string Name
      {
         get
         {
            // Never returns null; a null name reads as an empty string.
            if (_name == null) return string.Empty;
            return _name;
         }
         set { _name = value; }
      }
      public Guid ParentGroupId
      {
         get { return _parentGroupId; }
         set { _parentGroupId = value; }
      }
      public bool NewGroup
      {
         get { return _newGroup; }
      }

      public event EventHandler GroupNameChanged;
      private void onGroupNameChanged()
      {
         if (GroupNameChanged != null) GroupNameChanged(this, null);
      }

      public void Save()
      {
         onGroupNameChanged();
         onClose();
      }
      public void Cancel()
      {
         onClose();
      }

      public event EventHandler Close;
      private void onClose()
      {
         if (Close != null) Close(this, null);
      }
   }

   public class GroupNameEventArgs : EventArgs
   {
      public Group Group;

      public GroupNameEventArgs(Group group)
      {
         this.Group = group;
      }
   }
}
