// Replaces Velletec.Library.UserAccess.DescriptedObject: an object shown in a property grid under the display names its properties carry.
using System;
using System.ComponentModel;

namespace Velletec.Library.UserAccess
{
	public abstract class DescriptedObject : ICustomTypeDescriptor
	{
		private sealed class NamedProperty : PropertyDescriptor
		{
			private readonly PropertyDescriptor _inner;
			private readonly string _displayName;

			public NamedProperty(PropertyDescriptor inner, string displayName)
				: base(inner)
			{
				_inner = inner;
				_displayName = displayName;
			}

			public override string DisplayName { get { return _displayName; } }
			public override Type ComponentType { get { return _inner.ComponentType; } }
			public override bool IsReadOnly { get { return _inner.IsReadOnly; } }
			public override Type PropertyType { get { return _inner.PropertyType; } }
			public override bool CanResetValue(object component) { return _inner.CanResetValue(component); }
			public override object GetValue(object component) { return _inner.GetValue(component); }
			public override void ResetValue(object component) { _inner.ResetValue(component); }
			public override void SetValue(object component, object value) { _inner.SetValue(component, value); }
			public override bool ShouldSerializeValue(object component) { return _inner.ShouldSerializeValue(component); }
		}

		/// <summary>
		/// The public properties, each under the DisplayName of the attribute that carries one.
		/// </summary>
		public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
			PropertyDescriptorCollection result = new PropertyDescriptorCollection(null);
			foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(this, attributes, true))
			{
				string name = property.DisplayName;
				foreach (Attribute attribute in property.Attributes)
				{
					System.Reflection.PropertyInfo info = attribute.GetType().GetProperty("DisplayName");
					if (info != null && info.PropertyType == typeof(string) && attribute.GetType() != typeof(DisplayNameAttribute))
						name = (string)info.GetValue(attribute, null) ?? name;
				}
				result.Add(new NamedProperty(property, name));
			}
			return result;
		}

		public PropertyDescriptorCollection GetProperties() { return GetProperties(null); }
		public AttributeCollection GetAttributes() { return TypeDescriptor.GetAttributes(this, true); }
		public string GetClassName() { return TypeDescriptor.GetClassName(this, true); }
		public string GetComponentName() { return TypeDescriptor.GetComponentName(this, true); }
		public TypeConverter GetConverter() { return TypeDescriptor.GetConverter(this, true); }
		public EventDescriptor GetDefaultEvent() { return TypeDescriptor.GetDefaultEvent(this, true); }
		public PropertyDescriptor GetDefaultProperty() { return TypeDescriptor.GetDefaultProperty(this, true); }
		public object GetEditor(Type editorBaseType) { return TypeDescriptor.GetEditor(this, editorBaseType, true); }
		public EventDescriptorCollection GetEvents(Attribute[] attributes) { return TypeDescriptor.GetEvents(this, attributes, true); }
		public EventDescriptorCollection GetEvents() { return TypeDescriptor.GetEvents(this, true); }
		public object GetPropertyOwner(PropertyDescriptor pd) { return this; }
	}
}
