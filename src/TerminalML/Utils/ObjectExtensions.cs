/*
 * Runs an action on an object and returns that same object, so setup can be chained inline.
 */
namespace TerminalML.Utils
{
    using System;

    public static class ObjectExtensions
    {
        public static T Apply<T>(
            this T obj,
            Action<T> action)
            where T : class
        {
            action.Invoke(obj);
            return obj;
        }
    }
}
