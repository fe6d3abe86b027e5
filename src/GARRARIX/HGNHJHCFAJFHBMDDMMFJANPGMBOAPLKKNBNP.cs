using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace GARRARIX
{
    /// <summary>
    /// Serialization helper for ISerializable.GetObjectData.
    /// </summary>
    public static class HGNHJHCFAJFHBMDDMMFJANPGMBOAPLKKNBNP
    {
        /// <summary>
        /// Writes the instance fields the given type declares, except [NonSerialized] ones, each
        /// under the name of its GLNDABKH… attribute or else under the field's own name.
        /// </summary>
        public static void AIPALNOBHECNHICHLBGPDFBBFJGMGGEKIMFN(object obj, Type type, SerializationInfo info, StreamingContext context)
        {
            foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (field.IsNotSerialized) { continue; }
                GLNDABKHBIKLJIGMCBOGCDGMIKAMABHKHCBHAttribute named = (GLNDABKHBIKLJIGMCBOGCDGMIKAMABHKHCBHAttribute)Attribute.GetCustomAttribute(field, typeof(GLNDABKHBIKLJIGMCBOGCDGMIKAMABHKHCBHAttribute));
                info.AddValue(named != null ? named.Name : field.Name, field.GetValue(obj), field.FieldType);
            }
        }
    }
}
