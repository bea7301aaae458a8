/*
 * Keeps the binders for a single model and refreshes their controls from it. The constructor
 * subscribes to the model's WlasciwosciChanged event. Add gives each binder the model and at once
 * pushes the current value into its control. A change event refreshes every binder when it names
 * no properties, and otherwise only the binders whose property equals one it names. Remove and
 * Clear detach binders one at a time, while Dispose unsubscribes, releases every binder and drops
 * the model reference.
 */
using System;
using System.Collections.Generic;

using Model.Common;

namespace Widok.Bindings
{
	/// <summary>
	/// Odpowiedzialny za zarzadzanie powiazaniami modelu z widokiem.
	/// </summary>
	public class BindingManager
	{
        private IBindable _model;

		private List<Binder> _bindings = new List<Binder>();

		/// <summary>
		/// Tworzy menagera powiązań dla podaneo modelu.
		/// </summary>
		/// <param name="model"></param>
        public BindingManager(IBindable model)
		{
            _model = model;
            // From here the model holds a reference to this manager until Dispose unsubscribes. A
            // null model throws at this line.
            _model.WlasciwosciChanged += this.model_PropertiesChanged;
        }

        /// <summary>
		/// Pobiera dodane obiekty powiązań.
		/// </summary>
		/// <returns></returns>
		public Binder[] Binders
		{
			get
			{
                // Returns a snapshot array, so adding or removing binders while a caller loops
                // over it does not break that loop.
                return _bindings.ToArray();
			}
		}

        public IBindable DomainObject
        {
            get { return _model; }
        }

        /// <summary>
		/// Dodaje powiązanie do menagera
		/// </summary>
		/// <param name="binder"></param>
		public void Add(Binder binder)
		{
            _bindings.Add(binder);

            // The model must be assigned before SetView, because SetView reads the value through
            // DomainObject.
            binder.DomainObject = _model;
            binder.SetView();
        }

		/// <summary>
		/// Ustawia widok wszystkich powiązań.
		/// </summary>
        public void SetView()
        {
            foreach(Binder binder in this.Binders)
                binder.SetView();
        }
        
        /// <summary>
		/// Ustawia widok powiązań o podanym BindowalnaWl.
		/// </summary>
		/// <param name="bindowalnaWlasciwosc"></param>
        public void SetView(BindowalnaWlasciwosc bindowalnaWlasciwosc)
        {
            Binder[] binders = Items(bindowalnaWlasciwosc);
            foreach(Binder b in binders)
                b.SetView();
		}

        /// <summary>
        /// Usuwa podane powiązanie.
        /// </summary>
        /// <param name="binder"></param>
        public void Remove(Binder binder)
        {
            if (binder != null)
            {
                _bindings.Remove(binder);
                binder.DomainObject = null;
                binder.Dispose();
            }
        }

        /// <summary>
        /// Zwraca powiązania z obektami BindowalnaWl podanego Enum'a.
        /// </summary>
        /// <param name="bindowalnaWlasciwosc"></param>
        public Binder[] Items(BindowalnaWlasciwosc bindowalnaWlasciwosc)
        {
			List<Binder> pBinder = new List<Binder>();

            foreach(Binder _Binder in _bindings)
            {
                // Matching uses Equals, so several binders can share one property, for example a
                // grid and a label, and all of them are returned in the order they were added.
                if (_Binder.BindowalnaWlasciwosc.Equals(bindowalnaWlasciwosc)) 
                {
				    pBinder.Add(_Binder);
                }
            }

            return pBinder.ToArray();
		}

        public System.Windows.Forms.Control[] BindedControls(BindowalnaWlasciwosc bindowalnaWlasciwosc)
        {
            List<System.Windows.Forms.Control> controls = new List<System.Windows.Forms.Control>();

            // Controls come back in the order their binders were added, one per matching binder.
            Binder[] binders = this.Items(bindowalnaWlasciwosc);
            for (int i = 0; i < binders.Length; i++)
            {
                if (binders[i].BindowalnaWlasciwosc.Equals(bindowalnaWlasciwosc))
                    controls.Add(binders[i].Control);
            }
            return controls.ToArray();
        }

		/// <summary>
		/// Usuwa wszystkie powiązania.
		/// </summary>
		public void Clear()
		{
            // Each pass removes the current first element, so the loop ends when the list is
            // empty. A foreach here would fail, because Remove changes the list during
            // enumeration.
            while (_bindings.Count > 0)
            {
                this.Remove(_bindings[0]);
            }
		}

        private void model_PropertiesChanged(object sender, WlasciwosciChangedEventArgs args)
        {
            // A null or empty property list means the whole model may have changed, so every
            // binder is refreshed.
            if (args.BindowalneWlasciwosci == null || args.BindowalneWlasciwosci.Length == 0)
            {
                foreach (Binder _Binder in _bindings)
                {
                    _Binder.SetView();
                }
            }
            else
            {
                // The outer loop runs over the changed properties, so a property listed twice
                // refreshes its binders twice.
                foreach (Model.Common.BindowalnaWlasciwosc bindowalnaWlasciwosc in args.BindowalneWlasciwosci)
                {
                    foreach (Binder _Binder in _bindings)
                    {
                        if (_Binder.BindowalnaWlasciwosc.Equals(bindowalnaWlasciwosc))
                        {
                            _Binder.SetView();
                        }
                    }
                }
            }		
	    }

        public void Dispose()
        {
            // Unsubscribing comes first, so a change raised during teardown no longer reaches
            // binders that are being disposed.
            _model.WlasciwosciChanged -= this.model_PropertiesChanged;

            // Unlike Clear, this leaves the binders in _bindings and only detaches and disposes
            // them.
            foreach (Binder _Binder in _bindings)
            {
                _Binder.DomainObject = null;
                _Binder.Dispose();
            }

            _model = null;
        }
	}
    
}
