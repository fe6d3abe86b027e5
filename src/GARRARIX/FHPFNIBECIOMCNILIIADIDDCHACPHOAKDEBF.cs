using System;
using System.Linq.Expressions;

namespace GARRARIX
{
    /// <summary>
    /// An entry of the response-test view's detector list: the detector's column value type and
    /// the name the list shows.
    /// </summary>
    public class FHPFNIBECIOMCNILIIADIDDCHACPHOAKDEBF
    {
        public FHPFNIBECIOMCNILIIADIDDCHACPHOAKDEBF(DRARENEX.FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ column, string name)
        {
            Column = column;
            Name = name;
        }

        public DRARENEX.FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ Column { get; }

        public string Name { get; }

        /// <summary>
        /// The name of the property an expression reads, for data binding (DisplayMember).
        /// </summary>
        public static string IIFBDJNEAOBENLOANCNJIMEKBMPGNIHJGPMM<T>(Expression<Func<FHPFNIBECIOMCNILIIADIDDCHACPHOAKDEBF, T>> property)
        {
            return ((MemberExpression)property.Body).Member.Name;
        }

    }
}
