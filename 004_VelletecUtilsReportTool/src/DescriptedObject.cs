/*
 * Lets the property grid show the controls' properties under custom labels. The
 * DisplayNameAttribute declared here carries the label. Because it lives in the same namespace as
 * the controls, their [DisplayName] attributes resolve to it rather than to the
 * System.ComponentModel one. DescriptedObject answers type-description queries with the standard
 * reflection results, except in GetProperties. There, each descriptor is wrapped in an
 * ExtendedPropertyDescriptor, which forwards every member but DisplayName and reads that from the
 * attribute, falling back to the property's own name.
 */
using System;
using System.ComponentModel;

namespace Velletec.Utils.ReportTool
{
    /// <summary>
    /// Represent attribute containing property description
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class DisplayNameAttribute : Attribute
    {
        private string _displayName;

        /// <summary>
        /// Gets or sets property answering for descriptor 
        /// </summary>
        public string DisplayName
        {
            get => _displayName;
            set => _displayName = value;
        }

        /// <summary>
        /// Init attribute
        /// </summary>
        /// <param name="name">Descriptor to seting</param>
        public DisplayNameAttribute(string name)
        {
            _displayName = name;
        }
    }


    /// <summary>
    ///     Class providing possibility to extend property list by own attribute
    /// </summary>
    public class ExtendedPropertyDescriptor : PropertyDescriptor
    {
        #region Methods

        /// <summary>Constructor get argument as base property descriptor</summary>
        /// <param name="basePropertyDescriptor"> The base property descriptor</param>
        public ExtendedPropertyDescriptor(PropertyDescriptor basePropertyDescriptor) : base(basePropertyDescriptor)
        {
            // The base constructor copies the name and attributes; all value access goes through
            // the stored descriptor.
            this.basePropertyDescriptor = basePropertyDescriptor;
        }

        public override AttributeCollection Attributes => basePropertyDescriptor.Attributes;

        public override bool CanResetValue(Object component) => basePropertyDescriptor.CanResetValue(component);

        public override Type ComponentType => basePropertyDescriptor.ComponentType;

        public override string DisplayName
        {
            get
            {
                // Matches the exact type only, so a subclass of DisplayNameAttribute is skipped.
                // AllowMultiple is false, so at most one attribute can match.
                foreach (Attribute attribute in Attributes)
                {
                    if (attribute.GetType().Equals(typeof(DisplayNameAttribute)))
                    {
                        return (attribute as DisplayNameAttribute).DisplayName;
                    }
                }
                // Without the attribute, the property's code name is shown.
                return Name;
            }
        }

        public override string Description => basePropertyDescriptor.Description;

        public override object GetValue(object component) => this.basePropertyDescriptor.GetValue(component);

        public override bool IsReadOnly => this.basePropertyDescriptor.IsReadOnly;

        public override string Name => this.basePropertyDescriptor.Name;

        public override Type PropertyType => this.basePropertyDescriptor.PropertyType;

        public override void ResetValue(object component) => basePropertyDescriptor.ResetValue(component);

        public override bool ShouldSerializeValue(object component) => basePropertyDescriptor.ShouldSerializeValue(component);

        public override void SetValue(object component, object value) => basePropertyDescriptor.SetValue(component, value);

        #endregion

        #region Fields

        private PropertyDescriptor basePropertyDescriptor;

        #endregion
    }

    /// <summary>
    /// Object whose properties a property grid shows under their DisplayName attribute.
    /// </summary>
    public class DescriptedObject : ICustomTypeDescriptor
    {
        /// <summary>
        /// Each call passes true for noCustomTypeDesc, so TypeDescriptor uses reflection instead of
        /// calling back into this ICustomTypeDescriptor, which would recurse without end.
        /// </summary>
        public AttributeCollection GetAttributes() => TypeDescriptor.GetAttributes(this, true);

        public string GetClassName() => TypeDescriptor.GetClassName(this, true);

        public string GetComponentName() => TypeDescriptor.GetComponentName(this, true);

        public TypeConverter GetConverter() => TypeDescriptor.GetConverter(this, true);

        public EventDescriptor GetDefaultEvent() => TypeDescriptor.GetDefaultEvent(this, true);

        public PropertyDescriptor GetDefaultProperty() => TypeDescriptor.GetDefaultProperty(this, true);

        public object GetEditor(Type editorBaseType) => TypeDescriptor.GetEditor(this, editorBaseType, true);

        public EventDescriptorCollection GetEvents() => TypeDescriptor.GetEvents(this, true);

        public EventDescriptorCollection GetEvents(Attribute[] attributes) => TypeDescriptor.GetEvents(this, attributes, true);

        /// <summary>
        /// A null attribute filter asks for all properties.
        /// </summary>
        public PropertyDescriptorCollection GetProperties() => GetProperties(null);

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            // Builds a fresh collection on each call and wraps every descriptor, so labels come
            // from the current attributes.
            var result = new PropertyDescriptorCollection(null);
            foreach (PropertyDescriptor descriptor in TypeDescriptor.GetProperties(this, attributes, true))
            {
                result.Add(new ExtendedPropertyDescriptor(descriptor));
            }
            return result;
        }

        /// <summary>
        /// Returns this instance as the owner, so the wrapped getters and setters act on the object
        /// itself.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd) => this;
    }
}
