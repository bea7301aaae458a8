/*
 * Defines a property attribute that carries a display name, and a base class for option sets that
 * hold an AclProfile and hand saving and resetting to it. The parameterless constructor takes the
 * default profile for Manager.Acl, and the other constructor takes a profile from the caller.
 */
using System;
using System.Data.SqlClient;

using Velletec.Library.DbWrapper;

using Velletec.Library.UserAccess;
using Velletec.Library.UserAccess.Collections;

namespace DBWrapper.ACL
{
    #region DisplayNameAttribute
    /// <summary>
    ///  Zezwala nadaæ w³aœciwoœci jawn¹ nazwê robocz¹
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class DisplayNameAttribute : Attribute
    {
        /// <summary>
        /// Holds the name given to the constructor; the public setter lets it change afterwards.
        /// </summary>
        private string displayName;
        public string DisplayName
        {
            get { return displayName; }
            set { displayName = value; }
        }

        public DisplayNameAttribute(string displayName)
        {
            this.displayName = displayName;
        }
    }
    #endregion

    #region AbstractOptions
    public abstract class AbstractOptions : DescriptedObject
    {
        #region Fields
        /// <summary>
        /// Shared with subclasses; every method below works on this profile, so it must be non-null
        /// before any of them is called.
        /// </summary>
        protected AclProfile Profile;
        #endregion

        #region Constructors
        protected AbstractOptions()
        {
            Profile = AclProfile.GetDefaultProfile(Manager.Acl);
        }

        protected AbstractOptions(AclProfile profile)
        {
            Profile = profile;
        }

        #endregion

        #region Methods

        public void ResetToDefault()
        {
            // Removes each name listed in Profile.Names that the profile, viewed as an
            // AclCollection, reports it contains.
            foreach (string name in Profile.Names)
            {
                if (((AclCollection)Profile).Contains(name))
                {
                    Profile.Remove(name);
                }
            }
        }


        /// <summary>
        /// Turns any exception from Profile.SaveAll into false, so callers learn of a failure only
        /// through the return value and the exception itself is lost.
        /// </summary>
        public bool SaveAll()
        {
            try
            {
                Profile.SaveAll();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void ResetAll()
        {
            Profile.ResetAll();
        }
        #endregion
    }
    #endregion
}
