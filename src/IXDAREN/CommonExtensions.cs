/*
 * Holds two static helpers: one creates a new, uniquely named directory under the user's temp path
 * and returns its full path, and the other turns an enum value into its DescriptionAttribute text,
 * or into its own name when it has no such attribute.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;

namespace IXDAREN
{
    public static class CommonExtensions
    {
        public static string CreateTempDirectory()
        {
            string result;
            // A random name that already exists as a directory or a file resets result to null, so
            // the while condition tries again until an unused name is created.
            do
            {
                result = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                if (Directory.Exists(result) || File.Exists(result))
                {
                    result = null;
                    continue;
                }
                Directory.CreateDirectory(result);
            }
            while (result == null);
            
            return result;
        }

        public static string GetDescription(this Enum value)
        {
            // GetMember finds a field only when ToString yields one defined name, so a combined
            // flags value or an undefined number returns an empty array and falls through to the
            // plain name.
            var members = value.GetType().GetMember(value.ToString());
            if (members != null && members.Length > 0)
            {
                var attrObjects = members[0].GetCustomAttributes(typeof(DescriptionAttribute), false);
                if (attrObjects != null && attrObjects.Length > 0)
                {
                    // Only the first DescriptionAttribute counts, and inherited attributes are
                    // ignored because the lookup passes false.
                    return ((DescriptionAttribute)attrObjects[0]).Description;
                }
            }

            return value.ToString();
        }
    }
}
