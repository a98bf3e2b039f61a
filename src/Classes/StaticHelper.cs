using System.ComponentModel;
using System.Reflection;

namespace CalriTra.Classes
{
    public static class StaticHelper
    {
        /// <summary>
        ///     Check whether the enumerable is null or has no elements
        /// </summary>
        public static bool IsNullOrEmpty<T>(IEnumerable<T> enumerable)
        {
            return enumerable == null || !enumerable.Any();
        }

        /// <summary>
        ///     Check for enum and return the description
        /// </summary>
        public static string GetEnumDescription(Enum value)
        {
            // Values that are not declared members, such as combined flags or out-of-range casts,
            // have no field, so the plain ToString text is returned instead.
            var fi = value.GetType().GetField(value.ToString());
            if (fi == null)
                return value.ToString();

            var attribute = (DescriptionAttribute)Attribute.GetCustomAttribute(fi, typeof(DescriptionAttribute));

            if (attribute != null)
                return attribute.Description;
            return value.ToString();
        }

        /// <summary>
        ///     Check for enum list and return the description list
        /// </summary>
        public static List<string> GetEnumDescriptionList<T>() where T : Enum
        {
            // The output follows declaration order and has one entry per value, so duplicate
            // descriptions stay in the list.
            var lstEnums = Enum.GetValues(typeof(T)).Cast<T>().Select(v => GetEnumDescription(v)).ToList();
            return lstEnums;
        }
    }
}
