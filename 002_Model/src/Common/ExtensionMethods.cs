/*
 * Reads the text of the DescriptionAttribute on an enum member through reflection, and returns an
 * empty string whenever a step finds nothing.
 */
using System;
using System.Reflection;

namespace Model.Common
{
    public static class ExtensionMethods
    {
        public static string GetDescription(this Enum value)
        {
            var type = value.GetType();
            var name = Enum.GetName(type, value);

            // Enum.GetName gives null for a number with no defined member, such as combined flags,
            // so those values describe as empty.
            if (name == null) return string.Empty;
            var field = type.GetField(name);

            if (field == default(FieldInfo)) return string.Empty;
            var descriptionAttribute =
                Attribute.GetCustomAttribute(field, typeof(System.ComponentModel.DescriptionAttribute)) as System.ComponentModel.DescriptionAttribute;

            return descriptionAttribute != null ? descriptionAttribute.Description : string.Empty;
        }
    }
}
