using System;
using System.Linq.Expressions;

namespace Fennoro.Utilities
{
    /// <summary>The name of a property, taken from an expression that reads it (for change notices).</summary>
    public static class PropertyNames
    {
        public static string Of<TOwner, T>(TOwner owner, Expression<Func<TOwner, T>> property)
        {
            return ((MemberExpression)property.Body).Member.Name;
        }
    }
}
