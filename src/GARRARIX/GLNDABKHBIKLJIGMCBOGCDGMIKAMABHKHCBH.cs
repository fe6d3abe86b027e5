using System;

namespace GARRARIX
{
    /// <summary>
    /// The name a field is written under when its object serializes itself through
    /// HGNHJHCF….AIPALNOB….
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class GLNDABKHBIKLJIGMCBOGCDGMIKAMABHKHCBHAttribute : Attribute
    {
        public GLNDABKHBIKLJIGMCBOGCDGMIKAMABHKHCBHAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
