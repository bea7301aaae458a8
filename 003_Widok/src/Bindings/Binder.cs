/*
 * Links one WinForms control to one bindable property of a model object. Subclasses implement
 * SetView (model to control) and SetModel (control to model). The model is not a constructor
 * argument: it arrives later through DomainObject, and BindingManager sets it before the first
 * SetView. Dispose drops the control and property references.
 */
using System;

using System.Windows.Forms;
using Model.Common;

namespace Widok.Bindings
{
	public abstract class Binder
	{
		#region pola

		private BindowalnaWlasciwosc _bindowalnaWlasciwosc = null;
		private IBindable _domainObject = null;
		private Control _control = null;

		#endregion
		#region metody

		/// <summary>
		/// Przekazuje dane z widoku do modelu
		/// </summary>
		public abstract void SetModel();
		/// <summary>
		/// Ustawia widok na podstawie danych modelu
		/// </summary>
		public abstract void SetView();

		public Binder(Control control, BindowalnaWlasciwosc bindowalnaWlasciwosc)
		{
		    // A property with an empty name is rejected. A null property, or a null name, throws
		    // NullReferenceException here instead.
		    if (bindowalnaWlasciwosc.NazwaWlasciwosci.Length == 0)
		    {
		        throw new ArgumentException();
		    }

		    _bindowalnaWlasciwosc = bindowalnaWlasciwosc;
		    _control = control;
		}

        virtual public IBindable DomainObject
        {
            get { return _domainObject; }
            set { _domainObject = value; }
        }

		/// <summary>
		/// Powiązana właściwość modelu
		/// </summary>
		public BindowalnaWlasciwosc BindowalnaWlasciwosc
		{
			get { return _bindowalnaWlasciwosc; }
			protected set { _bindowalnaWlasciwosc = value; }
		}

		public Control Control
		{
			get { return _control; }
		    private set { _control = value; }
        }

        /// <summary>
        /// DomainObject is not cleared here; BindingManager sets it to null before calling Dispose.
        /// </summary>
        virtual public void Dispose()
        {
          this.Control = null;
          this.BindowalnaWlasciwosc = null;
        }

		#endregion
	}
}
