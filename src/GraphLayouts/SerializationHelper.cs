using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace GraphLayouts
{
    /// <summary>
    /// Writes and reads the instance fields one class declares (not those of its bases, and not
    /// those marked NonSerialized), so each class of a settings hierarchy stores its own part.
    /// Entries are keyed by class and field name, so equal field names in a base and a subclass do
    /// not collide.
    /// </summary>
    public sealed class SerializationHelper
    {
        public static readonly SerializationHelper Instance = new SerializationHelper();

        private const BindingFlags DeclaredFields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        public void WriteFields(object obj, Type type, SerializationInfo info, StreamingContext context)
        {
            foreach (FieldInfo field in type.GetFields(DeclaredFields))
            {
                if (!field.IsNotSerialized)
                    info.AddValue(type.Name + "." + field.Name, field.GetValue(obj), field.FieldType);
            }
        }

        public void ReadFields(object obj, Type type, SerializationInfo info, StreamingContext context)
        {
            foreach (FieldInfo field in type.GetFields(DeclaredFields))
            {
                if (!field.IsNotSerialized)
                    field.SetValue(obj, info.GetValue(type.Name + "." + field.Name, field.FieldType));
            }
        }
    }
}
