using System;

namespace Fennoro.Misc.Unity
{
    /// <summary>
    /// Specifies that a method is a Unity configurer.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class UnityConfigurerAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UnityConfigurerAttribute"/> class.
        /// </summary>
        public UnityConfigurerAttribute() { }
    }
}
