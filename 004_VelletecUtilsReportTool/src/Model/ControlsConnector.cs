/*
 * Wires filter controls together at run time. After Controls has been filled, ProcessConnections
 * picks each IFilterConnected control that names another control and carries a data or enablement
 * query. It finds the control whose FilterName equals that name and subscribes the dependent
 * control's ConnectedControlSelectedValueChangedEvent method to the other control's
 * ConnectedControlSelectedValueChanged event. Properties are read by name through
 * ReflectionHelper, so a control lacking one reads as an empty string.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Velletec.Utils.ReportTool.Model
{
    public class ControlsConnector
    {
        #region Fields
        private const string ConnectedControlSelectedValueChangedName = "ConnectedControlSelectedValueChanged";
        private const string ConnectedControlSelectedValueChangedEventName = "ConnectedControlSelectedValueChangedEvent";
        private static readonly string FilterNamePropertyName = "FilterName";
        private static readonly string ConnectedControlNamePropertyName = "ConnectedControlName";
        private static readonly string ConnectedControlSqlQueryStringPropertyName = "ConnectedControlSqlQueryString";
        private static readonly string ConnectedControlEnablementQueryStringPropertyName = "ConnectedControlEnablementQueryString";
        
        private List<Control> _controls;
        #endregion

        #region Constructors
        public ControlsConnector()
        {
            _controls = new List<Control>();
        }
        #endregion

        #region Properties
        public List<Control> Controls
        {
            get { return _controls; }
            set { _controls = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Only UiComboBoxControl instances are searched; returns the first whose FilterName equals
        /// name, or null.
        /// </summary>
        private UiComboBoxControl GetComboControl(string name)
        {
            return (from control in _controls where control is UiComboBoxControl select control).Where((control) => ((UiComboBoxControl)control).FilterName == name).Select((control) => (UiComboBoxControl)control).FirstOrDefault();
        }

        private Control GetControl(string name)
        {
            // FilterName is read by reflection, so any control type can match. Returns the first
            // match, or null when none matches.
            if ((from control in _controls where ReflectionHelper.GetValueFromProperty(control, ControlsConnector.FilterNamePropertyName) == name select control).Any())
            {
                return (from control in _controls where ReflectionHelper.GetValueFromProperty(control, ControlsConnector.FilterNamePropertyName) == name select control).First();
            }
            return null;
        }

        public void ProcessConnections()
        {
            foreach (Control control in from control in _controls where control is IFilterConnected select control)
            {
                // A link is made only when a connected name is set and at least one of the two
                // query strings is non-empty.
                if (!string.IsNullOrEmpty(ReflectionHelper.GetValueFromProperty(control, ControlsConnector.ConnectedControlNamePropertyName)))
                {
                    if (!string.IsNullOrEmpty(ReflectionHelper.GetValueFromProperty(control, ControlsConnector.ConnectedControlSqlQueryStringPropertyName)) ||
                        !string.IsNullOrEmpty(ReflectionHelper.GetValueFromProperty(control, ControlsConnector.ConnectedControlEnablementQueryStringPropertyName)))
                    {
                        Control parentControl = GetControl(ReflectionHelper.GetValueFromProperty(control, ControlsConnector.ConnectedControlNamePropertyName));
                        // When no control carries the named FilterName, the link is silently
                        // skipped.
                        if (parentControl != null)
                        {
                            // Every call adds another handler, so running ProcessConnections twice
                            // makes the dependent control react twice per change.
                            ReflectionHelper.SubscribeEvent(control, parentControl,
                                ConnectedControlSelectedValueChangedName, ConnectedControlSelectedValueChangedEventName);
                        }
                    }
                }
            }
        }
        #endregion
    }
}
