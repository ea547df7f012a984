/*
 * Returns the text of the DescriptionAttribute on an enum member, or the member's name when it has
 * none. All three methods follow the same steps: find the member by name through reflection, read
 * its first DescriptionAttribute without looking at inherited attributes, and return its
 * Description. They differ only in where the name comes from: an enum value, a string, or an
 * integer passed through Enum.GetName.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace ArmSADIS.Classes.Extantions
{
    /// <summary>
    /// Расширения Enum
    /// </summary>
    public static class EnumExt
    {
        public static string GetDescription(this Enum e)
        {
            Type type = e.GetType();
            // For a combined flags value or an undefined number, ToString gives text such as "A,
            // B" or "5" that matches no member, so that text itself is returned.
            MemberInfo[] members = type.GetMember(e.ToString());

            if (members != null && members.Length > 0)
            {
                object[] attributes = members[0].GetCustomAttributes(typeof(DescriptionAttribute), false);
                
                if (attributes != null && attributes.Length > 0)
                    return ((DescriptionAttribute)attributes[0]).Description;
            }

            return e.ToString();
        }

        public static string GetEnumItemDescription(Type type, string value)
        {
            // The name is matched case-sensitively; an unknown name gives an empty array and the
            // input string comes back unchanged.
            MemberInfo[] members = type.GetMember(value);

            if (members != null && members.Length > 0)
            {
                object[] attributes = members[0].GetCustomAttributes(typeof(DescriptionAttribute), false);

                if (attributes != null && attributes.Length > 0)
                    return ((DescriptionAttribute)attributes[0]).Description;
            }

            return value;
        }

        public static string GetEnumItemDescription(Type type, int value)
        {
            // An integer that is not defined in the enum makes Enum.GetName return null, and
            // GetMember then throws ArgumentNullException.
            MemberInfo[] members = type.GetMember(Enum.GetName(type, value));

            if (members != null && members.Length > 0)
            {
                object[] attributes = members[0].GetCustomAttributes(typeof(DescriptionAttribute), false);

                if (attributes != null && attributes.Length > 0)
                    return ((DescriptionAttribute)attributes[0]).Description;
            }

            return Enum.GetName(type, value);
        }
    }
}
