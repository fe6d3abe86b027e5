using System;

namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    /// <summary>
    /// Names a serialized field: the name it had in the source, which the serialized form keeps.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class GLNDABKHBIKLJIGMCBOGCDGMIKAMABHKHCBHAttribute : Attribute
    {
        public GLNDABKHBIKLJIGMCBOGCDGMIKAMABHKHCBHAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
