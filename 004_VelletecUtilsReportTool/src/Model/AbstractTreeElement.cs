/*
 * Holds the id, element type, owning report id and name of one element in a report tree, and
 * raises NameChange on every assignment to Name.
 */
using System;

namespace Velletec.Utils.ReportTool.Model
{
    public class AbstractTreeElement
    {
        private Guid _id;
        private Guid _reportId;
        private ReportList.ElementType   _type;

        public AbstractTreeElement( Guid id, ReportList.ElementType type )
        {
            _id   = id;
            _type = type;
        }

		public event AbstractTreeElementNameEventHandler NameChange;

		public Guid Id {
            get   {
                return _id;
            }
        }

        /// <summary>
        /// The constructor does not set this, so it stays Guid.Empty until a caller assigns it.
        /// </summary>
        public Guid ReportId {
            get   {
                return _reportId;
            }
            set  {
                _reportId = value;
            }
        }

        public ReportList.ElementType     Type {
            get   {
                return _type;
            }
        }

		private string _name;

		public string Name {
			get {
				return this._name;
			}
			set {
				// The event fires before the field changes, so a handler reading Name still sees
				// the old value. It also fires when the value is unchanged.
				onNameChange( value );
				this._name = value;
			}
		}

		private void onNameChange( string newName ) {
			if ( NameChange != null )
				this.NameChange( this, new AbstractTreeElementNameEventArgs( newName ) );
		}
    }
}
