/*
 * Looks up the LabelAttribute on the field that declares an enum value and returns its Label, or
 * null when that field has no such attribute.
 */
using System;
using System.Reflection;

internal static class EnumDescriptions
{
    public static string GetDescription(Enum value)
    {
        string description = null;
        Type type = value.GetType();
        FieldInfo field = type.GetField(value.ToString());
        LabelAttribute[] customAttributes = field.GetCustomAttributes(typeof(LabelAttribute), false) as LabelAttribute[];
        if (customAttributes.Length > 0)
        {
            description = customAttributes[0].Label;
        }
        return description;
    }
}
