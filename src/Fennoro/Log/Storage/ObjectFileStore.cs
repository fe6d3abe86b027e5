/*
 * Lets the user pick a file through a Windows Forms dialog, then writes or reads one object graph
 * there with BinaryFormatter. Loading sends every type name in the stream through a nested binder.
 * The binder resolves the name and rejects any type the allow-list check refuses, which aborts
 * deserialization with a SerializationException. Saving uses no binder. Both methods stop early
 * when the dialog is cancelled, and loading then returns null.
 */
namespace Fennoro.Log.Storage
{
    using System;
    using System.Windows.Forms;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters.Binary;

    public static class ObjectFileStore
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object LoadFromFile()
        {
            var formatter = new BinaryFormatter();
            // The formatter asks this binder for each type the stream names, before it creates any
            // instance of that type.
            formatter.Binder = new RestrictedBinder();

            string filename;
            using (OpenFileDialog fileDialog = new OpenFileDialog())
            {
                // Only Cancel ends early, and any other dialog result goes on to use the chosen
                // file.
                if(fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                    return null;

                filename = fileDialog.FileName;
            }


            // FileMode.Open throws if the chosen file no longer exists.
            using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                return formatter.Deserialize(fs);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SaveToFile(object save)
        {
            var formatter = new BinaryFormatter();
            
            string filename;
            using (SaveFileDialog fileDialog = new SaveFileDialog())
            {
                if(fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                    return;

                filename = fileDialog.FileName;
            }
            
            // FileMode.Create empties an existing file before writing to it.
            using (FileStream fs = new FileStream(filename, FileMode.Create))
            {
                formatter.Serialize(fs, save);
                fs.Close();
            }
        }

        /// <summary>
        /// Arrays are judged by their element type. A closed generic is judged by each of its
        /// arguments and then by its open definition, so List&lt;Color&gt; passes only when both
        /// List`1 and Color pass. Delegates are refused before the assembly check, so even the
        /// program's own delegates fail.
        /// </summary>
        private static bool IsAllowedType(Type type)
        {
            if (type.IsArray)
                return IsAllowedType(type.GetElementType());

            if (type.IsGenericType && !type.IsGenericTypeDefinition)
            {
                foreach (Type argument in type.GetGenericArguments())
                {
                    if (!IsAllowedType(argument))
                        return false;
                }
                type = type.GetGenericTypeDefinition();
            }

            if (typeof(Delegate).IsAssignableFrom(type))
                return false;

            if (type.Assembly == typeof(ObjectFileStore).Assembly)
                return true;

            string ns = type.Namespace ?? string.Empty;
            // The trailing dot means a namespace named exactly "Fennoro" fails this test, though
            // types from this assembly have already passed above.
            if (ns.StartsWith("Fennoro.", StringComparison.Ordinal))
                return true;

            // An open generic definition's FullName has the form
            // "System.Collections.Generic.List`1", which is the form the entries below use.
            return type.IsPrimitive || type == typeof(string) || type == typeof(DateTime) ||
                Array.IndexOf(FrameworkTypes, type.FullName) >= 0;
        }

        // The framework types the program's saved objects hold besides plain values: lists,
        // dictionaries with their default key comparers, colours and line styles.
        private static readonly string[] FrameworkTypes =
        {
            "System.Collections.Generic.List`1", "System.Collections.Generic.Dictionary`2",
            "System.Collections.Generic.KeyValuePair`2", "System.Collections.Generic.GenericEqualityComparer`1",
            "System.Collections.Generic.EnumEqualityComparer`1", "System.Collections.Generic.ObjectEqualityComparer`1",
            "System.Drawing.Color", "System.Drawing.Drawing2D.DashStyle"
        };

        private sealed class RestrictedBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Passing true makes a name that cannot be resolved throw, so IsAllowedType is
                // never given null.
                Type type = Type.GetType(typeName + ", " + assemblyName, true);
                if (!IsAllowedType(type))
                    throw new SerializationException("Type not permitted: " + typeName);
                return type;
            }
        }
    }
}
